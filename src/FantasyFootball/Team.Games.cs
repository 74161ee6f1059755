using System.Collections.Generic;

namespace FantasyFootball
{
    /// <summary>What a team takes into its games.</summary>
    public partial class Team
    {
        /// <summary>The plays it calls, offensive and defensive.</summary>
        public List<Play> Playbook;
    }
}
