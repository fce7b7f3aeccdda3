using System;
using ProtoBuf;

namespace message
{
  /// <summary>
  /// One item a box gave (m_open_box_toc.list); its content is not read by the client.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BoxItemRet")]
  public class BoxItemRet : IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
