/*
 * Pairs a player_id with an integer event_result as two optional fields of a protobuf-net message.
 */
using System;
using ProtoBuf;

namespace message
{
  /// <summary>
  /// event_result holds an EvaluationResult number.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"m_evaluation_event_toc")]
  public class m_evaluation_event_toc : IExtensible
  {
    /// <summary>
    /// Defaults to 0 and is omitted when 0, so an id of 0 and a missing id read back the same.
    /// </summary>
    private int _player_id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }

    /// <summary>
    /// Field 2 uses tag byte 0x10: a value of 2 is sent as 0x10 0x02, while a negative value takes
    /// ten bytes as a plain varint.
    /// </summary>
    private int _event_result = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"event_result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int event_result
    {
      get { return _event_result; }
      set { _event_result = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
