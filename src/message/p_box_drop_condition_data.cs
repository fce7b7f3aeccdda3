/*
 * protobuf-net contracts for box drop conditions. p_box_drop_condition_data holds a condition
 * type, an index and a repeated list of p_box_drop_condition_item entries. Each entry pairs a box
 * type with a wins count. All scalar fields are optional and have defaults.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace message
{
  /// <summary>
  /// One condition entry; each field is left out on write when it equals its default.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"p_box_drop_condition_item")]
  public class p_box_drop_condition_item : IExtensible
  {
    /// <summary>
    /// Starts at BoxType.Low to match its DefaultValue, so an absent type reads back as Low.
    /// </summary>
    private BoxType _type = BoxType.Low;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(BoxType.Low)]
    public BoxType type
    {
      get { return _type; }
      set { _type = value; }
    }

    /// <summary>
    /// Unsigned varint; 0 is the default and is not written.
    /// </summary>
    private uint _wins = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"wins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint wins
    {
      get { return _wins; }
      set { _wins = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"p_box_drop_condition_data")]
  public class p_box_drop_condition_data : IExtensible
  {
    /// <summary>
    /// Defaults to BoxDropType.Set, which is also what a message without tag 1 yields.
    /// </summary>
    private BoxDropType _condition_type = BoxDropType.Set;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"condition_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(BoxDropType.Set)]
    public BoxDropType condition_type
    {
      get { return _condition_type; }
      set { _condition_type = value; }
    }

    /// <summary>
    /// Signed int; a negative index takes a ten-byte varint under TwosComplement.
    /// </summary>
    private int _condition_index = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"condition_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int condition_index
    {
      get { return _condition_index; }
      set { _condition_index = value; }
    }
    /// <summary>
    /// Repeated tag 3; the list is readonly, so deserialization adds entries to it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<p_box_drop_condition_item> _list = new global::System.Collections.Generic.List<p_box_drop_condition_item>();
    [global::ProtoBuf.ProtoMember(3, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<p_box_drop_condition_item> list
    {
      get { return _list; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
