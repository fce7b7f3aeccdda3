/*
 * Holds one side's goal count, its side, a player map and a fresh statistics message.
 */
using System.Collections.Generic;
using message;
using UnityEngine;

	public class TeamInfo
	{
		public int goal; 

		public TeamSide TeamID;

		public Dictionary<int,p_user_info> players =  new Dictionary<int,p_user_info>(); 

		public m_team_statistic teamStatistic = new m_team_statistic();
	}
