using ProtoBuf;

namespace FantasyFootball
{
    /// <summary>The league's top-ten record lists.</summary>
    [ProtoContract]
    public class Top10Records
    {
    }
}
