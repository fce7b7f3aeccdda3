/*
 * Carries one optional string in a protobuf-net message.
 */
using System;
using ProtoBuf;

namespace message
{
  /// <summary>
  /// Address is "host:port" of the chat server.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetChatAddr")]
  public class RetChatAddr : IExtensible
  {
    /// <summary>
    /// Starts as empty rather than null. Because the default is also empty, an empty Address is
    /// left off the wire and reads back as empty.
    /// </summary>
    private string _Address = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Address", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Address
    {
      get { return _Address; }
      set { _Address = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
