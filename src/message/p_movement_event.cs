/*
 * Captures one movement sample: position and velocity on two axes, an angle, two motion
 * descriptors and an energy value, all varints under tags 1 to 8. No field is nested or repeated.
 * Every value is independent, and any field that is zero is left off the wire.
 */
using System;
using ProtoBuf;

namespace message
{
  /// <summary>
  /// Positions and velocities are ints in hundredths (Protocal.Int2Float).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"p_movement_event")]
  public class p_movement_event : IExtensible
  {
    /// <summary>
    /// Example: a pos_x of 1500 encodes as key 0x08 plus DC 0B, three bytes. A negative coordinate
    /// costs ten bytes, because TwosComplement sign-extends it to 64 bits.
    /// </summary>
    private int _pos_x = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pos_x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pos_x
    {
      get { return _pos_x; }
      set { _pos_x = value; }
    }

    /// <summary>
    /// Spelled pox_z, and its wire name matches. Binary encoding keys the field by tag 2, so the
    /// spelling does not affect the bytes produced.
    /// </summary>
    private int _pox_z = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pox_z", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pox_z
    {
      get { return _pox_z; }
      set { _pox_z = value; }
    }

    private int _angle = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"angle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int angle
    {
      get { return _angle; }
      set { _angle = value; }
    }

    private int _vel_x = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"vel_x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int vel_x
    {
      get { return _vel_x; }
      set { _vel_x = value; }
    }

    private int _vel_z = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"vel_z", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int vel_z
    {
      get { return _vel_z; }
      set { _vel_z = value; }
    }

    private MotionType _motion_type = default(MotionType);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"motion_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(MotionType))]
    public MotionType motion_type
    {
      get { return _motion_type; }
      set { _motion_type = value; }
    }

    /// <summary>
    /// A plain int rather than an enum, so it carries whatever number the sender sets, unlike
    /// motion_type above it.
    /// </summary>
    private int _upper_motion_type = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"upper_motion_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int upper_motion_type
    {
      get { return _upper_motion_type; }
      set { _upper_motion_type = value; }
    }

    /// <summary>
    /// Energy uses tag 8, key 0x40, and is omitted when zero like the other fields.
    /// </summary>
    private int _energy = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"energy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int energy
    {
      get { return _energy; }
      set { _energy = value; }
    }

    /// <summary>
    /// Keeps unrecognized fields, lazily created, so they pass through a decode and re-encode.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
