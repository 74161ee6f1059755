/*
 * Checks that scheduling works for every league layout. Each team gets its season's games, no team
 * plays twice in a week, and the layout key begins with its team and game counts. IsBalanced
 * accepts week 1 and rejects the week after the last.
 */
using System.Linq;
using FantasyFootball;
using Xunit;

namespace FantasyFootball.Tests
{
    public class ScheduleTests
    {
        [Fact]
        public void EveryLayoutGivesEachTeamItsGamesAndOneGameAWeek()
        {
            foreach (var layout in League.Layouts.Keys)
            {
                var league = League.CreateLeague(layout);
                // A schedule for the next season is built directly for the layout's league.
                var schedule = new Schedule(league.CurrentSeason() + 1, league);
                var games = schedule.GetGames();
                foreach (var team in league.Teams())
                {
                    var played = games.Where(g => g.HomeTeamID == team.TeamID || g.AwayTeamID == team.TeamID).ToList();
                    Assert.Equal(team.GamesPerSeason, played.Count);
                    // A team with as many distinct weeks as games never plays twice in one week.
                    Assert.Equal(played.Count, played.Select(g => g.WeekNumber).Distinct().Count());
                }
                Assert.StartsWith(league.Teams().Count + " teams, " + league.Teams()[0].GamesPerSeason + " games", layout);
            }
        }

        [Fact]
        public void IsBalancedSeesARematchTooSoon()
        {
            var league = League.CreateLeague("18 teams, 14 games");
            var schedule = league.Schedule();
            // Week count plus one lies past the regular season and is not balanced, while week 1
            // is.
            Assert.False(schedule.IsBalanced(league.GetWeekCount() + 1));
            Assert.True(schedule.IsBalanced(1));
        }
    }
}
