/*
 * Carries an integer timestamp and a list of p_animation_event entries in a protobuf-net message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace message
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"m_entity_anim_event_toc")]
  public class m_entity_anim_event_toc : IExtensible
  {
    /// <summary>
    /// A signed int written as a plain varint. A timestamp of 0 is not written and reads back as 0,
    /// and negative values take ten bytes.
    /// </summary>
    private int _timestamp = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int timestamp
    {
      get { return _timestamp; }
      set { _timestamp = value; }
    }

    /// <summary>
    /// Entries keep their wire order. The list exists from construction, so an absent field 2
    /// leaves it empty rather than null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<p_animation_event> _anim_event_list = new global::System.Collections.Generic.List<p_animation_event>();
    [global::ProtoBuf.ProtoMember(2, Name=@"anim_event_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<p_animation_event> anim_event_list
    {
      get { return _anim_event_list; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
