using System.Collections.Generic;
using ProtoBuf;

namespace FantasyFootball
{
    /// <summary>
    /// One entry of a game's play-by-play: the text, the calls, the players' lines going into it
    /// and the replay frames of both sides.
    /// </summary>
    [ProtoContract]
    public class PlayData
    {
        [ProtoMember(1)]
        public int GameID;
        /// <summary>The team on offense; OffensiveTeamID names the same value.</summary>
        [ProtoMember(2)]
        public int DisplayTeamID;
        [ProtoMember(3)]
        public string OffensiveFormation;
        [ProtoMember(4)]
        public string OffensivePlayName;
        [ProtoMember(5)]
        public string DefensiveFormation;
        [ProtoMember(6)]
        public string DefensivePlayName;
        [ProtoMember(7)]
        public List<string> OffensiveStats;
        [ProtoMember(8)]
        public List<string> DefensiveStats;
        [ProtoMember(9)]
        public List<PlayerCoordinate> OffensiveTeam { get; set; }
        [ProtoMember(10)]
        public List<PlayerCoordinate> DefensiveTeam { get; set; }
        [ProtoMember(11)]
        public bool Fumble;
        [ProtoMember(12)]
        public bool Incompletion;
        [ProtoMember(13)]
        public bool Interception;
        [ProtoMember(14)]
        public bool Sack;
        [ProtoMember(15)]
        public PlayerCoordinate BallStart;
        [ProtoMember(16)]
        public PlayerCoordinate BallEnd;
        [ProtoMember(17)]
        public int MaxFrame;
        /// <summary>The play-by-play lines of this entry.</summary>
        [ProtoMember(18)]
        public List<string> Messages = new List<string>();

        public PlayData()
        {
            OffensiveTeam = new List<PlayerCoordinate>();
            DefensiveTeam = new List<PlayerCoordinate>();
        }

        public int OffensiveTeamID { get => DisplayTeamID; set => DisplayTeamID = value; }
    }
}
