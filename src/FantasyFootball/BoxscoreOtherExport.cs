/*
 * Copies one player's penalty, pancake and sacks-allowed counts from GameStats into a serializable
 * box-score record when it is constructed.
 */
using System;

namespace FantasyFootball
{
    [Serializable]
    public sealed class BoxscoreOtherExport
    {
        public int id;
        public string name;
        public int Penalties;
        public int PenaltyYards;
        public int Pancakes;
        /// <summary>
        /// Filled from GameStats.SacksAllowed, so it counts sacks this player allowed, not sacks
        /// the player made.
        /// </summary>
        public int sacks;
        public BoxscoreOtherExport(Player player)
        {
            this.id = player.PlayerID;
            this.name = player.ShortNameWithLink(false);
            this.Penalties = player.GameStats.Penalties;
            this.PenaltyYards = player.GameStats.PenaltyYards;
            this.Pancakes = player.GameStats.Pancakes;
            this.sacks = player.GameStats.SacksAllowed;
        }
    }
}
