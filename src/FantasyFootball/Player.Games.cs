using System;
using System.Collections.Generic;
using FantasyFootball.Enums;

namespace FantasyFootball
{
    /// <summary>What a player carries from game to game.</summary>
    public partial class Player
    {
        /// <summary>His streaks in regular-season games.</summary>
        public PlayerStreaks RegularSeasonStreaks = new PlayerStreaks();
        /// <summary>His skill at each position he has played, where games have raised it.</summary>
        public Dictionary<Position, int> PositionSkills = new Dictionary<Position, int>();
        /// <summary>His best games.</summary>
        public Records Records = new Records();

        /// <summary>His skill at a position: his rating at his own, half of it elsewhere, until games raise it.</summary>
        public int GetPositionSkill(Position position)
        {
            return PositionSkills.TryGetValue(position, out int skill) ? skill : position == Position ? AbsolutePlayerRating : AbsolutePlayerRating / 2;
        }

        /// <summary>A game raises his skill at his position by one, up to 100.</summary>
        public void IncrementPositionSkillFromGame()
        {
            PositionSkills[Position] = Math.Min(100, GetPositionSkill(Position) + 1);
        }

        /// <summary>Adds a game's numbers to his season and career totals.</summary>
        public void AddGameToSeason(PlayerStats game)
        {
            SeasonStats.Add(game, true);
            CareerStats.Add(game, true);
        }

        /// <summary>Adds a playoff game's numbers to his playoff and career playoff totals.</summary>
        public void AddGameToPlayoffs(PlayerStats game)
        {
            PlayoffStats.Add(game, true);
            CareerPlayoffStats.Add(game, true);
        }
    }
}
