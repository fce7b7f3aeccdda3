/*
 * Carries a client's answer to a team invitation to the server: team id, leader id, accept flag,
 * nick name, selected role, skill ids and inviter id, under tags 1 to 7. Its fields and tags line
 * up with m_team_invitation_response_s2s apart from tag 2, so most values can be copied field by
 * field between the two. Unset scalar fields and an empty skill list add no bytes.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace message
{
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"m_team_invitation_response_tos")]
    public class m_team_invitation_response_tos : global::ProtoBuf.IExtensible
    {
        private uint _team_id;
        private ulong _leader_id;
        private bool _accept;
        /// <summary>
        /// Starts empty rather than null, matching DefaultValue(""). An untouched nick name is
        /// therefore omitted and decodes back as empty.
        /// </summary>
        private string _nick_name = string.Empty;
        private SelectRole _select_role;
        /// <summary>
        /// Never null and has no setter, so callers fill it with Add. Deserializing into an
        /// existing instance appends to what the list already holds.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _skill_list = new global::System.Collections.Generic.List<int>();
    
        public m_team_invitation_response_tos() {}
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"team_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint team_id
        {
            get { return _team_id; }
            set { _team_id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"leader_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong leader_id
        {
            get { return _leader_id; }
            set { _leader_id = value; }
        }

        /// <summary>
        /// A decline (false) equals the default and is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"accept", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
        public bool accept
        {
            get { return _accept; }
            set { _accept = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nick_name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string nick_name
        {
            get { return _nick_name; }
            set { _nick_name = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"select_role", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(SelectRole.JOB_DEFAULT)]
        public SelectRole select_role
        {
            get { return _select_role; }
            set { _select_role = value; }
        }

        /// <summary>
        /// A list has no IsRequired or DefaultValue; each element is written as its own varint
        /// under tag 6.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name=@"skill_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> skill_list
        {
            get { return _skill_list; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Tag 7 appears after the extension accessor in the source, but it is serialized in tag
        /// order with the rest.
        /// </summary>
        private ulong _inviter_id = default(ulong);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"inviter_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong inviter_id
        {
            get { return _inviter_id; }
            set { _inviter_id = value; }
        }
    }
}
