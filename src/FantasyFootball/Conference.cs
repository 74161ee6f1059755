using System.Collections.Generic;
using System.Linq;
using ProtoBuf;

namespace FantasyFootball
{
    [ProtoContract]
    public class Conference
    {
        [ProtoMember(1)]
        public string ConferenceName;
        [ProtoMember(2)]
        public List<Division> Divs = new List<Division>();

        /// <summary>
        /// The pro conference: the session league's first, whose teams hold the lowest ids.
        /// </summary>
        public static Conference NFL => Competition.GameSession?.GetConferences().FirstOrDefault();

        public string GetConferenceName() => ConferenceName;

        /// <summary>The divisions, in the same order on every call.</summary>
        public List<Division> GetDivisions() => Divs;

        public List<Division> mfb() => GetDivisions();
    }
}
