/*
 * Records one player's kickoff and punt return stats for a box score: the constructor copies the
 * count, yards, longest return and touchdowns for each return type from GameStats into public
 * fields of a serializable class. Kickoff and punt values stay separate, and no combined return
 * total is stored.
 */
using System;

namespace FantasyFootball
{
    [Serializable]
    public sealed class BoxscoreSpecialTeamsExport
    {
        public int id;
        public string name;
        public int KickoffReturns;
        public int KickoffReturnYards;
        public int LongestKickoffReturn;
        public int KickoffReturnTouchdowns;
        public int PuntReturns;
        public int PuntReturnYards;
        public int LongestPuntReturn;
        public int PuntReturnTouchdowns;

        /// <summary>
        /// Reads player and player.GameStats without null checks and copies their values, so the
        /// record stays fixed once it is built.
        /// </summary>
        public BoxscoreSpecialTeamsExport(Player player)
        {
            this.id = player.PlayerID;
            this.name = player.ShortNameWithLink(false);
            this.KickoffReturns = player.GameStats.KickoffReturns;
            this.KickoffReturnYards = player.GameStats.KickoffReturnYards;
            this.LongestKickoffReturn = player.GameStats.LongestKickoffReturn;
            this.KickoffReturnTouchdowns = player.GameStats.KickoffReturnTouchdowns;
            this.PuntReturns = player.GameStats.PuntReturns;
            this.PuntReturnYards = player.GameStats.PuntReturnYards;
            this.LongestPuntReturn = player.GameStats.LongestPuntReturn;
            this.PuntReturnTouchdowns = player.GameStats.PuntReturnTouchdowns;
        }
    }
}
