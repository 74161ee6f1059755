/*
 * Builds a DataTable of per-player statistics for one position group, drawn from career or
 * single-season figures and from regular-season or playoff stats. BuildStatTable first adds six
 * identity columns and then a set of columns chosen by position. It then picks a player list,
 * narrows it by assigned team and conference, and, when qualifiedOnly is set, derives cut-offs at
 * 60 percent of the list's best value for each stat. Each player who passes is turned into a row
 * by Player.PlayerStatDataRow, which is given a row made from this table and flags telling it
 * whether to read career and playoff figures.
 */
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;
using System.Windows.Forms;
using System.Media;
using System.IO.Compression;
using Newtonsoft.Json;
using System.Data;
using Ionic.Zip;
using Steamworks;

namespace FantasyFootball
{
    public sealed partial class League
    {
        /// <summary>
        /// The career flag picks CareerStats or CareerPlayoffStats over SeasonStats or
        /// PlayoffStats, and playoffs picks the playoff block within that pair. A teamId of 0 keeps
        /// every team. rosterFilter is read only on the career path. A position that matches no
        /// case below gets only the six identity columns and no qualification test.
        /// </summary>
        public DataTable BuildStatTable(string position, int teamId, bool career, string group, bool qualifiedOnly, string rosterFilter, bool playoffs, bool assignedOnly, Conference conference)
        {
            // The table is named after the position. Columns added without a type below default to
            // string in ADO.NET, so "Jersey #", "Player" and "Position" hold text.
            var ds = new DataTable(position);
            ds.Columns.Add("PlayerID", typeof(int));
            ds.Columns.Add("Jersey #");
            ds.Columns.Add("Player");
            ds.Columns.Add("Team ID", typeof(int));
            ds.Columns.Add("Conf ID", typeof(int));
            ds.Columns.Add("Position");
            // A null position skips all position columns. The qualification switches below then
            // fall to their default branches, so every listed player is kept.
            if (position != null)
            {
                switch (position)
                {
                    // Columns are added in display order. Some counts here, such as "First Downs"
                    // and "TD", are typed double rather than int.
                    case "Quarterback":
                        ds.Columns.Add("Passes Comp.", typeof(int));
                        ds.Columns.Add("Passes Att.", typeof(int));
                        ds.Columns.Add("Interceptions", typeof(int));
                        ds.Columns.Add("Comp. Pct.", typeof(double));
                        ds.Columns.Add("Sacks", typeof(int));
                        ds.Columns.Add("Sacked", typeof(int));
                        ds.Columns.Add("Times Hit", typeof(int));
                        ds.Columns.Add("Yds/Att.", typeof(double));
                        ds.Columns.Add("First Downs", typeof(double));
                        ds.Columns.Add("TD", typeof(double));
                        ds.Columns.Add("First Down Pct.", typeof(double));
                        ds.Columns.Add("Rating", typeof(double));
                        ds.Columns.Add("Time To Pass", typeof(double));
                        break;
                    // The running-back set mixes rushing and receiving columns. Qualification for
                    // this position below uses rushing attempts only.
                    case "Runningback":
                        ds.Columns.Add("Rushing Att.", typeof(int));
                        ds.Columns.Add("Rushing Yds", typeof(int));
                        ds.Columns.Add("Rushing TD", typeof(int));
                        ds.Columns.Add("Yds/Att.", typeof(double));
                        ds.Columns.Add("Fumbles", typeof(int));
                        ds.Columns.Add("Catches", typeof(int));
                        ds.Columns.Add("Receiving Yards", typeof(int));
                        ds.Columns.Add("Receiving First Downs", typeof(int));
                        break;
                    // "Rushing" here is a single int column, unlike the split rushing columns in
                    // the running-back set.
                    case "Wide Receiver":
                        ds.Columns.Add("Catches", typeof(int));
                        ds.Columns.Add("Receiving Att.", typeof(int));
                        ds.Columns.Add("Yds/Catch", typeof(double));
                        ds.Columns.Add("Receiving Yards", typeof(int));
                        ds.Columns.Add("Receiving TDs", typeof(int));
                        ds.Columns.Add("Receiving First Downs", typeof(int));
                        ds.Columns.Add("Rushing", typeof(int));
                        ds.Columns.Add("Drops", typeof(int));
                        break;
                    // Qualification for this position below is judged by the Tackles stat alone.
                    case "Offensive Secondary":
                        ds.Columns.Add("Tackles", typeof(int));
                        ds.Columns.Add("INTs", typeof(int));
                        ds.Columns.Add("Pass Break Ups", typeof(int));
                        ds.Columns.Add("Total Tackles", typeof(int));
                        ds.Columns.Add("Tackles for Loss", typeof(int));
                        ds.Columns.Add("Forced Fumble", typeof(int));
                        ds.Columns.Add("Fumble Recoveries", typeof(int));
                        ds.Columns.Add("Run Stop Win", typeof(int));
                        ds.Columns.Add("Times Targeted", typeof(int));
                        ds.Columns.Add("Yards Allowed", typeof(int));
                        ds.Columns.Add("First Downs Allowed", typeof(int));
                        ds.Columns.Add("Avg Yds Allowed", typeof(int));
                        break;
                    // Punt and kickoff returns get separate columns, but qualification below uses
                    // their combined count.
                    case "Kick/Punt Returner":
                        ds.Columns.Add("Punt Return Att", typeof(int));
                        ds.Columns.Add("Punt Return Yds", typeof(int));
                        ds.Columns.Add("Punt Return TD", typeof(int));
                        ds.Columns.Add("Yds/PR", typeof(double));
                        ds.Columns.Add("KO Return Att", typeof(int));
                        ds.Columns.Add("KO Return Yds", typeof(int));
                        ds.Columns.Add("KO Return TD", typeof(int));
                        ds.Columns.Add("Yds/KO", typeof(double));
                        break;
                    // Qualification for this group below passes a player who clears the
                    // field-goal, extra-point or punt cut-off.
                    case "Kicker/Punter":
                        ds.Columns.Add("FG Made", typeof(int));
                        ds.Columns.Add("FG Att.", typeof(int));
                        ds.Columns.Add("FG Pct.", typeof(double));
                        ds.Columns.Add("XP Made", typeof(int));
                        ds.Columns.Add("XP Att.", typeof(int));
                        ds.Columns.Add("XP Pct.", typeof(double));
                        ds.Columns.Add("Punts", typeof(int));
                        ds.Columns.Add("Punt Yds", typeof(int));
                        ds.Columns.Add("Yds/Punt", typeof(double));
                        break;
                    // This position has columns but no case in the qualification switches below,
                    // so with qualifiedOnly set every listed player is still kept.
                    case "Defensive Line":
                        ds.Columns.Add("Tackles (S)", typeof(int));
                        ds.Columns.Add("Hits (S)", typeof(int));
                        ds.Columns.Add("Sacks", typeof(int));
                        break;
                    // The columns show points and touchdowns, while qualification below is judged
                    // by the Pancakes stat.
                    case "Offense Line":
                        ds.Columns.Add("Total Points", typeof(int));
                        ds.Columns.Add("Total TDs", typeof(int));
                        break;
                    default:
                        break;
                }
            }

            // These cut-offs stay 0 unless qualifiedOnly is set and the list is non-empty. runMin
            // is for rushing attempts, recMin for catches, defMin for tackles, penMin for
            // pancakes, retMin for punt plus kickoff returns, ampMin for extra points made, spcMin
            // for field goals made and kkpMin for punts.
            int runMin = 0, recMin = 0, defMin = 0, penMin = 0, ampMin = 0, retMin = 0, spcMin = 0, kkpMin = 0;

            // On the career path rows are built from lifetime totals, and true is passed to
            // PlayerStatDataRow as its career flag.
            if (career)
            {
                // The list stays empty, and the table has no rows, if rosterFilter is none of the
                // three recognised strings.
                List<Player> players = new List<Player>();

                // A null or empty filter counts as the active-roster filter.
                if (string.IsNullOrEmpty(rosterFilter) || rosterFilter == "Active Rosters Only")
                {
                    // Keeps players whose TeamID is no higher than the TeamID of the last active
                    // team in this conference (any, when none is given), in TeamID order. Last throws
                    // if the conference has no active team and there is at least one player to test.
                    // CFB players are dropped only when the conference is Conference.NFL.
                    players = AllPlayers().Where(x => x.TeamID <= teams.OrderBy(l => l.TeamID).Where(j => j.Active && (conference == null || j.Conference == conference.ConferenceName)).Last().TeamID && (conference == Conference.NFL ? !x.IsCFB : true)).ToList();
                }
                else if (rosterFilter == "Injured Contract Status")
                {
                    // This filter and the free-agent one below already require TeamID != 0 and the
                    // given conference, if any. The assignedOnly and conference steps further down
                    // therefore only narrow the active-roster list.
                    players = InjuredContractStatus().Where(x => x.Active && !x.IsCFB && (conference == null || x.Conference == conference.ConferenceName) && x.TeamID != 0).ToList();
                }
                else if (rosterFilter == "Free Agent Contract Status")
                {
                    // This follows the same conditions as the injured-status list, but the
                    // candidates come from FreeAgentContractStatus.
                    players = FreeAgentContractStatus().Where(x => x.Active && !x.IsCFB && (conference == null || x.Conference == conference.ConferenceName) && x.TeamID != 0).ToList();
                }

                // TeamID 0 marks a player with no team, and this drops such players.
                if (assignedOnly)
                {
                    players = players.Where(x => x.TeamID != 0).ToList();
                }
                // Players are matched on their Conference string against the conference's
                // ConferenceName.
                if (conference != null)
                {
                    players = players.Where(x => x.Conference == conference.ConferenceName).ToList();
                }

                // The cut-offs are taken from the same stat block that the loop below tests, so a
                // player is always compared with the best value in that block.
                if (playoffs)
                {
                    // Enumerable.Max throws on an empty sequence, so the Count check keeps an
                    // empty list from failing here; all cut-offs then stay 0.
                    if (qualifiedOnly && players.Count > 0)
                    {
                        // The cast truncates. If the best player has 250 attempts, 250 × .6 = 150
                        // and a player needs at least 151. If the best has 7, 4.2 becomes 4 and 5
                        // are needed. If the best has 1, the cut-off is 0 and a single attempt
                        // passes.
                        runMin = (int)(players.Max(x => x.CareerPlayoffStats.RushingAttempts) * .6);
                        recMin = (int)(players.Max(x => x.CareerPlayoffStats.Catches) * .6);
                        defMin = (int)(players.Max(x => x.CareerPlayoffStats.Tackles) * .6);
                        penMin = (int)(players.Max(x => x.CareerPlayoffStats.Pancakes) * .6);
                        // This is the maximum of each player's combined punt and kickoff returns,
                        // not the sum of two separate maxima. It matches the combined value tested
                        // in the loop.
                        retMin = (int)((players.Max(x => x.CareerPlayoffStats.PuntReturns + x.CareerPlayoffStats.KickoffReturns)) * .6);
                        // Extra points feed ampMin and field goals feed spcMin. The season path
                        // computes the same pairs in the other order.
                        ampMin = (int)(players.Max(x => x.CareerPlayoffStats.XPMade) * .6);
                        spcMin = (int)(players.Max(x => x.CareerPlayoffStats.FGMade) * .6);
                        kkpMin = (int)(players.Max(x => x.CareerPlayoffStats.Punts) * .6);
                    }
                }
                else
                {
                    if (qualifiedOnly && players.Count > 0)
                    {
                        runMin = (int)(players.Max(x => x.CareerStats.RushingAttempts) * .6);
                        recMin = (int)(players.Max(x => x.CareerStats.Catches) * .6);
                        defMin = (int)(players.Max(x => x.CareerStats.Tackles) * .6);
                        penMin = (int)(players.Max(x => x.CareerStats.Pancakes) * .6);
                        retMin = (int)((players.Max(x => x.CareerStats.PuntReturns + x.CareerStats.KickoffReturns)) * .6);
                        ampMin = (int)(players.Max(x => x.CareerStats.XPMade) * .6);
                        spcMin = (int)(players.Max(x => x.CareerStats.FGMade) * .6);
                        kkpMin = (int)(players.Max(x => x.CareerStats.Punts) * .6);
                    }
                }

                // Players are processed in list order, and rows come out in that order.
                foreach (Player p in players)
                {
                    // When qualifiedOnly is false, every player in the list goes straight to the
                    // team check.
                    if (qualifiedOnly)
                    {
                        bool include = true;

                        // This playoff switch must read the same block the cut-offs came from.
                        // Mixing blocks would compare playoff totals against regular-season
                        // cut-offs.
                        if (playoffs)
                        {
                            switch (position)
                            {
                                case "Quarterback":
                                    // Quarterbacks are judged by the stats object's own Qualified
                                    // flag rather than a computed cut-off. The flag's rule lives
                                    // in the stats type.
                                    include = p.CareerPlayoffStats.Qualified;
                                    break;
                                case "Runningback":
                                    // The test is strict, so a player exactly at the cut-off is
                                    // left out. When the best value is 0, so is everyone else, and
                                    // nobody passes.
                                    include = p.CareerPlayoffStats.RushingAttempts > runMin;
                                    break;
                                case "Wide Receiver":
                                    include = p.CareerPlayoffStats.Catches > recMin;
                                    break;
                                case "Offensive Secondary":
                                    include = p.CareerPlayoffStats.Tackles > defMin;
                                    break;
                                case "Offense Line":
                                    include = p.CareerPlayoffStats.Pancakes > penMin;
                                    break;
                                case "Kick/Punt Returner":
                                    include = (p.CareerPlayoffStats.PuntReturns + p.CareerPlayoffStats.KickoffReturns) > retMin;
                                    break;
                                case "Kicker/Punter":
                                    // A kicker who only punts qualifies on punts alone, even with
                                    // no kicks made.
                                    include = p.CareerPlayoffStats.FGMade > spcMin || p.CareerPlayoffStats.XPMade > ampMin || p.CareerPlayoffStats.Punts > kkpMin;
                                    break;
                                // Defensive Line and any other unmatched position leave include
                                // true.
                                default:
                                    break;
                            }
                        }
                        else
                        {
                            switch (position)
                            {
                                case "Quarterback":
                                    include = p.CareerStats.Qualified;
                                    break;
                                case "Runningback":
                                    include = p.CareerStats.RushingAttempts > runMin;
                                    break;
                                case "Wide Receiver":
                                    include = p.CareerStats.Catches > recMin;
                                    break;
                                case "Offensive Secondary":
                                    include = p.CareerStats.Tackles > defMin;
                                    break;
                                case "Offense Line":
                                    include = p.CareerStats.Pancakes > penMin;
                                    break;
                                case "Kick/Punt Returner":
                                    include = (p.CareerStats.PuntReturns + p.CareerStats.KickoffReturns) > retMin;
                                    break;
                                case "Kicker/Punter":
                                    include = p.CareerStats.FGMade > spcMin || p.CareerStats.XPMade > ampMin || p.CareerStats.Punts > kkpMin;
                                    break;
                                default:
                                    break;
                            }
                        }

                        // A player who fails is skipped before the team check, so no row is made
                        // for them.
                        if (!include)
                        {
                            continue;
                        }
                    }

                    // A teamId of 0 adds every remaining player. Any other value adds only players
                    // on that team and quietly skips the rest.
                    if(teamId == 0)
                    {
                        // ds.NewRow() gives a row shaped by this table's columns, which
                        // PlayerStatDataRow fills before the row is added here.
                        ds.Rows.Add(p.PlayerStatDataRow(ds.NewRow(), position, true, playoffs));
                    }
                    else if(p.TeamID == teamId)
                    {
                        // The call matches the one above; only the team test that leads to it
                        // differs.
                        ds.Rows.Add(p.PlayerStatDataRow(ds.NewRow(), position, true, playoffs));
                    }
                }
            }
            else
            {
                // The single-season path always starts from InjuredContractStatus and does not
                // read rosterFilter. That list already requires an assigned team and the given
                // conference, if any.
                List<Player> players = InjuredContractStatus().Where(x => x.Active && !x.IsCFB && (conference == null || x.Conference == conference.ConferenceName) && x.TeamID != 0).ToList();
                // The list already excludes TeamID 0, so this leaves it unchanged.
                if (assignedOnly)
                {
                    players = players.Where(x => x.TeamID != 0).ToList();
                }
                // The list is already limited to this conference, so this leaves it unchanged.
                if (conference != null)
                {
                    players = players.Where(x => x.Conference == conference.ConferenceName).ToList();
                }

                // The single-season path mirrors the career path, reading SeasonStats or
                // PlayoffStats in place of the career blocks.
                if (playoffs)
                {
                    // As on the career path, the Count guard keeps Max from throwing on an empty
                    // list and leaves the cut-offs at 0.
                    if (qualifiedOnly && players.Count > 0)
                    {
                        // Playoff cut-offs come from this season's playoff block only. The
                        // truncation rule is the same as on the career path, so a best of 12
                        // rushing attempts gives 7.2, that is 7, and a player needs 8 or more.
                        runMin = (int)(players.Max(x => x.PlayoffStats.RushingAttempts) * .6);
                        recMin = (int)(players.Max(x => x.PlayoffStats.Catches) * .6);
                        defMin = (int)(players.Max(x => x.PlayoffStats.Tackles) * .6);
                        penMin = (int)(players.Max(x => x.PlayoffStats.Pancakes) * .6);
                        // The maximum is taken over each player's combined punt and kickoff
                        // returns, matching the sum tested in the loop.
                        retMin = (int)((players.Max(x =>x.PlayoffStats.PuntReturns + x.PlayoffStats.KickoffReturns)) * .6);
                        spcMin = (int)(players.Max(x => x.PlayoffStats.FGMade) * .6);
                        ampMin = (int)(players.Max(x => x.PlayoffStats.XPMade) * .6);
                        kkpMin = (int)(players.Max(x => x.PlayoffStats.Punts) * .6);
                    }
                }
                else
                {
                    if (qualifiedOnly && players.Count > 0)
                    {
                        // For regular-season totals, a best of 40 catches gives a recMin of 24,
                        // and a receiver needs 25 catches to be kept.
                        runMin = (int)(players.Max(x => x.SeasonStats.RushingAttempts) * .6);
                        recMin = (int)(players.Max(x => x.SeasonStats.Catches) * .6);
                        defMin = (int)(players.Max(x => x.SeasonStats.Tackles) * .6);
                        penMin = (int)(players.Max(x => x.SeasonStats.Pancakes) * .6);
                        retMin = (int)((players.Max(x => x.SeasonStats.PuntReturns + x.SeasonStats.KickoffReturns)) * .6);
                        spcMin = (int)(players.Max(x => x.SeasonStats.FGMade) * .6);
                        ampMin = (int)(players.Max(x => x.SeasonStats.XPMade) * .6);
                        kkpMin = (int)(players.Max(x => x.SeasonStats.Punts) * .6);
                    }
                }

                // Each player is tested against cut-offs drawn from the same filtered list, so the
                // cut-offs depend on the roster, team-assignment and conference filters applied
                // first.
                foreach (Player p in players)
                {
                    // When qualifiedOnly is false, the cut-offs are still 0 but are never read.
                    if (qualifiedOnly)
                    {
                        bool include = true;

                        if (playoffs)
                        {
                            switch (position)
                            {
                                case "Quarterback":
                                    // As on the career path, the quarterback test uses the stats
                                    // object's Qualified flag rather than a cut-off.
                                    include = p.PlayoffStats.Qualified;
                                    break;
                                case "Runningback":
                                    include = p.PlayoffStats.RushingAttempts > runMin;
                                    break;
                                case "Wide Receiver":
                                    include = p.PlayoffStats.Catches > recMin;
                                    break;
                                case "Offensive Secondary":
                                    include = p.PlayoffStats.Tackles > defMin;
                                    break;
                                case "Offense Line":
                                    include = p.PlayoffStats.Pancakes > penMin;
                                    break;
                                case "Kick/Punt Returner":
                                    include = (p.PlayoffStats.PuntReturns + p.PlayoffStats.KickoffReturns) > retMin;
                                    break;
                                case "Kicker/Punter":
                                    // Any one of the three kicking stats above its cut-off is
                                    // enough to keep the player.
                                    include = p.PlayoffStats.FGMade > spcMin || p.PlayoffStats.XPMade > ampMin || p.PlayoffStats.Punts > kkpMin;
                                    break;
                                default:
                                    break;
                            }
                        }
                        else
                        {
                            switch (position)
                            {
                                case "Quarterback":
                                    // The same flag rule is read from SeasonStats for
                                    // regular-season quarterbacks.
                                    include = p.SeasonStats.Qualified;
                                    break;
                                case "Runningback":
                                    include = p.SeasonStats.RushingAttempts > runMin;
                                    break;
                                case "Wide Receiver":
                                    include = p.SeasonStats.Catches > recMin;
                                    break;
                                case "Offensive Secondary":
                                    include = p.SeasonStats.Tackles > defMin;
                                    break;
                                case "Offense Line":
                                    include = p.SeasonStats.Pancakes > penMin;
                                    break;
                                case "Kick/Punt Returner":
                                    include = (p.SeasonStats.PuntReturns + p.SeasonStats.KickoffReturns) > retMin;
                                    break;
                                case "Kicker/Punter":
                                    // With all three kicking cut-offs at 0, a kicker needs at
                                    // least one field goal, extra point or punt.
                                    include = p.SeasonStats.FGMade > spcMin || p.SeasonStats.XPMade > ampMin || p.SeasonStats.Punts > kkpMin;
                                    break;
                                default:
                                    break;
                            }
                        }

                        // Players who fail are dropped before the team filter is checked.
                        if (!include)
                        {
                            continue;
                        }
                    }

                    // The team filter comes after qualification, so the cut-offs reflect the whole
                    // filtered list, not just the chosen team.
                    if (teamId == 0)
                    {
                        // Passing false tells PlayerStatDataRow to read single-season figures; the
                        // playoff flag then picks between SeasonStats and PlayoffStats.
                        ds.Rows.Add(p.PlayerStatDataRow(ds.NewRow(), position, false, playoffs));
                    }
                    else if (p.TeamID == teamId)
                    {
                        ds.Rows.Add(p.PlayerStatDataRow(ds.NewRow(), position, false, playoffs));
                    }
                }
            }

            // Columns are in the order they were added, and rows are in the order players were
            // listed.
            return ds;
        }
    }
}
