/*
 * protobuf-net contract for one box entry: a required box_id at tag 1, then optional index, state
 * and end_time at tags 2 to 4. Each optional field defaults to its initial field value.
 */
using System;
using ProtoBuf;

namespace message
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"p_box_data_item")]
  public class p_box_data_item : IExtensible
  {
    private uint _box_id;
    /// <summary>
    /// Required, so it is written even when 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"box_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint box_id
    {
      get { return _box_id; }
      set { _box_id = value; }
    }
    /// <summary>
    /// Zero is the default and is left out on write.
    /// </summary>
    private uint _index = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint index
    {
      get { return _index; }
      set { _index = value; }
    }
  
    /// <summary>
    /// Starts at InActive to match DefaultValue, so an absent state reads back as InActive, and
    /// InActive is not written.
    /// </summary>
    private BoxStateType _state = BoxStateType.InActive;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(BoxStateType.InActive)]
    public BoxStateType state
    {
      get { return _state; }
      set { _state = value; }
    }

    /// <summary>
    /// A negative end_time under TwosComplement takes the full ten-byte varint.
    /// </summary>
    private int _end_time = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int end_time
    {
      get { return _end_time; }
      set { _end_time = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
