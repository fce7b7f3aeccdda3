/*
 * The server's reply to a chat login, as a protobuf message with one optional int under tag 1.
 */
using System;
using ProtoBuf;

namespace message  
{
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"m_chat_login_toc")]
    public class m_chat_login_toc : global::ProtoBuf.IExtensible
    {
        private int _reason = default(int);
        public m_chat_login_toc() { }
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// A reason of 0 equals the default and is not written. With TwosComplement, a negative
        /// value is encoded as a ten-byte varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int reason
        {
            get { return _reason; }
            set { _reason = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
