/*
 * Wraps one MatchInputMode value as the only field, tag 1, of a protobuf message.
 */
using System;
using ProtoBuf;

namespace message
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"m_set_match_mode_tos")]
  public class m_set_match_mode_tos : IExtensible
  {
    private MatchInputMode _curr_mode = default(MatchInputMode);
    /// <summary>
    /// TwosComplement writes the enum's underlying number as a varint: tag 1 costs one key byte
    /// (0x08), and a value below 128 costs one more byte. The zero value is skipped.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"curr_mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(MatchInputMode))]
    public MatchInputMode curr_mode
    {
      get { return _curr_mode; }
      set { _curr_mode = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
