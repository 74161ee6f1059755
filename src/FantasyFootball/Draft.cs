using ProtoBuf;

namespace FantasyFootball
{
    /// <summary>A season's draft, and the roster limits by position that drafting and signing keep to.</summary>
    [ProtoContract]
    public partial class Draft
    {
        [ProtoMember(1)]
        public int Rounds;
        [ProtoMember(2)]
        public string Name;
        [ProtoMember(3)]
        public int Season;

        public Draft()
        {
        }

        public Draft(int rounds, string name, int season)
        {
            Rounds = rounds;
            Name = name;
            Season = season;
        }

        /// <summary>
        /// The draft class of a league of historical players: the players drafted in that season.
        /// No historical player data comes with the program, so this stand-in refuses.
        /// </summary>
        public static void CreateHistoricalDraftClass(int season, bool first, bool second)
        {
            throw new System.NotSupportedException("No historical player data is included, so no historical draft class for " + season + " can be made.");
        }

        /// <summary>The fewest players a roster carries at a position.</summary>
        public static int PositionMinimum(Enums.Position position)
        {
            switch (position)
            {
                case Enums.Position.QB: case Enums.Position.RB: case Enums.Position.TE: case Enums.Position.C:
                case Enums.Position.FS: case Enums.Position.SS:
                    return 2;
                case Enums.Position.FB: case Enums.Position.K: case Enums.Position.P:
                    return 1;
                case Enums.Position.T: case Enums.Position.G: case Enums.Position.DE: case Enums.Position.DT:
                    return 3;
                case Enums.Position.WR: case Enums.Position.LB: case Enums.Position.CB:
                    return 4;
                default:
                    return 0;
            }
        }

        /// <summary>The most players a roster carries at a position.</summary>
        public static int PositionMaximum(Enums.Position position)
        {
            int minimum = PositionMinimum(position);
            return minimum == 0 ? 0 : minimum + (minimum == 1 ? 1 : 2);
        }
    }
}
