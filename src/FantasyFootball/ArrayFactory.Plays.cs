namespace FantasyFootball
{
    public static partial class ArrayFactory
    {
        /// <summary>The positions whose players may be the offensive player of the game, and the defensive.</summary>
        public static readonly Enums.Position[] OffensivePositions = { Enums.Position.QB, Enums.Position.RB, Enums.Position.FB, Enums.Position.WR, Enums.Position.TE, Enums.Position.K };
        public static readonly Enums.Position[] DefensivePositions = { Enums.Position.DE, Enums.Position.DT, Enums.Position.LB, Enums.Position.CB, Enums.Position.FS, Enums.Position.SS, Enums.Position.S };
        public static Enums.Position[] kmh => OffensivePositions;
        public static Enums.Position[] kmi => DefensivePositions;

        /// <summary>
        /// How a defense leans in a situation: it blitzes most near the goal and on short yardage,
        /// least on long yardage and in the two-minute drill, and more when its plan stops the run.
        /// </summary>
        public static PlayCallingPreference GetPlayCallingPreference(Team team, Enums.ScenarioType scenario)
        {
            int ratio = scenario == Enums.ScenarioType.ShortYardage || scenario == Enums.ScenarioType.RedZone ? 60
                : scenario == Enums.ScenarioType.Normal ? 30 : 15;
            if (team.ActiveGamePlan.DefenseFocus == Enums.SchemeFocus.Run)
                ratio += 10;
            return new PlayCallingPreference { CoverBlitzRatio = ratio };
        }
    }
}
