/*
 * Builds a serializable passing line for one player's box score by copying completions, attempts,
 * yards, touchdowns, interceptions and two precomputed rates from GameStats at construction.
 */
using System;

namespace FantasyFootball
{
    [Serializable]
    public sealed class BoxscorePassingExport
    {
        public int id;
        public string name;
        public int Completions;
        public int Attempts;
        public int Yards;
        /// <summary>
        /// Taken as-is from GameStats.PassingAverage rather than worked out here, so nothing in
        /// this class keeps it consistent with Yards and Attempts.
        /// </summary>
        public double Average;
        public int Touchdowns;
        public int Interceptions;
        public double PasserRating;

        public BoxscorePassingExport(Player player)
        {
            this.id = player.PlayerID;
            this.name = player.ShortNameWithLink(false);
            this.Completions = player.GameStats.PassingCompletions;
            this.Attempts = player.GameStats.PassingAttempts;
            this.Yards = player.GameStats.PassingYards;
            this.Average = player.GameStats.PassingAverage;
            this.Touchdowns = player.GameStats.PassingTouchdowns;
            this.Interceptions = player.GameStats.PassingInterceptions;
            this.PasserRating = player.GameStats.PassingRating;
        }
    }
}
