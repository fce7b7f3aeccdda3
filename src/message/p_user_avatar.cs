/*
 * Holds seven integers, written as varints under tags 1 to 7, describing the parts of one avatar.
 * p_user_info carries it as its avatar field. Each field is independent, and zero values are left
 * off the wire.
 */
using System;
using ProtoBuf;

namespace message
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"p_user_avatar")]
  public class p_user_avatar : IExtensible
  {
    /// <summary>
    /// Example: body_id 3, suit_id 12 and suit_level 1, with the rest zero, encode as 08 03 10 0C
    /// 18 01, six bytes. The four zero fields add nothing.
    /// </summary>
    private int _body_id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"body_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int body_id
    {
      get { return _body_id; }
      set { _body_id = value; }
    }

    private int _suit_id = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"suit_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int suit_id
    {
      get { return _suit_id; }
      set { _suit_id = value; }
    }

    /// <summary>
    /// Independent of suit_id in this type: a nonzero level with suit_id 0 is accepted and encoded
    /// as given.
    /// </summary>
    private int _suit_level = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"suit_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int suit_level
    {
      get { return _suit_level; }
      set { _suit_level = value; }
    }

    private int _hand_id = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"hand_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hand_id
    {
      get { return _hand_id; }
      set { _hand_id = value; }
    }

    private int _backpack_id = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"backpack_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int backpack_id
    {
      get { return _backpack_id; }
      set { _backpack_id = value; }
    }

    /// <summary>
    /// height and race are plain ints with no range check. Negative values encode in ten bytes
    /// each.
    /// </summary>
    private int _height = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"height", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int height
    {
      get { return _height; }
      set { _height = value; }
    }

    private int _race = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"race", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int race
    {
      get { return _race; }
      set { _race = value; }
    }

    /// <summary>
    /// Unknown fields land here, created on demand, and are written again on re-serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
