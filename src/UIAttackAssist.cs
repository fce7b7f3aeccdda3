/*
 * Runs per-frame field markers. While the local side defends, a marker floats over the opponent
 * paired with the local player. Each frame the code also finds each team's rearmost player along
 * its attack direction. It then tests offside for attacking players, skipping the ball holder and
 * players with PlayerPos 0, and shows a numbered sprite above each flagged one.
 */
using Game;
using message;
using UnityEngine;
using System.Collections.Generic;

public class UIAttackAssist
{
	private MatchUINode node;
	private Dictionary <int, UISprite> isOffSideSprite = new Dictionary<int, UISprite>();
	private bool isOffSide;
	private int offSidePlayerID;
	private UISprite offSideSprite;

	//进攻方辅助点
	MatchPlayer attackAssist;
	/// <summary>
	/// UpdatePlayerPositionInfo rebuilds this every frame. Key 0 holds the home team's rearmost
	/// player and key 1 the away team's.
	/// </summary>
	Dictionary <int, MatchPlayer> lastPlayerInTeam;


	public UIAttackAssist(MatchUINode node)
	{
		this.node = node;
		isOffSideSprite [1] = node.Sprite_IsOffSide1;
		isOffSideSprite [2] = node.Sprite_IsOffSide2;
		isOffSideSprite [3] = node.Sprite_IsOffSide3;
		isOffSideSprite [4] = node.Sprite_IsOffSide4;

	}

	public void Update()
	{

		if(Singleton<MatchData>.Instance.InDefend())//防守时显示辅助点
		{
			if (MatchData.CurrentMode == GameMode.Free3v3 || MatchData.CurrentMode == GameMode.Team3v3 || MatchData.CurrentMode == GameMode.Tutorial)
			{
				ShowFree3v3();
			}
			else
				ShowFree4v4();
		}
		else
		{
			node.GameObj_AttackAssist.SetActive(false);
		}

		UpdatePlayerPositionInfo();
		foreach(UISprite sprite in isOffSideSprite.Values)
		{
			sprite.gameObject.SetActive(false);
		}

		foreach (var player in MatchPlayerManager.Instance.Players)
		{
			if(player.PlayerPos == 0 || Singleton<MatchData>.Instance.CurrentHolder == player.PlayerID)
				continue;
			
			if(Singleton<MatchData>.Instance.InDefend(player.PlayerID))//进攻方越位
				continue;

			//对方队伍，0主队
			int team =0;
			if(Singleton<MatchData>.Instance.IsHomeTeam( player.PlayerID) )
			{
				team = 1;
			}

			// Home players (team 1 here) are compared with the away team's rearmost player, and
			// away players with the home team's. Each attacker is thus tested against the opposing
			// line.
			isOffSide = IsOffSide(player.PlayerID , player.transform.position , lastPlayerInTeam[team].transform.position);

			if(isOffSide)
			{
				if (MatchData.CurrentMode == GameMode.Free3v3 || MatchData.CurrentMode == GameMode.Team3v3 || MatchData.CurrentMode == GameMode.Tutorial)
				{
					// Example: in 3v3 player 6 gives 6 % 4 = 2; in 4v4 player 9 gives 9 % 5 = 4.
					offSidePlayerID = player.PlayerID % 4;
				}
				else
				{
					offSidePlayerID = player.PlayerID % 5;
				}
				offSideSprite = isOffSideSprite[offSidePlayerID];
				offSideSprite.gameObject.SetActive(true);
				Vector3 pos = player.transform.position + new Vector3(0,2.35f,0);
				Vector3 posUi = MatchUtil.Scene2UI(pos);
				offSideSprite.transform.position = posUi;
			}
		}
	}

	private void ShowFree3v3()
	{	

		// Pairs IDs whose sum is 7 (1 with 6, 2 with 5). For any other self ID, attackAssist keeps
		// its previous value.
		switch (EvveMex.TSingleton<MatchPlayerManager>.Instance.SelfPlayer.PlayerID)
		{
		case 1:
			attackAssist = EvveMex.TSingleton<MatchPlayerManager>.Instance.GetPlayer(6);
			break;
		case 2:
			attackAssist = EvveMex.TSingleton<MatchPlayerManager>.Instance.GetPlayer(5);
			break;
		case 5:
			attackAssist = EvveMex.TSingleton<MatchPlayerManager>.Instance.GetPlayer(2);
			break;
		case 6:
			attackAssist = EvveMex.TSingleton<MatchPlayerManager>.Instance.GetPlayer(1);
			break;
		}
		CheckHold();
	}

	private void ShowFree4v4()
	{	
		// Pairs IDs whose sum is 10. Unlisted self IDs such as 5 leave attackAssist unchanged.
		switch (EvveMex.TSingleton<MatchPlayerManager>.Instance.SelfPlayer.PlayerID)
		{
		case 1:
			attackAssist = EvveMex.TSingleton<MatchPlayerManager>.Instance.GetPlayer(9);
			break;
		case 2:
			attackAssist = EvveMex.TSingleton<MatchPlayerManager>.Instance.GetPlayer(8);
			break;
		case 3:
			attackAssist = EvveMex.TSingleton<MatchPlayerManager>.Instance.GetPlayer(7);
			break;
		case 4:
			attackAssist = EvveMex.TSingleton<MatchPlayerManager>.Instance.GetPlayer(6);
			break;
		case 6:
			attackAssist = EvveMex.TSingleton<MatchPlayerManager>.Instance.GetPlayer(4);
			break;
		case 7:
			attackAssist = EvveMex.TSingleton<MatchPlayerManager>.Instance.GetPlayer(3);
			break;
		case 8:
			attackAssist = EvveMex.TSingleton<MatchPlayerManager>.Instance.GetPlayer(2);
			break;
		case 9:
			attackAssist = EvveMex.TSingleton<MatchPlayerManager>.Instance.GetPlayer(1);
			break;
		}
		CheckHold();
	}

	private void CheckHold()
	{

		if(attackAssist != null && attackAssist.PlayerID != Singleton<MatchData>.Instance.CurrentHolder)
		{
			node.GameObj_AttackAssist.SetActive(true);
			Vector3 pos = attackAssist.transform.position + new Vector3(0,2.35f,0);
			
			Vector3 posUi = MatchUtil.Scene2UI(pos);
			node.GameObj_AttackAssist.transform.position  = posUi;
		}
		else
		{
			node.GameObj_AttackAssist.SetActive(false);
		}
	}

	//是否越位
	private bool IsOffSide(int playerID, Vector3 recieverPos , Vector3 lastPlayerPos)
	{
		float dir = GetAttackWay(playerID);//判断进攻方向

		// Maps z from the range 0..FieldSize.y onto -1..1. For example, z at three quarters of the
		// field gives 0.75*2-1 = 0.5. After multiplying by the direction, a positive value means
		// the attacking half.
		float z = Mathf.Clamp( recieverPos.z / MatchUtil.FieldSize.y , 0,1 )* 2 - 1;

		float posSide = z * dir;

		////外场不算越位
		if(posSide <= 0)
		{
			return false;
		}

		Vector3 ballPos = Ball.instance.transform.position;

		// A receiver within 15 units of the ball on the 2D plane is not flagged.
		if(GCore.MathUnity.GetDistance2D(ballPos,recieverPos) <= 15f)
		{
			return false;
		}

		float ballPosSide = ballPos.z * dir;
		float recieverPosSide = recieverPos.z * dir;
		float lastPlayerPosSide = lastPlayerPos.z * dir;
		float lastPlayerPosOffSide = 1f; 
		// Trace with dir 1: receiver z 30 and rearmost defender 29.5 give 30.5 >= 30, so not
		// offside. With the defender at 28, 29 < 30 passes, and with the ball at 25 the method
		// returns true.
		if (lastPlayerPosSide + lastPlayerPosOffSide >= recieverPosSide)
		{
			return false;
		}

		if (ballPosSide >= recieverPosSide)
		{
			return false;
		}


		return true;
		
	}
	//判断二边进攻方向
	private int GetAttackWay(int playerID)
	{

		if(Singleton<MatchData>.Instance.GetAttackSide(playerID) == AttackSide.Left)
			return -1;
		return 1;
	}

	private void UpdatePlayerPositionInfo()
	{
		lastPlayerInTeam = new Dictionary<int, MatchPlayer>();

		//先获取 双方队员最后一位球员位置。

		float[] side = new float[]{float.MaxValue,float.MinValue};

		Vector3 pos;
		foreach (var player in MatchPlayerManager.Instance.Players)
		{
			pos = player.transform.position;
			int dir = GetAttackWay(player.PlayerID);//判断进攻方向
			
			if(player.PlayerPos == 0)
				continue;
			
			//0主队
			int team =0;
			if(!Singleton<MatchData>.Instance.IsHomeTeam(player.PlayerID) )
			{
				team = 1;
			}
			
			// Keeps the player with the smallest z times dir, which is the one furthest back from
			// its attack direction. side stores raw z and is multiplied by dir at each comparison.
			if(pos.z * dir < side[team]* dir)
			{
				side[team] = pos.z;
				lastPlayerInTeam[team] = player;
			}
		}
	}
}
