/*
 * Records one role registration as a protobuf-net message of eleven required fields. It holds
 * platform and device, role id and name, account and user names, address, sex, client strings and
 * a time value. Every member is always written, so each record carries tags 1 to 11 whatever the
 * values.
 */
using System;
using ProtoBuf;
namespace message
{
    [Serializable, ProtoContract(Name=@"m_log_reg_s2s")]
    public class m_log_reg_s2s : IExtensible
    {
        private int _platform;
        /// <summary>
        /// Signed varint; a negative platform would be encoded in ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"platform", DataFormat = DataFormat.TwosComplement)]
        public int platform
        {
            get { return _platform; }
            set { _platform = value; }
        }
        private string _device;
        [ProtoMember(2, IsRequired = true, Name=@"device", DataFormat = DataFormat.Default)]
        public string device
        {
            get { return _device; }
            set { _device = value; }
        }
        private ulong _role_id;
        /// <summary>
        /// Unsigned 64-bit role key, from one to ten bytes on the wire.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name=@"role_id", DataFormat = DataFormat.TwosComplement)]
        public ulong role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        private string _role_name;
        /// <summary>
        /// role_name is separate from account_name and user_name; all three are plain strings sent
        /// as set.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name=@"role_name", DataFormat = DataFormat.Default)]
        public string role_name
        {
            get { return _role_name; }
            set { _role_name = value; }
        }
        private string _account_name;
        [ProtoMember(5, IsRequired = true, Name=@"account_name", DataFormat = DataFormat.Default)]
        public string account_name
        {
            get { return _account_name; }
            set { _account_name = value; }
        }
        private string _user_name;
        [ProtoMember(6, IsRequired = true, Name=@"user_name", DataFormat = DataFormat.Default)]
        public string user_name
        {
            get { return _user_name; }
            set { _user_name = value; }
        }
        private string _user_ip;
        /// <summary>
        /// Address kept as unchecked text.
        /// </summary>
        [ProtoMember(7, IsRequired = true, Name=@"user_ip", DataFormat = DataFormat.Default)]
        public string user_ip
        {
            get { return _user_ip; }
            set { _user_ip = value; }
        }
        private string _sex;
        /// <summary>
        /// sex is a string here, not a number, so any text is accepted.
        /// </summary>
        [ProtoMember(8, IsRequired = true, Name=@"sex", DataFormat = DataFormat.Default)]
        public string sex
        {
            get { return _sex; }
            set { _sex = value; }
        }
        private string _did;
        [ProtoMember(9, IsRequired = true, Name=@"did", DataFormat = DataFormat.Default)]
        public string did
        {
            get { return _did; }
            set { _did = value; }
        }
        private string _game_version;
        [ProtoMember(10, IsRequired = true, Name=@"game_version", DataFormat = DataFormat.Default)]
        public string game_version
        {
            get { return _game_version; }
            set { _game_version = value; }
        }
        private int _happend_time;
        /// <summary>
        /// The time is a signed 32-bit int, required like the rest.
        /// </summary>
        [ProtoMember(11, IsRequired = true, Name=@"happend_time", DataFormat = DataFormat.TwosComplement)]
        public int happend_time
        {
            get { return _happend_time; }
            set { _happend_time = value; }
        }
        private IExtension extensionObject;
        /// <summary>
        /// Stores any tags outside 1 to 11 read from input, so a reader that knows fewer fields can
        /// still pass them on.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
