/*
 * Carries a chat message from client to server as a protobuf contract: a kind, the text, a channel
 * and a ulong value, under tags 1 to 4. Every field is optional. protobuf-net omits a field whose
 * value equals its DefaultValue, so a fresh instance serializes to nothing.
 */
using System;
using ProtoBuf;

namespace message
{
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"m_chat_info_tos")]
    public class m_chat_info_tos : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// These initializers match the DefaultValue attributes. An untouched message and one
        /// decoded from an empty payload therefore agree on ChatText, empty text and World.
        /// </summary>
        private ChatType _chat_type = ChatType.ChatText;
        private string _chat_info = string.Empty;
        private ChatChannel _chat_channel = ChatChannel.World;
        
        public m_chat_info_tos() {}
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chat_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(ChatType.ChatText)]
        public ChatType chat_type
        {
            get { return _chat_type; }
            set { _chat_type = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"chat_info", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string chat_info
        {
            get { return _chat_info; }
            set { _chat_info = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"chat_channel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(ChatChannel.World)]
        public ChatChannel chat_channel
        {
            get { return _chat_channel; }
            set { _chat_channel = value; }
        }

        /// <summary>
        /// Written as a plain varint. Zero is the default and is left off the wire, so a receiver
        /// cannot tell an explicit 0 from an absent field.
        /// </summary>
        private ulong _value_info = default(ulong);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"value_info", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong value_info
        {
            get { return _value_info; }
            set { _value_info = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
