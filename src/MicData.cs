/*
 * Keeps voice-chat state as a singleton: room, team and player ids and the local player's balls.
 * isRealSelf treats either id still at 0 as a match; otherwise it compares SelfPlayerID with ID,
 * logging both.
 */
using UnityEngine;
using System.Collections.Generic;
using message;
public class MicData : Singleton<MicData> 
{
	public const string TalkKey = "TalkON";

	public ulong MicRoomID = 0; 
	public ulong TeamID = 0; 
	public List<uint> SelfPlayerBalls = new List<uint>();
	public ulong SelfPlayerID = 0;
	public ulong ID = 0;

	private bool istalkon = true;
	
	public bool IsTalkON
	{
		get{
			return true;
		}
		set{
			istalkon = value;
		}
	}
	
		
	public bool isRealSelf{
		get
		{
			Debuger.Log("SelfPlayerID  "+SelfPlayerID);
			Debuger.Log("LocalDataManager.ID  "+ ID);
			if(SelfPlayerID == 0 || ID == 0)
			{
				return true;
			}
			else
				return SelfPlayerID == ID;
		}
	}
	public void ShowBallMic(bool show , ulong playerid , float time =0 )
	{
	}
}
