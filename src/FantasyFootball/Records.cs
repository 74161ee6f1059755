using ProtoBuf;

namespace FantasyFootball
{
    /// <summary>The records kept for a player, a team or the league.</summary>
    [ProtoContract]
    public partial class Records
    {
    }
}
