/*
 * Holds per-match state as a singleton: the player list indexed by player id, home and away team
 * scores, the local player and the type of the latest goal. InitData must run first, since it
 * sizes InfoList from the login message and sets SelfPlayer, which the id lookups and team tests
 * rely on. Players are split into teams by id alone: ids below half the player count are home, the
 * rest away. During play, goal updates add to the scores one at a time; the end-of-match overload
 * instead rebuilds them from statistics.
 */
using System.Collections.Generic;
using UnityEngine;
public class MatchData : Singleton<MatchData>
{
    public const int winScore = 50;//胜利50
    public const int loseScore = 35;//失败35
    public const int flatScore = 40;//平局40
	public string IP = string.Empty;
	public List<string> broadcastList = new List<string>();
	/// <summary>
	/// For Match Scene Id.
	/// </summary>
	private int matceneid;
	/// <summary>
	/// An unset id of 0 reads as scene 1.
	/// </summary>
	public int MatchSceneId { get{ if(matceneid == 0){ return 1;} return matceneid;} private set{} } 
	public void SetMatchSceneId(int id){
		Debuger.Log ("---->>*********   SetMatchSceneId   " +id, LogColor.Yellow);
		matceneid = id;
	}
	public static message.GameMode CurrentMode = message.GameMode.Free3v3;
	public static message.MatchInputMode CurrentInputMode = message.MatchInputMode.Normal;
	public int level = 1;
	public bool ShowAI = true;
    public message.m_cutscenes_toc lastgoal = null;
    public GoalType goalType = GoalType.Draw;
    public int Total = 0;
    public int CurrentHolder = 0;
    public bool IsHome = false;
    public message.p_user_info SelfPlayer;
    public TeamInfo HomeTeam = new TeamInfo();
    public TeamInfo AwayTeam = new TeamInfo();

    public int curExp = 0;
	public int matchEndrewardExp = 0;		// 用于比赛后计算exp进度条
    public bool isLevelUP = false;

    public List<message.m_player_statistic> playerStatistic = new List<message.m_player_statistic>();
    public int mvpPlayerID = -1;

    /// <summary>
    /// 当前投入的摇杆混合强度
    /// </summary>
    public static float InputStrength
    {
        // Casual input mode reads the touch input's strength; every other mode reads the button
        // handler's.
        get
        {
            if(MatchData.CurrentInputMode == message.MatchInputMode.Casual)
                return Game.MatchTouchInput.Strength;
            else
                return NGUIButtonHandler.Strength;
        }
    }
	
    public TeamInfo SelfTeam
    {
        get
        {
            return IsHome ? HomeTeam : AwayTeam;
        }
    }

    public TeamInfo OpponentTeam
    {
        get
        {
            return IsHome ? AwayTeam : HomeTeam;
        }
    }

    public UserInfo[] InfoList;
    public void InitData(message.m_login_toc get)
    {
        // InfoList is indexed by player_id, so the ids in user_list must run from 0 to Total-1 or
        // the lookups below go out of range.
        Total = get.user_list.Count;
        InfoList = new UserInfo[Total];
        for (int i = 0; i < Total; i++)
        {
            InfoList[i] = new UserInfo();
        }
        ShowAI = !get.hide_ai_icon;


        HomeTeam.goal = AwayTeam.goal = 0;
        HomeTeam.TeamID = TeamSide.Home;
        AwayTeam.TeamID = TeamSide.Away;
        // Finds the local player by matching each entry's id to the login's user_id, then takes
        // its team side from its player_id.
        foreach (message.p_user_info item in get.user_list)
        {
            if (item.id == get.user_id)
            {
                SelfPlayer = item;
                IsHome = IsHomeTeam(item.player_id);
                break;
            }
        }
        foreach (message.p_user_info item in get.user_list)
        {
            TeamSide side = IsHomeTeam(item.player_id) ? TeamSide.Home : TeamSide.Away;
            InfoList[item.player_id].baseinfo = item;
            if(side == TeamSide.Home)
                HomeTeam.goal += item.goals;
            else
                AwayTeam.goal += item.goals;
            InfoList[item.player_id].Goals = item.goals;
            InfoList[item.player_id].Energy = item.energy_max;
        }
    }

    public void UpdateUserInfo(message.p_user_info newinfo)
    {
        InfoList[newinfo.player_id].baseinfo = newinfo;
    }

    public UserInfo GetInfo(int playerid)
    {
        return InfoList[playerid];
    }

    public string GetPName(int playerid)
    {
        return InfoList[playerid].baseinfo.name;
    }

    public void UpdateGoal(int playerid, int teamid)
    {
        // The goal type is classified before the scores change, so it sees the score as it stood
        // just before this goal. At home 2, away 0, a home goal gives gdiff 2 and Win, or Win3 if
        // the scorer already had 2 goals.
        UpdateGoalType(playerid, teamid);
        if (teamid == 0)
        {
            HomeTeam.goal++;
        }
        else
        {
            AwayTeam.goal++;
        }
        InfoList[playerid].Goals++;
       }
	/// <summary>
	/// Null or empty lists leave the scores as they are. Otherwise both team totals are replaced,
	/// not added to, by the sum of the listed players' goals on each side.
	/// </summary>
	public void UpdateGoal(List<message.m_player_statistic> list){
		if (list == null || list.Count == 0) {
			return;
		}
		int sGoal = 0;
		int oGoal = 0;
		Debuger.Log ("------>>> 比赛结束 UpdateGoal before ****  SelfTeam.goal "+ SelfTeam.goal + "   OpponentTeam.goal  "+ OpponentTeam.goal +"  ********  ", LogColor.Yellow);
		//Reset team goal
		for (int i = 0; i < list.Count; i++) {
			bool isSelfTeam = IsSelfTeam (list [i].player_id);
			if(isSelfTeam){
				sGoal += list[i].goals;
			}else{
				oGoal += list[i].goals;
			}
		}
		SelfTeam.goal = sGoal;
		OpponentTeam.goal = oGoal;
		Debuger.Log ("------>>> 比赛结束 UpdateGoal  after ****  SelfTeam.goal "+ SelfTeam.goal + "   OpponentTeam.goal  "+ OpponentTeam.goal +"  ********  ", LogColor.Yellow);

	}
    public int GetGoal(int playerid)
    {
        return InfoList[playerid].Goals;
    }

    public void UpdateEnegry(int playerid, int energy)
    {
        InfoList[playerid].Energy = energy;
    }

    /// <summary>
    /// 防守方
    /// </summary>
    /// <returns></returns>
    public bool InDefend()
    {
        return !IsSelfTeam(CurrentHolder);
    }

    public bool InDefend(int playerid)
    {
        return !IsSelfTeam(playerid, CurrentHolder);
    }

    /// <summary>
    /// 是否是队友
    /// </summary>
    /// <param name="playerid"></param>
    /// <returns></returns>
    public bool IsSelfTeam(int playerid)
    {
        return IsSelfTeam(playerid, SelfPlayer.player_id);
    }

    /// <summary>
    /// Two ids are teammates when both fall on the same side of Total/2. With Total 6 the split is
    /// 3, so ids 1 and 4 are on different sides while 3 and 5 match.
    /// </summary>
    public bool IsSelfTeam(int playerid, int playerid2)
    {
        int temp = this.Total / 2;
        return (playerid2 < temp) == (playerid < temp);
    }

    /// <summary>
    /// 是否是主队
    /// </summary>
    /// <param name="playerid"></param>
    /// <returns></returns>
    public bool IsHomeTeam(int playerid)
    {
		
        // Integer division puts the extra player of an odd count on the away side: Total 5 gives
        // home ids 0 and 1 only.
        int temp = Total / 2;
        return playerid < temp;
    }

    public bool IsSelf(int playerid)
    {
        return SelfPlayer.player_id == playerid;
    }

    public TeamInfo GetTeam(int playerid)
    {
        return IsHomeTeam(playerid)? HomeTeam : AwayTeam;
    }

    public TeamInfo GetOpponentTeam(int playerid)
    {
        return IsHomeTeam(playerid) ? AwayTeam : HomeTeam;
    }

    public AttackSide GetAttackSide(int playerid)
    {
        TeamInfo team = GetTeam(playerid);
        // Home attacks right and away attacks left; GetAttackWay maps that to -1 and 1.
        return team.TeamID == TeamSide.Home ? AttackSide.Right : AttackSide.Left;
    }

    public float GetAttackWay(int playerid)
    {
        return GetAttackSide(playerid) == AttackSide.Left ? 1 : -1;
    }
    private void UpdateGoalType(int playerid, int teamid)
    {
        TeamInfo team = GetTeam(playerid);
        TeamInfo opTeam = GetOpponentTeam(playerid);
        // teamid names the side credited with the goal, so a scorer whose own side differs has
        // scored an own goal.
        if (team.TeamID != (TeamSide)teamid)
        {
            goalType = GoalType.OwnGoal;
            return;
        }
        // With no goals on the board yet, this is the first goal of the match, whatever the score
        // difference.
        if (this.HomeTeam.goal + this.AwayTeam.goal <= 0)
        {
            this.goalType = GoalType.First;
            return;
        }
        int gdiff = team.goal - opTeam.goal;
        int selfGoal = GetGoal(playerid);

        if (gdiff < -1)
        {
            goalType = GoalType.Behind;
            return;
        }

        // Differences from -1 to 1 are Draw, below -1 Behind, and 2 or more Win, or Win3 when the
        // scorer already has at least 2 goals.
        if (gdiff >= -1 && gdiff <= 1)
        {
            goalType = GoalType.Draw;
            return;
        }

        if (gdiff >= 2 && selfGoal >= 2)
        {
            goalType = GoalType.Win3;
            return;
        }

        if (gdiff >= 2)
        {
            goalType = GoalType.Win;
            return;
        }
    }
}
