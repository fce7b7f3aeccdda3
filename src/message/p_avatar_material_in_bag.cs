/*
 * Records an id with two counts as a protobuf message. It is the element type of
 * p_avatar_user_info.material_list.
 */
using System;
using ProtoBuf;

namespace message
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"p_avatar_material_in_bag")]
  public class p_avatar_material_in_bag : IExtensible
  {
    /// <summary>
    /// Example: id 5, remaining 3 and max_count 10 encode as 08 05 10 03 18 0A, six bytes.
    /// </summary>
    private int _id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// remaining and max_count are plain ints with no relation kept by this type; a negative value
    /// takes ten varint bytes.
    /// </summary>
    private int _remaining = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"remaining", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int remaining
    {
      get { return _remaining; }
      set { _remaining = value; }
    }

    private int _max_count = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"max_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int max_count
    {
      get { return _max_count; }
      set { _max_count = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
