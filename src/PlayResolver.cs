/*
 * Runs one whole simulated game: four regulation periods of play-by-play, then overtime chosen by
 * the session's format, then ApplyGameResults. Each period resets the shared PlayClock,
 * PlayClockReset, BallOutOfBounds and CurrentQuarter members, appends a fresh PlayData to
 * game.GamePlayData and calls ekt. At the start of each half it also sets possession from the
 * coin-toss members and calls ekz. On every snap, eki supplies a default offensive and defensive
 * Play, either can be replaced by a human choice through Competition.drq when that team's
 * CallPlays is set, ekq runs, and the offensive play's Type picks the resolver. Nothing here
 * lowers PlayClock, so the methods called per snap are what move the clock and the score toward
 * each loop's exit.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using FantasyFootball;
using FantasyFootball.Enums;

public static partial class PlayResolver
{
    /// <summary>
    /// Progress is held in static members of this class as well as in game itself; the members used
    /// for the toss and the clock are reset here before they are read.
    /// </summary>
    public static void SimulateGame(Game game)
    {
        // Cleared first so a toss result left over from an earlier game cannot decide possession.
        // The first-quarter table reads these two members right after ekt runs. If no row matches,
        // OffensiveTeam and DefensiveTeam keep whatever values game already had.
        CoinTossWinner = default(KickoffTeam);
        CoinTossChoice = default(KickoffKind);
        // The overtime format is read later from GameSession, so with no session the game is
        // abandoned before any PlayData is added and before ApplyGameResults runs.
        if (Competition.GameSession == null)
            return;
        // A false result from eka ends the call the same way, with no period played and no results
        // applied.
        if (!eka(game))
            return;
        // Both sides start with computer play-calling. CallPlays is read again before every snap,
        // so switching it on during the game takes effect at the next play.
        game.HomeTeam.CallPlays = false;
        game.AwayTeam.CallPlays = false;
        // Only the overtime loops assign this variable; regulation uses its own locals declared
        // inside the snap loop.
        Play play = null;
        // Regulation is exactly four periods, numbered 1 to 4 in CurrentQuarter, and each runs
        // until PlayClock reaches zero whatever the score.
        for (int i = 1; i <= 4; ++i)
        {
            // Every period starts with 15 * 60 = 900 on both PlayClock and PlayClockReset, and
            // with BallOutOfBounds true, the same value the eky and ele branches leave after their
            // calls.
            PlayClock = 15 * 60;
            PlayClockReset = 15 * 60;
            BallOutOfBounds = true;
            CurrentQuarter = i;
            // Each period gets its own PlayData, so the list ends up with four entries plus one
            // per overtime period. This is why GamePlayData.Last() below always refers to the
            // period being played.
            PlayData playdata = new PlayData();
            game.GamePlayData.Add(playdata);
            // Only the string given to ekt differs per quarter; the other arguments are the same
            // here and in every overtime call.
            switch (CurrentQuarter)
            {
                case 1:
                    ekt(game, StringLookup.iwi(-702559972), true, playdata, 0, false);
                    break;
                case 2:
                    ekt(game, StringLookup.iwi(-702559952), true, playdata, 0, false);
                    break;
                case 3:
                    ekt(game, StringLookup.iwi(-702559915), true, playdata, 0, false);
                    break;
                case 4:
                    ekt(game, StringLookup.iwi(-702559927), true, playdata, 0, false);
                    break;
            }
            // Quarters 1 and 3 open a half, so they restore energy, set possession from the toss
            // and call ekz. Quarters 2 and 4 carry over the possession, energy and timeouts left
            // at the end of the previous quarter.
            if (i == 1)
            {
                // Energy becomes 100 minus InjurySeverity, capped at 100. A severity of 30 gives
                // 70, while a severity of 0 or below gives 100.
                foreach (Player player in game.HomeTeam.Players.Concat(game.AwayTeam.Players))
                    player.Energy = Math.Min(100, 100 - player.InjurySeverity);
                // First-half possession. Winning the toss with Battle or Kick puts the winner's
                // team on offense, while Receive puts the other team on offense, and the Away rows
                // mirror the Home rows. The six ifs are independent, but each needs a different
                // winner and choice pair, so at most one assigns.
                if (CoinTossWinner == KickoffTeam.Home && CoinTossChoice == KickoffKind.Battle)
                {
                    game.OffensiveTeam = game.HomeTeam;
                    game.DefensiveTeam = game.AwayTeam;
                }
                if (CoinTossWinner == KickoffTeam.Home && CoinTossChoice == KickoffKind.Kick)
                {
                    game.OffensiveTeam = game.HomeTeam;
                    game.DefensiveTeam = game.AwayTeam;
                }
                if (CoinTossWinner == KickoffTeam.Home && CoinTossChoice == KickoffKind.Receive)
                {
                    game.OffensiveTeam = game.AwayTeam;
                    game.DefensiveTeam = game.HomeTeam;
                }
                if (CoinTossWinner == KickoffTeam.Away && CoinTossChoice == KickoffKind.Battle)
                {
                    game.OffensiveTeam = game.AwayTeam;
                    game.DefensiveTeam = game.HomeTeam;
                }
                if (CoinTossWinner == KickoffTeam.Away && CoinTossChoice == KickoffKind.Kick)
                {
                    game.OffensiveTeam = game.AwayTeam;
                    game.DefensiveTeam = game.HomeTeam;
                }
                if (CoinTossWinner == KickoffTeam.Away && CoinTossChoice == KickoffKind.Receive)
                {
                    game.OffensiveTeam = game.HomeTeam;
                    game.DefensiveTeam = game.AwayTeam;
                }
                // ekz runs with the new OffensiveTeam and DefensiveTeam already set on game.
                ekz(game);
            }
            else if (i == 3)
            {
                // Uses each player's InjurySeverity at this moment, so any change to it during the
                // first half lowers the restored value.
                foreach (Player player in game.HomeTeam.Players.Concat(game.AwayTeam.Players))
                    player.Energy = Math.Min(100, 100 - player.InjurySeverity);
                // Second-half possession. Compared with the first-quarter table, every choice
                // hands the offense to the other team.
                if (CoinTossWinner == KickoffTeam.Home && CoinTossChoice == KickoffKind.Battle)
                {
                    game.OffensiveTeam = game.AwayTeam;
                    game.DefensiveTeam = game.HomeTeam;
                }
                if (CoinTossWinner == KickoffTeam.Home && CoinTossChoice == KickoffKind.Kick)
                {
                    game.OffensiveTeam = game.AwayTeam;
                    game.DefensiveTeam = game.HomeTeam;
                }
                if (CoinTossWinner == KickoffTeam.Home && CoinTossChoice == KickoffKind.Receive)
                {
                    game.OffensiveTeam = game.HomeTeam;
                    game.DefensiveTeam = game.AwayTeam;
                }
                if (CoinTossWinner == KickoffTeam.Away && CoinTossChoice == KickoffKind.Battle)
                {
                    game.OffensiveTeam = game.HomeTeam;
                    game.DefensiveTeam = game.AwayTeam;
                }
                if (CoinTossWinner == KickoffTeam.Away && CoinTossChoice == KickoffKind.Kick)
                {
                    game.OffensiveTeam = game.HomeTeam;
                    game.DefensiveTeam = game.AwayTeam;
                }
                if (CoinTossWinner == KickoffTeam.Away && CoinTossChoice == KickoffKind.Receive)
                {
                    game.OffensiveTeam = game.AwayTeam;
                    game.DefensiveTeam = game.HomeTeam;
                }
                // Timeouts return to 3 only here, at the second-half start; no other period in
                // this method resets them.
                game.HomeTimeOuts = 3;
                game.AwayTimeOuts = 3;
                ekz(game);
            }
            // The period ends only through clock changes made by the methods called below for each
            // snap.
            while (PlayClock > 0)
            {
                // Defaults for this snap: eki builds the offensive and defensive Play from the two
                // side keys, and they are used unless a human caller supplies a replacement. When
                // the offense is not calling plays, emf is called with the same side key and the
                // default is kept.
                Play play2 = eki(game, StringLookup.iwi(-702615550));
                Play play3 = eki(game, StringLookup.iwi(-702615536));
                // For a human caller, hqy posts the request and the loop waits until hqr returns a
                // Play or the team's CallPlays is turned off.
                if (game.OffensiveTeam.CallPlays)
                {
                    Competition.drq.hqy(game.OffensiveTeam, StringLookup.iwi(-702615550));
                    while (Competition.drq.hqr() == null && game.OffensiveTeam.CallPlays)
                    {
                        // Application.DoEvents processes pending window messages, so UI handlers
                        // can run inside this wait and the application stays responsive.
                        Application.DoEvents();
                    }
                    // hqr is read again rather than reused. If the wait ended because CallPlays
                    // went off with nothing chosen, the eki default stays in place.
                    if (Competition.drq.hqr() != null)
                        play2 = Competition.drq.hqr();
                }
                else
                    emf(game, StringLookup.iwi(-702615550));
                // The defense goes through the same request and wait only after the offensive
                // choice is settled, so human callers on both sides choose in turn, offense first.
                if (game.DefensiveTeam.CallPlays)
                {
                    Competition.drq.hqy(game.DefensiveTeam, StringLookup.iwi(-702615536));
                    while (Competition.drq.hqr() == null && game.DefensiveTeam.CallPlays)
                    {
                        Application.DoEvents();
                    }
                    if (Competition.drq.hqr() != null) play3 = Competition.drq.hqr();
                }
                else
                    emf(game, StringLookup.iwi(-702615536));
                // ekq runs once per snap, after both plays are fixed and before the snap is
                // resolved.
                ekq(game);
                // Dispatch uses only the offensive play's Type. The first two types resolve the
                // snap against the defensive play and then pass the current period's PlayData to
                // ell. The other two call eky or ele and set BallOutOfBounds. A Type matching none
                // of the four resolves nothing for that snap.
                if (play2.Type == StringLookup.iwi(-702635754))
                {
                    // ResolvePlay2 and ResolvePlay both take the offensive play first and the
                    // defensive play second.
                    ResolvePlay2(game, play2, play3);
                    ell(game, game.GamePlayData.Last());
                }
                else if (play2.Type == StringLookup.iwi(-702635747))
                {
                    ResolvePlay(game, play2, play3);
                    ell(game, game.GamePlayData.Last());
                }
                else if (play2.Type == StringLookup.iwi(-702557103))
                {
                    // These two branches skip ell and leave BallOutOfBounds true after the call,
                    // as at the start of a period.
                    eky(game);
                    BallOutOfBounds = true;
                }
                else if (play2.Type == StringLookup.iwi(-702557146))
                {
                    ele(game);
                    BallOutOfBounds = true;
                }
            }
        }
        // First tie pass: when MustResolveTie is set, the format comes from obo(), and the
        // exception further down is thrown if the scores are still level afterwards.
        if (game.HomeScore == game.AwayScore && MustResolveTie)
        {
            // Sudden death adds fresh periods while the scores are tied. Within a period, the snap
            // loop also stops the moment the scores differ, so the first score decides the game.
            if (Competition.GameSession.obo() == OvertimeFormat.SuddenDeath)
            {
                while (game.HomeScore == game.AwayScore)
                {
                    PlayClock = 15 * 60;
                    PlayClockReset = 15 * 60;
                    BallOutOfBounds = true;
                    // Every overtime period is numbered 5 in CurrentQuarter however many are
                    // played, and game.Overtime is set.
                    CurrentQuarter = 5;
                    game.Overtime = true;
                    PlayData playdata = new PlayData();
                    game.GamePlayData.Add(playdata);
                    // An overtime period opens with ekt and ekz as a half does, but without
                    // restoring energy, resetting timeouts or reading the coin-toss members.
                    ekt(game, StringLookup.iwi(-702559894), true, playdata, 0, false);
                    ekz(game);
                    // The score is checked before each snap, so a score on any play ends the
                    // period, and the outer check then ends overtime.
                    while (PlayClock > 0 && game.HomeScore == game.AwayScore)
                    {
                        // Reuses the play variable declared before regulation; play2 here is a new
                        // local holding the defensive play.
                        play = eki(game, StringLookup.iwi(-702615550));
                        Play play2 = eki(game, StringLookup.iwi(-702615536));
                        if (game.OffensiveTeam.CallPlays)
                        {
                            Competition.drq.hqy(game.OffensiveTeam, StringLookup.iwi(-702615550));
                            while (Competition.drq.hqr() == null && game.OffensiveTeam.CallPlays)
                            {
                                Application.DoEvents();
                            }
                            if (Competition.drq.hqr() != null)
                                play = Competition.drq.hqr();
                        }
                        else
                            emf(game, StringLookup.iwi(-702615550));
                        if (game.DefensiveTeam.CallPlays)
                        {
                            Competition.drq.hqy(game.DefensiveTeam, StringLookup.iwi(-702615536));
                            while (Competition.drq.hqr() == null && game.DefensiveTeam.CallPlays)
                            {
                                Application.DoEvents();
                            }
                            if (Competition.drq.hqr() != null) play2 = Competition.drq.hqr();
                        }
                        else
                            emf(game, StringLookup.iwi(-702615536));
                        ekq(game);
                        // Same four-way dispatch on the offensive play's Type as in regulation.
                        if (play.Type == StringLookup.iwi(-702635754))
                        {
                            ResolvePlay2(game, play, play2);
                            ell(game, game.GamePlayData.Last());
                        }
                        else if (play.Type == StringLookup.iwi(-702635747))
                        {
                            ResolvePlay(game, play, play2);
                            ell(game, game.GamePlayData.Last());
                        }
                        else if (play.Type == StringLookup.iwi(-702557103))
                        {
                            eky(game);
                            BallOutOfBounds = true;
                        }
                        else if (play.Type == StringLookup.iwi(-702557146))
                        {
                            ele(game);
                            BallOutOfBounds = true;
                        }
                    }
                }
            }
            // Modified sudden death tracks its state in three shared flags. OvertimeDecided ends
            // the outer loop. ModifiedOvertimeOpen stays true until the team that did not start
            // first has the ball with the score level or exactly 3 apart. ModifiedOvertimeArmed
            // records that it was exactly 3 apart at that point.
            if (Competition.GameSession.obo() == OvertimeFormat.ModifiedSuddenDeath)
            {
                // The flags are set once, before the first period, and carry across periods; only
                // OvertimeStartingTeamId is taken again at each period's start.
                OvertimeDecided = false;
                ModifiedOvertimeOpen = true;
                ModifiedOvertimeArmed = false;
                while (OvertimeDecided == false)
                {
                    PlayClock = 15 * 60;
                    PlayClockReset = 15 * 60;
                    BallOutOfBounds = true;
                    CurrentQuarter = 5;
                    game.Overtime = true;
                    PlayData playdata = new PlayData();
                    game.GamePlayData.Add(playdata);
                    ekt(game, StringLookup.iwi(-702559894), true, playdata, 0, false);
                    ekz(game);
                    // A period that opens with the scores already apart, whether from the last
                    // snap of the previous period or from ekt and ekz, decides the game without
                    // another snap.
                    OvertimeDecided = !(game.HomeScore == game.AwayScore);
                    // The team on offense after ekz counts as the starting team for this period's
                    // open and armed checks.
                    OvertimeStartingTeamId = (int)game.OffensiveTeam.TeamID;
                    // The six checks below run before every snap, in this order, and a flag
                    // changed by one check is seen by the later ones on the same pass.
                    while (PlayClock > 0 && OvertimeDecided == false)
                    {
                        // Any margin above 3 decides it at once; for example a 7-0 lead stops
                        // overtime before any further snap.
                        if (Math.Abs(game.HomeScore - game.AwayScore) > 3)
                        {
                            OvertimeDecided = true;
                            break;
                        }
                        // With both flags off, any nonzero margin decides it, which is plain
                        // sudden death.
                        if (ModifiedOvertimeOpen == false && ModifiedOvertimeArmed == false && Math.Abs(game.HomeScore - game.AwayScore) > 0)
                        {
                            OvertimeDecided = true;
                            break;
                        }
                        // Armed, with the starting team back on offense and the scores still
                        // different: the other side's turn ended without levelling, so the game is
                        // decided. Example: at 3-0 the other side's possession yields nothing, and
                        // this fires at the starting team's next snap.
                        if (ModifiedOvertimeArmed == true && ModifiedOvertimeOpen == false && (int)game.OffensiveTeam.TeamID == OvertimeStartingTeamId && game.HomeScore != game.AwayScore)
                        {
                            OvertimeDecided = true;
                            break;
                        }
                        // Armed but tied when the starting team gets the ball back, for example
                        // 3-3. Both flags drop, so the next score of any size decides it through
                        // the both-flags-off check.
                        if (ModifiedOvertimeArmed == true && ModifiedOvertimeOpen == false && (int)game.OffensiveTeam.TeamID == OvertimeStartingTeamId && game.HomeScore == game.AwayScore)
                        {
                            ModifiedOvertimeOpen = false;
                            ModifiedOvertimeArmed = false;
                        }
                        // Still open when the other team first has offense with the score level,
                        // for example 0-0. The state becomes plain sudden death.
                        if (ModifiedOvertimeOpen == true && (int)game.OffensiveTeam.TeamID != OvertimeStartingTeamId && game.HomeScore == game.AwayScore)
                        {
                            ModifiedOvertimeOpen = false;
                            ModifiedOvertimeArmed = false;
                        }
                        // Still open when the other team first has offense with the scores exactly
                        // 3 apart, for example 3-0. The state becomes armed, and while that team
                        // stays on offense the checks needing the starting team on offense cannot
                        // fire. A margin of 1 or 2 at this point matches neither this check nor
                        // the one above, so the state stays open.
                        if (ModifiedOvertimeOpen == true && (int)game.OffensiveTeam.TeamID != OvertimeStartingTeamId && Math.Abs(game.HomeScore - game.AwayScore) == 3)
                        {
                            ModifiedOvertimeOpen = false;
                            ModifiedOvertimeArmed = true;
                        }
                        // After the checks, the snap runs as in sudden death, using the locals
                        // play3 and play4.
                        Play play3 = eki(game, StringLookup.iwi(-702615550));
                        Play play4 = eki(game, StringLookup.iwi(-702615536));
                        if (game.OffensiveTeam.CallPlays)
                        {
                            Competition.drq.hqy(game.OffensiveTeam, StringLookup.iwi(-702615550));
                            while (Competition.drq.hqr() == null && game.OffensiveTeam.CallPlays)
                            {
                                Application.DoEvents();
                            }
                            if (Competition.drq.hqr() != null)
                                play3 = Competition.drq.hqr();
                        }
                        else
                            emf(game, StringLookup.iwi(-702615550));
                        if (game.DefensiveTeam.CallPlays)
                        {
                            Competition.drq.hqy(game.DefensiveTeam, StringLookup.iwi(-702615536));
                            while (Competition.drq.hqr() == null && game.DefensiveTeam.CallPlays)
                            {
                                Application.DoEvents();
                            }
                            if (Competition.drq.hqr() != null) play4 = Competition.drq.hqr();
                        }
                        else
                            emf(game, StringLookup.iwi(-702615536));
                        ekq(game);
                        if (play3.Type == StringLookup.iwi(-702635754))
                        {
                            ResolvePlay2(game, play3, play4);
                            ell(game, game.GamePlayData.Last());
                        }
                        else if (play3.Type == StringLookup.iwi(-702635747))
                        {
                            ResolvePlay(game, play3, play4);
                            ell(game, game.GamePlayData.Last());
                        }
                        else if (play3.Type == StringLookup.iwi(-702557103))
                        {
                            eky(game);
                            BallOutOfBounds = true;
                        }
                        else if (play3.Type == StringLookup.iwi(-702557146))
                        {
                            ele(game);
                            BallOutOfBounds = true;
                        }
                    }
                }
            }
            // Unlimited extra quarters: each period is played to the end of its clock whatever the
            // score, and another is added only when the scores are level as it ends.
            if (Competition.GameSession.obo() == OvertimeFormat.UnlimitedExtraQuarters)
            {
                while (game.HomeScore == game.AwayScore)
                {
                    PlayClock = (15 * 60);
                    PlayClockReset = (15 * 60);
                    BallOutOfBounds = true;
                    CurrentQuarter = 5;
                    game.Overtime = true;
                    PlayData playdata = new PlayData();
                    game.GamePlayData.Add(playdata);
                    ekt(game, StringLookup.iwi(-702559894), true, playdata, 0, false);
                    ekz(game);
                    // Unlike sudden death, this snap loop does not check the score, so an early
                    // lead in the period can still be overturned before the clock runs out.
                    while (PlayClock > 0)
                    {
                        play = eki(game, StringLookup.iwi(-702615550));
                        Play play2 = eki(game, StringLookup.iwi(-702615536));
                        if (game.OffensiveTeam.CallPlays)
                        {
                            Competition.drq.hqy(game.OffensiveTeam, StringLookup.iwi(-702615550));
                            while (Competition.drq.hqr() == null && game.OffensiveTeam.CallPlays)
                            {
                                Application.DoEvents();
                            }
                            if (Competition.drq.hqr() != null)
                                play = Competition.drq.hqr();
                        }
                        else
                            emf(game, StringLookup.iwi(-702615550));
                        if (game.DefensiveTeam.CallPlays)
                        {
                            Competition.drq.hqy(game.DefensiveTeam, StringLookup.iwi(-702615536));
                            while (Competition.drq.hqr() == null && game.DefensiveTeam.CallPlays)
                            {
                                Application.DoEvents();
                            }
                            if (Competition.drq.hqr() != null) play2 = Competition.drq.hqr();
                        }
                        else
                            emf(game, StringLookup.iwi(-702615536));
                        ekq(game);
                        if (play.Type == StringLookup.iwi(-702635754))
                        {
                            ResolvePlay2(game, play, play2);
                            ell(game, game.GamePlayData.Last());
                        }
                        else if (play.Type == StringLookup.iwi(-702635747))
                        {
                            ResolvePlay(game, play, play2);
                            ell(game, game.GamePlayData.Last());
                        }
                        else if (play.Type == StringLookup.iwi(-702557103))
                        {
                            eky(game);
                            BallOutOfBounds = true;
                        }
                        else if (play.Type == StringLookup.iwi(-702557146))
                        {
                            ele(game);
                            BallOutOfBounds = true;
                        }
                    }
                }
            }
        }
        // Reached with a tie only when MustResolveTie is set and overtime left the scores level.
        // That includes any obo() format other than the three handled above, since such a format
        // plays no overtime.
        if (game.HomeScore == game.AwayScore && MustResolveTie)
        {
            throw new Exception(StringLookup.iwi(-702560123));
        }
        // Without MustResolveTie, the format comes from obm() instead, and no exception follows if
        // the scores stay level.
        if (game.HomeScore == game.AwayScore && !MustResolveTie)
        {
            // One extra period only: its snap loop ends at the first score difference or when the
            // clock runs out, and no further period follows, so a level score stands as the
            // result.
            if (Competition.GameSession.obm() == OvertimeFormat.OneExtraQuarter && game.HomeScore == game.AwayScore)
            {
                PlayClock = 15 * 60;
                PlayClockReset = 15 * 60;
                BallOutOfBounds = true;
                CurrentQuarter = 5;
                game.Overtime = true;
                PlayData playdata = new PlayData();
                game.GamePlayData.Add(playdata);
                ekt(game, StringLookup.iwi(-702559894), true, playdata, 0, false);
                ekz(game);
                // The score test here ends the single period as soon as either side leads.
                while (PlayClock > 0 && game.HomeScore == game.AwayScore)
                {
                    play = eki(game, StringLookup.iwi(-702615550));
                    Play play2 = eki(game, StringLookup.iwi(-702615536));
                    if (game.OffensiveTeam.CallPlays)
                    {
                        Competition.drq.hqy(game.OffensiveTeam, StringLookup.iwi(-702615550));
                        while (Competition.drq.hqr() == null && game.OffensiveTeam.CallPlays)
                        {
                            Application.DoEvents();
                        }
                        if (Competition.drq.hqr() != null)
                            play = Competition.drq.hqr();
                    }
                    else
                        emf(game, StringLookup.iwi(-702615550));
                    if (game.DefensiveTeam.CallPlays)
                    {
                        Competition.drq.hqy(game.DefensiveTeam, StringLookup.iwi(-702615536));
                        while (Competition.drq.hqr() == null && game.DefensiveTeam.CallPlays)
                        {
                            Application.DoEvents();
                        }
                        if (Competition.drq.hqr() != null) play2 = Competition.drq.hqr();
                    }
                    else
                        emf(game, StringLookup.iwi(-702615536));
                    ekq(game);
                    if (play.Type == StringLookup.iwi(-702635754))
                    {
                        ResolvePlay2(game, play, play2);
                        ell(game, game.GamePlayData.Last());
                    }
                    else if (play.Type == StringLookup.iwi(-702635747))
                    {
                        ResolvePlay(game, play, play2);
                        ell(game, game.GamePlayData.Last());
                    }
                    else if (play.Type == StringLookup.iwi(-702557103))
                    {
                        eky(game);
                        BallOutOfBounds = true;
                    }
                    else if (play.Type == StringLookup.iwi(-702557146))
                    {
                        ele(game);
                        BallOutOfBounds = true;
                    }
                }
            }
            // Same sudden-death periods as in the MustResolveTie pass, run here when obm() selects
            // that format.
            if (Competition.GameSession.obm() == OvertimeFormat.SuddenDeath)
            {
                while (game.HomeScore == game.AwayScore)
                {
                    PlayClock = 15 * 60;
                    PlayClockReset = 15 * 60;
                    BallOutOfBounds = true;
                    CurrentQuarter = 5;
                    game.Overtime = true;
                    PlayData playdata = new PlayData();
                    game.GamePlayData.Add(playdata);
                    ekt(game, StringLookup.iwi(-702559894), true, playdata, 0, false);
                    ekz(game);
                    // As before, the first snap that leaves the scores apart ends both this loop
                    // and the outer one.
                    while (PlayClock > 0 && game.HomeScore == game.AwayScore)
                    {
                        play = eki(game, StringLookup.iwi(-702615550));
                        Play play2 = eki(game, StringLookup.iwi(-702615536));
                        if (game.OffensiveTeam.CallPlays)
                        {
                            Competition.drq.hqy(game.OffensiveTeam, StringLookup.iwi(-702615550));
                            while (Competition.drq.hqr() == null && game.OffensiveTeam.CallPlays)
                            {
                                Application.DoEvents();
                            }
                            if (Competition.drq.hqr() != null)
                                play = Competition.drq.hqr();
                        }
                        else
                            emf(game, StringLookup.iwi(-702615550));
                        if (game.DefensiveTeam.CallPlays)
                        {
                            Competition.drq.hqy(game.DefensiveTeam, StringLookup.iwi(-702615536));
                            while (Competition.drq.hqr() == null && game.DefensiveTeam.CallPlays)
                            {
                                Application.DoEvents();
                            }
                            if (Competition.drq.hqr() != null) play2 = Competition.drq.hqr();
                        }
                        else
                            emf(game, StringLookup.iwi(-702615536));
                        ekq(game);
                        if (play.Type == StringLookup.iwi(-702635754))
                        {
                            ResolvePlay2(game, play, play2);
                            ell(game, game.GamePlayData.Last());
                        }
                        else if (play.Type == StringLookup.iwi(-702635747))
                        {
                            ResolvePlay(game, play, play2);
                            ell(game, game.GamePlayData.Last());
                        }
                        else if (play.Type == StringLookup.iwi(-702557103))
                        {
                            eky(game);
                            BallOutOfBounds = true;
                        }
                        else if (play.Type == StringLookup.iwi(-702557146))
                        {
                            ele(game);
                            BallOutOfBounds = true;
                        }
                    }
                }
            }
            // Same modified sudden-death flags and checks as in the MustResolveTie pass, reset
            // here before the first period.
            if (Competition.GameSession.obm() == OvertimeFormat.ModifiedSuddenDeath)
            {
                OvertimeDecided = false;
                ModifiedOvertimeOpen = true;
                ModifiedOvertimeArmed = false;
                while (OvertimeDecided == false)
                {
                    PlayClock = 15 * 60;
                    PlayClockReset = 15 * 60;
                    BallOutOfBounds = true;
                    CurrentQuarter = 5;
                    game.Overtime = true;
                    PlayData playdata = new PlayData();
                    game.GamePlayData.Add(playdata);
                    ekt(game, StringLookup.iwi(-702559894), true, playdata, 0, false);
                    ekz(game);
                    // As in the first pass, a period opening with the scores apart is decided with
                    // no snap played.
                    OvertimeDecided = !(game.HomeScore == game.AwayScore);
                    OvertimeStartingTeamId = (int)game.OffensiveTeam.TeamID;
                    // The checks below follow the same order and rules as in the first pass: a
                    // margin above 3 first, then the both-flags-off case, then the armed cases,
                    // then the open cases.
                    while (PlayClock > 0 && OvertimeDecided == false)
                    {
                        if (Math.Abs(game.HomeScore - game.AwayScore) > 3)
                        {
                            OvertimeDecided = true;
                            break;
                        }
                        if (ModifiedOvertimeOpen == false && ModifiedOvertimeArmed == false && Math.Abs(game.HomeScore - game.AwayScore) > 0)
                        {
                            OvertimeDecided = true;
                            break;
                        }
                        if (ModifiedOvertimeArmed == true && ModifiedOvertimeOpen == false && (int)game.OffensiveTeam.TeamID == OvertimeStartingTeamId && game.HomeScore != game.AwayScore)
                        {
                            OvertimeDecided = true;
                            break;
                        }
                        if (ModifiedOvertimeArmed == true && ModifiedOvertimeOpen == false && (int)game.OffensiveTeam.TeamID == OvertimeStartingTeamId && game.HomeScore == game.AwayScore)
                        {
                            ModifiedOvertimeOpen = false;
                            ModifiedOvertimeArmed = false;
                        }
                        if (ModifiedOvertimeOpen == true && (int)game.OffensiveTeam.TeamID != OvertimeStartingTeamId && game.HomeScore == game.AwayScore)
                        {
                            ModifiedOvertimeOpen = false;
                            ModifiedOvertimeArmed = false;
                        }
                        if (ModifiedOvertimeOpen == true && (int)game.OffensiveTeam.TeamID != OvertimeStartingTeamId && Math.Abs(game.HomeScore - game.AwayScore) == 3)
                        {
                            ModifiedOvertimeOpen = false;
                            ModifiedOvertimeArmed = true;
                        }
                        Play play3 = eki(game, StringLookup.iwi(-702615550));
                        Play play4 = eki(game, StringLookup.iwi(-702615536));
                        if (game.OffensiveTeam.CallPlays)
                        {
                            Competition.drq.hqy(game.OffensiveTeam, StringLookup.iwi(-702615550));
                            while (Competition.drq.hqr() == null && game.OffensiveTeam.CallPlays)
                            {
                                Application.DoEvents();
                            }
                            if (Competition.drq.hqr() != null)
                                play3 = Competition.drq.hqr();
                        }
                        else
                            emf(game, StringLookup.iwi(-702615550));
                        if (game.DefensiveTeam.CallPlays)
                        {
                            Competition.drq.hqy(game.DefensiveTeam, StringLookup.iwi(-702615536));
                            while (Competition.drq.hqr() == null && game.DefensiveTeam.CallPlays)
                            {
                                Application.DoEvents();
                            }
                            if (Competition.drq.hqr() != null) play4 = Competition.drq.hqr();
                        }
                        else
                            emf(game, StringLookup.iwi(-702615536));
                        ekq(game);
                        if (play3.Type == StringLookup.iwi(-702635754))
                        {
                            ResolvePlay2(game, play3, play4);
                            ell(game, game.GamePlayData.Last());
                        }
                        else if (play3.Type == StringLookup.iwi(-702635747))
                        {
                            ResolvePlay(game, play3, play4);
                            ell(game, game.GamePlayData.Last());
                        }
                        else if (play3.Type == StringLookup.iwi(-702557103))
                        {
                            eky(game);
                            BallOutOfBounds = true;
                        }
                        else if (play3.Type == StringLookup.iwi(-702557146))
                        {
                            ele(game);
                            BallOutOfBounds = true;
                        }
                    }
                }
            }
            // Unlimited extra quarters through obm(): periods are added until one ends with the
            // scores apart.
            if (Competition.GameSession.obm() == OvertimeFormat.UnlimitedExtraQuarters)
            {
                while (game.HomeScore == game.AwayScore)
                {
                    PlayClock = 15 * 60;
                    PlayClockReset = 15 * 60;
                    BallOutOfBounds = true;
                    CurrentQuarter = 5;
                    game.Overtime = true;
                    PlayData playdata = new PlayData();
                    game.GamePlayData.Add(playdata);
                    ekt(game, StringLookup.iwi(-702559894), true, playdata, 0, false);
                    ekz(game);
                    // Each period's clock runs out fully here too; the score is only checked by
                    // the outer loop.
                    while (PlayClock > 0)
                    {
                        // In this branch, the defaults and chosen plays go into the class's
                        // OffensivePlay and DefensivePlay members instead of locals, so they
                        // remain set after the method returns.
                        OffensivePlay = eki(game, StringLookup.iwi(-702615550));
                        DefensivePlay = eki(game, StringLookup.iwi(-702615536));
                        if (game.OffensiveTeam.CallPlays)
                        {
                            Competition.drq.hqy(game.OffensiveTeam, StringLookup.iwi(-702615550));
                            while (Competition.drq.hqr() == null && game.OffensiveTeam.CallPlays)
                            {
                                Application.DoEvents();
                            }
                            if (Competition.drq.hqr() != null)
                                OffensivePlay = Competition.drq.hqr();
                        }
                        else
                            emf(game, StringLookup.iwi(-702615550));
                        if (game.DefensiveTeam.CallPlays)
                        {
                            Competition.drq.hqy(game.DefensiveTeam, StringLookup.iwi(-702615536));
                            while (Competition.drq.hqr() == null && game.DefensiveTeam.CallPlays)
                            {
                                Application.DoEvents();
                            }
                            if (Competition.drq.hqr() != null) DefensivePlay = Competition.drq.hqr();
                        }
                        else
                            emf(game, StringLookup.iwi(-702615536));
                        ekq(game);
                        // Dispatch reads the Type of the stored OffensivePlay member, using the
                        // same four cases as the other periods.
                        if (OffensivePlay.Type == StringLookup.iwi(-702635754))
                        {
                            ResolvePlay2(game, OffensivePlay, DefensivePlay);
                            ell(game, game.GamePlayData.Last());
                        }
                        else if (OffensivePlay.Type == StringLookup.iwi(-702635747))
                        {
                            ResolvePlay(game, OffensivePlay, DefensivePlay);
                            ell(game, game.GamePlayData.Last());
                        }
                        else if (OffensivePlay.Type == StringLookup.iwi(-702557103))
                        {
                            eky(game);
                            BallOutOfBounds = true;
                        }
                        else if (OffensivePlay.Type == StringLookup.iwi(-702557146))
                        {
                            ele(game);
                            BallOutOfBounds = true;
                        }
                    }
                }
            }
        }
        // Runs for every game that passed the two early checks, whether it ended in regulation,
        // after overtime, or level without MustResolveTie.
        ApplyGameResults(game);
    }
}
