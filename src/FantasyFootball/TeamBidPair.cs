/*
 * Holds a key and a value fixed at construction; only the value can be read back, through
 * GetValue.
 */
namespace FantasyFootball
{
    /// <summary>A team and one of its bids.</summary>
    public class TeamBidPair<TKey, TValue>
    {
        private readonly TKey key;
        private readonly TValue value;

        public TeamBidPair(TKey key, TValue value)
        {
            this.key = key;
            this.value = value;
        }

        public TValue GetValue() => value;
    }
}
