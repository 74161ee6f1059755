namespace FantasyFootball
{
    /// <summary>Picks out the replay coordinates of the last frame recorded for each side.</summary>
    public class SackFrameFilter
    {
        public BallCarrierContext Context;
        public int LastDefensiveFrame;
        public int LastOffensiveFrame;

        public bool IsLastDefensiveFrame(PlayerCoordinate coordinate) => coordinate.Frame == LastDefensiveFrame;

        public bool IsLastOffensiveFrame(PlayerCoordinate coordinate) => coordinate.Frame == LastOffensiveFrame;
    }
}
