/*
 * Carries a client's kick request: the team's uint id and a ulong kicker_user_id, both optional,
 * under tags 1 and 2.
 */
using System;
using ProtoBuf;

namespace message
{
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"m_team_kick_tos")]
    public class m_team_kick_tos : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Both fields start at 0, which matches their DefaultValue, so a fresh request encodes to
        /// an empty payload.
        /// </summary>
        private uint _team_id;
        private ulong _kicker_user_id;

        public m_team_kick_tos() { }

        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"team_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint team_id
        {
            get { return _team_id; }
            set { _team_id = value; }
        }

        /// <summary>
        /// Uses the same tag number and name as kicker_user_id in m_team_kick_toc, although the two
        /// are separate types.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"kicker_user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong kicker_user_id
        {
            get { return _kicker_user_id; }
            set { _kicker_user_id = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
