/*
 * Simulates one running play frame by frame and turns it into yardage, stats, a game message and,
 * when the display is on, a replay of player coordinates. ResolvePlay snapshots both sides' stat
 * lines into a PlayData record and gives every player their actions. It then moves offense and
 * defense in alternating passes until the ball carrier is tackled, reaches Y 300 or leaves the
 * field sideways. Finally it converts the carrier's depth past the line of scrimmage into yards
 * and settles any fumble. The play relies on shared static state in PlayResolver: OffensePlayers,
 * DefensePlayers, LineOfScrimmage, FirstDownLine, BallOutOfBounds and SuppressStats.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using FantasyFootball;
using FantasyFootball.Enums;
using FantasyFootball.Libraries;
using Action = FantasyFootball.Action;

public static partial class PlayResolver
{
    #region "Plays"

    // runs a running play through the sim engine
    public static void ResolvePlay(Game game, Play offplay, Play defplay)
    {
        // Restarts the play clock and clears the out-of-bounds flag left by the previous play. The
        // movement loop below sets BallOutOfBounds again when the carrier crosses a sideline.
        PlayClockReset = PlayClock;
        BallOutOfBounds = false;
        // get the designed run spot
        CreatePlayFocusPlayer(offplay, defplay, game);
        // get play data, used to create a play to display
        PlayData tempplaydata = new PlayData {
            DisplayTeamID = game.OffensiveTeam.TeamID,
            OffensiveFormation = offplay.Formation.ToString(),
            OffensivePlayName = offplay.Name,
            DefensiveFormation = defplay.Formation.ToString(),
            DefensivePlayName = defplay.Name,
            GameID = game.GameID,
            OffensiveStats = new List<string>(),
            DefensiveStats = new List<string>()
        };
        // fill off/def stats
        foreach (Player player in OffensePlayers)
        {
            // Each stat line is captured before any movement, so the display shows performance
            // going into this play.
            tempplaydata.OffensiveStats.Add(player.GameStats.ShortPerformanceDisplay(player, false, false));
        }
        // The defensive stat lines are built the same way, in DefensePlayers order.
        foreach (Player player in DefensePlayers)
        {
            tempplaydata.DefensiveStats.Add(player.GameStats.ShortPerformanceDisplay(player, false, false));
        }
        // The record is added to the game before the play runs, and the loop below keeps filling
        // its coordinate lists.
        game.GamePlayData.Add(tempplaydata);
        // A pre-snap scoring check with a gain of 0. When TouchdownSimulation returns true, the
        // play ends here without actions, movement or stats.
        if (TouchdownSimulation(game, StringLookup.Get(-702558748), StringLookup.Get(-702635747), 0, tempplaydata))
        {
            // Leaving here skips SetPlay and PreEvent entirely.
            return;
        }
        // create the players event actions on both sides of the field
        CreatePlayActions(OffensePlayers, offplay, game, offplay.Type == StringLookup.Get(-702635754));
        // Both sides get the same flag, and it is derived from the offensive play's Type for the
        // defense too.
        CreatePlayActions(DefensePlayers, defplay, game, offplay.Type == StringLookup.Get(-702635754));
        // The player CreatePassPlayTargets returns becomes the ball carrier for the rest of the
        // method, until an option pitch replaces it.
        Player offensivefocus = CreatePassPlayTargets(offplay, game.OffensiveTeam.StrategyPrimaryReceiver, game.OffensiveTeam.ActiveGamePlan);
        // Collision, pitch and recording logic all follow whichever player is offensivefocus, so
        // it must hold the ball from the first frame.
        offensivefocus.HasBall = true;
        // deduct energy of the player carrying the ball
        int lessenergy = 8 - (ArrayFactory.randomSelection(0, offensivefocus.Endurance / 4));
        // With Endurance 40 the roll is taken from 0 to 10 (40 / 4 with integer division), and a
        // roll of 9 or 10 would push the cost below zero. The clamp stops the carrier from gaining
        // energy.
        if (lessenergy < 0)
        {
            lessenergy = 0;
        }
        // At most 8 energy is taken per carry, and less as Endurance rises.
        offensivefocus.Energy = offensivefocus.Energy - lessenergy;
        // tracks the defense players
        Player defensivefocus = null;
        // The defensive game plan sets both the base read odds here and the DL role checks inside
        // the loop.
        var defensiveplan = game.DefensiveTeam.ActiveGamePlan;
        // These are base percentage points added to every run-reading defender's chance to key on
        // the carrier from the first frame.
        var odds = 0;
        // put some emphasis on the defense stopping the run
        if (defensiveplan.DefenseFocus == SchemeFocus.Run)
        {
            odds = 3;
        }
        // get the lead defense player
        Player leadDefensivePlayer = DefensePlayers.FirstOrDefault(defender => defender.Position == Position.FS);
        // a smart lead defender reads the run sooner
        if ((leadDefensivePlayer != null) && (ArrayFactory.randomSelection(1, 100) < leadDefensivePlayer.Intelligence / 2))
        {
            // When the free safety's roll beats half his Intelligence, every reading defender gets
            // 2 extra points, not only the safety.
            odds = odds + 2;
        }
        // Only defenders whose CurrentAction matches the looked-up action, ignoring case, get an
        // initial target here. All others keep whatever CreatePlayActions gave them.
        foreach (Player item in DefensePlayers)
        {
            // The bonus is reset for each defender, so role and trait points never carry over from
            // one player to the next.
            var focusBonus = 0;
            // defenders reading the run pick a target
            if (item.CurrentAction.Equals(StringLookup.Get(-702558955), StringComparison.OrdinalIgnoreCase))
            {
                // role is run focused, focus on stopping run
                if ((item.Position == Position.LB) && (defensiveplan.LBRole == LBRole.RunSupport))
                {
                    // Linebackers and linemen get the same 2 points, but only when the plan
                    // assigns their unit a run-support role.
                    focusBonus = focusBonus + 2;
                }
                else if (((item.Position == Position.DE) || (item.Position == Position.DT)) && (defensiveplan.DLRole == DLRole.RunSupport))
                {
                    focusBonus = focusBonus + 2;
                }
                // check traits
                if (item.PlayerTraits == PlayerTraits.Perceptive)
                {
                    // Traits are exclusive in this chain, so a player gets at most one of the 5, 2
                    // or 1 point bonuses.
                    focusBonus = focusBonus + 5;
                }
                else if (item.PlayerTraits == PlayerTraits.BoxSafety)
                {
                    focusBonus = focusBonus + 2;
                }
                else if (item.PlayerTraits == PlayerTraits.PressCorner)
                {
                    focusBonus++;
                }
                // Worked example: a run-focused plan (3), a successful safety read (2), a
                // run-support LB (2) and the Perceptive trait (5) give 12. The roll from 1 to 100
                // must then come in under 12.
                if (ArrayFactory.randomSelection(1, 100) < (odds + focusBonus))
                {
                    // The defender goes straight for the ball carrier from the start of the play.
                    item.TargetPlayer = offensivefocus;
                }
                else
                {
                    // A failed read sends the defender after the nearest other player instead of
                    // the carrier.
                    item.TargetPlayer = OtherClosestPlayer(item);
                }
            }
        }
        // Exactly these three flags end the frame loop: tackled, stopplay (the carrier reached Y
        // 300) and completepass. Inside this method completepass is set only when the carrier
        // leaves the field sideways. fumbled is only ever set together with tackled.
        bool tackled = false;
        bool stopplay = false;
        bool completepass = false;
        bool fumbled = false;
        // frame counter
        var i = 0;
        // checkmate makes sure the option pitch decision is rolled only once per play.
        bool checkmate = false;
        // Each pass of this loop is one frame: the offense moves first, then the end conditions
        // are tested, then the defense moves and tackles are checked.
        while (!stopplay && !tackled && !completepass)
        {
            i++;
            // The clock runs on frames divisible by 2 or 3, such as 2, 3, 4, 6, 8, 9 and 10, which
            // is four of every six frames.
            if ((i % 2 == 0) || (i % 3 == 0))
            {
                TimeAdvance(game, 1);
            }
            // do x for all offensive players
            foreach (Player item in OffensePlayers)
            {
                // option play: the second back trails the quarterback and may take the pitch
                if (((offplay.Name.Contains(StringLookup.Get(-702558951))) && (offensivefocus.Position == Position.QB)) && !checkmate && (i > 1))
                {
                    // While the option is live, the second offensive player's route is rebuilt
                    // every frame. This makes him trail the first player, 10 units to one side and
                    // 4 behind.
                    OffensePlayers[1].Actions.Clear();
                    // A second looked-up fragment in the play name chooses whether the trailer
                    // lines up at +10 or -10 in X.
                    if (offplay.Name.Contains(StringLookup.Get(-702558966)))
                    {
                        OffensePlayers[1].Actions.Add(new Action(false, StringLookup.Get(-702675006), 0, 0, OffensePlayers[0].X + 10, OffensePlayers[0].Y - 4));
                    }
                    else
                    {
                        OffensePlayers[1].Actions.Add(new Action(false, StringLookup.Get(-702675006), 0, 0, OffensePlayers[0].X - 10, OffensePlayers[0].Y - 4));
                    }
                    // The pitch decision waits until a frame somewhere after 9 to 20, so the
                    // timing varies from play to play.
                    if (i > 8 + ArrayFactory.randomSelection(0, 12))
                    {
                        // The sum of the carrier's Intelligence, Agility and Hands is compared
                        // with a roll from 1 to 220. For example, 70 + 60 + 50 = 180 means a roll
                        // below 180 pitches the ball.
                        if (ArrayFactory.randomSelection(1, 220) < (((offensivefocus.Attributes.Intelligence) + (offensivefocus.Attributes.Agility)) + (offensivefocus.Attributes.Hands)))
                        {
                            // After a pitch, offensivefocus points at the trailer, so every later
                            // check in this frame and the rest of the play follows him.
                            offensivefocus = OffensePlayers[1];
                            OffensePlayers[0].HasBall = false;
                            OffensePlayers[1].HasBall = true;
                            OffensePlayers[1].Actions.Clear();
                            // The new carrier turns upfield by 5 in Y. His X is nudged away from
                            // the X 90 mark by 2 and then shifted back by a random 0 to 10.
                            if (offensivefocus.X > 90)
                            {
                                offensivefocus.Actions.Add(new Action(false, StringLookup.Get(-702675006), 0, 0, (offensivefocus.X - 2) + ArrayFactory.randomSelection(0, 10), offensivefocus.Y + 5));
                            }
                            else
                            {
                                offensivefocus.Actions.Add(new Action(false, StringLookup.Get(-702675006), 0, 0, (offensivefocus.X + 2) - ArrayFactory.randomSelection(0, 10), offensivefocus.Y + 5));
                            }
                        }
                        // This is set whether or not the pitch happened, so a failed roll means
                        // the quarterback keeps the ball for good.
                        checkmate = true;
                    }
                }
                // Only the ball holder can improvise a cut. Blockers and receivers just follow
                // their routes.
                if (item.HasBall)
                {
                    // Cuts are added only after every planned action is complete, and power
                    // runners never add them.
                    if (item.Actions.All(action => action.Complete) && (item.PlayerTraits != PlayerTraits.PowerRunner))
                    {
                        // A higher breakChance makes a cut less likely, because the carrier's
                        // Intelligence roll must beat it.
                        var breakChance = 25;
                        if (item.PlayerTraits == PlayerTraits.SlotCorner)
                        {
                            breakChance = 15;
                        }
                        if ((item.Agility + item.Speed) > 160)
                        {
                            breakChance = breakChance - 5;
                        }
                        if (item.Attributes.Endurance > 80)
                        {
                            breakChance = breakChance - 2;
                        }
                        if (item.Speed < 70)
                        {
                            breakChance = breakChance + 10;
                        }
                        // Worked example: Agility 85 and Speed 80 sum to 165, which is over 160,
                        // so 25 drops to 20. A carrier with Intelligence 50 then cuts on a roll
                        // from 1 to 50 above 20. No cuts are added once he is more than 60 units
                        // past the line.
                        if ((ArrayFactory.randomSelection(1, item.Intelligence) > breakChance) && ((item.Y - LineOfScrimmage) <= 60))
                        {
                            // More than 15 units past the line counts as the open field.
                            if ((item.Y - LineOfScrimmage) > 15)
                            {
                                var target = ClosestOpponent(item);
                                // The carrier only cuts when the closest opponent is ahead of him
                                // in Y.
                                if (target.Y > item.Y)
                                {
                                    var randomX = ArrayFactory.randomSelection(5, 15);
                                    // The cut goes away from the defender. A defender to the right
                                    // gives a negative X offset of 5 to 15, and otherwise the
                                    // offset is positive.
                                    if (target.X > item.X)
                                    {
                                        randomX = ArrayFactory.randomSelection(-15, -5);
                                    }
                                    var y = ArrayFactory.randomSelection(2, 8);
                                    // The new step is appended to Actions, so on the following
                                    // frames the carrier no longer has all actions complete and
                                    // won't cut again until it is done.
                                    item.Actions.Add(new Action(false, StringLookup.Get(-702675006), 0, 0, item.X + randomX, item.Y + y));
                                }
                            }
                            else if ((item.Y - LineOfScrimmage) < 3)
                            {
                                // Near the line, meaning less than 3 units past it, cuts are tried
                                // only when the carrier is outside the band from X 75 to X 105.
                                if ((item.X > 105) || (item.X < 75))
                                {
                                    var target = ClosestOpponent(item);
                                    if (target.Y > item.Y)
                                    {
                                        // Outrunning the closest defender adds 15 to the roll.
                                        // Above 70 he bounces further outside, and from 51 to 70
                                        // he sidesteps away from the defender.
                                        var move = ArrayFactory.randomSelection(1, 100);
                                        if (item.Speed > target.Speed)
                                        {
                                            move = move + 15;
                                        }
                                        if (move > 70)
                                        {
                                            // Bouncing outside keeps the carrier's side of the
                                            // field: past X 105 he moves further right, and below
                                            // X 75 he moves further left.
                                            if (item.X > 105)
                                            {
                                                var randomX = ArrayFactory.randomSelection(3, 12);
                                                var y = ArrayFactory.randomSelection(1, 5);
                                                item.Actions.Add(new Action(false, StringLookup.Get(-702675006), 0, 0, item.X + randomX, item.Y + y));
                                            }
                                            else
                                            {
                                                var randomX = ArrayFactory.randomSelection(-12, -3);
                                                var y = ArrayFactory.randomSelection(1, 5);
                                                item.Actions.Add(new Action(false, StringLookup.Get(-702675006), 0, 0, item.X + randomX, item.Y + y));
                                            }
                                        }
                                        else if (move > 50)
                                        {
                                            var randomX = ArrayFactory.randomSelection(3, 12);
                                            if (target.X > item.X)
                                            {
                                                randomX = ArrayFactory.randomSelection(-12, -3);
                                            }
                                            var y = ArrayFactory.randomSelection(2, 5);
                                            item.Actions.Add(new Action(false, StringLookup.Get(-702675006), 0, 0, item.X + randomX, item.Y + y));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // check misc player traits for running game
                cPlayerTraits(item, offensivefocus, i, offplay);
                // record the coordinates for the play display
                if (!Competition.GameSession.IsFastSim())
                {
                    // Coordinates are stored only when this is not a fast sim and the game is one
                    // that can be watched. That means a human calls plays or doesn't leave a team
                    // to the CPU, or the league is exhibition or career, or it is a playoff game.
                    if (game.HomeTeam.CallPlays || game.AwayTeam.CallPlays || !game.HomeTeam.CPURun || !game.AwayTeam.CPURun || (Competition.GameSession.GetLeagueType() == LeagueType.Exhibition) || (Competition.GameSession.GetLeagueType() == LeagueType.Career) || (game.GameType == GameType.Playoffs))
                    {
                        // From the second frame on, players with zero velocity aren't recorded,
                        // which keeps the replay lists short. Frame 1 always records everyone.
                        if (i != 1)
                        {
                            // IsEqual is used here rather than == to test the float velocity
                            // against zero.
                            if (ArrayFactory.IsEqual(item.Velocity.X, 0f) && ArrayFactory.IsEqual(item.Velocity.Y, 0f))
                            {
                                continue;
                            }
                        }
                        // build the event off the player x and y for next step
                        var left = new PlayerCoordinate {
                            PlayerID = item.PlayerID,
                            HasBall = item.PlayerID == offensivefocus.PlayerID,
                            X = Convert.ToInt16(item.X),
                            Y = Convert.ToInt16(item.Y),
                            Frame = Convert.ToInt16(i)
                        };
                        // The frame number is stored with each point, and the fumble code later
                        // uses the highest frame to find each player's last position.
                        tempplaydata.OffensiveTeam.Add(left);
                    }
                }
            }
            // the carrier reached the end of the field
            if (offensivefocus.Y >= 300)
            {
                // Y 300 is where the running area ends. The yard conversion below caps the
                // carrier's depth at 300, and the frame loop stops.
                stopplay = true;
            }
            // the carrier ran out of bounds
            if ((offensivefocus.X >= 180) || (offensivefocus.X <= 0))
            {
                // Crossing X 0 or X 180 ends the run out of bounds. The completepass flag is
                // reused here as the out-of-bounds stop.
                BallOutOfBounds = true;
                completepass = true;
            }
            // When either end condition has been met, the defense neither moves nor tackles in
            // this frame.
            if (!(stopplay || completepass))
            {
                foreach (Player item in DefensePlayers)
                {
                    // MissedTackle is cleared at the start of every frame for each defender.
                    item.MissedTackle = false;
                    var fakeTackle = false;
                    // The action is saved so that a temporary switch made below can be undone at
                    // the end of this defender's turn.
                    var record = item.CurrentAction;
                    // These trait points are added to the defender's Intelligence rolls in the
                    // branches below. This is a separate table from the initial targeting bonuses.
                    var trait = 0;
                    if (item.PlayerTraits == PlayerTraits.Perceptive)
                    {
                        trait = 4;
                    }
                    else if (item.PlayerTraits == PlayerTraits.Thumper)
                    {
                        trait = 2;
                    }
                    else if (item.PlayerTraits == PlayerTraits.BoxSafety)
                    {
                        trait = 1;
                    }
                    // During the first five frames, a defender lined up in a linebacker spot by
                    // formation index who has LB skill under 60 may be switched to the action
                    // handled by the fakeTackle branch. The switch happens when his roll from 1 to
                    // his Intelligence is under 15.
                    if ((i <= 5) && (GetDefensePosition(DefensePlayers.IndexOf(item), defplay.Formation) == Position.LB))
                    {
                        var skill = item.GetPositionSkill(Position.LB);
                        if ((skill < 60) && (ArrayFactory.randomSelection(1, item.Intelligence) < 15))
                        {
                            item.CurrentAction = StringLookup.Get(-702674947);
                        }
                    }
                    // Once any of a defender's actions is complete, he is moved to that same
                    // branch for this frame.
                    if (item.Actions.Any(action => action.Complete))
                    {
                        item.CurrentAction = StringLookup.Get(-702674947);
                    }
                    // The branch is chosen from the action as it stands after both of those
                    // possible switches.
                    string currentAction = item.CurrentAction;
                    if (currentAction == StringLookup.Get(-702558955))
                    {
                        // After frame 20 the read always succeeds, so no run-reading defender
                        // ignores the carrier forever.
                        if (((ArrayFactory.randomSelection(1, item.Attributes.Intelligence) + trait) > 10) || (i > 20))
                        {
                            item.TargetPlayer = offensivefocus;
                        }
                        else if (item.TargetPlayer != offensivefocus)
                        {
                            // A missed read keeps a defender who already has the carrier on him.
                            // Any other target is refreshed to the closest other player.
                            item.TargetPlayer = OtherClosestPlayer(item);
                        }
                    }
                    else if (currentAction == StringLookup.Get(-702558914))
                    {
                        // This defender waits until the carrier isn't a quarterback or has reached
                        // the line. Then a roll from 1 to his Intelligence, plus trait points,
                        // above 5 commits him.
                        if (((offensivefocus.Position != Position.QB) || (offensivefocus.Y >= LineOfScrimmage)) && ((ArrayFactory.randomSelection(1, item.Attributes.Intelligence) + trait) > 5))
                        {
                            item.TargetPlayer = offensivefocus;
                        }
                    }
                    else if (currentAction == StringLookup.Get(-702558939))
                    {
                        // With Agility 75 the threshold is 60, so a roll from 1 to 100 under 60
                        // marks the first action done. This branch expects the defender to have at
                        // least one action.
                        if (ArrayFactory.randomSelection(1, 100) < (item.Agility * 0.8))
                        {
                            item.Actions[0].Complete = true;
                        }
                    }
                    else if (currentAction == StringLookup.Get(-702558892))
                    {
                        // For the first four frames a lineman aims at the first offensive player.
                        // Under a run-support DL role he may instead go for the carrier, with a
                        // chance of trait points plus half his Intelligence.
                        if (i < 5)
                        {
                            if (defensiveplan.DLRole == DLRole.RunSupport)
                            {
                                if (ArrayFactory.randomSelection(1, 100) < (trait + (item.Intelligence / 2)))
                                {
                                    item.TargetPlayer = offensivefocus;
                                }
                                else
                                {
                                    item.TargetPlayer = OffensePlayers[0];
                                }
                            }
                            else
                            {
                                item.TargetPlayer = OffensePlayers[0];
                            }
                        }
                        else if (item.TargetPlayer.PlayerID != offensivefocus.PlayerID)
                        {
                            // After frame 4, a defender not yet on the carrier switches to him
                            // only on an Intelligence roll plus trait points above 20. Otherwise
                            // he stays on the first offensive player.
                            if ((ArrayFactory.randomSelection(1, item.Intelligence) + trait) > 20)
                            {
                                item.TargetPlayer = offensivefocus;
                            }
                            else
                            {
                                item.TargetPlayer = OffensePlayers[0];
                            }
                        }
                    }
                    else if (currentAction == StringLookup.Get(-702558888))
                    {
                        // the smarter the defender, the sooner he goes for the carrier
                        var defense = ArrayFactory.randomSelection(1, item.Intelligence) + trait;
                        // A higher roll lets the defender chase the carrier from further behind
                        // the line. Above 60 he chases from 6 units behind, above 40 from 4, above
                        // 15 from 2, and otherwise only once the carrier is past the line. Below
                        // each depth he targets the first offensive player.
                        if (defense > 60)
                        {
                            item.TargetPlayer = ((offensivefocus.Y > LineOfScrimmage - 6) ? offensivefocus : OffensePlayers[0]);
                        }
                        else if (defense > 40)
                        {
                            item.TargetPlayer = ((offensivefocus.Y > LineOfScrimmage - 4) ? offensivefocus : OffensePlayers[0]);
                        }
                        else if (defense > 15)
                        {
                            item.TargetPlayer = ((offensivefocus.Y > LineOfScrimmage - 2) ? offensivefocus : OffensePlayers[0]);
                        }
                        else
                        {
                            item.TargetPlayer = ((offensivefocus.Y > LineOfScrimmage) ? offensivefocus : OffensePlayers[0]);
                        }
                    }
                    else if (currentAction == StringLookup.Get(-702558897))
                    {
                        // The side of X 90 the defender stands on picks between two branches that
                        // apply the same checks.
                        var onPoster = false;
                        if (item.X > 90)
                        {
                            onPoster = true;
                        }
                        if (onPoster)
                        {
                            // Cornerbacks in this action always chase the carrier.
                            if (item.Position == Position.CB)
                            {
                                item.TargetPlayer = offensivefocus;
                            }
                            else if ((ArrayFactory.randomSelection(1, item.Attributes.Intelligence) + trait) < 8)
                            {
                                // A weak read adds an action built from the looked-up name with
                                // the values 0, 3, 10 and 0, rather than a chase.
                                item.Actions.Add(new Action(false, StringLookup.Get(-702559077), 0, 3, 10, 0));
                            }
                            else if ((offensivefocus.Position == Position.QB) && (offensivefocus.Y < LineOfScrimmage))
                            {
                                // While a quarterback still holds the ball behind the line, the
                                // added action uses the values 2 and 5 instead.
                                item.Actions.Add(new Action(false, StringLookup.Get(-702559077), 0, 2, 5, 0));
                            }
                            else
                            {
                                item.TargetPlayer = offensivefocus;
                            }
                        }
                        else if (item.Position == Position.CB)
                        {
                            item.TargetPlayer = offensivefocus;
                        }
                        else if ((ArrayFactory.randomSelection(1, item.Attributes.Intelligence) + trait) < 8)
                        {
                            item.Actions.Add(new Action(false, StringLookup.Get(-702559077), 0, 3, 10, 0));
                        }
                        else if ((offensivefocus.Position == Position.QB) && (offensivefocus.Y < LineOfScrimmage))
                        {
                            item.Actions.Add(new Action(false, StringLookup.Get(-702559077), 0, 2, 5, 0));
                        }
                        else
                        {
                            item.TargetPlayer = offensivefocus;
                        }
                    }
                    else if (currentAction == StringLookup.Get(-702558862))
                    {
                        // On a roll under 8, the added action's last value is a random offset,
                        // from -3 to 3 for linebackers and from -1 to 1 for everyone else.
                        // Otherwise the defender chases the carrier.
                        if ((ArrayFactory.randomSelection(1, item.Attributes.Intelligence) + trait) < 8)
                        {
                            if (item.Position == Position.LB)
                            {
                                item.Actions.Add(new Action(false, StringLookup.Get(-702559077), 0, 1, 0, ArrayFactory.randomSelection(-3, 3)));
                            }
                            else
                            {
                                item.Actions.Add(new Action(false, StringLookup.Get(-702559077), 0, 1, 0, ArrayFactory.randomSelection(-1, 1)));
                            }
                        }
                        else
                        {
                            item.TargetPlayer = offensivefocus;
                        }
                    }
                    else if (currentAction == StringLookup.Get(-702558855))
                    {
                        // A roll under 10 adds an action whose last value is 4 for linebackers or
                        // 1 for others. If a quarterback still holds the ball behind the line, the
                        // values are 2 and 1 instead.
                        if ((ArrayFactory.randomSelection(1, item.Attributes.Intelligence) + trait) < 10)
                        {
                            if (item.Position == Position.LB)
                            {
                                item.Actions.Add(new Action(false, StringLookup.Get(-702559077), 0, 2, 0, 4.0f));
                            }
                            else
                            {
                                item.Actions.Add(new Action(false, StringLookup.Get(-702559077), 0, 2, 0, 1.0f));
                            }
                        }
                        else if ((offensivefocus.Position == Position.QB) && (offensivefocus.Y < LineOfScrimmage))
                        {
                            if (item.Position == Position.LB)
                            {
                                item.Actions.Add(new Action(false, StringLookup.Get(-702559077), 0, 2, 0, 2.0f));
                            }
                            else
                            {
                                item.Actions.Add(new Action(false, StringLookup.Get(-702559077), 0, 2, 0, 1.0f));
                            }
                        }
                        else
                        {
                            item.TargetPlayer = offensivefocus;
                        }
                    }
                    else if (currentAction == StringLookup.Get(-702558872))
                    {
                        // With this action, a roll above 25 targets the carrier once he is within
                        // 3 units of the line, and the second offensive player before that. A roll
                        // under 5 targets the first offensive player, and rolls from 5 to 25 keep
                        // the current target.
                        var backside = ArrayFactory.randomSelection(1, item.Intelligence) + trait;
                        if (backside > 25)
                        {
                            item.TargetPlayer = (offensivefocus.Y > LineOfScrimmage - 3) ? offensivefocus : OffensePlayers[1];
                        }
                        else if (backside < 5)
                        {
                            item.TargetPlayer = OffensePlayers[0];
                        }
                        // Once the carrier is past the line, this override sends the defender
                        // after him whatever the roll was.
                        if (offensivefocus.Y > LineOfScrimmage)
                        {
                            item.TargetPlayer = offensivefocus;
                        }
                    }
                    else if (currentAction == StringLookup.Get(-702674947))
                    {
                        // This marks the temporary action that was set earlier in this turn.
                        fakeTackle = true;
                    }
                    else
                    {
                        // Any other action simply chases the carrier.
                        item.TargetPlayer = offensivefocus;
                    }
                    // The saved action is restored, so the switch only lasts this frame. Then an
                    // Agility roll above 20 drops every action the defender has not yet completed.
                    if (fakeTackle)
                    {
                        // Without this restore, the defender would stay in the temporary action on
                        // every later frame.
                        item.CurrentAction = record; //set back to original
                        if (ArrayFactory.randomSelection(1, item.Agility) > 20)
                        {
                            item.Actions.RemoveAll(action => !action.Complete);
                        }
                    }
                    // refresh the direction and x y of the player
                    PlayRouting(item, i, offplay);
                    // record the coordinates for the play display
                    if (game.HomeTeam.CallPlays || game.AwayTeam.CallPlays || !game.HomeTeam.CPURun || !game.AwayTeam.CPURun || (Competition.GameSession.GetLeagueType() == LeagueType.Exhibition) || (Competition.GameSession.GetLeagueType() == LeagueType.Career) || (game.GameType == GameType.Playoffs))
                    {
                        // The same recording rules as the offense apply to the defense, with the
                        // checks in a different order.
                        if (!Competition.GameSession.IsFastSim())
                        {
                            if (i != 1)
                            {
                                if (ArrayFactory.IsEqual(item.Velocity.X, 0f) && ArrayFactory.IsEqual(item.Velocity.Y, 0f))
                                {
                                    // Skipping a still defender here only skips his recording,
                                    // because routing has already run for him.
                                    continue;
                                }
                            }
                            // build the event off the player x and y for next step
                            var right = new PlayerCoordinate {
                                PlayerID = item.PlayerID,
                                HasBall = item.PlayerID == offensivefocus.PlayerID,
                                X = Convert.ToInt16(item.X),
                                Y = Convert.ToInt16(item.Y),
                                Frame = Convert.ToInt16(i)
                            };
                            tempplaydata.DefensiveTeam.Add(right);
                        }
                    }
                }
                // get the tackle
                foreach (Player item in DefensePlayers)
                {
                    // Defenders are checked in list order, and only the first one that collides
                    // with the carrier and passes DetermineSackStrip makes the tackle.
                    if (offensivefocus.CollidesWith(item) && DetermineSackStrip(game, item, offensivefocus, offplay, defplay))
                    {
                        // The gain is passed in yards by dividing the carrier's depth past the
                        // line by 3. For example, 24 units past the line gives 8.
                        if (TouchdownSimulation(game, StringLookup.Get(-702559094), StringLookup.Get(-702635747), (int)((offensivefocus.Y - LineOfScrimmage) / 3.0), tempplaydata))
                        {
                            return;
                        }
                        if (!SuppressStats)
                        {
                            item.GameStats.Tackles += 1;
                            // The tackle counts as a tackle for loss only when the carrier is
                            // behind the line of scrimmage.
                            if (offensivefocus.Y < LineOfScrimmage)
                            {
                                item.GameStats.TacklesForLoss += 1;
                            }
                        }

                        // Setting tackled ends the frame loop. defensivefocus is only assigned
                        // here, so it stays null when the play ends at Y 300 or out of bounds.
                        tackled = true;
                        defensivefocus = item;
                        // generate a fumble
                        if (TouchdownForceFumble(game, item, offensivefocus, false, false))
                        {
                            // The fumble is flagged on the record at once. Recovery is resolved
                            // after the frame loop.
                            tempplaydata.Fumble = true;
                            defensivefocus = item;
                            if (!SuppressStats)
                            {
                                item.GameStats.ForcedFumbles += 1;
                                offensivefocus.GameStats.Fumbles += 1;
                            }
                            fumbled = true;
                            // advance the game time
                            TimeAdvance(game, offensivefocus, tempplaydata);
                        }
                        // The break stops later defenders from being checked, so only one tackle
                        // is credited.
                        break;
                    }
                    else if (ArrayFactory.randomSelection(1, 100) < item.Attributes.Strength)
                    {
                        // A defender who did not tackle comes off his block when a roll from 1 to
                        // 100 is under his Strength.
                        item.EngagedInBlock = false;
                    }
                }
            }
        }
        // The depth past the line is capped at 300, divided by 3 and truncated toward zero. For
        // example, with the line at 120 and the carrier at 150.5, the result is 10. A carrier at
        // 115 gives -5 / 3, which truncates to -1.
        var stopped = (int)((Math.Min(300.0, offensivefocus.Y) - LineOfScrimmage) / 3.0);
        if (stopped == 0)
        {
            // A gain of under one yard is rounded up to 1 when the carrier reached Y 300 or got to
            // the first-down line, so the down is credited.
            if ((stopplay || (offensivefocus.Y >= FirstDownLine)))
            {
                stopped = 1;
            }
        }
        // This block handles a gain of under one yard that was still past the line. Its messages
        // carry no yard count.
        if ((stopped == 0) && (offensivefocus.Y > LineOfScrimmage))
        {
            if (completepass)
            {
                // completepass marks a run that went out of bounds, stopplay one that reached Y
                // 300, and otherwise it was a tackle.
                AddMessage(game, string.Format(StringLookup.Get(-702559046), offensivefocus.ShortName), true, tempplaydata, stopped, false);
            }
            else if (!stopplay)
            {
                // Only tackles reach this branch, so defensivefocus is set here.
                AddMessage(game, string.Format(StringLookup.Get(-702559034), offensivefocus.ShortName, defensivefocus.ShortName), true, tempplaydata, stopped, false);
            }
            else
            {
                AddMessage(game, string.Format(StringLookup.Get(-702559046), offensivefocus.FullName), true, tempplaydata, stopped, false);
            }
        }
        else if (completepass)
        {
            AddMessage(game, string.Format(StringLookup.Get(-702559211), offensivefocus.ShortName, stopped), true, tempplaydata, stopped, false);
        }
        else if (!stopplay)
        {
            // defensivefocus is set here for the same reason: neither end flag was raised, so a
            // tackle ended the loop.
            AddMessage(game, string.Format(StringLookup.Get(-702559180), offensivefocus.ShortName, stopped, defensivefocus.ShortName), true, tempplaydata, stopped, false);
        }
        else
        {
            AddMessage(game, string.Format(StringLookup.Get(-702559211), offensivefocus.FullName, stopped), true, tempplaydata, stopped, false);
        }
        // On a run to Y 300 the line moves to 300, which makes stopped - (LineOfScrimmage - 300)
        // equal to stopped in the PreEvent call below. Any other run moves the line by stopped
        // through IncrementYardage.
        if (stopplay)
        {
            LineOfScrimmage = 300;
        }
        else
        {
            IncrementYardage(stopped);
        }
        // add long runs to the plays to watch
        if (!Competition.GameSession.IsFastSim() && (stopped >= 50) && (game.GameType != GameType.Preseason) && (game.GameType != GameType.Exhibition) && (game.GameType != GameType.ProBowl))
        {
            // Runs of 50 yards or more are saved for watching, except in fast sims and in
            // preseason, exhibition or Pro Bowl games.
            Competition.GameSession.GetPlaysToWatch().Add(tempplaydata);
        }
        // A fumble is only resolved on this path. Runs to Y 300 come from frames where no tackle
        // happened, so they take the other branch.
        if (!stopplay)
        {
            if (!SuppressStats)
            {
                offensivefocus.GameStats.RushingAttempts += 1;
                offensivefocus.GameStats.RushingYards += stopped;
                // The Rush20 and Rush40 counters both count, so a 45-yard run adds to each.
                if (stopped > 20)
                {
                    offensivefocus.GameStats.Rush20 += 1;
                }
                if (stopped > 40)
                {
                    offensivefocus.GameStats.Rush40 += 1;
                }
                if (stopped > offensivefocus.GameStats.LongestRun)
                {
                    offensivefocus.GameStats.LongestRun = stopped;
                }
            }
            // fumbled implies a tackle happened, so the carrier and tackler are known here.
            if (fumbled)
            {
                // take all players from offense and defense
                var queue = OffensePlayers.Concat(DefensePlayers);
                // trim the list down to whom is only on the field
                var fumblequeue = queue.Where(candidate => candidate.onField == true).ToList();
                // half of the time the ball carrier gets an extra chance to recover
                if (ArrayFactory.randomSelection(1, 100) > 50)
                {
                    // When the roll is above 50, the carrier is added a second time, which gives
                    // him an extra entry in the draw. For example, 22 players on the field plus
                    // this entry make 23.
                    fumblequeue.Add(offensivefocus);
                }
                // select a random player from the fumble queue
                var player = fumblequeue[ArrayFactory.randomSelection(0, fumblequeue.Count - 1)];
                // The recovery is credited before it is known which side got the ball.
                if (!SuppressStats)
                {
                    player.GameStats.RecoveredFumbles += 1;
                }
                tempplaydata.Fumble = true;
                // The last frame in each list is found with a nullable Max, so an empty list gives
                // frame 0 and no exception.
                if (!Competition.GameSession.IsFastSim())
                {
                    // hand the ball to the recovering player in the play display
                    var defensiveline = tempplaydata.DefensiveTeam.Max(coordinate => (int?)coordinate.Frame) ?? 0;
                    // Only points in each list's last frame are touched, so earlier frames still
                    // show the original carrier with the ball.
                    var offensiveline = tempplaydata.OffensiveTeam.Max(coordinate => (int?)coordinate.Frame) ?? 0;
                    foreach (PlayerCoordinate item in tempplaydata.DefensiveTeam.Where(coordinate => coordinate.Frame == defensiveline))
                    {
                        // set the player that has ball
                        item.HasBall = item.PlayerID == player.PlayerID;
                    }
                    foreach (PlayerCoordinate item in tempplaydata.OffensiveTeam.Where(coordinate => coordinate.Frame == offensiveline))
                    {
                        // set the player that has ball
                        item.HasBall = item.PlayerID == player.PlayerID;
                    }
                }
                // A recovery by a player in OffensePlayers keeps possession and the play continues
                // to SetPlay and PreEvent.
                if (OffensePlayers.Contains(player))
                {
                    // fumble was recovered by the offensive team
                    AddMessage(game, string.Format(StringLookup.Get(-702559162), offensivefocus.ShortName, player.ShortName), tempplaydata);
                }
                else
                {
                    if (!SuppressStats)
                    {
                        // The lost fumble and KillDrive run only when SuppressStats is false.
                        offensivefocus.GameStats.FumblesLost += 1;
                        KillDrive(game);
                    }
                    // fumble was recovered by the defensive team
                    Fumble(game, player, StringLookup.Get(-702559122), tempplaydata);
                    // Possession has changed, so this return skips SetPlay and PreEvent.
                    return;
                }
            }
        }
        else
        {
            // A run that reached Y 300 is recorded the same way as other runs, but it skips fumble
            // handling.
            if (!SuppressStats)
            {
                offensivefocus.GameStats.RushingAttempts += 1;
                offensivefocus.GameStats.RushingYards += stopped;
                if (stopped > 20)
                {
                    offensivefocus.GameStats.Rush20 += 1;
                }
                if (stopped > 40)
                {
                    offensivefocus.GameStats.Rush40 += 1;
                }
                // LongestRun keeps the maximum over the game, so equal or shorter runs leave it
                // unchanged.
                if (stopped > offensivefocus.GameStats.LongestRun)
                {
                    offensivefocus.GameStats.LongestRun = stopped;
                }
            }
        }
        // set final mark
        SetPlay(game, tempplaydata);
        // post the data for the end of play
        PreEvent(game, offplay.Type, offensivefocus, stopped - (LineOfScrimmage - 300), defensivefocus, tempplaydata);
    }
    #endregion
}
