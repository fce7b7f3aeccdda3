/*
 * Returns a list of p_avatar_material_in_bag records as repeated field 1 of a protobuf-net
 * message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace message
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"m_avatar_combine_material_toc")]
  public class m_avatar_combine_material_toc : IExtensible
  {
    /// <summary>
    /// Each entry is written as its own embedded message, in list order. The list is created with
    /// the object, and deserializing into an existing instance appends to it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<p_avatar_material_in_bag> _changed_mat = new global::System.Collections.Generic.List<p_avatar_material_in_bag>();
    [global::ProtoBuf.ProtoMember(1, Name=@"changed_mat", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<p_avatar_material_in_bag> changed_mat
    {
      get { return _changed_mat; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
