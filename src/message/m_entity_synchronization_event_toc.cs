/*
 * Combines a timestamp, a list of p_movement_event entries and an optional p_ball_movement_event
 * in one protobuf-net message, as fields 1 to 3.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace message
{
  /// <summary>
  /// Entry i of movement_event_list moves player i.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"m_entity_synchronization_event_toc")]
  public class m_entity_synchronization_event_toc : IExtensible
  {
    /// <summary>
    /// An optional int with a default of 0, encoded as a plain varint, so a timestamp of 0 is
    /// dropped on write.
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
    /// Readonly and getter-only, so it is populated with Add. Reading into a reused instance
    /// appends to the existing entries instead of replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<p_movement_event> _movement_event_list = new global::System.Collections.Generic.List<p_movement_event>();
    [global::ProtoBuf.ProtoMember(2, Name=@"movement_event_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<p_movement_event> movement_event_list
    {
      get { return _movement_event_list; }
    }

    /// <summary>
    /// Null when field 3 is absent. A payload with only movement entries carries no ball data, so
    /// callers must check before use.
    /// </summary>
    private p_ball_movement_event _ball_movement_event = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ball_movement_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public p_ball_movement_event ball_movement_event
    {
      get { return _ball_movement_event; }
      set { _ball_movement_event = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
