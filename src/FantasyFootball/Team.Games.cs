using System.Collections.Generic;

namespace FantasyFootball
{
    /// <summary>What a team takes into its games and keeps from them.</summary>
    public partial class Team
    {
        /// <summary>The plays it calls, offensive and defensive.</summary>
        public List<Play> Playbook;
        /// <summary>Its results against each opponent, by the opponent's id.</summary>
        public Dictionary<int, int> VersusTeamWins = new Dictionary<int, int>();
        public Dictionary<int, int> VersusTeamLosses = new Dictionary<int, int>();
        public Dictionary<int, int> VersusTeamTies = new Dictionary<int, int>();
        public Dictionary<int, int> VersusTeamPlayoffWins = new Dictionary<int, int>();
        public Dictionary<int, int> VersusTeamPlayoffLosses = new Dictionary<int, int>();

        /// <summary>Every player the team holds.</summary>
        public IEnumerable<Player> AllPlayers => Players;

        /// <summary>Adds a player's game to the team's season totals; the team's record is kept apart.</summary>
        public void AddGameToSeason(PlayerStats game) => SeasonStats.Add(game, false);

        public void AddGameToPlayoffs(PlayerStats game) => PlayoffStats.Add(game, false);
    }
}
