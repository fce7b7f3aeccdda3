/*
 * Carries one float in fixed 4-byte form under tag 1 and one integer as a varint under tag 2.
 */
using System;
using ProtoBuf;

namespace message
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"m_userinput_charging_finished_tos")]
  public class m_userinput_charging_finished_tos : IExtensible
  {
    private float _value = default(float);
    /// <summary>
    /// FixedSize makes any nonzero value cost exactly five bytes, key 0x0D plus four little-endian
    /// IEEE-754 bytes, whatever its magnitude. A value of 0.0 is omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float value
    {
      get { return _value; }
      set { _value = value; }
    }

    /// <summary>
    /// Written under key 0x10; zero is left out.
    /// </summary>
    private int _area = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"area", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int area
    {
      get { return _area; }
      set { _area = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
