namespace FantasyFootball
{
    public sealed partial class Schedule
    {
        /// <summary>The team that won the season's final, 0 until it is played.</summary>
        public int ChampionTeamID;
        /// <summary>The season's games are all played.</summary>
        public bool SeasonComplete;

        public void SetChampion(int teamId) => ChampionTeamID = teamId;
        public void qpm(int teamId) => SetChampion(teamId);

        public void CompleteSeason() => SeasonComplete = true;
        public void qsh() => CompleteSeason();
    }
}
