using ProtoBuf;

namespace FantasyFootball.Libraries
{
    /// <summary>A team's coaching staff.</summary>
    [ProtoContract]
    public partial class TeamStaff
    {
        /// <summary>Opens the season's coach signing: every team's offer of the last signing lapses.</summary>
        public static void SetupCoachSigning()
        {
            foreach (var team in Competition.GameSession.Teams())
                team.CoachOffer = null;
        }
    }
}
