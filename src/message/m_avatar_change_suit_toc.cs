/*
 * Reports a suit_id and a job as optional integer fields 1 and 2 of a protobuf-net message.
 */
using System;
using ProtoBuf;

namespace message
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"m_avatar_change_suit_toc")]
  public class m_avatar_change_suit_toc : IExtensible
  {
    /// <summary>
    /// Written as a plain varint: values from 1 to 127 take one byte after the tag, and 0 is not
    /// written.
    /// </summary>
    private int _suit_id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"suit_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int suit_id
    {
      get { return _suit_id; }
      set { _suit_id = value; }
    }

    /// <summary>
    /// Reads back as 0 when absent, so a reader that needs a real job value must treat 0 as
    /// possibly missing.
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
