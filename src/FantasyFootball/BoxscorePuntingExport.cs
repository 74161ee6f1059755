/*
 * Copies one player's punt count, punt yards, average, longest punt and punts inside the 20 from
 * GameStats into a serializable box-score record, once, at construction.
 */
using System;

namespace FantasyFootball
{
    [Serializable]
    public sealed class BoxscorePuntingExport
    {
        public int id;
        public string name;
        public int Punts;
        public int PuntYards;
        /// <summary>
        /// Copied from GameStats.PuntAverage, not computed from Punts and PuntYards in this class.
        /// </summary>
        public double PuntAverage;
        public int LongestPunt;
        public int PuntsInside20;

        public BoxscorePuntingExport(Player player)
        {
            this.id = player.PlayerID;
            this.name = player.ShortNameWithLink(false);
            this.Punts = player.GameStats.Punts;
            this.PuntYards = player.GameStats.PuntYards;
            this.PuntAverage = player.GameStats.PuntAverage;
            this.LongestPunt = player.GameStats.LongestPunt;
            this.PuntsInside20 = player.GameStats.PuntsInside20;
        }
    }
}
