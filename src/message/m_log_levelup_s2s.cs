/*
 * Describes one level change of a role as a protobuf-net message. Tags 1 to 4 hold platform,
 * device, role and account; tags 5 to 8 hold the level and experience before and after; tag 9
 * holds a time value. Every member is required, so all nine tags are written on each
 * serialization, zero values included.
 */
using System;
using ProtoBuf;
namespace message
{
    [Serializable, ProtoContract(Name=@"m_log_levelup_s2s")]
    public class m_log_levelup_s2s : IExtensible
    {
        private int _platform;
        /// <summary>
        /// TwosComplement uses a plain varint: values from 0 to 127 take one byte, while any
        /// negative value takes ten.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"platform", DataFormat = DataFormat.TwosComplement)]
        public int platform
        {
            get { return _platform; }
            set { _platform = value; }
        }
        private string _device;
        /// <summary>
        /// Written as a length-prefixed UTF-8 string; because it is required, an empty string still
        /// costs a tag and a zero length byte.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"device", DataFormat = DataFormat.Default)]
        public string device
        {
            get { return _device; }
            set { _device = value; }
        }
        private ulong _role_id;
        /// <summary>
        /// Unsigned 64-bit varint of one to ten bytes; values above 2^63 still fit.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name=@"role_id", DataFormat = DataFormat.TwosComplement)]
        public ulong role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        private string _account_name;
        [ProtoMember(4, IsRequired = true, Name=@"account_name", DataFormat = DataFormat.Default)]
        public string account_name
        {
            get { return _account_name; }
            set { _account_name = value; }
        }
        private int _last_level;
        /// <summary>
        /// Both levels are stored as given. Nothing here checks that current_level exceeds
        /// last_level, so a pair such as 4 and 7 passes through unchanged.
        /// </summary>
        [ProtoMember(5, IsRequired = true, Name=@"last_level", DataFormat = DataFormat.TwosComplement)]
        public int last_level
        {
            get { return _last_level; }
            set { _last_level = value; }
        }
        private int _current_level;
        [ProtoMember(6, IsRequired = true, Name=@"current_level", DataFormat = DataFormat.TwosComplement)]
        public int current_level
        {
            get { return _current_level; }
            set { _current_level = value; }
        }
        private int _last_exp;
        /// <summary>
        /// Experience is a signed 32-bit int, so a total above 2,147,483,647 cannot be held in this
        /// field.
        /// </summary>
        [ProtoMember(7, IsRequired = true, Name=@"last_exp", DataFormat = DataFormat.TwosComplement)]
        public int last_exp
        {
            get { return _last_exp; }
            set { _last_exp = value; }
        }
        private int _current_exp;
        [ProtoMember(8, IsRequired = true, Name=@"current_exp", DataFormat = DataFormat.TwosComplement)]
        public int current_exp
        {
            get { return _current_exp; }
            set { _current_exp = value; }
        }
        private int _happend_time;
        /// <summary>
        /// The time is a signed 32-bit int; its unit and origin are set by whoever fills the
        /// message.
        /// </summary>
        [ProtoMember(9, IsRequired = true, Name=@"happend_time", DataFormat = DataFormat.TwosComplement)]
        public int happend_time
        {
            get { return _happend_time; }
            set { _happend_time = value; }
        }
        private IExtension extensionObject;
        /// <summary>
        /// Holds any fields with tags other than 1 to 9 seen while reading, so they are written
        /// back out if the object is serialized again.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
