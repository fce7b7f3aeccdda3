// Stand-in for the game's servers: rank seasons. A season is a calendar month of the client's clock
// (UTC+8); when one has ended, the player's next login or season check reports it once, and the old
// cup goes to the player's honours.
using System;
using System.Collections.Generic;
using System.Linq;
using message;

namespace GameServer
{
    public partial class Session
    {
        public uint Season;
        public readonly List<m_honor_list_toc.HonorUser> Honors = new List<m_honor_list_toc.HonorUser>();
    }

    public partial class Server
    {
        /// <summary>Seconds added to the server's clock (the time it tells and keeps).</summary>
        public int ClockOffset;

        private readonly int m_firstMonth = Month((int)DateTimeOffset.UtcNow.ToUnixTimeSeconds());

        private static int Month(int time)
        {
            DateTime t = DateTimeOffset.FromUnixTimeSeconds(time).UtcDateTime.AddHours(8);
            return t.Year * 12 + t.Month;
        }

        /// <summary>Season 1 is the month the server started in.</summary>
        private uint SeasonAt(int time)
        {
            return (uint)(Month(time) - m_firstMonth + 1);
        }

        /// <summary>Null while the player's season runs; else the new season starts one cup lower, with no stars.</summary>
        private p_season_end_info EndSeason(Session s, int time)
        {
            uint season = SeasonAt(time);
            if (s.Season == season)
            {
                return null;
            }
            s.Honors.Add(new m_honor_list_toc.HonorUser { Season = s.Season, Level = s.CupLevel, Scores = s.CupStars });
            p_season_end_info info = new p_season_end_info { old_season = s.Season, old_level = s.CupLevel, old_scores = s.CupStars, new_season = season };
            s.Season = season;
            s.CupLevel = Math.Max(s.CupLevel, 2) - 1;
            s.CupStars = 0;
            info.new_level = s.CupLevel;
            return info;
        }

        /// <summary>CheckSeason: nothing (code 0) unless the player's season has ended.</summary>
        private object CheckSeason(Session s, Dictionary<string, string> args)
        {
            // The client counts whole seconds to midnight, so its check may come up to a second early.
            p_season_end_info info = EndSeason(s, Now + 1);
            return info == null ? null : new m_check_season_toc { season_end_info = info };
        }

        /// <summary>The cup of the player's season, or the one they ended an earlier season with (null if none is kept).</summary>
        private static m_honor_list_toc.HonorUser Cup(Session s, uint season)
        {
            return s.Season == season ? new m_honor_list_toc.HonorUser { Season = season, Level = s.CupLevel, Scores = s.CupStars }
                : s.Honors.FirstOrDefault(h => h.Season == season);
        }

        private static m_honor_list_toc HonorList(Session s)
        {
            m_honor_list_toc msg = new m_honor_list_toc();
            msg.Honors.AddRange(s.Honors);
            return msg;
        }
    }
}
