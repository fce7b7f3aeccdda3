using System;
using System.Collections.Generic;
using ProtoBuf;

// Lobby replies over HTTP /msg: chat address, player state, match records and the rank lists.
// Extensible is protobuf-net's IExtensible base.
namespace message
{
    /// <summary>
    /// Address is "host:port" of the chat server.
    /// </summary>
    [Serializable, ProtoContract(Name = @"RetChatAddr")]
    public class RetChatAddr : Extensible
    {
        [ProtoMember(1)] public string Address;
    }

    /// <summary>
    /// State 0 = offline.
    /// </summary>
    [Serializable, ProtoContract(Name = @"RetPlayerState")]
    public class RetPlayerState : Extensible
    {
        [ProtoMember(1)] public uint State;
    }

    /// <summary>
    /// One of the player's matches; MatchResult 1 win, 2 loss, 3 draw; Scores in hundredths.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgMatchRecord")]
    public class MsgMatchRecord : Extensible
    {
        [ProtoMember(1)] public int Id;
        [ProtoMember(2)] public string NickName;
        [ProtoMember(3)] public int Job;
        [ProtoMember(4)] public int MatchResult;
        [ProtoMember(5)] public int Goals;
        [ProtoMember(6)] public int Assists;
        [ProtoMember(7)] public int Intercept;
        [ProtoMember(8)] public int Steals;
        [ProtoMember(9)] public int Scores;
        [ProtoMember(10)] public bool IsMvp;
    }

    [Serializable, ProtoContract(Name = @"MsgMatchRecordList")]
    public class MsgMatchRecordList : Extensible
    {
        [ProtoMember(1)] public List<MsgMatchRecord> List = new List<MsgMatchRecord>();
    }

    /// <summary>
    /// One player of a recorded match; RoleId 0 = an AI player of level DLevel.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgMatchMemberRecord")]
    public class MsgMatchMemberRecord : Extensible
    {
        [ProtoMember(1)] public ulong RoleId;
        [ProtoMember(2)] public string NickName;
        [ProtoMember(3)] public string NewAccount;
        [ProtoMember(4)] public uint Icon;
        [ProtoMember(5)] public uint Sex;
        [ProtoMember(6)] public int Job;
        [ProtoMember(7)] public int DLevel;
        [ProtoMember(8)] public bool IsFollow;
        [ProtoMember(9)] public int Goals;
        [ProtoMember(10)] public int Assists;
        [ProtoMember(11)] public int Intercept;
        [ProtoMember(12)] public int Steals;
        [ProtoMember(13)] public int Scores;
        [ProtoMember(14)] public bool IsMvp;
    }

    [Serializable, ProtoContract(Name = @"MsgMatchMemberRecordList")]
    public class MsgMatchMemberRecordList : Extensible
    {
        [ProtoMember(1)] public List<MsgMatchMemberRecord> List = new List<MsgMatchMemberRecord>();
    }

    [Serializable, ProtoContract(Name = @"RetGLevelRankList")]
    public class RetGLevelRankList : Extensible
    {
        [ProtoMember(1)] public List<LevelUser> Players = new List<LevelUser>();

        [Serializable, ProtoContract(Name = @"LevelUser")]
        public class LevelUser : Extensible
        {
            [ProtoMember(1)] public ulong Id;
            [ProtoMember(2)] public uint Rank;
            [ProtoMember(3)] public string Account;
            [ProtoMember(4)] public string Aliases = "";
            [ProtoMember(5)] public uint Icon;
            [ProtoMember(6)] public uint Sex;
            [ProtoMember(7)] public uint Location;
            [ProtoMember(8)] public uint Level;
            [ProtoMember(9)] public uint Stars;
        }
    }

    [Serializable, ProtoContract(Name = @"RetFansNumRankList")]
    public class RetFansNumRankList : Extensible
    {
        [ProtoMember(1)] public List<FansUser> Players = new List<FansUser>();

        [Serializable, ProtoContract(Name = @"FansUser")]
        public class FansUser : Extensible
        {
            [ProtoMember(1)] public ulong Id;
            [ProtoMember(2)] public uint Rank;
            [ProtoMember(3)] public string Account;
            [ProtoMember(4)] public string Aliases = "";
            [ProtoMember(5)] public uint Icon;
            [ProtoMember(6)] public uint Sex;
            [ProtoMember(7)] public uint IncFanNum;
            [ProtoMember(8)] public uint AllFanNum;
        }
    }

    [Serializable, ProtoContract(Name = @"RetJobNumRankList")]
    public class RetJobNumRankList : Extensible
    {
        [ProtoMember(1)] public List<JobsUser> Players = new List<JobsUser>();

        [Serializable, ProtoContract(Name = @"JobsUser")]
        public class JobsUser : Extensible
        {
            [ProtoMember(1)] public ulong Id;
            [ProtoMember(2)] public uint Rank;
            [ProtoMember(3)] public string Account;
            [ProtoMember(4)] public string Aliases = "";
            [ProtoMember(5)] public uint Icon;
            [ProtoMember(6)] public uint Sex;
            [ProtoMember(7)] public uint Goals;
            [ProtoMember(8)] public uint Assists;
            [ProtoMember(9)] public uint Intercept;
            [ProtoMember(10)] public uint Wins;
        }
    }

    /// <summary>
    /// One item a box gave (m_open_box_toc.list); its content is not read by the client.
    /// </summary>
    [Serializable, ProtoContract(Name = @"BoxItemRet")]
    public class BoxItemRet : Extensible
    {
    }
}
