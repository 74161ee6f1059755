/*
 * Stores a division's name and its conference's name, both saved by protobuf tag.
 */
using ProtoBuf;

namespace FantasyFootball
{
    [ProtoContract]
    public class Division
    {
        [ProtoMember(1)]
        public string DivisionName;
        [ProtoMember(2)]
        public string ConferenceName;

        public string GetDivisionName() => DivisionName;
    }
}
