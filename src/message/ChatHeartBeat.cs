/*
 * An empty protobuf message with no fields. It serializes to zero bytes, apart from any unknown
 * fields kept in its extension object.
 */
using ProtoBuf;

namespace message
{
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ChatHeartBeat")]
    public class ChatHeartBeat : global::ProtoBuf.IExtensible
    {
        public ChatHeartBeat() {}
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
