/*
 * Returns a backpack_id and an optional p_avatar_backpack_in_bag record in a protobuf-net message.
 */
using System;
using ProtoBuf;

namespace message
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"m_avatar_make_backpack_toc")]
  public class m_avatar_make_backpack_toc : IExtensible
  {
    /// <summary>
    /// A plain varint at field 1: a negative id costs ten bytes, and 0 is omitted and read back as
    /// 0.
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
    /// An embedded message at field 2 that is null unless sent. Its contents are not compared with
    /// backpack_id here.
    /// </summary>
    private p_avatar_backpack_in_bag _backpack_info = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"backpack_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public p_avatar_backpack_in_bag backpack_info
    {
      get { return _backpack_info; }
      set { _backpack_info = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
