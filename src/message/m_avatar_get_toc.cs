/*
 * Bundles a p_avatar_user_info record and a p_avatar_shop record into one protobuf-net message,
 * each as an optional embedded message.
 */
using System;
using ProtoBuf;

namespace message
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"m_avatar_get_toc")]
  public class m_avatar_get_toc : IExtensible
  {
    /// <summary>
    /// Null when field 1 is absent. protobuf-net writes it only when it is non-null.
    /// </summary>
    private p_avatar_user_info _user_info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public p_avatar_user_info user_info
    {
      get { return _user_info; }
      set { _user_info = value; }
    }

    /// <summary>
    /// Independent of user_info, so either, both or neither may arrive. Consumers must check each
    /// one for null separately.
    /// </summary>
    private p_avatar_shop _shop_info = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"shop_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public p_avatar_shop shop_info
    {
      get { return _shop_info; }
      set { _shop_info = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
