/*
 * protobuf-net message contract with a required slot at tag 1 and a repeated list of BoxItemRet at
 * tag 2. It also has optional level and reward_exp fields at tags 3 and 4.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace message
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"m_open_box_toc")]
  public class m_open_box_toc : IExtensible
  {
    private uint _slot;
    /// <summary>
    /// Required, so it is serialized even when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint slot
    {
      get { return _slot; }
      set { _slot = value; }
    }
    /// <summary>
    /// Read-only collection; deserialized entries are appended to it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BoxItemRet> _list = new global::System.Collections.Generic.List<BoxItemRet>();
    [global::ProtoBuf.ProtoMember(2, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BoxItemRet> list
    {
      get { return _list; }
    }
  
    private uint _level = default(uint);
    /// <summary>
    /// Optional with a default of 0, so protobuf-net writes it only when nonzero, and a missing
    /// field reads back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint level
    {
      get { return _level; }
      set { _level = value; }
    }

    private uint _reward_exp = default(uint);
    /// <summary>
    /// Handled like level; TwosComplement is plain varint encoding.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"reward_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint reward_exp
    {
      get { return _reward_exp; }
      set { _reward_exp = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
