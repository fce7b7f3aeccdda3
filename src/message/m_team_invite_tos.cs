/*
 * Carries a client's request to invite users to a team: the team's uint id at tag 1 and a repeated
 * list of ulong user ids at tag 2.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace message
{
    /// <summary>
    /// ProtoContract is the short form of the ProtoContractAttribute used in the other messages;
    /// both name the same attribute.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"m_team_invite_tos")]
    public class m_team_invite_tos : global::ProtoBuf.IExtensible {
        private uint _team_id;
        /// <summary>
        /// Never null. An empty list sends no tag 2 entries, and decoding appends each received id.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ulong> _user_id_list = new global::System.Collections.Generic.List<ulong>();
    
        public m_team_invite_tos() {}
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"team_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint team_id {
            get { return _team_id; }
            set { _team_id = value; }
        }
        [global::ProtoBuf.ProtoMember(2, Name=@"user_id_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<ulong> user_id_list
        {
            get { return _user_id_list; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
