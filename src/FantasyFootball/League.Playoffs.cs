using System.Collections.Generic;
using System.Linq;

namespace FantasyFootball
{
    /// <summary>The playoffs: the seeds of each conference and the rounds made from the results so far.</summary>
    public sealed partial class League
    {
        /// <summary>The playoff seeds' places in a conference's bracket of eight, seed 1 meeting seed 8 first.</summary>
        private static readonly int[] BracketSeeds = { 1, 8, 4, 5, 2, 7, 3, 6 };

        /// <summary>Each round pairs the best seed left with the worst, instead of keeping the bracket as drawn.</summary>
        public bool ReseedPlayoffs { get => _ReseedPlayoffs; set => _ReseedPlayoffs = value; }

        /// <summary>The regular season's share of games won, a tie counting half.</summary>
        private static double WinPercentage(Team team) =>
            team.SeasonStats.Games == 0 ? 0 : (team.SeasonStats.Wins + team.SeasonStats.Ties / 2.0) / team.SeasonStats.Games;

        /// <summary>The teams ranked by regular-season record, then by point difference.</summary>
        private static IEnumerable<Team> ByRecord(IEnumerable<Team> teams) =>
            teams.OrderByDescending(WinPercentage).ThenByDescending(t => t.SeasonStats.PointsFor - t.SeasonStats.PointsAgainst);

        /// <summary>The conference's playoff teams, best seed first.</summary>
        public List<Team> PlayoffSeeds(Conference conference, int seeds) =>
            ByRecord(teams.Where(t => t.Conference == conference.ConferenceName)).Take(seeds).ToList();

        /// <summary>
        /// The playoff games still to be played: the round made last while any of its games is
        /// unplayed, otherwise the next round, made from the results so far. Empty before the
        /// regular season's games are all played, and after the final.
        /// </summary>
        public List<Game> PlayoffGames()
        {
            var store = Schedule().PendingGames();
            var made = store.Where(g => g != null).ToList();
            var unplayed = made.Where(g => !g.Simmed).ToList();
            if (unplayed.Count > 0)
                return unplayed;
            if (Schedule().GetGames().Any(g => !g.Simmed) || made.Any(g => g.PlayoffGameType == Enums.PlayoffGameType.LeagueChampionship))
                return new List<Game>();
            var losers = new HashSet<int>(made.Select(g => g.HomeScore > g.AwayScore ? g.AwayTeamID : g.HomeTeamID));
            int seeds = (store.Length + 1) / 2;
            // The round being made: its games are played in the week after the last round's.
            _PlayoffRound = made.Select(g => g.WeekNumber).Distinct().Count() + 1;
            var games = new List<Game>();
            var champions = new List<Team>();
            foreach (var conference in GetConferences())
            {
                var seeded = PlayoffSeeds(conference, seeds);
                var line = BracketSeeds.Select(s => s <= seeds ? seeded[s - 1] : null).ToList();
                while (line.Count > 1)
                {
                    if (_ReseedPlayoffs && line.Count == 4)
                    {
                        var left = line.OrderBy(seeded.IndexOf).ToList();
                        line = new List<Team> { left[0], left[3], left[1], left[2] };
                    }
                    var pairs = Enumerable.Range(0, line.Count / 2).Select(i => line.Skip(2 * i).Take(2).ToList()).ToList();
                    var round = pairs.Where(p => p[1] != null && !losers.Contains(p[0].TeamID) && !losers.Contains(p[1].TeamID)).ToList();
                    if (round.Count > 0)
                    {
                        var type = line.Count == 8 ? Enums.PlayoffGameType.WildCard : line.Count == 4 ? Enums.PlayoffGameType.DivisionChampionship : Enums.PlayoffGameType.ConferenceChampionship;
                        games.AddRange(round.Select(p => p.OrderBy(seeded.IndexOf).ToList()).Select(p => new Game(p[0], p[1], Enums.GameType.Playoffs, weekcount + _PlayoffRound) { PlayoffGameType = type }));
                        break;
                    }
                    line = pairs.Select(p => p[1] == null || losers.Contains(p[1].TeamID) ? p[0] : p[1]).ToList();
                }
                champions.Add(line[0]);
            }
            if (games.Count == 0)
            {
                var finalists = ByRecord(champions).ToList();
                games.Add(new Game(finalists[0], finalists[1], Enums.GameType.Playoffs, weekcount + _PlayoffRound) { PlayoffGameType = Enums.PlayoffGameType.LeagueChampionship });
            }
            int slot = made.Count;
            foreach (var game in games)
                store[slot++] = game;
            return games;
        }
    }
}
