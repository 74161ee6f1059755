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
    }
}
