namespace FantasyFootball
{
    public static partial class ArrayFactory
    {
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
