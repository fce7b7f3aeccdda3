/*
 * Wraps a single integer id as a protobuf message. It is the element type of
 * p_avatar_user_info.backpack_list, where each entry becomes its own length-prefixed submessage.
 */
using System;
using ProtoBuf;

namespace message
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"p_avatar_backpack_in_bag")]
  public class p_avatar_backpack_in_bag : IExtensible
  {
    /// <summary>
    /// An id of 0 is not written, so such a list element encodes as an empty submessage: a key plus
    /// length 0.
    /// </summary>
    private int _id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
