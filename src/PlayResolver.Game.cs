using System;
using System.Linq;
using FantasyFootball;
using FantasyFootball.Enums;

/// <summary>
/// The steps of a game around its plays: the coin toss, the computer's calls, timeouts and the
/// clock between snaps, kickoffs, punts, field goals and the try after a touchdown.
/// </summary>
public static partial class PlayResolver
{
    /// <summary>
    /// Before the game: refuses a game already played; otherwise clears its score, timeouts,
    /// play-by-play and its players' game stats, tosses the coin, and sets whether a tie must be
    /// played off (in the playoffs).
    /// </summary>
    public static bool eka(Game game)
    {
        if (game.Simmed)
            return false;
        game.HomeScore = game.AwayScore = game.HomeTurnovers = game.AwayTurnovers = 0;
        game.HomeTimeOuts = game.AwayTimeOuts = 3;
        game.Overtime = false;
        game.GamePlayData.Clear();
        foreach (var player in game.HomeTeam.Players.Concat(game.AwayTeam.Players))
            player.GameStats = new PlayerStats(Competition.GameSession.CurrentSeason());
        game.OffensiveTeam = game.HomeTeam;
        game.DefensiveTeam = game.AwayTeam;
        CoinTossWinner = (KickoffTeam)ArrayFactory.RandomInt(0, 1);
        CoinTossChoice = (KickoffKind)ArrayFactory.RandomInt(0, 2);
        MustResolveTie = game.GameType == GameType.Playoffs;
        return true;
    }

    public static void ekt(Game game, string text, bool timed, PlayData data, int yards, bool last) => AddPlayByPlay(game, text, timed, data, yards, last);

    /// <summary>
    /// The computer's call for a side. The defense blitzes as often as its play-calling preference
    /// says. The offense on fourth down kicks a field goal in range, goes for it with two yards or
    /// less to go past midfield, and punts otherwise; it also kicks a field goal in range as a half
    /// runs out. Else it passes more on long yardage and in the two-minute drill, less on short
    /// yardage.
    /// </summary>
    public static Play eki(Game game, string side)
    {
        var scenario = GetScenario(game);
        if (side == StringLookup.Get(-702615536))
        {
            bool blitz = ArrayFactory.RandomInt(1, 100) <= ArrayFactory.GetPlayCallingPreference(game.DefensiveTeam, scenario).CoverBlitzRatio;
            return Pick(game.DefensiveTeam, p => p.Type == side && p.Assignments.Count(a => a == StringLookup.Get(-702558888)) > 2 == blitz);
        }
        int toGo = (FirstDownLine - LineOfScrimmage) / 3;
        bool inRange = FieldGoalDistance() <= 45 + Kicker(game.OffensiveTeam).Attributes.Strength / 10;
        if (inRange && (CurrentDown == 4 || ((CurrentQuarter == 2 || CurrentQuarter >= 4) && PlayClock <= 15)))
            return Pick(game.OffensiveTeam, p => p.Type == StringLookup.Get(-702557146));
        if (CurrentDown == 4 && (toGo > 2 || LineOfScrimmage < 150))
            return Pick(game.OffensiveTeam, p => p.Type == StringLookup.Get(-702557103));
        int passing = scenario == ScenarioType.LongYardage || scenario == ScenarioType.TwoMinute ? 75 : scenario == ScenarioType.ShortYardage ? 30 : 50;
        string type = StringLookup.Get(ArrayFactory.RandomInt(1, 100) <= passing ? -702635754 : -702635747);
        return Pick(game.OffensiveTeam, p => p.Type == type);
    }

    private static Play Pick(Team team, Func<Play, bool> fits)
    {
        var plays = team.Playbook.Where(fits).ToList();
        return plays[ArrayFactory.RandomInt(0, plays.Count - 1)];
    }

    /// <summary>
    /// The computer side's sideline: late in a half, when its team is not ahead and the clock is
    /// running, it calls a timeout while it has one.
    /// </summary>
    public static void emf(Game game, string side)
    {
        var team = side == StringLookup.Get(-702615550) ? game.OffensiveTeam : game.DefensiveTeam;
        bool home = team == game.HomeTeam;
        int left = home ? game.HomeTimeOuts : game.AwayTimeOuts;
        bool behind = home ? game.HomeScore <= game.AwayScore : game.AwayScore <= game.HomeScore;
        if (BallOutOfBounds || left == 0 || !behind || PlayClock > 120 || (CurrentQuarter != 2 && CurrentQuarter < 4))
            return;
        if (home)
            game.HomeTimeOuts -= 1;
        else
            game.AwayTimeOuts -= 1;
        BallOutOfBounds = true;
        AppendPlayByPlay(game, "Timeout, " + team.TeamName, game.GamePlayData.Last());
    }

    /// <summary>The clock between snaps: 20 to 35 seconds run off unless the ball went out of bounds, a kick or score stopped it, or a timeout was called.</summary>
    public static void ekq(Game game)
    {
        if (!BallOutOfBounds)
            AdvanceClock(game, ArrayFactory.RandomInt(20, 35));
    }

    /// <summary>After a play from scrimmage: a touchdown brings the try and a kickoff, a safety a free kick by the team scored on; either stops the clock.</summary>
    public static void ell(Game game, PlayData data)
    {
        if (LineOfScrimmage > 0 && LineOfScrimmage < 300)
            return;
        if (LineOfScrimmage >= 300)
        {
            var kicker = Kicker(game.OffensiveTeam);
            bool good = Kick(game, kicker, Competition.GameSession.NewXPRules() ? 33 : 20, "Extra point");
            if (good)
                AddPoints(game, game.OffensiveTeam, 1);
            if (!SuppressStats)
            {
                kicker.GameStats.XPAttempted += 1;
                kicker.GameStats.XPMade += good ? 1 : 0;
            }
        }
        AppendPlayByPlay(game, game.HomeTeam.TeamName + " " + game.HomeScore + ", " + game.AwayTeam.TeamName + " " + game.AwayScore, data);
        KickOff(game);
    }

    /// <summary>The team that scored, or was scored on by a safety, kicks off to the other.</summary>
    private static void KickOff(Game game)
    {
        var team = game.OffensiveTeam;
        game.OffensiveTeam = game.DefensiveTeam;
        game.DefensiveTeam = team;
        ekz(game);
    }

    /// <summary>The team's kicker, or its strongest leg when it has none.</summary>
    private static Player Kicker(Team team, Position position = Position.K)
    {
        return team.Players.Where(p => p.Position == position).OrderByDescending(p => p.AbsolutePlayerRating).FirstOrDefault()
            ?? team.Players.OrderByDescending(p => p.Attributes.Strength).First();
    }

    /// <summary>Yards of a field goal try from the line: the end zone and seven yards of snap.</summary>
    private static int FieldGoalDistance() => (300 - LineOfScrimmage) / 3 + 17;

    /// <summary>A place kick: good with a chance of 110 less 1.2 a yard, more with the kicker's Strength and Intelligence.</summary>
    private static bool Kick(Game game, Player kicker, int yards, string what)
    {
        bool good = ArrayFactory.RandomInt(1, 100) <= 110 + (kicker.Attributes.Strength + kicker.Attributes.Intelligence) / 10 - yards * 6 / 5;
        AppendPlayByPlay(game, what + " by " + kicker.ShortName + " from " + yards + " yards is " + (good ? "good" : "no good"), game.GamePlayData.Last());
        return good;
    }

    /// <summary>
    /// The kickoff: the defense kicks from its 35 as far as its kicker's Strength carries the ball;
    /// in the end zone it is a touchback at the 25, else the offense's fastest back or receiver
    /// returns it, now and then breaking away.
    /// </summary>
    public static void ekz(Game game)
    {
        var data = game.GamePlayData.Last();
        var kicker = Kicker(game.DefensiveTeam);
        int landing = 65 - (50 + kicker.Attributes.Strength / 5 + ArrayFactory.RandomInt(-5, 5));
        if (landing <= 0)
        {
            LineOfScrimmage = 75;
            AppendPlayByPlay(game, "Kickoff by " + kicker.ShortName + ", touchback", data);
        }
        else
        {
            var returner = game.OffensiveTeam.Players.Where(p => p.Position == Position.RB || p.Position == Position.WR).OrderByDescending(p => p.Speed).First();
            int yards = ArrayFactory.RandomInt(10, 20) + (returner.Speed - 50) / 3 + (ArrayFactory.RandomInt(1, 100) <= returner.Agility / 20 ? 40 : 0);
            LineOfScrimmage = (landing + yards) * 3;
            if (!SuppressStats)
            {
                returner.GameStats.KickoffReturns += 1;
                returner.GameStats.KickoffReturnYards += yards;
                returner.GameStats.LongestKickoffReturn = Math.Max(returner.GameStats.LongestKickoffReturn, yards);
            }
            AdvanceClock(game, ArrayFactory.RandomInt(4, 8));
            AppendPlayByPlay(game, "Kickoff by " + kicker.ShortName + ", returned " + yards + " yards by " + returner.ShortName, data);
        }
        FirstDown();
        BallOutOfBounds = true;
    }

    /// <summary>
    /// A punt: as far as the punter's Strength carries it; in the end zone a touchback at the 20,
    /// else the other team's fastest back or receiver returns it. The other team has the ball.
    /// </summary>
    public static void eky(Game game)
    {
        var data = game.GamePlayData.Last();
        var punter = Kicker(game.OffensiveTeam, Position.P);
        int yards = 35 + punter.Attributes.Strength / 5 + ArrayFactory.RandomInt(-8, 8);
        int landing = LineOfScrimmage / 3 + yards, back = 0;
        var returner = game.DefensiveTeam.Players.Where(p => p.Position == Position.RB || p.Position == Position.WR).OrderByDescending(p => p.Speed).First();
        if (landing < 100)
            back = Math.Max(0, ArrayFactory.RandomInt(0, 12) + (returner.Speed - 50) / 5);
        if (!SuppressStats)
        {
            punter.GameStats.Punts += 1;
            punter.GameStats.PuntYards += yards;
            punter.GameStats.LongestPunt = Math.Max(punter.GameStats.LongestPunt, yards);
            if (landing >= 80 && landing < 100)
                punter.GameStats.PuntsInside20 += 1;
            if (landing < 100)
            {
                returner.GameStats.PuntReturns += 1;
                returner.GameStats.PuntReturnYards += back;
                returner.GameStats.LongestPuntReturn = Math.Max(returner.GameStats.LongestPuntReturn, back);
            }
        }
        AppendPlayByPlay(game, "Punt by " + punter.ShortName + ", " + yards + " yards" + (landing < 100 ? ", returned " + back + " yards by " + returner.ShortName : ", touchback"), data);
        LineOfScrimmage = (landing < 100 ? landing - back : 80) * 3;
        TurnOver(game);
        AdvanceClock(game, ArrayFactory.RandomInt(5, 10));
    }

    /// <summary>A field goal try: good for three and a kickoff; missed, the other team has the ball at the spot of the kick or its 20.</summary>
    public static void ele(Game game)
    {
        var kicker = Kicker(game.OffensiveTeam);
        int yards = FieldGoalDistance();
        bool good = Kick(game, kicker, yards, "Field goal");
        var stats = kicker.GameStats;
        int made = good ? 1 : 0;
        if (!SuppressStats)
        {
            switch (yards < 20 ? 0 : Math.Min(4, yards / 10 - 1))
            {
                case 0: stats.FGA_u20 += 1; stats.FGM_u20 += made; break;
                case 1: stats.FGA_2029 += 1; stats.FGM_2029 += made; break;
                case 2: stats.FGA_3039 += 1; stats.FGM_3039 += made; break;
                case 3: stats.FGA_4049 += 1; stats.FGM_4049 += made; break;
                default: stats.FGA_50 += 1; stats.FGM_50 += made; break;
            }
            if (good)
                stats.LongestFG = Math.Max(stats.LongestFG, yards);
        }
        AdvanceClock(game, ArrayFactory.RandomInt(3, 6));
        if (good)
        {
            AddPoints(game, game.OffensiveTeam, 3);
            KickOff(game);
        }
        else
        {
            LineOfScrimmage = Math.Min(LineOfScrimmage - 21, 240);
            TurnOver(game);
        }
    }
}
