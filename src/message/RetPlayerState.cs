/*
 * Carries a single unsigned state code in a protobuf-net message.
 */
using System;
using ProtoBuf;

namespace message
{
  /// <summary>
  /// State 0 = offline.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetPlayerState")]
  public class RetPlayerState : IExtensible
  {
    /// <summary>
    /// The default is 0, and optional fields equal to the default are skipped. A state of 0
    /// therefore produces an empty message body, and an absent field reads back as 0.
    /// </summary>
    private uint _State = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"State", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint State
    {
      get { return _State; }
      set { _State = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
