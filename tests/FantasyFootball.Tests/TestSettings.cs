using Xunit;

// The league in play is one static session (Competition.GameSession), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
