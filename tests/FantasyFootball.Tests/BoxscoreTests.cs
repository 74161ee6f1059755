using System.Collections.Generic;
using System.Linq;
using FantasyFootball;
using Xunit;

namespace FantasyFootball.Tests
{
    public class BoxscoreTests
    {
        [Fact]
        public void RecordStatsKeepsEachPlayersLinesOfThatGame()
        {
            var league = League.CreateLeague("18 teams, 14 games");
            var game = league.Schedule().GetGames()[0];
            var passer = game.HomeTeam.Players[0];
            var runner = game.AwayTeam.Players[0];
            passer.GameStats = new PlayerStats { PassingCompletions = 3, PassingAttempts = 4, PassingYards = 50, PassingTouchdowns = 1 };
            runner.GameStats = new PlayerStats { RushingAttempts = 3, RushingYards = 10, LongestRun = 7, Penalties = 1, PenaltyYards = 5 };
            game.RecordStats();
            passer.GameStats.PassingYards += 20;

            var pass = Assert.Single(game.BoxscorePassing);
            Assert.Equal(new object[] { passer.PlayerID, 3, 4, 50, 12.5, 1 }, new object[] { pass.id, pass.Completions, pass.Attempts, pass.Yards, pass.Average, pass.Touchdowns });
            var run = Assert.Single(game.BoxscoreRushing);
            Assert.Equal(new object[] { runner.PlayerID, 3, 10, 3.3, 7 }, new object[] { run.id, run.RushingAttempts, run.RushingYards, run.RushingAverage, run.LongestRun });
            Assert.Equal(new[] { runner.PlayerID }, game.BoxscoreOther.Select(o => o.id));
            Assert.Empty(game.BoxscoreReceiving);
        }

        [Fact]
        public void CareerPageHasATableForEachCategoryHePlayedIn()
        {
            var league = League.CreateLeague("18 teams, 14 games");
            var team = league.Teams()[1];
            var player = team.Players[0];
            player.StatsCollection = new List<PlayerStats>
            {
                new PlayerStats(1) { Team = team.TeamID, Games = 2, RushingAttempts = 3, RushingYards = 10 },
                new PlayerStats(2) { Games = 1, RushingAttempts = 1, RushingYards = 5 },
            };
            player.CareerStats = new PlayerStats { Games = 3, RushingAttempts = 4, RushingYards = 15 };

            string page = player.CareerStatsPage(false);

            string cell = StringTable.iwi(-702548422);
            Assert.Contains(StringTable.iwi(-702700373), page);
            Assert.DoesNotContain(StringTable.iwi(-702700706), page);
            Assert.Contains(StringTable.iwi(-702549443) + "1" + cell + team.Abbreviation.ToUpper() + cell + "2" + cell + "0" + cell + "3" + cell + "10" + cell + "3.3", page);
            Assert.Contains(StringTable.iwi(-702549443) + "2" + cell + StringTable.iwi(-702632231) + cell, page);
            Assert.Contains(StringTable.iwi(-702700401) + "3" + cell + "0" + cell + "4" + cell + "15" + cell + "3.8", page);
        }
    }
}
