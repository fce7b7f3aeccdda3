/*
 * Defines a ranking reply whose Players list holds LevelUser rows carrying identity, display,
 * location, level and star values, all encoded by protobuf-net. LevelUser is nested and marked as
 * its own contract, so each row becomes a length-prefixed embedded message repeated under field 1
 * of the outer message. Each scalar is optional with a zero or empty default, so such values are
 * skipped on write and come back as that default on read.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace message
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetGLevelRankList")]
  public class RetGLevelRankList : IExtensible
  {
    /// <summary>
    /// The list is created with the object and cannot be swapped. Reading a payload into an
    /// existing instance appends rows after any that are already present.
    /// </summary>
    private readonly global::System.Collections.Generic.List<LevelUser> _Players = new global::System.Collections.Generic.List<LevelUser>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Players", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<LevelUser> Players
    {
      get { return _Players; }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LevelUser")]
    public class LevelUser : IExtensible
    {
      private ulong _Id = default(ulong);
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(ulong))]
      public ulong Id
      {
        get { return _Id; }
        set { _Id = value; }
      }

      /// <summary>
      /// Once serialized, a Rank of 0 cannot be told apart from an absent rank, because both read
      /// back as 0.
      /// </summary>
      private uint _Rank = default(uint);
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint Rank
      {
        get { return _Rank; }
        set { _Rank = value; }
      }

      /// <summary>
      /// Both strings default to empty and are written as length-prefixed UTF-8 only when they
      /// differ from that default.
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
      /// Location, Level and Stars are separate unsigned fields 7 to 9, and their meaning and
      /// ranges are not checked here.
      /// </summary>
      private uint _Location = default(uint);
      [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"Location", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint Location
      {
        get { return _Location; }
        set { _Location = value; }
      }

      private uint _Level = default(uint);
      [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint Level
      {
        get { return _Level; }
        set { _Level = value; }
      }

      /// <summary>
      /// Field 9 uses tag byte 0x48, so a Stars value of 5 is sent as the two bytes 0x48 0x05.
      /// </summary>
      private uint _Stars = default(uint);
      [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"Stars", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint Stars
      {
        get { return _Stars; }
        set { _Stars = value; }
      }

      /// <summary>
      /// Keeps unknown fields on each row. protobuf-net creates this store lazily, and only when
      /// createIfMissing is true.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The outer message keeps its own extension store, independent of the ones on each row.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
