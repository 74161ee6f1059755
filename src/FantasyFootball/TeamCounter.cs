namespace FantasyFootball
{
    /// <summary>Counts a day's signings, and their salaries, by one team.</summary>
    public class TeamCounter
    {
        public Team Team;

        public bool IsSignedBy(Player player) => player.TeamID == Team.TeamID;

        public bool IsCountedInSpending(Player player) => IsSignedBy(player);

        public bool IsCountedInSpendingTotal(Player player) => IsSignedBy(player);
    }
}
