/*
 * Aggregates three optional m_role_avatar submessages and five repeated lists into one protobuf
 * message. The single submessages are null until set and skipped when null. The lists are created
 * with the object and never replaced, so protobuf-net fills them in place during deserialization.
 * Nothing in this type links the three avatar fields to entries in the lists.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace message
{
  /// <summary>
  /// The player's avatars: the one worn by each position (avatar_f/m/d) and everything owned.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"p_avatar_user_info")]
  public class p_avatar_user_info : IExtensible
  {
    /// <summary>
    /// Null until assigned. Deserializing a message without tag 1 leaves it null, so callers must
    /// check it before use. avatar_m and avatar_d follow the same rule under tags 2 and 3.
    /// </summary>
    private m_role_avatar _avatar_f = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"avatar_f", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public m_role_avatar avatar_f
    {
      get { return _avatar_f; }
      set { _avatar_f = value; }
    }

    private m_role_avatar _avatar_m = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"avatar_m", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public m_role_avatar avatar_m
    {
      get { return _avatar_m; }
      set { _avatar_m = value; }
    }

    private m_role_avatar _avatar_d = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"avatar_d", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public m_role_avatar avatar_d
    {
      get { return _avatar_d; }
      set { _avatar_d = value; }
    }

    /// <summary>
    /// Read-only with a getter only, so protobuf-net appends decoded elements to this existing
    /// list. Deserializing into an instance that already holds items therefore adds to them rather
    /// than replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<p_avatar_body_in_bag> _body_list = new global::System.Collections.Generic.List<p_avatar_body_in_bag>();
    /// <summary>
    /// Not packed, so each element is written as its own tag-4 length-prefixed submessage. An empty
    /// list writes nothing and reads back as an empty list, never null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"body_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<p_avatar_body_in_bag> body_list
    {
      get { return _body_list; }
    }

    private readonly global::System.Collections.Generic.List<p_avatar_suit_in_bag> _suit_list = new global::System.Collections.Generic.List<p_avatar_suit_in_bag>();
    [global::ProtoBuf.ProtoMember(5, Name=@"suit_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<p_avatar_suit_in_bag> suit_list
    {
      get { return _suit_list; }
    }

    private readonly global::System.Collections.Generic.List<p_avatar_hand_in_bag> _hand_list = new global::System.Collections.Generic.List<p_avatar_hand_in_bag>();
    [global::ProtoBuf.ProtoMember(6, Name=@"hand_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<p_avatar_hand_in_bag> hand_list
    {
      get { return _hand_list; }
    }

    private readonly global::System.Collections.Generic.List<p_avatar_backpack_in_bag> _backpack_list = new global::System.Collections.Generic.List<p_avatar_backpack_in_bag>();
    [global::ProtoBuf.ProtoMember(7, Name=@"backpack_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<p_avatar_backpack_in_bag> backpack_list
    {
      get { return _backpack_list; }
    }

    /// <summary>
    /// Tags 4 through 8 are separate repeated fields, and element order within each list is
    /// preserved across the wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<p_avatar_material_in_bag> _material_list = new global::System.Collections.Generic.List<p_avatar_material_in_bag>();
    [global::ProtoBuf.ProtoMember(8, Name=@"material_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<p_avatar_material_in_bag> material_list
    {
      get { return _material_list; }
    }

    /// <summary>
    /// Unknown fields from the peer are held here, created only on request, and re-emitted on
    /// serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
