using System.Collections.Generic;
using FantasyFootball;
using FantasyFootball.Enums;

/// <summary>
/// The state of the game being played, shared by the game loop and the play resolvers.
/// </summary>
public static partial class PlayResolver
{
    public static KickoffTeam CoinTossWinner;
    public static KickoffKind CoinTossChoice;
    /// <summary>Seconds left in the period.</summary>
    public static int PlayClock;
    /// <summary>PlayClock at the snap of the current play.</summary>
    public static int PlayClockReset;
    public static bool BallOutOfBounds;
    /// <summary>1 to 4, and 5 for every overtime period.</summary>
    public static int CurrentQuarter;
    public static int CurrentDown;
    /// <summary>The ball's spot in field units, three to a yard; the goal line the offense attacks is 300.</summary>
    public static int LineOfScrimmage;
    public static int FirstDownLine;
    /// <summary>True when a tie at the end of regulation must be decided (obo), false when it may stand (obm).</summary>
    public static bool MustResolveTie;
    public static bool OvertimeDecided;
    public static bool ModifiedOvertimeOpen;
    public static bool ModifiedOvertimeArmed;
    public static int OvertimeStartingTeamId;
    /// <summary>The last calls; they stay set after a game returns.</summary>
    public static Play OffensivePlay;
    public static Play DefensivePlay;
    /// <summary>The eleven on the field: [0] takes the snap and passes, [1] is the second back.</summary>
    public static List<Player> OffensePlayers = new List<Player>();
    public static List<Player> DefensePlayers = new List<Player>();
    /// <summary>When set, plays count no statistics.</summary>
    public static bool SuppressStats;
}
