using System;
using System.Linq;
using FantasyFootball;
using FantasyFootball.Enums;

/// <summary>
/// How a play ends: tackles, fumbles, interceptions and penalties, and the ball, downs, clock,
/// score and play-by-play they leave behind.
/// </summary>
public static partial class PlayResolver
{
    /// <summary>
    /// A tackle try when a defender reaches the carrier: a blocked defender cannot; otherwise his
    /// Tackling and Strength against the carrier's Agility and Strength. A miss is counted.
    /// </summary>
    public static bool AttemptTackle(Game game, Player tackler, Player carrier, Play offense, Play defense)
    {
        if (tackler.EngagedInBlock)
            return false;
        if (ArrayFactory.RandomInt(1, 100) <= 20 + (tackler.Tackling + tackler.Attributes.Strength - carrier.Agility - carrier.Attributes.Strength) / 4)
            return true;
        tackler.MissedTackle = true;
        if (!SuppressStats)
            tackler.GameStats.MissedTackles += 1;
        return false;
    }

    public static bool DetermineSackStrip(Game game, Player tackler, Player carrier, Play offense, Play defense) => AttemptTackle(game, tackler, carrier, offense, defense);

    /// <summary>Whether the tackle knocks the ball loose: about 1 in 100, the tackler's Strength against the carrier's Hands, and more on a sack.</summary>
    public static bool CheckFumble(Game game, Player tackler, Player carrier, bool passThrown, bool sacked)
    {
        return ArrayFactory.RandomInt(1, 1000) <= 10 + (tackler.Attributes.Strength - carrier.Attributes.Hands) / 5 + (sacked ? 40 : 0);
    }

    public static bool TouchdownForceFumble(Game game, Player tackler, Player carrier, bool passThrown, bool sacked) => CheckFumble(game, tackler, carrier, passThrown, sacked);

    /// <summary>Whether the defender nearest the receiver picks the pass off: his Hands against the passer's Intelligence, less the farther he is from the receiver.</summary>
    public static bool IsIntercepted(Game game, Player interceptor, Player passer)
    {
        float distance = interceptor.DistanceTo(OffensePlayers.First(p => p.HasBall));
        return distance < 15f && ArrayFactory.RandomInt(1, 1000) <= 30 + interceptor.Attributes.Hands / 2 - passer.Attributes.Intelligence / 4 - (int)distance;
    }

    /// <summary>
    /// The penalty check before the snap and at the tackle: a random player on the field draws a
    /// flag with a chance of (100 - Intelligence) in 1000. An offensive foul costs 5 yards before
    /// the snap and 10 at the tackle, and the down is played again; a defensive one gives 5 yards,
    /// at the tackle the gain and 15 more, and a first down when it reaches the line. No foul moves
    /// the ball more than half the distance to the goal. True when a flag ends the play.
    /// </summary>
    public static bool CheckPenalty(Game game, string phase, string playType, int yards, PlayData data)
    {
        var players = OffensePlayers.Concat(DefensePlayers).ToList();
        var player = players[ArrayFactory.RandomInt(0, players.Count - 1)];
        if (ArrayFactory.RandomInt(1, 1000) > 100 - player.Intelligence)
            return false;
        bool snap = phase == StringLookup.Get(-702558748);
        int move = OffensePlayers.Contains(player) ? (snap ? -5 : -10) : (snap ? 5 : Math.Max(0, yards) + 15);
        int line = move < 0 ? Math.Max(LineOfScrimmage + move * 3, LineOfScrimmage / 2) : Math.Min(LineOfScrimmage + move * 3, (LineOfScrimmage + 300) / 2);
        if (!SuppressStats)
        {
            player.GameStats.Penalties += 1;
            player.GameStats.PenaltyYards += Math.Abs(line - LineOfScrimmage) / 3;
        }
        AddPlayByPlay(game, "Penalty on " + player.ShortName + ", " + Math.Abs(line - LineOfScrimmage) / 3 + " yards", true, data, 0, false);
        LineOfScrimmage = line;
        if (move > 0 && (!snap || LineOfScrimmage >= FirstDownLine))
            FirstDown();
        BallOutOfBounds = true;
        return true;
    }

    public static bool TouchdownSimulation(Game game, string phase, string playType, int yards, PlayData data) => CheckPenalty(game, phase, playType, yards, data);

    /// <summary>Runs the game clock; a period's clock stops at zero.</summary>
    public static void AdvanceClock(Game game, int seconds)
    {
        PlayClock = Math.Max(0, PlayClock - seconds);
    }

    public static void TimeAdvance(Game game, int seconds) => AdvanceClock(game, seconds);

    /// <summary>The clock before the snap: the offense takes min to max seconds to snap the ball.</summary>
    public static void RunPreSnapClock(Game game, int min, int max) => AdvanceClock(game, ArrayFactory.RandomInt(min, max));

    /// <summary>Marks where the ball came loose or the passer went down; a second runs off while it is settled.</summary>
    public static void MarkBallSpot(Game game, Player player, PlayData data)
    {
        data.BallEnd = new PlayerCoordinate { PlayerID = player.PlayerID, X = (int)player.X, Y = (int)player.Y };
        AdvanceClock(game, 1);
    }

    public static void TimeAdvance(Game game, Player player, PlayData data) => MarkBallSpot(game, player, data);

    /// <summary>Moves the ball by the yards gained, three field units a yard.</summary>
    public static void AdvanceBall(int yards)
    {
        LineOfScrimmage += yards * 3;
    }

    public static void IncrementYardage(int yards) => AdvanceBall(yards);

    private static void FirstDown()
    {
        CurrentDown = 1;
        FirstDownLine = Math.Min(300, LineOfScrimmage + 30);
    }

    /// <summary>
    /// The other team takes the ball at the spot, seen from its side of the field: behind its own
    /// goal line it is a touchback at the 20, at or past the other one it is on the goal line.
    /// </summary>
    private static void TurnOver(Game game)
    {
        var team = game.OffensiveTeam;
        game.OffensiveTeam = game.DefensiveTeam;
        game.DefensiveTeam = team;
        int spot = 300 - LineOfScrimmage;
        LineOfScrimmage = spot <= 0 ? 60 : Math.Min(300, spot);
        FirstDown();
    }

    /// <summary>
    /// Spots the ball after a play from scrimmage: a first down once the line is reached, else the
    /// next down, and after a failed fourth down the ball goes over. A score is left to
    /// ProcessPlayResult.
    /// </summary>
    public static void RecordPlay(Game game, PlayData data)
    {
        if (LineOfScrimmage <= 0 || LineOfScrimmage >= 300)
            return;
        if (LineOfScrimmage >= FirstDownLine)
            FirstDown();
        else if (++CurrentDown > 4)
        {
            AppendPlayByPlay(game, "Turnover on downs", data);
            TurnOver(game);
        }
    }

    public static void SetPlay(Game game, PlayData data) => RecordPlay(game, data);

    /// <summary>
    /// Posts the end of a play: at the goal line a touchdown for the offense, credited to the
    /// carrier and, on a pass, to the passer; behind its own goal line a safety for the defense.
    /// </summary>
    public static void ProcessPlayResult(Game game, string playType, Player carrier, int value, Player tackler, PlayData data)
    {
        if (LineOfScrimmage >= 300)
        {
            AddPoints(game, game.OffensiveTeam, 6);
            AppendPlayByPlay(game, "Touchdown, " + carrier.ShortName, data);
            if (SuppressStats)
                return;
            if (playType == StringLookup.Get(-702635754) && carrier != OffensePlayers[0])
            {
                carrier.GameStats.ReceivingTouchdowns += 1;
                OffensePlayers[0].GameStats.PassingTouchdowns += 1;
            }
            else
                carrier.GameStats.RushingTouchdowns += 1;
        }
        else if (LineOfScrimmage <= 0)
        {
            AddPoints(game, game.DefensiveTeam, 2);
            AppendPlayByPlay(game, "Safety", data);
            if (!SuppressStats && tackler != null)
                tackler.GameStats.Safeties += 1;
        }
    }

    public static void PreEvent(Game game, string playType, Player carrier, int value, Player tackler, PlayData data) => ProcessPlayResult(game, playType, carrier, value, tackler, data);

    private static void AddPoints(Game game, Team team, int points)
    {
        if (team == game.HomeTeam)
            game.HomeScore += points;
        else
            game.AwayScore += points;
    }

    /// <summary>Counts a lost fumble or an interception against the team that had the ball.</summary>
    public static void RecordTurnover(Game game)
    {
        if (game.OffensiveTeam == game.HomeTeam)
            game.HomeTurnovers += 1;
        else
            game.AwayTurnovers += 1;
    }

    public static void KillDrive(Game game) => RecordTurnover(game);

    /// <summary>
    /// The defense takes the ball where the play ended: the line (reason) with the player who got
    /// it. A ball it takes in the other team's end zone is its touchdown, the try to follow.
    /// </summary>
    public static void ChangePossession(Game game, Player recoverer, string reason, PlayData data)
    {
        AppendPlayByPlay(game, string.Format(reason, recoverer.ShortName), data);
        TurnOver(game);
        if (LineOfScrimmage < 300)
            return;
        AddPoints(game, game.OffensiveTeam, 6);
        if (!SuppressStats)
            recoverer.GameStats.DefensiveTouchdowns += 1;
    }

    public static void Fumble(Game game, Player recoverer, string reason, PlayData data) => ChangePossession(game, recoverer, reason, data);

    /// <summary>A play-by-play line; a timed one starts with the quarter and the clock.</summary>
    public static void AddPlayByPlay(Game game, string text, bool timed, PlayData data, int yards, bool last)
    {
        data.Messages.Add((timed ? "Q" + CurrentQuarter + " " + PlayClock / 60 + ":" + (PlayClock % 60).ToString("00") + " " : string.Empty) + text);
    }

    public static void AddMessage(Game game, string text, bool timed, PlayData data, int yards, bool last) => AddPlayByPlay(game, text, timed, data, yards, last);

    public static void AppendPlayByPlay(Game game, string text, PlayData data) => data.Messages.Add(text);

    public static void AddMessage(Game game, string text, PlayData data) => AppendPlayByPlay(game, text, data);
}
