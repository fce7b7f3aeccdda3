/*
 * Defines a ranking reply whose Players list holds FansUser rows, each a flat record of identity,
 * display values and two fan counts, serialized with protobuf-net. The outer message holds only
 * the repeated Players field. Each nested row is its own contract, so it is encoded as an embedded
 * message inside field 1. Every scalar on a row is optional and defaults to zero or empty, so such
 * values are omitted when written and restored to the same default when read.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace message
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetFansNumRankList")]
  public class RetFansNumRankList : IExtensible
  {
    /// <summary>
    /// Rows keep the order in which they are added and arrive in wire order. Nothing here sorts
    /// them or checks that Rank values are unique or contiguous.
    /// </summary>
    private readonly global::System.Collections.Generic.List<FansUser> _Players = new global::System.Collections.Generic.List<FansUser>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Players", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FansUser> Players
    {
      get { return _Players; }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FansUser")]
    public class FansUser : IExtensible
    {
      /// <summary>
      /// Encoded as a plain varint: an Id of 300 is written as tag byte 0x08 followed by 0xAC 0x02,
      /// while an Id of 0 is not written at all.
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
      /// Account and Aliases start as empty strings, so a row built without setting them does not
      /// expose null to callers.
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
      /// IncFanNum and AllFanNum are independent fields 7 and 8, and nothing here relates one value
      /// to the other.
      /// </summary>
      private uint _IncFanNum = default(uint);
      [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"IncFanNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint IncFanNum
      {
        get { return _IncFanNum; }
        set { _IncFanNum = value; }
      }

      private uint _AllFanNum = default(uint);
      [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"AllFanNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint AllFanNum
      {
        get { return _AllFanNum; }
        set { _AllFanNum = value; }
      }

      /// <summary>
      /// Holds any fields the reader does not recognise so they can be written back out unchanged.
      /// protobuf-net creates the store only when it asks with createIfMissing set.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The outer message has its own extension store, separate from the one on each row.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
