/*
 * Builds text for a player's pages: a link to his own page, and a career page made of one stats
 * table for each kind of play. CareerStatsPage walks a fixed list of category keys in order and
 * hands each looked-up category string, with the player's career totals and season list, to
 * AppendCareerStats. That method picks the branch whose string matches and skips it unless the
 * totals show he did that thing. Each chosen branch gives AppendStatsTable a title, header keys
 * and a delegate that turns one PlayerStats into its row cells. Everything is written into one
 * shared StringBuilder, so sections appear in the order of the key list.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace FantasyFootball
{
    public partial class Player
    {
        /// <summary>His short name as a link to his page; from a page one folder down, the link goes up first.</summary>
        public string ShortNameWithLink(bool fromSubfolder)
        {
            // With PlayerID 12 and fromSubfolder true the href is ../players/12.html; with false
            // it is players/12.html, relative to the current page's folder.
            return "<a href=\"" + (fromSubfolder ? "../" : "") + "players/" + PlayerID + ".html\">" + ShortName + "</a>";
        }

        /// <summary>
        /// His career page: a table of his seasons and career totals for each category he has
        /// played in.
        /// </summary>
        public string CareerStatsPage(bool extendedHistory)
        {
            // One builder is shared by every category, so each section appended by
            // AppendCareerStats lands after the previous one, and a player with no activity in any
            // category gets an empty string.
            var builder = new StringBuilder();
            foreach (int category in new[] { -702615332, -702615366, -702615380, -702615346, -702615536, -702615302, -702700750, -702700764 })
            {
                // CareerStats supplies the totals row and the activity test, and StatsCollection
                // supplies one row per season; the returned string is not used, since output goes
                // only through builder.
                AppendCareerStats(builder, StringTable.iwi(category), extendedHistory, CareerStats, StatsCollection);
            }
            return builder.ToString();
        }

        /// <summary>
        /// Each branch runs only when category equals, by value, the string for its key and its
        /// totals guard is above zero. So a player with zero punts gets no punting table even when
        /// that category is asked for. It always returns an empty string.
        /// </summary>
        private string AppendCareerStats(StringBuilder builder, string category, bool extendedHistory, PlayerStats totals, List<PlayerStats> seasons)
        {
            if (category == StringTable.iwi(-702615332) && totals.PassingAttempts > 0)
            {
                // extendedHistory only chooses between two title strings; the header keys and row
                // values are the same either way.
                AppendStatsTable(builder, extendedHistory ? StringTable.iwi(-702700910) : StringTable.iwi(-702700706),
                    new[] { -702701051, -702701007, -702701012, -702700967, -702700940, -702700958, -702700144, -702700145, -702700104, -702700075, -702700096, -702700036, -702700053, -702700282, -702700235, -702700256, -702700193, -702700211, -702700168 },
                    seasons, totals,
                    stats => new object[] { stats.Games, stats.GamesStarted, stats.PassingCompletions, stats.PassingAttempts, stats.PassingYards, stats.PassCompletionPct, stats.LongestPass, stats.PassingTouchdowns, stats.PassingInterceptions, stats.PassingAttemptsPerGame, stats.PassingYardsPerGame, stats.TDPct, stats.IntPct, stats.PassingYardsPerAttempt, stats.PassingYardsPerCompletion, stats.PassFD, stats.Pass20, stats.Pass40, stats.WasSacked, stats.SackPct, stats.PassingRating });
            }
            if (category == StringTable.iwi(-702615366) && totals.RushingAttempts > 0)
            {
                AppendStatsTable(builder, extendedHistory ? StringTable.iwi(-702700305) : StringTable.iwi(-702700373),
                    new[] { -702701007, -702701012, -702700501, -702700940, -702700958, -702700145, -702700104, -702700282, -702700474, -702700235, -702700256, -702700430 },
                    seasons, totals,
                    stats => new object[] { stats.Games, stats.GamesStarted, stats.RushingAttempts, stats.RushingYards, stats.RushingAverage, stats.LongestRun, stats.RushingTouchdowns, stats.RushingAttemptsPerGame, stats.RushingYardsPerGame, stats.RushFD, stats.RushFDPct, stats.Rush20, stats.Rush40, stats.FumblesLost });
            }
            if (category == StringTable.iwi(-702615380) && totals.Catches > 0)
            {
                AppendStatsTable(builder, extendedHistory ? StringTable.iwi(-702699613) : StringTable.iwi(-702700447),
                    new[] { -702699539, -702701012, -702700501, -702700940, -702700958, -702699749, -702699721, -702700104, -702700282, -702700474, -702700235, -702700256, -702700430 },
                    seasons, totals,
                    stats => new object[] { stats.Games, stats.GamesStarted, stats.Catches, stats.ReceivingYards, stats.ReceivingAverage, stats.LongestCatch, stats.ReceivingTouchdowns, stats.DroppedPasses, stats.CatchesPerGame, stats.ReceivingYardsPerGame, stats.RecFD, stats.RecFDPct, stats.Rec20, stats.Rec40, stats.FumblesLost });
            }
            // Kickoff and punt returns share one table, so either kind alone is enough to show it.
            if (category == StringTable.iwi(-702615346) && totals.KickoffReturns + totals.PuntReturns > 0)
            {
                AppendStatsTable(builder, extendedHistory ? StringTable.iwi(-702699666) : StringTable.iwi(-702699744),
                    new[] { -702699820, -702699838, -702699780, -702700010, -702700029, -702699972, -702699990, -702699964, -702699906, -702699925 },
                    seasons, totals,
                    stats => new object[] { stats.Games, stats.GamesStarted, stats.KickoffReturns, stats.KickoffReturnYards, stats.KickoffReturnAverage, stats.LongestKickoffReturn, stats.KickoffReturnTouchdowns, stats.PuntReturns, stats.PuntReturnYards, stats.PuntReturnAverage, stats.LongestPuntReturn, stats.PuntReturnTouchdowns });
            }
            // Any one defensive count above zero shows the table, for example a single forced
            // fumble with no tackles.
            if (category == StringTable.iwi(-702615536) && totals.Tackles + totals.Sacks + totals.Safeties + totals.Interceptions + totals.PassesDefensed + totals.ForcedFumbles + totals.RecoveredFumbles > 0)
            {
                // Paired counts such as forced and recovered fumbles share one cell through
                // JoinWithDash, so a row has fewer cells than the stats it shows.
                AppendStatsTable(builder, extendedHistory ? StringTable.iwi(-702703162) : StringTable.iwi(-702703228),
                    new[] { -702703360, -702703297, -702703318, -702703290, -702703245, -702700144, -702703250, -702703460, -702703480, -702703453 },
                    seasons, totals,
                    stats => new object[] { stats.Games, stats.GamesStarted, stats.Tackles, stats.TacklesForLoss, stats.MissedTackles, JoinWithDash(stats.ForcedFumbles, stats.RecoveredFumbles), stats.Sacks, stats.Interceptions, stats.PassesDefensed, stats.Safeties, stats.DefensiveTouchdowns, JoinWithDash(stats.BlockedPunt, stats.BlockedPAT, stats.BlockedFG) });
            }
            if (category == StringTable.iwi(-702615302) && totals.FGAttempted + totals.XPAttempted > 0)
            {
                // Each distance band's made and attempted kicks share one cell; 2 made of 3 tries
                // from under 20 yards becomes "2", the joiner, then "3".
                AppendStatsTable(builder, extendedHistory ? StringTable.iwi(-702703590) : StringTable.iwi(-702703418),
                    new[] { -702703546, -702703499, -702703520, -702702689, -702702710, -702702663, -702702636, -702702653, -702702596, -702702615, -702702846, -702702799 },
                    seasons, totals,
                    stats => new object[] { stats.Games, stats.GamesStarted, stats.XPMade, stats.XPAttempted, stats.XPPct, stats.FGMade, stats.FGAttempted, stats.FGPct, JoinWithDash(stats.FGM_u20, stats.FGA_u20), JoinWithDash(stats.FGM_2029, stats.FGA_2029), JoinWithDash(stats.FGM_3039, stats.FGA_3039), JoinWithDash(stats.FGM_4049, stats.FGA_4049), JoinWithDash(stats.FGM_50, stats.FGA_50), stats.LongestFG });
            }
            if (category == StringTable.iwi(-702700750) && totals.Punts > 0)
            {
                AppendStatsTable(builder, extendedHistory ? StringTable.iwi(-702702749) : StringTable.iwi(-702702804),
                    new[] { -702702930, -702702885, -702700501, -702702858, -702702865 },
                    seasons, totals,
                    stats => new object[] { stats.Games, stats.GamesStarted, stats.Punts, stats.PuntYards, stats.PuntAverage, stats.PuntsInside20, stats.LongestPunt });
            }
            if (category == StringTable.iwi(-702700764) && totals.Pancakes + totals.SacksAllowed > 0)
            {
                AppendStatsTable(builder, extendedHistory ? StringTable.iwi(-702703036) : StringTable.iwi(-702703077),
                    new[] { -702702199, -702702175 },
                    seasons, totals,
                    stats => new object[] { stats.Games, stats.GamesStarted, stats.Pancakes, stats.SacksAllowed });
            }
            return string.Empty;
        }

        /// <summary>
        /// Joins the parts in the order given with one looked-up separator string; two parts give
        /// one separator, three give two.
        /// </summary>
        private static string JoinWithDash(params object[] parts)
        {
            return string.Join(StringTable.iwi(-702642745), parts);
        }

        /// <summary>
        /// Writes one table: fixed opening pieces, the title, header cells from columnKeys in
        /// order, one row per season, a totals row, then a closing piece. Header cells and row
        /// cells are filled separately, from columnKeys and from the columns delegate.
        /// </summary>
        private static void AppendStatsTable(StringBuilder builder, string title, int[] columnKeys, List<PlayerStats> seasons, PlayerStats totals, Func<PlayerStats, object[]> columns)
        {
            // The same separator goes before every cell after the first in a season row and in the
            // totals row.
            string separator = StringTable.iwi(-702548422);
            builder.Append(StringTable.iwi(-702663058));
            builder.Append(title);
            builder.Append(StringTable.iwi(-702550939));
            builder.Append(StringTable.iwi(-702700834));
            builder.Append(StringTable.iwi(-702700854));
            builder.Append(StringTable.iwi(-702700826));
            builder.Append(StringTable.iwi(-702701033));
            foreach (int key in columnKeys)
            {
                builder.Append(StringTable.iwi(key));
            }
            builder.Append(StringTable.iwi(-702549495));

            bool shaded = false;
            // With an empty season list only the header and the totals row are written.
            foreach (PlayerStats history in seasons)
            {
                // Flips before each row, so the first season is shaded, the second not, and the
                // third shaded again; each new table starts shaded.
                shaded = !shaded;
                builder.Append(shaded ? StringTable.iwi(-702666593) : StringTable.iwi(-702550939));
                builder.Append(StringTable.iwi(-702549443));
                builder.Append(history.Season);
                builder.Append(separator);
                // A team number above zero is resolved through Competition.GameSession and shown
                // as its upper-cased abbreviation; zero or below gets a fixed string instead.
                builder.Append(history.Team > 0 ? Competition.GameSession.oha(history.Team).Abbreviation.ToUpper() : StringTable.iwi(-702632231));
                // Season and team open the row, so every delegate value gets a separator in front
                // of it.
                foreach (object value in columns(history))
                {
                    builder.Append(separator);
                    builder.Append(value);
                }
                builder.Append(StringTable.iwi(-702550114));
            }

            builder.Append(StringTable.iwi(-702700398));
            builder.Append(StringTable.iwi(-702700401));
            // The totals row has no season or team cells, so its first value takes no separator;
            // values 16, 14, 300 are written as 16, separator, 14, separator, 300.
            object[] totalValues = columns(totals);
            for (int i = 0; i < totalValues.Length; i++)
            {
                if (i > 0) { builder.Append(separator); }
                builder.Append(totalValues[i]);
            }
            builder.Append(StringTable.iwi(-702550114));
            builder.Append(StringTable.iwi(-702557306));
        }
    }
}
