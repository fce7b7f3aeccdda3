/*
 * Defines a ranking reply listing JobsUser rows for protobuf-net serialization, each row combining
 * identity and display fields with four match statistics. The outer class exposes only the
 * repeated Players list at field 1, and every row is written as its own embedded message inside
 * it. All row fields are optional scalars whose defaults are zero or the empty string. Rows with
 * many zero statistics therefore encode compactly, because those fields are omitted.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace message
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetJobNumRankList")]
  public class RetJobNumRankList : IExtensible
  {
    /// <summary>
    /// There is no setter, so callers fill the list with Add. An empty list writes no field 1 at
    /// all and reads back as an empty list, not null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<JobsUser> _Players = new global::System.Collections.Generic.List<JobsUser>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Players", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<JobsUser> Players
    {
      get { return _Players; }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"JobsUser")]
    public class JobsUser : IExtensible
    {
      /// <summary>
      /// An unsigned 64-bit varint: small ids take one or two bytes, while ids near the top of the
      /// range take up to ten bytes on the wire.
      /// </summary>
      private ulong _Id = default(ulong);
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(ulong))]
      public ulong Id
      {
        get { return _Id; }
        set { _Id = value; }
      }

      private uint _Rank = default(uint);
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint Rank
      {
        get { return _Rank; }
        set { _Rank = value; }
      }

      /// <summary>
      /// Account and Aliases default to empty and are written as length-prefixed UTF-8 only when
      /// they hold a non-empty value.
      /// </summary>
      private string _Account = "";
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Account", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string Account
      {
        get { return _Account; }
        set { _Account = value; }
      }

      private string _Aliases = "";
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Aliases", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string Aliases
      {
        get { return _Aliases; }
        set { _Aliases = value; }
      }

      private uint _Icon = default(uint);
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint Icon
      {
        get { return _Icon; }
        set { _Icon = value; }
      }

      private uint _Sex = default(uint);
      [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"Sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint Sex
      {
        get { return _Sex; }
        set { _Sex = value; }
      }

      /// <summary>
      /// Goals, Assists, Intercept and Wins occupy fields 7 to 10 as plain varints. A value below
      /// 128 costs one byte plus a one-byte tag.
      /// </summary>
      private uint _Goals = default(uint);
      [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"Goals", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint Goals
      {
        get { return _Goals; }
        set { _Goals = value; }
      }

      private uint _Assists = default(uint);
      [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"Assists", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint Assists
      {
        get { return _Assists; }
        set { _Assists = value; }
      }

      private uint _Intercept = default(uint);
      [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"Intercept", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint Intercept
      {
        get { return _Intercept; }
        set { _Intercept = value; }
      }

      /// <summary>
      /// Wins is field 10, the highest number JobsUser uses. A new statistic needs an unused number
      /// so that older readers skip it rather than misread it.
      /// </summary>
      private uint _Wins = default(uint);
      [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"Wins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint Wins
      {
        get { return _Wins; }
        set { _Wins = value; }
      }

      /// <summary>
      /// Unknown row fields are stored here so they survive a read and a rewrite. protobuf-net
      /// allocates the store only when createIfMissing is true.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A separate store for unknown fields of the outer message.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
