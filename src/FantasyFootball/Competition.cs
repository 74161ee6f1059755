namespace FantasyFootball
{
    /// <summary>
    /// What the running program has open: the current league and the main window.
    /// </summary>
    public static partial class Competition
    {
        public static League GameSession;

        public static frmMain drr;

        public static LeagueEngine Engine = new LeagueEngine();
        /// <summary>The game-simulation form, where a person calls plays.</summary>
        public static frmGameSimulation drq;
    }
}
