/*
 * Runs one complete game on the given Game and the class's static state: four regulation periods,
 * then overtime according to the game session's settings if the scores are level, then recording
 * of results and closing of Competition.drq. Each period resets PlayClock, PlayClockReset,
 * BallOutOfBounds and CurrentQuarter, appends a fresh PlayData to game.GamePlayData, calls ekt,
 * and then runs plays until PlayClock is no longer positive. Every play follows the same sequence:
 * eki supplies default calls for both sides, drq or emf settles each side's call, ekq runs, and
 * the offensive play's Type picks the method that carries the play out. Possession at the start of
 * each half comes from CoinTossWinner and CoinTossChoice. Tie handling branches on MustResolveTie,
 * reading obo when a tie must be broken and obm when it may stand.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using FantasyFootball;
using FantasyFootball.Enums;

public static partial class PlayResolver
{
    /// <summary>
    /// Works by side effect on game and on the static fields shared with the rest of PlayResolver.
    /// The caller's thread is held for the whole game, and Application.DoEvents keeps window
    /// messages flowing while a side's call is awaited. A tie can survive to ApplyGameResults only
    /// when MustResolveTie is false.
    /// </summary>
    public static void SimulateGame2(Game game)
    {
        // A missing GameSession ends the method before eka runs and without closing drq, so
        // nothing is played or recorded.
        if (Competition.GameSession == null) return;

        // When eka returns false, drq is closed and the game is abandoned before any period
        // starts, so ApplyGameResults is never reached on this path.
        if (!eka(game))
        {
            Competition.drq.Close();
            return;
        }

        // Regulation is a fixed four passes. i and CurrentQuarter always hold the same value here,
        // so the checks for i == 1 and i == 3 below mark the starts of the two halves.
        for (var i = 1; i <= 4; i++)
        {
            // Both clock fields restart at 900 each period and BallOutOfBounds starts true.
            // Nothing in this method lowers PlayClock, so the play loop below can end only if one
            // of the called methods runs the clock down.
            PlayClock = 900;
            PlayClockReset = 900;
            BallOutOfBounds = true;
            CurrentQuarter = i;

            // Each period gets its own PlayData before ekt runs. That means game.GamePlayData
            // grows by one entry per period, on top of whatever the play methods add.
            var newPlayData = new PlayData();
            game.GamePlayData.Add(newPlayData);

            // The four cases differ only in the string handed to ekt. The other arguments are the
            // same for every period, including every overtime period further down.
            switch (CurrentQuarter)
            {
                case 1:
                    ekt(game, StringLookup.iwi(-702559972), true, newPlayData, 0, false);
                    break;
                case 2:
                    ekt(game, StringLookup.iwi(-702559952), true, newPlayData, 0, false);
                    break;
                case 3:
                    ekt(game, StringLookup.iwi(-702559915), true, newPlayData, 0, false);
                    break;
                case 4:
                    ekt(game, StringLookup.iwi(-702559927), true, newPlayData, 0, false);
                    break;
            }

            // Start of the first half: energies are restored, first possession is set from the
            // toss, and ekz runs. In the second and fourth periods none of this happens, so
            // possession carries over from the last play of the previous period.
            if (i == 1)
            {
                foreach (var p in game.HomeTeam.Players.Concat(game.AwayTeam.Players))
                {
                    // Energy becomes 100 minus InjurySeverity, capped at 100. Severity 0 gives
                    // 100, severity 25 gives 75, and a negative severity still gives 100. Every
                    // player on both rosters is reset, whatever energy they had before.
                    p.Energy = Math.Min(100, 100 - p.InjurySeverity);
                }

                // When Player1 wins the toss, Defer or FirstHalf puts HomeTeam on offense and
                // SecondHalf puts AwayTeam there. A Player2 win mirrors this: AwayTeam for Defer
                // or FirstHalf, HomeTeam for SecondHalf. The six pairs are distinct, so at most
                // one assignment fires, and any other pair leaves the teams as they were.
                if (CoinTossWinner == KickoffTeam.Player1 && CoinTossChoice == KickoffKind.Defer)
                {
                    game.OffensiveTeam = game.HomeTeam;
                    game.DefensiveTeam = game.AwayTeam;
                }

                if (CoinTossWinner == KickoffTeam.Player1 && CoinTossChoice == KickoffKind.FirstHalf)
                {
                    game.OffensiveTeam = game.HomeTeam;
                    game.DefensiveTeam = game.AwayTeam;
                }

                if (CoinTossWinner == KickoffTeam.Player1 && CoinTossChoice == KickoffKind.SecondHalf)
                {
                    game.OffensiveTeam = game.AwayTeam;
                    game.DefensiveTeam = game.HomeTeam;
                }

                if (CoinTossWinner == KickoffTeam.Player2 && CoinTossChoice == KickoffKind.Defer)
                {
                    game.OffensiveTeam = game.AwayTeam;
                    game.DefensiveTeam = game.HomeTeam;
                }

                if (CoinTossWinner == KickoffTeam.Player2 && CoinTossChoice == KickoffKind.FirstHalf)
                {
                    game.OffensiveTeam = game.AwayTeam;
                    game.DefensiveTeam = game.HomeTeam;
                }

                if (CoinTossWinner == KickoffTeam.Player2 && CoinTossChoice == KickoffKind.SecondHalf)
                {
                    game.OffensiveTeam = game.HomeTeam;
                    game.DefensiveTeam = game.AwayTeam;
                }

                // ekz runs after possession is assigned, so it sees the offensive and defensive
                // teams for the new half.
                ekz(game);
            }

            // Start of the second half: the same energy reset as in the first period, the reversed
            // possession below, fresh timeouts, then ekz.
            if (i == 3)
            {
                foreach (var p in game.HomeTeam.Players.Concat(game.AwayTeam.Players))
                {
                    p.Energy = Math.Min(100, 100 - p.InjurySeverity);
                }

                // For the second half, each choice gives the ball to the side opposite the one
                // that had it in the first quarter under the same toss result.
                if (CoinTossWinner == KickoffTeam.Player1 && CoinTossChoice == KickoffKind.Defer)
                {
                    // Worked case: Player1 won and deferred, so HomeTeam had the ball in the first
                    // quarter and AwayTeam is on offense now.
                    game.OffensiveTeam = game.AwayTeam;
                    game.DefensiveTeam = game.HomeTeam;
                }

                if (CoinTossWinner == KickoffTeam.Player1 && CoinTossChoice == KickoffKind.SecondHalf)
                {
                    game.OffensiveTeam = game.HomeTeam;
                    game.DefensiveTeam = game.AwayTeam;
                }

                if (CoinTossWinner == KickoffTeam.Player1 && CoinTossChoice == KickoffKind.FirstHalf)
                {
                    game.OffensiveTeam = game.AwayTeam;
                    game.DefensiveTeam = game.HomeTeam;
                }

                // Worked case: Player2 won and deferred, so AwayTeam opened the game and HomeTeam
                // opens the second half.
                if (CoinTossWinner == KickoffTeam.Player2 && CoinTossChoice == KickoffKind.Defer)
                {
                    game.OffensiveTeam = game.HomeTeam;
                    game.DefensiveTeam = game.AwayTeam;
                }

                if (CoinTossWinner == KickoffTeam.Player2 && CoinTossChoice == KickoffKind.SecondHalf)
                {
                    game.OffensiveTeam = game.AwayTeam;
                    game.DefensiveTeam = game.HomeTeam;
                }

                if (CoinTossWinner == KickoffTeam.Player2 && CoinTossChoice == KickoffKind.FirstHalf)
                {
                    game.OffensiveTeam = game.HomeTeam;
                    game.DefensiveTeam = game.AwayTeam;
                }

                // Timeouts are reset to three per side only here. The first quarter and every
                // overtime period leave them as they are in this method.
                game.HomeTimeOuts = 3;
                game.AwayTimeOuts = 3;

                // As in the first period, ekz follows the possession change so it works with the
                // second-half teams.
                ekz(game);
            }

            // One iteration is one play. The condition looks only at the clock, so scoring does
            // not end a regulation period early.
            while (PlayClock > 0)
            {
                // eki fills both calls first, so each side has a play even when no choice comes
                // back from drq.
                OffensivePlay = eki(game, StringLookup.iwi(-702615550));
                DefensivePlay = eki(game, StringLookup.iwi(-702615536));

                // With CallPlays set, hqy is sent to drq for the offense and the wait loop pumps
                // messages until hqr returns a play or CallPlays turns false. When CallPlays is
                // not set, emf is called with the offensive string and the eki call stands.
                if (game.OffensiveTeam.CallPlays)
                {
                    Competition.drq.hqy(game.OffensiveTeam, StringLookup.iwi(-702615550));
                    while (Competition.drq.hqr() == null && game.OffensiveTeam.CallPlays) Application.DoEvents();
                    // hqr is read again after the wait because the loop may have ended on
                    // CallPlays turning false. In that case hqr is still null and OffensivePlay
                    // keeps eki's value.
                    if (Competition.drq.hqr() != null) OffensivePlay = Competition.drq.hqr();
                }
                else
                {
                    emf(game, StringLookup.iwi(-702615550));
                }

                // The defense goes through the same steps with DefensiveTeam and its own string,
                // and only after the offensive call is final.
                if (game.DefensiveTeam.CallPlays)
                {
                    Competition.drq.hqy(game.DefensiveTeam, StringLookup.iwi(-702615536));
                    while (Competition.drq.hqr() == null && game.DefensiveTeam.CallPlays) Application.DoEvents();
                    if (Competition.drq.hqr() != null) DefensivePlay = Competition.drq.hqr();
                }
                else
                {
                    emf(game, StringLookup.iwi(-702615536));
                }

                // ekq runs once per play, after both calls are settled and before the play is
                // carried out.
                ekq(game);

                // Only the offensive play's Type selects the branch. DefensivePlay is passed on
                // only to the two resolver branches, and a Type matching none of the four strings
                // resolves nothing this iteration.
                var playType = OffensivePlay.Type;
                if (playType == StringLookup.iwi(-702635754))
                {
                    // After ResolvePlay2 or ResolvePlay, ell gets game.GamePlayData.Last(). That
                    // is the newest entry at this moment: the period's PlayData unless the
                    // resolver appended another.
                    ResolvePlay2(game, OffensivePlay, DefensivePlay);
                    ell(game, game.GamePlayData.Last());
                }
                else if (playType == StringLookup.iwi(-702635747))
                {
                    ResolvePlay(game, OffensivePlay, DefensivePlay);
                    ell(game, game.GamePlayData.Last());
                }
                else if (playType == StringLookup.iwi(-702557103))
                {
                    // These two branches call eky or ele without the play objects and then force
                    // BallOutOfBounds to true, whatever value those methods left.
                    eky(game);
                    BallOutOfBounds = true;
                }
                else if (playType == StringLookup.iwi(-702557146))
                {
                    ele(game);
                    BallOutOfBounds = true;
                }
            }
        }

        // A tie after regulation with MustResolveTie set has to be broken. The format comes from
        // obo, each format block re-reads it, and every block repeats the regulation play
        // sequence.
        if (game.HomeScore == game.AwayScore && MustResolveTie)
        {
            // Sudden death: each outer pass is a new overtime period with CurrentQuarter 5 and
            // game.Overtime set. The outer loop repeats while the score is level.
            if (Competition.GameSession.obo() == OvertimeFormat.SuddenDeath)
            {
                while (game.HomeScore == game.AwayScore)
                {
                    PlayClock = 900;
                    PlayClockReset = 900;
                    BallOutOfBounds = true;
                    CurrentQuarter = 5;
                    game.Overtime = true;

                    var pd = new PlayData();
                    game.GamePlayData.Add(pd);

                    // Every overtime period uses the same ekt string. ekz follows with no
                    // toss-based assignment in this method, so possession is whatever stands when
                    // the period opens.
                    ekt(game, StringLookup.iwi(-702559894), true, pd, 0, false);

                    ekz(game);

                    // Unlike regulation, this loop also checks the score. The first play that
                    // breaks the tie ends the period and, through the outer condition, overtime.
                    while (PlayClock > 0 && game.HomeScore == game.AwayScore)
                    {
                        OffensivePlay = eki(game, StringLookup.iwi(-702615550));
                        DefensivePlay = eki(game, StringLookup.iwi(-702615536));

                        // Calls are settled exactly as in regulation, including the
                        // message-pumping wait while a side has CallPlays set.
                        if (game.OffensiveTeam.CallPlays)
                        {
                            Competition.drq.hqy(game.OffensiveTeam, StringLookup.iwi(-702615550));
                            while (Competition.drq.hqr() == null && game.OffensiveTeam.CallPlays) Application.DoEvents();
                            if (Competition.drq.hqr() != null) OffensivePlay = Competition.drq.hqr();
                        }
                        else
                        {
                            emf(game, StringLookup.iwi(-702615550));
                        }

                        if (game.DefensiveTeam.CallPlays)
                        {
                            Competition.drq.hqy(game.DefensiveTeam, StringLookup.iwi(-702615536));
                            while (Competition.drq.hqr() == null && game.DefensiveTeam.CallPlays) Application.DoEvents();
                            if (Competition.drq.hqr() != null) DefensivePlay = Competition.drq.hqr();
                        }
                        else
                        {
                            emf(game, StringLookup.iwi(-702615536));
                        }

                        ekq(game);

                        // The dispatch is the same as in regulation. A scoring play here makes the
                        // loop condition false before the next play.
                        var playType = OffensivePlay.Type;
                        if (playType == StringLookup.iwi(-702635754))
                        {
                            ResolvePlay2(game, OffensivePlay, DefensivePlay);
                            ell(game, game.GamePlayData.Last());
                        }
                        else if (playType == StringLookup.iwi(-702635747))
                        {
                            ResolvePlay(game, OffensivePlay, DefensivePlay);
                            ell(game, game.GamePlayData.Last());
                        }
                        else if (playType == StringLookup.iwi(-702557103))
                        {
                            eky(game);
                            BallOutOfBounds = true;
                        }
                        else if (playType == StringLookup.iwi(-702557146))
                        {
                            ele(game);
                            BallOutOfBounds = true;
                        }
                    }
                }
            }

            // Modified sudden death is driven by OvertimeDecided, ModifiedOvertimeOpen and
            // ModifiedOvertimeArmed. They are set once here and carry across later periods; only
            // OvertimeDecided is recomputed when a period opens.
            if (Competition.GameSession.obo() == OvertimeFormat.ModifiedSuddenDeath)
            {
                OvertimeDecided = false;
                ModifiedOvertimeOpen = true;
                ModifiedOvertimeArmed = false;

                while (!OvertimeDecided)
                {
                    PlayClock = 900;
                    PlayClockReset = 900;
                    BallOutOfBounds = true;
                    CurrentQuarter = 5;
                    game.Overtime = true;

                    var pd = new PlayData();
                    game.GamePlayData.Add(pd);

                    ekt(game, StringLookup.iwi(-702559894), true, pd, 0, false);

                    ekz(game);

                    // A period that opens with unequal scores is decided at once, which ends the
                    // game when a lead was left as the previous period's clock ran out.
                    // OvertimeStartingTeamId is taken after ekz, so it is the team on offense at
                    // the start of each period, not only the first.
                    OvertimeDecided = game.HomeScore != game.AwayScore;
                    OvertimeStartingTeamId = game.OffensiveTeam.TeamID;

                    // The checks below run before each play, so a score made on one play is judged
                    // at the top of the next iteration.
                    while (PlayClock > 0 && !OvertimeDecided)
                    {
                        // A margin above 3 ends overtime whoever has the ball, for example 27-20
                        // after a touchdown.
                        if (Math.Abs(game.HomeScore - game.AwayScore) > 3)
                        {
                            OvertimeDecided = true;
                            break;
                        }

                        // With both flags cleared the game is plain sudden death, and any margin
                        // at all ends it.
                        if (!ModifiedOvertimeOpen && !ModifiedOvertimeArmed && Math.Abs(game.HomeScore - game.AwayScore) > 0)
                        {
                            OvertimeDecided = true;
                            break;
                        }

                        // Armed means the non-starting side took over trailing by exactly 3. Once
                        // the starting team is on offense again, any margin ends the game, for
                        // example 23-20 or 23-22.
                        if (ModifiedOvertimeArmed && !ModifiedOvertimeOpen && game.OffensiveTeam.TeamID == OvertimeStartingTeamId && game.HomeScore != game.AwayScore)
                        {
                            OvertimeDecided = true;
                            break;
                        }

                        // Level when the starting team regains the ball while armed: both flags
                        // clear, so check two ends the game on the next iteration after any score.
                        if (ModifiedOvertimeArmed && !ModifiedOvertimeOpen && game.OffensiveTeam.TeamID == OvertimeStartingTeamId && game.HomeScore == game.AwayScore)
                        {
                            ModifiedOvertimeOpen = false;
                            ModifiedOvertimeArmed = false;
                        }

                        // If the non-starting team gets the ball while still level, the opening
                        // stage ends and any later score decides the game.
                        if (ModifiedOvertimeOpen && game.OffensiveTeam.TeamID != OvertimeStartingTeamId && game.HomeScore == game.AwayScore)
                        {
                            ModifiedOvertimeOpen = false;
                            ModifiedOvertimeArmed = false;
                        }

                        // Example: the starting team leads 23-20 when the other side takes over,
                        // so Open turns false and Armed true. A touchdown to 23-27 then ends it by
                        // margin, a field goal to 23-23 clears both flags, and a failed drive ends
                        // it when the starting team is back on offense.
                        if (ModifiedOvertimeOpen && game.OffensiveTeam.TeamID != OvertimeStartingTeamId && Math.Abs(game.HomeScore - game.AwayScore) == 3)
                        {
                            ModifiedOvertimeOpen = false;
                            ModifiedOvertimeArmed = true;
                        }

                        // Once the checks pass, the play sequence is identical to regulation.
                        OffensivePlay = eki(game, StringLookup.iwi(-702615550));
                        DefensivePlay = eki(game, StringLookup.iwi(-702615536));

                        if (game.OffensiveTeam.CallPlays)
                        {
                            Competition.drq.hqy(game.OffensiveTeam, StringLookup.iwi(-702615550));
                            while (Competition.drq.hqr() == null && game.OffensiveTeam.CallPlays) Application.DoEvents();
                            if (Competition.drq.hqr() != null) OffensivePlay = Competition.drq.hqr();
                        }
                        else
                        {
                            emf(game, StringLookup.iwi(-702615550));
                        }

                        if (game.DefensiveTeam.CallPlays)
                        {
                            Competition.drq.hqy(game.DefensiveTeam, StringLookup.iwi(-702615536));
                            while (Competition.drq.hqr() == null && game.DefensiveTeam.CallPlays) Application.DoEvents();
                            if (Competition.drq.hqr() != null) DefensivePlay = Competition.drq.hqr();
                        }
                        else
                        {
                            emf(game, StringLookup.iwi(-702615536));
                        }

                        ekq(game);

                        var playType = OffensivePlay.Type;
                        if (playType == StringLookup.iwi(-702635754))
                        {
                            ResolvePlay2(game, OffensivePlay, DefensivePlay);
                            ell(game, game.GamePlayData.Last());
                        }
                        else if (playType == StringLookup.iwi(-702635747))
                        {
                            ResolvePlay(game, OffensivePlay, DefensivePlay);
                            ell(game, game.GamePlayData.Last());
                        }
                        else if (playType == StringLookup.iwi(-702557103))
                        {
                            eky(game);
                            BallOutOfBounds = true;
                        }
                        else if (playType == StringLookup.iwi(-702557146))
                        {
                            ele(game);
                            BallOutOfBounds = true;
                        }
                    }
                }
            }

            // Unlimited extra quarters: the inner loop ignores the score and plays each period
            // until the clock is out. Another period is added only if the game is still level when
            // one finishes.
            if (Competition.GameSession.obo() == OvertimeFormat.UnlimitedExtraQuarters)
            {
                while (game.HomeScore == game.AwayScore)
                {
                    PlayClock = 900;
                    PlayClockReset = 900;
                    BallOutOfBounds = true;
                    CurrentQuarter = 5;
                    game.Overtime = true;

                    var pd = new PlayData();
                    game.GamePlayData.Add(pd);

                    ekt(game, StringLookup.iwi(-702559894), true, pd, 0, false);

                    ekz(game);

                    // Scores made mid-period do not stop play here, so the lead can change more
                    // than once before the outer condition is checked.
                    while (PlayClock > 0)
                    {
                        OffensivePlay = eki(game, StringLookup.iwi(-702615550));
                        DefensivePlay = eki(game, StringLookup.iwi(-702615536));

                        if (game.OffensiveTeam.CallPlays)
                        {
                            Competition.drq.hqy(game.OffensiveTeam, StringLookup.iwi(-702615550));
                            while (Competition.drq.hqr() == null && game.OffensiveTeam.CallPlays) Application.DoEvents();
                            if (Competition.drq.hqr() != null) OffensivePlay = Competition.drq.hqr();
                        }
                        else
                        {
                            emf(game, StringLookup.iwi(-702615550));
                        }

                        if (game.DefensiveTeam.CallPlays)
                        {
                            Competition.drq.hqy(game.DefensiveTeam, StringLookup.iwi(-702615536));
                            while (Competition.drq.hqr() == null && game.DefensiveTeam.CallPlays) Application.DoEvents();
                            if (Competition.drq.hqr() != null) DefensivePlay = Competition.drq.hqr();
                        }
                        else
                        {
                            emf(game, StringLookup.iwi(-702615536));
                        }

                        ekq(game);

                        var playType = OffensivePlay.Type;
                        if (playType == StringLookup.iwi(-702635754))
                        {
                            ResolvePlay2(game, OffensivePlay, DefensivePlay);
                            ell(game, game.GamePlayData.Last());
                        }
                        else if (playType == StringLookup.iwi(-702635747))
                        {
                            ResolvePlay(game, OffensivePlay, DefensivePlay);
                            ell(game, game.GamePlayData.Last());
                        }
                        else if (playType == StringLookup.iwi(-702557103))
                        {
                            eky(game);
                            BallOutOfBounds = true;
                        }
                        else if (playType == StringLookup.iwi(-702557146))
                        {
                            ele(game);
                            BallOutOfBounds = true;
                        }
                    }
                }
            }
        }

        // Each of the three blocks above exits only with unequal scores. A tie here therefore
        // means obo returned a format none of them handles.
        if (game.HomeScore == game.AwayScore && MustResolveTie)
            throw new Exception(StringLookup.iwi(-702560123));

        // Without MustResolveTie a tie may stand. The format comes from obm instead of obo, and a
        // game still level after these blocks goes to ApplyGameResults as a tie.
        if (game.HomeScore == game.AwayScore && !MustResolveTie)
        {
            // One extra quarter: a single overtime period that ends when the clock runs out or at
            // the first play that breaks the tie. If neither side scores, the game stays level.
            if (Competition.GameSession.obm() == OvertimeFormat.OneExtraQuarter && game.HomeScore == game.AwayScore)
            {
                PlayClock = 900;
                PlayClockReset = 900;
                BallOutOfBounds = true;
                CurrentQuarter = 5;
                game.Overtime = true;

                var pd = new PlayData();
                game.GamePlayData.Add(pd);

                ekt(game, StringLookup.iwi(-702559894), true, pd, 0, false);

                ekz(game);

                // There is no outer loop around this period, so it runs at most once.
                while (PlayClock > 0 && game.HomeScore == game.AwayScore)
                {
                    OffensivePlay = eki(game, StringLookup.iwi(-702615550));
                    DefensivePlay = eki(game, StringLookup.iwi(-702615536));

                    if (game.OffensiveTeam.CallPlays)
                    {
                        Competition.drq.hqy(game.OffensiveTeam, StringLookup.iwi(-702615550));
                        while (Competition.drq.hqr() == null && game.OffensiveTeam.CallPlays) Application.DoEvents();
                        if (Competition.drq.hqr() != null) OffensivePlay = Competition.drq.hqr();
                    }
                    else
                    {
                        emf(game, StringLookup.iwi(-702615550));
                    }

                    if (game.DefensiveTeam.CallPlays)
                    {
                        Competition.drq.hqy(game.DefensiveTeam, StringLookup.iwi(-702615536));
                        while (Competition.drq.hqr() == null && game.DefensiveTeam.CallPlays) Application.DoEvents();
                        if (Competition.drq.hqr() != null) DefensivePlay = Competition.drq.hqr();
                    }
                    else
                    {
                        emf(game, StringLookup.iwi(-702615536));
                    }

                    ekq(game);

                    var playType = OffensivePlay.Type;
                    if (playType == StringLookup.iwi(-702635754))
                    {
                        ResolvePlay2(game, OffensivePlay, DefensivePlay);
                        ell(game, game.GamePlayData.Last());
                    }
                    else if (playType == StringLookup.iwi(-702635747))
                    {
                        ResolvePlay(game, OffensivePlay, DefensivePlay);
                        ell(game, game.GamePlayData.Last());
                    }
                    else if (playType == StringLookup.iwi(-702557103))
                    {
                        eky(game);
                        BallOutOfBounds = true;
                    }
                    else if (playType == StringLookup.iwi(-702557146))
                    {
                        ele(game);
                        BallOutOfBounds = true;
                    }
                }
            }

            // The remaining three formats repeat the blocks used when a tie must be broken, now
            // keyed on obm. Each block checks obm on its own.
            if (Competition.GameSession.obm() == OvertimeFormat.SuddenDeath)
            {
                while (game.HomeScore == game.AwayScore)
                {
                    PlayClock = 900;
                    PlayClockReset = 900;
                    BallOutOfBounds = true;
                    CurrentQuarter = 5;
                    game.Overtime = true;

                    var pd = new PlayData();
                    game.GamePlayData.Add(pd);

                    ekt(game, StringLookup.iwi(-702559894), true, pd, 0, false);

                    ekz(game);

                    // Same sudden-death play loop as above: the first play that leaves the scores
                    // unequal ends both loops.
                    while (PlayClock > 0 && game.HomeScore == game.AwayScore)
                    {
                        OffensivePlay = eki(game, StringLookup.iwi(-702615550));
                        DefensivePlay = eki(game, StringLookup.iwi(-702615536));

                        if (game.OffensiveTeam.CallPlays)
                        {
                            Competition.drq.hqy(game.OffensiveTeam, StringLookup.iwi(-702615550));
                            while (Competition.drq.hqr() == null && game.OffensiveTeam.CallPlays) Application.DoEvents();
                            if (Competition.drq.hqr() != null) OffensivePlay = Competition.drq.hqr();
                        }
                        else
                        {
                            emf(game, StringLookup.iwi(-702615550));
                        }

                        if (game.DefensiveTeam.CallPlays)
                        {
                            Competition.drq.hqy(game.DefensiveTeam, StringLookup.iwi(-702615536));
                            while (Competition.drq.hqr() == null && game.DefensiveTeam.CallPlays) Application.DoEvents();
                            if (Competition.drq.hqr() != null) DefensivePlay = Competition.drq.hqr();
                        }
                        else
                        {
                            emf(game, StringLookup.iwi(-702615536));
                        }

                        ekq(game);

                        var playType = OffensivePlay.Type;
                        if (playType == StringLookup.iwi(-702635754))
                        {
                            ResolvePlay2(game, OffensivePlay, DefensivePlay);
                            ell(game, game.GamePlayData.Last());
                        }
                        else if (playType == StringLookup.iwi(-702635747))
                        {
                            ResolvePlay(game, OffensivePlay, DefensivePlay);
                            ell(game, game.GamePlayData.Last());
                        }
                        else if (playType == StringLookup.iwi(-702557103))
                        {
                            eky(game);
                            BallOutOfBounds = true;
                        }
                        else if (playType == StringLookup.iwi(-702557146))
                        {
                            ele(game);
                            BallOutOfBounds = true;
                        }
                    }
                }
            }

            // The flags start Open and not Armed, exactly as in the block above, and are not
            // shared with it because only one branch on MustResolveTie runs.
            if (Competition.GameSession.obm() == OvertimeFormat.ModifiedSuddenDeath)
            {
                OvertimeDecided = false;
                ModifiedOvertimeOpen = true;
                ModifiedOvertimeArmed = false;

                while (!OvertimeDecided)
                {
                    PlayClock = 900;
                    PlayClockReset = 900;
                    BallOutOfBounds = true;
                    CurrentQuarter = 5;
                    game.Overtime = true;

                    var pd = new PlayData();
                    game.GamePlayData.Add(pd);

                    ekt(game, StringLookup.iwi(-702559894), true, pd, 0, false);

                    ekz(game);

                    // As above, a period opening with a lead is decided immediately, and the
                    // starting team is recorded after ekz.
                    OvertimeDecided = game.HomeScore != game.AwayScore;
                    OvertimeStartingTeamId = game.OffensiveTeam.TeamID;

                    // The six checks match those above in the same order. The margin test comes
                    // first, so a lead of more than 3 ends the game before the flags are looked
                    // at.
                    while (PlayClock > 0 && !OvertimeDecided)
                    {
                        if (Math.Abs(game.HomeScore - game.AwayScore) > 3)
                        {
                            OvertimeDecided = true;
                            break;
                        }

                        if (!ModifiedOvertimeOpen && !ModifiedOvertimeArmed && Math.Abs(game.HomeScore - game.AwayScore) > 0)
                        {
                            OvertimeDecided = true;
                            break;
                        }

                        if (ModifiedOvertimeArmed && !ModifiedOvertimeOpen && game.OffensiveTeam.TeamID == OvertimeStartingTeamId && game.HomeScore != game.AwayScore)
                        {
                            OvertimeDecided = true;
                            break;
                        }

                        if (ModifiedOvertimeArmed && !ModifiedOvertimeOpen && game.OffensiveTeam.TeamID == OvertimeStartingTeamId && game.HomeScore == game.AwayScore)
                        {
                            ModifiedOvertimeOpen = false;
                            ModifiedOvertimeArmed = false;
                        }

                        if (ModifiedOvertimeOpen && game.OffensiveTeam.TeamID != OvertimeStartingTeamId && game.HomeScore == game.AwayScore)
                        {
                            ModifiedOvertimeOpen = false;
                            ModifiedOvertimeArmed = false;
                        }

                        if (ModifiedOvertimeOpen && game.OffensiveTeam.TeamID != OvertimeStartingTeamId && Math.Abs(game.HomeScore - game.AwayScore) == 3)
                        {
                            ModifiedOvertimeOpen = false;
                            ModifiedOvertimeArmed = true;
                        }

                        OffensivePlay = eki(game, StringLookup.iwi(-702615550));
                        DefensivePlay = eki(game, StringLookup.iwi(-702615536));

                        if (game.OffensiveTeam.CallPlays)
                        {
                            Competition.drq.hqy(game.OffensiveTeam, StringLookup.iwi(-702615550));
                            while (Competition.drq.hqr() == null && game.OffensiveTeam.CallPlays) Application.DoEvents();
                            if (Competition.drq.hqr() != null) OffensivePlay = Competition.drq.hqr();
                        }
                        else
                        {
                            emf(game, StringLookup.iwi(-702615550));
                        }

                        if (game.DefensiveTeam.CallPlays)
                        {
                            Competition.drq.hqy(game.DefensiveTeam, StringLookup.iwi(-702615536));
                            while (Competition.drq.hqr() == null && game.DefensiveTeam.CallPlays) Application.DoEvents();
                            if (Competition.drq.hqr() != null) DefensivePlay = Competition.drq.hqr();
                        }
                        else
                        {
                            emf(game, StringLookup.iwi(-702615536));
                        }

                        ekq(game);

                        var playType = OffensivePlay.Type;
                        if (playType == StringLookup.iwi(-702635754))
                        {
                            ResolvePlay2(game, OffensivePlay, DefensivePlay);
                            ell(game, game.GamePlayData.Last());
                        }
                        else if (playType == StringLookup.iwi(-702635747))
                        {
                            ResolvePlay(game, OffensivePlay, DefensivePlay);
                            ell(game, game.GamePlayData.Last());
                        }
                        else if (playType == StringLookup.iwi(-702557103))
                        {
                            eky(game);
                            BallOutOfBounds = true;
                        }
                        else if (playType == StringLookup.iwi(-702557146))
                        {
                            ele(game);
                            BallOutOfBounds = true;
                        }
                    }
                }
            }

            // Unlimited extra quarters again: each period is played in full and repeated while the
            // scores are level at its end.
            if (Competition.GameSession.obm() == OvertimeFormat.UnlimitedExtraQuarters)
            {
                while (game.HomeScore == game.AwayScore)
                {
                    PlayClock = 900;
                    PlayClockReset = 900;
                    BallOutOfBounds = true;
                    CurrentQuarter = 5;
                    game.Overtime = true;

                    var pd = new PlayData();
                    game.GamePlayData.Add(pd);

                    ekt(game, StringLookup.iwi(-702559894), true, pd, 0, false);

                    ekz(game);

                    while (PlayClock > 0)
                    {
                        OffensivePlay = eki(game, StringLookup.iwi(-702615550));
                        DefensivePlay = eki(game, StringLookup.iwi(-702615536));

                        if (game.OffensiveTeam.CallPlays)
                        {
                            Competition.drq.hqy(game.OffensiveTeam, StringLookup.iwi(-702615550));
                            while (Competition.drq.hqr() == null && game.OffensiveTeam.CallPlays) Application.DoEvents();
                            if (Competition.drq.hqr() != null) OffensivePlay = Competition.drq.hqr();
                        }
                        else
                        {
                            emf(game, StringLookup.iwi(-702615550));
                        }

                        if (game.DefensiveTeam.CallPlays)
                        {
                            Competition.drq.hqy(game.DefensiveTeam, StringLookup.iwi(-702615536));
                            while (Competition.drq.hqr() == null && game.DefensiveTeam.CallPlays) Application.DoEvents();
                            if (Competition.drq.hqr() != null) DefensivePlay = Competition.drq.hqr();
                        }
                        else
                        {
                            emf(game, StringLookup.iwi(-702615536));
                        }

                        ekq(game);

                        var playType = OffensivePlay.Type;
                        if (playType == StringLookup.iwi(-702635754))
                        {
                            ResolvePlay2(game, OffensivePlay, DefensivePlay);
                            ell(game, game.GamePlayData.Last());
                        }
                        else if (playType == StringLookup.iwi(-702635747))
                        {
                            ResolvePlay(game, OffensivePlay, DefensivePlay);
                            ell(game, game.GamePlayData.Last());
                        }
                        else if (playType == StringLookup.iwi(-702557103))
                        {
                            eky(game);
                            BallOutOfBounds = true;
                        }
                        else if (playType == StringLookup.iwi(-702557146))
                        {
                            ele(game);
                            BallOutOfBounds = true;
                        }
                    }
                }
            }
        }

        // Results are applied only after regulation and any overtime have finished. Both early
        // returns above skip this step.
        ApplyGameResults(game);

        // drq is closed here and on the eka failure path, but not when GameSession is null.
        Competition.drq.Close();
    }

}
