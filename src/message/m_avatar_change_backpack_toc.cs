/*
 * Reports two integers, backpack_id and job, as optional fields 1 and 2 of a protobuf-net message.
 */
using System;
using ProtoBuf;

namespace message
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"m_avatar_change_backpack_toc")]
  public class m_avatar_change_backpack_toc : IExtensible
  {
    /// <summary>
    /// Zero is the default and is not written, so a reader cannot tell an explicit 0 from a missing
    /// backpack_id.
    /// </summary>
    private int _backpack_id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"backpack_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int backpack_id
    {
      get { return _backpack_id; }
      set { _backpack_id = value; }
    }

    /// <summary>
    /// Varint-encoded: a job of 3 is sent as tag byte 0x10 followed by 0x03, and a negative job
    /// takes ten bytes.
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
