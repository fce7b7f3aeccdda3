/*
 * Describes one match participant: a 64-bit id, a per-match index, a name, several integer
 * attributes, an NPC flag, and two optional nested messages for avatar and position. Scalars are
 * omitted from the wire when they equal their defaults, and nested messages when null. Decoded
 * instances can therefore have a null avatar or player_pos.
 */
using System;
using ProtoBuf;

namespace message
{
  /// <summary>
  /// One player of a match; player_id is the index in m_login_toc.user_list, id the user id.
  /// player_pos holds the ground position: x, and the field's z in y.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"p_user_info")]
  public class p_user_info : IExtensible
  {
    /// <summary>
    /// A ulong under TwosComplement is a plain varint of the 64-bit value, with no sign extension.
    /// Example: id 1000 becomes key 0x08 plus E8 07, while values at or above 2^63 take ten bytes.
    /// </summary>
    private ulong _id = default(ulong);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// Zero is omitted and reads back as 0, indistinguishable from a player_id that was never sent.
    /// </summary>
    private int _player_id = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }

    /// <summary>
    /// Starts non-null. A string goes on the wire as key 0x1A, a length prefix and UTF-8 bytes, so
    /// "abc" encodes as 1A 03 61 62 63.
    /// </summary>
    private string _name = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    private int _job = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"job", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int job
    {
      get { return _job; }
      set { _job = value; }
    }

    /// <summary>
    /// A bool is a varint 0 or 1. False is omitted, so true costs key 0x28 plus 0x01.
    /// </summary>
    private bool _is_npc = default(bool);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"is_npc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool is_npc
    {
      get { return _is_npc; }
      set { _is_npc = value; }
    }

    private int _ai_level = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"ai_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ai_level
    {
      get { return _ai_level; }
      set { _ai_level = value; }
    }

    /// <summary>
    /// Null until set. When present, it is a tag-7 length-prefixed p_user_avatar submessage, and
    /// receivers must check it for null.
    /// </summary>
    private p_user_avatar _avatar = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"avatar", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public p_user_avatar avatar
    {
      get { return _avatar; }
      set { _avatar = value; }
    }

    /// <summary>
    /// Uses integer components, unlike the floats of p_vector3. It is null whenever the sender
    /// omits tag 8.
    /// </summary>
    private p_vector3_int _player_pos = null;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"player_pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public p_vector3_int player_pos
    {
      get { return _player_pos; }
      set { _player_pos = value; }
    }

    private int _goals = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"goals", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int goals
    {
      get { return _goals; }
      set { _goals = value; }
    }

    /// <summary>
    /// Tag 10 still takes a one-byte key (0x50), since tags 1 to 15 all fit in a single key byte.
    /// </summary>
    private int _energy_max = default(int);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"energy_max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int energy_max
    {
      get { return _energy_max; }
      set { _energy_max = value; }
    }

    /// <summary>
    /// Retains unknown fields lazily, so they survive a round trip through this type.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
