/*
 * Defines the protobuf-net message contracts the program serializes for server login, gateway
 * login, heartbeat, tutorial progress, voice and team play. Each one is a plain class whose
 * properties are tagged with wire field numbers. Nested contracts build the team data: p_team
 * holds a p_team_member_list wrapper, each member holds a p_team_member_skill_list wrapper, and
 * the join and info-update replies carry p_team_user_info records directly. Every class keeps an
 * extension object, so fields it does not declare survive a decode and re-encode. The classes
 * share no state and need no call order; field numbers, not property names or declaration order,
 * decide compatibility with the peer that reads them.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace message
{
    /// <summary>
    /// Each of its four fields is IsRequired, so protobuf-net writes all of them on every
    /// serialization, even when server_type or server_id is 0 or a string is empty.
    /// </summary>
    [Serializable, ProtoContract(Name="m_server_login_tos")]
    public class m_server_login_tos : IExtensible
    {
        private string _address;
        private string _key;
        private int _server_type;
        private int _server_id;
        /// <summary>
        /// Holds field data the contract does not declare. It stays null until protobuf-net asks
        /// for it with createIfMissing set, and that data is written back out when the message is
        /// serialized again.
        /// </summary>
        private IExtension extensionObject;
        
        /// <summary>
        /// This is an explicit implementation, so it is reachable only through an IExtensible
        /// reference. The shared Extensible helper creates the backing object lazily through the
        /// ref field, which is why that field cannot be readonly.
        /// </summary>
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Tag 1 is what identifies this value on the wire; renaming the property changes nothing
        /// there, but changing the number breaks decoding against any peer still using 1.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="address", DataFormat=DataFormat.Default)]
        public string address
        {
            get
            {
                return this._address;
            }
            set
            {
                this._address = value;
            }
        }
        
        [ProtoMember(2, IsRequired=true, Name="key", DataFormat=DataFormat.Default)]
        public string key
        {
            get
            {
                return this._key;
            }
            set
            {
                this._key = value;
            }
        }

        /// <summary>
        /// TwosComplement encodes the int as a plain varint, so small non-negative values take one
        /// or two bytes while any negative value, such as -1, takes ten bytes; ZigZag would be
        /// needed to keep negatives short.
        /// </summary>
        [ProtoMember(3, IsRequired=true, Name="server_type", DataFormat=DataFormat.TwosComplement)]
        public int server_type
        {
            get
            {
                return this._server_type;
            }
            set
            {
                this._server_type = value;
            }
        }
        
        [ProtoMember(4, IsRequired=true, Name="server_id", DataFormat=DataFormat.TwosComplement)]
        public int server_id
        {
            get
            {
                return this._server_id;
            }
            set
            {
                this._server_id = value;
            }
        }
    }

    /// <summary>
    /// Holds a single required bool, so even a false result is written as field 1 rather than left
    /// out.
    /// </summary>
    [Serializable, ProtoContract(Name="m_server_login_toc")]
    public class m_server_login_toc : IExtensible
    {
        private bool _succ;
        private IExtension extensionObject;
        
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired=true, Name="succ", DataFormat=DataFormat.Default)]
        public bool succ
        {
            get
            {
                return this._succ;
            }
            set
            {
                this._succ = value;
            }
        }
    }

    /// <summary>
    /// Both string fields are required and written on every serialization; the class does no
    /// checking of their content.
    /// </summary>
    [Serializable, ProtoContract(Name="ReqGWLoginTos")]
    public class ReqGWLoginTos : IExtensible
    {
        private string _Name;
        private string _Key;
        private IExtension extensionObject;
        
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired=true, Name="Name", DataFormat=DataFormat.Default)]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this._Name = value;
            }
        }
        
        [ProtoMember(2, IsRequired=true, Name="Key", DataFormat=DataFormat.Default)]
        public string Key
        {
            get
            {
                return this._Key;
            }
            set
            {
                this._Key = value;
            }
        }
    }

    [Serializable, ProtoContract(Name="RetGWLoginToc")]
    public class RetGWLoginToc : IExtensible
    {
        /// <summary>
        /// The initializer matches DefaultValue(0) below. protobuf-net leaves out a value equal to
        /// the default, and on reading it leaves the field at its initializer when the tag is
        /// absent, so both must stay equal. For example, with the initializer at 7, sending 0 would
        /// omit the field and the receiver would read 7.
        /// </summary>
        private int _RetCode = 0;

        private IExtension extensionObject;
        
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
                        
        /// <summary>
        /// Because this member is optional with default 0, a RetCode of 0 costs no bytes on the
        /// wire, and a reader cannot tell a sent 0 from a missing field.
        /// </summary>
        [DefaultValue(0)]
        [ProtoMember(1, IsRequired=false, Name="RetCode", DataFormat=DataFormat.TwosComplement)]
        public int RetCode
        {
            get
            {
                return this._RetCode;
            }
            set
            {
                this._RetCode = value;
            }
        }
    }

    [Serializable, ProtoContract(Name="GWHeartBeat")]
    public class GWHeartBeat : IExtensible
    {
        private int _server_time;
        private IExtension extensionObject;
        
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Required, so the time is written even when it is 0; as a signed int under
        /// TwosComplement, a negative time would take ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="server_time", DataFormat=DataFormat.TwosComplement)]
        public int server_time
        {
            get
            {
                return this._server_time;
            }
            set
            {
                this._server_time = value;
            }
        }
    }

    #region Misc
    [Serializable, ProtoContract(Name="m_tutorial_data")]
    public class m_tutorial_data : IExtensible
    {
        private string _account;
        /// <summary>
        /// Kept at 0 to match the DefaultValue on tutorial_id, so an unset or zero tutorial id is
        /// omitted when encoding and reads back as 0.
        /// </summary>
        private int _tutorial_id = 0;
        private IExtension extensionObject;
        
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// Required, so the account string is always written, unlike tutorial_id, which is skipped
        /// at its default.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="account", DataFormat=DataFormat.Default)]
        public string account
        {
            get
            {
                return this._account;
            }
            set
            {
                this._account = value;
            }
        }
        
        [DefaultValue(0)]
        [ProtoMember(2, IsRequired=false, Name="tutorial_id", DataFormat=DataFormat.TwosComplement)]
        public int tutorial_id
        {
            get
            {
                return this._tutorial_id;
            }
            set
            {
                this._tutorial_id = value;
            }
        }
    }
    #endregion

    #region Voice
    [Serializable, ProtoContract(Name="RetVoiceInfo")]
	public class RetVoiceInfo : IExtensible
	{
		private string _Address;
		/// <summary>
		/// RoomId is unsigned 64-bit and encoded as a varint, so ids up to 127 take one byte and
		/// the largest values take ten.
		/// </summary>
		private ulong _RoomId;
		private IExtension extensionObject;

		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
			
		[ProtoMember(1, IsRequired=true, Name="Address", DataFormat=DataFormat.Default)]
		public string Address
		{
			get
			{
				return this._Address;
			}
			set
			{
				this._Address = value;
			}
		}
		
		/// <summary>
		/// Required, so a RoomId of 0 is still written as field 2.
		/// </summary>
		[ProtoMember(2, IsRequired=true, Name="RoomId", DataFormat=DataFormat.TwosComplement)]
		public ulong RoomId
		{
			get
			{
				return this._RoomId;
			}
			set
			{
				this._RoomId = value;
			}
		}
	}

	/// <summary>
	/// Declares no members, so the message encodes to zero bytes unless extension data was kept
	/// from an earlier decode; its meaning comes only from which contract type the caller sends.
	/// </summary>
	[Serializable, ProtoContract(Name="ReqToSpeak")]
	public class ReqToSpeak : IExtensible
	{
		private IExtension extensionObject;

		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	[Serializable, ProtoContract(Name="RetToSpeak")]
	public class RetToSpeak : IExtensible
	{
		/// <summary>
		/// All three counters start at 0, matching their DefaultValue attributes, so any counter
		/// left at 0 is not written and a reader receives 0 for each missing one.
		/// </summary>
		private uint _RetCode = 0;
		private uint _Money = 0;
		private uint _Time = 0;
		private IExtension extensionObject;

		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
			
		/// <summary>
		/// A uint under TwosComplement is a plain unsigned varint, so the full range from 0 to
		/// 4294967295 fits in at most five bytes.
		/// </summary>
		[DefaultValue(0)]
		[ProtoMember(1, IsRequired=false, Name="RetCode", DataFormat=DataFormat.TwosComplement)]
		public uint RetCode
		{
			get
			{
				return this._RetCode;
			}
			set
			{
				this._RetCode = value;
			}
		}
		
		[DefaultValue(0)]
		[ProtoMember(2, IsRequired=false, Name="Money", DataFormat=DataFormat.TwosComplement)]
		public uint Money
		{
			get
			{
				return this._Money;
			}
			set
			{
				this._Money = value;
			}
		}
		
		[DefaultValue(0)]
		[ProtoMember(3, IsRequired=false, Name="Time", DataFormat=DataFormat.TwosComplement)]
		public uint Time
		{
			get
			{
				return this._Time;
			}
			set
			{
				this._Time = value;
			}
		}
	}

	
	[Serializable, ProtoContract(Name="RetSpeakUser")]
	public class RetSpeakUser : IExtensible
	{
		private ulong _Id = 0;
		/// <summary>
		/// Starts as an empty string to match DefaultValue(""), so an empty name is omitted on the
		/// wire and reads back as empty rather than null.
		/// </summary>
		private string _Name = "";
		private uint _NeedTm = 0;
		private uint _TotalTm = 0;
		/// <summary>
		/// Initialized to 0 like the other numeric fields, in line with DefaultValue(0) on
		/// player_id; the five fields use tags 1 to 5 and all are optional.
		/// </summary>
		private uint _player_id = 0;
		private IExtension extensionObject;

		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}			
		[DefaultValue(0)]
		[ProtoMember(1, IsRequired=false, Name="Id", DataFormat=DataFormat.TwosComplement)]
		public ulong Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				this._Id = value;
			}
		}
		
		[DefaultValue("")]
		[ProtoMember(2, IsRequired=false, Name="Name", DataFormat=DataFormat.Default)]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				this._Name = value;
			}
		}
		
		[DefaultValue(0)]
		[ProtoMember(3, IsRequired=false, Name="NeedTm", DataFormat=DataFormat.TwosComplement)]
		public uint NeedTm
		{
			get
			{
				return this._NeedTm;
			}
			set
			{
				this._NeedTm = value;
			}
		}
		
		[DefaultValue(0)]
		[ProtoMember(4, IsRequired=false, Name="TotalTm", DataFormat=DataFormat.TwosComplement)]
		public uint TotalTm
		{
			get
			{
				return this._TotalTm;
			}
			set
			{
				this._TotalTm = value;
			}
		}
		/// <summary>
		/// Tag 5 follows TotalTm's 4; any new field added to this contract needs a number not yet
		/// used in it.
		/// </summary>
		[DefaultValue(0)]
        [ProtoMember(5, IsRequired=false, Name="player_id", DataFormat=DataFormat.TwosComplement)]
		public uint player_id
		{
			get
			{
				return this._player_id;
			}
			set
			{
				this._player_id = value;
			}
		}
	}
	#endregion

    #region Team 组队相关
    [Serializable, ProtoContract(Name="p_team_member_skill_list")]
    public class p_team_member_skill_list : IExtensible
    {
        /// <summary>
        /// Readonly and created at construction, so list is never null. protobuf-net fills it by
        /// adding decoded items to this same instance through the getter, which is why no setter is
        /// needed.
        /// </summary>
        private readonly List<int> _list = new List<int>();
        private IExtension extensionObject;

        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// A repeated field with no IsRequired or DefaultValue: an empty list writes nothing, and
        /// without IsPacked each int is written with its own key. Decoded items are added to the
        /// existing list.
        /// </summary>
        [ProtoMember(1, Name="list", DataFormat=DataFormat.TwosComplement)]
        public List<int> list
        {
            get
            {
                return this._list;
            }
        }
    }

    [Serializable, ProtoContract(Name="p_team_member")]
    public class p_team_member : IExtensible
    {
        private ulong _user_id = 0;
        /// <summary>
        /// JOB_DEFAULT matches the DefaultValue attribute on select_role, so a member with that
        /// role is sent without field 2 and decodes back to JOB_DEFAULT.
        /// </summary>
        private SelectRole _select_role = SelectRole.JOB_DEFAULT;
        private string _nick_name = "";
        /// <summary>
        /// Has no initializer, so skill_list is null until a caller assigns one or a decoded
        /// message contains field 4.
        /// </summary>
        private p_team_member_skill_list _skill_list;
        private int _slot_id = 0;
        private IExtension extensionObject;

        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }			
        [DefaultValue(0)]
        [ProtoMember(1, IsRequired=false, Name="user_id", DataFormat=DataFormat.TwosComplement)]
        public ulong user_id
        {
            get
            {
                return this._user_id;
            }
            set
            {
                this._user_id = value;
            }
        }
       
        [DefaultValue(SelectRole.JOB_DEFAULT)]
        [ProtoMember(2, IsRequired=false, Name="select_role", DataFormat=DataFormat.TwosComplement)]
        public SelectRole select_role
        {
            get
            {
                return this._select_role;
            }
            set
            {
                this._select_role = value;
            }
        }

        [DefaultValue("")]
        [ProtoMember(3, IsRequired=false, Name="nick_name", DataFormat=DataFormat.Default)]
        public string nick_name
        {
            get
            {
                return this._nick_name;
            }
            set
            {
                this._nick_name = value;
            }
        }

        /// <summary>
        /// The null default means an unassigned skill list is not written. When field 4 is absent,
        /// the receiver's property stays null, so readers have to check for null before touching
        /// skill_list.list.
        /// </summary>
        [DefaultValue((string)null)]
        [ProtoMember(4, IsRequired=false, Name="skill_list", DataFormat=DataFormat.Default)]
        public p_team_member_skill_list skill_list
        {
            get
            {
                return this._skill_list;
            }
            set
            {
                this._skill_list = value;
            }
        }

        /// <summary>
        /// slot_id defaults to 0, so slot 0 is not sent and a missing field reads back as 0.
        /// </summary>
        [DefaultValue(0)]
        [ProtoMember(5, IsRequired=false, Name="slot_id", DataFormat=DataFormat.TwosComplement)]
        public int slot_id
        {
            get
            {
                return this._slot_id;
            }
            set
            {
                this._slot_id = value;
            }
        }
    }

    [Serializable, ProtoContract(Name="p_team_member_list")]
    public class p_team_member_list : IExtensible
    {
        /// <summary>
        /// Like the skill-list wrapper, this list is readonly and never null; it is the repeated
        /// body of field 1, and each element is encoded as a nested message.
        /// </summary>
        private readonly List<p_team_member> _list = new List<p_team_member>();
        private IExtension extensionObject;

        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, Name="list", DataFormat=DataFormat.Default)]
        public List<p_team_member> list
        {
            get
            {
                return this._list;
            }
        }
    }

    [Serializable, ProtoContract(Name="p_team")]
    public class p_team : IExtensible
    {
        private uint _team_id = 0;
        /// <summary>
        /// Left null until assigned or decoded; a team with no members object writes nothing for
        /// field 2.
        /// </summary>
        private p_team_member_list _members;
        private ulong _leader_id = 0;
        private IExtension extensionObject;

        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }			
        [DefaultValue(0)]
        [ProtoMember(1, IsRequired=false, Name="team_id", DataFormat=DataFormat.TwosComplement)]
        public uint team_id
        {
            get
            {
                return this._team_id;
            }
            set
            {
                this._team_id = value;
            }
        }
        /// <summary>
        /// The null default marks field 2 as optional, with nothing written for null. A decoded
        /// p_team may therefore carry team_id and leader_id while members is null.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(2, IsRequired=false, Name="members", DataFormat=DataFormat.Default)]
        public p_team_member_list members
        {
            get
            {
                return this._members;
            }
            set
            {
                this._members = value;
            }
        }
        /// <summary>
        /// leader_id has the same ulong type as p_team_member.user_id, so the two compare without
        /// conversion; a leader id of 0 is not written.
        /// </summary>
        [DefaultValue(0)]
        [ProtoMember(3, IsRequired=false, Name="leader_id", DataFormat=DataFormat.TwosComplement)]
        public ulong leader_id
        {
            get
            {
                return this._leader_id;
            }
            set
            {
                this._leader_id = value;
            }
        }
    }

    [Serializable, ProtoContract(Name="p_team_user_info")]
    public class p_team_user_info : IExtensible
    {
        /// <summary>
        /// Eleven optional fields follow, each with an initializer equal to its DefaultValue
        /// attribute. Any field left at its default is omitted when encoding and comes back with
        /// the same value when decoding.
        /// </summary>
        private ulong _user_id = 0;
        private int _slot_id = 0;
        private string _new_account = "";
        private string _alias = "";
        private string _nick_name = "";
        private uint _level = 0;
        private uint _sex = 0;
        private SelectRole _select_role = SelectRole.JOB_DEFAULT;
        private bool _is_leader = false;
        private uint _icon = 0;
        private bool _is_back_team = false; //是否组队回流玩家
        private IExtension extensionObject;

        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }			
        [DefaultValue(0)]
        [ProtoMember(1, IsRequired=false, Name="user_id", DataFormat=DataFormat.TwosComplement)]
        public ulong user_id
        {
            get
            {
                return this._user_id;
            }
            set
            {
                this._user_id = value;
            }
        }
        [DefaultValue(0)]
        [ProtoMember(2, IsRequired=false, Name="slot_id", DataFormat=DataFormat.TwosComplement)]
        public int slot_id
        {
            get
            {
                return this._slot_id;
            }
            set
            {
                this._slot_id = value;
            }
        }

        [DefaultValue("")]
        [ProtoMember(3, IsRequired=false, Name="new_account", DataFormat=DataFormat.Default)]
        public string new_account
        {
            get
            {
                return this._new_account;
            }
            set
            {
                this._new_account = value;
            }
        }

        [DefaultValue("")]
        [ProtoMember(4, IsRequired=false, Name="alias", DataFormat=DataFormat.Default)]
        public string alias
        {
            get
            {
                return this._alias;
            }
            set
            {
                this._alias = value;
            }
        }

        [DefaultValue("")]
        [ProtoMember(5, IsRequired=false, Name="nick_name", DataFormat=DataFormat.Default)]
        public string nick_name
        {
            get
            {
                return this._nick_name;
            }
            set
            {
                this._nick_name = value;
            }
        }

        [DefaultValue(0)]
        [ProtoMember(6, IsRequired=false, Name="level", DataFormat=DataFormat.TwosComplement)]
        public uint level
        {
            get
            {
                return this._level;
            }
            set
            {
                this._level = value;
            }
        }
        [DefaultValue(0)]
        [ProtoMember(7, IsRequired=false, Name="sex", DataFormat=DataFormat.TwosComplement)]
        public uint sex
        {
            get
            {
                return this._sex;
            }
            set
            {
                this._sex = value;
            }
        }
        [DefaultValue(SelectRole.JOB_DEFAULT)]
        [ProtoMember(8, IsRequired=false, Name="select_role", DataFormat=DataFormat.TwosComplement)]
        public SelectRole select_role
        {
            get
            {
                return this._select_role;
            }
            set
            {
                this._select_role = value;
            }
        }

        /// <summary>
        /// A false is_leader is not written; only a true value appears as field 9 on the wire.
        /// </summary>
        [DefaultValue(false)]
        [ProtoMember(9, IsRequired=false, Name="is_leader", DataFormat=DataFormat.Default)]
        public bool is_leader
        {
            get
            {
                return this._is_leader;
            }
            set
            {
                this._is_leader = value;
            }
        }

        [DefaultValue(0)]
        [ProtoMember(10, IsRequired=false, Name="icon", DataFormat=DataFormat.TwosComplement)]
        public uint icon
        {
            get
            {
                return this._icon;
            }
            set
            {
                this._icon = value;
            }
        }

        /// <summary>
        /// Tag 11 is the highest used in this contract; is_back_team is optional and left out when
        /// false.
        /// </summary>
        [DefaultValue(false)]
        [ProtoMember(11, IsRequired=false, Name="is_back_team", DataFormat=DataFormat.Default)]
        public bool is_back_team
        {
            get
            {
                return this._is_back_team;
            }
            set
            {
                this._is_back_team = value;
            }
        }
    }

    /// <summary>
    /// Carries a nickname, a role and skill ids; the first two are omitted at their defaults, and
    /// the skills go out as repeated field 3.
    /// </summary>
    [Serializable, ProtoContract(Name="m_team_join_tos")]
    public class m_team_join_tos : IExtensible
    {
        private string _nick_name = "";
        private SelectRole _select_role = SelectRole.JOB_DEFAULT;
        /// <summary>
        /// Because the list is readonly and exposed through a getter only, callers add skill ids
        /// with skill_list.Add rather than assigning a new list.
        /// </summary>
        private readonly List<int> _skill_list = new List<int>();
        private IExtension extensionObject;

        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }			
        [DefaultValue("")]
        [ProtoMember(1, IsRequired=false, Name="nick_name", DataFormat=DataFormat.Default)]
        public string nick_name
        {
            get
            {
                return this._nick_name;
            }
            set
            {
                this._nick_name = value;
            }
        }
        
        [DefaultValue(SelectRole.JOB_DEFAULT)]
        [ProtoMember(2, IsRequired=false, Name="select_role", DataFormat=DataFormat.TwosComplement)]
        public SelectRole select_role
        {
            get
            {
                return this._select_role;
            }
            set
            {
                this._select_role = value;
            }
        }

        [ProtoMember(3, Name="skill_list", DataFormat=DataFormat.TwosComplement)]
        public List<int> skill_list
        {
            get
            {
                return this._skill_list;
            }
        }
    }

    [Serializable, ProtoContract(Name="m_team_join_toc")]
    public class m_team_join_toc : IExtensible
    {
        /// <summary>
        /// reason is the only required field here and has no initializer, so it starts at 0 and is
        /// always written, including when it is 0.
        /// </summary>
        private int _reason;
        private uint _team_id = 0;
        /// <summary>
        /// Repeated field 3 of nested p_team_user_info messages; an empty list writes nothing, and
        /// decoding fills this same instance.
        /// </summary>
        private readonly List<p_team_user_info> _user_info = new List<p_team_user_info>();
        private int _match_banned_end_time = 0;
        private int _match_banned_remaining_time = 0;
        private IExtension extensionObject;

        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
			
        [ProtoMember(1, IsRequired=true, Name="reason", DataFormat=DataFormat.TwosComplement)]
        public int reason
        {
            get
            {
                return this._reason;
            }
            set
            {
                this._reason = value;
            }
        }

        [DefaultValue(0)]
        [ProtoMember(2, IsRequired=false, Name="team_id", DataFormat=DataFormat.TwosComplement)]
        public uint team_id
        {
            get
            {
                return this._team_id;
            }
            set
            {
                this._team_id = value;
            }
        }

        [ProtoMember(3, Name="user_info", DataFormat=DataFormat.Default)]
        public List<p_team_user_info> user_info
        {
            get
            {
                return this._user_info;
            }
        }

        /// <summary>
        /// Both ban timers are optional with default 0, so they reach the wire only when non-zero.
        /// </summary>
        [DefaultValue(0)]
        [ProtoMember(4, IsRequired=false, Name="match_banned_end_time", DataFormat=DataFormat.TwosComplement)]
        public int match_banned_end_time
        {
            get { return _match_banned_end_time; }
            set { _match_banned_end_time = value; }
        }
        [DefaultValue(0)]
        [ProtoMember(5, IsRequired=false, Name="match_banned_remaining_time", DataFormat=DataFormat.TwosComplement)]
        public int match_banned_remaining_time
        {
            get { return _match_banned_remaining_time; }
            set { _match_banned_remaining_time = value; }
        }
    }

    [Serializable, ProtoContract(Name="m_team_start_game_tos")]
    public class m_team_start_game_tos : IExtensible
    {
        /// <summary>
        /// team_id and ver start at 0 and "", equal to their DefaultValue attributes, so an unset
        /// team id or version is omitted.
        /// </summary>
        private uint _team_id = 0;
        private string _ver = "";
        private IExtension extensionObject;

        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }			
        [DefaultValue(0)]
        [ProtoMember(1, IsRequired=false, Name="team_id", DataFormat=DataFormat.TwosComplement)]
        public uint team_id
        {
            get
            {
                return this._team_id;
            }
            set
            {
                this._team_id = value;
            }
        }
        [DefaultValue("")]
        [ProtoMember(2, IsRequired=false, Name="ver", DataFormat=DataFormat.Default)]
        public string ver
        {
            get
            {
                return this._ver;
            }
            set
            {
                this._ver = value;
            }
        }
    }

    //m_team_start_game_toc 队长开始进入游戏
    [Serializable, ProtoContract(Name = "m_team_start_game_toc")]
    public class m_team_start_game_toc : IExtensible
    {
        /// <summary>
        /// reason is required and always written; the other three fields are optional and omitted
        /// at their defaults.
        /// </summary>
        private int _reason;
        private uint _team_id = 0;
        private string _game_server_addr = "";
        /// <summary>
        /// Has no initializer, which still gives 0, the value named by the DefaultValue on sceneID.
        /// </summary>
        private int _sceneID;
        private IExtension extensionObject;

        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// The field tags here are 1, 2, 3 and 13, and tag 2 is game_server_addr even though
        /// team_id is declared first; the numbers, not the declaration order, must match the peer.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "reason", DataFormat = DataFormat.TwosComplement)]
        public int reason
        {
            get
            {
                return this._reason;
            }
            set
            {
                this._reason = value;
            }
        }
        [DefaultValue("")]
        [ProtoMember(2, IsRequired = false, Name = "game_server_addr", DataFormat = DataFormat.Default)]
        public string game_server_addr
        {
            get
            {
                return this._game_server_addr;
            }
            set
            {
                this._game_server_addr = value;
            }
        }
        [DefaultValue(0)]
        [ProtoMember(3, IsRequired = false, Name = "team_id", DataFormat = DataFormat.TwosComplement)]
        public uint team_id
        {
            get
            {
                return this._team_id;
            }
            set
            {
                this._team_id = value;
            }
        }
        /// <summary>
        /// Tag 13 leaves 4 through 12 unused in this contract; data arriving under those numbers is
        /// kept in extensionObject rather than dropped.
        /// </summary>
        [DefaultValue(0)]
        [ProtoMember(13, IsRequired = false, Name = "sceneID", DataFormat = DataFormat.TwosComplement)]
        public int sceneID
        {
            get
            {
                return this._sceneID;
            }
            set
            {
                this._sceneID = value;
            }
        }
    }

    [Serializable, ProtoContract(Name="m_team_infoupdate_tos")]
    public class m_team_infoupdate_tos : IExtensible
    {
        /// <summary>
        /// All six fields start at the value named by their DefaultValue attributes, or as an empty
        /// list, so a fresh update message with nothing set encodes to zero bytes.
        /// </summary>
        private uint _team_id = 0; 
        private int _slot_id = 0;
        private SelectRole _select_role = SelectRole.JOB_DEFAULT;
        private bool _is_ai = false;
        private string _nick_name = "";
        private readonly List<int> _skill_list = new List<int>();
        private IExtension extensionObject;

        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }			
        [DefaultValue(0)]
        [ProtoMember(1, IsRequired=false, Name="team_id", DataFormat=DataFormat.TwosComplement)]
        public uint team_id
        {
            get
            {
                return this._team_id;
            }
            set
            {
                this._team_id = value;
            }
        }
        [DefaultValue(0)]
        [ProtoMember(2, IsRequired=false, Name="slot_id", DataFormat=DataFormat.TwosComplement)]
        public int slot_id
        {
            get
            {
                return this._slot_id;
            }
            set
            {
                this._slot_id = value;
            }
        }
        [DefaultValue(SelectRole.JOB_DEFAULT)]
        [ProtoMember(3, IsRequired=false, Name="select_role", DataFormat=DataFormat.TwosComplement)]
        public SelectRole select_role
        {
            get
            {
                return this._select_role;
            }
            set
            {
                this._select_role = value;
            }
        }

        [DefaultValue(false)]
        [ProtoMember(4, IsRequired=false, Name="is_ai", DataFormat=DataFormat.Default)]
        public bool is_ai
        {
            get
            {
                return this._is_ai;
            }
            set
            {
                this._is_ai = value;
            }
        }

        [DefaultValue("")]
        [ProtoMember(5, IsRequired=false, Name="nick_name", DataFormat=DataFormat.Default)]
        public string nick_name
        {
            get
            {
                return this._nick_name;
            }
            set
            {
                this._nick_name = value;
            }
        }

        /// <summary>
        /// Tag 6 carries the skill ids as repeated ints. Unlike p_team_member, which wraps its
        /// skills in p_team_member_skill_list, this message holds the list directly.
        /// </summary>
        [ProtoMember(6, Name="skill_list", DataFormat=DataFormat.TwosComplement)]
        public List<int> skill_list
        {
            get
            {
                return this._skill_list;
            }
        }
    }
    
    [Serializable, ProtoContract(Name="m_team_infoupdate_toc")]
    public class m_team_infoupdate_toc : IExtensible
    {
        /// <summary>
        /// Null until assigned or decoded; because DefaultValue is null and field 1 is optional, a
        /// reply with no user info decodes with user_info left null.
        /// </summary>
        private p_team_user_info _user_info;
        private IExtension extensionObject;

        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }			
        [DefaultValue(null)]
        [ProtoMember(1, IsRequired=false, Name="user_info", DataFormat=DataFormat.Default)]
        public p_team_user_info user_info
        {
            get
            {
                return this._user_info;
            }
            set
            {
                this._user_info = value;
            }
        }
 
    }
    #endregion /* Team */
}
