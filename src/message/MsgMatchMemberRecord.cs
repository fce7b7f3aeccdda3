/*
 * A protobuf-net message for one player's line in a recorded match. It holds who the player was
 * (role, names, icon, sex, job, AI level, follow flag) and what they did (goals, assists,
 * intercepts, steals, scores, MVP). Each property wraps a private field stored under a fixed tag
 * number from 1 to 14. The wire carries only these numbers, so they must match the server's
 * message, whatever the properties are called. All fields are optional. A value equal to its
 * DefaultValue is not written, and a missing field reads back as that default.
 */
using System;
using ProtoBuf;

namespace message
{
  /// <summary>
  /// One player of a recorded match; RoleId 0 = an AI player of level DLevel.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgMatchMemberRecord")]
  public class MsgMatchMemberRecord : IExtensible
  {
    /// <summary>
    /// TwosComplement writes the id as a plain varint. A value of 0 is the default, so it is not
    /// written at all.
    /// </summary>
    private ulong _RoleId = default(ulong);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"RoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong RoleId
    {
      get { return _RoleId; }
      set { _RoleId = value; }
    }

    /// <summary>
    /// The strings start as "" rather than null, so an absent name reads as empty text.
    /// </summary>
    private string _NickName = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"NickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string NickName
    {
      get { return _NickName; }
      set { _NickName = value; }
    }

    private string _NewAccount = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"NewAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string NewAccount
    {
      get { return _NewAccount; }
      set { _NewAccount = value; }
    }

    private uint _Icon = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Icon
    {
      get { return _Icon; }
      set { _Icon = value; }
    }

    /// <summary>
    /// Sex is a uint here, while ChatMsgItem.Sex is an int, so copying it across needs a cast.
    /// </summary>
    private uint _Sex = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Sex
    {
      get { return _Sex; }
      set { _Sex = value; }
    }

    private int _Job = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"Job", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Job
    {
      get { return _Job; }
      set { _Job = value; }
    }

    /// <summary>
    /// DLevel defaults to 0, and so does RoleId. A record that omits both therefore reads as an AI
    /// player of level 0.
    /// </summary>
    private int _DLevel = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"DLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int DLevel
    {
      get { return _DLevel; }
      set { _DLevel = value; }
    }

    /// <summary>
    /// A bool is written as a varint 0 or 1. false is the default, so it is left out.
    /// </summary>
    private bool _IsFollow = default(bool);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"IsFollow", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool IsFollow
    {
      get { return _IsFollow; }
      set { _IsFollow = value; }
    }

    /// <summary>
    /// The counters use TwosComplement, so a negative value would take ten bytes on the wire. Zero
    /// is not sent.
    /// </summary>
    private int _Goals = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"Goals", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Goals
    {
      get { return _Goals; }
      set { _Goals = value; }
    }

    private int _Assists = default(int);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"Assists", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Assists
    {
      get { return _Assists; }
      set { _Assists = value; }
    }

    private int _Intercept = default(int);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"Intercept", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Intercept
    {
      get { return _Intercept; }
      set { _Intercept = value; }
    }

    private int _Steals = default(int);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"Steals", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Steals
    {
      get { return _Steals; }
      set { _Steals = value; }
    }

    /// <summary>
    /// Scores uses tag 13 here but tag 9 in MsgMatchRecord. The same stat has different numbers in
    /// the two messages, so their bytes cannot be read as each other.
    /// </summary>
    private int _Scores = default(int);
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"Scores", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Scores
    {
      get { return _Scores; }
      set { _Scores = value; }
    }

    private bool _IsMvp = default(bool);
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"IsMvp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool IsMvp
    {
      get { return _IsMvp; }
      set { _IsMvp = value; }
    }

    /// <summary>
    /// Keeps fields that this class does not declare, so they survive decoding and re-encoding.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
