/*
 * The server-to-client protobuf reply for dismissing a team: a required int reason, an optional
 * int dismiss_reason and the team's uint id, under tags 1 to 3. Optional fields equal to zero are
 * omitted from the wire.
 */
using System;
using ProtoBuf;

namespace message
{
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"m_team_dismiss_toc")]
    public class m_team_dismiss_toc : global::ProtoBuf.IExtensible
    {
        private int _reason;
        private int _dismiss_reason = default(int);
        private uint _team_id;

        public m_team_dismiss_toc() { }
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Required, so reason is written even when it is 0. dismiss_reason below is optional and
        /// is dropped at 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int reason
        {
            get { return _reason; }
            set { _reason = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"dismiss_reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int dismiss_reason
        {
            get { return _dismiss_reason; }
            set { _dismiss_reason = value; }
        }

        /// <summary>
        /// Encoded as an unsigned varint. Team ids from 0 to 127 fit in one byte; 0 itself is not
        /// written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"team_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint team_id
        {
            get { return _team_id; }
            set { _team_id = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
