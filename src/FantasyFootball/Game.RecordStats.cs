using System;
using System.Collections.Generic;
using System.Linq;

namespace FantasyFootball
{
    public partial class Game
    {
        /// <summary>The boxscore, one list per kind of line, kept by RecordStats.</summary>
        public List<BoxscorePassingExport> BoxscorePassing { get; private set; } = new List<BoxscorePassingExport>();
        public List<BoxscoreRushingExport> BoxscoreRushing { get; private set; } = new List<BoxscoreRushingExport>();
        public List<BoxscoreReceivingExport> BoxscoreReceiving { get; private set; } = new List<BoxscoreReceivingExport>();
        public List<BoxscoreKickingExport> BoxscoreKicking { get; private set; } = new List<BoxscoreKickingExport>();
        public List<BoxscorePuntingExport> BoxscorePunting { get; private set; } = new List<BoxscorePuntingExport>();
        public List<BoxscoreSpecialTeamsExport> BoxscoreSpecialTeams { get; private set; } = new List<BoxscoreSpecialTeamsExport>();
        public List<BoxscoreOtherExport> BoxscoreOther { get; private set; } = new List<BoxscoreOtherExport>();

        /// <summary>
        /// Keeps the boxscore of the finished game: for each kind, a record of every player of
        /// both teams, home team first, whose GameStats has a line in it, copied as they are now.
        /// </summary>
        public void RecordStats()
        {
            var players = HomeTeam.Players.Concat(AwayTeam.Players).ToList();
            BoxscorePassing = Lines(players, s => s.PassingAttempts > 0, p => new BoxscorePassingExport(p));
            BoxscoreRushing = Lines(players, s => s.RushingAttempts > 0, p => new BoxscoreRushingExport(p));
            BoxscoreReceiving = Lines(players, s => s.Catches > 0, p => new BoxscoreReceivingExport(p));
            BoxscoreKicking = Lines(players, s => s.XPAttempted + s.FGAttempted > 0, p => new BoxscoreKickingExport(p));
            BoxscorePunting = Lines(players, s => s.Punts > 0, p => new BoxscorePuntingExport(p));
            BoxscoreSpecialTeams = Lines(players, s => s.KickoffReturns + s.PuntReturns > 0, p => new BoxscoreSpecialTeamsExport(p));
            BoxscoreOther = Lines(players, s => s.Penalties + s.Pancakes + s.SacksAllowed > 0, p => new BoxscoreOtherExport(p));
        }

        private static List<T> Lines<T>(List<Player> players, Func<PlayerStats, bool> hasLine, Func<Player, T> record)
        {
            return players.Where(p => hasLine(p.GameStats)).Select(record).ToList();
        }
    }
}
