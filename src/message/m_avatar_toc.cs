using System;
using System.Collections.Generic;
using ProtoBuf;

// Avatar replies (MsgType 1001-1010) and what they carry. Extensible is protobuf-net's
// IExtensible base.
namespace message
{
    [Serializable, ProtoContract(Name = @"p_user_avatar")]
    public class p_user_avatar : Extensible
    {
        [ProtoMember(1)] public int body_id;
        [ProtoMember(2)] public int suit_id;
        [ProtoMember(3)] public int suit_level;
        [ProtoMember(4)] public int hand_id;
        [ProtoMember(5)] public int backpack_id;
        [ProtoMember(6)] public int height;
        [ProtoMember(7)] public int race;
    }

    [Serializable, ProtoContract(Name = @"p_avatar_suit_in_bag")]
    public class p_avatar_suit_in_bag : Extensible
    {
        [ProtoMember(1)] public int id;
        [ProtoMember(2)] public int level;
    }

    [Serializable, ProtoContract(Name = @"p_avatar_hand_in_bag")]
    public class p_avatar_hand_in_bag : Extensible
    {
        [ProtoMember(1)] public int id;
    }

    [Serializable, ProtoContract(Name = @"p_avatar_backpack_in_bag")]
    public class p_avatar_backpack_in_bag : Extensible
    {
        [ProtoMember(1)] public int id;
    }

    [Serializable, ProtoContract(Name = @"p_avatar_material_in_bag")]
    public class p_avatar_material_in_bag : Extensible
    {
        [ProtoMember(1)] public int id;
        [ProtoMember(2)] public int remaining;
        [ProtoMember(3)] public int max_count;
    }

    /// <summary>
    /// The player's avatars: the one worn by each position (avatar_f/m/d) and everything owned.
    /// </summary>
    [Serializable, ProtoContract(Name = @"p_avatar_user_info")]
    public class p_avatar_user_info : Extensible
    {
        [ProtoMember(1)] public m_role_avatar avatar_f;
        [ProtoMember(2)] public m_role_avatar avatar_m;
        [ProtoMember(3)] public m_role_avatar avatar_d;
        [ProtoMember(4)] public List<p_avatar_body_in_bag> body_list = new List<p_avatar_body_in_bag>();
        [ProtoMember(5)] public List<p_avatar_suit_in_bag> suit_list = new List<p_avatar_suit_in_bag>();
        [ProtoMember(6)] public List<p_avatar_hand_in_bag> hand_list = new List<p_avatar_hand_in_bag>();
        [ProtoMember(7)] public List<p_avatar_backpack_in_bag> backpack_list = new List<p_avatar_backpack_in_bag>();
        [ProtoMember(8)] public List<p_avatar_material_in_bag> material_list = new List<p_avatar_material_in_bag>();
    }

    [Serializable, ProtoContract(Name = @"m_avatar_get_toc")]
    public class m_avatar_get_toc : Extensible
    {
        [ProtoMember(1)] public p_avatar_user_info user_info;
        [ProtoMember(2)] public p_avatar_shop shop_info;
    }

    [Serializable, ProtoContract(Name = @"m_avatar_buy_body_toc")]
    public class m_avatar_buy_body_toc : Extensible
    {
        [ProtoMember(1)] public p_avatar_body_in_bag body_info;
    }

    [Serializable, ProtoContract(Name = @"m_avatar_change_body_toc")]
    public class m_avatar_change_body_toc : Extensible
    {
        [ProtoMember(1)] public int body_id;
    }

    [Serializable, ProtoContract(Name = @"m_avatar_suit_levelup_toc")]
    public class m_avatar_suit_levelup_toc : Extensible
    {
        [ProtoMember(1)] public p_avatar_suit_in_bag suit_info;
    }

    [Serializable, ProtoContract(Name = @"m_avatar_change_suit_toc")]
    public class m_avatar_change_suit_toc : Extensible
    {
        [ProtoMember(1)] public int suit_id;
        [ProtoMember(2)] public int job;
    }

    [Serializable, ProtoContract(Name = @"m_avatar_combine_material_toc")]
    public class m_avatar_combine_material_toc : Extensible
    {
        [ProtoMember(1)] public List<p_avatar_material_in_bag> changed_mat = new List<p_avatar_material_in_bag>();
    }

    [Serializable, ProtoContract(Name = @"m_avatar_buy_hand_toc")]
    public class m_avatar_buy_hand_toc : Extensible
    {
        [ProtoMember(1)] public int hand_id;
        [ProtoMember(2)] public p_avatar_hand_in_bag hand_info;
    }

    [Serializable, ProtoContract(Name = @"m_avatar_change_hand_toc")]
    public class m_avatar_change_hand_toc : Extensible
    {
        [ProtoMember(1)] public int hand_id;
        [ProtoMember(2)] public int job;
    }

    [Serializable, ProtoContract(Name = @"m_avatar_make_backpack_toc")]
    public class m_avatar_make_backpack_toc : Extensible
    {
        [ProtoMember(1)] public int backpack_id;
        [ProtoMember(2)] public p_avatar_backpack_in_bag backpack_info;
    }

    [Serializable, ProtoContract(Name = @"m_avatar_change_backpack_toc")]
    public class m_avatar_change_backpack_toc : Extensible
    {
        [ProtoMember(1)] public int backpack_id;
        [ProtoMember(2)] public int job;
    }
}
