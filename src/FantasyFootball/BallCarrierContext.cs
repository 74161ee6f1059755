namespace FantasyFootball
{
    /// <summary>Who has the ball during a play, and who may fall on it when it comes loose.</summary>
    public class BallCarrierContext
    {
        public Player BallCarrier { get; set; }

        /// <summary>Any player on the field but the carrier.</summary>
        public bool CanRecoverFumble(Player player) => player.onField && player != BallCarrier;

        public bool CanRecoverLooseBall(Player player) => CanRecoverFumble(player);
    }
}
