namespace FantasyFootball
{
    /// <summary>
    /// Names shown to the user that the code also matches on.
    /// </summary>
    public static class Localization
    {
        /// <summary>
        /// The league report names. They are case labels of the ranked-player sorts, so each is a
        /// distinct constant, and none holds ": " (a name may be given as "name:" as well).
        /// </summary>
        public static class Stats
        {
            public const string Alphabetically = "Alphabetically";
            public const string Position = "Position";
            public const string PlayerValue = "Player Value";
            public const string Speed = "Speed";
            public const string Blocking = "Blocking";
            public const string Tackling = "Tackling";
            public const string Catching = "Catching";
            public const string FGAttemps = "FG Attempts";
            public const string FGAvg = "FG Average";
            public const string FGMade = "FG Made";
            public const string Impact = "Impact";
            public const string Passing = "Passing";
            public const string Rushing = "Rushing";
            public const string Sacks = "Sacks";
            public const string Splash = "Splash Plays";
            public const string Tackles = "Tackles";
            public const string TDs = "Touchdowns";
            public const string Passer = "Passer Rating";
            public const string FantasyPoints = "Fantasy Points";
        }
    }
}
