/*
 * Returns one p_avatar_body_in_bag record in a protobuf-net message, nested as an embedded message
 * at field 1.
 */
using System;
using ProtoBuf;

namespace message
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"m_avatar_buy_body_toc")]
  public class m_avatar_buy_body_toc : IExtensible
  {
    /// <summary>
    /// Stays null when the sender omits the field, so readers must check for null before using the
    /// record.
    /// </summary>
    private p_avatar_body_in_bag _body_info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"body_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public p_avatar_body_in_bag body_info
    {
      get { return _body_info; }
      set { _body_info = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
