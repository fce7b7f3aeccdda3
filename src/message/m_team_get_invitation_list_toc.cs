/*
 * The server's answer to an invitation-list request: a required int result code under tag 1 and an
 * optional RetFollowList submessage under tag 2.
 */
using System;
using ProtoBuf;

namespace message
{
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"m_team_get_invitation_list_toc")]
    public class m_team_get_invitation_list_toc : global::ProtoBuf.IExtensible
    {
        private int _reason;
        /// <summary>
        /// Starts null. When it is null, protobuf-net writes no tag 2 at all, and decoding a
        /// message without tag 2 leaves the property null, so readers must expect null.
        /// </summary>
        private RetFollowList _list = null;

        public m_team_get_invitation_list_toc() {}

        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Always written, even when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int reason
        {
            get { return _reason; }
            set { _reason = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
        public RetFollowList list
        {
            get { return _list; }
            set { _list = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
