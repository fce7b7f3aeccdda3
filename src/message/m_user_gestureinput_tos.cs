/*
 * Bundles a gesture enum, an optional 3D direction and two integers into one protobuf message. The
 * direction travels as a nested p_vector3 submessage, and the other three fields are varints.
 */
using System;
using ProtoBuf;

namespace message
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"m_user_gestureinput_tos")]
  public class m_user_gestureinput_tos : IExtensible
  {
    private GestureType _gesture_type = default(GestureType);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gesture_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(GestureType))]
    public GestureType gesture_type
    {
      get { return _gesture_type; }
      set { _gesture_type = value; }
    }

    /// <summary>
    /// Null by default and skipped while null, so readers must check it. When it is set, it is
    /// written as key 0x12, then a length byte, then up to 15 bytes: three fixed32 floats at five
    /// bytes each, with zero components omitted.
    /// </summary>
    private p_vector3 _direction = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"direction", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public p_vector3 direction
    {
      get { return _direction; }
      set { _direction = value; }
    }

    /// <summary>
    /// power and common_value follow the same varint rules. Zero is omitted from the wire, and a
    /// negative value takes ten bytes.
    /// </summary>
    private int _power = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int power
    {
      get { return _power; }
      set { _power = value; }
    }

    private int _common_value = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"common_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int common_value
    {
      get { return _common_value; }
      set { _common_value = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Lazily holds any unknown fields received, so they survive a read-then-write cycle.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
