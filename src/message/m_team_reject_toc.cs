/*
 * A server-to-client notice that holds one optional string, new_account, at tag 1.
 */
using System;
using ProtoBuf;

namespace message
{
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"m_team_reject_toc")]
    public class m_team_reject_toc : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Initialized to empty to match DefaultValue(""). An empty account is therefore omitted
        /// and decodes as empty rather than null.
        /// </summary>
        private string _new_account = string.Empty;

        public m_team_reject_toc() { }
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// DataFormat.Default writes the string as length-prefixed UTF-8.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"new_account", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string new_account
        {
            get { return _new_account; }
            set { _new_account = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
