using System;
using System.Collections.Generic;
using System.Linq;
using FantasyFootball;
using FantasyFootball.Enums;
using Xunit;

namespace FantasyFootball.Tests
{
    public class PlayEngineTests
    {
        /// <summary>
        /// Every test here works on game 0 of the 18-team, 14-game layout.
        /// </summary>
        private static Game NewGame()
        {
            var league = League.CreateLeague("18 teams, 14 games");
            return league.Schedule().GetGames()[0];
        }

        /// <summary>Snaps the call for the home team at its own 25 until the play ends as asked, with fresh game stats, energy and score each time.</summary>
        private static PlayData Snap(Game game, string offense, string defense, Func<PlayData, bool> until, int line = 75)
        {
            // Plays come out differently from try to try, so the snap is repeated until one
            // matches; 2000 failed tries throw rather than loop forever.
            for (int n = 0; n < 2000; n++)
            {
                // Stats and energy are reset on every try, so a passing snap's counts, such as
                // RushingAttempts == 1, come from that snap alone.
                foreach (var player in game.HomeTeam.Players.Concat(game.AwayTeam.Players))
                {
                    player.GameStats = new PlayerStats();
                    player.Energy = 100;
                }
                game.OffensiveTeam = game.HomeTeam;
                game.DefensiveTeam = game.AwayTeam;
                game.HomeScore = 0;
                // FirstDownLine sits 30 units, which is 10 yards, past the line of scrimmage, and
                // the clock is reset to 900 on every try.
                PlayResolver.LineOfScrimmage = line;
                PlayResolver.FirstDownLine = line + 30;
                PlayResolver.CurrentDown = 1;
                PlayResolver.CurrentQuarter = 1;
                PlayResolver.PlayClock = 900;
                var off = game.HomeTeam.Playbook.First(p => p.Name == offense);
                var def = game.AwayTeam.Playbook.First(p => p.Name == defense);
                // The offensive play's Type decides which of the two resolvers runs the snap.
                if (off.Type == StringLookup.Get(-702635754))
                    PlayResolver.ResolvePlay2(game, off, def);
                else
                    PlayResolver.ResolvePlay(game, off, def);
                // Only the newest PlayData entry is tested, because each resolved snap appends to
                // GamePlayData.
                if (until(game.GamePlayData.Last()))
                    return game.GamePlayData.Last();
            }
            throw new Exception("the play never ended as asked");
        }

        /// <summary>
        /// A play counts as kept when the home team still has the ball, so there was no turnover,
        /// and no message mentions a penalty.
        /// </summary>
        private static bool Kept(Game game, PlayData data) => game.OffensiveTeam == game.HomeTeam && !data.Messages.Any(m => m.Contains("Penalty"));

        [Fact]
        public void ARunAndAPassMoveTheBallByTheirYardsAndLeaveStatsAndReplayFrames()
        {
            var game = NewGame();
            var data = Snap(game, "Dive", "4-3 Man", d => Kept(game, d));
            // After a snap, index 1 of OffensePlayers is the runner checked below and index 0 is
            // the passer.
            var runner = PlayResolver.OffensePlayers[1];
            Assert.Equal(1, runner.GameStats.RushingAttempts);
            // Yards become line units times three: a 4-yard run from 75 leaves the line at 87.
            Assert.Equal(75 + 3 * runner.GameStats.RushingYards, PlayResolver.LineOfScrimmage);
            // A replay needs more than one frame, and some frame must show the runner holding the
            // ball.
            Assert.True(data.OffensiveTeam.Max(c => c.Frame) > 1);
            Assert.Contains(data.OffensiveTeam, c => c.PlayerID == runner.PlayerID && c.HasBall);
            Assert.NotEmpty(data.Messages);

            // Sacks and incompletions are also filtered out, so the play is a completed pass.
            data = Snap(game, "Slants", "4-3 Zone", d => Kept(game, d) && !d.Incompletion && !d.Sack);
            var passer = PlayResolver.OffensePlayers[0];
            var receiver = PlayResolver.OffensePlayers.Single(p => p.GameStats.Catches == 1);
            Assert.Equal(1, passer.GameStats.PassingCompletions);
            // Every passing yard must also be credited to the one receiver who made the catch.
            Assert.Equal(receiver.GameStats.ReceivingYards, passer.GameStats.PassingYards);
            Assert.Equal(75 + 3 * passer.GameStats.PassingYards, PlayResolver.LineOfScrimmage);
            Assert.True(data.MaxFrame > 0 && data.BallEnd != null);
        }

        [Fact]
        public void TheCarrierOnHisRouteRunsPastADefenderBesideHimAndLeavesHimFree()
        {
            var game = NewGame();
            var carrier = game.HomeTeam.Players.First(p => p.Position == Position.RB);
            var defender = game.AwayTeam.Players.First(p => p.Position != Position.QB);
            // The defender starts 3 units across and 2 ahead of the carrier.
            carrier.LineUp(90, 90);
            defender.LineUp(93, 92);
            carrier.HasBall = true;
            // Even with Blocking at 100 the carrier must not engage the defender while he carries
            // the ball on his route.
            carrier.Blocking = 100;
            carrier.Actions.Add(new Action(false, StringLookup.Get(-702675006), 0, 0, 90, 120));
            // The defense list holds only this defender, so he is the only one the carrier's step
            // can engage.
            PlayResolver.DefensePlayers = new List<Player> { defender };
            PlayResolver.cPlayerTraits(carrier, carrier, 1, game.HomeTeam.Playbook.First(p => p.Name == "Dive"));
            Assert.False(defender.EngagedInBlock);
            Assert.Null(defender.BlockedBy);
            // The carrier has moved up the field with X unchanged.
            Assert.True(carrier.Y > 90 && carrier.X == 90);
        }

        [Fact]
        public void ATouchdownPutsTheLineAt300AndScoresSix()
        {
            var game = NewGame();
            // From 297 a 1-yard gain reaches 300; the predicate waits for a snap that does.
            Snap(game, StringLookup.Get(-702558951), "4-3 Man", d => PlayResolver.LineOfScrimmage == 300, 297);
            // A touchdown adds 6 to HomeScore, which Snap reset to 0, with no extra point counted.
            Assert.Equal(6, game.HomeScore);
            Assert.Equal(1, PlayResolver.OffensePlayers.Sum(p => p.GameStats.RushingTouchdowns));
        }

        [Fact]
        public void AnInterceptionGivesTheDefenseTheBall()
        {
            var game = NewGame();
            // Hands of 100 on every defender make an interception likely enough for Snap to find
            // one.
            foreach (var defender in game.AwayTeam.Players)
                defender.Attributes.Hands = 100;
            var data = Snap(game, "Slants", "4-3 Man", d => d.Interception);
            // Possession has flipped to the away team and the down starts again at 1, while
            // OffensePlayers still holds the passer's side.
            Assert.Same(game.AwayTeam, game.OffensiveTeam);
            Assert.Equal(1, PlayResolver.OffensePlayers[0].GameStats.PassingInterceptions);
            Assert.Equal(1, PlayResolver.DefensePlayers.Sum(p => p.GameStats.Interceptions));
            Assert.Equal(1, PlayResolver.CurrentDown);
        }

        [Fact]
        public void SuppressStatsCountsNothing()
        {
            var game = NewGame();
            // SuppressStats is static and shared, so the finally block restores it even when Snap
            // throws.
            PlayResolver.SuppressStats = true;
            try
            {
                foreach (var call in new[] { "Dive", "Deep", "Sweep Left", "Screen" })
                    Snap(game, call, "4-3 Blitz", d => true);
            }
            finally
            {
                PlayResolver.SuppressStats = false;
            }
            // Every public int field of PlayerStats is summed by reflection, so a newly added
            // counter is covered without changing the test.
            var counts = typeof(PlayerStats).GetFields().Where(f => f.FieldType == typeof(int));
            Assert.All(game.HomeTeam.Players.Concat(game.AwayTeam.Players), p => Assert.Equal(0, counts.Sum(f => (int)f.GetValue(p.GameStats))));
        }

        [Fact]
        public void APreSnapPenaltyEndsThePlayAndMovesTheBallFiveYards()
        {
            var game = NewGame();
            // With Intelligence 0 for every player, penalties are common enough for Snap to catch
            // one.
            foreach (var player in game.HomeTeam.Players.Concat(game.AwayTeam.Players))
                player.Attributes.Intelligence = 0;
            // The play must end before the snap, which leaves no offensive frames. Midfield, 150,
            // leaves room for a move either way.
            var data = Snap(game, "Dive", "4-3 Man", d => d.Messages.Any(m => m.Contains("Penalty")) && d.OffensiveTeam.Count == 0, 150);
            // The offense or the defense may commit the foul, so only the size of the move is
            // checked: 5 yards, 15 units.
            Assert.Equal(15, Math.Abs(PlayResolver.LineOfScrimmage - 150));
            Assert.Equal(0, PlayResolver.OffensePlayers[1].GameStats.RushingAttempts);
            Assert.Single(data.Messages);
        }
    }
}
