/*
 * Holds one game. Tagged fields are saved: ids, type, week, scores, playoff round, award winners
 * and plays. Untagged team references and counters live only while the program runs. The public
 * constructor sets both the Team references and their ids and draws a game id from the open
 * session. The private parameterless constructor lets protobuf create instances when loading.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace FantasyFootball
{
    /// <summary>
    /// One game of the season: the first team named is the home team.
    /// </summary>
    [ProtoContract]
    public partial class Game
    {
        [ProtoMember(1)]
        public int GameID;
        [ProtoMember(2)]
        public int HomeTeamID;
        [ProtoMember(3)]
        public int AwayTeamID;
        [ProtoMember(4)]
        public Enums.GameType GameType;
        [ProtoMember(5)]
        public int WeekNumber { get; set; }
        [ProtoMember(6)]
        public int HomeScore;
        [ProtoMember(7)]
        public int AwayScore;
        /// <summary>
        /// PlayWeek and PlayoffGames only pick games where this is false.
        /// </summary>
        [ProtoMember(8)]
        public bool Simmed;

        [ProtoMember(9)]
        public Enums.PlayoffGameType PlayoffGameType;
        [ProtoMember(10)]
        public bool Overtime;
        [ProtoMember(11)]
        public int OffensivePlayerOfTheGame;
        [ProtoMember(12)]
        public int DefensivePlayerOfTheGame;
        [ProtoMember(13)]
        public List<PlayData> GamePlayData = new List<PlayData>();

        /// <summary>
        /// These are untagged, so after loading only the team ids are set and the references stay
        /// null.
        /// </summary>
        public Team HomeTeam;
        public Team AwayTeam;
        /// <summary>The team with the ball, and the other one.</summary>
        public Team OffensiveTeam;
        public Team DefensiveTeam;
        public int HomeTimeOuts;
        public int AwayTimeOuts;
        /// <summary>Fumbles lost and interceptions thrown by each side.</summary>
        public int HomeTurnovers;
        public int AwayTurnovers;

        private Game()
        {
        }

        public Game(Team homeTeam, Team awayTeam, Enums.GameType gameType, int week)
        {
            HomeTeam = homeTeam;
            AwayTeam = awayTeam;
            HomeTeamID = homeTeam.TeamID;
            AwayTeamID = awayTeam.TeamID;
            GameType = gameType;
            WeekNumber = week;
            // Without an open session, GameID stays 0.
            if (Competition.GameSession != null)
                GameID = Competition.GameSession.NewGameID();
        }
    }
}
