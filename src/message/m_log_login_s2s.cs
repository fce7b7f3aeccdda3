/*
 * Records one login as a flat protobuf-net message of fifteen required fields. The platform, role
 * id, level and time are numbers; the rest are strings about the account, client and device.
 * Because every member is required, each serialization writes all fifteen tags, even when a number
 * is 0 or a string is empty. The fields are not linked to each other in code: a sender sets each
 * property and serializes the object as a whole.
 */
using System;
using ProtoBuf;
namespace message
{
    [Serializable, ProtoContract(Name=@"m_log_login_s2s")]
    public class m_log_login_s2s : IExtensible
    {
        private int _platform;
        /// <summary>
        /// Signed int as a plain varint; a negative platform value would take ten bytes.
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
        /// 64-bit unsigned role key, sent as a varint of one to ten bytes.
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
        private int _dim_level;
        /// <summary>
        /// The level is required, so a level of 0 is still written rather than left out.
        /// </summary>
        [ProtoMember(5, IsRequired = true, Name=@"dim_level", DataFormat = DataFormat.TwosComplement)]
        public int dim_level
        {
            get { return _dim_level; }
            set { _dim_level = value; }
        }
        private string _user_ip;
        /// <summary>
        /// The address is kept as free text, and no format is checked before it is written.
        /// </summary>
        [ProtoMember(6, IsRequired = true, Name=@"user_ip", DataFormat = DataFormat.Default)]
        public string user_ip
        {
            get { return _user_ip; }
            set { _user_ip = value; }
        }
        private string _did;
        /// <summary>
        /// Tags 7 through 14 are all strings, each written as a tag, a length and UTF-8 bytes, in
        /// tag order.
        /// </summary>
        [ProtoMember(7, IsRequired = true, Name=@"did", DataFormat = DataFormat.Default)]
        public string did
        {
            get { return _did; }
            set { _did = value; }
        }
        private string _game_version;
        [ProtoMember(8, IsRequired = true, Name=@"game_version", DataFormat = DataFormat.Default)]
        public string game_version
        {
            get { return _game_version; }
            set { _game_version = value; }
        }
        private string _os;
        [ProtoMember(9, IsRequired = true, Name=@"os", DataFormat = DataFormat.Default)]
        public string os
        {
            get { return _os; }
            set { _os = value; }
        }
        private string _os_version;
        [ProtoMember(10, IsRequired = true, Name=@"os_version", DataFormat = DataFormat.Default)]
        public string os_version
        {
            get { return _os_version; }
            set { _os_version = value; }
        }
        private string _device_name;
        [ProtoMember(11, IsRequired = true, Name=@"device_name", DataFormat = DataFormat.Default)]
        public string device_name
        {
            get { return _device_name; }
            set { _device_name = value; }
        }
        private string _screen;
        [ProtoMember(12, IsRequired = true, Name=@"screen", DataFormat = DataFormat.Default)]
        public string screen
        {
            get { return _screen; }
            set { _screen = value; }
        }
        private string _mno;
        /// <summary>
        /// mno and nm are plain strings with no default; whatever text the caller sets is sent
        /// unchanged.
        /// </summary>
        [ProtoMember(13, IsRequired = true, Name=@"mno", DataFormat = DataFormat.Default)]
        public string mno
        {
            get { return _mno; }
            set { _mno = value; }
        }
        private string _nm;
        [ProtoMember(14, IsRequired = true, Name=@"nm", DataFormat = DataFormat.Default)]
        public string nm
        {
            get { return _nm; }
            set { _nm = value; }
        }
        private int _happend_time;
        /// <summary>
        /// The time is a signed 32-bit int, so it has the same range limits as the level field.
        /// </summary>
        [ProtoMember(15, IsRequired = true, Name=@"happend_time", DataFormat = DataFormat.TwosComplement)]
        public int happend_time
        {
            get { return _happend_time; }
            set { _happend_time = value; }
        }
        private IExtension extensionObject;
        /// <summary>
        /// Keeps any undeclared tags that arrive, so the object passes them through when it is
        /// written again.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
