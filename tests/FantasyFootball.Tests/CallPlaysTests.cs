/*
 * Checks that SimulateGame2 plays a game whose calls come from the simulation form. A WinForms
 * timer stands in for the user and clicks CallPlay with the first listed play on each tick while
 * the game runs.
 */
using System.Linq;
using System.Windows.Forms;
using FantasyFootball;
using Xunit;

namespace FantasyFootball.Tests
{
    public class CallPlaysTests
    {
        [Fact]
        public void SimulateGame2PlaysTheGameWithThePicksMadeInTheForm()
        {
            var league = League.CreateLeague("18 teams, 14 games");
            var team = league.Teams().First(t => !t.CPURun);
            var game = league.Schedule().GetGames().First(g => g.HomeTeam == team || g.AwayTeam == team);
            team.CallPlays = true;
            var form = new frmGameSimulation(game);
            Competition.drq = form;
            int picks = 0;
            var timer = new Timer { Interval = 1 };
            // The user always calls the first play listed: a dive on offense, so his team never passes.
            timer.Tick += (s, e) =>
            {
                // The tick is skipped while form.hqr() returns a value or no plays are listed yet,
                // so a click happens only when there is a play to pick.
                if (form.hqr() != null || form.Plays.Items.Count == 0)
                    return;
                form.Plays.SelectedIndex = 0;
                form.CallPlay.PerformClick();
                picks++;
            };
            form.Show();
            timer.Start();
            // The test relies on the timer's ticks running during SimulateGame2; otherwise picks
            // would stay 0 and the first assertion would fail.
            PlayResolver.SimulateGame2(game);
            timer.Stop();

            Assert.True(game.Simmed && picks > 20);
            // Exactly one result, a win, loss or tie, is added to the team's record.
            Assert.Equal(1, team.SeasonStats.Wins + team.SeasonStats.Losses + team.SeasonStats.Ties);
            Assert.Equal(0, team.Players.Sum(p => p.GameStats.PassingAttempts));
            Assert.True(team.Players.Sum(p => p.GameStats.RushingAttempts) > 0);
            // CallPlays must be cleared again once the game is over.
            Assert.False(team.CallPlays);
        }
    }
}
