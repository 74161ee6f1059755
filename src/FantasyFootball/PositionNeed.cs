namespace FantasyFootball
{
    /// <summary>A position a team may need on a pre-draft day.</summary>
    public class PositionNeed
    {
        public TeamDraftContext Context;
        public Enums.Position Position;

        /// <summary>A roster player at the position.</summary>
        public bool IsRosterMatch(Player player) => player.Position == Position;

        /// <summary>A candidate free agent at the position.</summary>
        public bool IsCandidateMatch(Player player) => player.Position == Position;
    }
}
