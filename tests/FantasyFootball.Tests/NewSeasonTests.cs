/*
 * Checks what AdvanceToNewSeason changes in a league: the season number and new schedule, the
 * shift of cut salaries, the draft picks, player ages and contracts, the human team's expiring
 * contracts, and a traded pick carried into later seasons. Each test builds its own league and
 * then advances it once or twice.
 */
using System.Linq;
using FantasyFootball;
using Xunit;

namespace FantasyFootball.Tests
{
    public class NewSeasonTests
    {
        [Fact]
        public void AdvanceToNewSeasonStartsTheNextSeason()
        {
            var league = League.CreateLeague("28 teams, 14 games");
            int season = league.CurrentSeason();
            var team = league.Teams()[5];
            team.CutSalaries = new double[] { 5, 3, 2, 0, 0, 0, 0 };
            var ages = league.PlayersForSale().ToDictionary(p => p.PlayerID, p => p.Age);

            league.AdvanceToNewSeason();

            Assert.Equal(season + 1, league.CurrentSeason());
            Assert.Equal(season + 1, league.Schedule().Year);
            // 28 teams playing 14 games each gives 28 × 14 / 2 = 196 games.
            Assert.Equal(196, league.Schedule().GetGames().Count);
            Assert.Equal(Enums.LeagueState.StaffSigningWeek1, league.GetLeagueState());
            // Each cut salary moves one season forward: {5, 3, 2, 0, ...} becomes {3, 2, 0, ...},
            // with a 0 added at the end.
            Assert.Equal(new double[] { 3, 2, 0, 0, 0, 0, 0 }, team.CutSalaries);
            // DraftYear × 10 + Round gives one number per year and round while rounds stay below
            // 10. Each team needs 4 years × 7 rounds = 28 of them.
            Assert.All(league.Teams(), t => Assert.Equal(4 * 7, t.DraftPicks.Select(d => d.DraftYear * 10 + d.Round).Distinct().Count()));
            Assert.All(league.PlayersForSale(), p => Assert.Equal(ages[p.PlayerID] + 1, p.Age));
            Assert.All(league.PlayersForSale(), p => Assert.True(p.ContractYears > 0));
        }

        [Fact]
        public void AHumanTeamsExpiredPlayerGoesToFreeAgencyUnlessFranchiseTagged()
        {
            var league = League.CreateLeague("18 teams, 14 games");
            var team = league.GetTeam(1);
            Player tagged = team.Players[0], released = team.Players[1];
            // Both players get one contract year left, age 26 and 16 career games, so they differ
            // only in the franchise tag.
            foreach (var p in new[] { tagged, released })
            {
                p.ContractYears = 1;
                p.Age = 26;
                p.CareerStats.Games = 16;
            }
            tagged.FranchiseTag = true;
            double salary = tagged.Salary;

            league.AdvanceToNewSeason();

            Assert.Contains(tagged, team.Players);
            Assert.Equal(1, tagged.ContractYears);
            // The tagged player's salary must rise by at least 20%.
            Assert.True(tagged.Salary >= salary * 1.2);
            Assert.Contains(team.Messages, m => m.PlayerID == tagged.PlayerID && m.Subtype == Enums.MessageSubType.ContractExtension);
            Assert.DoesNotContain(released, team.Players);
            Assert.Contains(released, league.FreeAgents());
            Assert.Equal(0, released.TeamID);
            // The released player keeps a link to team 1 as his previous team.
            Assert.Equal(1, released.PreviousTeamID);
        }

        [Fact]
        public void AMissingDraftPickIsCreatedOnce()
        {
            var league = League.CreateLeague("18 teams, 14 games");
            league.AdvanceToNewSeason();
            int season = league.CurrentSeason();
            Team from = league.GetTeam(3), to = league.GetTeam(2);
            // A first-round pick two drafts ahead moves from team 3 to team 2 before the next
            // advance.
            var traded = from.DraftPicks.Single(d => d.DraftYear == season + 2 && d.Round == 1);
            from.DraftPicks.Remove(traded);
            to.DraftPicks.Add(traded);

            league.AdvanceToNewSeason();

            var picks = league.Teams().SelectMany(t => t.DraftPicks).ToList();
            // The total is teams × 7 rounds × 5 years, so the traded pick is not made again for
            // team 3.
            Assert.Equal(league.Teams().Count * 7 * 5, picks.Count);
            Assert.DoesNotContain(from.DraftPicks, d => d.DraftYear == season + 2 && d.Round == 1);
            Assert.Equal(2, to.DraftPicks.Count(d => d.DraftYear == season + 2 && d.Round == 1));
            // No two picks share the same year, round and ActualTeam.
            Assert.Equal(picks.Count, picks.Select(d => (d.DraftYear, d.Round, d.ActualTeam)).Distinct().Count());
        }
    }
}
