/*
 * Settles a finished game: it updates player skills and morale, fan and bandwagon values, team and
 * player win/loss/tie tallies, head-to-head dictionaries, season or playoff stat totals and
 * records, and post-game messages. ApplyGameResults makes one pass over the Game, reading
 * HomeScore, AwayScore, GameType and each player's GameStats. It writes into the Team, Player,
 * Competition.GameSession and news objects those reach. Player-of-the-game IDs are chosen first
 * and stored on the Game, and the playoff news article later reads them back. The game is marked
 * Simmed only after stats are recorded, and a league championship then ends with GameSession calls
 * that pass LeagueState.EndOfYearAwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using FantasyFootball;
using FantasyFootball.Enums;

public static partial class PlayResolver
{
	private static void ApplyGameResults(Game Game)
	{
		// Home players are added before away players, so list order decides which player wins a
		// tie in the rankings below.
		List<Player> Players = new List<Player>();
		Players.AddRange(Game.HomeTeam.Players);
		Players.AddRange(Game.AwayTeam.Players);
		// Only players with a positive PerformanceValue can be picked. OrderByDescending is
		// stable, so of two equal values the earlier (home) player wins. With no candidate,
		// FirstOrDefault on an int gives 0, which the later checks treat as "none".
		int iOffPotg = Players.Where(p => ArrayFactory.kmh.Contains(p.Position)).Where(p => p.GameStats.PerformanceValue > 0).OrderByDescending(p => p.GameStats.PerformanceValue).Select(p => p.PlayerID).FirstOrDefault();
		// Same ranking as the offensive pick, but over positions listed in ArrayFactory.kmi
		// instead of kmh.
		int iDefPotg = Players.Where(p => ArrayFactory.kmi.Contains(p.Position)).Where(p => p.GameStats.PerformanceValue > 0).OrderByDescending(p => p.GameStats.PerformanceValue).Select(p => p.PlayerID).FirstOrDefault();

		foreach (Player Player in Players)
		{
			// Players with no positive PerformanceValue get no skill roll at all.
			if (Player.GameStats.PerformanceValue > 0)
			{
				// The bonus is a flat tier from PerformanceValue plus intelligence and age terms,
				// all in integer division. Example: value 160 gives 3, Intelligence 60 adds 4, Age
				// 27 adds 5 - 2 = 3, so iBonus is 10.
				int iBonus = 0;
				if (Player.GameStats.PerformanceValue > 100) iBonus = 3;
				if (Player.GameStats.PerformanceValue > 150) iBonus = 3;
				if (Player.GameStats.PerformanceValue > 200) iBonus = 5;
				iBonus += Player.Intelligence / 15;
				// Age 50 or more makes this term zero or negative, so older players can end with a
				// negative bonus.
				iBonus += 5 - Player.Age / 10;

				// Starters compare kpa(1, 100) against 75 + iBonus. With the bonus of 10 from the
				// example, the comparison value is 85.
				if (Player.GameStats.GamesStarted > 0)
				{
					if (ArrayFactory.kpa(1, 100) < 75 + iBonus) Player.IncrementPositionSkillFromGame();
				}
				else
				{
					// Non-starters face a lower threshold, 60 + iBonus, only if PerformanceValue
					// is above 40; otherwise it is 20 + iBonus.
					if (Player.GameStats.PerformanceValue > 40)
					{
						if (ArrayFactory.kpa(1, 100) < 60 + iBonus) Player.IncrementPositionSkillFromGame();
					}
					else
					{
						if (ArrayFactory.kpa(1, 100) < 20 + iBonus) Player.IncrementPositionSkillFromGame();
					}
				}
			}
		}

		// Zero from the ranking above means no offensive player qualified, so nothing is set or
		// sent.
		if (iOffPotg != 0)
		{
			Game.OffensivePlayerOfTheGame = iOffPotg;
			// The player is looked up again by ID, and is used only when it and its GameStats are
			// non-null.
			Player OffPlayer = Players.Where(p => p.PlayerID == iOffPotg).FirstOrDefault();
			if (OffPlayer != null && OffPlayer.GameStats != null)
			{
				OffPlayer.GameStats.PlayerOfGame = 1;
				// Morale changes here and in the win/loss blocks below happen only when
				// GameSession.oja() returns true.
				if (Competition.GameSession.oja())
				{
					OffPlayer.Personality.Morale += ArrayFactory.kpa(10, 20);
					// The raised morale is passed through ArrayFactory.kno with bounds 1 and 100
					// before it is stored.
					OffPlayer.Personality.Morale = ArrayFactory.kno(OffPlayer.Personality.Morale, 1, 100);
				}
				Message Message = new Message();
				Message.Type = MessageType.PlayerHistory;
				// Playoff games use a different message template that also takes GameSession.oiu()
				// as its first argument, ahead of the performance text.
				if (Game.GameType == GameType.Playoffs) Message.Text = string.Format(StringLookup.iwi(-702560095), Competition.GameSession.oiu(), OffPlayer.GameStats.MessagePerformanceDisplay(OffPlayer, false, false));
				else Message.Text = string.Format(StringLookup.iwi(-702560031), OffPlayer.GameStats.MessagePerformanceDisplay(OffPlayer, false, false));
				OffPlayer.Messages.Add(Message);
			}
		}

		#region Simulate Away Field

		// For every play in which the away team had the ball, each player's X on both sides is
		// reflected around 90. For example, X = 30 becomes (90 - 30) + 90 = 150, X = 120 becomes
		// 60, and X = 90 stays 90.
		foreach (PlayData PlayData in Game.GamePlayData)
		{
			// Home-possession plays are left unchanged, and the coordinate objects are changed in
			// place.
			if (PlayData.OffensiveTeamID == Game.AwayTeam.TeamID)
			{
				foreach (PlayerCoordinate pc in PlayData.OffensiveTeam)
				{
					if (pc.X > 90) pc.X = 90 - (pc.X - 90); else pc.X = (90 - pc.X) + 90;
				}
				foreach (PlayerCoordinate pc in PlayData.DefensiveTeam)
				{
					if (pc.X > 90) pc.X = 90 - (pc.X - 90); else pc.X = (90 - pc.X) + 90;
				}
			}
		}

		#endregion

		// The defensive award mirrors the offensive one, with its own message templates.
		if (iDefPotg != 0)
		{
			Game.DefensivePlayerOfTheGame = iDefPotg;
			Player DefPlayer = Players.Where(p => p.PlayerID == iDefPotg).FirstOrDefault();
			if (DefPlayer != null && DefPlayer.GameStats != null)
			{
				DefPlayer.GameStats.PlayerOfGame = 1;
				if (Competition.GameSession.oja())
				{
					DefPlayer.Personality.Morale += ArrayFactory.kpa(10, 20);
					DefPlayer.Personality.Morale = ArrayFactory.kno(DefPlayer.Personality.Morale, 1, 100);
				}
				Message Message = new Message();
				Message.Type = MessageType.PlayerHistory;
				if (Game.GameType == GameType.Playoffs) Message.Text = string.Format(StringLookup.iwi(-702560203), Competition.GameSession.oiu(), DefPlayer.GameStats.MessagePerformanceDisplay(DefPlayer, false, false));
				else Message.Text = string.Format(StringLookup.iwi(-702560139), DefPlayer.GameStats.MessagePerformanceDisplay(DefPlayer, false, false));
				DefPlayer.Messages.Add(Message);
			}
		}

		// Regular-season bookkeeping: both teams' game counts, then the win/loss/tie split, then
		// per-opponent dictionaries keyed by the other team's ID.
		if (Game.GameType == GameType.RegularSeason)
		{
			Game.HomeTeam.SeasonStats.Games += 1;
			Game.AwayTeam.SeasonStats.Games += 1;

			if (Game.HomeScore == Game.AwayScore)
			{
				Game.HomeTeam.SeasonStats.Ties += 1;
				Game.AwayTeam.SeasonStats.Ties += 1;

				// The += below reads the entry before writing it, so a missing opponent key is
				// first set to 0.
				if (!Game.HomeTeam.VersusTeamTies.ContainsKey(Game.AwayTeamID)) Game.HomeTeam.VersusTeamTies[Game.AwayTeamID] = 0;
				if (!Game.AwayTeam.VersusTeamTies.ContainsKey(Game.HomeTeamID)) Game.AwayTeam.VersusTeamTies[Game.HomeTeamID] = 0;
				Game.HomeTeam.VersusTeamTies[Game.AwayTeamID] += 1;
				Game.AwayTeam.VersusTeamTies[Game.HomeTeamID] += 1;
			}
			else
			{
				if (Game.HomeScore > Game.AwayScore)
				{
					Game.HomeTeam.SeasonStats.Wins += 1;
					Game.AwayTeam.SeasonStats.Losses += 1;

					if (!Game.HomeTeam.VersusTeamWins.ContainsKey(Game.AwayTeamID)) Game.HomeTeam.VersusTeamWins[Game.AwayTeamID] = 0;
					if (!Game.AwayTeam.VersusTeamLosses.ContainsKey(Game.HomeTeamID)) Game.AwayTeam.VersusTeamLosses[Game.HomeTeamID] = 0;
					Game.HomeTeam.VersusTeamWins[Game.AwayTeamID] += 1;
					Game.AwayTeam.VersusTeamLosses[Game.HomeTeamID] += 1;
				}
				else
				{
					Game.HomeTeam.SeasonStats.Losses += 1;
					Game.AwayTeam.SeasonStats.Wins += 1;

					if (!Game.HomeTeam.VersusTeamLosses.ContainsKey(Game.AwayTeamID)) Game.HomeTeam.VersusTeamLosses[Game.AwayTeamID] = 0;
					if (!Game.AwayTeam.VersusTeamWins.ContainsKey(Game.HomeTeamID)) Game.AwayTeam.VersusTeamWins[Game.HomeTeamID] = 0;
					Game.HomeTeam.VersusTeamLosses[Game.AwayTeamID] += 1;
					Game.AwayTeam.VersusTeamWins[Game.HomeTeamID] += 1;
				}
			}

			// A tie adds to every player's GameStats.Ties on both rosters, and the win/loss blocks
			// below are skipped because neither strict comparison holds.
			if (Game.HomeScore == Game.AwayScore)
			{
				foreach (Player Player in Game.HomeTeam.Players.Concat(Game.AwayTeam.Players))
				{
					Player.GameStats.Ties += 1;
				}
			}

			if (Game.HomeScore > Game.AwayScore)
			{
				// Bandwagon swing depends on GameSession.ojm(). At 12 or below, the winner gains
				// kpa(2, 5) and the loser loses kpa(1, 3); above 12, each moves by exactly 1.
				if (Competition.GameSession.ojm() <= 12)
				{
					Game.HomeTeam.Bandwagon += ArrayFactory.kpa(2, 5);
					Game.AwayTeam.Bandwagon -= ArrayFactory.kpa(1, 3);
				}
				else
				{
					Game.HomeTeam.Bandwagon += 1;
					Game.AwayTeam.Bandwagon -= 1;
				}

				Game.HomeTeam.FanApproval += ArrayFactory.kpa(1, 3);
				Game.AwayTeam.FanApproval -= ArrayFactory.kpa(1, 3);
				// Caps are one-directional: only the winner's values are capped at 100 and only
				// the loser's floored at 1, since those are the only values that moved that way.
				Game.HomeTeam.FanApproval = Math.Min(100, Game.HomeTeam.FanApproval);
				Game.AwayTeam.FanApproval = Math.Max(1, Game.AwayTeam.FanApproval);
				Game.HomeTeam.Bandwagon = Math.Min(100, Game.HomeTeam.Bandwagon);
				Game.AwayTeam.Bandwagon = Math.Max(1, Game.AwayTeam.Bandwagon);

				foreach (Player Player in Game.HomeTeam.Players)
				{
					Player.GameStats.Wins += 1;
					if (Competition.GameSession.oja())
					{
						// Competitiveness picks the upper bound passed to kpa. Under 20 gives 3,
						// under 40 gives 5, under 60 gives 7, under 80 gives 10, and otherwise 12.
						// For example, Competitiveness 45 gives kpa(1, 7).
						int iModifier = 0;
						if (Player.Personality.Competitiveness < 20) iModifier = 3;
						else if (Player.Personality.Competitiveness < 40) iModifier = 5;
						else if (Player.Personality.Competitiveness < 60) iModifier = 7;
						else if (Player.Personality.Competitiveness < 80) iModifier = 10;
						else iModifier = 12;
						Player.Personality.Morale += ArrayFactory.kpa(1, iModifier);
						Player.Personality.Morale = ArrayFactory.kno(Player.Personality.Morale, 1, 100);
					}
				}
				// Losing players get the same tiered amount subtracted, so a more competitive
				// player can lose more morale.
				foreach (Player Player in Game.AwayTeam.Players)
				{
					if (Competition.GameSession.oja())
					{
						int iModifier = 0;
						if (Player.Personality.Competitiveness < 20) iModifier = 3;
						else if (Player.Personality.Competitiveness < 40) iModifier = 5;
						else if (Player.Personality.Competitiveness < 60) iModifier = 7;
						else if (Player.Personality.Competitiveness < 80) iModifier = 10;
						else iModifier = 12;
						Player.Personality.Morale -= ArrayFactory.kpa(1, iModifier);
						Player.Personality.Morale = ArrayFactory.kno(Player.Personality.Morale, 1, 100);
					}
					Player.GameStats.Losses += 1;
				}
			}
			// Away-win branch, with the same steps as the home-win branch and the roles of the two
			// teams swapped.
			if (Game.HomeScore < Game.AwayScore)
			{
				if (Competition.GameSession.ojm() <= 12)
				{
					Game.AwayTeam.Bandwagon += ArrayFactory.kpa(2, 5);
					Game.HomeTeam.Bandwagon -= ArrayFactory.kpa(1, 3);
				}
				else
				{
					Game.AwayTeam.Bandwagon += 1;
					Game.HomeTeam.Bandwagon -= 1;
				}

				Game.AwayTeam.FanApproval += ArrayFactory.kpa(1, 3);
				Game.HomeTeam.FanApproval -= ArrayFactory.kpa(1, 3);
				Game.AwayTeam.FanApproval = Math.Min(100, Game.AwayTeam.FanApproval);
				Game.HomeTeam.FanApproval = Math.Max(1, Game.HomeTeam.FanApproval);
				Game.AwayTeam.Bandwagon = Math.Min(100, Game.AwayTeam.Bandwagon);
				Game.HomeTeam.Bandwagon = Math.Max(1, Game.HomeTeam.Bandwagon);

				foreach (Player Player in Game.AwayTeam.Players)
				{
					if (Competition.GameSession.oja())
					{
						int iModifier = 0;
						if (Player.Personality.Competitiveness < 20) iModifier = 3;
						else if (Player.Personality.Competitiveness < 40) iModifier = 5;
						else if (Player.Personality.Competitiveness < 60) iModifier = 7;
						else if (Player.Personality.Competitiveness < 80) iModifier = 10;
						else iModifier = 12;
						Player.Personality.Morale += ArrayFactory.kpa(1, iModifier);
						Player.Personality.Morale = ArrayFactory.kno(Player.Personality.Morale, 1, 100);
					}
					Player.GameStats.Wins += 1;
				}
				foreach (Player Player in Game.HomeTeam.Players)
				{
					if (Competition.GameSession.oja())
					{
						int iModifier = 0;
						if (Player.Personality.Competitiveness < 20) iModifier = 3;
						else if (Player.Personality.Competitiveness < 40) iModifier = 5;
						else if (Player.Personality.Competitiveness < 60) iModifier = 7;
						else if (Player.Personality.Competitiveness < 80) iModifier = 10;
						else iModifier = 12;
						Player.Personality.Morale -= ArrayFactory.kpa(1, iModifier);
						Player.Personality.Morale = ArrayFactory.kno(Player.Personality.Morale, 1, 100);
					}
					Player.GameStats.Losses += 1;
				}
			}
		}

		// Playoff bookkeeping has no tie branch. If HomeScore is not greater than AwayScore, the
		// away side is treated as the winner.
		if (Game.GameType == GameType.Playoffs)
		{
			if (Game.HomeScore > Game.AwayScore)
			{
				// A playoff winner's Bandwagon goes up by a flat 2, capped at 100, and the loser's
				// is left unchanged.
				Game.HomeTeam.Bandwagon += 2;
				Game.HomeTeam.Bandwagon = Math.Min(100, Game.HomeTeam.Bandwagon);

				Game.HomeTeam.PlayoffStats.Wins += 1;
				Game.AwayTeam.PlayoffStats.Losses += 1;
				// Round flags are set to 1 rather than added to, so they mark that a round
				// happened in the season. Every round also sets MadePlayoffs on both teams.
				switch (Game.PlayoffGameType)
				{
					case PlayoffGameType.WildCard: Game.HomeTeam.SeasonStats.WCWins = 1; Game.AwayTeam.SeasonStats.WCLosses = 1; Game.HomeTeam.SeasonStats.MadePlayoffs = 1; Game.AwayTeam.SeasonStats.MadePlayoffs = 1; break;
					case PlayoffGameType.DivisionChampionship: Game.HomeTeam.SeasonStats.DCWins = 1; Game.AwayTeam.SeasonStats.DCLosses = 1; Game.HomeTeam.SeasonStats.MadePlayoffs = 1; Game.AwayTeam.SeasonStats.MadePlayoffs = 1; break;
					case PlayoffGameType.ConferenceChampionship: Game.HomeTeam.SeasonStats.CCWins = 1; Game.AwayTeam.SeasonStats.CCLosses = 1; Game.HomeTeam.SeasonStats.MadePlayoffs = 1; Game.AwayTeam.SeasonStats.MadePlayoffs = 1; break;
					case PlayoffGameType.LeagueChampionship:
						Game.HomeTeam.SeasonStats.SBWins = 1; Game.AwayTeam.SeasonStats.SBLosses = 1; Game.HomeTeam.SeasonStats.MadePlayoffs = 1; Game.AwayTeam.SeasonStats.MadePlayoffs = 1;

						// The champion's team ID is passed to GameSession.oif().qpm before the
						// championship flags are set.
						Competition.GameSession.oif().qpm(Game.HomeTeamID);
						Game.HomeTeam.SeasonStats.Championships = 1;
						Game.HomeTeam.PlayoffStats.Championships = 1;
						// AllPlayers is used here rather than Players, so every player on the team
						// is marked as a champion.
						foreach (Player Player in Game.HomeTeam.AllPlayers)
						{
							Player.SeasonStats.Championships = 1;
							Player.PlayoffStats.Championships = 1;
							// When the year list already has text, the looked-up text is added
							// before the new year. Championships_Years must be non-null for the
							// Length check.
							if (Player.CareerStats.Championships_Years.Length > 0)
								Player.CareerStats.Championships_Years += StringLookup.iwi(-702625509);
							Player.CareerStats.Championships_Years += Competition.GameSession.oiu().ToString();
							Message Message2 = new Message();
							Message2.Type = MessageType.PlayerHistory;
							Message2.Text = string.Format(StringLookup.iwi(-702559335), Competition.GameSession.oiu(), Competition.GameSession.nzs());
							Player.Messages.Add(Message2);
						}
						break;
				}

				// Playoff head-to-head dictionaries are kept apart from the regular-season ones
				// and are keyed by the opponent's ID in the same way.
				if (!Game.HomeTeam.VersusTeamPlayoffWins.ContainsKey(Game.AwayTeamID)) Game.HomeTeam.VersusTeamPlayoffWins[Game.AwayTeamID] = 0;
				if (!Game.AwayTeam.VersusTeamPlayoffLosses.ContainsKey(Game.HomeTeamID)) Game.AwayTeam.VersusTeamPlayoffLosses[Game.HomeTeamID] = 0;
				Game.HomeTeam.VersusTeamPlayoffWins[Game.AwayTeamID] += 1;
				Game.AwayTeam.VersusTeamPlayoffLosses[Game.HomeTeamID] += 1;
			}
			else
			{
				// Away-win playoff branch, with the same steps as the home-win branch and the
				// teams swapped.
				Game.AwayTeam.Bandwagon += 2;
				Game.AwayTeam.Bandwagon = Math.Min(100, Game.AwayTeam.Bandwagon);

				Game.HomeTeam.PlayoffStats.Losses += 1;
				Game.AwayTeam.PlayoffStats.Wins += 1;
				switch (Game.PlayoffGameType)
				{
					case PlayoffGameType.WildCard: Game.AwayTeam.SeasonStats.WCWins = 1; Game.HomeTeam.SeasonStats.WCLosses = 1; Game.HomeTeam.SeasonStats.MadePlayoffs = 1; Game.AwayTeam.SeasonStats.MadePlayoffs = 1; break;
					case PlayoffGameType.DivisionChampionship: Game.AwayTeam.SeasonStats.DCWins = 1; Game.HomeTeam.SeasonStats.DCLosses = 1; Game.HomeTeam.SeasonStats.MadePlayoffs = 1; Game.AwayTeam.SeasonStats.MadePlayoffs = 1; break;
					case PlayoffGameType.ConferenceChampionship: Game.AwayTeam.SeasonStats.CCWins = 1; Game.HomeTeam.SeasonStats.CCLosses = 1; Game.HomeTeam.SeasonStats.MadePlayoffs = 1; Game.AwayTeam.SeasonStats.MadePlayoffs = 1; break;
					case PlayoffGameType.LeagueChampionship:
						Game.AwayTeam.SeasonStats.SBWins = 1; Game.HomeTeam.SeasonStats.SBLosses = 1; Game.HomeTeam.SeasonStats.MadePlayoffs = 1; Game.AwayTeam.SeasonStats.MadePlayoffs = 1;

						Competition.GameSession.oif().qpm(Game.AwayTeamID);
						Game.AwayTeam.SeasonStats.Championships = 1;
						Game.AwayTeam.PlayoffStats.Championships = 1;
						foreach (Player Player in Game.AwayTeam.AllPlayers)
						{
							Player.SeasonStats.Championships = 1;
							Player.PlayoffStats.Championships = 1;
							if (Player.CareerStats.Championships_Years.Length > 0)
								Player.CareerStats.Championships_Years += StringLookup.iwi(-702625509);
							Player.CareerStats.Championships_Years += Competition.GameSession.oiu().ToString();
							Message Message2 = new Message();
							Message2.Type = MessageType.PlayerHistory;
							Message2.Text = string.Format(StringLookup.iwi(-702559335), Competition.GameSession.oiu(), Competition.GameSession.nzs());
							Player.Messages.Add(Message2);
						}
						break;
				}

				if (!Game.AwayTeam.VersusTeamPlayoffWins.ContainsKey(Game.HomeTeamID)) Game.AwayTeam.VersusTeamPlayoffWins[Game.HomeTeamID] = 0;
				if (!Game.HomeTeam.VersusTeamPlayoffLosses.ContainsKey(Game.AwayTeamID)) Game.HomeTeam.VersusTeamPlayoffLosses[Game.AwayTeamID] = 0;
				Game.AwayTeam.VersusTeamPlayoffWins[Game.HomeTeamID] += 1;
				Game.HomeTeam.VersusTeamPlayoffLosses[Game.AwayTeamID] += 1;
			}

			// Playoff player win/loss tallies and morale changes use the same competitiveness
			// tiers as in the regular season.
			if (Game.HomeScore > Game.AwayScore)
			{
				foreach (Player Player in Game.HomeTeam.Players)
				{
					if (Competition.GameSession.oja())
					{
						int iModifier = 0;
						if (Player.Personality.Competitiveness < 20) iModifier = 3;
						else if (Player.Personality.Competitiveness < 40) iModifier = 5;
						else if (Player.Personality.Competitiveness < 60) iModifier = 7;
						else if (Player.Personality.Competitiveness < 80) iModifier = 10;
						else iModifier = 12;
						Player.Personality.Morale += ArrayFactory.kpa(1, iModifier);
						Player.Personality.Morale = ArrayFactory.kno(Player.Personality.Morale, 1, 100);
					}
					Player.GameStats.Wins += 1;
				}
				foreach (Player Player in Game.AwayTeam.Players)
				{
					if (Competition.GameSession.oja())
					{
						int iModifier = 0;
						if (Player.Personality.Competitiveness < 20) iModifier = 3;
						else if (Player.Personality.Competitiveness < 40) iModifier = 5;
						else if (Player.Personality.Competitiveness < 60) iModifier = 7;
						else if (Player.Personality.Competitiveness < 80) iModifier = 10;
						else iModifier = 12;
						Player.Personality.Morale -= ArrayFactory.kpa(1, iModifier);
						Player.Personality.Morale = ArrayFactory.kno(Player.Personality.Morale, 1, 100);
					}
					Player.GameStats.Losses += 1;
				}
			}
			if (Game.HomeScore < Game.AwayScore)
			{
				foreach (Player Player in Game.AwayTeam.Players)
				{
					if (Competition.GameSession.oja())
					{
						int iModifier = 0;
						if (Player.Personality.Competitiveness < 20) iModifier = 3;
						else if (Player.Personality.Competitiveness < 40) iModifier = 5;
						else if (Player.Personality.Competitiveness < 60) iModifier = 7;
						else if (Player.Personality.Competitiveness < 80) iModifier = 10;
						else iModifier = 12;
						Player.Personality.Morale += ArrayFactory.kpa(1, iModifier);
						Player.Personality.Morale = ArrayFactory.kno(Player.Personality.Morale, 1, 100);
					}
					Player.GameStats.Wins += 1;
				}
				foreach (Player Player in Game.HomeTeam.Players)
				{
					if (Competition.GameSession.oja())
					{
						int iModifier = 0;
						if (Player.Personality.Competitiveness < 20) iModifier = 3;
						else if (Player.Personality.Competitiveness < 40) iModifier = 5;
						else if (Player.Personality.Competitiveness < 60) iModifier = 7;
						else if (Player.Personality.Competitiveness < 80) iModifier = 10;
						else iModifier = 12;
						Player.Personality.Morale -= ArrayFactory.kpa(1, iModifier);
						Player.Personality.Morale = ArrayFactory.kno(Player.Personality.Morale, 1, 100);
					}
					Player.GameStats.Losses += 1;
				}
			}
		}

		// Each home player's game line is added to team and player totals, then checked for
		// records at player, team and league level. The player's own team ID goes first and the
		// opponent's second.
		foreach (Player Player in Game.HomeTeam.Players)
		{
			if (Game.GameType == GameType.RegularSeason)
			{
				Game.HomeTeam.AddGameToSeason(Player.GameStats);
				Player.AddGameToSeason(Player.GameStats);
				// Streaks are evaluated only for regular-season games, and no playoff streak call
				// is made.
				Player.RegularSeasonStreaks.EvaluatePlayerStreak(Player.GameStats, true);

				// The player-level check passes false, while the team and league checks below pass
				// true, with the same stats and IDs.
				Player.Records.EvaluateRecord(Player.GameStats, RecordType.Game, Game.HomeTeam.TeamID, Game.AwayTeam.TeamID, Game.WeekNumber, Competition.GameSession.oiu(), Player.PlayerID, false, StringLookup.iwi(-702559309));
				Game.HomeTeam.Records.EvaluateRecord(Player.GameStats, RecordType.Game, Game.HomeTeam.TeamID, Game.AwayTeam.TeamID, Game.WeekNumber, Competition.GameSession.oiu(), Player.PlayerID, true, StringLookup.iwi(-702612473));
				Competition.GameSession.off().EvaluateRecord(Player.GameStats, RecordType.Game, Game.HomeTeam.TeamID, Game.AwayTeam.TeamID, Game.WeekNumber, Competition.GameSession.oiu(), Player.PlayerID, true, StringLookup.iwi(-702559326));
			}
			// Playoff games use the playoff accumulators and RecordType.Playoff instead. Other
			// game types skip this loop's work entirely.
			if (Game.GameType == GameType.Playoffs)
			{
				Game.HomeTeam.AddGameToPlayoffs(Player.GameStats);
				Player.AddGameToPlayoffs(Player.GameStats);

				Player.Records.EvaluateRecord(Player.GameStats, RecordType.Playoff, Game.HomeTeam.TeamID, Game.AwayTeam.TeamID, Game.WeekNumber, Competition.GameSession.oiu(), Player.PlayerID, false, StringLookup.iwi(-702559309));
				Game.HomeTeam.Records.EvaluateRecord(Player.GameStats, RecordType.Playoff, Game.HomeTeam.TeamID, Game.AwayTeam.TeamID, Game.WeekNumber, Competition.GameSession.oiu(), Player.PlayerID, true, StringLookup.iwi(-702612473));
				Competition.GameSession.off().EvaluateRecord(Player.GameStats, RecordType.Playoff, Game.HomeTeam.TeamID, Game.AwayTeam.TeamID, Game.WeekNumber, Competition.GameSession.oiu(), Player.PlayerID, true, StringLookup.iwi(-702559326));
			}
		}
		// Same per-player steps for the away roster, with the away team's ID passed first.
		foreach (Player Player in Game.AwayTeam.Players)
		{
			if (Game.GameType == GameType.RegularSeason)
			{
				Game.AwayTeam.AddGameToSeason(Player.GameStats);
				Player.AddGameToSeason(Player.GameStats);
				Player.RegularSeasonStreaks.EvaluatePlayerStreak(Player.GameStats, true);

				Player.Records.EvaluateRecord(Player.GameStats, RecordType.Game, Game.AwayTeam.TeamID, Game.HomeTeam.TeamID, Game.WeekNumber, Competition.GameSession.oiu(), Player.PlayerID, false, StringLookup.iwi(-702559309));
				Game.AwayTeam.Records.EvaluateRecord(Player.GameStats, RecordType.Game, Game.AwayTeam.TeamID, Game.HomeTeam.TeamID, Game.WeekNumber, Competition.GameSession.oiu(), Player.PlayerID, true, StringLookup.iwi(-702612473));
				Competition.GameSession.off().EvaluateRecord(Player.GameStats, RecordType.Game, Game.AwayTeam.TeamID, Game.HomeTeam.TeamID, Game.WeekNumber, Competition.GameSession.oiu(), Player.PlayerID, true, StringLookup.iwi(-702559326));
			}
			if (Game.GameType == GameType.Playoffs)
			{
				Game.AwayTeam.AddGameToPlayoffs(Player.GameStats);
				Player.AddGameToPlayoffs(Player.GameStats);

				Player.Records.EvaluateRecord(Player.GameStats, RecordType.Playoff, Game.AwayTeam.TeamID, Game.HomeTeam.TeamID, Game.WeekNumber, Competition.GameSession.oiu(), Player.PlayerID, false, StringLookup.iwi(-702559309));
				Game.AwayTeam.Records.EvaluateRecord(Player.GameStats, RecordType.Playoff, Game.AwayTeam.TeamID, Game.HomeTeam.TeamID, Game.WeekNumber, Competition.GameSession.oiu(), Player.PlayerID, true, StringLookup.iwi(-702612473));
				Competition.GameSession.off().EvaluateRecord(Player.GameStats, RecordType.Playoff, Game.AwayTeam.TeamID, Game.HomeTeam.TeamID, Game.WeekNumber, Competition.GameSession.oiu(), Player.PlayerID, true, StringLookup.iwi(-702559326));
			}
		}

		// Yards against are credited to the opposing team: each home player's passing and rushing
		// yards are added to the away team's totals, and the reverse happens in the next loop.
		foreach (Player Player in Game.HomeTeam.Players)
		{
			if (Game.GameType == GameType.RegularSeason)
			{
				Game.AwayTeam.SeasonStats.PassingYardsAgainst += Player.GameStats.PassingYards;
				Game.AwayTeam.SeasonStats.RushingYardsAgainst += Player.GameStats.RushingYards;
			}
			if (Game.GameType == GameType.Playoffs)
			{
				Game.AwayTeam.PlayoffStats.PassingYardsAgainst += Player.GameStats.PassingYards;
				Game.AwayTeam.PlayoffStats.RushingYardsAgainst += Player.GameStats.RushingYards;
			}
		}
		foreach (Player Player in Game.AwayTeam.Players)
		{
			if (Game.GameType == GameType.RegularSeason)
			{
				Game.HomeTeam.SeasonStats.PassingYardsAgainst += Player.GameStats.PassingYards;
				Game.HomeTeam.SeasonStats.RushingYardsAgainst += Player.GameStats.RushingYards;
			}
			if (Game.GameType == GameType.Playoffs)
			{
				Game.HomeTeam.PlayoffStats.PassingYardsAgainst += Player.GameStats.PassingYards;
				Game.HomeTeam.PlayoffStats.RushingYardsAgainst += Player.GameStats.RushingYards;
			}
		}

		// Points for and against are added from the final scores, into season stats or playoff
		// stats depending on game type.
		if (Game.GameType == GameType.RegularSeason)
		{
			Game.HomeTeam.SeasonStats.PointsFor += Game.HomeScore;
			Game.HomeTeam.SeasonStats.PointsAgainst += Game.AwayScore;
			Game.AwayTeam.SeasonStats.PointsFor += Game.AwayScore;
			Game.AwayTeam.SeasonStats.PointsAgainst += Game.HomeScore;
		}
		if (Game.GameType == GameType.Playoffs)
		{
			Game.HomeTeam.PlayoffStats.PointsFor += Game.HomeScore;
			Game.HomeTeam.PlayoffStats.PointsAgainst += Game.AwayScore;
			Game.AwayTeam.PlayoffStats.PointsFor += Game.AwayScore;
			Game.AwayTeam.PlayoffStats.PointsAgainst += Game.HomeScore;
		}

		// RecordStats runs only for the five game types listed here, and any other type skips it.
		if (Game.GameType == GameType.Exhibition || Game.GameType == GameType.ProBowl || Game.GameType == GameType.PreSeason || Game.GameType == GameType.RegularSeason || Game.GameType == GameType.Playoffs)
			Game.RecordStats();

		// Simmed is set only after every stat update above has run.
		Game.Simmed = true;

		#region Player of the Game info setting

		// Every playoff round except the league championship produces a TeamNews article.
		if (Game.GameType == GameType.Playoffs && Game.PlayoffGameType != PlayoffGameType.LeagueChampionship)
		{
			NewsMessage NewsMessage = new NewsMessage();
			NewsMessage.Type = NewsMessageType.TeamNews;
			NewsMessage.ArticleDate = DateTime.Now;
			string sHeader = string.Empty;

			// The header is the home team's Conference plus round text. A round type not listed
			// leaves it empty.
			if (Game.PlayoffGameType == PlayoffGameType.WildCard) sHeader = Game.HomeTeam.Conference + StringLookup.iwi(-702559273);
			else if (Game.PlayoffGameType == PlayoffGameType.ConferenceChampionship) sHeader = Game.HomeTeam.Conference + StringLookup.iwi(-702559295);
			else if (Game.PlayoffGameType == PlayoffGameType.DivisionChampionship) sHeader = Game.HomeTeam.Conference + StringLookup.iwi(-702559258);
			NewsMessage.ArticleHeader = sHeader;

			// The winner is the home team only on a strictly higher score; otherwise the away
			// team's name is used.
			string sWinner = Game.HomeScore > Game.AwayScore ? Game.HomeTeam.TeamName : Game.AwayTeam.TeamName;
			string sLoser = Game.HomeScore < Game.AwayScore ? Game.HomeTeam.TeamName : Game.AwayTeam.TeamName;
			// Both players of the game are fetched by the IDs stored on the Game earlier in this
			// method.
			Player WinningOPotG = Competition.GameSession.ohg(Game.OffensivePlayerOfTheGame);
			Player WinningDPotG = Competition.GameSession.ohg(Game.DefensivePlayerOfTheGame);
			// Each award's lead-in text depends on whether that player's TeamID matches the team
			// found by GameSession.ogw for the winner's name.
			string sOPreText = WinningOPotG.TeamID == Competition.GameSession.ogw(sWinner).TeamID ? StringLookup.iwi(-702559426) : StringLookup.iwi(-702559458);
			string sDPreText = WinningDPotG.TeamID == Competition.GameSession.ogw(sWinner).TeamID ? StringLookup.iwi(-702559384) : StringLookup.iwi(-702559417);

			// The four templates are joined with blank lines and filled from one shared argument
			// list, in this order: winner, loser, oiu(), header, home score, away score, offensive
			// player and its text, defensive player and its text, then the home and away mascots.
			NewsMessage.ArticleText = string.Format(StringLookup.iwi(-702559604) +
				Environment.NewLine + Environment.NewLine + StringLookup.iwi(-702559528) +
				Environment.NewLine + Environment.NewLine + StringLookup.iwi(-702559509) +
				Environment.NewLine + Environment.NewLine + StringLookup.iwi(-702559684),
				sWinner, sLoser, Competition.GameSession.oiu(), sHeader, Game.HomeScore, Game.AwayScore, WinningOPotG.FullNameWithPosition, sOPreText,
					WinningDPotG.FullNameWithPosition, sDPreText, Game.HomeTeam.Mascot, Game.AwayTeam.Mascot);

			Competition.GameSession.nzo().Add(NewsMessage);
		}

		// After the final game, GameSession.oif().qsh() is called, the league state is set to
		// EndOfYearAwards through ojo, and then Competition.drr.gzd() is called, in that order.
		if (Game.GameType == GameType.Playoffs && Game.PlayoffGameType == PlayoffGameType.LeagueChampionship)
		{
			Competition.GameSession.oif().qsh();

			Competition.GameSession.ojo(LeagueState.EndOfYearAwards);
			Competition.drr.gzd();
		}

		#endregion
	}
}
