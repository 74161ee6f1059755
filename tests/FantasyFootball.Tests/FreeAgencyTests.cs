/*
 * Runs the free agency phase both directly and through the main window's menu action. It checks
 * the signings, the state after each day, and what happens to a human team's bids. The regular
 * days run from FreeAgencyDay1 to day 5 and then reach TrainingCamps. After a new season, the
 * pre-draft days end in Scouting before the regular days start.
 */
using System.Linq;
using FantasyFootball;
using FantasyFootball.Enums;
using Xunit;

namespace FantasyFootball.Tests
{
    public class FreeAgencyTests
    {
        [Fact]
        public void FreeAgencyDaysSignPlayersAndEndInTrainingCamps()
        {
            var league = League.CreateLeague("18 teams, 14 games");
            // A new league starts on the first free agency day, so the phase can run without
            // setting the state.
            Assert.Equal(LeagueState.FreeAgencyDay1, league.GetLeagueState());
            var pool = league.FreeAgents().ToList();
            league.RunFreeAgencyPhase();
            // Players from the earlier snapshot who now have a team are the ones signed on this
            // day.
            var signed = pool.Where(p => p.TeamID != 0).ToList();
            Assert.NotEmpty(signed);
            // A signing must put the player on his new team's roster and take him out of the pool.
            Assert.All(signed, p => Assert.Contains(p, p.Team.Players));
            Assert.All(signed, p => Assert.DoesNotContain(p, league.FreeAgents()));
            // Years follow the offer: a good offer buys more than one year of a player from 25 to 30
            // who asks no extra year for security.
            Assert.Contains(signed, p => p.Age >= 25 && p.Age <= 30 && p.Personality.Security <= 70 && p.ContractYears > 1);
            Assert.Contains(league.GetTeam(signed[0].TeamID).Messages, m => m.Subtype == MessageSubType.FreeAgentSigning);
            Assert.Contains(league.NewsArticles(), a => a.Type == NewsMessageType.TeamNews);
            Assert.Equal(LeagueState.FreeAgencyDay2, league.GetLeagueState());
            // These are days 2 to 5, so five phases in all lead to training camps.
            for (int day = 2; day <= 5; day++)
                league.RunFreeAgencyPhase();
            Assert.Equal(LeagueState.TrainingCamps, league.GetLeagueState());
        }

        [Fact]
        public void AfterANewSeasonTheItemRunsThePreDraftDaysThenTheRegularDays()
        {
            // Building the window creates a league of the first layout and stores it in
            // Competition.GameSession.
            var main = new frmMain();
            var league = Competition.GameSession;
            league.AdvanceToNewSeason();
            var pool = league.FreeAgents().ToList();
            // StaffSigningWeek1 is mapped to PreDraftFreeAgencyDay1 before the day runs, which
            // leaves the state at day 2.
            main.FreeAgencyDay();
            Assert.Equal(LeagueState.PreDraftFreeAgencyDay2, league.GetLeagueState());
            for (int day = 2; day <= 5; day++)
                main.FreeAgencyDay();
            // More years than youth and security alone add show that years follow the offer here too.
            Assert.Contains(pool, p => p.TeamID != 0 && p.Age <= 30 && p.ContractYears > 1 + (p.Age < 25 ? 2 : 0) + (p.Personality.Security > 70 ? 1 : 0));
            Assert.Equal(LeagueState.Scouting, league.GetLeagueState());
            // The draft class holds five more players per team than there are draft rounds.
            Assert.Equal(league.Teams().Count * (league.NumberOfDraftRounds() + 5), league.DraftablePlayers().Count);
            // Scouting is mapped to FreeAgencyDay1, so this call runs the first regular day.
            main.FreeAgencyDay();
            Assert.Equal(LeagueState.FreeAgencyDay2, league.GetLeagueState());
            for (int day = 2; day <= 5; day++)
                main.FreeAgencyDay();
            Assert.Equal(LeagueState.TrainingCamps, league.GetLeagueState());
        }

        [Fact]
        public void HumanTeamGetsAnEmailForALostBidAndLosesBidsOverItsCapRoom()
        {
            var league = League.CreateLeague("18 teams, 14 games");
            var human = league.GetTeam(1);
            // Giving the whole roster minimum salaries leaves the human team as much cap room as
            // it can have.
            human.Players.ForEach(p => p.Salary = league.MinimumSalary(p));
            var best = league.FreeAgents().OrderByDescending(p => p.PlayerValue).ToList();
            // A token offer loses the best player to the computer; all the cap room wins the second
            // best, and leaves none for a bid on a player nobody else wants.
            var unwanted = new Player("Free Agent", league.CurrentSeason()) { Position = Position.None, Speed = 40, Attributes = new Attributes { Agility = 40, Hands = 40 } };
            league.FreeAgents().Add(unwanted);
            human.ContractBids.Add(new ContractBid { TeamID = 1, PlayerID = best[0].PlayerID, Offer = 1, Years = 1 });
            human.ContractBids.Add(new ContractBid { TeamID = 1, PlayerID = best[1].PlayerID, Offer = human.SalaryRemaining, Years = 9 });
            human.ContractBids.Add(new ContractBid { TeamID = 1, PlayerID = unwanted.PlayerID, Offer = league.MinimumSalary(unwanted), Years = 1 });
            league.RunFreeAgencyPhase();
            Assert.NotEqual(1, best[0].TeamID);
            Assert.Contains(human.Messages, m => m.Type == MessageType.EMail);
            Assert.Equal(1, best[1].TeamID);
            // Every bid is dropped after the phase, whether it was won or lost.
            Assert.Empty(human.ContractBids);
            Assert.Equal(0, unwanted.TeamID);
        }
    }
}
