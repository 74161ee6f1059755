using System;
using System.Linq;

namespace FantasyFootball
{
    /// <summary>The league's upkeep of players after each day of moves.</summary>
    public class LeagueEngine
    {
        /// <summary>
        /// Gives every rostered player's season and playoff statistics his current team while they
        /// hold no games yet, so a player who signed after they were opened counts for his new team.
        /// </summary>
        public void CleanPlayerStatistics()
        {
            League league = Competition.GameSession;
            foreach (Player player in league.Players)
            {
                if (player.SeasonStats == null || player.SeasonStats.Games == 0)
                    player.SeasonStats = new PlayerStats(league.CurrentSeason()) { Team = player.TeamID };
                if (player.PlayoffStats == null || player.PlayoffStats.Games == 0)
                    player.PlayoffStats = new PlayerStats(league.CurrentSeason()) { Team = player.TeamID };
            }
        }

        /// <summary>
        /// Checks the contract of one rostered player, picked at random, against the league's
        /// rules: at least one year, at a salary from his minimum to the league maximum.
        /// </summary>
        public void ConductRandomContractCheck()
        {
            League league = Competition.GameSession;
            var players = league.Players.ToList();
            if (players.Count == 0)
                return;
            Player player = players[ArrayFactory.RandomInt(0, players.Count - 1)];
            player.ContractYears = Math.Max(1, player.ContractYears);
            player.Salary = Math.Max(Math.Min(player.Salary, league.MaximumSalary()), league.MinimumSalary(player));
        }
    }
}
