/*
 * Checks game simulation through a league week and through single games: the standings after a
 * week, which side kicks off the second half, and how each overtime format ends. PlayUntilOvertime
 * builds two teams that score mostly through their kickers, and replays that matchup until a game
 * meets a given ending.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FantasyFootball;
using FantasyFootball.Enums;
using Xunit;

namespace FantasyFootball.Tests
{
    public class GameTests
    {
        [Fact]
        public void PlayWeekPlaysTheWeeksGamesAndAppliesEachResultToTheStandings()
        {
            var league = League.CreateLeague("18 teams, 14 games");
            var games = league.PlayWeek();
            // Only week 1's games are played, and the current week moves on to 2.
            Assert.Equal(league.Schedule().GetGames().Count(g => g.WeekNumber == 1), games.Count);
            Assert.Equal(2, league.CurrentWeek());
            foreach (var game in games)
            {
                var home = game.HomeTeam.SeasonStats;
                Assert.True(game.Simmed);
                // In a new league this is each home team's only game, so its season totals equal
                // this game's numbers.
                Assert.Equal(game.HomeScore, home.PointsFor);
                Assert.Equal(game.AwayScore, home.PointsAgainst);
                // This is the sign of the margin: a 24-17 win gives 1 = 1 win - 0 losses, and a
                // tie gives 0.
                Assert.Equal(Math.Sign(game.HomeScore - game.AwayScore), home.Wins - home.Losses);
                Assert.Equal(game.HomeScore == game.AwayScore ? 1 : 0, home.Ties);
                // The away players have played only this game, so their season rushing yards are
                // what the home team allowed.
                Assert.Equal(game.AwayTeam.Players.Sum(p => p.SeasonStats.RushingYards), home.RushingYardsAgainst);
                Assert.Equal(0, game.HomeTeam.PlayoffStats.Games + game.HomeTeam.Players.Sum(p => p.PlayoffStats.Games));
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void TheOtherSideKicksOffTheSecondHalfWhateverTheTossChoice(bool simulateGame2)
        {
            var league = League.CreateLeague("18 teams, 14 games");
            Team home = league.Teams()[0], away = league.Teams()[1];
            // Renaming the away kickers keeps the two sides' kickoff lines apart, even if both
            // kickers have the same last name.
            foreach (var kicker in away.Players.Where(p => p.Position == Position.K))
                kicker.LastName = "Visitor";
            // The kickoff line that opens the quarter names the kicking side's kicker.
            string KickoffOf(Game game, int quarter) => game.GamePlayData.First(d => d.Messages.Any(m => m.StartsWith("Q" + quarter + " 15:00")))
                .Messages.First(m => m.StartsWith("Kickoff by ")).Split(',')[0];
            var choices = new HashSet<KickoffKind>();
            // Games are replayed until three different coin-toss choices have been seen, and each
            // game is checked along the way.
            while (choices.Count < 3)
            {
                var game = new Game(home, away, GameType.Exhibition, 1);
                if (simulateGame2)
                {
                    Competition.drq = new frmGameSimulation(game);
                    PlayResolver.SimulateGame2(game);
                }
                else
                    PlayResolver.SimulateGame(game);
                choices.Add(PlayResolver.CoinTossChoice);
                // The first and third quarters must open with kickoffs by different kickers.
                Assert.NotEqual(KickoffOf(game, 1), KickoffOf(game, 3));
            }
        }

        /// <summary>
        /// Plays games between two teams whose offenses can hardly move the ball (kickers of the
        /// given Strength) until one goes to overtime and ends as asked.
        /// </summary>
        private static Game PlayUntilOvertime(GameType type, int kickerStrength, Action<League> format, Func<Game, bool> until)
        {
            var league = League.CreateLeague("18 teams, 14 games");
            format(league);
            var home = league.Teams()[0];
            var away = league.Teams()[1];
            foreach (var player in home.Players.Concat(away.Players))
            {
                // Every position up to C, in the Position enum's order, loses its speed and
                // intelligence; the others keep theirs.
                player.Speed = player.Position <= Position.C ? 0 : player.Speed;
                player.Attributes.Intelligence = player.Position <= Position.C ? 0 : player.Attributes.Intelligence;
                player.Attributes.Strength = player.Position == Position.K ? kickerStrength : player.Attributes.Strength;
            }
            // At most 200 games are tried. Each game is new, but the two teams and their stats
            // carry over from one game to the next.
            for (int n = 0; n < 200; n++)
            {
                var game = new Game(home, away, type, 1);
                PlayResolver.SimulateGame(game);
                if (game.Overtime && until(game))
                    return game;
            }
            throw new Exception("no game went to overtime and ended as asked");
        }

        [Fact]
        public void EachOvertimeFormatDecidesOrLeavesATieAsItsCommentsSay()
        {
            // Kickers who never miss score on every possession, so regulation often ends level.
            foreach (var format in new[] { OvertimeFormat.SuddenDeath, OvertimeFormat.ModifiedSuddenDeath, OvertimeFormat.UnlimitedExtraQuarters })
            {
                // These are playoff games with kickers of Strength 1000, and each format must end
                // the overtime with a winner.
                var game = PlayUntilOvertime(GameType.Playoffs, 1000, league => league.LeaguePlayoffOvertimeFormat = format, g => true);
                Assert.NotEqual(game.HomeScore, game.AwayScore);
            }
            // With OneExtraQuarter in the regular season, the test waits for a game that is still
            // level after overtime.
            var tied = PlayUntilOvertime(GameType.RegularSeason, 60, league => league.LeagueOvertimeFormat = OvertimeFormat.OneExtraQuarter, g => g.HomeScore == g.AwayScore);
            // The loop returns at the first tie, so no earlier game in it added a tie and both tie
            // counts are exactly 1.
            Assert.Equal(1, tied.HomeTeam.SeasonStats.Ties);
            Assert.Equal(1, tied.AwayTeam.VersusTeamTies[tied.HomeTeamID]);
        }
    }
}
