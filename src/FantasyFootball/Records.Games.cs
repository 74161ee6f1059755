using System.Collections.Generic;

namespace FantasyFootball
{
    public partial class Records
    {
        /// <summary>A best game: the number, who set it, for whom, against whom and when.</summary>
        public class Entry
        {
            public int Value, PlayerID, TeamID, OpponentID, Week, Season;
            public string Label;
        }

        /// <summary>The stats kept as records.</summary>
        private static readonly string[] Kept =
        {
            nameof(PlayerStats.PassingYards), nameof(PlayerStats.PassingTouchdowns), nameof(PlayerStats.RushingYards),
            nameof(PlayerStats.RushingTouchdowns), nameof(PlayerStats.Catches), nameof(PlayerStats.ReceivingYards),
            nameof(PlayerStats.ReceivingTouchdowns), nameof(PlayerStats.Tackles), nameof(PlayerStats.Sacks), nameof(PlayerStats.Interceptions)
        };

        /// <summary>The best single game of each kept stat, by "kind stat", e.g. "Game RushingYards".</summary>
        public Dictionary<string, Entry> Best = new Dictionary<string, Entry>();

        /// <summary>
        /// Makes a game a record where one of its numbers beats the best of its kind (a regular-season
        /// or a playoff game). A team's or the league's record names the player who set it.
        /// </summary>
        public void EvaluateRecord(PlayerStats game, Enums.RecordType type, int teamId, int opponentId, int week, int season, int playerId, bool namesPlayer, string label)
        {
            foreach (var stat in Kept)
            {
                int value = (int)typeof(PlayerStats).GetField(stat).GetValue(game);
                if (value > 0 && (!Best.TryGetValue(type + " " + stat, out var best) || value > best.Value))
                    Best[type + " " + stat] = new Entry { Value = value, PlayerID = namesPlayer ? playerId : 0, TeamID = teamId, OpponentID = opponentId, Week = week, Season = season, Label = label };
            }
        }
    }
}
