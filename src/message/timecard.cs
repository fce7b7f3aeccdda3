/*
 * Protocol-buffer message contracts for protobuf-net, serialized by field number: an account
 * record, one block of match statistics, a list of such blocks, an avatar, a role record and a
 * list of roles. m_role_data nests the others, holding two m_match_statistic_data members, one
 * m_week_statistic_list and one m_role_avatar, while m_role_data_list repeats m_role_data. Every
 * optional member carries a DefaultValue equal to its field's initial value, so a value equal to
 * it is left off the wire and reads back unchanged. Each class keeps unknown fields through
 * IExtensible so they survive a read and rewrite.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace message
{
    /// <summary>
    /// Account record whose field numbers run from 1 to 25, each used once. Only the numbers and
    /// wire types travel, so renaming a property keeps old data readable, while changing a number
    /// or a type does not.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"m_account_data")]
    public class m_account_data : global::ProtoBuf.IExtensible
    {
        public m_account_data() { }

        private ulong _role_id;

        /// <summary>
        /// Required, so protobuf-net writes it on every serialize even when it is 0. TwosComplement
        /// on a ulong is a plain varint: 300 becomes the two bytes 0xAC 0x02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }


        private string _account;
        /// <summary>
        /// DataFormat.Default for a string means a length-prefixed UTF-8 field; being required, it
        /// is written even when empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string account
        {
            get { return _account; }
            set { _account = value; }
        }
        private string _password;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string password
        {
            get { return _password; }
            set { _password = value; }
        }

        private uint _create_time;

        /// <summary>
        /// A uint in TwosComplement encodes as an unsigned varint, one byte for values below 128
        /// and up to five bytes for the largest values.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"create_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint create_time
        {
            get { return _create_time; }
            set { _create_time = value; }
        }

        // 创建时间
        private string _tel = "";

        /// <summary>
        /// Optional: with DefaultValue("") matching the initializer, an empty tel is not written,
        /// and when field 5 is absent the reader keeps the initial empty string rather than null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"tel", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string tel

        {
            get { return _tel; }
            set { _tel = value; }
        }

        // 电话

        private uint _state = default(uint);

        /// <summary>
        /// Optional unsigned field; a state of 0 is omitted on write and reads back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint state
        {
            get { return _state; }
            set { _state = value; }
        }

        private string _device_token;

        /// <summary>
        /// device_token and device_type are required like account, so they are written on every
        /// serialize even when empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"device_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string device_token
        {
            get { return _device_token; }
            set { _device_token = value; }
        }

        // 设备token

        private string _device_type;

        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"device_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string device_type
        {
            get { return _device_type; }
            set { _device_type = value; }
        }

        // 设备类型

        private uint _location = default(uint);

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"location", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint location
        {
            get { return _location; }
            set { _location = value; }
        }

        // 地区

        private ulong _money = default(ulong);

        /// <summary>
        /// money is a ulong, so values above 2^63 still encode correctly, as varints of up to ten
        /// bytes; 0 is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong money
        {
            get { return _money; }
            set { _money = value; }
        }

        private uint _level = default(uint);

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint level
        {
            get { return _level; }
            set { _level = value; }
        }

        private ulong _exp = default(ulong);

        /// <summary>
        /// exp follows the same ulong rules as money.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong exp
        {
            get { return _exp; }
            set { _exp = value; }
        }

        private bool _showpos = default(bool);

        /// <summary>
        /// Bools use the Default format, a one-byte varint 0 or 1; since the default is false, only
        /// true is written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"showpos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool showpos
        {
            get { return _showpos; }
            set { _showpos = value; }
        }

        // 显示地址

        private string _email = "";

        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"email", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string email
        {
            get { return _email; }
            set { _email = value; }
        }

        // 邮箱

        private uint _age = default(uint);

        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"age", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint age
        {
            get { return _age; }
            set { _age = value; }
        }

        // 年龄

        private string _sign = "";

        /// <summary>
        /// sign, like tel and email, defaults to "" in both field and attribute, so an empty
        /// signature costs nothing on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"sign", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string sign
        {
            get { return _sign; }
            set { _sign = value; }
        }

        // 个性签名

        private uint _sex = default(uint);

        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint sex
        {
            get { return _sex; }
            set { _sex = value; }
        }

        private uint _scores = default(uint);

        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"scores", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint scores
        {
            get { return _scores; }
            set { _scores = value; }
        }

        private bool _isbind = default(bool);

        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"isbind", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isbind
        {
            get { return _isbind; }
            set { _isbind = value; }
        }

        private uint _fans = default(uint);

        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"fans", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint fans
        {
            get { return _fans; }
            set { _fans = value; }
        }

        private int _platform_id = default(int);

        /// <summary>
        /// platform_id is a signed int in TwosComplement rather than ZigZag, so any negative value
        /// is sign-extended and costs ten bytes on the wire, while 0 is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"platform_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int platform_id
        {
            get { return _platform_id; }
            set { _platform_id = value; }
        }

        private int _login_time;

        /// <summary>
        /// Unlike its neighbours, login_time is required, so it is written even at 0; a negative
        /// value takes ten bytes as with platform_id.
        /// </summary>
        [global::ProtoBuf.ProtoMember(22, IsRequired = true, Name = @"login_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int login_time
        {
            get { return _login_time; }
            set { _login_time = value; }
        }

        private int _offline_time;

        /// <summary>
        /// offline_time has no initializer, but int defaults to 0, matching its DefaultValue, so an
        /// absent field 23 reads back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"offline_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int offline_time
        {
            get { return _offline_time; }
            set { _offline_time = value; }
        }

        private string _new_account = "";

        /// <summary>
        /// Both trailing strings default to "" in the field and the attribute; an empty value is
        /// skipped on write.
        /// </summary>
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = @"new_account", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string new_account
        {
            get { return _new_account; }
            set { _new_account = value; }
        }

        private string _platform_account = "";

        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name = @"platform_account", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string platform_account
        {
            get { return _platform_account; }
            set { _platform_account = value; }
        }
        /// <summary>
        /// Holds fields the reader did not recognise, such as numbers this contract lacks;
        /// protobuf-net writes them back on serialize, so a relayed message keeps them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// GetExtensionObject creates the store in the ref field only when createIfMissing is true,
        /// so a message that never meets unknown fields keeps extensionObject null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// One block of match statistics, all optional signed ints numbered 1 to 11; a block whose
    /// counts are all 0 serializes to zero bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"m_match_statistic_data")]
    public class m_match_statistic_data : global::ProtoBuf.IExtensible
    {
        public m_match_statistic_data() { }

        private int _match_count = default(int);
        /// <summary>
        /// Because each 0 count is left off the wire, an all-zero block nested in m_role_data costs
        /// only its tag and a zero length.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"match_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int match_count
        {
            get { return _match_count; }
            set { _match_count = value; }
        }


        private int _wins = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"wins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int wins
        {
            get { return _wins; }
            set { _wins = value; }
        }


        private int _draw = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"draw", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int draw
        {
            get { return _draw; }
            set { _draw = value; }
        }


        private int _failure = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"failure", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int failure
        {
            get { return _failure; }
            set { _failure = value; }
        }


        private int _score = default(int);
        /// <summary>
        /// score is signed like the counts, and a negative score is sign-extended to ten bytes
        /// under TwosComplement.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int score
        {
            get { return _score; }
            set { _score = value; }
        }


        private int _mvp_count = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"mvp_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mvp_count
        {
            get { return _mvp_count; }
            set { _mvp_count = value; }
        }


        private int _goal_count = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"goal_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int goal_count
        {
            get { return _goal_count; }
            set { _goal_count = value; }
        }


        private int _assist_count = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"assist_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int assist_count
        {
            get { return _assist_count; }
            set { _assist_count = value; }
        }


        private int _steal_count = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"steal_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int steal_count
        {
            get { return _steal_count; }
            set { _steal_count = value; }
        }


        private int _intercept_count = default(int);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"intercept_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int intercept_count
        {
            get { return _intercept_count; }
            set { _intercept_count = value; }
        }


        /// <summary>
        /// recode_time keeps the same optional-int rules as the counts above, so 0 is omitted.
        /// </summary>
        private int _recode_time = default(int);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"recode_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int recode_time
        {
            get { return _recode_time; }
            set { _recode_time = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wrapper whose only member is a repeated list of statistic blocks, so the list can sit inside
    /// m_role_data as one optional field.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"m_week_statistic_list")]
    public class m_week_statistic_list : global::ProtoBuf.IExtensible
    {
        public m_week_statistic_list() { }

        /// <summary>
        /// The list is readonly with only a getter, so protobuf-net fills the existing instance,
        /// appending one m_match_statistic_data per field-1 entry; deserializing into an object
        /// that already holds items adds to them rather than replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<m_match_statistic_data> _week_recode = new global::System.Collections.Generic.List<m_match_statistic_data>();
        /// <summary>
        /// No IsRequired or DefaultValue applies here: an empty list writes nothing, and each
        /// element is written as its own length-prefixed field-1 entry in list order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"week_recode", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<m_match_statistic_data> week_recode
        {
            get { return _week_recode; }
        }


        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Avatar choice as five optional ints numbered 1 to 5; any that is 0 is not sent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"m_role_avatar")]
    public class m_role_avatar : global::ProtoBuf.IExtensible
    {
        public m_role_avatar() { }

        private int _body = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"body", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int body
        {
            get { return _body; }
            set { _body = value; }
        }


        private int _suit = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"suit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int suit
        {
            get { return _suit; }
            set { _suit = value; }
        }


        private int _suit_level = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"suit_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int suit_level
        {
            get { return _suit_level; }
            set { _suit_level = value; }
        }


        private int _equipment_on_hand = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"equipment_on_hand", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int equipment_on_hand
        {
            get { return _equipment_on_hand; }
            set { _equipment_on_hand = value; }
        }


        private int _equipment_on_back = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"equipment_on_back", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int equipment_on_back
        {
            get { return _equipment_on_back; }
            set { _equipment_on_back = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Role record: account and role_id are required and the rest optional; fields 6 to 9 are
    /// nested messages that stay null when absent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"m_role_data")]
    public class m_role_data : global::ProtoBuf.IExtensible
    {
        public m_role_data() { }

        private string _account;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string account
        {
            get { return _account; }
            set { _account = value; }
        }

        private ulong _role_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }


        private int _pos = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int pos
        {
            get { return _pos; }
            set { _pos = value; }
        }

        /// <summary>
        /// level and exp have the same types as in m_account_data but different numbers, 4 and 5
        /// here against 11 and 12 there, so the two messages cannot be read as each other.
        /// </summary>
        private uint _level = default(uint);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint level
        {
            get { return _level; }
            set { _level = value; }
        }
        private ulong _exp = default(ulong);

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong exp
        {
            get { return _exp; }
            set { _exp = value; }
        }

        /// <summary>
        /// Nested message fields start as null and are written only when set; on read the member is
        /// created only if field 6 is present, so readers must handle null. totay_recode and
        /// career_recode share a type but use numbers 6 and 8.
        /// </summary>
        private m_match_statistic_data _totay_recode = null;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"totay_recode", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public m_match_statistic_data totay_recode
        {
            get { return _totay_recode; }
            set { _totay_recode = value; }
        }


        /// <summary>
        /// Holds the wrapper, so the blocks are reached through week_recode.week_recode; a present
        /// but empty wrapper is written as an empty nested message and reads back as an object with
        /// an empty list.
        /// </summary>
        private m_week_statistic_list _week_recode = null;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"week_recode", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public m_week_statistic_list week_recode
        {
            get { return _week_recode; }
            set { _week_recode = value; }
        }


        private m_match_statistic_data _career_recode = null;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"career_recode", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public m_match_statistic_data career_recode
        {
            get { return _career_recode; }
            set { _career_recode = value; }
        }


        /// <summary>
        /// role_avatar stays null unless field 9 arrives; an avatar that is set but all zero is
        /// still written as an empty nested message and reads back non-null.
        /// </summary>
        private m_role_avatar _role_avatar = null;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"role_avatar", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public m_role_avatar role_avatar
        {
            get { return _role_avatar; }
            set { _role_avatar = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Top-level list of roles; like m_week_statistic_list it wraps one repeated field, so a whole
    /// roster travels as one message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"m_role_data_list")]
    public class m_role_data_list : global::ProtoBuf.IExtensible
    {
        public m_role_data_list() { }

        /// <summary>
        /// Readonly and getter-only, so reading appends into this list in wire order; an empty
        /// roster serializes to zero bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<m_role_data> _role_list = new global::System.Collections.Generic.List<m_role_data>();
        [global::ProtoBuf.ProtoMember(1, Name = @"role_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<m_role_data> role_list
        {
            get { return _role_list; }
        }
        /// <summary>
        /// Same lazily created unknown-field store as in the other five messages.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
