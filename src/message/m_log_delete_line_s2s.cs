/*
 * Protobuf-net message holding one required signed line id under tag 1, plus a store for fields
 * that are read but not declared here.
 */
using System;
using ProtoBuf;
namespace message
{
    [Serializable, ProtoContract(Name=@"m_log_delete_line_s2s")]
    public class m_log_delete_line_s2s : IExtensible
    {
        private int _line_id;
        /// <summary>
        /// Required, so it is written even when 0. A negative id takes ten bytes, because
        /// TwosComplement is a plain varint and not zigzag.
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
