/*
 * Plays full seasons to check the playoffs. One test calls PlayWeek through the 14 regular weeks
 * and then through every playoff round until it returns an empty list. It checks each round's
 * size, type and week, then the champion's records, and that a new season clears the pending
 * playoff games. A theory builds a six-seed bracket in the 31-team layout from rigged records and
 * checks wild-card and division pairings with and without reseeding.
 */
using System.Collections.Generic;
using System.Linq;
using FantasyFootball;
using FantasyFootball.Enums;
using Xunit;

namespace FantasyFootball.Tests
{
    public class PlayoffTests
    {
        [Fact]
        public void PlayWeekPlaysTheSeasonThenEachPlayoffRoundToTheChampion()
        {
            // Competition.drr is given a frmMain before any week is played.
            Competition.drr = new frmMain();
            var league = League.CreateLeague("18 teams, 14 games");
            for (int week = 1; week <= 14; week++)
                Assert.NotEmpty(league.PlayWeek());
            var rounds = new List<List<Game>>();
            // After the regular season, each call plays one playoff round, and an empty list means
            // no rounds remain.
            for (var round = league.PlayWeek(); round.Count > 0; round = league.PlayWeek())
                rounds.Add(round);

            // Four division games, two conference games and one final, in weeks 15 to 17, right
            // after the 14 regular weeks.
            Assert.Equal(new[] { 4, 2, 1 }, rounds.Select(r => r.Count));
            Assert.Equal(new[] { PlayoffGameType.DivisionChampionship, PlayoffGameType.ConferenceChampionship, PlayoffGameType.LeagueChampionship }, rounds.Select(r => r[0].PlayoffGameType).ToArray());
            Assert.Equal(new[] { 15, 16, 17 }, rounds.Select(r => r[0].WeekNumber));
            // PendingGames holds every playoff game in the order the rounds were played.
            Assert.Equal(rounds.SelectMany(r => r), league.Schedule().PendingGames());
            var final = rounds[2][0];
            // The champion is the final's winner.
            var champion = final.HomeScore > final.AwayScore ? final.HomeTeam : final.AwayTeam;
            Assert.Equal(champion.TeamID, league.Schedule().ChampionTeamID);
            Assert.True(league.Schedule().SeasonComplete);
            Assert.Equal(LeagueState.EndOfYearAwards, league.GetLeagueState());
            // The champion won three playoff games and one SB title, and every player on it has
            // the current season recorded as his championship year.
            Assert.Equal(3, champion.PlayoffStats.Wins);
            Assert.Equal(1, champion.SeasonStats.SBWins);
            Assert.All(champion.Players, p => Assert.Equal(league.CurrentSeason().ToString(), p.CareerStats.Championships_Years));
            Assert.True(champion.Players.Sum(p => p.PlayoffStats.Games) > 0);

            league.AdvanceToNewSeason();
            // A new season leaves every pending playoff slot null.
            Assert.All(league.Schedule().PendingGames(), Assert.Null);
        }

        [Theory]
        [InlineData(false, new[] { 1, 5, 2, 6 })]
        [InlineData(true, new[] { 1, 6, 2, 5 })]
        public void ASixSeedBracketKeepsItsDrawOrPairsTheBestSeedLeftWithTheWorst(bool reseed, int[] divisionRound)
        {
            var league = League.CreateLeague("31 teams, 16 games");
            league.ReseedPlayoffs = reseed;
            // Marking every scheduled game as simmed makes the regular season count as played
            // without playing it.
            foreach (var game in league.Schedule().GetGames())
                game.Simmed = true;
            // Per conference, teams ordered by id get 16, 15, 14 and so on wins, so the lower id
            // holds the better record.
            var conferences = league.GetConferences().Select(c => league.Teams().Where(t => t.Conference == c.ConferenceName).OrderBy(t => t.TeamID).ToList()).ToList();
            foreach (var teams in conferences)
                for (int k = 0; k < teams.Count; k++)
                {
                    teams[k].SeasonStats.Games = 16;
                    teams[k].SeasonStats.Wins = 16 - k;
                }
            // The fifth and sixth by id tie on record and are seeded by point difference.
            foreach (var teams in conferences)
            {
                teams[4].SeasonStats.Wins = teams[5].SeasonStats.Wins;
                teams[5].SeasonStats.PointsFor = 10;
            }
            // Expected seeds, with the fifth and sixth by id swapped because of the points
            // tiebreak above.
            var seeds = conferences.Select(t => new List<Team> { t[0], t[1], t[2], t[3], t[5], t[4] }).ToList();
            // Pairs maps one conference's games to seed numbers, home team first: a 4-versus-5
            // game becomes 4, 5.
            int[] Pairs(List<Game> games, int conference) => games.Where(g => g.HomeTeam.Conference == seeds[conference][0].Conference)
                .SelectMany(g => new[] { g.HomeTeam, g.AwayTeam }).Select(t => seeds[conference].IndexOf(t) + 1).ToArray();

            var wildCard = league.PlayoffGames();
            Assert.All(wildCard, g => Assert.Equal(PlayoffGameType.WildCard, g.PlayoffGameType));
            // The wild-card round falls in the week after the last regular week.
            Assert.All(wildCard, g => Assert.Equal(league.GetWeekCount() + 1, g.WeekNumber));
            foreach (var game in wildCard)
            {
                // Each away side, seeds 5 and 6, scores 7, and the division pairings show these
                // away sides advancing.
                game.AwayScore = 7;
                game.Simmed = true;
            }
            var division = league.PlayoffGames();
            for (int conference = 0; conference < 2; conference++)
            {
                // Seeds 1 and 2 sit out the wild-card round, with 4 hosting 5 and 3 hosting 6.
                Assert.Equal(new[] { 4, 5, 3, 6 }, Pairs(wildCard, conference));
                // Without reseeding, 1 meets the 4-5 winner and 2 the 3-6 winner, giving 1, 5, 2,
                // 6. With reseeding, 1 meets the worst seed left, giving 1, 6, 2, 5.
                Assert.Equal(divisionRound, Pairs(division, conference));
            }
            Assert.All(division, g => Assert.Equal(PlayoffGameType.DivisionChampionship, g.PlayoffGameType));
            // Pending games hold four wild-card games, four division games, then three null slots
            // for the two conference games and the final.
            Assert.Equal(wildCard.Concat(division).Concat(new Game[3]), league.Schedule().PendingGames());
        }
    }
}
