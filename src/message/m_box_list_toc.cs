/*
 * protobuf-net message contract with a repeated field 1 of p_box_data_item entries, plus an
 * extension object that keeps unrecognized fields.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace message
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"m_box_list_toc")]
  public class m_box_list_toc : IExtensible
  {
    /// <summary>
    /// The list is get-only and created up front, so deserialization appends to it instead of
    /// replacing it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<p_box_data_item> _list = new global::System.Collections.Generic.List<p_box_data_item>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<p_box_data_item> list
    {
      get { return _list; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
