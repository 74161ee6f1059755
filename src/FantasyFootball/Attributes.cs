/*
 * Holds a player's five ratings as saved fields. Each protobuf tag number fixes the field's place
 * in saved data.
 */
using ProtoBuf;

namespace FantasyFootball
{
    /// <summary>A player's physical and mental ratings, 0 to 100.</summary>
    [ProtoContract]
    public class Attributes
    {
        [ProtoMember(1)]
        public int Intelligence;
        [ProtoMember(2)]
        public int Agility;
        [ProtoMember(3)]
        public int Hands;
        [ProtoMember(4)]
        public int Endurance;
        [ProtoMember(5)]
        public int Strength;
    }
}
