using ProtoBuf;

namespace FantasyFootball
{
    /// <summary>A team's depth chart: for each position, its players in order.</summary>
    [ProtoContract]
    public class BaseDepthChart
    {
    }
}
