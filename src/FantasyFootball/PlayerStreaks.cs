using System.Collections.Generic;
using FantasyFootball.Enums;

namespace FantasyFootball
{
    /// <summary>A player's running streaks and the longest of each.</summary>
    public class PlayerStreaks
    {
        public Dictionary<Streaks, int> Current = new Dictionary<Streaks, int>();
        public Dictionary<Streaks, int> Longest = new Dictionary<Streaks, int>();

        /// <summary>Adds value to the streak, or starts it again at value when reset.</summary>
        public void EvaluatePlayerStreakByValue(Streaks streak, int value, bool reset)
        {
            Current.TryGetValue(streak, out int current);
            Current[streak] = reset ? value : current + value;
            Longest.TryGetValue(streak, out int longest);
            if (Current[streak] > longest)
                Longest[streak] = Current[streak];
        }
    }
}
