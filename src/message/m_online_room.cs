/*
 * Declares the protobuf-net message contracts that carry one online match session: a login pair,
 * user add and remove notices, two yes/no flags, ping values in both directions, a countdown,
 * end-of-match results, a cutscene exchange and a triggered event. Each class only holds
 * properties. The ProtoMember numbers and data formats, not the property names, decide the binary
 * layout, so both ends must keep them in step. m_match_end_toc nests the player and team statistic
 * classes declared here, and every class keeps its own slot for fields it does not declare.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace message
{
    /// <summary>
    /// Fields 1 and 2 are marked required, so protobuf-net writes them on every send. The optional
    /// scalar fields after them are skipped whenever they equal the value in their DefaultValue
    /// attribute.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"m_login_tos")]
    public class m_login_tos : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Has no initializer, so a new instance holds null here until a caller sets the name.
        /// </summary>
        private string _name;
        private GameMode _game_mode;
        /// <summary>
        /// Starts at the same value its DefaultValue attribute names. An instance that never sets
        /// it writes nothing for field 3, and a reader that finds no field 3 also keeps Default.
        /// </summary>
        private GameModeDetail _game_mode_detail = GameModeDetail.Default;
        /// <summary>
        /// Starts as the empty string to match DefaultValue(""), so an unset key is left off the
        /// wire instead of being sent as a zero-length string.
        /// </summary>
        private string _key = string.Empty;
        private uint _extra_info;
        /// <summary>
        /// Starts at the enum's zero value. The serializer compares the current value with the
        /// DefaultValue attribute on the property to decide whether field 6 is written.
        /// </summary>
        private SelectRole _select_role;
        /// <summary>
        /// Readonly and created once, so callers add skill ids to this list rather than replacing
        /// it. protobuf-net fills this same instance when reading, and an empty list adds no bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _skill_list = new global::System.Collections.Generic.List<int>();
        private uint _team_id;
        private int _scene_id;
        /// <summary>
        /// Holds fields that arrive under numbers this contract does not declare, so they can be
        /// written back out unchanged. It stays null until protobuf-net asks for it with
        /// createIfMissing set.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Required, unlike the optional members below that disappear from the wire when they sit
        /// at their defaults.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// The enum travels as its underlying integer in a varint. Under TwosComplement a negative
        /// enum value would cost ten bytes, while small non-negative values cost one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"game_mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameMode game_mode
        {
            get { return _game_mode; }
            set { _game_mode = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"game_mode_detail", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(GameModeDetail.Default)]
        public GameModeDetail game_mode_detail
        {
            get { return _game_mode_detail; }
            set { _game_mode_detail = value; }
        }
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string key
        {
            get { return _key; }
            set { _key = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"extra_info", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint extra_info
        {
            get { return _extra_info; }
            set { _extra_info = value; }
        }
        [global::System.ComponentModel.DefaultValue(SelectRole.JOB_DEFAULT)]
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"select_role", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public SelectRole select_role
        {
            get { return _select_role; }
            set { _select_role = value; }
        }
        /// <summary>
        /// IsPacked is not set, so each skill id is written as its own tagged varint. Three ids
        /// therefore cost three key bytes plus their three values.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name=@"skill_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> skill_list
        {
            get { return _skill_list; }
        }

        /// <summary>
        /// The uint is a plain varint. A team id of 300 takes two bytes, and 0 is not written at
        /// all because it matches the default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"team_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint team_id
        {
            get { return _team_id; }
            set { _team_id = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"scene_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int scene_id
        {
            get { return _scene_id; }
            set { _scene_id = value; }
        }
        /// <summary>
        /// Explicit IExtensible implementation. It passes the field by reference so the library
        /// helper can store a newly created extension object back into this instance. It only
        /// allocates when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Every member here is optional. A message carrying only a nonzero reason writes a single
    /// field, and the reader sees zero, null or an empty list for all the rest.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"m_login_toc")]
    public class m_login_toc : global::ProtoBuf.IExtensible
    {
        private int _reason;
        private ulong _user_id;
        /// <summary>
        /// Readonly like the skill list in m_login_tos. Merging data into an existing instance
        /// appends users to whatever the list already holds rather than clearing it first.
        /// </summary>
        private readonly global::System.Collections.Generic.List<p_user_info> _user_list = new global::System.Collections.Generic.List<p_user_info>();
        private int _count_down;
        private int _total_match_time;
        /// <summary>
        /// Null means absent. Because of DefaultValue(null), protobuf-net omits field 6 when no
        /// position is set, so readers must check for null before using it.
        /// </summary>
        private p_vector3_int _ball_pos;
        private int _max_player_number;
        private int _sync_internal;
        /// <summary>
        /// A bool is written as a varint 0 or 1. Since false is the default, only true ever reaches
        /// the wire.
        /// </summary>
        private bool _hide_ai_icon;
        private int _state;
        private int _cur_game_time;
        private ulong _role_id;
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Zero is the default and is not written. A reader therefore sees 0 both when the sender
        /// set 0 and when it sent nothing.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int reason
        {
            get { return _reason; }
            set { _reason = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }
        /// <summary>
        /// Getter only: the serializer reaches the list through this property and adds decoded
        /// p_user_info entries to it, each as its own length-delimited nested message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"user_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<p_user_info> user_list
        {
            get { return _user_list; }
        }

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"count_down", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int count_down
        {
            get { return _count_down; }
            set { _count_down = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"total_match_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int total_match_time
        {
            get { return _total_match_time; }
            set { _total_match_time = value; }
        }
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"ball_pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public p_vector3_int ball_pos
        {
            get { return _ball_pos; }
            set { _ball_pos = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"max_player_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int max_player_number
        {
            get { return _max_player_number; }
            set { _max_player_number = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"sync_internal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int sync_internal
        {
            get { return _sync_internal; }
            set { _sync_internal = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(bool))]
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"hide_ai_icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool hide_ai_icon
        {
            get { return _hide_ai_icon; }
            set { _hide_ai_icon = value; }
        }
        /// <summary>
        /// Optional plain int. Any negative state would take ten bytes under TwosComplement.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"cur_game_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int cur_game_time
        {
            get { return _cur_game_time; }
            set { _cur_game_time = value; }
        }
        /// <summary>
        /// Field 12 is a ulong varint. Values below 128 take one byte, while a value with the top
        /// bit set takes ten.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Carries a single user entry as required field 1. m_removeuser_toc has the identical layout,
    /// so the same bytes parse as either type, and only the type the receiver deserializes into
    /// tells them apart.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"m_adduser_toc")]
    public class m_adduser_toc : global::ProtoBuf.IExtensible
    {
        private p_user_info _user_info;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public p_user_info user_info
        {
            get { return _user_info; }
            set { _user_info = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Same single required user entry at field 1 as m_adduser_toc. The two are distinguished only
    /// by which type the receiver picks for deserializing.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"m_removeuser_toc")]
    public class m_removeuser_toc : global::ProtoBuf.IExtensible
    {
        private p_user_info _user_info;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public p_user_info user_info
        {
            get { return _user_info; }
            set { _user_info = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Holds one required bool. Because it is required, false is still written as key byte 8 (field
    /// 1, varint wire type) followed by 0: two bytes where an optional bool would write none.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"m_pause_game_tos")]
    public class m_pause_game_tos : global::ProtoBuf.IExtensible
    {
        private bool _yes;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"yes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool yes
        {
            get { return _yes; }
            set { _yes = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Same required-bool layout as m_pause_game_tos, so the two encode to identical bytes for the
    /// same value.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"m_aimanaged_toc")]
    public class m_aimanaged_toc : global::ProtoBuf.IExtensible
    {
        private bool _yes;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"yes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool yes
        {
            get { return _yes; }
            set { _yes = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// One required int. A ping of 0 is still written, and a ping of 150 takes two bytes as a
    /// varint plus one key byte.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"m_server_ping_tos")]
    public class m_server_ping_tos : global::ProtoBuf.IExtensible
    {
        private int _server_ping;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"server_ping", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int server_ping
        {
            get { return _server_ping; }
            set { _server_ping = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Mirrors m_server_ping_tos with the same field number and format, so a value read from one
    /// can be copied straight into the other.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"m_server_ping_toc")]
    public class m_server_ping_toc : global::ProtoBuf.IExtensible
    {
        private int _server_ping;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"server_ping", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int server_ping
        {
            get { return _server_ping; }
            set { _server_ping = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A single optional countdown at field 1. A countdown of 0 matches the default and produces an
    /// empty message body.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"m_midfielder_toc")]
    public class m_midfielder_toc : global::ProtoBuf.IExtensible
    {
        private int _count_down;
        private global::ProtoBuf.IExtension extensionObject;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"count_down", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int count_down
        {
            get { return _count_down; }
            set { _count_down = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// One per-player row, carried inside m_match_end_toc's statistic list. All sixteen fields are
    /// optional, so only nonzero, true or non-empty values take space.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"m_player_statistic")]
    public class m_player_statistic : global::ProtoBuf.IExtensible
    {
        private int _player_id;
        private ulong _unique_id;
        private bool _is_npc;
        private int _goals;
        private int _assists;
        private int _intercept;
        private int _steals;
        private int _scores;
        private bool _is_follow;
        private ulong _role_id;
        private int _sex;
        /// <summary>
        /// Starts as the empty string to agree with DefaultValue(""), so an unset account is not
        /// transmitted.
        /// </summary>
        private string _new_account = string.Empty;
        private uint _location;
        private uint _Icon;
        private uint _rank_level;
        private uint _rank_scores;
        private global::ProtoBuf.IExtension extensionObject;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int player_id
        {
            get { return _player_id; }
            set { _player_id = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"unique_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong unique_id
        {
            get { return _unique_id; }
            set { _unique_id = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(bool))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"is_npc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_npc
        {
            get { return _is_npc; }
            set { _is_npc = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"goals", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int goals
        {
            get { return _goals; }
            set { _goals = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"assists", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int assists
        {
            get { return _assists; }
            set { _assists = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"intercept", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int intercept
        {
            get { return _intercept; }
            set { _intercept = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"steals", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int steals
        {
            get { return _steals; }
            set { _steals = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"scores", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int scores
        {
            get { return _scores; }
            set { _scores = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(bool))]
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"is_follow", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_follow
        {
            get { return _is_follow; }
            set { _is_follow = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int sex
        {
            get { return _sex; }
            set { _sex = value; }
        }
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"new_account", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string new_account
        {
            get { return _new_account; }
            set { _new_account = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"location", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint location
        {
            get { return _location; }
            set { _location = value; }
        }
        /// <summary>
        /// The contract name keeps the capital letter exactly as the property does. Only the number
        /// 14 matters in the binary encoding.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"Icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint Icon
        {
            get { return _Icon; }
            set { _Icon = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"rank_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint rank_level
        {
            get { return _rank_level; }
            set { _rank_level = value; }
        }
        /// <summary>
        /// Field 16 is the first number above 15, so its key no longer fits in one byte. 16 shifted
        /// left by three gives 128, which needs a two-byte varint.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"rank_scores", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint rank_scores
        {
            get { return _rank_scores; }
            set { _rank_scores = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Team-level totals used for the home and away slots of m_match_end_toc. It has three optional
    /// ints, each omitted when zero.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"m_team_statistic")]
    public class m_team_statistic : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// All three fields start at zero, matching their defaults. A fresh block therefore has an
        /// empty body, and when nested it still costs a key byte and a zero length byte.
        /// </summary>
        private int _shoots;
        private int _pass_succ;
        private int _control_ball;
        private global::ProtoBuf.IExtension extensionObject;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"shoots", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int shoots
        {
            get { return _shoots; }
            set { _shoots = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pass_succ", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int pass_succ
        {
            get { return _pass_succ; }
            set { _pass_succ = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"control_ball", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int control_ball
        {
            get { return _control_ball; }
            set { _control_ball = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Bundles a list of m_player_statistic rows, two optional m_team_statistic blocks and several
    /// optional scalar values, all written only when they differ from their defaults.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"m_match_end_toc")]
    public class m_match_end_toc : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A long varint. A negative value would take ten bytes under TwosComplement, while a
        /// positive value below 128 takes one.
        /// </summary>
        private long _cur_exp;
        /// <summary>
        /// Each row is written under field 2 as its own length-delimited nested message, in list
        /// order. Readers append rows into this readonly instance.
        /// </summary>
        private readonly global::System.Collections.Generic.List<m_player_statistic> _statistic_list = new global::System.Collections.Generic.List<m_player_statistic>();
        /// <summary>
        /// The home and away blocks are independent nullable references. Either may be null after
        /// reading if the sender left it out, so callers check before reading its totals.
        /// </summary>
        private m_team_statistic _home_statistic;
        private m_team_statistic _away_statistic;
        private int _level;
        private int _reward_exp;
        private int _mvp_id;
        private uint _rank_level;
        private uint _rank_scores;
        private uint _box_id;
        private uint _box_slot;
        private global::ProtoBuf.IExtension extensionObject;

        [global::System.ComponentModel.DefaultValue(default(long))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cur_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long cur_exp
        {
            get { return _cur_exp; }
            set { _cur_exp = value; }
        }
        [global::ProtoBuf.ProtoMember(2, Name=@"statistic_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<m_player_statistic> statistic_list
        {
            get { return _statistic_list; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"home_statistic", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public m_team_statistic home_statistic
        {
            get { return _home_statistic; }
            set { _home_statistic = value; }
        }
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"away_statistic", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public m_team_statistic away_statistic
        {
            get { return _away_statistic; }
            set { _away_statistic = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"reward_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int reward_exp
        {
            get { return _reward_exp; }
            set { _reward_exp = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"mvp_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int mvp_id
        {
            get { return _mvp_id; }
            set { _mvp_id = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"rank_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint rank_level
        {
            get { return _rank_level; }
            set { _rank_level = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"rank_scores", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint rank_scores
        {
            get { return _rank_scores; }
            set { _rank_scores = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"box_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint box_id
        {
            get { return _box_id; }
            set { _box_id = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"box_slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint box_slot
        {
            get { return _box_slot; }
            set { _box_slot = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Fields 1 to 4 are required and have no initializers, so they go out as whatever int they
    /// hold, zero included. Field 5 alone is optional and uses a different encoding.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"m_cutscenes_toc")]
    public class m_cutscenes_toc : global::ProtoBuf.IExtensible
    {
        private int _time_out;
        private int _type;
        private int _teamid;
        private int _playerid;
        private int _another_playerid;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"time_out", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int time_out
        {
            get { return _time_out; }
            set { _time_out = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"teamid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int teamid
        {
            get { return _teamid; }
            set { _teamid = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int playerid
        {
            get { return _playerid; }
            set { _playerid = value; }
        }
        /// <summary>
        /// ZigZag maps -1 to 1 and 1 to 2, so a small negative id costs one byte instead of ten.
        /// Both ends must use the same format: -1 sent as ZigZag arrives as 1 if read as
        /// TwosComplement.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"another_playerid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int another_playerid
        {
            get { return _another_playerid; }
            set { _another_playerid = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Carries only the required type at field 1, so even type 0 is written as two bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"m_finish_cutscenes_tos")]
    public class m_finish_cutscenes_tos : global::ProtoBuf.IExtensible
    {
        private int _type;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Both fields are optional, so a message whose reason and type are both zero writes no fields
    /// at all.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"m_finish_cutscenes_toc")]
    public class m_finish_cutscenes_toc : global::ProtoBuf.IExtensible
    {
        private int _reason;
        private int _type;
        private global::ProtoBuf.IExtension extensionObject;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int reason
        {
            get { return _reason; }
            set { _reason = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Holds optional start and end ids in ZigZag form plus a required enum event id.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"m_triggering_event_toc")]
    public class m_triggering_event_toc : global::ProtoBuf.IExtensible
    {
        private int _start_id;
        private int _end_id;
        private TriggerEventId _event_id;
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// ZigZag keeps negative ids short: -2 is sent as 3, which fits in one byte. An unset id of
        /// 0 is not written.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"start_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int start_id
        {
            get { return _start_id; }
            set { _start_id = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"end_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int end_id
        {
            get { return _end_id; }
            set { _end_id = value; }
        }
        /// <summary>
        /// Required, so the enum value is written even when it is the zero member, encoded as a
        /// plain varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"event_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public TriggerEventId event_id
        {
            get { return _event_id; }
            set { _event_id = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
