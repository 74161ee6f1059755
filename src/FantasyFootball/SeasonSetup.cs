using System.Linq;

namespace FantasyFootball
{
    /// <summary>The setting up of a new season.</summary>
    public static class SeasonSetup
    {
        /// <summary>Puts every rostered player who is still injured back on his team's injured reserve.</summary>
        public static void ReloadActiveInjuries()
        {
            foreach (var team in Competition.GameSession.Teams())
                foreach (var player in team.Players.Where(p => p.InjurySeverity > 0).ToList())
                {
                    team.Players.Remove(player);
                    team.InjuredReserve.Add(player);
                }
        }
    }
}
