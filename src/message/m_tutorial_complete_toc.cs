/*
 * Holds three independent integers under tags 1 to 3 as a flat protobuf message. Each is left off
 * the wire while it is zero, so an instance with all fields zero serializes to no bytes.
 */
using System;
using ProtoBuf;

namespace message
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"m_tutorial_complete_toc")]
  public class m_tutorial_complete_toc : IExtensible
  {
    private int _tutorial_id = default(int);
    /// <summary>
    /// This is a varint field: a tutorial_id of 300 becomes key 0x08 followed by 0xAC 0x02, three
    /// bytes in all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tutorial_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int tutorial_id
    {
      get { return _tutorial_id; }
      set { _tutorial_id = value; }
    }

    private int _step = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"step", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int step
    {
      get { return _step; }
      set { _step = value; }
    }

    /// <summary>
    /// A negative reward_exp still round-trips, but TwosComplement sign-extends it to ten varint
    /// bytes.
    /// </summary>
    private int _reward_exp = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reward_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int reward_exp
    {
      get { return _reward_exp; }
      set { _reward_exp = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
