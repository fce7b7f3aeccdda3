/*
 * Reports a hand_id together with a job value as two optional integer fields of a protobuf-net
 * message.
 */
using System;
using ProtoBuf;

namespace message
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"m_avatar_change_hand_toc")]
  public class m_avatar_change_hand_toc : IExtensible
  {
    /// <summary>
    /// Field 1 uses tag byte 0x08: a hand_id of 12 is encoded as 0x08 0x0C, and 0 is left out.
    /// </summary>
    private int _hand_id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"hand_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hand_id
    {
      get { return _hand_id; }
      set { _hand_id = value; }
    }

    /// <summary>
    /// Uses the same field number and encoding as job in the backpack and suit change replies, but
    /// each class is a separate contract with no shared base.
    /// </summary>
    private int _job = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"job", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int job
    {
      get { return _job; }
      set { _job = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
