/*
 * Forwards a team invitation between servers: the team id, one user id, a list of user ids, the
 * inviter's account string and an icon number, under tags 1 to 5. Scalar fields at their defaults
 * and an empty list add nothing to the payload.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace message
{
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"m_team_invite_s2s")]
    public class m_team_invite_s2s : global::ProtoBuf.IExtensible {
        private uint _team_id;
        private ulong _user_id;
        /// <summary>
        /// Readonly and non-null from construction. Decoding appends each received tag-3 entry to
        /// it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ulong> _user_id_list = new global::System.Collections.Generic.List<ulong>();
        /// <summary>
        /// Starts empty rather than null, matching the DefaultValue of tag 4.
        /// </summary>
        private string _inviter_new_account = string.Empty;
        private uint _icon;
    
        public m_team_invite_s2s() {}
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"team_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint team_id {
            get { return _team_id; }
            set { _team_id = value; }
        }
        /// <summary>
        /// The single user_id at tag 2 is independent of user_id_list. Both may be set, and both
        /// are encoded.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong user_id {
            get { return _user_id; }
            set { _user_id = value; }
        }
        /// <summary>
        /// Not packed, so each id costs a tag byte plus its varint, which takes up to ten bytes for
        /// large ulong values.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"user_id_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<ulong> user_id_list
        {
            get { return _user_id_list; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"inviter_new_account", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string inviter_new_account
        {
            get { return _inviter_new_account; }
            set { _inviter_new_account = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint icon
        {
            get { return _icon; }
            set { _icon = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
