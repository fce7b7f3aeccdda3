/*
 * Returns one p_avatar_suit_in_bag record as the only field of a protobuf-net message.
 */
using System;
using ProtoBuf;

namespace message
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"m_avatar_suit_levelup_toc")]
  public class m_avatar_suit_levelup_toc : IExtensible
  {
    /// <summary>
    /// Null by default and skipped when null, so an empty payload deserializes to a message whose
    /// suit_info is null.
    /// </summary>
    private p_avatar_suit_in_bag _suit_info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"suit_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public p_avatar_suit_in_bag suit_info
    {
      get { return _suit_info; }
      set { _suit_info = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
