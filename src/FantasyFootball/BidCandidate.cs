namespace FantasyFootball
{
    /// <summary>The free agent a team bids on for a position it needs.</summary>
    public class BidCandidate
    {
        public PositionNeed Need;
        public TeamDraftContext Context;
        public Player Player;

        /// <summary>True when the roster player, at the candidate's position, is worth more than the candidate.</summary>
        public bool IsOutvaluedBy(Player rosterPlayer) => rosterPlayer.Position == Player.Position && rosterPlayer.PlayerValue > Player.PlayerValue;
    }
}
