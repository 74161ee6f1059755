namespace FantasyFootball
{
    public partial class Game
    {
        public void RecordStats()
        {
            // boxscore records: issue 5
        }
    }
}
