/*
 * Takes a snapshot of one player's kicking stats for a box score: the constructor copies the id, a
 * name string, and the extra-point and field-goal counts from the player's GameStats into public
 * fields of a serializable record. Because the values are copied at construction, later changes to
 * GameStats do not show in an instance that already exists.
 */
using System;

namespace FantasyFootball
{
    [Serializable]
    public sealed class BoxscoreKickingExport
    {
        public int id;
        public string name;
        public int ExtraPointsMade;
        public int ExtraPointsAttempted;
        public int FieldGoalsMadeUnder20;
        public int FieldGoalsMade20To29;
        public int FieldGoalsMade30To39;
        public int FieldGoalsMade40To49;
        public int FieldGoalsMade50Plus;
        public int FieldGoalsAttemptedUnder20;
        public int FieldGoalsAttempted20To29;
        public int FieldGoalsAttempted30To39;
        public int FieldGoalsAttempted40To49;
        public int FieldGoalsAttempted50Plus;

        /// <summary>
        /// Reads player and player.GameStats with no null checks. No field-goal totals are kept, so
        /// a reader adds up the five bands: made counts of 1, 0, 2, 1 and 0 give 4 made overall.
        /// </summary>
        public BoxscoreKickingExport(Player player)
        {
            this.id = player.PlayerID;
            this.name = player.ShortNameWithLink(false);
            this.ExtraPointsMade = player.GameStats.XPMade;
            this.ExtraPointsAttempted = player.GameStats.XPAttempted;
            this.FieldGoalsMadeUnder20 = player.GameStats.FGM_u20;
            this.FieldGoalsMade20To29 = player.GameStats.FGM_2029;
            this.FieldGoalsMade30To39 = player.GameStats.FGM_3039;
            this.FieldGoalsMade40To49 = player.GameStats.FGM_4049;
            this.FieldGoalsMade50Plus = player.GameStats.FGM_50;
            this.FieldGoalsAttemptedUnder20 = player.GameStats.FGA_u20;
            this.FieldGoalsAttempted20To29 = player.GameStats.FGA_2029;
            this.FieldGoalsAttempted30To39 = player.GameStats.FGA_3039;
            this.FieldGoalsAttempted40To49 = player.GameStats.FGA_4049;
            this.FieldGoalsAttempted50Plus = player.GameStats.FGA_50;
        }
    }
}
