/*
 * Snapshots a role's current progress and currency as a protobuf-net message that mixes required
 * and optional fields. Role id, level, experience, power and gold are required and always written.
 * Vip level, diamond, total pay and the two pay times are optional, default to 0, and are skipped
 * when 0. A reader therefore cannot tell an optional 0 from a field that was never sent.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace message
{
    [Serializable, ProtoContract(Name=@"m_log_player_update_s2s")]
    public class m_log_player_update_s2s : IExtensible
    {
        private ulong _role_id;
        [ProtoMember(1, IsRequired = true, Name=@"role_id", DataFormat = DataFormat.TwosComplement)]
        public ulong role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        private int _level;
        [ProtoMember(2, IsRequired = true, Name=@"level", DataFormat = DataFormat.TwosComplement)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private int _vip_level;
        /// <summary>
        /// Optional with default 0: a vip level of 0 adds no bytes, and a missing tag leaves the
        /// field at 0.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name=@"vip_level", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int vip_level
        {
            get { return _vip_level; }
            set { _vip_level = value; }
        }
        private int _current_exp;
        /// <summary>
        /// Required, so it is written even when 0, unlike the optional fields on either side.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name=@"current_exp", DataFormat = DataFormat.TwosComplement)]
        public int current_exp
        {
            get { return _current_exp; }
            set { _current_exp = value; }
        }
        private int _cur_power;
        [ProtoMember(5, IsRequired = true, Name=@"cur_power", DataFormat = DataFormat.TwosComplement)]
        public int cur_power
        {
            get { return _cur_power; }
            set { _cur_power = value; }
        }
        private int _diamond;
        /// <summary>
        /// diamond is optional while gold at tag 7 is required, so a gold of 0 is always sent but a
        /// diamond of 0 is not.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name=@"diamond", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int diamond
        {
            get { return _diamond; }
            set { _diamond = value; }
        }
        private int _gold;
        [ProtoMember(7, IsRequired = true, Name=@"gold", DataFormat = DataFormat.TwosComplement)]
        public int gold
        {
            get { return _gold; }
            set { _gold = value; }
        }
        private int _total_pay;
        /// <summary>
        /// total_pay is a signed int, so a running total beyond 2,147,483,647 cannot be held.
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name=@"total_pay", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int total_pay
        {
            get { return _total_pay; }
            set { _total_pay = value; }
        }
        private int _first_pay_time;
        /// <summary>
        /// Both pay times are left out while 0, so a role with neither set serializes without tags
        /// 9 and 10.
        /// </summary>
        [ProtoMember(9, IsRequired = false, Name=@"first_pay_time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int first_pay_time
        {
            get { return _first_pay_time; }
            set { _first_pay_time = value; }
        }
        private int _last_pay_time;
        [ProtoMember(10, IsRequired = false, Name=@"last_pay_time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int last_pay_time
        {
            get { return _last_pay_time; }
            set { _last_pay_time = value; }
        }
        private IExtension extensionObject;
        /// <summary>
        /// Keeps any tags other than 1 to 10 read from input, so they survive a round trip.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
