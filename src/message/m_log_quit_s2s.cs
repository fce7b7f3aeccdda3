/*
 * Records one logout as a protobuf-net message of fourteen required fields. It holds platform,
 * device, role and account identity; the levels at login and logout; the logout address; login and
 * logout times with a duration; a reason code with message text; and two client strings. All
 * members are required, so each is written on every serialization. The duration is stored as its
 * own field and is not computed from the two times in this class.
 */
using System;
using ProtoBuf;
namespace message
{
    [Serializable, ProtoContract(Name=@"m_log_quit_s2s")]
    public class m_log_quit_s2s : IExtensible
    {
        private int _platform;
        /// <summary>
        /// Signed int as a plain varint; a negative platform would take ten bytes.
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
        private int _login_level;
        /// <summary>
        /// Both levels are sent as given. A role entering at 12 and leaving at 15 sends tag 5 as 12
        /// and tag 6 as 15, and no difference is stored.
        /// </summary>
        [ProtoMember(5, IsRequired = true, Name=@"login_level", DataFormat = DataFormat.TwosComplement)]
        public int login_level
        {
            get { return _login_level; }
            set { _login_level = value; }
        }
        private int _logout_level;
        [ProtoMember(6, IsRequired = true, Name=@"logout_level", DataFormat = DataFormat.TwosComplement)]
        public int logout_level
        {
            get { return _logout_level; }
            set { _logout_level = value; }
        }
        private string _logout_ip;
        /// <summary>
        /// Address text, written with a length prefix; nothing here checks its form.
        /// </summary>
        [ProtoMember(7, IsRequired = true, Name=@"logout_ip", DataFormat = DataFormat.Default)]
        public string logout_ip
        {
            get { return _logout_ip; }
            set { _logout_ip = value; }
        }
        private int _login_time;
        /// <summary>
        /// login_time, logout_time and time_duration are separate ints. For times of 1000 and 1600,
        /// the class stores whatever duration the caller sets, which need not be 600.
        /// </summary>
        [ProtoMember(8, IsRequired = true, Name=@"login_time", DataFormat = DataFormat.TwosComplement)]
        public int login_time
        {
            get { return _login_time; }
            set { _login_time = value; }
        }
        private int _logout_time;
        [ProtoMember(9, IsRequired = true, Name=@"logout_time", DataFormat = DataFormat.TwosComplement)]
        public int logout_time
        {
            get { return _logout_time; }
            set { _logout_time = value; }
        }
        private int _time_duration;
        [ProtoMember(10, IsRequired = true, Name=@"time_duration", DataFormat = DataFormat.TwosComplement)]
        public int time_duration
        {
            get { return _time_duration; }
            set { _time_duration = value; }
        }
        private int _reason_id;
        /// <summary>
        /// reason_id is a numeric code and msg is its free text. Both are required, so an empty msg
        /// is still written.
        /// </summary>
        [ProtoMember(11, IsRequired = true, Name=@"reason_id", DataFormat = DataFormat.TwosComplement)]
        public int reason_id
        {
            get { return _reason_id; }
            set { _reason_id = value; }
        }
        private string _msg;
        [ProtoMember(12, IsRequired = true, Name=@"msg", DataFormat = DataFormat.Default)]
        public string msg
        {
            get { return _msg; }
            set { _msg = value; }
        }
        private string _did;
        /// <summary>
        /// did and game_version match client fields in the login and register records, but use tags
        /// 13 and 14 here.
        /// </summary>
        [ProtoMember(13, IsRequired = true, Name=@"did", DataFormat = DataFormat.Default)]
        public string did
        {
            get { return _did; }
            set { _did = value; }
        }
        private string _game_version;
        [ProtoMember(14, IsRequired = true, Name=@"game_version", DataFormat = DataFormat.Default)]
        public string game_version
        {
            get { return _game_version; }
            set { _game_version = value; }
        }
        private IExtension extensionObject;
        /// <summary>
        /// Keeps any undeclared tags that arrive, for a round trip.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
