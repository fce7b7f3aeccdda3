/*
 * The server's reply to a kick request: a required int reason at tag 1 and an optional ulong
 * kicker_user_id at tag 2.
 */
using System;
using ProtoBuf;

namespace message
{
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"m_team_kick_toc")]
    public class m_team_kick_toc : global::ProtoBuf.IExtensible
    {
        private int _reason;
        private ulong _kicker_user_id;

        public m_team_kick_toc() { }

        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Written even when it is 0, because IsRequired is set. A negative value takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int reason
        {
            get { return _reason; }
            set { _reason = value; }
        }

        /// <summary>
        /// Left off the wire at 0. After decoding, a 0 may mean either an explicit 0 or a missing
        /// tag 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"kicker_user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong kicker_user_id
        {
            get { return _kicker_user_id; }
            set { _kicker_user_id = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
