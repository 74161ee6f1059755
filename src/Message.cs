using ProtoBuf;
using FantasyFootball.Enums;

/// <summary>
/// A message to a team or a player: a transaction, an e-mail or a line of a player's history.
/// </summary>
[ProtoContract]
public class Message
{
    [ProtoMember(1)]
    public MessageType Type;
    [ProtoMember(2)]
    public MessageSubType Subtype;
    [ProtoMember(3)]
    public string Subject;
    [ProtoMember(4)]
    public string Text;
    [ProtoMember(5)]
    public string From;
    [ProtoMember(6)]
    public int TeamID;
    [ProtoMember(7)]
    public int PlayerID;
    [ProtoMember(8)]
    public int Week;
}
