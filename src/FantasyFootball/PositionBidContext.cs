using System.Linq;

namespace FantasyFootball
{
    /// <summary>A team's bidding at one position on a day outside the pre-draft days.</summary>
    public class PositionBidContext
    {
        public TeamDraftContext Context;
        public League League;
        public Enums.Position Position;

        /// <summary>A pending bid on a free agent at the position.</summary>
        public bool IsBidForPosition(ContractBid bid) => League.GetPlayers().Any(p => p.PlayerID == bid.PlayerID && p.Position == Position);

        public bool IsAvailable(Player player) => player.Position == Position;

        public int GetPlayerValue(Player player) => player.PlayerValue;
    }
}
