/*
 * Defines protobuf-net wire contracts for game messages: animation and ball movement events,
 * unlock and tip notices, an AI control toggle, error and login replies, role lists and
 * statistics, gateway and last-server info, and follow and fan lists. Each class is a plain holder
 * whose properties map to numbered protobuf fields. The serializer reads the ProtoMember tags to
 * encode and decode, so the tag numbers fix the wire layout, not the property names or their
 * declaration order. Optional fields carry a DefaultValue matching their starting value, and
 * repeated fields are getter-only lists that the deserializer fills in place. Every class keeps an
 * extension object so that fields it does not declare survive a read-then-write round trip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace message
{
    /// <summary>
    /// Three integer fields: two are required and always sent, and anim_speed is optional and is
    /// dropped from the wire when it is 0.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "p_animation_event")]
    public class p_animation_event : IExtensible
    {
        private int _player_id;
        private int _anim_id;
        private int _anim_speed;
        /// <summary>
        /// Holds wire fields that match no ProtoMember on this class. protobuf-net creates it on
        /// demand through GetExtensionObject and writes its contents back out on serialize, so
        /// extra fields from a sender are not lost when the message is forwarded.
        /// </summary>
        private IExtension extensionObject;

        public p_animation_event()
        {
        }

        /// <summary>
        /// Explicit interface implementation, so only code holding an IExtensible reaches it. With
        /// createIfMissing false it returns null until an unknown field has been stored.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Required, so it is written even when 0. Tag 1 with varint wire type gives key byte 0x08,
        /// so a player_id of 5 encodes as 08 05. TwosComplement sign-extends a negative value to 64
        /// bits, which costs ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "player_id", DataFormat = DataFormat.TwosComplement)]
        public int player_id
        {
            get { return _player_id; }
            set { _player_id = value; }
        }

        /// <summary>
        /// Tag 2 as a varint has key byte 0x10, so an anim_id of 3 goes out as 10 03.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = "anim_id", DataFormat = DataFormat.TwosComplement)]
        public int anim_id
        {
            get { return _anim_id; }
            set { _anim_id = value; }
        }

        /// <summary>
        /// Optional with DefaultValue 0: protobuf-net omits anim_speed when it is 0. A reader that
        /// finds no tag 3 leaves the field at its initial 0, so both ends agree without the bytes
        /// being sent.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = "anim_speed", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int anim_speed
        {
            get { return _anim_speed; }
            set { _anim_speed = value; }
        }
    }

    /// <summary>
    /// Carries two nested p_vector3_int messages. Each is written length-delimited, with key bytes
    /// 0x0A for pos and 0x12 for vel.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "p_ball_movement_event")]
    public class p_ball_movement_event : IExtensible
    {
        /// <summary>
        /// Both start out null; nothing here creates them, so a sender must assign them before
        /// serializing.
        /// </summary>
        private p_vector3_int _pos;
        private p_vector3_int _vel;
        private IExtension extensionObject;

        public p_ball_movement_event()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired = true, Name = "pos", DataFormat = DataFormat.Default)]
        public p_vector3_int pos
        {
            get { return _pos; }
            set { _pos = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = "vel", DataFormat = DataFormat.Default)]
        public p_vector3_int vel
        {
            get { return _vel; }
            set { _vel = value; }
        }
    }

    /// <summary>
    /// Single required enum field; the class exists to give the enum value its own message type.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "m_unlock_function_toc")]
    public class m_unlock_function_toc : IExtensible
    {
        private UFType _func_id;
        private IExtension extensionObject;

        public m_unlock_function_toc()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// The enum goes on the wire as its underlying integer, so renumbering a UFType member
        /// changes what peers that are already deployed decode.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "func_id", DataFormat = DataFormat.TwosComplement)]
        public UFType func_id
        {
            get { return _func_id; }
            set { _func_id = value; }
        }
    }

    /// <summary>
    /// A required tip kind plus an optional player id that is left out when it is 0.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "m_ball_text_tips_toc")]
    public class m_ball_text_tips_toc : IExtensible
    {
        private BallTextTipsType _ballTextTipsType;
        private int _player_id;
        private IExtension extensionObject;

        public m_ball_text_tips_toc()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Sent as the enum's integer value under tag 1 (key 0x08), so the numeric values of
        /// BallTextTipsType members form part of the wire contract.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "ballTextTipsType", DataFormat = DataFormat.TwosComplement)]
        public BallTextTipsType ballTextTipsType
        {
            get { return _ballTextTipsType; }
            set { _ballTextTipsType = value; }
        }

        /// <summary>
        /// Optional: a player_id of 0 is not written, and a reader then sees 0 from the field's
        /// initial value. This means 0 cannot be told apart from absent.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = "player_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int player_id
        {
            get { return _player_id; }
            set { _player_id = value; }
        }
    }

    /// <summary>
    /// One required bool field.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "m_ai_manage_force_tos")]
    public class m_ai_manage_force_tos : IExtensible
    {
        private bool _isControll;
        private IExtension extensionObject;

        public m_ai_manage_force_tos()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// A bool is encoded as a varint 0 or 1. Because the field is required, false is still
        /// sent, as the two bytes 08 00.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "isControll", DataFormat = DataFormat.Default)]
        public bool isControll
        {
            get { return _isControll; }
            set { _isControll = value; }
        }
    }

    /// <summary>
    /// An unsigned code that is always present and an optional unsigned parameter.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "RetErrorMsg")]
    public class RetErrorMsg : IExtensible
    {
        private uint _RetCode;
        private uint _Params;
        private IExtension extensionObject;

        public RetErrorMsg()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Required, so a RetCode of 0 is still written (08 00) rather than omitted.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "RetCode", DataFormat = DataFormat.TwosComplement)]
        public uint RetCode
        {
            get { return _RetCode; }
            set { _RetCode = value; }
        }

        /// <summary>
        /// Optional: when Params is 0 nothing is written for tag 2, and the reader keeps its
        /// initial 0.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = "Params", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint Params
        {
            get { return _Params; }
            set { _Params = value; }
        }
    }

    /// <summary>
    /// Reply carrying account identity, strings, a repeated list of role items, an optional nested
    /// season record and a server time. Every scalar field except season_end_info is required.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "RetLoginMsg")]
    public class RetLoginMsg : IExtensible
    {
        private string _Account;
        private ulong _Id;
        private bool _IsNewbie;
        private string _Password;
        private string _Key;
        private int _guideId;
        private string _NewAccount;
        private p_season_end_info _season_end_info;
        private int _server_time;
        private IExtension extensionObject;
        /// <summary>
        /// Readonly and created up front, so Players needs no setter: protobuf-net appends decoded
        /// items to this same list. Merging into an instance that already has items adds to them
        /// rather than replacing them.
        /// </summary>
        private readonly List<RetLoginMsg.m_role_data_item> _Players = new List<RetLoginMsg.m_role_data_item>();

        public RetLoginMsg()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired = true, Name = "Account", DataFormat = DataFormat.Default)]
        public string Account
        {
            get { return _Account; }
            set { _Account = value; }
        }

        /// <summary>
        /// ulong with TwosComplement is a plain unsigned varint, from one byte for small ids up to
        /// ten for the largest.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = "Id", DataFormat = DataFormat.TwosComplement)]
        public ulong Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = "IsNewbie", DataFormat = DataFormat.Default)]
        public bool IsNewbie
        {
            get { return _IsNewbie; }
            set { _IsNewbie = value; }
        }

        /// <summary>
        /// Required strings are written under their tag as length-delimited UTF-8. An empty string
        /// still costs its key byte and a zero length byte.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = "Password", DataFormat = DataFormat.Default)]
        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }

        [ProtoMember(5, IsRequired = true, Name = "Key", DataFormat = DataFormat.Default)]
        public string Key
        {
            get { return _Key; }
            set { _Key = value; }
        }

        [ProtoMember(6, IsRequired = true, Name = "guideId", DataFormat = DataFormat.TwosComplement)]
        public int guideId
        {
            get { return _guideId; }
            set { _guideId = value; }
        }

        [ProtoMember(7, IsRequired = true, Name = "NewAccount", DataFormat = DataFormat.Default)]
        public string NewAccount
        {
            get { return _NewAccount; }
            set { _NewAccount = value; }
        }

        /// <summary>
        /// Repeated field with no IsRequired. Each role item is written as its own tag-8 entry with
        /// key byte 0x42 ((8 &lt;&lt; 3) | 2), and an empty list writes nothing at all.
        /// </summary>
        [ProtoMember(8, Name = "Players", DataFormat = DataFormat.Default)]
        public List<RetLoginMsg.m_role_data_item> Players
        {
            get { return _Players; }
        }

        /// <summary>
        /// Optional nested message that defaults to null. It stays null when the sender omits tag
        /// 9, so readers must check it before use.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(9, IsRequired = false, Name = "season_end_info", DataFormat = DataFormat.Default)]
        public p_season_end_info season_end_info
        {
            get { return _season_end_info; }
            set { _season_end_info = value; }
        }

        /// <summary>
        /// Required int, so a server_time of 0 is still sent.
        /// </summary>
        [ProtoMember(10, IsRequired = true, Name = "server_time", DataFormat = DataFormat.TwosComplement)]
        public int server_time
        {
            get { return _server_time; }
            set { _server_time = value; }
        }

        /// <summary>
        /// Nested only for naming; it is its own contract and is encoded as the length-delimited
        /// body of each Players entry.
        /// </summary>
        [Serializable]
        [ProtoContract(Name = "m_role_data_item")]
        public class m_role_data_item : IExtensible
        {
            private int _pos;
            private int _level;
            private IExtension extensionObject;

            public m_role_data_item()
            {
            }

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }

            /// <summary>
            /// Both fields are required, so each list entry always carries tags 1 and 2, even when
            /// pos and level are 0.
            /// </summary>
            [ProtoMember(1, IsRequired = true, Name = "pos", DataFormat = DataFormat.TwosComplement)]
            public int pos
            {
                get { return _pos; }
                set { _pos = value; }
            }

            [ProtoMember(2, IsRequired = true, Name = "level", DataFormat = DataFormat.TwosComplement)]
            public int level
            {
                get { return _level; }
                set { _level = value; }
            }
        }
    }

    /// <summary>
    /// Optional account string plus a repeated list of role entries.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "m_view_role_list_toc")]
    public class m_view_role_list_toc : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// Starts as an empty string to match DefaultValue(""). An empty account is not sent, and a
        /// reader that sees no tag 1 keeps this empty string rather than null.
        /// </summary>
        private string _account = string.Empty;
        /// <summary>
        /// Filled in place by the deserializer, as with the other getter-only lists in this
        /// namespace.
        /// </summary>
        private readonly List<m_view_role_list_toc.m_role_info_item> _list = new List<m_view_role_list_toc.m_role_info_item>();

        public m_view_role_list_toc()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired = false, Name = "account", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string account
        {
            get { return _account; }
            set { _account = value; }
        }

        /// <summary>
        /// Repeated under tag 2, giving key byte 0x12 per entry. A reply with no roles sends no
        /// entries and decodes to an empty list, never null.
        /// </summary>
        [ProtoMember(2, Name = "list", DataFormat = DataFormat.Default)]
        public List<m_view_role_list_toc.m_role_info_item> list
        {
            get { return _list; }
        }

        /// <summary>
        /// Three required fields (role_id, pos, level) and two optional ones (exp, avatar).
        /// </summary>
        [Serializable]
        [ProtoContract(Name = "m_role_info_item")]
        public class m_role_info_item : IExtensible
        {
            private ulong _role_id;
            private int _pos;
            private int _level;
            private ulong _exp;
            private m_role_avatar _avatar;
            private IExtension extensionObject;

            public m_role_info_item()
            {
            }

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }

            /// <summary>
            /// Required ulong varint, so a role_id of 0 is still written.
            /// </summary>
            [ProtoMember(1, IsRequired = true, Name = "role_id", DataFormat = DataFormat.TwosComplement)]
            public ulong role_id
            {
                get { return _role_id; }
                set { _role_id = value; }
            }

            [ProtoMember(2, IsRequired = true, Name = "pos", DataFormat = DataFormat.TwosComplement)]
            public int pos
            {
                get { return _pos; }
                set { _pos = value; }
            }

            [ProtoMember(3, IsRequired = true, Name = "level", DataFormat = DataFormat.TwosComplement)]
            public int level
            {
                get { return _level; }
                set { _level = value; }
            }

            /// <summary>
            /// Optional: an exp of 0 is dropped from the wire and decodes back to 0.
            /// </summary>
            [DefaultValue((ulong)0)]
            [ProtoMember(4, IsRequired = false, Name = "exp", DataFormat = DataFormat.TwosComplement)]
            public ulong exp
            {
                get { return _exp; }
                set { _exp = value; }
            }

            /// <summary>
            /// Optional nested message: null when absent, so callers must check it before reading
            /// avatar data.
            /// </summary>
            [DefaultValue(null)]
            [ProtoMember(5, IsRequired = false, Name = "avatar", DataFormat = DataFormat.Default)]
            public m_role_avatar avatar
            {
                get { return _avatar; }
                set { _avatar = value; }
            }
        }
    }

    /// <summary>
    /// Every field is optional, so an empty message body decodes to role_id 0 and three null
    /// records.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "m_view_role_statistic_toc")]
    public class m_view_role_statistic_toc : IExtensible
    {
        private ulong _role_id;
        private m_match_statistic_data _today_record;
        private m_match_statistic_data _week_record;
        private m_match_statistic_data _career_record;
        private IExtension extensionObject;

        public m_view_role_statistic_toc()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Omitted when 0, so a reply with no role_id set cannot be told apart from one naming role
        /// 0.
        /// </summary>
        [DefaultValue((ulong)0)]
        [ProtoMember(1, IsRequired = false, Name = "role_id", DataFormat = DataFormat.TwosComplement)]
        public ulong role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }

        /// <summary>
        /// Each record is a separate optional nested message. Any subset of today, week and career
        /// may be present, and missing ones stay null.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = "today_record", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public m_match_statistic_data today_record
        {
            get { return _today_record; }
            set { _today_record = value; }
        }

        [DefaultValue(null)]
        [ProtoMember(3, IsRequired = false, Name = "week_record", DataFormat = DataFormat.Default)]
        public m_match_statistic_data week_record
        {
            get { return _week_record; }
            set { _week_record = value; }
        }

        [DefaultValue(null)]
        [ProtoMember(4, IsRequired = false, Name = "career_record", DataFormat = DataFormat.Default)]
        public m_match_statistic_data career_record
        {
            get { return _career_record; }
            set { _career_record = value; }
        }
    }

    /// <summary>
    /// Two required strings, Address under tag 1 and Key under tag 2, both always written.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "RetGWAddr")]
    public class RetGWAddr : IExtensible
    {
        private string _Address;
        private string _Key;
        private IExtension extensionObject;

        public RetGWAddr()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired = true, Name = "Address", DataFormat = DataFormat.Default)]
        public string Address
        {
            get { return _Address; }
            set { _Address = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = "Key", DataFormat = DataFormat.Default)]
        public string Key
        {
            get { return _Key; }
            set { _Key = value; }
        }
    }

    /// <summary>
    /// All seven fields are optional. Each is written only when it differs from its default, and
    /// when absent it takes that default back from its initial value.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "RetLastLoginGSInfo")]
    public class RetLastLoginGSInfo : IExtensible
    {
        private ulong _user_id;
        private int _job;
        private int _flag;
        private uint _team_id;
        private int _scene_id;
        private IExtension extensionObject;
        /// <summary>
        /// Empty string rather than null, matching DefaultValue("") on addr, so an absent tag 3 and
        /// an empty address decode the same way.
        /// </summary>
        private string _addr = string.Empty;
        /// <summary>
        /// Initialised to Free3v3 to match the DefaultValue on game_mode. protobuf-net skips
        /// writing the field when it equals Free3v3, so a reader depends on this initializer to get
        /// Free3v3 back. Changing one without the other would make an omitted field decode as a
        /// different mode.
        /// </summary>
        private GameMode _game_mode = GameMode.Free3v3;

        public RetLastLoginGSInfo()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [DefaultValue((ulong)0)]
        [ProtoMember(1, IsRequired = false, Name = "user_id", DataFormat = DataFormat.TwosComplement)]
        public ulong user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = "job", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int job
        {
            get { return _job; }
            set { _job = value; }
        }

        /// <summary>
        /// Tag 3 is length-delimited with key byte 0x1A; an empty addr is not written.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = "addr", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string addr
        {
            get { return _addr; }
            set { _addr = value; }
        }

        /// <summary>
        /// Optional int with default 0: a flag of 0 never reaches the wire.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = "flag", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int flag
        {
            get { return _flag; }
            set { _flag = value; }
        }

        /// <summary>
        /// Unsigned varint under tag 5. A team_id of 0 is omitted, and 300 encodes as 28 AC 02.
        /// </summary>
        [DefaultValue(0L)]
        [ProtoMember(5, IsRequired = false, Name = "team_id", DataFormat = DataFormat.TwosComplement)]
        public uint team_id
        {
            get { return _team_id; }
            set { _team_id = value; }
        }

        [DefaultValue(GameMode.Free3v3)]
        [ProtoMember(6, IsRequired = false, Name = "game_mode", DataFormat = DataFormat.TwosComplement)]
        public GameMode game_mode
        {
            get { return _game_mode; }
            set { _game_mode = value; }
        }

        /// <summary>
        /// Tag 7, key byte 0x38. Omitted when 0, like the other numeric fields here.
        /// </summary>
        [DefaultValue(0)]
        [ProtoMember(7, IsRequired = false, Name = "scene_id", DataFormat = DataFormat.TwosComplement)]
        public int scene_id
        {
            get { return _scene_id; }
            set { _scene_id = value; }
        }
    }

    /// <summary>
    /// Wraps a single repeated list of follow entries under tag 1.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "RetFollowList")]
    public class RetFollowList : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// Readonly list created up front; decoded FollowUser entries are appended to it, one per
        /// tag-1 occurrence.
        /// </summary>
        private readonly List<RetFollowList.FollowUser> _players = new List<RetFollowList.FollowUser>();

        public RetFollowList()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [ProtoMember(1, Name = "players", DataFormat = DataFormat.Default)]
        public List<RetFollowList.FollowUser> players
        {
            get { return _players; }
        }

        /// <summary>
        /// Only RoleId and Account are required. The other ten fields are optional and are dropped
        /// from the wire when equal to their defaults, so a minimal entry carries just tags 1 and
        /// 2.
        /// </summary>
        [Serializable]
        [ProtoContract(Name = "FollowUser")]
        public class FollowUser : IExtensible
        {
            private ulong _RoleId;
            private string _Account;
            private uint _Icon;
            private uint _Sex;
            private uint _State;
            private uint _FollowState;
            private uint _LoginTime;
            private bool _IsNewbie;
            private uint _RankLevel;
            private uint _RankScores;
            private IExtension extensionObject;
            /// <summary>
            /// Both strings start empty to match their DefaultValue(""), so an absent NoteName or
            /// NewAccount decodes as an empty string rather than null.
            /// </summary>
            private string _NoteName = string.Empty;
            private string _NewAccount = string.Empty;

            public FollowUser()
            {
            }

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }

            /// <summary>
            /// Required ulong, always written as tag 1 (key 0x08) followed by its varint.
            /// </summary>
            [ProtoMember(1, IsRequired = true, Name = "RoleId", DataFormat = DataFormat.TwosComplement)]
            public ulong RoleId
            {
                get { return _RoleId; }
                set { _RoleId = value; }
            }

            [ProtoMember(2, IsRequired = true, Name = "Account", DataFormat = DataFormat.Default)]
            public string Account
            {
                get { return _Account; }
                set { _Account = value; }
            }

            [ProtoMember(3, IsRequired = false, Name = "Icon", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(0L)]
            public uint Icon
            {
                get { return _Icon; }
                set { _Icon = value; }
            }

            [ProtoMember(4, IsRequired = false, Name = "Sex", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(0L)]
            public uint Sex
            {
                get { return _Sex; }
                set { _Sex = value; }
            }

            /// <summary>
            /// State and FollowState are unsigned varints that are sent only when nonzero.
            /// </summary>
            [DefaultValue(0L)]
            [ProtoMember(5, IsRequired = false, Name = "State", DataFormat = DataFormat.TwosComplement)]
            public uint State
            {
                get { return _State; }
                set { _State = value; }
            }

            [DefaultValue(0L)]
            [ProtoMember(6, IsRequired = false, Name = "FollowState", DataFormat = DataFormat.TwosComplement)]
            public uint FollowState
            {
                get { return _FollowState; }
                set { _FollowState = value; }
            }

            [ProtoMember(7, IsRequired = false, Name = "LoginTime", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(0L)]
            public uint LoginTime
            {
                get { return _LoginTime; }
                set { _LoginTime = value; }
            }

            [ProtoMember(8, IsRequired = false, Name = "NoteName", DataFormat = DataFormat.Default)]
            [DefaultValue("")]
            public string NoteName
            {
                get { return _NoteName; }
                set { _NoteName = value; }
            }

            [ProtoMember(9, IsRequired = false, Name = "NewAccount", DataFormat = DataFormat.Default)]
            [DefaultValue("")]
            public string NewAccount
            {
                get { return _NewAccount; }
                set { _NewAccount = value; }
            }

            /// <summary>
            /// Optional bool: false is not written, and a true value costs two bytes, 50 01, since
            /// tag 10 as a varint has key 0x50.
            /// </summary>
            [DefaultValue(false)]
            [ProtoMember(10, IsRequired = false, Name = "IsNewbie", DataFormat = DataFormat.Default)]
            public bool IsNewbie
            {
                get { return _IsNewbie; }
                set { _IsNewbie = value; }
            }

            /// <summary>
            /// RankLevel and RankScores use tags 11 and 12; any value from 1 to 127 costs two
            /// bytes, the key and one varint byte.
            /// </summary>
            [DefaultValue(0L)]
            [ProtoMember(11, IsRequired = false, Name = "RankLevel", DataFormat = DataFormat.TwosComplement)]
            public uint RankLevel
            {
                get { return _RankLevel; }
                set { _RankLevel = value; }
            }

            [ProtoMember(12, IsRequired = false, Name = "RankScores", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(0L)]
            public uint RankScores
            {
                get { return _RankScores; }
                set { _RankScores = value; }
            }
        }
    }

    /// <summary>
    /// Same shape as RetFollowList: one repeated list under tag 1, holding FanUser entries.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "RetFansList")]
    public class RetFansList : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// Readonly and appended to by the deserializer; an empty list sends no bytes for tag 1.
        /// </summary>
        private readonly List<RetFansList.FanUser> _players = new List<RetFansList.FanUser>();

        public RetFansList()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [ProtoMember(1, Name = "players", DataFormat = DataFormat.Default)]
        public List<RetFansList.FanUser> players
        {
            get { return _players; }
        }

        /// <summary>
        /// Differs from FollowUser in having no Account or IsNewbie, in using Level and Score
        /// instead of the Rank fields, and in its numbering: NoteName is tag 7 here but tag 8
        /// there. The two contracts therefore cannot decode each other's bytes correctly.
        /// </summary>
        [Serializable]
        [ProtoContract(Name = "FanUser")]
        public class FanUser : IExtensible
        {
            private ulong _RoleId;
            private uint _Icon;
            private uint _Sex;
            private uint _State;
            private uint _FollowState;
            private uint _LoginTime;
            private uint _Level;
            private uint _Score;
            private IExtension extensionObject;
            private string _NoteName = string.Empty;
            private string _NewAccount = string.Empty;

            public FanUser()
            {
            }

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }

            /// <summary>
            /// The only required field in FanUser; every other field falls back to 0 or an empty
            /// string when absent.
            /// </summary>
            [ProtoMember(1, IsRequired = true, Name = "RoleId", DataFormat = DataFormat.TwosComplement)]
            public ulong RoleId
            {
                get { return _RoleId; }
                set { _RoleId = value; }
            }

            [ProtoMember(2, IsRequired = false, Name = "Icon", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(0L)]
            public uint Icon
            {
                get { return _Icon; }
                set { _Icon = value; }
            }

            [DefaultValue(0L)]
            [ProtoMember(3, IsRequired = false, Name = "Sex", DataFormat = DataFormat.TwosComplement)]
            public uint Sex
            {
                get { return _Sex; }
                set { _Sex = value; }
            }

            [ProtoMember(4, IsRequired = false, Name = "State", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(0L)]
            public uint State
            {
                get { return _State; }
                set { _State = value; }
            }

            [DefaultValue(0L)]
            [ProtoMember(5, IsRequired = false, Name = "FollowState", DataFormat = DataFormat.TwosComplement)]
            public uint FollowState
            {
                get { return _FollowState; }
                set { _FollowState = value; }
            }

            [ProtoMember(6, IsRequired = false, Name = "LoginTime", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(0L)]
            public uint LoginTime
            {
                get { return _LoginTime; }
                set { _LoginTime = value; }
            }

            /// <summary>
            /// Tag 7 as length-delimited gives key byte 0x3A; an empty NoteName is left out.
            /// </summary>
            [DefaultValue("")]
            [ProtoMember(7, IsRequired = false, Name = "NoteName", DataFormat = DataFormat.Default)]
            public string NoteName
            {
                get { return _NoteName; }
                set { _NoteName = value; }
            }

            [ProtoMember(8, IsRequired = false, Name = "NewAccount", DataFormat = DataFormat.Default)]
            [DefaultValue("")]
            public string NewAccount
            {
                get { return _NewAccount; }
                set { _NewAccount = value; }
            }

            /// <summary>
            /// Level and Score, under tags 9 and 10, are omitted when 0 and decode back to 0.
            /// </summary>
            [DefaultValue(0L)]
            [ProtoMember(9, IsRequired = false, Name = "Level", DataFormat = DataFormat.TwosComplement)]
            public uint Level
            {
                get { return _Level; }
                set { _Level = value; }
            }

            [ProtoMember(10, IsRequired = false, Name = "Score", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(0L)]
            public uint Score
            {
                get { return _Score; }
                set { _Score = value; }
            }
        }
    }
}
