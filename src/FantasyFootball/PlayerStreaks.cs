using System.Collections.Generic;
using System.Linq;
using FantasyFootball.Enums;

namespace FantasyFootball
{
    /// <summary>A passer's running streaks and the longest of each.</summary>
    public class PlayerStreaks
    {
        public Dictionary<Streaks, int> Current = new Dictionary<Streaks, int>();
        public Dictionary<Streaks, int> Longest = new Dictionary<Streaks, int>();

        /// <summary>Adds value to the streak, or, when reset, ends it and starts it again at value.</summary>
        public void EvaluatePlayerStreakByValue(Streaks streak, int value, bool reset)
        {
            Current.TryGetValue(streak, out int current);
            if (reset)
                Keep(streak, current);
            Current[streak] = reset ? value : current + value;
        }

        /// <summary>
        /// After a game he threw in, each running streak counts toward its longest; with carryOver
        /// the streaks run on into the next game, else they start again.
        /// </summary>
        public void EvaluatePlayerStreak(PlayerStats game, bool carryOver)
        {
            if (game.PassingAttempts == 0)
                return;
            foreach (var streak in Current.Keys.ToList())
            {
                Keep(streak, Current[streak]);
                if (!carryOver)
                    Current[streak] = 0;
            }
        }

        private void Keep(Streaks streak, int length)
        {
            if (!Longest.TryGetValue(streak, out int longest) || length > longest)
                Longest[streak] = length;
        }
    }
}
