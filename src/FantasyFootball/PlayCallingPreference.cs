namespace FantasyFootball
{
    /// <summary>How a defense leans in a situation.</summary>
    public class PlayCallingPreference
    {
        /// <summary>The chance in 100 that the defense calls a blitz; a third of it, that it shifts.</summary>
        public int CoverBlitzRatio;
    }
}
