/*
 * Packs a 2D direction, an integer key and an enum key state into one protobuf message. The
 * direction is a nested p_vector2 and stays null unless the sender supplies one.
 */
using System;
using ProtoBuf;

namespace message
{
  /// <summary>
  /// key 0 = no key, only the direction (sampled every 50 ms).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"m_userinput_tos")]
  public class m_userinput_tos : IExtensible
  {
    /// <summary>
    /// When set, it is written as key 0x0A, a length byte and up to ten bytes holding two fixed32
    /// floats. When null, the field is skipped, and receivers must handle a null direction.
    /// </summary>
    private p_vector2 _direction = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"direction", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public p_vector2 direction
    {
      get { return _direction; }
      set { _direction = value; }
    }

    /// <summary>
    /// A key of 0 is omitted from the wire, so such a message carries only its other fields.
    /// </summary>
    private int _key = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int key
    {
      get { return _key; }
      set { _key = value; }
    }

    /// <summary>
    /// Defaults to the enum's zero value and, like key, is dropped from the encoding while it is
    /// zero.
    /// </summary>
    private KeyState _key_state = default(KeyState);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"key_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(KeyState))]
    public KeyState key_state
    {
      get { return _key_state; }
      set { _key_state = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
