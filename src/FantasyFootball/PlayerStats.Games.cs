using System;
using System.Linq;
using Position = FantasyFootball.Enums.Position;

namespace FantasyFootball
{
    public partial class PlayerStats
    {
        /// <summary>A line of the numbers that count at the player's position, after his name and position when asked.</summary>
        public string ShortPerformanceDisplay(Player player, bool withName, bool withPosition)
        {
            string line;
            switch (player.Position)
            {
                case Position.QB: line = PassingCompletions + "/" + PassingAttempts + ", " + PassingYards + " yds, " + PassingTouchdowns + " TD, " + PassingInterceptions + " INT"; break;
                case Position.RB: case Position.FB: line = RushingAttempts + " car, " + RushingYards + " yds, " + RushingTouchdowns + " TD"; break;
                case Position.WR: case Position.TE: line = Catches + " rec, " + ReceivingYards + " yds, " + ReceivingTouchdowns + " TD"; break;
                case Position.T: case Position.G: case Position.C: line = SacksAllowed + " sacks allowed"; break;
                case Position.K: line = FGMade + "/" + FGAttempted + " FG, " + XPMade + "/" + XPAttempted + " XP"; break;
                case Position.P: line = Punts + " punts, " + PuntYards + " yds"; break;
                default: line = Tackles + " tkl, " + Sacks + " sck, " + Interceptions + " int"; break;
            }
            return (withName ? player.ShortName + " " : string.Empty) + (withPosition ? player.Position + " " : string.Empty) + line;
        }

        public string MessagePerformanceDisplay(Player player, bool withName, bool withPosition) => ShortPerformanceDisplay(player, withName, withPosition);

        /// <summary>
        /// What a game's numbers are worth, for the players of the game and skill growth: yards,
        /// scores, kicks and plays on defense, less turnovers.
        /// </summary>
        public int PerformanceValue => PassingYards / 2 + RushingYards + ReceivingYards + (KickoffReturnYards + PuntReturnYards) / 4
            + 20 * (PassingTouchdowns + RushingTouchdowns + ReceivingTouchdowns - PassingInterceptions - FumblesLost)
            + 10 * (Tackles + PassesDefensed + FGMade) + 25 * (Sacks + Interceptions + ForcedFumbles + RecoveredFumbles + Safeties) + 3 * XPMade;

        /// <summary>
        /// Adds a game's numbers to these totals, keeping the longest of each Longest; the game
        /// played, the start and the result count only with record.
        /// </summary>
        public void Add(PlayerStats game, bool record)
        {
            var results = new[] { nameof(Games), nameof(GamesStarted), nameof(Wins), nameof(Losses), nameof(Ties), nameof(PlayerOfGame) };
            foreach (var field in GetType().GetFields().Where(f => f.FieldType == typeof(int) && f.Name != nameof(Season) && f.Name != nameof(Team)))
            {
                if (!record && results.Contains(field.Name))
                    continue;
                int total = (int)field.GetValue(this), value = (int)field.GetValue(game);
                field.SetValue(this, field.Name.StartsWith("Longest") ? Math.Max(total, value) : total + value);
            }
        }
    }
}
