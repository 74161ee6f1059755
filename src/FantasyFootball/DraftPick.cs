using ProtoBuf;

namespace FantasyFootball
{
    /// <summary>
    /// A pick in a season's draft. The team that holds it keeps it in its DraftPicks; ActualTeam
    /// is the team it was first given to, whoever holds it now.
    /// </summary>
    [ProtoContract]
    public class DraftPick
    {
        [ProtoMember(1)]
        public int DraftYear;
        [ProtoMember(2)]
        public int ActualTeam;
        [ProtoMember(3)]
        public int Round;

        private DraftPick()
        {
        }

        public DraftPick(int draftYear, int teamId, int round)
        {
            DraftYear = draftYear;
            ActualTeam = teamId;
            Round = round;
        }
    }
}
