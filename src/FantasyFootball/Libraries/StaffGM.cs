/*
 * A general manager's name, saved with protobuf-net; TeamStaff fills an empty post with one.
 */
using ProtoBuf;

namespace FantasyFootball.Libraries
{
    [ProtoContract]
    public class StaffGM
    {
        [ProtoMember(1)]
        public string Name;
    }
}
