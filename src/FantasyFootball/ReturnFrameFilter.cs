namespace FantasyFootball
{
    /// <summary>The same filter under the name the fumble return uses.</summary>
    public class ReturnFrameFilter : SackFrameFilter { }
}
