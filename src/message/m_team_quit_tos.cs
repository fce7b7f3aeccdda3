/*
 * Carries a client's request to quit a team. It holds only the team's uint id, at tag 1.
 */
using System;
using ProtoBuf;

namespace message
{
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"m_team_quit_tos")]
    public class m_team_quit_tos : global::ProtoBuf.IExtensible
    {
        private uint _team_id;
        public m_team_quit_tos() {}
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Optional with a default of 0. A request with team_id 0 writes no bytes for the field,
        /// and decoding such a payload yields 0.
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
