/*
 * Carries one integer, tutorial_id, as protobuf field 1.
 */
using System;
using ProtoBuf;

namespace message
{
  /// <summary>
  /// tutorial_id is a GameModeDetail number.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"m_tutorial_reset_toc")]
  public class m_tutorial_reset_toc : IExtensible
  {
    /// <summary>
    /// Zero is the declared default and is never written, so a reader sees zero both when the
    /// sender set zero and when it sent nothing.
    /// </summary>
    private int _tutorial_id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tutorial_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int tutorial_id
    {
      get { return _tutorial_id; }
      set { _tutorial_id = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Fields this type does not declare are kept in extensionObject, which is created only when
    /// createIfMissing is true. They are written back out if the instance is serialized again.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
