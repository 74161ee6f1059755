/*
 * Stores an offer's coach id as protobuf field 1.
 */
using ProtoBuf;

namespace FantasyFootball
{
    [ProtoContract]
    public class CoachOffer
    {
        [ProtoMember(1)]
        public int CoachID;
    }
}
