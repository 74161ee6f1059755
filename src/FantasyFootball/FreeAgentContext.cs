namespace FantasyFootball
{
    /// <summary>The free agent whose bids are being settled.</summary>
    public class FreeAgentContext
    {
        public Player Player;

        public bool IsBidForPlayer(TeamBidPair<Team, ContractBid> pair) => pair.GetValue().PlayerID == Player.PlayerID;

        /// <summary>The text with the placeholder, written [Name], replaced by its value for the player.</summary>
        public string ReplacePlaceholder(string text, Enums.NewsMessagePlaceholder placeholder)
        {
            return text.Replace("[" + placeholder + "]", ArrayFactory.ReplacePlaceholderText(placeholder, null, Player));
        }

        public bool IsSamePlayer(Player player) => player.PlayerID == Player.PlayerID;
    }
}
