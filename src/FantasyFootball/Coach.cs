/*
 * Stores a coach's name as protobuf field 1.
 */
using ProtoBuf;

namespace FantasyFootball
{
    [ProtoContract]
    public class Coach
    {
        [ProtoMember(1)]
        public string Name;
    }
}
