using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace FantasyFootball
{
    /// <summary>
    /// The main window: a menu item per job, and the view of what the last one gave back (a grid
    /// for tables and lists, a text box for text).
    /// </summary>
    public class frmMain : Form
    {
        public readonly MenuStrip Menus = new MenuStrip();
        public readonly DataGridView Grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells };
        public readonly TextBox TextView = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Visible = false };

        public frmMain()
        {
            Text = "Football League";
            Width = 1000;
            Height = 700;
            var league = AddMenu("League");
            var newLeague = new ToolStripMenuItem("New League");
            foreach (var layout in League.Layouts.Keys)
                newLeague.DropDownItems.Add(layout, null, (s, e) => NewLeague(layout));
            league.DropDownItems.Add(newLeague);
            league.DropDownItems.Add("Play Week", null, (s, e) => ShowRows(Competition.GameSession.PlayWeek().Select(g => new
            {
                Week = g.WeekNumber, Home = g.HomeTeam.TeamName, g.HomeScore, Away = g.AwayTeam.TeamName, g.AwayScore, g.Overtime
            })));
            Controls.Add(Grid);
            Controls.Add(TextView);
            Controls.Add(Menus);
            MainMenuStrip = Menus;
            Competition.drr = this;
            NewLeague(League.Layouts.Keys.First());
        }

        public ToolStripMenuItem AddMenu(string name)
        {
            var menu = new ToolStripMenuItem(name);
            Menus.Items.Add(menu);
            return menu;
        }

        public void NewLeague(string layout)
        {
            League.CreateLeague(layout);
            gzd();
        }

        /// <summary>Refreshes the window: the current season's schedule.</summary>
        public void gzd()
        {
            var league = Competition.GameSession;
            Text = "Football League - " + league.CurrentSeason() + " - " + league.GetLeagueState();
            ShowRows(league.Schedule().GetGames().OrderBy(g => g.WeekNumber).Select(g => new
            {
                Week = g.WeekNumber, Home = g.HomeTeam.TeamName, Away = g.AwayTeam.TeamName,
                Score = g.Simmed ? g.HomeScore + " - " + g.AwayScore : ""
            }));
        }

        /// <summary>Shows a table, or a list of rows whose properties are the columns.</summary>
        public void ShowRows(object rows)
        {
            var table = rows as DataTable;
            if (table == null)
            {
                table = new DataTable();
                foreach (var row in (IEnumerable)rows)
                {
                    var properties = row.GetType().GetProperties();
                    if (table.Columns.Count == 0)
                        foreach (var property in properties)
                            table.Columns.Add(property.Name);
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
