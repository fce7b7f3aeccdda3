/*
 * Numbers the in-match trigger events as a protobuf-net enum whose wire values equal the C# values
 * 1 to 19, with no zero member.
 */
namespace message
{


    [global::ProtoBuf.ProtoContract(Name = @"TriggerEventId")]
    public enum TriggerEventId
    {
        /// <summary>
        /// The numbers run without gaps from 1, so a new event takes 20, and
        /// default(TriggerEventId) is 0, which matches no name.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"Dribble", Value = 1)]
        Dribble = 1,

        [global::ProtoBuf.ProtoEnum(Name = @"Pass", Value = 2)]
        Pass = 2,

        [global::ProtoBuf.ProtoEnum(Name = @"SlidingTackle", Value = 3)]
        SlidingTackle = 3,

        [global::ProtoBuf.ProtoEnum(Name = @"Shoot", Value = 4)]
        Shoot = 4,

        [global::ProtoBuf.ProtoEnum(Name = @"Receive", Value = 5)]
        Receive = 5,

        [global::ProtoBuf.ProtoEnum(Name = @"Dash", Value = 6)]
        Dash = 6,

        [global::ProtoBuf.ProtoEnum(Name = @"SkillDribble", Value = 7)]
        SkillDribble = 7,

        [global::ProtoBuf.ProtoEnum(Name = @"ShortOfEnergy", Value = 8)]
        ShortOfEnergy = 8,

        [global::ProtoBuf.ProtoEnum(Name = @"ShowThroughPassPoint", Value = 9)]
        ShowThroughPassPoint = 9,

        /// <summary>
        /// ShootStart (10) has its own number, separate from Shoot (4), as CurvedShoot (14) does
        /// too.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"ShootStart", Value = 10)]
        ShootStart = 10,

        [global::ProtoBuf.ProtoEnum(Name = @"ShowLongPassPoint", Value = 11)]
        ShowLongPassPoint = 11,

        [global::ProtoBuf.ProtoEnum(Name = @"SprintStart", Value = 12)]
        SprintStart = 12,

        [global::ProtoBuf.ProtoEnum(Name = @"KeepBalance", Value = 13)]
        KeepBalance = 13,

        [global::ProtoBuf.ProtoEnum(Name = @"CurvedShoot", Value = 14)]
        CurvedShoot = 14,

        [global::ProtoBuf.ProtoEnum(Name = @"InSprintMode", Value = 15)]
        InSprintMode = 15,

        /// <summary>
        /// BaQi, JinQueZhiDao and YaoQiu are used as spelled, and their ProtoEnum names match the
        /// member names exactly.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"BaQi", Value = 16)]
        BaQi = 16,
        [global::ProtoBuf.ProtoEnum(Name = @"SkillStart", Value = 17)]
        SkillStart = 17,
        [global::ProtoBuf.ProtoEnum(Name = @"JinQueZhiDao", Value = 18)]
        JinQueZhiDao = 18,
        [global::ProtoBuf.ProtoEnum(Name = @"YaoQiu", Value = 19)]
        YaoQiu = 19,
    }
}
