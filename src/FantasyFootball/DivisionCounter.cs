namespace FantasyFootball
{
    /// <summary>Counts a day's signings by the teams of a division.</summary>
    public class DivisionCounter
    {
        public Division Division;

        public bool IsFromDivision(Player player) => player.Team != null && player.Team.Division == Division.DivisionName && player.Team.Conference == Division.ConferenceName;
    }
}
