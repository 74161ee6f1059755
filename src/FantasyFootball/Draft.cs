using ProtoBuf;

namespace FantasyFootball
{
    /// <summary>A season's draft, and the roster limits by position that drafting and signing keep to.</summary>
    [ProtoContract]
    public partial class Draft
    {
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
