/*
 * A protobuf-net message that carries the member records of one match as a repeated field under
 * tag 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace message
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgMatchMemberRecordList")]
  public class MsgMatchMemberRecordList : IExtensible
  {
    /// <summary>
    /// The list is created once and has no setter, so decoding adds to this instance. It is never
    /// null, and it is empty when no members arrive.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MsgMatchMemberRecord> _List = new global::System.Collections.Generic.List<MsgMatchMemberRecord>();
    [global::ProtoBuf.ProtoMember(1, Name=@"List", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgMatchMemberRecord> List
    {
      get { return _List; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
