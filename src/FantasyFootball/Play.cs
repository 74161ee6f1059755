using System.Collections.Generic;
using ProtoBuf;

namespace FantasyFootball
{
    /// <summary>
    /// A play of a playbook: its name, its type (run, pass, punt, field goal: the looked-up type
    /// names) and the formation it lines up in.
    /// </summary>
    [ProtoContract]
    public partial class Play
    {
        [ProtoMember(1)]
        public string Name;
        [ProtoMember(2)]
        public string Type;
        [ProtoMember(3)]
        public string Formation;
    }
}
