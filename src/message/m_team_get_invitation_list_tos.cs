/*
 * An empty protobuf request for the invitation list. It has no fields and serializes to zero
 * bytes, apart from unknown fields kept in its extension object.
 */
using System;
using ProtoBuf;

namespace message
{
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"m_team_get_invitation_list_tos")]
    public class m_team_get_invitation_list_tos : global::ProtoBuf.IExtensible
    {
        public m_team_get_invitation_list_tos() {}
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
