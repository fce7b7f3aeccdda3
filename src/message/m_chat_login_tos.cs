/*
 * Carries the two strings a client sends to log in to chat, as a protobuf message with tags 1 and
 * 2.
 */
using System;
using ProtoBuf;

namespace message  
{
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"m_chat_login_tos")]
    public class m_chat_login_tos : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Both backing fields start null, unlike the optional strings in the other messages, which
        /// start empty.
        /// </summary>
        private string _Name;
        private string _Key;
        public m_chat_login_tos() {}
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// IsRequired makes protobuf-net write this field even when it holds an empty string; the
        /// same holds for Key.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Key
        {
            get { return _Key; }
            set { _Key = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
