namespace FantasyFootball
{
    /// <summary>A fast player the pre-draft speed pass may add to a team's candidates.</summary>
    public class SpeedPlayerFilter
    {
        public TeamDraftContext Context;
        public Player Player;

        public bool Matches(Player player) => player.PlayerID == Player.PlayerID;
    }
}
