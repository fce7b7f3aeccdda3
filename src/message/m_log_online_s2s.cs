/*
 * Sends one line id together with a list of m_online_item entries as a protobuf-net message.
 * Undeclared fields are kept in an extension store.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace message
{
    [Serializable, ProtoContract(Name=@"m_log_online_s2s")]
    public class m_log_online_s2s : IExtensible
    {
        /// <summary>
        /// Readonly and getter-only, so protobuf-net fills this same list on read, and
        /// deserializing into an existing object appends to it. Each item goes out as its own tag-2
        /// entry; an empty list writes nothing.
        /// </summary>
        private readonly List<message.m_online_item> _online_list = new List<message.m_online_item>();
        [ProtoMember(2, Name=@"online_list", DataFormat = DataFormat.Default)]
        public List<message.m_online_item> online_list
        {
            get { return _online_list; }
        }
  
        private int _line_id;
        /// <summary>
        /// Declared after the list in source, but the tag number, not the source order, sets the
        /// field number.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"line_id", DataFormat = DataFormat.TwosComplement)]
        public int line_id
        {
            get { return _line_id; }
            set { _line_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
