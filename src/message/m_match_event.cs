using System;
using System.Collections.Generic;
using ProtoBuf;

// Match server messages and the records they carry; positions are ints in hundredths
// (Protocal.Int2Float). Extensible is protobuf-net's IExtensible base.
namespace message
{
    [Serializable, ProtoContract(Name = @"p_vector2")]
    public class p_vector2 : Extensible
    {
        [ProtoMember(1)] public float x;
        [ProtoMember(2)] public float y;
    }

    [Serializable, ProtoContract(Name = @"p_vector3")]
    public class p_vector3 : Extensible
    {
        [ProtoMember(1)] public float x;
        [ProtoMember(2)] public float y;
        [ProtoMember(3)] public float z;
    }

    [Serializable, ProtoContract(Name = @"p_vector3_int")]
    public class p_vector3_int : Extensible
    {
        [ProtoMember(1)] public int x;
        [ProtoMember(2)] public int y;
        [ProtoMember(3)] public int z;
    }

    /// <summary>
    /// One player of a match; player_id is the index in m_login_toc.user_list, id the user id.
    /// player_pos holds the ground position: x, and the field's z in y.
    /// </summary>
    [Serializable, ProtoContract(Name = @"p_user_info")]
    public class p_user_info : Extensible
    {
        [ProtoMember(1)] public ulong id;
        [ProtoMember(2)] public int player_id;
        [ProtoMember(3)] public string name;
        [ProtoMember(4)] public int job;
        [ProtoMember(5)] public bool is_npc;
        [ProtoMember(6)] public int ai_level;
        [ProtoMember(7)] public p_user_avatar avatar;
        [ProtoMember(8)] public p_vector3_int player_pos;
        [ProtoMember(9)] public int goals;
        [ProtoMember(10)] public int energy_max;
    }

    [Serializable, ProtoContract(Name = @"p_movement_event")]
    public class p_movement_event : Extensible
    {
        [ProtoMember(1)] public int pos_x;
        [ProtoMember(2)] public int pox_z;
        [ProtoMember(3)] public int angle;
        [ProtoMember(4)] public int vel_x;
        [ProtoMember(5)] public int vel_z;
        [ProtoMember(6)] public MotionType motion_type;
        [ProtoMember(7)] public int upper_motion_type;
        [ProtoMember(8)] public int energy;
    }

    /// <summary>
    /// Entry i of movement_event_list moves player i.
    /// </summary>
    [Serializable, ProtoContract(Name = @"m_entity_synchronization_event_toc")]
    public class m_entity_synchronization_event_toc : Extensible
    {
        [ProtoMember(1)] public int timestamp;
        [ProtoMember(2)] public List<p_movement_event> movement_event_list = new List<p_movement_event>();
        [ProtoMember(3)] public p_ball_movement_event ball_movement_event;
    }

    [Serializable, ProtoContract(Name = @"m_entity_anim_event_toc")]
    public class m_entity_anim_event_toc : Extensible
    {
        [ProtoMember(1)] public int timestamp;
        [ProtoMember(2)] public List<p_animation_event> anim_event_list = new List<p_animation_event>();
    }

    /// <summary>
    /// event_result holds an EvaluationResult number.
    /// </summary>
    [Serializable, ProtoContract(Name = @"m_evaluation_event_toc")]
    public class m_evaluation_event_toc : Extensible
    {
        [ProtoMember(1)] public int player_id;
        [ProtoMember(2)] public int event_result;
    }

    [Serializable, ProtoContract(Name = @"m_kicked_out_toc")]
    public class m_kicked_out_toc : Extensible
    {
        [ProtoMember(1)] public EKickType reason;
    }

    /// <summary>
    /// key 0 = no key, only the direction (sampled every 50 ms).
    /// </summary>
    [Serializable, ProtoContract(Name = @"m_userinput_tos")]
    public class m_userinput_tos : Extensible
    {
        [ProtoMember(1)] public p_vector2 direction;
        [ProtoMember(2)] public int key;
        [ProtoMember(3)] public KeyState key_state;
    }

    [Serializable, ProtoContract(Name = @"m_user_gestureinput_tos")]
    public class m_user_gestureinput_tos : Extensible
    {
        [ProtoMember(1)] public GestureType gesture_type;
        [ProtoMember(2)] public p_vector3 direction;
        [ProtoMember(3)] public int power;
        [ProtoMember(4)] public int common_value;
    }

    [Serializable, ProtoContract(Name = @"m_set_match_mode_tos")]
    public class m_set_match_mode_tos : Extensible
    {
        [ProtoMember(1)] public MatchInputMode curr_mode;
    }

    [Serializable, ProtoContract(Name = @"m_userinput_charging_toc")]
    public class m_userinput_charging_toc : Extensible
    {
        [ProtoMember(1)] public ChargingType charging_type;
        [ProtoMember(2)] public float max_charging_time;
        [ProtoMember(3)] public float value_1;
        [ProtoMember(4)] public float value_2;
    }

    [Serializable, ProtoContract(Name = @"m_userinput_charging_sync_toc")]
    public class m_userinput_charging_sync_toc : Extensible
    {
    }

    [Serializable, ProtoContract(Name = @"m_userinput_charging_finished_tos")]
    public class m_userinput_charging_finished_tos : Extensible
    {
        [ProtoMember(1)] public float value;
        [ProtoMember(2)] public int area;
    }

    /// <summary>
    /// tutorial_id is a GameModeDetail number.
    /// </summary>
    [Serializable, ProtoContract(Name = @"m_tutorial_reset_toc")]
    public class m_tutorial_reset_toc : Extensible
    {
        [ProtoMember(1)] public int tutorial_id;
    }

    [Serializable, ProtoContract(Name = @"m_tutorial_complete_toc")]
    public class m_tutorial_complete_toc : Extensible
    {
        [ProtoMember(1)] public int tutorial_id;
        [ProtoMember(2)] public int step;
        [ProtoMember(3)] public int reward_exp;
    }
}
