/*
 * Describes one charging setup as a protobuf message: an enum under tag 1 written as a varint,
 * plus three floats under tags 2 to 4 in fixed 4-byte form.
 */
using System;
using ProtoBuf;

namespace message
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"m_userinput_charging_toc")]
  public class m_userinput_charging_toc : IExtensible
  {
    private ChargingType _charging_type = default(ChargingType);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"charging_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ChargingType))]
    public ChargingType charging_type
    {
      get { return _charging_type; }
      set { _charging_type = value; }
    }

    /// <summary>
    /// Each nonzero float costs five bytes. With all four fields set and an enum value below 128,
    /// the message is 2 + 3×5 = 17 bytes.
    /// </summary>
    private float _max_charging_time = default(float);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"max_charging_time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float max_charging_time
    {
      get { return _max_charging_time; }
      set { _max_charging_time = value; }
    }

    /// <summary>
    /// As with every field here, 0.0 is both the default and the omitted value, so a deliberately
    /// sent zero arrives the same as one never set.
    /// </summary>
    private float _value_1 = default(float);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"value_1", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float value_1
    {
      get { return _value_1; }
      set { _value_1 = value; }
    }

    private float _value_2 = default(float);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"value_2", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float value_2
    {
      get { return _value_2; }
      set { _value_2 = value; }
    }

    /// <summary>
    /// Holds unknown fields, created on demand, so they are kept if the message is re-serialized.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
