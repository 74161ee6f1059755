/*
 * Checks that a simulated game's boxscore lines agree with the players' game statistics, and that
 * a player's career page lays out one row per season and a career row. Both tests build a fresh
 * league of the 18-team, 14-game layout; the first simulates the schedule's first game, and the
 * second writes season and career stats by hand.
 */
using System.Collections.Generic;
using System.Linq;
using FantasyFootball;
using Xunit;

namespace FantasyFootball.Tests
{
    public class BoxscoreTests
    {
        [Fact]
        public void RecordStatsKeepsEachPlayersLinesOfTheSimulatedGame()
        {
            var league = League.CreateLeague("18 teams, 14 games");
            var game = league.Schedule().GetGames()[0];
            PlayResolver.SimulateGame(game);
            var players = game.HomeTeam.Players.Concat(game.AwayTeam.Players).ToList();

            // The passing lines must be exactly the players with a pass attempt, in roster order,
            // home players first and then away players.
            Assert.Equal(players.Where(p => p.GameStats.PassingAttempts > 0).Select(p => p.PlayerID), game.BoxscorePassing.Select(r => r.id));
            Assert.NotEmpty(game.BoxscoreRushing);
            foreach (var line in game.BoxscoreRushing)
            {
                // Single fails the test if a line's id matches no player, or more than one.
                var stats = players.Single(p => p.PlayerID == line.id).GameStats;
                Assert.Equal(new object[] { stats.RushingAttempts, stats.RushingYards, stats.RushingAverage, stats.LongestRun },
                    new object[] { line.RushingAttempts, line.RushingYards, line.RushingAverage, line.LongestRun });
            }
            var passer = players.Single(p => p.PlayerID == game.BoxscorePassing[0].id);
            int yards = passer.GameStats.PassingYards;
            // Changing the player's stats after the game must leave the line's yards as they were,
            // which shows the lines hold their own values.
            passer.GameStats.PassingYards += 20;
            Assert.Equal(yards, game.BoxscorePassing[0].Yards);
        }

        [Fact]
        public void CareerPageHasATableForEachCategoryHePlayedIn()
        {
            var league = League.CreateLeague("18 teams, 14 games");
            var team = league.Teams()[1];
            var player = team.Players[0];
            // Two seasons are set up: the first with the team set, the second with no team, which
            // the page shows with a separate string.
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
            // In the season 1 row, 10 yards on 3 carries is printed as 3.3, and the team shows as
            // its upper-case abbreviation.
            Assert.Contains(StringTable.iwi(-702549443) + "1" + cell + team.Abbreviation.ToUpper() + cell + "2" + cell + "0" + cell + "3" + cell + "10" + cell + "3.3", page);
            Assert.Contains(StringTable.iwi(-702549443) + "2" + cell + StringTable.iwi(-702632231) + cell, page);
            // In the career row, 15 yards on 4 carries is 3.75, printed as 3.8.
            Assert.Contains(StringTable.iwi(-702700401) + "3" + cell + "0" + cell + "4" + cell + "15" + cell + "3.8", page);
        }
    }
}
