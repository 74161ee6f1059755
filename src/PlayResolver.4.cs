/*
 * Simulates one offensive snap frame by frame, working on the shared static play state: the
 * OffensePlayers and DefensePlayers lists, LineOfScrimmage, PlayClock, CurrentDown, SuppressStats
 * and BallOutOfBounds. Setup runs in a fixed order: an optional defensive shift, then formations,
 * then player positions and the PlayData record, then a pre-snap penalty check, and finally the
 * choice of target and how open that target is. The main loop moves every offensive player and
 * then every defender each frame, and it decides throws, drops, breakups, interceptions, tackles,
 * sacks, throw-aways and fumbles. Yardage is then taken from the ball carrier's Y coordinate at
 * three units per yard. That yardage selects the play-by-play text, the stat updates and the
 * turnover handling before the result goes to RecordPlay and ProcessPlayResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FantasyFootball;
using FantasyFootball.Libraries;
using FantasyFootball.Enums;
using Action = FantasyFootball.Action;

public static partial class PlayResolver
{
	public static void ResolvePlay2(Game _game, Play _oPlay, Play _dPlay)
	{
		BallCarrierContext context = new BallCarrierContext();
		// Saves the clock as it stood at the snap before any pre-snap or in-play time runs off it.
		PlayClockReset = PlayClock;
		// This static flag persists between plays, so it is cleared here; it is set again on an
		// incompletion, a throw-away or a carrier crossing a sideline.
		BallOutOfBounds = false;
		ScenarioType _scenario = GetScenario(_game);
		PlayCallingPreference _prefToPickWith = ArrayFactory.GetPlayCallingPreference(_game.DefensiveTeam, _scenario);
		bool shifted = false;
		// The chance of a shift grows with the defense's cover/blitz preference. For example, a
		// CoverBlitzRatio of 60 gives a threshold of 20, so only rolls below 20 shift. A shift
		// swaps in another defensive play picked for the same formation, and the shifted flag
		// changes several read and sack rolls later on.
		if (ArrayFactory.RandomInt(1, 100) < _prefToPickWith.CoverBlitzRatio / 3)
		{
			string shiftFormation = _dPlay.Formation.ToString();
			_dPlay = SelectDefensivePlay(_game.DefensiveTeam, shiftFormation);
			shifted = true;
		}
		// Formations must be set up before players are positioned against them. Both sides receive
		// the same offense-type comparison as their last argument.
		SetupFormations(_oPlay, _dPlay, _game);
		PositionPlayers(OffensePlayers, _oPlay, _game, _oPlay.Type == StringLookup.Get(-702635754));
		PositionPlayers(DefensePlayers, _dPlay, _game, _oPlay.Type == StringLookup.Get(-702635754));
		// The play record is filled with both play names and each player's pre-snap stat line. It
		// is added to the game's list before any outcome is known, so every later change to _data
		// also shows in that entry.
		PlayData _data = new PlayData();
		_data.DisplayTeamID = _game.OffensiveTeam.TeamID;
		_data.OffensiveFormation = _oPlay.Formation.ToString();
		_data.OffensivePlayName = _oPlay.Name;
		_data.DefensiveFormation = _dPlay.Formation.ToString();
		_data.DefensivePlayName = _dPlay.Name;
		_data.GameID = _game.GameID;
		_data.OffensiveStats = new List<string>();
		_data.DefensiveStats = new List<string>();
		foreach (Player p in OffensePlayers)
			_data.OffensiveStats.Add(p.GameStats.ShortPerformanceDisplay(p, false, false));
		foreach (Player p in DefensePlayers)
			_data.DefensiveStats.Add(p.GameStats.ShortPerformanceDisplay(p, false, false));
		_game.GamePlayData.Add(_data);
		// A pre-snap penalty check is made with zero yards. If it fires, the method returns at
		// once and leaves the already-added PlayData as the only trace of the snap.
		if (CheckPenalty(_game, StringLookup.Get(-702558748), StringLookup.Get(-702635754), 0, _data))
			return;
		// The first offensive player takes the snap. The same player is held in firstReads below
		// and acts as the passer for every passing, sack and streak rule.
		context.BallCarrier = OffensePlayers[0];
		context.BallCarrier.HasBall = true;
		// Extra pre-snap time is run off only when more than 120 remain on the clock or in the
		// first or third quarter.
		if (PlayClock > 120 || CurrentQuarter == 1 || CurrentQuarter == 3)
			RunPreSnapClock(_game, 3, 8);
		Player currentTarget = SelectReceiver(_oPlay, _game.OffensiveTeam.StrategyPrimaryReceiver, _game.OffensiveTeam.ActiveGamePlan);
		Player ruledOut = null;
		Player firstReads = OffensePlayers[0];
		// Cornerbacks and safeties get their coverage targets before openness is measured, because
		// CalculateOpenness runs after this assignment.
		foreach (Player target in DefensePlayers.Where(x => x.Position == Position.CB || x.Position == Position.S))
			target.TargetPlayer = GetCoverageTarget(target);

		int openness = CalculateOpenness(shifted, firstReads, currentTarget, _dPlay, _oPlay, _game);
		int morale = Competition.GameSession.PersonalitiesEnabled() ? firstReads.Personality.Morale : 90;
		// This is a progression read. The roll out of 200 must fall below intelligence plus
		// experience, capped at 8, plus morale/10, and it is tried only when the first target's
		// openness is under 51. For example, intelligence 80, experience 10 and morale 90 give 80
		// + 8 + 9 = 97. Morale is fixed at 90 when personalities are disabled.
		if (ArrayFactory.RandomInt(1, 200) < firstReads.Attributes.Intelligence + Math.Min(firstReads.Experience, 8) + morale / 10 && openness < 51)
		{
			Player alternateTarget = SelectReceiver(_oPlay, _game.OffensiveTeam.StrategyPrimaryReceiver, _game.OffensiveTeam.ActiveGamePlan);
			// The second receiver replaces the first only if it rates strictly more open. Its
			// openness is then computed again and stored.
			if (CalculateOpenness(shifted, firstReads, alternateTarget, _dPlay, _oPlay, _game) > openness)
			{
				currentTarget = alternateTarget;
				openness = CalculateOpenness(shifted, firstReads, alternateTarget, _dPlay, _oPlay, _game);
			}
			else if (!shifted)
			{
				// When the read fails against an unshifted defense, the passer gets an extra
				// action toward a point up to 5 units left or right of where he stands, on the
				// same Y.
				double drift = 5d;
				firstReads.Actions.Add(new Action(false, StringLookup.Get(-702675006), 0, 0, firstReads.X + (int)ArrayFactory.RandomDouble(-drift, drift), firstReads.Y));
			}
		}
		// Against a shift, a passer can adjust the second offensive player, with a chance of
		// intelligence/8 (intelligence 80 needs a roll under 10). The target is re-drawn until it
		// is not that player, so the while loop ends only once SelectReceiver returns someone
		// else.
		if (shifted && ArrayFactory.RandomInt(1, 100) < firstReads.Intelligence / 8)
		{
			while (currentTarget.PlayerID == OffensePlayers[1].PlayerID)
				currentTarget = SelectReceiver(_oPlay, _game.OffensiveTeam.StrategyPrimaryReceiver, _game.OffensiveTeam.ActiveGamePlan);
			List<Action> savedActions = new List<Action>();
			// Only the player's first action is kept, which requires Actions[0] to exist. Two new
			// actions are then appended, the first aimed 3 units behind the line of scrimmage at
			// the player's current X.
			savedActions.Add(OffensePlayers[1].Actions[0]);
			OffensePlayers[1].Actions.Clear();
			OffensePlayers[1].Actions.Add(savedActions[0]);
			OffensePlayers[1].Actions.Add(new Action(false, StringLookup.Get(-702675006), 0, 0, OffensePlayers[1].X, (float)(LineOfScrimmage - 3)));
			OffensePlayers[1].Actions.Add(new Action(false, StringLookup.Get(-702674947), 1, 3, 0f, 0f));
		}

		// These are the outcome flags. The loop below stops on a touchdown, tackle, sideline,
		// interception or throw-away. A fumble or sack is set only together with tackled, so
		// neither needs its own exit test.
		bool tackled = false;
		bool touchdown = false;
		bool outOfBounds = false;
		bool passThrown = false;
		bool fumbled = false;
		bool intercepted = false;
		bool thrownAway = false;
		bool sacked = false;
		int frame = 0;
		while (!touchdown && !tackled && !outOfBounds && !intercepted && !thrownAway)
		{
			frame++;
			// The game clock advances on frames divisible by 2 or 3. Of frames 1 to 6, that is
			// frames 2, 3, 4 and 6, so four out of every six frames cost a second.
			if (frame % 2 == 0 || frame % 3 == 0)
				AdvanceClock(_game, 1);
			foreach (Player player in OffensePlayers)
			{
				bool executedAction = false;
				// Only the first pending action runs each frame, blocking first and then executing
				// the action. The break keeps a player from carrying out more than one action per
				// frame.
				foreach (Action action in player.Actions.Where(ShouldExecuteAction))
				{
					executedAction = true;
					player.Block(DefensePlayers, _oPlay);
					player.ExecuteAction(action, frame, _oPlay);
					break;
				}
				// A player with no pending action falls through to ball-carrier logic if he holds
				// the ball. Otherwise he blocks and then either runs or chases.
				if (!executedAction)
				{
					if (player.HasBall)
					{
						// Before the throw, each frame in which the passer has no pending action
						// ends the play as an incompletion if the roll exceeds openness. Openness
						// 70 means rolls of 71 to 100 fail, so a more open target lowers the
						// chance of an incompletion.
						if (!passThrown && ArrayFactory.RandomInt(1, 100) > openness)
						{
							if (!SuppressStats)
								firstReads.GameStats.PassingAttempts += 1;
							// The drop test checks a roll from 1 to dropChance against Hands plus
							// experience capped at 8. For example, Hands 80 on a PossessionWR
							// gives 210 - 80 - 15 = 115, and rolls from 89 to 115 become a drop.
							// Any other miss goes on to the breakup test.
							int dropChance = 210 - currentTarget.Attributes.Hands;
							if (currentTarget.PlayerTraits == PlayerTraits.PossessionWR)
								dropChance -= 15;
							else if (currentTarget.PlayerTraits == PlayerTraits.ReceivingTE)
								dropChance -= 5;
							if (ArrayFactory.RandomInt(1, dropChance) > currentTarget.Attributes.Hands + Math.Min(currentTarget.Experience, 8))
							{
								_data.Incompletion = true;
								_data.BallStart = new PlayerCoordinate { X = Convert.ToInt16(firstReads.X), Y = Convert.ToInt16(firstReads.Y) };
								_data.BallEnd = new PlayerCoordinate { X = Convert.ToInt16(currentTarget.X), Y = Convert.ToInt16(currentTarget.Y) };
								if (!SuppressStats)
									currentTarget.GameStats.DroppedPasses += 1;
								AddPlayByPlay(_game, string.Format(StringLookup.Get(-702558317), context.BallCarrier.ShortName, currentTarget.ShortName), true, _data, 0, false);
							}
							else
							{
								_data.Incompletion = true;
								_data.BallStart = new PlayerCoordinate { X = Convert.ToInt16(firstReads.X), Y = Convert.ToInt16(firstReads.Y) };
								_data.BallEnd = new PlayerCoordinate { X = Convert.ToInt16(currentTarget.X), Y = Convert.ToInt16(currentTarget.Y) };
								GamePlan coveragePlan = _game.DefensiveTeam.ActiveGamePlan;
								int breakupBonus = 0;
								// Bonuses raise the chance of a credited breakup, which needs roll
								// + bonus > 60. For example, a ShutDownCorner facing a pass-focus
								// scheme has a bonus of 20, so any roll above 40 credits a pass
								// defensed. GetNearestDefender is called once for the linebacker
								// test and again for coverDefender.
								if (coveragePlan.LBRole == LBRole.Coverage && GetNearestDefender(currentTarget).Position == Position.LB)
									breakupBonus += 10;
								if (coveragePlan.DefenseFocus == SchemeFocus.Pass)
									breakupBonus += 5;
								Player coverDefender = GetNearestDefender(currentTarget);
								if (coverDefender.PlayerTraits == PlayerTraits.Centerfielder)
									breakupBonus += 5;
								else if (coverDefender.PlayerTraits == PlayerTraits.Competitor)
									breakupBonus += 2;
								else if (coverDefender.PlayerTraits == PlayerTraits.PressCorner)
									breakupBonus += 2;
								else if (coverDefender.PlayerTraits == PlayerTraits.ShutDownCorner)
									breakupBonus += 15;
								if (ArrayFactory.RandomInt(1, 100) + breakupBonus > 60)
								{
									if (!SuppressStats)
										coverDefender.GameStats.PassesDefensed += 1;
									AddPlayByPlay(_game, string.Format(StringLookup.Get(-702558303), context.BallCarrier.ShortName, currentTarget.ShortName, coverDefender.ShortName), true, _data, 0, false);
								}
								else
								{
									AddPlayByPlay(_game, string.Format(StringLookup.Get(-702558233), context.BallCarrier.ShortName, currentTarget.ShortName), true, _data, 0, false);
								}
							}
							// The argument pairs follow the rest of the method: a completion
							// passes (1, false), an interception passes (0, true) for both
							// streaks, and an incompletion ends the completion streak while
							// extending the no-interception streak.
							if (_game.GameType == GameType.RegularSeason)
							{
								firstReads.RegularSeasonStreaks.EvaluatePlayerStreakByValue(Streaks.ConsecutiveCompletions, 0, true);
								firstReads.RegularSeasonStreaks.EvaluatePlayerStreakByValue(Streaks.ConsecutivePassesNoInt, 1, false);
							}
							// The incompletion is final here. The method records the play and
							// reports zero yards, then returns before the yardage, stat and
							// line-of-scrimmage code at the end.
							BallOutOfBounds = true;
							RecordPlay(_game, _data);
							ProcessPlayResult(_game, _oPlay.Type, firstReads, 0, null, _data);
							return;
						}
						// Only against a shift can a passer earn a read bonus, equal to
						// intelligence/20; intelligence 80 gives 4.
						int readBonus = 0;
						if (shifted && firstReads.Intelligence > ArrayFactory.RandomInt(1, 100))
							readBonus = firstReads.Intelligence / 20;
						// The throw fires when the roll from 1 to Intelligence/4 exceeds 10 minus
						// the read bonus. At intelligence 80 and no bonus, the roll from 1 to 20
						// must beat 10. At intelligence 43 or less, Intelligence/4 is at most 10,
						// so without a bonus this test cannot pass on any frame.
						if (!passThrown && 10 - readBonus < ArrayFactory.RandomInt(1, firstReads.Attributes.Intelligence / 4))
						{
							_data.BallStart = new PlayerCoordinate { X = Convert.ToInt16(firstReads.X), Y = Convert.ToInt16(firstReads.Y) };
							_data.BallEnd = new PlayerCoordinate { X = Convert.ToInt16(currentTarget.X), Y = Convert.ToInt16(currentTarget.Y) };
							// MaxFrame is the last frame recorded for the offense. The nullable
							// Max returns 0 when no coordinates were stored, as in fast sim.
							_data.MaxFrame = _data.OffensiveTeam.Max(x => (int?)x.Frame) ?? 0;
							passThrown = true;
							firstReads.HasBall = false;
							currentTarget.HasBall = true;
							// The catch costs energy equal to 13 - Endurance/10, so endurance 80
							// costs 5.
							currentTarget.Energy -= 13 - currentTarget.Endurance / 10;
							context.BallCarrier = currentTarget;
							// Clearing the receiver's route sends him, from his next turn, into
							// the branch for a ball carrier with no pending actions.
							currentTarget.Actions.Clear();
							Player interceptor = GetInterceptionCandidate(currentTarget);
							if (IsIntercepted(_game, interceptor, firstReads))
							{
								_data.BallStart = new PlayerCoordinate { X = Convert.ToInt16(firstReads.X), Y = Convert.ToInt16(firstReads.Y) };
								_data.BallEnd = new PlayerCoordinate { X = Convert.ToInt16(interceptor.X), Y = Convert.ToInt16(interceptor.Y) };
								_data.MaxFrame = _data.OffensiveTeam.Max(x => (int?)x.Frame) ?? 0;
								interceptor.HasBall = true;
								// ruledOut now holds the interceptor. No tackle can overwrite it
								// later, because the defensive phase is skipped once intercepted
								// is set, and ChangePossession later receives it.
								ruledOut = interceptor;
								if (!SuppressStats)
								{
									interceptor.GameStats.Interceptions += 1;
									interceptor.GameStats.PassesDefensed += 1;
									firstReads.GameStats.PassingAttempts += 1;
									firstReads.GameStats.PassingInterceptions += 1;
								}
								intercepted = true;
								_data.Interception = true;
								if (_game.GameType == GameType.RegularSeason)
								{
									firstReads.RegularSeasonStreaks.EvaluatePlayerStreakByValue(Streaks.ConsecutiveCompletions, 0, true);
									firstReads.RegularSeasonStreaks.EvaluatePlayerStreakByValue(Streaks.ConsecutivePassesNoInt, 0, true);
								}
							}
						}
						else if (!passThrown)
						{
							// If the passer neither threw nor was rushed into an incompletion, he
							// may scramble. The roll out of 250 must beat leadership plus
							// intelligence plus capped experience; 80 + 80 + 8 = 168 leaves rolls
							// from 169 to 250. Leadership is fixed at 80 when personalities are
							// disabled.
							int leadership = Competition.GameSession.PersonalitiesEnabled() ? player.Personality.Leadership : 80;
							if (ArrayFactory.RandomInt(1, 250) > leadership + player.Attributes.Intelligence + Math.Min(player.Experience, 8))
							{
								// Integer division sets the scramble width; intelligence 80 gives
								// 15 - 8 = 7 units either side.
								double scrambleRange = 15 - player.Attributes.Intelligence / 10;
								player.Actions.Add(new Action(false, StringLookup.Get(-702675006), 0, 0, player.X + (int)ArrayFactory.RandomDouble(-scrambleRange, scrambleRange), player.Y));
							}
						}
						else if (player.HasBall && player.Position != Position.QB)
						{
							// After the catch the route list is empty, so All returns true and
							// this runner logic applies on every frame the carrier has no new
							// action.
							if (player.Actions.All(IsRouteComplete))
							{
								if (player.PlayerTraits != PlayerTraits.PowerRunner)
								{
									// A lower threshold makes a cut more likely, because the roll
									// is from 1 to Intelligence. For example, a SlotReceiver with
									// agility plus speed of 170 and endurance 85 gets 15 - 5 - 2 =
									// 8, and speed under 70 would add 10.
									int cutThreshold = 25;
									if (player.PlayerTraits == PlayerTraits.SlotReceiver)
										cutThreshold = 15;
									if (player.Agility + player.Speed > 160)
										cutThreshold -= 5;
									if (player.Attributes.Endurance > 80)
										cutThreshold -= 2;
									if (player.Speed < 70)
										cutThreshold += 10;
									if (ArrayFactory.RandomInt(1, player.Intelligence) > cutThreshold)
									{
										// A cut is tried only between 5 and 20 yards past the line
										// (15 to 60 units) with the nearest defender ahead. The
										// runner breaks 3 to 10 units away from that defender's
										// side and 4 to 8 units upfield.
										if (player.Y - LineOfScrimmage <= 60f)
										{
											if (player.Y - LineOfScrimmage > 15f)
											{
												Player nearestDefender = GetNearestDefender(player);
												if (nearestDefender.Y > player.Y)
												{
													int cutX = ArrayFactory.RandomInt(3, 10);
													if (nearestDefender.X > player.X)
														cutX = ArrayFactory.RandomInt(-10, -3);
													int cutY = ArrayFactory.RandomInt(4, 8);
													player.Actions.Add(new Action(false, StringLookup.Get(-702675006), 0, 0, player.X + cutX, player.Y + cutY));
												}
											}
											else
											{
												player.Run(DefensePlayers, frame, _oPlay);
											}
										}
									}
									else
									{
										player.Run(DefensePlayers, frame, _oPlay);
									}
								}
								else
								{
									player.Run(DefensePlayers, frame, _oPlay);
								}
							}
						}
					}
					else
					{
						// Players without the ball block first. Before the throw, a player whose
						// current action matches this lookup string runs his route. Everyone else
						// sets the current ball carrier as his target and chases him.
						player.Block(DefensePlayers, _oPlay);
						if (!player.HasBall && !passThrown && player.CurrentAction.Equals(StringLookup.Get(-702558454)))
						{
							player.Run(DefensePlayers, frame, _oPlay);
						}
						else
						{
							player.TargetPlayer = context.BallCarrier;
							player.Chase(frame, _oPlay);
						}
					}
				}
				// InternalUpdate runs for every offensive player each frame, whatever branch he
				// took.
				player.InternalUpdate();
				// Coordinates are stored only outside fast sim, and only when a team calls plays
				// or is not CPU-run, in franchise or career leagues, or in the playoffs. After
				// frame 1, stationary players are skipped by continue, which bypasses only this
				// recording, so every player keeps a starting point.
				if (_game.HomeTeam.CallPlays || _game.AwayTeam.CallPlays || !_game.HomeTeam.CPURun || !_game.AwayTeam.CPURun || Competition.GameSession.GetLeagueType() == LeagueType.Franchise || Competition.GameSession.GetLeagueType() == LeagueType.Career || _game.GameType == GameType.Playoffs)
				{
					if (!Competition.GameSession.IsFastSim())
					{
						if (frame != 1 && ArrayFactory.ApproximatelyEqual(player.Velocity.X, 0f) && ArrayFactory.ApproximatelyEqual(player.Velocity.Y, 0f))
							continue;
						PlayerCoordinate coordinate = new PlayerCoordinate();
						coordinate.PlayerID = player.PlayerID;
						// After an interception no offensive coordinate is marked as holding the
						// ball.
						coordinate.HasBall = !intercepted && player.PlayerID == context.BallCarrier.PlayerID;
						coordinate.X = Convert.ToInt16(player.X);
						coordinate.Y = Convert.ToInt16(player.Y);
						coordinate.Frame = Convert.ToInt16(frame);
						_data.OffensiveTeam.Add(coordinate);
					}
				}
			}
			// The field runs from Y 0 to Y 300, with the goal line at 300. The sidelines sit at X
			// 0 and 180, and reaching either edge counts as out of bounds.
			if (context.BallCarrier.Y >= 300f)
				touchdown = true;
			if (context.BallCarrier.X >= 180f || context.BallCarrier.X <= 0f)
			{
				BallOutOfBounds = true;
				outOfBounds = true;
			}
			// Defenders move only while the play is still live after the offense has moved this
			// frame.
			if (!touchdown && !outOfBounds && !intercepted)
			{
				foreach (Player defender in DefensePlayers)
				{
					defender.MissedTackle = false;
					bool rightSide = defender.X > 90f;
					bool restoreAction = false;
					string originalAction = defender.CurrentAction;
					// In the first five frames a weak linebacker (skill under 60) can bite when
					// the roll from 1 to Intelligence is under 15. The value written is the same
					// one the final branch handles, which only sets restoreAction, so that
					// defender skips pursuit this frame.
					if (frame <= 5 && GetDefensivePosition(DefensePlayers.IndexOf(defender), _dPlay.Formation) == Position.LB)
					{
						int linebackerSkill = defender.GetPositionSkill(Position.LB);
						if (linebackerSkill < 60 && ArrayFactory.RandomInt(1, defender.Intelligence) < 15)
							defender.CurrentAction = StringLookup.Get(-702674947);
					}
					if (defender.Actions.Any(ForcesRush))
						defender.CurrentAction = StringLookup.Get(-702674947);
					// Each defender's current action string chooses the branch. A null action
					// skips straight to the restore step and the recording.
					string assignment = defender.CurrentAction;
					if (assignment != null)
					{
						// The defender targets the receiver if he holds the ball, otherwise the
						// carrier once past the line; failing both, the previous target stays.
						if (assignment == StringLookup.Get(-702558955))
						{
							if (currentTarget.HasBall)
								defender.TargetPlayer = currentTarget;
							else if (context.BallCarrier.Y > LineOfScrimmage)
								defender.TargetPlayer = context.BallCarrier;
							PursueTarget(defender, frame, _oPlay);
						}
						else if (assignment == StringLookup.Get(-702558892))
						{
							defender.TargetPlayer = currentTarget.HasBall ? currentTarget : context.BallCarrier;
							PursueTarget(defender, frame, _oPlay);
						}
						else if (assignment == StringLookup.Get(-702558939))
						{
							// The chance to mark the first action complete is agility times 0.8
							// percent; agility 75 needs a roll under 60.
							if (ArrayFactory.RandomInt(1, 100) < defender.Agility * 0.8)
								defender.Actions[0].Complete = true;
						}
						else if (assignment == StringLookup.Get(-702558914))
						{
							// One reaction roll chooses what happens: rolls of 75 or more add a
							// step of -2 to +2 on each axis, rolls under 10 retarget coverage, and
							// otherwise the defender takes the carrier once past the line. The
							// receiver with the ball always takes priority.
							int reaction = ArrayFactory.RandomInt(1, 100);
							if (currentTarget.HasBall)
								defender.TargetPlayer = currentTarget;
							else if (reaction >= 75)
								defender.Actions.Add(new Action(false, StringLookup.Get(-702559077), 0, 2, (float)(-2 + ArrayFactory.RandomInt(0, 4)), (float)(-2 + ArrayFactory.RandomInt(0, 4))));
							else if (reaction < 10)
								defender.TargetPlayer = GetCoverageTarget(defender);
							else if (context.BallCarrier.Y > LineOfScrimmage)
								defender.TargetPlayer = context.BallCarrier;
							PursueTarget(defender, frame, _oPlay);
						}
						else if (assignment == StringLookup.Get(-702558897))
						{
							// Before frame 10 the defender widens 25 units toward his own side.
							// After that he takes the outermost offensive player on his half who
							// is within 10 units beyond the line; when none qualifies, the earlier
							// target stays, and the catch falls back to coverage.
							if (!currentTarget.HasBall && frame < 10)
							{
								if (rightSide)
									defender.Actions.Add(new Action(false, StringLookup.Get(-702559077), 0, 6, 25f, 0f));
								else
									defender.Actions.Add(new Action(false, StringLookup.Get(-702559077), 0, 6, -25f, 0f));
							}
							else if (!currentTarget.HasBall)
							{
								try
								{
									Player flatTarget = null;
									if (rightSide)
										flatTarget = OffensePlayers.OrderByDescending(x => x.X).FirstOrDefault(x => x.X > 90f && x.Y < LineOfScrimmage + 10);
									if (!rightSide)
										flatTarget = OffensePlayers.OrderBy(HorizontalPosition).FirstOrDefault(x => x.X < 90f && x.Y < LineOfScrimmage + 10);
									if (flatTarget != null)
										defender.TargetPlayer = flatTarget;
								}
								catch
								{
									defender.TargetPlayer = GetCoverageTarget(defender);
								}
							}
							else
							{
								defender.TargetPlayer = currentTarget;
							}
							PursueTarget(defender, frame, _oPlay);
						}
						else if (assignment == StringLookup.Get(-702558862))
						{
							if (passThrown)
							{
								defender.TargetPlayer = currentTarget;
							}
							else if (frame < 12)
							{
								// Before frame 12 the defender settles toward a depth of
								// LineOfScrimmage + 20, shading 2 units outward when outside X 82
								// to 98. The Y offset is the gap to that depth, so a defender at
								// LOS + 26 gets -6.
								int shade = 0;
								if (defender.X > 98f)
									shade = 2;
								else if (defender.X < 82f)
									shade = -2;
								if (defender.Y >= LineOfScrimmage + 20)
									defender.Actions.Add(new Action(false, StringLookup.Get(-702559077), 0, 2, (float)shade, -(defender.Y - (LineOfScrimmage + 20))));
								else
									defender.Actions.Add(new Action(false, StringLookup.Get(-702559077), 0, 2, (float)shade, LineOfScrimmage + 20 - defender.Y));
							}
							else
							{
								defender.TargetPlayer = GetCoverageTarget(defender);
							}
							PursueTarget(defender, frame, _oPlay);
						}
						else if (assignment == StringLookup.Get(-702558855))
						{
							if (passThrown)
							{
								defender.TargetPlayer = currentTarget;
							}
							else if (!passThrown && frame < 8)
							{
								// Before frame 8 this defender drops to a depth of LineOfScrimmage
								// + 35. Later, rolls above 80 add a small random step, and other
								// rolls take the coverage target.
								if (defender.Y >= LineOfScrimmage + 35)
									defender.Actions.Add(new Action(false, StringLookup.Get(-702559077), 0, 3, 0f, -(defender.Y - (LineOfScrimmage + 35))));
								else
									defender.Actions.Add(new Action(false, StringLookup.Get(-702559077), 0, 3, 0f, LineOfScrimmage + 35 - defender.Y));
							}
							else if (ArrayFactory.RandomInt(1, 100) > 80)
							{
								defender.Actions.Add(new Action(false, StringLookup.Get(-702559077), 0, 3, (float)ArrayFactory.RandomInt(-2, 2), (float)ArrayFactory.RandomInt(-2, 2)));
							}
							else
							{
								defender.TargetPlayer = GetCoverageTarget(defender);
							}
							PursueTarget(defender, frame, _oPlay);
						}
						else if (assignment == StringLookup.Get(-702558888))
						{
							GamePlan rushPlan = _game.DefensiveTeam.ActiveGamePlan;
							// A rusher normally targets the passer. Only a run-support front in
							// the first two frames, with a roll from 1 to Intelligence under 10,
							// holds him back.
							if (!(rushPlan.DLRole == DLRole.RunSupport && ArrayFactory.RandomInt(1, defender.Intelligence) < 10 && frame < 3))
							{
								defender.TargetPlayer = firstReads;
								PursueTarget(defender, frame, _oPlay);
							}
						}
						else if (assignment == StringLookup.Get(-702558872))
						{
							// The defender targets the receiver if he has the ball. Otherwise
							// rolls above 40 go after the passer and the rest go after the second
							// offensive player.
							defender.TargetPlayer = currentTarget.HasBall ? currentTarget : ArrayFactory.RandomInt(1, 100) > 40 ? firstReads : OffensePlayers[1];
							PursueTarget(defender, frame, _oPlay);
						}
						else if (assignment == StringLookup.Get(-702674947))
						{
							restoreAction = true;
						}
					}
					// The marker value is undone after this frame so the defender's real
					// assignment returns. A roll from 1 to Agility above 20 also strips actions of
					// one lookup type.
					if (restoreAction)
					{
						defender.CurrentAction = originalAction;
						if (ArrayFactory.RandomInt(1, defender.Agility) > 20)
							defender.Actions.RemoveAll(x => x.Type == StringLookup.Get(-702558939));
					}
					if (_game.HomeTeam.CallPlays || _game.AwayTeam.CallPlays || !_game.HomeTeam.CPURun || !_game.AwayTeam.CPURun || Competition.GameSession.GetLeagueType() == LeagueType.Franchise || Competition.GameSession.GetLeagueType() == LeagueType.Career || _game.GameType == GameType.Playoffs)
					{
						if (!Competition.GameSession.IsFastSim())
						{
							if (frame != 1 && ArrayFactory.ApproximatelyEqual(defender.Velocity.X, 0f) && ArrayFactory.ApproximatelyEqual(defender.Velocity.Y, 0f))
								continue;
							PlayerCoordinate coordinate = new PlayerCoordinate();
							coordinate.PlayerID = defender.PlayerID;
							coordinate.HasBall = defender.PlayerID == context.BallCarrier.PlayerID;
							coordinate.X = Convert.ToInt16(defender.X);
							coordinate.Y = Convert.ToInt16(defender.Y);
							coordinate.Frame = Convert.ToInt16(frame);
							_data.DefensiveTeam.Add(coordinate);
						}
					}
				}
				// Each defender touching the carrier gets a tackle attempt. The first success ends
				// the tackler loop through the breaks below.
				foreach (Player tackler in DefensePlayers)
				{
					if (context.BallCarrier.CollidesWith(tackler) && AttemptTackle(_game, tackler, context.BallCarrier, _oPlay, _dPlay))
					{
						if (passThrown)
						{
							// The penalty yardage uses the same capped formula as the final
							// yardage. A pass and a run pass different type strings, and a penalty
							// abandons the play.
							if (CheckPenalty(_game, StringLookup.Get(-702559094), StringLookup.Get(-702635754), (int)((Math.Min(300d, (double)context.BallCarrier.Y) - LineOfScrimmage) / 3d), _data))
								return;
						}
						else if (CheckPenalty(_game, StringLookup.Get(-702559094), StringLookup.Get(-702635747), (int)((Math.Min(300d, (double)context.BallCarrier.Y) - LineOfScrimmage) / 3d), _data))
						{
							return;
						}
						if (passThrown)
						{
							ruledOut = tackler;
							if (!SuppressStats)
							{
								tackler.GameStats.Tackles += 1;
								if (context.BallCarrier.Y < LineOfScrimmage)
									tackler.GameStats.TacklesForLoss += 1;
							}
							if (_game.GameType == GameType.RegularSeason)
							{
								firstReads.RegularSeasonStreaks.EvaluatePlayerStreakByValue(Streaks.ConsecutiveCompletions, 1, false);
								firstReads.RegularSeasonStreaks.EvaluatePlayerStreakByValue(Streaks.ConsecutivePassesNoInt, 1, false);
							}
						}
						else
						{
							// A carrier at Y 1 or less is moved forward 0 to 6 units before the
							// spot is judged.
							if (context.BallCarrier.Y <= 1f)
								context.BallCarrier.Y += ArrayFactory.RandomInt(0, 6);
							// A passer brought down behind the line either throws the ball away or
							// is sacked. The sack chance starts at 90 and drops for intelligence
							// 90 or more, a shifted-defense read, being outside X 70 to 110 or
							// more than 25 units deep, and trailing or tied late. For example,
							// intelligence 92 outside the pocket and trailing gives 85 - 5 - 10 =
							// 70.
							if (firstReads == context.BallCarrier && context.BallCarrier.Y < LineOfScrimmage)
							{
								int sackChance = 90;
								if (firstReads.Attributes.Intelligence >= 95)
									sackChance = 80;
								else if (firstReads.Attributes.Intelligence >= 90)
									sackChance = 85;
								else if (firstReads.Attributes.Intelligence >= 80)
									sackChance = 90;
								int awarenessBonus = 0;
								if (firstReads.PlayerTraits == PlayerTraits.GameManager)
									awarenessBonus = Math.Min(5, firstReads.Intelligence / 15);
								if (shifted && firstReads.Attributes.Intelligence + awarenessBonus > 70 && ArrayFactory.RandomInt(1, firstReads.Attributes.Intelligence) + awarenessBonus > 50)
									sackChance -= firstReads.Attributes.Intelligence / 6 + awarenessBonus;
								if (firstReads.X > 110f || firstReads.X < 70f || LineOfScrimmage - firstReads.Y > 25f)
									sackChance -= 5;
								// Ties count as not leading for either team. For the away team the
								// test is away score at or below home score, and the reverse holds
								// for the home team.
								bool notLeading = firstReads.TeamID == _game.AwayTeamID ? _game.AwayScore <= _game.HomeScore : _game.AwayScore >= _game.HomeScore;
								if (CurrentQuarter == 4 && PlayClock < 180)
								{
									if (notLeading && CurrentDown < 4)
										sackChance -= 10;
								}
								// A throw-away is possible only on first or second down, and it
								// needs a roll above sackChance.
								if (CurrentDown < 3 && ArrayFactory.RandomInt(1, 100) > sackChance)
								{
									thrownAway = true;
									BallOutOfBounds = true;
									if (!SuppressStats)
										firstReads.GameStats.PassingAttempts += 1;
								}
								else
								{
									sacked = true;
									if (!SuppressStats)
									{
										tackler.GameStats.Tackles += 1;
										tackler.GameStats.Sacks += 1;
										firstReads.GameStats.WasSacked += 1;
									}
									if (tackler.BlockedBy != null)
									{
										// SacksAllowed goes to the blocker only when he plays a
										// line or backfield position.
										if (tackler.BlockedBy.Position == Position.C || tackler.BlockedBy.Position == Position.G || tackler.BlockedBy.Position == Position.T || tackler.BlockedBy.Position == Position.FB || tackler.BlockedBy.Position == Position.TE || tackler.BlockedBy.Position == Position.RB)
										{
											if (!SuppressStats)
												tackler.BlockedBy.GameStats.SacksAllowed += 1;
										}
									}
									MarkBallSpot(_game, firstReads, _data);
								}
							}
							else if (!SuppressStats)
							{
								tackler.GameStats.Tackles += 1;
								if (context.BallCarrier.Y < LineOfScrimmage)
									tackler.GameStats.TacklesForLoss += 1;
							}
							// ruledOut is set on both the sack and throw-away paths and on a plain
							// run tackle. The run texts that name the tackler depend on this.
							ruledOut = tackler;
						}
						tackled = true;
						// A fumble is not checked after an interception or throw-away. On a
						// completed tackle the break leaves the tackler loop, and the while
						// condition then sees tackled.
						if (intercepted || thrownAway || !CheckFumble(_game, tackler, context.BallCarrier, passThrown, sacked))
							break;
						_data.Fumble = true;
						ruledOut = tackler;
						if (!SuppressStats)
						{
							tackler.GameStats.ForcedFumbles += 1;
							context.BallCarrier.GameStats.Fumbles += 1;
						}
						fumbled = true;
						MarkBallSpot(_game, context.BallCarrier, _data);
						break;
					}
					// A defender who did not make the tackle breaks free of his block when the
					// roll is under his strength.
					if (ArrayFactory.RandomInt(1, 100) < tackler.Attributes.Strength)
						tackler.EngagedInBlock = false;
				}
			}
		}

		// Yardage is the capped carrier Y minus the line of scrimmage, divided by 3 and truncated
		// toward zero. With the line at 150, Y 172 gives 7 and Y 140 gives -3.
		int yardsGained = (int)((Math.Min(300d, (double)context.BallCarrier.Y) - LineOfScrimmage) / 3d);
		if (thrownAway)
			yardsGained = 0;
		if (yardsGained == 0)
		{
			// A zero-yard result becomes 1 for a touchdown or for a carrier who reached the
			// first-down line, so a gain to the marker never reads as no gain.
			if (touchdown || context.BallCarrier.Y >= FirstDownLine)
				yardsGained = 1;
		}
		// Plays of 60 yards or more join the session's big-play list, except in fast sim,
		// preseason, exhibition and Pro Bowl games.
		if (!Competition.GameSession.IsFastSim() && yardsGained >= 60 && _game.GameType != GameType.Preseason && _game.GameType != GameType.Exhibition && _game.GameType != GameType.ProBowl)
			Competition.GameSession.GetBigPlays().Add(_data);

		// Run text is chosen by where the carrier finished: beyond the line with zero yards,
		// behind the line (sideline, throw-away or sack), or a gain. The sideline and touchdown
		// cases use texts without a tackler.
		if (!passThrown)
		{
			if (yardsGained == 0 && context.BallCarrier.Y > LineOfScrimmage)
			{
				if (outOfBounds)
					AddPlayByPlay(_game, string.Format(StringLookup.Get(-702559046), context.BallCarrier.ShortName), true, _data, yardsGained, false);
				else if (!touchdown)
					AddPlayByPlay(_game, string.Format(StringLookup.Get(-702559034), context.BallCarrier.ShortName, ruledOut.ShortName), true, _data, yardsGained, false);
				else
					AddPlayByPlay(_game, string.Format(StringLookup.Get(-702559046), context.BallCarrier.ShortName), true, _data, yardsGained, false);
			}
			else if (context.BallCarrier.Y < LineOfScrimmage)
			{
				if (outOfBounds)
				{
					AddPlayByPlay(_game, string.Format(StringLookup.Get(-702558403), context.BallCarrier.ShortName, yardsGained), true, _data, yardsGained, false);
				}
				else if (thrownAway)
				{
					_data.Incompletion = true;
					_data.BallStart = new PlayerCoordinate { X = Convert.ToInt16(context.BallCarrier.X), Y = Convert.ToInt16(context.BallCarrier.Y) };
					// The thrown-away ball is drawn to the nearer sideline, 180 for the right half
					// and 0 otherwise, 35 units downfield of the passer.
					_data.BallEnd = new PlayerCoordinate { X = context.BallCarrier.X > 90f ? Convert.ToInt16(180) : 0, Y = Convert.ToInt16(context.BallCarrier.Y + 35f) };
					AddPlayByPlay(_game, string.Format(StringLookup.Get(-702558380), context.BallCarrier.ShortName), true, _data, yardsGained, false);
				}
				else if (!touchdown)
				{
					_data.Sack = true;
					AddPlayByPlay(_game, string.Format(StringLookup.Get(-702558366), context.BallCarrier.ShortName, yardsGained, ruledOut.ShortName), true, _data, yardsGained, false);
				}
				else
				{
					_data.Sack = true;
					AddPlayByPlay(_game, string.Format(StringLookup.Get(-702558366), context.BallCarrier.ShortName, yardsGained, ruledOut.ShortName), true, _data, yardsGained, false);
				}
			}
			else if (outOfBounds)
			{
				AddPlayByPlay(_game, string.Format(StringLookup.Get(-702559211), context.BallCarrier.ShortName, yardsGained), true, _data, yardsGained, false);
			}
			else if (!touchdown)
			{
				AddPlayByPlay(_game, string.Format(StringLookup.Get(-702559180), context.BallCarrier.ShortName, yardsGained, ruledOut.ShortName), true, _data, yardsGained, false);
			}
			else
			{
				AddPlayByPlay(_game, string.Format(StringLookup.Get(-702559211), context.BallCarrier.ShortName, yardsGained), true, _data, yardsGained, false);
			}
		}
		else if (yardsGained == 0 && context.BallCarrier.Y > LineOfScrimmage)
		{
			if (outOfBounds)
				AddPlayByPlay(_game, string.Format(StringLookup.Get(-702558582), firstReads.ShortName, currentTarget.ShortName), true, _data, yardsGained, false);
			else if (!touchdown && !intercepted)
				AddPlayByPlay(_game, string.Format(StringLookup.Get(-702558521), firstReads.ShortName, currentTarget.ShortName, ruledOut.ShortName), true, _data, yardsGained, false);
			else if (!intercepted)
				AddPlayByPlay(_game, string.Format(StringLookup.Get(-702558582), firstReads.ShortName, currentTarget.ShortName), true, _data, yardsGained, false);
			else
				AddPlayByPlay(_game, string.Format(StringLookup.Get(-702558717), firstReads.ShortName, currentTarget.ShortName), true, _data, yardsGained, false);
		}
		else if (outOfBounds)
		{
			AddPlayByPlay(_game, string.Format(StringLookup.Get(-702558682), firstReads.ShortName, currentTarget.ShortName, yardsGained), true, _data, yardsGained, false);
		}
		else if (!touchdown && !intercepted)
		{
			AddPlayByPlay(_game, string.Format(StringLookup.Get(-702558602), firstReads.ShortName, currentTarget.ShortName, yardsGained, ruledOut.ShortName), true, _data, yardsGained, false);
		}
		else if (!intercepted)
		{
			AddPlayByPlay(_game, string.Format(StringLookup.Get(-702558682), firstReads.ShortName, currentTarget.ShortName, yardsGained), true, _data, yardsGained, false);
		}
		else
		{
			AddPlayByPlay(_game, string.Format(StringLookup.Get(-702558717), firstReads.ShortName, currentTarget.ShortName), true, _data, yardsGained, false);
		}

		// A touchdown pins the line of scrimmage at the goal line. Any other result moves it by
		// yardsGained through AdvanceBall.
		if (touchdown)
			LineOfScrimmage = 300;
		else
			AdvanceBall(yardsGained);

		if (!passThrown)
		{
			if (!thrownAway && !SuppressStats)
			{
				// Sacks add no rushing attempt or rushing yards, while the 20-yard and 40-yard
				// counters still check yardsGained.
				if (!sacked)
				{
					context.BallCarrier.GameStats.RushingAttempts += 1;
					context.BallCarrier.GameStats.RushingYards += yardsGained;
				}
				if (yardsGained > 20)
					context.BallCarrier.GameStats.Rush20 += 1;
				if (yardsGained > 40)
					context.BallCarrier.GameStats.Rush40 += 1;
			}
			if (fumbled)
			{
				// Recovery candidates come from both teams through context.CanRecoverFumble. Rolls
				// above 82 also add the fumbling carrier, and with personalities enabled a roll
				// from 1 to 150 above agility plus competitiveness (70 + 60 = 130 leaves rolls
				// from 131 to 150) re-draws the recoverer once.
				List<Player> recoverers = OffensePlayers.Concat(DefensePlayers).Where(context.CanRecoverFumble).ToList();
				if (ArrayFactory.RandomInt(1, 100) > 82)
					recoverers.Add(context.BallCarrier);
				Player recoverer = recoverers[ArrayFactory.RandomInt(0, recoverers.Count - 1)];
				if (Competition.GameSession.PersonalitiesEnabled() && ArrayFactory.RandomInt(1, 150) > recoverer.Agility + recoverer.Personality.Competitiveness)
					recoverer = recoverers[ArrayFactory.RandomInt(0, recoverers.Count - 1)];
				if (!Competition.GameSession.IsFastSim())
				{
					// Outside fast sim, the last recorded frame of each team is rewritten so that
					// the replay shows the recoverer holding the ball.
					ReturnFrameFilter frameFilter = new ReturnFrameFilter();
					frameFilter.Context = context;
					frameFilter.LastDefensiveFrame = _data.DefensiveTeam.Max(x => (int?)x.Frame) ?? 0;
					frameFilter.LastOffensiveFrame = _data.OffensiveTeam.Max(x => (int?)x.Frame) ?? 0;
					foreach (PlayerCoordinate coordinate in _data.DefensiveTeam.Where(frameFilter.IsLastDefensiveFrame))
						coordinate.HasBall = coordinate.PlayerID == recoverer.PlayerID;
					foreach (PlayerCoordinate coordinate in _data.OffensiveTeam.Where(frameFilter.IsLastOffensiveFrame))
						coordinate.HasBall = coordinate.PlayerID == recoverer.PlayerID;
				}
				if (!SuppressStats)
					recoverer.GameStats.RecoveredFumbles += 1;
				// An offensive recovery only appends text and the play carries on to the normal
				// result. A defensive recovery counts a lost fumble and a turnover, then changes
				// possession and returns before RecordPlay and ProcessPlayResult.
				if (OffensePlayers.Contains(recoverer))
				{
					AppendPlayByPlay(_game, string.Format(StringLookup.Get(-702559162), context.BallCarrier.ShortName, recoverer.ShortName), _data);
				}
				else
				{
					if (!SuppressStats)
					{
						context.BallCarrier.GameStats.FumblesLost += 1;
						RecordTurnover(_game);
					}
					ChangePossession(_game, recoverer, StringLookup.Get(-702559122), _data);
					return;
				}
			}
		}
		else if (intercepted)
		{
			if (!Competition.GameSession.IsFastSim())
			{
				SackFrameFilter interceptionFilter = new SackFrameFilter();
				interceptionFilter.Context = context;
				Player interceptingPlayer = DefensePlayers.First(x => x.HasBall);
				interceptionFilter.LastDefensiveFrame = _data.DefensiveTeam.Max(x => (int?)x.Frame) ?? 0;
				interceptionFilter.LastOffensiveFrame = _data.OffensiveTeam.Max(x => (int?)x.Frame) ?? 0;
				foreach (PlayerCoordinate coordinate in _data.DefensiveTeam.Where(interceptionFilter.IsLastDefensiveFrame))
					coordinate.HasBall = coordinate.PlayerID == interceptingPlayer.PlayerID;
				foreach (PlayerCoordinate coordinate in _data.OffensiveTeam.Where(interceptionFilter.IsLastOffensiveFrame))
					coordinate.HasBall = coordinate.PlayerID == interceptingPlayer.PlayerID;
			}
			if (!SuppressStats)
				RecordTurnover(_game);
			// Possession goes to ruledOut, which is still the interceptor because no tackle phase
			// ran after the pick.
			ChangePossession(_game, ruledOut, StringLookup.Get(-702561911), _data);
			return;
		}
		else if (!touchdown)
		{
			if (!SuppressStats)
			{
				context.BallCarrier.GameStats.Catches += 1;
				context.BallCarrier.GameStats.ReceivingYards += yardsGained;
				firstReads.GameStats.PassingAttempts += 1;
				firstReads.GameStats.PassingCompletions += 1;
				firstReads.GameStats.PassingYards += yardsGained;
				if (yardsGained > 20)
				{
					context.BallCarrier.GameStats.Rec20 += 1;
					firstReads.GameStats.Pass20 += 1;
				}
				if (yardsGained > 40)
				{
					context.BallCarrier.GameStats.Rec40 += 1;
					firstReads.GameStats.Pass40 += 1;
				}
				if (yardsGained > context.BallCarrier.GameStats.LongestCatch)
					context.BallCarrier.GameStats.LongestCatch = yardsGained;
				if (yardsGained > firstReads.GameStats.LongestPass)
					firstReads.GameStats.LongestPass = yardsGained;
			}
			if (fumbled)
			{
				// A completed pass that is fumbled uses the loose-ball candidate test. Rolls above
				// 80 add the carrier, and there is no personality re-draw.
				List<Player> looseBallPlayers = OffensePlayers.Concat(DefensePlayers).Where(context.CanRecoverLooseBall).ToList();
				if (ArrayFactory.RandomInt(1, 100) > 80)
					looseBallPlayers.Add(context.BallCarrier);
				Player looseBallRecoverer = looseBallPlayers[ArrayFactory.RandomInt(0, looseBallPlayers.Count - 1)];
				if (!SuppressStats)
					looseBallRecoverer.GameStats.RecoveredFumbles += 1;
				if (OffensePlayers.Contains(looseBallRecoverer))
				{
					AppendPlayByPlay(_game, string.Format(StringLookup.Get(-702559162), context.BallCarrier.ShortName, looseBallRecoverer.ShortName), _data);
				}
				else
				{
					if (!SuppressStats)
					{
						context.BallCarrier.GameStats.FumblesLost += 1;
						RecordTurnover(_game);
					}
					ChangePossession(_game, looseBallRecoverer, StringLookup.Get(-702559122), _data);
					return;
				}
			}
		}
		else if (!SuppressStats)
		{
			context.BallCarrier.GameStats.Catches += 1;
			context.BallCarrier.GameStats.ReceivingYards += yardsGained;
			firstReads.GameStats.PassingAttempts += 1;
			firstReads.GameStats.PassingCompletions += 1;
			firstReads.GameStats.PassingYards += yardsGained;
			if (yardsGained > 20)
			{
				context.BallCarrier.GameStats.Rec20 += 1;
				firstReads.GameStats.Pass20 += 1;
			}
			if (yardsGained > 40)
			{
				context.BallCarrier.GameStats.Rec40 += 1;
				firstReads.GameStats.Pass40 += 1;
			}
			if (yardsGained > context.BallCarrier.GameStats.LongestCatch)
				context.BallCarrier.GameStats.LongestCatch = yardsGained;
			if (yardsGained > firstReads.GameStats.LongestPass)
				firstReads.GameStats.LongestPass = yardsGained;
		}
		RecordPlay(_game, _data);
		// After a touchdown the line of scrimmage is 300, so the added term is zero and
		// yardsGained passes through unchanged. On other plays it uses the line left by
		// AdvanceBall.
		ProcessPlayResult(_game, _oPlay.Type, context.BallCarrier, yardsGained - (LineOfScrimmage - 300), ruledOut, _data);
	}
}
