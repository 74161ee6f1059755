namespace FantasyFootball
{
    /// <summary>A computer-run team placing its bids on a free agency day.</summary>
    public class TeamDraftContext
    {
        public Team Team;

        /// <summary>How much the team wants the player: his value, 10 more at a position where its roster is short.</summary>
        public int PlayerPriority(Player player)
        {
            return player.PlayerValue + (Team.PositionCount(player.Position) < Draft.PositionMinimum(player.Position) ? 10 : 0);
        }
    }
}
