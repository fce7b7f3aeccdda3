/*
 * The server's push telling a client about a team invitation: a required int reason at tag 1, plus
 * team id, leader id, an account string, an icon number and the inviter id under tags 2 to 6.
 * protobuf-net writes these in tag order, not in the order the members appear. It skips optional
 * fields left at 0 or empty.
 */
using System;
using ProtoBuf;

namespace message
{
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"m_team_invite_push_toc")]
    public class m_team_invite_push_toc : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The backing fields are declared in a different order from their tags, which has no
        /// effect on the encoding.
        /// </summary>
        private int _reason;
        private string _inviter_new_account = string.Empty;
        private uint _team_id;
        private ulong _leader_id;
    
        public m_team_invite_push_toc() {}
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Required, so even a reason of 0 is always sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int reason {
            get { return _reason; }
            set { _reason = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"team_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint team_id
        {
            get { return _team_id; }
            set { _team_id = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"leader_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong leader_id
        {
            get { return _leader_id; }
            set { _leader_id = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"inviter_new_account", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string inviter_new_account {
            get { return _inviter_new_account; }
            set { _inviter_new_account = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// No initializer, so icon starts at 0. That matches its DefaultValue, and a 0 is left off
        /// the wire.
        /// </summary>
        private uint _icon;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint icon
        {
            get { return _icon; }
            set { _icon = value; }
        }

        /// <summary>
        /// Both this tag 6 and the icon at tag 5 are optional. A reader without these members
        /// passes over them and keeps them as unknown fields.
        /// </summary>
        private ulong _inviter_id = default(ulong);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"inviter_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong inviter_id
        {
            get { return _inviter_id; }
            set { _inviter_id = value; }
        }
    }
}
