using System.Windows.Forms;

namespace FantasyFootball
{
    /// <summary>
    /// The game-simulation form where a person calls a team's plays (issue 6). Until then it only
    /// keeps the pick: a game played with Play Week never waits on it.
    /// </summary>
    public partial class frmGameSimulation : Form
    {
        private Play pick;

        /// <summary>Asks for the team's call for the side, clearing the last pick.</summary>
        public void hqy(Team team, string side) => pick = null;

        /// <summary>The pick, null until one is made; the same pick until the next hqy.</summary>
        public Play hqr() => pick;
    }
}
