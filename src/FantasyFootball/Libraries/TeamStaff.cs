using ProtoBuf;

namespace FantasyFootball.Libraries
{
    /// <summary>A team's coaching staff.</summary>
    [ProtoContract]
    public partial class TeamStaff
    {
    }
}
