/*
 * A player's six personality ratings, saved with protobuf-net; generated players roll morale 50 to
 * 99 and the rest 1 to 99.
 */
using ProtoBuf;

namespace FantasyFootball
{
    /// <summary>A player's personality, 1 to 99 each.</summary>
    [ProtoContract]
    public class Personality
    {
        [ProtoMember(1)]
        public int Morale;
        [ProtoMember(2)]
        public int Leadership;
        [ProtoMember(3)]
        public int Competitiveness;
        [ProtoMember(4)]
        public int Loyalty;
        /// <summary>
        /// When negotiating with personalities on, salary scales by 1 + (Money - 50) / 500, so 99
        /// asks 9.8% more.
        /// </summary>
        [ProtoMember(5)]
        public int Money;
        [ProtoMember(6)]
        public int Security;
    }
}
