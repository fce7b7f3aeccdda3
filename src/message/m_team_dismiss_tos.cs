/*
 * Carries the client's request to dismiss a team. The team's uint id, under tag 1, is the only
 * field.
 */
using System;
using ProtoBuf;

namespace message
{
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"m_team_dismiss_tos")]
    public class m_team_dismiss_tos : global::ProtoBuf.IExtensible
    {
        private uint _team_id;

        public m_team_dismiss_tos() {}
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Optional with a default of 0, so a request left at team_id 0 serializes to an empty
        /// payload and decodes back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"team_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint team_id
        {
            get { return _team_id; }
            set { _team_id = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
