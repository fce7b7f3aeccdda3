/*
 * An empty protobuf push message with no fields. It serializes to zero bytes, apart from unknown
 * fields kept in its extension object.
 */
using System;
using ProtoBuf;

namespace message
{
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"m_team_kick_push_toc")]
    public class m_team_kick_push_toc : global::ProtoBuf.IExtensible
    {
        public m_team_kick_push_toc() {}
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
