using System;
using System.Linq;
using System.Windows.Forms;

namespace FantasyFootball
{
    /// <summary>
    /// The game played with the user calling plays: the score, the play-by-play, and at each snap
    /// the user's plays for his side to pick from. Closing it hands the calls back to the computer.
    /// </summary>
    public class frmGameSimulation : Form
    {
        private readonly Game game;
        private Team team;
        private Play pick;
        private Play[] listed = new Play[0];
        public readonly Label Score = new Label { Dock = DockStyle.Top, Height = 24 };
        public readonly ListBox Plays = new ListBox { Dock = DockStyle.Left, Width = 220 };
        public readonly Button CallPlay = new Button { Dock = DockStyle.Bottom, Text = "Call Play", Height = 30 };
        public readonly TextBox PlayByPlay = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };

        public frmGameSimulation(Game game)
        {
            this.game = game;
            Text = game.AwayTeam.TeamName + " at " + game.HomeTeam.TeamName;
            Width = 800;
            Height = 600;
            CallPlay.Click += (s, e) => Pick();
            Plays.DoubleClick += (s, e) => Pick();
            FormClosing += (s, e) =>
            {
                if (team != null)
                    team.CallPlays = false;
            };
            Controls.Add(PlayByPlay);
            Controls.Add(Plays);
            Controls.Add(CallPlay);
            Controls.Add(Score);
        }

        /// <summary>Lists the team's plays for the side (offense or defense) and clears the pick.</summary>
        public void hqy(Team team, string side)
        {
            this.team = team;
            pick = null;
            string defense = StringLookup.iwi(-702615536);
            listed = team.Playbook.Where(p => (p.Type == defense) == (side == defense)).ToArray();
            Plays.Items.Clear();
            Plays.Items.AddRange(listed.Select(p => p.Name).ToArray<object>());
            Score.Text = game.AwayTeam.TeamName + " " + game.AwayScore + "   " + game.HomeTeam.TeamName + " " + game.HomeScore + "   (" + team.TeamName + ": " + (side == defense ? "defense" : "offense") + ")";
            PlayByPlay.Lines = game.GamePlayData.SelectMany(d => d.Messages).Reverse().ToArray();
        }

        private void Pick()
        {
            if (Plays.SelectedIndex >= 0)
                pick = listed[Plays.SelectedIndex];
        }

        /// <summary>The picked play, or null until one is picked; the same pick until the next hqy.</summary>
        public Play hqr() => pick;
    }
}
