/*
 * The server's reply to a quit request: a required int reason and an optional uint team id, under
 * tags 1 and 2.
 */
using System;
using ProtoBuf;

namespace message
{
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"m_team_quit_toc")]
    public class m_team_quit_toc : global::ProtoBuf.IExtensible
    {
        private int _reason;
        private uint _team_id;
        public m_team_quit_toc() { }
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Sent even at 0 because of IsRequired. A negative reason takes ten bytes as a varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int reason
        {
            get { return _reason; }
            set { _reason = value; }
        }

        /// <summary>
        /// At 0 this field is skipped, and decoding then leaves team_id at 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"team_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint team_id
        {
            get { return _team_id; }
            set { _team_id = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
