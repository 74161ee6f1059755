using ProtoBuf;

namespace FantasyFootball
{
    /// <summary>A team's game plan: where its defense leans and what its linebackers and linemen do.</summary>
    [ProtoContract]
    public class GamePlan
    {
        [ProtoMember(1)]
        public Enums.SchemeFocus DefenseFocus;
        [ProtoMember(2)]
        public Enums.LBRole LBRole;
        [ProtoMember(3)]
        public Enums.DLRole DLRole;
    }
}
