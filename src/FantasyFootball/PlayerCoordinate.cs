using ProtoBuf;

namespace FantasyFootball
{
    /// <summary>Where one player stands in one frame of a play's replay, and whether he has the ball.</summary>
    [ProtoContract]
    public class PlayerCoordinate
    {
        [ProtoMember(1)]
        public int PlayerID;
        [ProtoMember(2)]
        public int X;
        [ProtoMember(3)]
        public int Y;
        [ProtoMember(4)]
        public int Frame;
        [ProtoMember(5)]
        public bool HasBall { get; set; }
    }
}
