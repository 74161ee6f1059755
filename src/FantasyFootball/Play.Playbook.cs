using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using FantasyFootball.Enums;

namespace FantasyFootball
{
    public partial class Play
    {
        /// <summary>
        /// Where each slot of a formation lines up: his position, X across and the units off the
        /// line of scrimmage (behind it for the offense, beyond it for the defense).
        /// </summary>
        public static readonly Dictionary<string, (Position Position, int X, int Depth)[]> Formations = new Dictionary<string, (Position, int, int)[]>
        {
            { "Pro Set", new[] { (Position.QB, 90, -3), (Position.RB, 90, -15), (Position.FB, 90, -8), (Position.WR, 20, -1), (Position.WR, 160, -1), (Position.TE, 112, -1), (Position.T, 74, -1), (Position.G, 82, -1), (Position.C, 90, -1), (Position.G, 98, -1), (Position.T, 106, -1) } },
            { "Shotgun", new[] { (Position.QB, 90, -15), (Position.RB, 100, -15), (Position.WR, 140, -2), (Position.WR, 20, -1), (Position.WR, 160, -1), (Position.TE, 112, -1), (Position.T, 74, -1), (Position.G, 82, -1), (Position.C, 90, -1), (Position.G, 98, -1), (Position.T, 106, -1) } },
            { "4-3", new[] { (Position.DE, 70, 3), (Position.DT, 86, 3), (Position.DT, 94, 3), (Position.DE, 110, 3), (Position.LB, 72, 18), (Position.LB, 90, 18), (Position.LB, 108, 18), (Position.CB, 20, 18), (Position.CB, 160, 18), (Position.FS, 80, 45), (Position.SS, 105, 36) } },
            { "Nickel", new[] { (Position.DE, 70, 3), (Position.DT, 86, 3), (Position.DT, 94, 3), (Position.DE, 110, 3), (Position.LB, 82, 18), (Position.LB, 100, 18), (Position.CB, 20, 18), (Position.CB, 160, 18), (Position.CB, 140, 15), (Position.FS, 80, 45), (Position.SS, 105, 36) } },
        };

        /// <summary>
        /// Each slot's assignment, in formation order: a defender's looked-up action; for the
        /// offense null, or the action of a player who fakes a run.
        /// </summary>
        public string[] Assignments;
        /// <summary>Each offensive slot's route, an offset (X, Y) in field units from his spot; empty for a blocker.</summary>
        public PointF[] Routes;
        /// <summary>The slot that runs with the ball on a run play.</summary>
        public int Carrier;

        /// <summary>A team's first playbook: runs, option runs, passes, the two kicks and the defensive calls.</summary>
        public static List<Play> DefaultPlaybook()
        {
            string run = StringLookup.Get(-702635747), pass = StringLookup.Get(-702635754), option = StringLookup.Get(-702558951);
            var playAction = Offense("Play Action", pass, "Pro Set", 0, 0, -12, 0, 6, 0, 0, 0, 60, 0, 45, 15, 30);
            playAction.Assignments = new string[11];
            playAction.Assignments[1] = StringLookup.Get(-702558454);
            return new List<Play>
            {
                Offense("Dive", run, "Pro Set", 1, 0, -4, 0, 12, 0, 24, 0, 24, 0, 24, 0, 6),
                Offense("Sweep Right", run, "Pro Set", 1, -4, -4, 24, 18, 24, 18, 0, 24, 0, 24, 0, 6),
                Offense("Sweep Left", run, "Pro Set", 1, 4, -4, -24, 18, -24, 18, 0, 24, 0, 24, 0, 6),
                Offense(option + " " + StringLookup.Get(-702558966), run, "Pro Set", 0, 20, 6, 30, 0, 20, 12, 0, 24, 0, 24, 0, 6),
                Offense(option, run, "Pro Set", 0, -20, 6, -30, 0, -20, 12, 0, 24, 0, 24, 0, 6),
                Offense("Draw", run, "Shotgun", 1, 0, -3, 0, 12, 0, 30, 0, 24, 0, 24, 0, 6),
                Offense("Slants", pass, "Pro Set", 0, 0, -9, 30, 6, 0, 0, 20, 24, -20, 24, 0, 18),
                Offense("Deep", pass, "Pro Set", 0, 0, -15, -25, 6, 0, 0, 0, 75, 0, 75, 10, 30),
                playAction,
                Offense("Spread", pass, "Shotgun", 0, 0, -3, -25, 3, 0, 30, 15, 45, -15, 45, 0, 20),
                Offense("Screen", pass, "Shotgun", 0, 0, -6, 25, -2, 0, 12, 0, 30, 0, 30, 0, 12),
                new Play { Name = "Punt", Type = StringLookup.Get(-702557103), Formation = "Punt" },
                new Play { Name = "Field Goal", Type = StringLookup.Get(-702557146), Formation = "Field Goal" },
                Defense("4-3 Man", "4-3", -702558888, -702558892, -702558892, -702558888, -702558955, -702558955, -702558872, -702558914, -702558914, -702558855, -702558862),
                Defense("4-3 Zone", "4-3", -702558888, -702558892, -702558892, -702558888, -702558862, -702558955, -702558897, -702558855, -702558855, -702558855, -702558862),
                Defense("4-3 Blitz", "4-3", -702558888, -702558892, -702558892, -702558888, -702558888, -702558955, -702558888, -702558914, -702558914, -702558855, -702558914),
                Defense("Nickel Man", "Nickel", -702558888, -702558892, -702558892, -702558888, -702558955, -702558862, -702558914, -702558914, -702558914, -702558855, -702558872),
                Defense("Nickel Zone", "Nickel", -702558888, -702558892, -702558892, -702558888, -702558862, -702558897, -702558855, -702558855, -702558862, -702558855, -702558872),
            };
        }

        /// <summary>An offensive play; routes are (X, Y) pairs from slot 0 on, and later slots block.</summary>
        private static Play Offense(string name, string type, string formation, int carrier, params int[] routes)
        {
            var play = new Play { Name = name, Type = type, Formation = formation, Carrier = carrier, Routes = new PointF[11] };
            for (int i = 0; i < routes.Length / 2; i++)
                play.Routes[i] = new PointF(routes[2 * i], routes[2 * i + 1]);
            return play;
        }

        /// <summary>A defensive play: its type is the defense side, and each slot takes the looked-up action.</summary>
        private static Play Defense(string name, string formation, params int[] actions)
        {
            return new Play { Name = name, Type = StringLookup.Get(-702615536), Formation = formation, Assignments = actions.Select(StringLookup.Get).ToArray() };
        }
    }
}
