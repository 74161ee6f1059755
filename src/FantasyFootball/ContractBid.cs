using ProtoBuf;

namespace FantasyFootball
{
    /// <summary>A team's contract offer to a free agent.</summary>
    [ProtoContract]
    public class ContractBid
    {
        [ProtoMember(1)]
        public int TeamID;
        [ProtoMember(2)]
        public int PlayerID;
        /// <summary>The salary offered a season.</summary>
        [ProtoMember(3)]
        public double Offer;
        [ProtoMember(4)]
        public int Years;
        /// <summary>What the offer is worth to the free agent: the offer over the salary he asks, so 1 for a fair offer (0 once he has left the pool).</summary>
        public double BidValue
        {
            get
            {
                Player player = Competition.GameSession.FreeAgents().Find(p => p.PlayerID == PlayerID);
                return player == null ? 0 : Offer / Player.GetNegotiatedSalary(player, true);
            }
        }
        [ProtoMember(6)]
        public bool Processed;
    }
}
