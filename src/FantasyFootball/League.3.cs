/*
 * Ranks one conference's players for a league report. GetRankedPlayers filters Players by
 * conference and then chooses an ordering by matching the report key against the
 * Localization.Stats names. A key ending in ":" or ": " has every ": " removed and goes through
 * the first switch. Any other key is matched unchanged by the second switch. Each ranking sorts by
 * a rating or stat from highest to lowest and breaks ties by name. The passer ranking can also
 * drop low-volume passers when showQuals is set, and an exception while ranking yields an empty
 * list instead of reaching the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using ProtoBuf;
using Steamworks;

namespace FantasyFootball
{
    public sealed partial class League
    {
		// This is for league report sorts
		public List<Player> GetRankedPlayers(string reportname, bool showQuals, Conference confID)
		{
			// With no players loaded, a new empty list is returned before any filtering, so
			// callers get a non-null list on every path.
			if (Players == null || Players.Count == 0) { return new List<Player>();}
			// A key like "Speed:" becomes "Speed: ", so a colon-terminated key and a "name: " key
			// both take the first switch after ": " is stripped.
			if (reportname.EndsWith(":"))
				reportname += " ";

			// This list is replaced only when a case matches and its query finishes, so an unknown
			// key or a thrown exception leaves the result empty.
			List<Player> tPlayers = new List<Player>();
			// Only players whose PlayerConference equals confID are ranked; players from other
			// conferences never appear in any report.
			List<Player> baseplayers = Players.Where(p => p.PlayerConference == confID).ToList();
			// Exceptions from the queries below are swallowed by the empty catch, and the method
			// falls through to return tPlayers as it stood.
			try
			{
				// This is the minimum number of passing attempts for the passer ranking. It stays
				// 0 unless showQuals is set for the passer key, and because the filter uses >=, 0
				// removes nobody with zero or more attempts.
				var qual = 0;
				if (showQuals)
				{
					// Stripping ": " lets "Passer", "Passer:" and "Passer: " all compare equal to
					// the passer name here.
					var basename = reportname.Replace(": ", string.Empty);
					if (basename == Localization.Stats.Passer)
					{
						// The threshold is 65% of the most attempts by any conference player,
						// truncated. With a best of 401 attempts, 0.65 * 401 = 260.65 and qual
						// becomes 260. If the conference has no players, Max throws and the catch
						// returns the empty list.
						qual = (int)(0.65 * baseplayers.Max(v => v.SeasonStats.PassingAttempts));
					}
				}
				// The two switches rank each key by the same value and differ only in how ties are
				// broken. A key matching neither switch leaves the list empty.
				if (reportname.EndsWith(" "))
                    switch (reportname.Replace(": ", string.Empty))
                    {
                        case Localization.Stats.Alphabetically:
                            // This form sorts names A-Z by PlayerName alone. Equal names keep
                            // their order from Players because LINQ ordering is stable.
                            tPlayers = baseplayers.OrderBy(w => w.PlayerName).ToList();
                            break;
                        case Localization.Stats.Position:
                            // Positions are ordered from the highest Position value down, so the
                            // grouping follows the enum's values rather than position names.
                            // Within a position, players are ordered by last name and then first
                            // name.
                            tPlayers = baseplayers.OrderByDescending(y => y.Position).ThenBy(position => position.LastName).ThenBy(firstname => firstname.FirstName).ToList();
                            break;
                        case Localization.Stats.PlayerValue:
                            tPlayers = baseplayers.OrderByDescending(by => by.PlayerValue).ThenBy(cb => cb.LastName).ThenBy(fg => fg.FirstName).ToList();
                            break;
                        case Localization.Stats.Speed:
                            tPlayers = baseplayers.OrderByDescending(speed => speed.Speed).ThenBy(ef => ef.LastName).ThenBy(gh => gh.FirstName).ToList();
                            break;
                        case Localization.Stats.Blocking:
                            tPlayers = baseplayers.OrderByDescending(block => block.Blocking).ThenBy(bp => bp.LastName).ThenBy(vb => vb.FirstName).ToList();
                            break;
                        case Localization.Stats.Tackling:
                            tPlayers = baseplayers.OrderByDescending(tkl => tkl.Tackling).ThenBy(nm => nm.LastName).ThenBy(referee => referee.FirstName).ToList();
                            break;
                        case Localization.Stats.Catching:
                            // Catches are read from GameStats rather than SeasonStats, as are the
                            // field goal attempts below. The other stat keys read season totals.
                            tPlayers = baseplayers.OrderByDescending(catches => catches.GameStats.Catches).ThenBy(qw => qw.LastName).ThenBy(er => er.FirstName).ToList();
                            break;
                        case Localization.Stats.FGAttemps:
                            tPlayers = baseplayers.OrderByDescending(da => da.GameStats.FGAttempted).ThenBy(io => io.LastName).ThenBy(as1 => as1.FirstName).ToList();
                            break;
                        case Localization.Stats.FGAvg:
                            tPlayers = baseplayers.OrderByDescending(avg => avg.SeasonStats.FGAvg).ThenBy(uf => uf.LastName).ThenBy(fh => fh.FirstName).ToList();
                            break;
                        case Localization.Stats.FGMade:
                            tPlayers = baseplayers.OrderByDescending(fgm => fgm.SeasonStats.FGMade).ThenBy(tm => tm.LastName).ThenBy(fn => fn.FirstName).ToList();
                            break;
                        case Localization.Stats.Impact:
                            // The impact key ranks by season rushing yards with the same
                            // tie-breaks as the rushing key, so both keys produce the same order.
                            tPlayers = baseplayers.OrderByDescending(on => on.SeasonStats.RushingYards).ThenBy(edge => edge.LastName).ThenBy(ember => ember.FirstName).ToList();
                            break;
                        case Localization.Stats.Passing:
                            tPlayers = baseplayers.OrderByDescending(pass => pass.SeasonStats.PassingYards).ThenBy(ad => ad.LastName).ThenBy(vkb => vkb.FirstName).ToList();
                            break;
                        case Localization.Stats.Rushing:
                            tPlayers = baseplayers.OrderByDescending(rs => rs.SeasonStats.RushingYards).ThenBy(ed => ed.LastName).ThenBy(sdb => sdb.FirstName).ToList();
                            break;
                        case Localization.Stats.Sacks:
                            tPlayers = baseplayers.OrderByDescending(sacks => sacks.SeasonStats.SacksTotal).ThenBy(nv => nv.LastName).ThenBy(asm => asm.FirstName).ToList();
                            break;
                        case Localization.Stats.Splash:
                            tPlayers = baseplayers.OrderByDescending(splash => splash.SeasonStats.SplashPlays).ThenBy(ews => ews.LastName).ThenBy(ashe => ashe.FirstName).ToList();
                            break;
                        case Localization.Stats.Tackles:
                            tPlayers = baseplayers.OrderByDescending(tackle => tackle.SeasonStats.Tackles).ThenBy(bh => bh.LastName).ThenBy(fmt => fmt.FirstName).ToList();
                            break;
                        case Localization.Stats.TDs:
                            // Only passing touchdowns count here, so players with equal counts,
                            // such as those who threw none, are ordered by name.
                            tPlayers = baseplayers.OrderByDescending(pa => pa.SeasonStats.PassingTouchdowns).ThenBy(na => na.LastName).ThenBy(nvb => nvb.FirstName).ToList();
                            break;
                        case Localization.Stats.Passer:
                            // The attempts filter runs before sorting, so players below qual are
                            // dropped rather than ranked low. With qual at 260, a passer with 250
                            // attempts is left out even if his rating is the best.
                            tPlayers = baseplayers.Where(acc => acc.SeasonStats.PassingAttempts >= qual).OrderByDescending(avg => avg.SeasonStats.PassingRating).ThenBy(art => art.LastName).ThenBy(agi => agi.FirstName).ToList();
                            break;
                        case Localization.Stats.FantasyPoints:
                            // Quarterbacks are removed from the fantasy points ranking entirely,
                            // not just placed last.
                            tPlayers = baseplayers.Where(pt => pt.Position != Enums.Position.QB).OrderByDescending(tkl => tkl.SeasonStats.Points).ThenBy(avg => avg.LastName).ThenBy(and => and.FirstName).ToList();
                            break;
                    }
				else
					switch (reportname)
					{
						// Keys reaching this switch are compared unchanged, so they must equal a
						// Localization.Stats name exactly to produce a ranking.
						case Localization.Stats.Alphabetically:
							// Sort players alphabetically (A-Z)
							tPlayers = baseplayers.OrderBy(bfg => bfg.PlayerName).ToList();
							break;
						// In this switch, position, player value and speed break ties by
						// PlayerName and then FirstName. The remaining keys use LastName and then
						// FirstName, as in the first switch.
						case Localization.Stats.Position:
							// Sort players by position first then A-Z
							tPlayers = baseplayers.OrderByDescending(position => position.Position).ThenBy(tm => tm.PlayerName).ThenBy(uf => uf.FirstName).ToList();
							break;
						case Localization.Stats.PlayerValue:
							// Sort players OVR then A-Z
							tPlayers = baseplayers.OrderByDescending(end => end.PlayerValue).ThenBy(fgm => fgm.PlayerName).ThenBy(fgm => fgm.FirstName).ToList();
							break;
						case Localization.Stats.Speed:
							// Sort players by speed
							tPlayers = baseplayers.OrderByDescending(hnd => hnd.Speed).ThenBy(jer => jer.PlayerName).ThenBy(jer => jer.FirstName).ToList();
							break;
						case Localization.Stats.Blocking:
							// Sort players by blocking
							tPlayers = baseplayers.OrderByDescending(krl => krl.Blocking).ThenBy(kry => kry.LastName).ThenBy(let => let.FirstName).ToList();
							break;
						case Localization.Stats.Tackling:
							// Sort players by tackling
							tPlayers = baseplayers.OrderByDescending(tackles => tackles.Tackling).ThenBy(tkl => tkl.LastName).ThenBy(tm => tm.FirstName).ToList();
							break;
						// As in the first switch, catches and field goal attempts come from
						// GameStats.
						case Localization.Stats.Catching:
							// Sort players by catches
							tPlayers = baseplayers.OrderByDescending(obj => obj.GameStats.Catches).ThenBy(qw => qw.LastName).ThenBy(dd => dd.FirstName).ToList();
							break;
						case Localization.Stats.FGAttemps:
							// Sort players by field goal tries
							tPlayers = baseplayers.OrderByDescending(ovr => ovr.GameStats.FGAttempted).ThenBy(pbl => pbl.LastName).ThenBy(ty => ty.FirstName).ToList();
							break;
						case Localization.Stats.FGAvg:
							// Sort players by field goal average
							tPlayers = baseplayers.OrderByDescending(pen => pen.SeasonStats.FGAvg).ThenBy(per => per.LastName).ThenBy(pnk => pnk.FirstName).ToList();
							break;
						case Localization.Stats.FGMade:
							// Sort players by field goals made
							tPlayers = baseplayers.OrderByDescending(pos => pos.SeasonStats.FGMade).ThenBy(flo => flo.LastName).ThenBy(fghi => fghi.FirstName).ToList();
							break;
						case Localization.Stats.Impact:
							// Sort players by rushing yards
							tPlayers = baseplayers.OrderByDescending(prl => prl.SeasonStats.RushingYards).ThenBy(et => et.LastName).ThenBy(fbhgfe => fbhgfe.FirstName).ToList();
							break;
						case Localization.Stats.Passing:
							// Sort players by passing yards
							tPlayers = baseplayers.OrderByDescending(sacks => sacks.SeasonStats.PassingYards).ThenBy(brtu => brtu.LastName).ThenBy(prt => prt.FirstName).ToList();
							break;
						case Localization.Stats.Rushing:
							// Sort players by rushing yards
							tPlayers = baseplayers.OrderByDescending(sacks => sacks.SeasonStats.RushingYards).ThenBy(sck => sck.LastName).ThenBy(@set => @set.FirstName).ToList();
							break;
						case Localization.Stats.Sacks:
							// Sort players by sacks
							tPlayers = baseplayers.OrderByDescending(fgm => fgm.SeasonStats.SacksTotal).ThenBy(sfm => sfm.LastName).ThenBy(sfn => sfn.FirstName).ToList();
							break;
						case Localization.Stats.Splash:
							// Sort players by splash plays
							tPlayers = baseplayers.OrderByDescending(yc => yc.SeasonStats.SplashPlays).ThenBy(rtd => rtd.LastName).ThenBy(rtdd => rtdd.FirstName).ToList();
							break;
						case Localization.Stats.Tackles:
							// Sort players by tackles
							tPlayers = baseplayers.OrderByDescending(sal => sal.SeasonStats.Tackles).ThenBy(sfp => sfp.LastName).ThenBy(frm => frm.FirstName).ToList();
							break;
						case Localization.Stats.TDs:
							// Sort players by passing touchdowns
							tPlayers = baseplayers.OrderByDescending(on => on.SeasonStats.PassingTouchdowns).ThenBy(rtd => rtd.LastName).ThenBy(@out => @out.FirstName).ToList();
							break;
						// qual was computed from the unchanged key, so showQuals applies the same
						// attempts threshold here as in the first switch.
						case Localization.Stats.Passer:
							// Sort players by passing rating
							tPlayers = baseplayers.Where(acc => acc.SeasonStats.PassingAttempts >= qual).OrderByDescending(rat => rat.SeasonStats.PassingRating).ThenBy(rtd => rtd.LastName).ThenBy(rat => rat.FirstName).ToList();
							break;
						// Quarterbacks are again filtered out before ranking by season points.
						case Localization.Stats.FantasyPoints:
							// Sort non-quarterbacks by points
							tPlayers = baseplayers.Where(pt => pt.Position != Enums.Position.QB).OrderByDescending(pts => pts.SeasonStats.Points).ThenBy(sfv => sfv.LastName).ThenBy(sfw => sfw.FirstName).ToList();
							break;
					}
			}
			catch { }
			// This is the matched ordering, or an empty list when no case matched or an exception
			// was caught.
			return tPlayers;
		}
    }
}
