/*
 * Reports a single integer body_id in a protobuf-net message.
 */
using System;
using ProtoBuf;

namespace message
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"m_avatar_change_body_toc")]
  public class m_avatar_change_body_toc : IExtensible
  {
    /// <summary>
    /// Optional with a default of 0. A body_id of 0 yields an empty payload, and an empty payload
    /// deserializes to a body_id of 0.
    /// </summary>
    private int _body_id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"body_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int body_id
    {
      get { return _body_id; }
      set { _body_id = value; }
    }

    /// <summary>
    /// Keeps unknown incoming fields so they can be written out again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
