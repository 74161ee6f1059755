/*
 * Builds the league's main window and routes each menu command to the league held in
 * Competition.GameSession, then shows what comes back. Commands that give rows pass them to
 * ShowRows, which turns a DataTable or any sequence of objects into the grid's source. Text
 * results go to ShowText. The two views share the client area, and each call hides the other. The
 * career stats, ranked players and stat table submenus depend on the league and are rebuilt each
 * time they open, so they follow the current league and teams. The constructor stores the form in
 * Competition.drr and starts a league of the first layout, whose schedule gzd puts in the grid.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FantasyFootball.Enums;
using Newtonsoft.Json;

namespace FantasyFootball
{
    /// <summary>
    /// The main window: a menu item per job, and the view of what the last one gave back (a grid
    /// for tables and lists, a text box for text).
    /// </summary>
    public class frmMain : Form
    {
        public readonly MenuStrip Menus = new MenuStrip();
        /// <summary>
        /// The grid is read-only, has no new-row line and sizes columns to every cell, because it
        /// only displays results that ShowRows sets as its DataSource.
        /// </summary>
        public readonly DataGridView Grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells };
        /// <summary>
        /// Starts hidden; ShowText and ShowRows switch it against Grid, and both views fill the
        /// same space.
        /// </summary>
        public readonly TextBox TextView = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Visible = false };

        public frmMain()
        {
            Text = "Football League";
            Width = 1000;
            Height = 700;
            var league = AddMenu("League");
            var newLeague = new ToolStripMenuItem("New League");
            // Each layout key becomes one entry. The lambda captures the foreach variable, which
            // C# scopes per iteration, so each entry creates its own layout.
            foreach (var layout in League.Layouts.Keys)
                newLeague.DropDownItems.Add(layout, null, (s, e) => NewLeague(layout));
            league.DropDownItems.Add(newLeague);
            // PlayWeek's games become anonymous rows whose property names turn into the grid's
            // column headers.
            league.DropDownItems.Add("Play Week", null, (s, e) => ShowRows(Competition.GameSession.PlayWeek().Select(g => new
            {
                Week = g.WeekNumber, Home = g.HomeTeam.TeamName, g.HomeScore, Away = g.AwayTeam.TeamName, g.AwayScore, g.Overtime
            })));
            league.DropDownItems.Add("Play Game (Call Plays)", null, (s, e) => PlayGame());
            league.DropDownItems.Add("Free Agency Day", null, (s, e) => FreeAgencyDay());
            league.DropDownItems.Add("Advance To New Season", null, (s, e) => AdvanceToNewSeason());
            league.DropDownItems.Add("Reset Statistics", null, (s, e) => ResetStatistics());
            var reports = AddMenu("Reports");
            reports.DropDownItems.Add("Boxscore", null, (s, e) => ShowBoxscore());
            var career = new ToolStripMenuItem("Career Stats");
            // A placeholder item gives the entry a submenu, so it can open and raise
            // DropDownOpening, which swaps the placeholder for the real list.
            career.DropDownItems.Add("...");
            career.DropDownOpening += (s, e) =>
            {
                // The list is rebuilt on every opening from the players of the first team the
                // computer does not run, so roster changes show the next time the menu opens.
                career.DropDownItems.Clear();
                foreach (var player in Competition.GameSession.Teams().First(t => !t.CPURun).Players)
                    career.DropDownItems.Add(player.FullNameWithPosition, null, (s2, e2) => ShowText(player.FullNameWithPosition + Environment.NewLine + player.CareerStatsPage(false)));
            };
            reports.DropDownItems.Add(career);
            var ranked = new ToolStripMenuItem("Ranked Players");
            // With CheckOnClick these items toggle on click, and their Checked state is read when
            // a report is clicked, not when the list is built.
            var quals = new ToolStripMenuItem("Passer Qualifier") { CheckOnClick = true };
            var colon = new ToolStripMenuItem("\"Name:\" Form") { CheckOnClick = true };
            ranked.DropDownItems.AddRange(new ToolStripItem[] { quals, colon });
            // keep is 2, so the two check items above stay, and everything after them is replaced
            // by one entry per conference.
            ranked.DropDownOpening += (s, e) => ConferenceItems(ranked, 2, (item, conference) =>
            {
                // Report names are the values of Localization.Stats's public static fields, read
                // by reflection. With the colon option on, a trailing colon is added to the name
                // passed on.
                foreach (var name in typeof(Localization.Stats).GetFields().Select(f => (string)f.GetValue(null)))
                    item.DropDownItems.Add(name, null, (s2, e2) => ShowRanked(name + (colon.Checked ? ":" : ""), quals.Checked, conference));
            });
            var table = new ToolStripMenuItem("Stat Table");
            // The order matters below: index 0 is Career, 1 is Playoffs, 2 is Qualified Only and 3
            // is Assigned Only.
            var options = new[] { "Career", "Playoffs", "Qualified Only", "Assigned Only" }.Select(o => new ToolStripMenuItem(o) { CheckOnClick = true }).ToArray();
            var roster = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            roster.Items.AddRange(new object[] { "Active Rosters Only", "Injured Contract Status", "Free Agent Contract Status" });
            roster.SelectedIndex = 0;
            table.DropDownItems.AddRange(options);
            table.DropDownItems.Add(roster);
            // keep is 5, so the four option items and the roster combo box stay, and the
            // conference entries after them are rebuilt.
            table.DropDownOpening += (s, e) => ConferenceItems(table, 5, (item, conference) =>
            {
                // A leading null stands for All Teams and sends TeamID 0. The other entries are
                // the teams whose Conference equals this conference's name.
                foreach (var team in new Team[] { null }.Concat(Competition.GameSession.Teams().Where(t => t.Conference == conference.ConferenceName)))
                {
                    var teamItem = new ToolStripMenuItem(team?.TeamName ?? "All Teams");
                    // The group name is passed twice to BuildStatTable. The options and the roster
                    // choice are read when the entry is clicked.
                    foreach (var group in new[] { "Quarterback", "Runningback", "Wide Receiver", "Offensive Secondary", "Kick/Punt Returner", "Kicker/Punter", "Defensive Line", "Offense Line" })
                        teamItem.DropDownItems.Add(group, null, (s2, e2) => ShowRows(Competition.GameSession.BuildStatTable(group, team?.TeamID ?? 0, options[0].Checked, group,
                            options[2].Checked, (string)roster.SelectedItem, options[1].Checked, options[3].Checked, conference)));
                    item.DropDownItems.Add(teamItem);
                }
            });
            reports.DropDownItems.AddRange(new ToolStripItem[] { ranked, table });
            // Menus is added last, so it is docked first, at the top, and the two Fill views take
            // the space under it.
            Controls.Add(Grid);
            Controls.Add(TextView);
            Controls.Add(Menus);
            MainMenuStrip = Menus;
            // This is set before NewLeague, so the form is already in Competition.drr when the
            // first league is built and shown.
            Competition.drr = this;
            NewLeague(League.Layouts.Keys.First());
        }

        public ToolStripMenuItem AddMenu(string name)
        {
            var menu = new ToolStripMenuItem(name);
            Menus.Items.Add(menu);
            return menu;
        }

        /// <summary>The boxscore of the last game played, one group of lines per kind.</summary>
        public void ShowBoxscore()
        {
            // Only simmed games from the regular schedule count. OrderBy is stable, so among games
            // of the highest week the last one in schedule order is picked.
            var game = Competition.GameSession.Schedule().GetGames().Where(g => g.Simmed).OrderBy(g => g.WeekNumber).LastOrDefault();
            if (game == null)
            {
                ShowText("No game has been played yet.");
                return;
            }
            // A score header comes first, followed by the seven boxscore lists as indented JSON,
            // each under its property name.
            ShowText("Week " + game.WeekNumber + ": " + game.HomeTeam.TeamName + " " + game.HomeScore + ", " + game.AwayTeam.TeamName + " " + game.AwayScore + Environment.NewLine +
                JsonConvert.SerializeObject(new { game.BoxscorePassing, game.BoxscoreRushing, game.BoxscoreReceiving, game.BoxscoreKicking, game.BoxscorePunting, game.BoxscoreSpecialTeams, game.BoxscoreOther }, Formatting.Indented));
        }

        /// <summary>Replaces the menu's items after the first keep with one per conference of the league, each filled by fill.</summary>
        private static void ConferenceItems(ToolStripMenuItem menu, int keep, Action<ToolStripMenuItem, Conference> fill)
        {
            // Items are removed one at a time from index keep, so the first keep items stay in
            // place. A menu with keep items or fewer loses nothing.
            while (menu.DropDownItems.Count > keep)
                menu.DropDownItems.RemoveAt(keep);
            foreach (var conference in Competition.GameSession.GetConferences())
            {
                var item = new ToolStripMenuItem(conference.ConferenceName);
                fill(item, conference);
                menu.DropDownItems.Add(item);
            }
        }

        /// <summary>Shows the league's players ranked by the report, with the values the reports sort by.</summary>
        private void ShowRanked(string report, bool showQuals, Conference conference)
        {
            // Rank comes from the position in the returned sequence, so GetRankedPlayers's order
            // is the ranking, and the first player gets 1.
            ShowRows(Competition.GameSession.GetRankedPlayers(report, showQuals, conference).Select((p, i) => new
            {
                Rank = i + 1, p.FullName, p.Position, Team = p.TeamAbbreviation, p.PlayerValue, p.Speed, p.Blocking, p.Tackling, p.InjurySeverity,
                p.SeasonStats.PassingAttempts, p.SeasonStats.PassingYards, p.SeasonStats.PassingTouchdowns, p.SeasonStats.PassingRating,
                p.SeasonStats.RushingYards, p.SeasonStats.SacksTotal, p.SeasonStats.SplashPlays, p.SeasonStats.Tackles, p.SeasonStats.Interceptions,
                p.SeasonStats.ReturningYards, p.SeasonStats.FGMade, p.SeasonStats.FGAvg, p.SeasonStats.Points
            }));
        }

        public void NewLeague(string layout)
        {
            // gzd reads Competition.GameSession, so the new league has to be in place there before
            // the refresh.
            League.CreateLeague(layout);
            gzd();
        }

        /// <summary>
        /// Rolls the league into the next season and shows it with its schedule, then the user's
        /// team's retirements and re-signings.
        /// </summary>
        public void AdvanceToNewSeason()
        {
            // The league is captured once, and the same object gives the new season and team 1's
            // messages after the advance.
            var league = Competition.GameSession;
            league.AdvanceToNewSeason();
            gzd();
            // Team 1's messages are shown one per line as subject and text. The caption's season
            // is read after the advance, so it is the new one.
            MessageBox.Show(this, string.Join(Environment.NewLine, league.GetTeam(1).Messages.Select(m => m.Subject + ": " + m.Text)),
                "Season " + league.CurrentSeason() + ": " + league.GetTeam(1).TeamName);
        }

        /// <summary>Refreshes the window: the current season's schedule, then the playoff games made so far.</summary>
        public void gzd()
        {
            var league = Competition.GameSession;
            ShowTitle();
            // Regular games sorted by week come first, then pending playoff games with null slots
            // left out. A score shows only once a game is simmed.
            ShowRows(league.Schedule().GetGames().OrderBy(g => g.WeekNumber).Concat(league.Schedule().PendingGames().Where(g => g != null)).Select(g => new
            {
                Week = g.WeekNumber, Home = g.HomeTeam.TeamName, Away = g.AwayTeam.TeamName,
                Score = g.Simmed ? g.HomeScore + " - " + g.AwayScore : ""
            }));
        }

        /// <summary>
        /// Plays the user's team's next unplayed game with the user calling its plays in the
        /// game-simulation form, then shows the schedule with its score.
        /// </summary>
        public void PlayGame()
        {
            var team = Competition.GameSession.Teams().First(t => !t.CPURun);
            // The next game is the unsimmed one, regular or playoff, that involves the team and
            // has the lowest week number.
            var game = Competition.GameSession.Schedule().GetGames().Concat(Competition.GameSession.PlayoffGames()).Where(g => !g.Simmed && (g.HomeTeam == team || g.AwayTeam == team)).OrderBy(g => g.WeekNumber).FirstOrDefault();
            if (game == null)
            {
                ShowText(team.TeamName + " have no game left to play.");
                return;
            }
            // CallPlays is set and the form placed in Competition.drq before SimulateGame2 starts,
            // the same order the play-calling test uses.
            team.CallPlays = true;
            Competition.drq = new frmGameSimulation(game);
            // The form is shown modeless with this window as owner, so SimulateGame2 runs right
            // after it opens.
            Competition.drq.Show(this);
            PlayResolver.SimulateGame2(game);
            // The schedule is refreshed after the game, so its score appears.
            gzd();
        }

        /// <summary>Zeroes the season's statistics and the league-wide counters.</summary>
        public void ResetStatistics()
        {
            Competition.GameSession.ResetSeasonStatistics();
            Competition.GameSession.ResetStatisticCounters();
            ShowText("The season's statistics and counters are reset.");
        }

        /// <summary>
        /// Runs one free agency day and shows its signings, its news and the new state. The staff
        /// signing week goes on to the pre-draft days, and a ready draft class to the regular days.
        /// </summary>
        public void FreeAgencyDay()
        {
            var league = Competition.GameSession;
            // The staff signing week moves into the pre-draft days, and scouting or the draft
            // moves into the regular days. In any other state the current day runs as it is.
            if (league.GetLeagueState() == LeagueState.StaffSigningWeek1)
                league.SetLeagueState(LeagueState.PreDraftFreeAgencyDay1);
            else if (league.GetLeagueState() == LeagueState.Scouting || league.GetLeagueState() == LeagueState.Draft)
                league.SetLeagueState(LeagueState.FreeAgencyDay1);
            // This snapshot is taken before the day, so any of these players with a nonzero TeamID
            // afterwards signed today.
            var pool = league.FreeAgents().ToList();
            // The article count is taken before the phase, so Skip(news) below lists only the
            // articles past it, the ones added while the phase runs.
            int news = league.NewsArticles().Count;
            league.RunFreeAgencyPhase();
            // The state is read after the phase, so it names the next day; per the tests,
            // FreeAgencyDay1 becomes FreeAgencyDay2.
            var text = "State: " + league.GetLeagueState() + Environment.NewLine;
            foreach (var player in pool.Where(p => p.TeamID != 0))
                text += Environment.NewLine + player.FullNameWithPosition + " signs with the " + player.Team.TeamName + ": " + player.ContractYears + " years, " + ArrayFactory.FormatMoney(player.Salary);
            foreach (var article in league.NewsArticles().Skip(news))
                text += Environment.NewLine + Environment.NewLine + article.ArticleHeader + Environment.NewLine + article.ArticleText;
            // The title is rewritten because the phase has changed the league state.
            ShowTitle();
            ShowText(text);
        }

        /// <summary>The window's title: the league's season and state.</summary>
        private void ShowTitle()
        {
            Text = "Football League - " + Competition.GameSession.CurrentSeason() + " - " + Competition.GameSession.GetLeagueState();
        }

        /// <summary>Shows a table, or a list of rows whose properties are the columns.</summary>
        public void ShowRows(object rows)
        {
            // A DataTable is shown as given; any other value must be an IEnumerable of objects.
            var table = rows as DataTable;
            if (table == null)
            {
                table = new DataTable();
                foreach (var row in (IEnumerable)rows)
                {
                    var properties = row.GetType().GetProperties();
                    // Columns come from the first row's property names, and later rows are read in
                    // their own property order, so every row needs the first row's shape. An empty
                    // sequence gives a table with no columns and no rows.
                    if (table.Columns.Count == 0)
                        foreach (var property in properties)
                            table.Columns.Add(property.Name);
                    // Each cell is read by reflection, in the same property order as the columns.
                    table.Rows.Add(properties.Select(p => p.GetValue(row)).ToArray());
                }
            }
            Grid.DataSource = table;
            Grid.Visible = true;
            TextView.Visible = false;
        }

        public void ShowText(string text)
        {
            TextView.Text = text;
            TextView.Visible = true;
            Grid.Visible = false;
        }
    }
}
