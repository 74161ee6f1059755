using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using FantasyFootball;
using FantasyFootball.Enums;
using Action = FantasyFootball.Action;

/// <summary>
/// The field during a play: lining the players up for the calls, their assignments, who goes
/// after whom, and how each frame moves them.
/// </summary>
public static partial class PlayResolver
{
    /// <summary>Lines up eleven a side for the two calls, at the line of scrimmage.</summary>
    public static void SetupFormations(Play offense, Play defense, Game game)
    {
        OffensePlayers = LineUp(game.OffensiveTeam, offense.Formation, -1);
        DefensePlayers = LineUp(game.DefensiveTeam, defense.Formation, 1);
    }

    public static void CreatePlayFocusPlayer(Play offense, Play defense, Game game) => SetupFormations(offense, defense, game);

    /// <summary>
    /// Fills each slot of the formation with the team's best rested player at its position (any
    /// player when none is left). A player lining up counts a game played, and a start when he is
    /// in his unit's first lineup of the game.
    /// </summary>
    private static List<Player> LineUp(Team team, string formation, int side)
    {
        var slots = Play.Formations[formation];
        bool opening = !team.Players.Any(p => p.GameStats.Games > 0 && slots.Any(s => s.Position == p.Position));
        var players = new List<Player>();
        foreach (var slot in slots)
        {
            var player = team.Players.Where(p => p.Position == slot.Position && !players.Contains(p)).OrderByDescending(p => p.AbsolutePlayerRating + p.Energy / 4).FirstOrDefault()
                ?? team.Players.First(p => !players.Contains(p));
            player.LineUp(slot.X, LineOfScrimmage + side * Math.Abs(slot.Depth));
            if (!SuppressStats)
            {
                if (player.GameStats.Games == 0 && opening)
                    player.GameStats.GamesStarted = 1;
                player.GameStats.Games = 1;
            }
            players.Add(player);
        }
        return players;
    }

    /// <summary>
    /// Gives each player his assignment from the call and his route as a move to a spot. On a run
    /// a blocker without a route fires out four yards; on a pass he stays home, and the passer
    /// sets up for three frames after his drop while the routes develop.
    /// </summary>
    public static void PositionPlayers(List<Player> players, Play play, Game game, bool isPass)
    {
        for (int i = 0; i < players.Count; i++)
        {
            players[i].CurrentAction = play.Assignments?[i] ?? string.Empty;
            if (play.Routes == null)
                continue;
            var route = play.Routes[i].IsEmpty && !isPass ? new PointF(0, 12) : play.Routes[i];
            if (!route.IsEmpty)
                players[i].Actions.Add(new Action(false, StringLookup.Get(-702675006), 0, 0, players[i].X + route.X, players[i].Y + route.Y));
        }
        if (isPass && play.Routes != null)
            players[0].Actions.Add(new Action(false, StringLookup.Get(-702674947), 0, 1, 0, 0));
    }

    public static void CreatePlayActions(List<Player> players, Play play, Game game, bool isPass) => PositionPlayers(players, play, game, isPass);

    public static Position GetDefensivePosition(int slot, string formation) => Play.Formations[formation][slot].Position;

    public static Position GetDefensePosition(int slot, string formation) => GetDefensivePosition(slot, formation);

    /// <summary>
    /// Who gets the ball: on a run the play's runner; on a pass one of the players running a
    /// route, the team's primary receiver (a slot) twice as likely as each other one.
    /// </summary>
    public static Player SelectReceiver(Play play, int primaryReceiver, GamePlan plan)
    {
        if (play.Type != StringLookup.Get(-702635754))
            return OffensePlayers[play.Carrier];
        var slots = Enumerable.Range(1, OffensePlayers.Count - 1).Where(i => !play.Routes[i].IsEmpty).ToList();
        if (slots.Contains(primaryReceiver))
            slots.Add(primaryReceiver);
        return OffensePlayers[slots[ArrayFactory.RandomInt(0, slots.Count - 1)]];
    }

    public static Player CreatePassPlayTargets(Play play, int primaryReceiver, GamePlan plan) => SelectReceiver(play, primaryReceiver, plan);

    /// <summary>The receiver nearest a defender: a back, receiver or tight end.</summary>
    public static Player GetCoverageTarget(Player defender)
    {
        return OffensePlayers.Where(p => p.Position >= Position.RB && p.Position <= Position.TE).OrderBy(defender.DistanceTo).FirstOrDefault() ?? OffensePlayers[0];
    }

    /// <summary>The offensive player nearest a defender.</summary>
    public static Player OtherClosestPlayer(Player defender) => OffensePlayers.OrderBy(defender.DistanceTo).First();

    /// <summary>The defender nearest a player.</summary>
    public static Player GetNearestDefender(Player player) => DefensePlayers.OrderBy(player.DistanceTo).First();

    public static Player ClosestOpponent(Player player) => GetNearestDefender(player);

    /// <summary>The defender who may step in front of a pass: the one nearest the receiver.</summary>
    public static Player GetInterceptionCandidate(Player target) => GetNearestDefender(target);

    public static float HorizontalPosition(Player player) => player.X;

    public static bool ShouldExecuteAction(Action action) => !action.Complete;

    public static bool IsRouteComplete(Action action) => action.Complete;

    /// <summary>A finished action the defender did not finish by moving (a read he won) costs him a frame.</summary>
    public static bool ForcesRush(Action action) => action.Complete;

    /// <summary>
    /// Moves a defender one frame: his first open action, else after his target. Actions he
    /// finishes by moving are dropped.
    /// </summary>
    public static void PursueTarget(Player defender, int frame, Play play)
    {
        var action = defender.Actions.FirstOrDefault(ShouldExecuteAction);
        if (action != null)
            defender.ExecuteAction(action, frame, play);
        else
            defender.Pursue();
        defender.Actions.RemoveAll(a => a.Complete);
        defender.InternalUpdate();
    }

    public static void PlayRouting(Player defender, int frame, Play play) => PursueTarget(defender, frame, play);

    /// <summary>
    /// Moves an offensive player one frame of a run: his route, then the ball carrier runs and the
    /// others block and lead him; the carrier blocks nobody, on his route or after it. A
    /// PowerRunner carries a tackler a unit further each frame one is on him.
    /// </summary>
    public static void cPlayerTraits(Player item, Player carrier, int frame, Play play)
    {
        var action = item.Actions.FirstOrDefault(ShouldExecuteAction);
        if (action != null)
        {
            item.Block(DefensePlayers, play);
            item.ExecuteAction(action, frame, play);
        }
        else if (item.HasBall)
            item.Run(DefensePlayers, frame, play);
        else
        {
            item.Block(DefensePlayers, play);
            item.TargetPlayer = carrier;
            item.Chase(frame, play);
        }
        item.InternalUpdate();
        if (item.HasBall && item.PlayerTraits == PlayerTraits.PowerRunner && DefensePlayers.Any(item.CollidesWith))
            item.Y += 1;
    }

    /// <summary>
    /// How open the target is, 0 to 95: his Speed against his nearest defender's, the room between
    /// them, the passer's Intelligence, less 10 against a shift.
    /// </summary>
    public static int CalculateOpenness(bool shifted, Player passer, Player target, Play defense, Play offense, Game game)
    {
        var cover = GetNearestDefender(target);
        int openness = 56 + (target.Speed - cover.Speed) / 2 + (int)Math.Min(20f, target.DistanceTo(cover)) + passer.Intelligence / 5 - (shifted ? 10 : 0);
        return ArrayFactory.Clamp(openness, 0, 95);
    }

    /// <summary>The situation of the snap, by clock, field position and distance to go.</summary>
    public static ScenarioType GetScenario(Game game)
    {
        int toGo = (FirstDownLine - LineOfScrimmage) / 3;
        if ((CurrentQuarter == 2 || CurrentQuarter >= 4) && PlayClock < 120)
            return ScenarioType.TwoMinute;
        if (LineOfScrimmage >= 240)
            return ScenarioType.RedZone;
        if (toGo <= 2)
            return ScenarioType.ShortYardage;
        return toGo >= 10 && CurrentDown > 1 ? ScenarioType.LongYardage : ScenarioType.Normal;
    }

    /// <summary>A defensive call of the team's playbook in the formation.</summary>
    public static Play SelectDefensivePlay(Team team, string formation)
    {
        var plays = team.Playbook.Where(p => p.Type == StringLookup.Get(-702615536) && p.Formation == formation).ToList();
        return plays[ArrayFactory.RandomInt(0, plays.Count - 1)];
    }
}
