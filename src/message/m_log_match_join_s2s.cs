/*
 * Records a role's part in one match as a protobuf-net message of fourteen optional fields. Each
 * member has a DefaultValue equal to its field initializer: 0 for numbers and an empty string for
 * text. Values equal to that default are left out of the output, and the same value returns when
 * the message is read. Unlike the login and quit records, none of its fields is required, so a
 * sender may fill only some of them.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace message
{
    [Serializable, ProtoContract(Name=@"m_log_match_join_s2s")]
    public class m_log_match_join_s2s : IExtensible
    {
        private int _platform_id;
        /// <summary>
        /// When platform_id is 0 the tag is not written at all, so a reader sees a zero and an
        /// absent value the same way.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"platform_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int platform_id
        {
            get { return _platform_id; }
            set { _platform_id = value; }
        }
        /// <summary>
        /// This initializer must stay equal to the DefaultValue below. An empty device is skipped
        /// on write, and the missing tag then reads back as this same empty string.
        /// </summary>
        private string _device = "";
        [ProtoMember(2, IsRequired = false, Name=@"device", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string device
        {
            get { return _device; }
            set { _device = value; }
        }
        private int _match_id;
        /// <summary>
        /// Signed varint; a negative match id would be written in ten bytes.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name=@"match_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int match_id
        {
            get { return _match_id; }
            set { _match_id = value; }
        }
        private ulong _role_id;
        /// <summary>
        /// Role key as an unsigned 64-bit varint; a value of 0 equals the default and is left out.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name=@"role_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        private string _account_name = "";
        [ProtoMember(5, IsRequired = false, Name=@"account_name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string account_name
        {
            get { return _account_name; }
            set { _account_name = value; }
        }
        private int _dim_level;
        [ProtoMember(6, IsRequired = false, Name=@"dim_level", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int dim_level
        {
            get { return _dim_level; }
            set { _dim_level = value; }
        }
        private int _status;
        /// <summary>
        /// status and result are raw ints whose meaning the sender decides; a 0 in either is
        /// dropped on write.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        private int _result;
        [ProtoMember(8, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private int _start_time;
        /// <summary>
        /// start_time and end_time are separate ints; nothing here puts them in order or derives a
        /// duration from them.
        /// </summary>
        [ProtoMember(9, IsRequired = false, Name=@"start_time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int start_time
        {
            get { return _start_time; }
            set { _start_time = value; }
        }
        private int _end_time;
        [ProtoMember(10, IsRequired = false, Name=@"end_time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int end_time
        {
            get { return _end_time; }
            set { _end_time = value; }
        }
        private int _match_mode;
        /// <summary>
        /// match_mode is left out when 0, so a reader cannot tell mode 0 from a mode that was never
        /// sent.
        /// </summary>
        [ProtoMember(11, IsRequired = false, Name=@"match_mode", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int match_mode
        {
            get { return _match_mode; }
            set { _match_mode = value; }
        }
        private string _device_acc = "";
        /// <summary>
        /// Second device string; as with device, its empty default keeps the skip on write and the
        /// value read back in step.
        /// </summary>
        [ProtoMember(12, IsRequired = false, Name=@"device_acc", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string device_acc
        {
            get { return _device_acc; }
            set { _device_acc = value; }
        }
        private int _job;
        [ProtoMember(13, IsRequired = false, Name=@"job", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int job
        {
            get { return _job; }
            set { _job = value; }
        }
        private int _create_time;
        /// <summary>
        /// create_time stays 0 when the tag is absent, since nothing else in the class sets it.
        /// </summary>
        [ProtoMember(14, IsRequired = false, Name=@"create_time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int create_time
        {
            get { return _create_time; }
            set { _create_time = value; }
        }
        private IExtension extensionObject;
        /// <summary>
        /// Any tag a reader does not know, outside 1 to 14, is kept here rather than dropped.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
