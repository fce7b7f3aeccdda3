/*
 * Defines protobuf-net message contracts for relationship lists, a detailed profile, renames,
 * account changes, relation counters, follow checks and per-role win counts. Each class only holds
 * data. protobuf-net reads the ProtoContract and ProtoMember attributes to map each property to a
 * numbered field, so the numbers decide the wire layout and the property names do not.
 * RetBlacksList, RetRivalsList and RetCheckFollows wrap lists of nested classes, while
 * MsgRenameList and MsgWinMeList wrap lists of the top-level MsgRename and MsgWinMe. State lives
 * only in backing fields, and each class keeps an extension slot so that fields with unknown
 * numbers can be carried along. No call order is needed beyond constructing an instance and
 * setting its fields before serializing.
 */
namespace message
{
  /// <summary>
  /// Container message whose only field is a repeated list of BlackUser entries under tag 1. The
  /// nested class is declared inside it, so callers refer to it as RetBlacksList.BlackUser.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetBlacksList")]
  public class RetBlacksList : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The parameterless constructor does nothing, so the field initializers below supply every
    /// starting value for a new instance.
    /// </summary>
    public RetBlacksList() {}
    
    /// <summary>
    /// The list is created with the object and the field is readonly, so players is never null and
    /// callers add to it rather than assign it. When protobuf-net deserializes into an existing
    /// instance, it appends entries to this list instead of replacing it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<RetBlacksList.BlackUser> _players = new global::System.Collections.Generic.List<RetBlacksList.BlackUser>();
    /// <summary>
    /// The field has no IsPacked, so each BlackUser is written as its own length-delimited entry
    /// with key byte 0x0A (tag 1, wire type 2). An empty list writes no bytes at all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"players", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RetBlacksList.BlackUser> players
    {
      get { return _players; }
    }
  
    /// <summary>
    /// Holds unknown fields captured during a read. It stays null until something asks for the
    /// extension store with creation allowed.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Passes the field by ref to protobuf-net's Extensible helper, which creates and stores the
    /// extension object only when createIfMissing is true. Otherwise it returns whatever is already
    /// stored, which may be null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    /// <summary>
    /// One entry in the RetBlacksList players list. Its tags 1 to 4 match RivalUser, but its later
    /// tags do not.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BlackUser")]
    public class BlackUser : global::ProtoBuf.IExtensible
    {
      public BlackUser() {}
      
      /// <summary>
      /// RoleId is required and has no DefaultValue, so it is written even when it is 0. As a
      /// TwosComplement ulong it is a plain varint: 150 becomes key 0x08 followed by 0x96 0x01, and
      /// values near the top of the ulong range take 10 bytes.
      /// </summary>
      private ulong _RoleId;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"RoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public ulong RoleId
      {
        get { return _RoleId; }
        set { _RoleId = value; }
      }
      /// <summary>
      /// Optional with a default of 0, so an Icon of 0 is not written. A missing field reads back
      /// as 0, which means a receiver cannot tell an explicit 0 from an absent one; Sex and State
      /// behave the same way.
      /// </summary>
      private uint _Icon = default(uint);
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint Icon
      {
        get { return _Icon; }
        set { _Icon = value; }
      }
      private uint _Sex = default(uint);
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint Sex
      {
        get { return _Sex; }
        set { _Sex = value; }
      }
      private uint _State = default(uint);
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"State", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint State
      {
        get { return _State; }
        set { _State = value; }
      }
      /// <summary>
      /// FollowState takes tag 5 here, while RivalUser puts LoginTime at tag 5. Decoding one nested
      /// type's bytes as the other would therefore mix these values up.
      /// </summary>
      private uint _FollowState = default(uint);
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"FollowState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint FollowState
      {
        get { return _FollowState; }
        set { _FollowState = value; }
      }
      /// <summary>
      /// LoginTime sits at tag 6 in this class. It is a uint varint, so values of 2^28 and above
      /// take five bytes.
      /// </summary>
      private uint _LoginTime = default(uint);
      [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"LoginTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint LoginTime
      {
        get { return _LoginTime; }
        set { _LoginTime = value; }
      }
      /// <summary>
      /// Starts as an empty string rather than null, and the matching DefaultValue means an empty
      /// NewAccount is not written. When it is written, it uses key 0x3A (tag 7, wire type 2)
      /// followed by a byte length and the UTF-8 text.
      /// </summary>
      private string _NewAccount = "";
      [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"NewAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string NewAccount
      {
        get { return _NewAccount; }
        set { _NewAccount = value; }
      }
      /// <summary>
      /// Each BlackUser has its own extension slot, so unknown fields are kept per entry and not on
      /// the parent list message.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
  }
  
  /// <summary>
  /// Container message whose only field is a repeated list of RivalUser entries under tag 1, laid
  /// out like RetBlacksList.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetRivalsList")]
  public class RetRivalsList : global::ProtoBuf.IExtensible
  {
    public RetRivalsList() {}
    
    /// <summary>
    /// Readonly and created eagerly, so the list is never null. Deserializing into a reused
    /// instance appends to entries already present.
    /// </summary>
    private readonly global::System.Collections.Generic.List<RetRivalsList.RivalUser> _players = new global::System.Collections.Generic.List<RetRivalsList.RivalUser>();
    [global::ProtoBuf.ProtoMember(1, Name=@"players", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RetRivalsList.RivalUser> players
    {
      get { return _players; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    /// <summary>
    /// One entry in the RetRivalsList players list. Compared with BlackUser it has no FollowState
    /// and adds NoteName and WinMeCount.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RivalUser")]
    public class RivalUser : global::ProtoBuf.IExtensible
    {
      public RivalUser() {}
      
      /// <summary>
      /// Required, so a RoleId of 0 is still written, unlike the optional uint fields that follow.
      /// </summary>
      private ulong _RoleId;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"RoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public ulong RoleId
      {
        get { return _RoleId; }
        set { _RoleId = value; }
      }
      private uint _Icon = default(uint);
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint Icon
      {
        get { return _Icon; }
        set { _Icon = value; }
      }
      private uint _Sex = default(uint);
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint Sex
      {
        get { return _Sex; }
        set { _Sex = value; }
      }
      private uint _State = default(uint);
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"State", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint State
      {
        get { return _State; }
        set { _State = value; }
      }
      /// <summary>
      /// LoginTime moves to tag 5 here because this class has no FollowState. The tag numbers, not
      /// the field order, are what must match the peer's schema.
      /// </summary>
      private uint _LoginTime = default(uint);
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"LoginTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint LoginTime
      {
        get { return _LoginTime; }
        set { _LoginTime = value; }
      }
      /// <summary>
      /// NoteName is optional, starts as an empty string and is not written when empty. A peer that
      /// omits it leaves the empty string in place on read.
      /// </summary>
      private string _NoteName = "";
      [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"NoteName", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string NoteName
      {
        get { return _NoteName; }
        set { _NoteName = value; }
      }
      /// <summary>
      /// Both nested entry types keep NewAccount at tag 7, so this one field lines up across
      /// BlackUser and RivalUser.
      /// </summary>
      private string _NewAccount = "";
      [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"NewAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string NewAccount
      {
        get { return _NewAccount; }
        set { _NewAccount = value; }
      }
      /// <summary>
      /// Tag 8 with a varint gives key byte 0x40. A count of 0 is the default, so it is omitted
      /// from the output.
      /// </summary>
      private uint _WinMeCount = default(uint);
      [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"WinMeCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint WinMeCount
      {
        get { return _WinMeCount; }
        set { _WinMeCount = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
  }
  
  /// <summary>
  /// Flat profile message with 30 numbered fields. Only Account is required; every other scalar
  /// field falls back to its default when absent, and IBoxList is the only repeated field.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetDetailInfo")]
  public class RetDetailInfo : global::ProtoBuf.IExtensible
  {
    public RetDetailInfo() {}
    
    /// <summary>
    /// Required and without an initializer, so Account starts as null on a new instance, unlike the
    /// optional strings that start as an empty string.
    /// </summary>
    private string _Account;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Account
    {
      get { return _Account; }
      set { _Account = value; }
    }
    private uint _Icon = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Icon
    {
      get { return _Icon; }
      set { _Icon = value; }
    }
    private uint _Location = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Location", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Location
    {
      get { return _Location; }
      set { _Location = value; }
    }
    private uint _Money = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Money
    {
      get { return _Money; }
      set { _Money = value; }
    }
    private string _Sign = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Sign", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Sign
    {
      get { return _Sign; }
      set { _Sign = value; }
    }
    private uint _Sex = default(uint);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"Sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Sex
    {
      get { return _Sex; }
      set { _Sex = value; }
    }
    private uint _PlayNum = default(uint);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"PlayNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint PlayNum
    {
      get { return _PlayNum; }
      set { _PlayNum = value; }
    }
    /// <summary>
    /// Bools use DataFormat.Default, which writes a varint of 0 or 1. Because the default is false,
    /// only true is ever written, as key 0x40 followed by 0x01.
    /// </summary>
    private bool _IsFollow = default(bool);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"IsFollow", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool IsFollow
    {
      get { return _IsFollow; }
      set { _IsFollow = value; }
    }
    private uint _FollowNum = default(uint);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"FollowNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint FollowNum
    {
      get { return _FollowNum; }
      set { _FollowNum = value; }
    }
    private uint _FansNum = default(uint);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"FansNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint FansNum
    {
      get { return _FansNum; }
      set { _FansNum = value; }
    }
    private uint _RivalNum = default(uint);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"RivalNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint RivalNum
    {
      get { return _RivalNum; }
      set { _RivalNum = value; }
    }
    private uint _BlackNum = default(uint);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"BlackNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint BlackNum
    {
      get { return _BlackNum; }
      set { _BlackNum = value; }
    }
    private uint _StarNum = default(uint);
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"StarNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint StarNum
    {
      get { return _StarNum; }
      set { _StarNum = value; }
    }
    private bool _ShowPos = default(bool);
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"ShowPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool ShowPos
    {
      get { return _ShowPos; }
      set { _ShowPos = value; }
    }
    private uint _Age = default(uint);
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"Age", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Age
    {
      get { return _Age; }
      set { _Age = value; }
    }
    /// <summary>
    /// From tag 16 onward, field keys no longer fit in one byte. IconBox's key is (16 &lt;&lt; 3) |
    /// 0 = 128, written as 0x80 0x01, so every field from here on costs an extra byte of key.
    /// </summary>
    private uint _IconBox = default(uint);
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"IconBox", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint IconBox
    {
      get { return _IconBox; }
      set { _IconBox = value; }
    }
    /// <summary>
    /// Repeated uints without IsPacked get one key per element. With key 0x88 0x01 for tag 17, the
    /// list [5, 300] is written as 0x88 0x01 0x05 0x88 0x01 0xAC 0x02. The list is readonly and
    /// never null, and it is appended to on read.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _IBoxList = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(17, Name=@"IBoxList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> IBoxList
    {
      get { return _IBoxList; }
    }
  
    /// <summary>
    /// Optional bool: false is not written, and an absent field reads back as false.
    /// </summary>
    private bool _IsBlack = default(bool);
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"IsBlack", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool IsBlack
    {
      get { return _IsBlack; }
      set { _IsBlack = value; }
    }
    private string _NoteName = "";
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"NoteName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string NoteName
    {
      get { return _NoteName; }
      set { _NoteName = value; }
    }
    private string _NewAccount = "";
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"NewAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string NewAccount
    {
      get { return _NewAccount; }
      set { _NewAccount = value; }
    }
    /// <summary>
    /// Shares its name with RetSetAccount.ModifyEndDay but uses tag 21 here and tag 2 there. Each
    /// message keeps its own numbering.
    /// </summary>
    private uint _ModifyEndDay = default(uint);
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"ModifyEndDay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ModifyEndDay
    {
      get { return _ModifyEndDay; }
      set { _ModifyEndDay = value; }
    }
    /// <summary>
    /// Unlike the other classes, where RoleId is required at tag 1, here it is optional at tag 22
    /// with a default of 0. A RoleId of 0 is omitted and reads back as 0.
    /// </summary>
    private ulong _RoleId = default(ulong);
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"RoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong RoleId
    {
      get { return _RoleId; }
      set { _RoleId = value; }
    }
    private uint _Season = default(uint);
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"Season", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Season
    {
      get { return _Season; }
      set { _Season = value; }
    }
    private uint _Level = default(uint);
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Level
    {
      get { return _Level; }
      set { _Level = value; }
    }
    private uint _Scores = default(uint);
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"Scores", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Scores
    {
      get { return _Scores; }
      set { _Scores = value; }
    }
    private uint _ClothLv = default(uint);
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"ClothLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ClothLv
    {
      get { return _ClothLv; }
      set { _ClothLv = value; }
    }
    private uint _BoxOpenCnt = default(uint);
    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"BoxOpenCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint BoxOpenCnt
    {
      get { return _BoxOpenCnt; }
      set { _BoxOpenCnt = value; }
    }
    private uint _Euro = default(uint);
    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"Euro", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Euro
    {
      get { return _Euro; }
      set { _Euro = value; }
    }
    private uint _GoldenBall = default(uint);
    [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"GoldenBall", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint GoldenBall
    {
      get { return _GoldenBall; }
      set { _GoldenBall = value; }
    }
    /// <summary>
    /// The highest tag in this class: (30 &lt;&lt; 3) | 0 = 240, written as 0xF0 0x01.
    /// </summary>
    private uint _Diamond = default(uint);
    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"Diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Diamond
    {
      get { return _Diamond; }
      set { _Diamond = value; }
    }
    /// <summary>
    /// Extension slot for unknown fields, filled lazily through the explicit GetExtensionObject
    /// below.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Pairs a required RoleId with an optional nested career_recode message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetGetGameData")]
  public class RetGetGameData : global::ProtoBuf.IExtensible
  {
    public RetGetGameData() {}
    
    /// <summary>
    /// Required, so it is written even when 0, and it is encoded as a plain varint.
    /// </summary>
    private ulong _RoleId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"RoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong RoleId
    {
      get { return _RoleId; }
      set { _RoleId = value; }
    }
    /// <summary>
    /// Starts as null, and null matches the DefaultValue, so nothing is written for tag 2 when it
    /// is unset. A message read without tag 2 leaves career_recode null, so readers must check it
    /// before use.
    /// </summary>
    private m_match_statistic_data _career_recode = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"career_recode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public m_match_statistic_data career_recode
    {
      get { return _career_recode; }
      set { _career_recode = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Single rename entry in which both fields are required. It appears on its own and as an element
  /// of MsgRenameList.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRename")]
  public class MsgRename : global::ProtoBuf.IExtensible
  {
    public MsgRename() {}
    
    private ulong _RoleId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"RoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong RoleId
    {
      get { return _RoleId; }
      set { _RoleId = value; }
    }
    /// <summary>
    /// Has no initializer, so name starts as null rather than as an empty string.
    /// </summary>
    private string _name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Wraps a repeated list of top-level MsgRename messages under tag 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRenameList")]
  public class MsgRenameList : global::ProtoBuf.IExtensible
  {
    public MsgRenameList() {}
    
    /// <summary>
    /// Readonly and created eagerly, so name_list is never null. Each element is written as its own
    /// length-delimited entry, and the list is appended to on read.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::message.MsgRename> _name_list = new global::System.Collections.Generic.List<global::message.MsgRename>();
    [global::ProtoBuf.ProtoMember(1, Name=@"name_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::message.MsgRename> name_list
    {
      get { return _name_list; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries a required Account string and an optional ModifyEndDay.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetSetAccount")]
  public class RetSetAccount : global::ProtoBuf.IExtensible
  {
    public RetSetAccount() {}
    
    /// <summary>
    /// Required and starts as null because there is no initializer.
    /// </summary>
    private string _Account;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Account
    {
      get { return _Account; }
      set { _Account = value; }
    }
    /// <summary>
    /// Optional with a default of 0: a ModifyEndDay of 0 is not written and reads back as 0.
    /// </summary>
    private uint _ModifyEndDay = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ModifyEndDay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ModifyEndDay
    {
      get { return _ModifyEndDay; }
      set { _ModifyEndDay = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Ten uint counters. The first six are required and so are written even when 0; the last four
  /// are optional and omitted when 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetRelationStat")]
  public class RetRelationStat : global::ProtoBuf.IExtensible
  {
    public RetRelationStat() {}
    
    /// <summary>
    /// Required counter: a FollowNum of 0 is still written, as key 0x08 followed by 0x00.
    /// </summary>
    private uint _FollowNum;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"FollowNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint FollowNum
    {
      get { return _FollowNum; }
      set { _FollowNum = value; }
    }
    private uint _FollowAddNum;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"FollowAddNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint FollowAddNum
    {
      get { return _FollowAddNum; }
      set { _FollowAddNum = value; }
    }
    private uint _FansNum;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"FansNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint FansNum
    {
      get { return _FansNum; }
      set { _FansNum = value; }
    }
    private uint _FansAddNum;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"FansAddNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint FansAddNum
    {
      get { return _FansAddNum; }
      set { _FansAddNum = value; }
    }
    private uint _BlackNum;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"BlackNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint BlackNum
    {
      get { return _BlackNum; }
      set { _BlackNum = value; }
    }
    private uint _BlackAddNum;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"BlackAddNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint BlackAddNum
    {
      get { return _BlackAddNum; }
      set { _BlackAddNum = value; }
    }
    /// <summary>
    /// From tag 7 on the counters are optional, so a RivalNum of 0 is not written and reads back as
    /// 0.
    /// </summary>
    private uint _RivalNum = default(uint);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"RivalNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint RivalNum
    {
      get { return _RivalNum; }
      set { _RivalNum = value; }
    }
    private uint _RivalAddNum = default(uint);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"RivalAddNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint RivalAddNum
    {
      get { return _RivalAddNum; }
      set { _RivalAddNum = value; }
    }
    private uint _StarNum = default(uint);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"StarNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint StarNum
    {
      get { return _StarNum; }
      set { _StarNum = value; }
    }
    /// <summary>
    /// Last field, at tag 10 (key byte 0x50), omitted when 0 like the other optional counters.
    /// </summary>
    private uint _StarAddNum = default(uint);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"StarAddNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint StarAddNum
    {
      get { return _StarAddNum; }
      set { _StarAddNum = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Wraps a repeated list of FollowFlag entries under tag 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetCheckFollows")]
  public class RetCheckFollows : global::ProtoBuf.IExtensible
  {
    public RetCheckFollows() {}
    
    /// <summary>
    /// Readonly and created eagerly, so Follows is never null. Entries are appended on read and
    /// written one per length-delimited entry.
    /// </summary>
    private readonly global::System.Collections.Generic.List<RetCheckFollows.FollowFlag> _Follows = new global::System.Collections.Generic.List<RetCheckFollows.FollowFlag>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Follows", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RetCheckFollows.FollowFlag> Follows
    {
      get { return _Follows; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    /// <summary>
    /// A RoleId paired with a bool. Both are required, so every entry carries both values on the
    /// wire.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FollowFlag")]
    public class FollowFlag : global::ProtoBuf.IExtensible
    {
      public FollowFlag() {}
      
      private ulong _RoleId;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"RoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public ulong RoleId
      {
        get { return _RoleId; }
        set { _RoleId = value; }
      }
      /// <summary>
      /// Required, unlike the optional IsFollow in RetDetailInfo, so false is still written as key
      /// 0x10 followed by 0x00.
      /// </summary>
      private bool _IsFollow;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"IsFollow", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public bool IsFollow
      {
        get { return _IsFollow; }
        set { _IsFollow = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  }

  /// <summary>
  /// A required RoleId paired with an optional WinMeCount. It appears on its own and inside
  /// MsgWinMeList.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgWinMe")]
  public class MsgWinMe : global::ProtoBuf.IExtensible
  {
    public MsgWinMe() {}
    
    private ulong _RoleId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"RoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong RoleId
    {
      get { return _RoleId; }
      set { _RoleId = value; }
    }
    /// <summary>
    /// Optional with a default of 0, so an entry whose count is 0 carries only its RoleId on the
    /// wire.
    /// </summary>
    private uint _WinMeCount = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"WinMeCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint WinMeCount
    {
      get { return _WinMeCount; }
      set { _WinMeCount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Wraps a repeated list of top-level MsgWinMe messages under tag 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgWinMeList")]
  public class MsgWinMeList : global::ProtoBuf.IExtensible
  {
    public MsgWinMeList() {}
    
    /// <summary>
    /// Readonly and created eagerly, so list is never null. Deserializing appends to it, and an
    /// empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::message.MsgWinMe> _list = new global::System.Collections.Generic.List<global::message.MsgWinMe>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::message.MsgWinMe> list
    {
      get { return _list; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
