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
        /// <summary>What the offer is worth to the player.</summary>
        [ProtoMember(5)]
        public double BidValue;
        [ProtoMember(6)]
        public bool Processed;
    }
}
