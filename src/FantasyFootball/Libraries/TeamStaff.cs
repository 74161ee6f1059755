using ProtoBuf;

namespace FantasyFootball.Libraries
{
    /// <summary>A team's coaching staff.</summary>
    [ProtoContract]
    public partial class TeamStaff
    {
        [ProtoMember(1)]
        public Coach HeadCoach;
        [ProtoMember(2)]
        public StaffGM GeneralManager;

        /// <summary>Hires a head coach and a general manager for a computer-run team's empty posts.</summary>
        public void CPUFillStaff(Team team)
        {
            if (HeadCoach == null)
                HeadCoach = new Coach { Name = team.TeamName + " Head Coach" };
            if (GeneralManager == null)
                GeneralManager = new StaffGM { Name = team.TeamName + " General Manager" };
        }

        /// <summary>Opens the season's coach signing: every team's offer of the last signing lapses.</summary>
        public static void SetupCoachSigning()
        {
            foreach (var team in Competition.GameSession.Teams())
                team.CoachOffer = null;
        }
    }
}
