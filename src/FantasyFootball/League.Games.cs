using System.Collections.Generic;
using System.Linq;

namespace FantasyFootball
{
    /// <summary>The league's settings and lists for playing games, and its week.</summary>
    public sealed partial class League
    {
        /// <summary>Long plays of the season, kept for watching again.</summary>
        private List<PlayData> playstowatch = new List<PlayData>();

        /// <summary>Games are played without keeping the players' moves for the replay.</summary>
        public bool IsFastSim() => _DisablePlayDisplay;

        public Enums.LeagueType GetLeagueType() => m_LeagueType;

        public List<PlayData> GetPlaysToWatch() => playstowatch;
        public List<PlayData> GetBigPlays() => GetPlaysToWatch();

        /// <summary>The overtime of a game that may end in a tie.</summary>
        public Enums.OvertimeFormat LeagueOvertimeFormat { get => _LeagueOvertimeFormat; set => _LeagueOvertimeFormat = value; }
        /// <summary>The overtime of a game that must be decided (the playoffs).</summary>
        public Enums.OvertimeFormat LeaguePlayoffOvertimeFormat { get => _LeaguePlayoffOvertimeFormat; set => _LeaguePlayoffOvertimeFormat = value; }
        public Enums.OvertimeFormat obm() => LeagueOvertimeFormat;
        public Enums.OvertimeFormat obo() => LeaguePlayoffOvertimeFormat;

        /// <summary>The try after a touchdown is kicked from the 15 instead of the 2.</summary>
        public bool NewXPRules() => m_NewXPRules;

        public string ChampionshipGameName() => _ChampionshipGameName ?? "Championship Game";
        public string nzs() => ChampionshipGameName();

        /// <summary>The league-wide records.</summary>
        public Records LeagueRecords() => m_Records ?? (m_Records = new Records());
        public Records off() => LeagueRecords();

        /// <summary>The current season's schedule, which keeps its champion.</summary>
        public Schedule oif() => Schedule();

        /// <summary>The player with this id, on a roster or a free agent, or null.</summary>
        public Player GetPlayer(int playerId) => Players.Concat(freeagents).FirstOrDefault(p => p.PlayerID == playerId);
        public Player ohg(int playerId) => GetPlayer(playerId);

        /// <summary>The team with this name, or null.</summary>
        public Team GetTeamByName(string teamName) => teams.FirstOrDefault(t => t.TeamName == teamName);
        public Team ogw(string teamName) => GetTeamByName(teamName);

        /// <summary>The week of the season to be played next.</summary>
        public int CurrentWeek() => mostrecentweekprocessed + 1;
        public int ojm() => CurrentWeek();

        /// <summary>
        /// Plays every unplayed game of the current week and moves on to the next week, or, once
        /// the regular season is played, the playoff round; the games it played.
        /// </summary>
        public List<Game> PlayWeek()
        {
            var games = Schedule().GetGames().Where(g => g.WeekNumber == CurrentWeek() && !g.Simmed).ToList();
            if (games.Count == 0)
                games = PlayoffGames();
            foreach (var game in games)
                PlayResolver.SimulateGame(game);
            if (CurrentWeek() <= weekcount)
                mostrecentweekprocessed += 1;
            return games;
        }
    }
}
