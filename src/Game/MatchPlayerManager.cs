/*
 * Keeps the match's MatchPlayer list as a singleton. It offers lookup by PlayerID, a per-player
 * update callback, visibility filtering by id list, and nearest-player queries by distance. Every
 * lookup is a linear scan that returns the first entry with a matching PlayerID.
 */
using GCore;
using SLua;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Game
{
    [CustomLuaClass]
    public class MatchPlayerManager : EvveMex.TSingleton<MatchPlayerManager>
    {
        public MatchPlayer SelfPlayer;

        /// <summary>
        /// IteratorDo calls this once per player and ignores its int result.
        /// </summary>
        public delegate int MatchPlayerUpdater(MatchPlayer player, float gameTime, float deltaTime);

        private List<MatchPlayer> _players;
        public List<MatchPlayer> Players
        {
            get { return _players; }
        }

        public MatchPlayerManager()
            : base()
        {
            _players = new List<MatchPlayer>();
        }

        public void Reset()
        {
            // Only empties the list; the players' GameObjects are not destroyed.
            _players.Clear();
        }

        public void AddPlayer(MatchPlayer e)
        {
            // There is no duplicate check; with a repeated PlayerID, GetPlayer and UpdatePlayer
            // reach only the earlier entry.
            _players.Add(e);
        }

        public void UpdatePlayer(MatchPlayer e)
        {
            // Replaces the first entry with the same PlayerID and destroys the old MatchPlayer
            // component but not its GameObject. If no entry matches, nothing happens and e is not
            // added.
            for (int i = 0; i < _players.Count; i++)
            {
                MatchPlayer player = _players[i];
                if (player.PlayerID == e.PlayerID)
                {
                    _players[i] = e;
                    UnityEngine.Object.Destroy(player);
                    return;
                }
            }
        }

        public MatchPlayer GetPlayer(int playerId)
        {
            for (int i = 0; i < _players.Count; ++i)
            {
                if (_players[i].PlayerID == playerId)
                {
                    return _players[i];
                }
            }

            return null;
        }


        public MatchPlayer GetNearstOpponent(int playerid)
        {
            // Returns null when playerid is unknown or no opponent exists. Teammates are skipped
            // through MatchData.IsSelfTeam, and because the comparison is strict, a tie keeps the
            // earlier player in the list.
            var mplayer = GetPlayer(playerid);
            MatchPlayer target = null;
            float minDistance = float.PositiveInfinity;
            if (mplayer == null)
                return target;

            var gameData = Singleton<MatchData>.Instance;
            foreach (var otherPlayer in _players)
            {
                if (otherPlayer == mplayer)
                    continue;

                if (gameData.IsSelfTeam(mplayer.PlayerID, otherPlayer.PlayerID))
                    continue;

                float dis = Vector3.Distance(mplayer.GetPosition(), otherPlayer.GetPosition());
                if (dis < minDistance)
                {
                    target = otherPlayer;
                    minDistance = dis;
                }
            }

            return target;
        }

        public void IteratorDo(MatchPlayerUpdater updater, float gameTime, float deltaTime)
        {
            // Iterates with foreach, so an updater that adds or removes players throws
            // InvalidOperationException.
            foreach (var player in _players)
            {
                updater(player, gameTime, deltaTime);
            }
        }

        public void ShowPlayer(List<int> playerList)
        {
            // Activates each player whose PlayerID is in playerList and deactivates all others; an
            // empty list hides every player.
            for (int i = 0; i < _players.Count; i++)
            {
                MatchPlayer player = _players[i];
                if (player == null)
                    continue;

                bool active = false;
                foreach (int playerId in playerList)
                {
                    if (player.PlayerID == playerId)
                    {
                        active = true;
                    }
                }

                player.gameObject.SetActive(active);
            }
        }

        public MatchPlayer GetNearstPlayer(Vector3 pos)
        {
            // Only players within 1 unit are considered, so the starting 100 never limits the
            // result. Ties go to the later player, and null comes back if nobody is within range.
            float distance = 100;
            MatchPlayer ret = null;
            foreach (var p in _players)
            {
                var tmpDis = Vector3.Distance(pos, p.transform.position);
                if (tmpDis > 1)
                { continue; }
                if (tmpDis > distance)
                { continue; }
                distance = tmpDis;
                ret = p;
            }
            return ret;
        }
    }
}
