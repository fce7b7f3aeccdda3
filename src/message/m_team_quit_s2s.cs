/*
 * Passes a team quit between servers as a protobuf message, with a uint team id at tag 1 and a
 * ulong user id at tag 2.
 */
using System;
using ProtoBuf;

namespace message
{
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"m_team_quit_s2s")]
    public class m_team_quit_s2s : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Both fields start at 0 and are omitted at 0, so an untouched instance encodes as an
        /// empty payload.
        /// </summary>
        private uint _team_id;
        private ulong _user_id;

        public m_team_quit_s2s() { }
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"team_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint team_id
        {
            get { return _team_id; }
            set { _team_id = value; }
        }

        /// <summary>
        /// After decoding, a user id of 0 cannot be told apart from an absent field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
