/*
 * Tests league reports on a new 18-team league that each test creates through the field
 * initializer. Tests alter a few players' season or career stats, or Speed, in the first
 * conference. They then check GetRankedPlayers for report order and qualification, and
 * BuildStatTable for rows, columns and the qualifying bars. The last test checks that
 * ResetSeasonStatistics zeroes player and team season stats.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using FantasyFootball;
using Xunit;

namespace FantasyFootball.Tests
{
    public class ReportsTests
    {
        private readonly League league = League.CreateLeague("18 teams, 14 games");
        private Conference Conference => league.GetConferences()[0];
        /// <summary>
        /// Players is rebuilt on every read, in league order, from the first conference, which is
        /// also passed to the reports.
        /// </summary>
        private List<Player> Players => league.Players.Where(p => p.Conference == Conference.ConferenceName).ToList();

        /// <summary>
        /// Ids reads the PlayerID column in row order, so the asserts below also check each table's
        /// sort.
        /// </summary>
        private List<int> Ids(DataTable table) => table.Rows.Cast<DataRow>().Select(r => (int)r["PlayerID"]).ToList();

        [Fact]
        public void RankedPlayersListTheConferenceByTheReport()
        {
            var players = Players;
            players[3].SeasonStats.RushingYards = 120;
            players[5].SeasonStats.RushingYards = 80;
            // A report name with a trailing colon ranks the same as one without it, as a later
            // test checks. The ranking lists the whole conference, not just those with yards.
            var ranked = league.GetRankedPlayers(Localization.Stats.Rushing + ":", false, Conference);
            Assert.Equal(players.Count, ranked.Count);
            Assert.Equal(new[] { players[3], players[5] }, ranked.Take(2));
        }

        [Fact]
        public void StatTableGivesEachPlayerARowOfHisGroupsStatistics()
        {
            var back = Players[0];
            back.SeasonStats.RushingAttempts = 20;
            back.SeasonStats.RushingYards = 90;
            back.CareerStats.RushingYards = 400;
            // With team 0 and the season flag false, the table has one row per conference player,
            // built from season stats.
            var season = league.BuildStatTable("Runningback", 0, false, "Runningback", false, null, false, false, Conference);
            var row = season.Rows.Cast<DataRow>().Single(r => (int)r["PlayerID"] == back.PlayerID);
            Assert.Equal(Players.Count, season.Rows.Count);
            // Yds/Att. is derived: 90 yards over 20 attempts gives 4.5.
            Assert.Equal(new object[] { 20, 90, 4.5 }, new[] { row["Rushing Att."], row["Rushing Yds"], row["Yds/Att."] });

            // With a team id, career stats and the active-roster filter, the rows are that team's
            // players, with career yards of 400 instead of the season's 90.
            var career = league.BuildStatTable("Runningback", back.TeamID, true, "Runningback", false, "Active Rosters Only", false, false, Conference);
            Assert.Equal(back.Team.Players.Select(p => p.PlayerID).OrderBy(i => i), Ids(career).OrderBy(i => i));
            Assert.Equal(400, career.Rows.Cast<DataRow>().Single(r => (int)r["PlayerID"] == back.PlayerID)["Rushing Yds"]);

            // With no conference, both paths take the players of every conference.
            Assert.Equal(league.Players.Count, league.BuildStatTable("Runningback", 0, false, "Runningback", false, null, false, false, null).Rows.Count);
            Assert.Equal(back.Team.Players.Count, league.BuildStatTable("Runningback", back.TeamID, true, "Runningback", false, null, false, false, null).Rows.Count);
        }

        [Fact]
        public void BothFormsOfAReportRankByItsOwnValue()
        {
            var players = Players;
            players[0].Speed = 120;
            players[1].SeasonStats.PassingYards = 300;
            players[2].SeasonStats.RushingYards = 100;
            players[3].SeasonStats.Sacks = 5;
            players[4].SeasonStats.Tackles = 9;
            var leaders = new Dictionary<string, Player> { [Localization.Stats.Speed] = players[0], [Localization.Stats.Passing] = players[1],
                [Localization.Stats.Rushing] = players[2], [Localization.Stats.Sacks] = players[3], [Localization.Stats.Tackles] = players[4] };
            foreach (var report in leaders)
            {
                // Each report ranks by its own value, so the single player raised for that value
                // comes first.
                Assert.Same(report.Value, league.GetRankedPlayers(report.Key, false, Conference)[0]);
                Assert.Same(report.Value, league.GetRankedPlayers(report.Key + ":", false, Conference)[0]);
            }
            var names = Players.Select(p => p.PlayerName).OrderBy(n => n);
            // The alphabetical report orders by PlayerName, in both forms of the name.
            Assert.Equal(names, league.GetRankedPlayers(Localization.Stats.Alphabetically, false, Conference).Select(p => p.PlayerName));
            Assert.Equal(names, league.GetRankedPlayers(Localization.Stats.Alphabetically + ":", false, Conference).Select(p => p.PlayerName));
        }

        [Fact]
        public void QualifiedBarsDropPlayersUnderThem()
        {
            var players = Players;
            // The best has 10 rushes: the bar is 6, and a player must run more than that.
            players[0].SeasonStats.RushingAttempts = 10;
            players[1].SeasonStats.RushingAttempts = 7;
            players[2].SeasonStats.RushingAttempts = 6;
            // Passing true for qualified applies the bars; the table lists the qualifying backs in
            // rank order.
            var table = league.BuildStatTable("Runningback", 0, false, null, true, null, false, false, Conference);
            Assert.Equal(new[] { players[0].PlayerID, players[1].PlayerID }, Ids(table));

            // A quarterback qualifies with 14 attempts a game played.
            players[0].SeasonStats.Games = players[1].SeasonStats.Games = 2;
            players[0].SeasonStats.PassingAttempts = 28;
            players[1].SeasonStats.PassingAttempts = 27;
            // A 28-attempt passer over 2 games averages 14 a game and qualifies, while 27
            // attempts, 13.5 a game, does not.
            Assert.Equal(new[] { players[0].PlayerID }, Ids(league.BuildStatTable("Quarterback", 0, false, null, true, null, false, false, Conference)));
        }

        [Fact]
        public void ThePasserQualifierDropsPassersUnderSixtyFivePercentOfTheMostAttempts()
        {
            var players = Players;
            // 65% of 40 attempts is 26: 25 attempts do not qualify, however good the rating.
            players[0].SeasonStats.PassingAttempts = 40;
            players[0].SeasonStats.PassingCompletions = 20;
            players[0].SeasonStats.PassingYards = 240;
            players[1].SeasonStats.PassingAttempts = 25;
            players[1].SeasonStats.PassingCompletions = 20;
            players[1].SeasonStats.PassingYards = 300;
            players[2].SeasonStats.PassingAttempts = 26;
            // Without qualification the 25-attempt passer leads on rating, but with it he drops
            // out and leaves the 40-attempt passer ahead of the one with 26 attempts and no
            // completions.
            foreach (var report in new[] { Localization.Stats.Passer, Localization.Stats.Passer + ":" })
            {
                Assert.Same(players[1], league.GetRankedPlayers(report, false, Conference)[0]);
                Assert.Equal(new[] { players[0], players[2] }, league.GetRankedPlayers(report, true, Conference));
            }
        }

        [Fact]
        public void ResetSeasonStatisticsZeroesPlayersAndTeams()
        {
            Players[0].SeasonStats.RushingYards = 80;
            // A team's season stats are replaced outright here, so the reset must reach team stats
            // as well as players.
            league.Teams()[0].SeasonStats = new PlayerStats(league.CurrentSeason()) { Wins = 3 };
            league.ResetSeasonStatistics();
            Assert.Equal(0, Players[0].SeasonStats.RushingYards);
            Assert.Equal(0, league.Teams()[0].SeasonStats.Wins);
        }
    }
}
