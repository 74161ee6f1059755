/*
 * Snapshots one player's rushing attempts, yards, average, touchdowns and longest run from
 * GameStats into a serializable box-score record at construction.
 */
using System;

namespace FantasyFootball
{
    [Serializable]
    public sealed class BoxscoreRushingExport
    {
        public int id;
        public string name;
        public int RushingAttempts;
        public int RushingYards;
        /// <summary>
        /// Copied from GameStats.RushingAverage. No division by RushingAttempts happens here, so
        /// zero attempts causes no error in this class.
        /// </summary>
        public double RushingAverage;
        public int RushingTouchdowns;
        public int LongestRun;

        public BoxscoreRushingExport(Player player)
        {
            this.id = player.PlayerID;
            this.name = player.ShortNameWithLink(false);
            this.RushingAttempts = player.GameStats.RushingAttempts;
            this.RushingYards = player.GameStats.RushingYards;
            this.RushingAverage = player.GameStats.RushingAverage;
            this.RushingTouchdowns = player.GameStats.RushingTouchdowns;
            this.LongestRun = player.GameStats.LongestRun;
        }
    }
}
