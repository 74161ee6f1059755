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
    }
}
