/*
 * Wraps one enum value, reason, as field 1 of a protobuf message that protobuf-net reads and
 * writes through the attributes on the property.
 */
using System;
using ProtoBuf;

namespace message
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"m_kicked_out_toc")]
  public class m_kicked_out_toc : IExtensible
  {
    /// <summary>
    /// Starts at the enum's zero value, and zero is never written to the wire, so a reader cannot
    /// tell an unset reason from one set to zero.
    /// </summary>
    private EKickType _reason = default(EKickType);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(EKickType))]
    public EKickType reason
    {
      get { return _reason; }
      set { _reason = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
