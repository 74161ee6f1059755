using System.Collections.Generic;

namespace FantasyFootball
{
    /// <summary>The league's settings and lists for playing games.</summary>
    public sealed partial class League
    {
        /// <summary>Long plays of the season, kept for watching again.</summary>
        private List<PlayData> playstowatch = new List<PlayData>();

        /// <summary>Games are played without keeping the players' moves for the replay.</summary>
        public bool IsFastSim() => _DisablePlayDisplay;

        public Enums.LeagueType GetLeagueType() => m_LeagueType;

        public List<PlayData> GetPlaysToWatch() => playstowatch;
        public List<PlayData> GetBigPlays() => GetPlaysToWatch();
    }
}
