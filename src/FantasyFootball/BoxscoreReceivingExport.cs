/*
 * Copies one player's catches, receiving yards, average, touchdowns and longest catch from
 * GameStats into a serializable box-score record when the constructor runs.
 */
using System;

namespace FantasyFootball
{
    [Serializable]
    public sealed class BoxscoreReceivingExport
    {
        public int id;
        public string name;
        public int Catches;
        public int ReceivingYards;
        /// <summary>
        /// Taken from GameStats.ReceivingAverage. This class never divides ReceivingYards by
        /// Catches, so zero catches raises no error here.
        /// </summary>
        public double ReceivingAverage;
        public int ReceivingTouchdowns;
        public int LongestCatch;

        public BoxscoreReceivingExport(Player player)
        {
            this.id = player.PlayerID;
            this.name = player.ShortNameWithLink(false);
            this.Catches = player.GameStats.Catches;
            this.ReceivingYards = player.GameStats.ReceivingYards;
            this.ReceivingAverage = player.GameStats.ReceivingAverage;
            this.ReceivingTouchdowns = player.GameStats.ReceivingTouchdowns;
            this.LongestCatch = player.GameStats.LongestCatch;
        }
    }
}
