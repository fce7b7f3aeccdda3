/*
 * Wraps a list of MsgMatchRecord entries as repeated field 1 of a protobuf-net message, so a batch
 * of records travels in one payload.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace message
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgMatchRecordList")]
  public class MsgMatchRecordList : IExtensible
  {
    /// <summary>
    /// The list is readonly and has no setter, and deserialization appends into this same instance,
    /// so callers clear it or add to it rather than replacing it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MsgMatchRecord> _List = new global::System.Collections.Generic.List<MsgMatchRecord>();
    [global::ProtoBuf.ProtoMember(1, Name=@"List", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgMatchRecord> List
    {
      get { return _List; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
