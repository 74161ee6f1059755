/*
 * Holds one set of football counts as protobuf-tagged int fields, with totals, rates and a passer
 * rating worked out from them on each read. The derived values are properties rather than fields,
 * so Add, which reflects over the public int fields, totals only the raw counts, and the rates
 * follow from the new totals. Every percentage and average goes through Ratio, which returns 0 on
 * an empty denominator and rounds to one decimal. Season and Team are the int fields Add leaves
 * alone, and the Longest fields are kept as maxima rather than sums.
 */
using System;
using ProtoBuf;

namespace FantasyFootball
{
    /// <summary>
    /// The statistics of a player or a team for one game, one season or a career. Averages and
    /// percentages are worked out from the counts and come back rounded for display.
    /// </summary>
    [ProtoContract]
    public partial class PlayerStats
    {
        /// <summary>
        /// Season is one of only two int fields that Add skips, so adding games into a season or
        /// career total leaves it as set. The ProtoMember numbers are what protobuf-net writes, so
        /// renumbering a field would load saved data into the wrong one.
        /// </summary>
        [ProtoMember(1)]
        public int Season;
        /// <summary>
        /// Team is likewise skipped by Add.
        /// </summary>
        [ProtoMember(2)]
        public int Team;
        [ProtoMember(3)]
        public int BlockedFG;
        [ProtoMember(4)]
        public int BlockedPAT;
        [ProtoMember(5)]
        public int BlockedPunt;
        [ProtoMember(6)]
        public int Catches;
        [ProtoMember(7)]
        public int DefensiveTouchdowns;
        [ProtoMember(8)]
        public int DroppedPasses;
        /// <summary>
        /// The five FGA_ fields are added up into FGAttempted and the five FGM_ fields into FGMade.
        /// No field holds those totals, so Add sums only these parts.
        /// </summary>
        [ProtoMember(9)]
        public int FGA_2029;
        [ProtoMember(10)]
        public int FGA_3039;
        [ProtoMember(11)]
        public int FGA_4049;
        [ProtoMember(12)]
        public int FGA_50;
        [ProtoMember(13)]
        public int FGA_u20;
        [ProtoMember(14)]
        public int FGM_2029;
        [ProtoMember(15)]
        public int FGM_3039;
        [ProtoMember(16)]
        public int FGM_4049;
        [ProtoMember(17)]
        public int FGM_50;
        [ProtoMember(18)]
        public int FGM_u20;
        [ProtoMember(19)]
        public int ForcedFumbles;
        [ProtoMember(20)]
        public int FumblesLost;
        /// <summary>
        /// Games is set to 1 for each game a player lines up in. Add totals it only when record is
        /// true, like GamesStarted, Wins, Losses, Ties and PlayerOfGame. The per-game averages and
        /// Qualified divide by it.
        /// </summary>
        [ProtoMember(21)]
        public int Games;
        [ProtoMember(22)]
        public int GamesStarted;
        [ProtoMember(23)]
        public int Interceptions;
        [ProtoMember(24)]
        public int KickoffReturnTouchdowns;
        [ProtoMember(25)]
        public int KickoffReturnYards;
        [ProtoMember(26)]
        public int KickoffReturns;
        /// <summary>
        /// For this and every other field whose name starts with Longest, Add keeps the larger of
        /// the two values instead of summing.
        /// </summary>
        [ProtoMember(27)]
        public int LongestCatch;
        [ProtoMember(28)]
        public int LongestFG;
        [ProtoMember(29)]
        public int LongestKickoffReturn;
        [ProtoMember(30)]
        public int LongestPass;
        [ProtoMember(31)]
        public int LongestPunt;
        [ProtoMember(32)]
        public int LongestPuntReturn;
        [ProtoMember(33)]
        public int LongestRun;
        [ProtoMember(34)]
        public int MissedTackles;
        [ProtoMember(35)]
        public int Pancakes;
        [ProtoMember(36)]
        public int Pass20;
        [ProtoMember(37)]
        public int Pass40;
        [ProtoMember(38)]
        public int PassFD;
        [ProtoMember(39)]
        public int PassesDefensed;
        [ProtoMember(40)]
        public int PassingAttempts;
        [ProtoMember(41)]
        public int PassingCompletions;
        [ProtoMember(42)]
        public int PassingInterceptions;
        [ProtoMember(43)]
        public int PassingTouchdowns;
        [ProtoMember(44)]
        public int PassingYards;
        [ProtoMember(45)]
        public int PuntReturnTouchdowns;
        [ProtoMember(46)]
        public int PuntReturnYards;
        [ProtoMember(47)]
        public int PuntReturns;
        [ProtoMember(48)]
        public int PuntYards;
        [ProtoMember(49)]
        public int Punts;
        [ProtoMember(50)]
        public int PuntsInside20;
        [ProtoMember(51)]
        public int Rec20;
        [ProtoMember(52)]
        public int Rec40;
        [ProtoMember(53)]
        public int RecFD;
        [ProtoMember(54)]
        public int ReceivingTouchdowns;
        [ProtoMember(55)]
        public int ReceivingYards;
        [ProtoMember(56)]
        public int RecoveredFumbles;
        [ProtoMember(57)]
        public int Rush20;
        [ProtoMember(58)]
        public int Rush40;
        [ProtoMember(59)]
        public int RushFD;
        [ProtoMember(60)]
        public int RushingAttempts;
        [ProtoMember(61)]
        public int RushingTouchdowns;
        [ProtoMember(62)]
        public int RushingYards;
        /// <summary>
        /// SacksTotal returns this count unchanged, and SplashPlays and PerformanceValue both
        /// include it.
        /// </summary>
        [ProtoMember(63)]
        public int Sacks;
        [ProtoMember(64)]
        public int SacksAllowed;
        [ProtoMember(65)]
        public int Safeties;
        [ProtoMember(66)]
        public int Tackles;
        [ProtoMember(67)]
        public int TacklesForLoss;
        /// <summary>
        /// WasSacked counts in SackPct's denominator as well as its numerator.
        /// </summary>
        [ProtoMember(68)]
        public int WasSacked;
        [ProtoMember(69)]
        public int XPAttempted;
        [ProtoMember(70)]
        public int XPMade;
        [ProtoMember(71)]
        public int Penalties;
        [ProtoMember(72)]
        public int PenaltyYards;

        /// <summary>
        /// Fumbles is kept apart from FumblesLost; only FumblesLost takes off Points and
        /// PerformanceValue.
        /// </summary>
        [ProtoMember(73)]
        public int Fumbles;
        [ProtoMember(74)]
        public int PlayerOfGame;
        [ProtoMember(75)]
        public int Wins;
        [ProtoMember(76)]
        public int Losses;
        [ProtoMember(77)]
        public int Ties;
        /// <summary>
        /// Championships is an int count that Add sums with the rest. The seasons are kept in the
        /// string Championships_Years, which Add does not touch, since it reflects only int fields.
        /// </summary>
        [ProtoMember(78)]
        public int Championships;
        [ProtoMember(79)]
        public int WCWins;
        [ProtoMember(80)]
        public int WCLosses;
        [ProtoMember(81)]
        public int DCWins;
        [ProtoMember(82)]
        public int DCLosses;
        [ProtoMember(83)]
        public int CCWins;
        [ProtoMember(84)]
        public int CCLosses;
        [ProtoMember(85)]
        public int SBWins;
        [ProtoMember(86)]
        public int SBLosses;
        [ProtoMember(87)]
        public int MadePlayoffs;
        [ProtoMember(88)]
        public int PassingYardsAgainst;
        [ProtoMember(89)]
        public int RushingYardsAgainst;
        [ProtoMember(90)]
        public int PointsFor;
        [ProtoMember(91)]
        public int PointsAgainst;
        /// <summary>The seasons of his championships, one after another.</summary>
        [ProtoMember(92)]
        public string Championships_Years = string.Empty;

        /// <summary>
        /// protobuf-net builds instances through this parameterless constructor when reading, so
        /// every count starts at zero and Championships_Years at an empty string.
        /// </summary>
        public PlayerStats()
        {
        }

        /// <summary>
        /// Starts an all-zero record tagged with its season, which Add will not change.
        /// </summary>
        public PlayerStats(int season)
        {
            Season = season;
        }

        /// <summary>
        /// Computed on each read, so it tracks whatever the FGM_ fields hold after Add.
        /// </summary>
        public int FGMade => FGM_u20 + FGM_2029 + FGM_3039 + FGM_4049 + FGM_50;
        public int FGAttempted => FGA_u20 + FGA_2029 + FGA_3039 + FGA_4049 + FGA_50;

        /// <summary>
        /// Shared by the rates below: part times scale over whole, rounded to digits places with
        /// Math.Round's default midpoint-to-even rule.
        /// </summary>
        private static double Ratio(double part, double whole, double scale = 1, int digits = 1)
        {
            // A zero whole gives 0, not infinity or NaN, so a player with no attempts shows 0.0.
            // For example, 23 completions in 35 attempts at scale 100 gives 2300 / 35 = 65.71,
            // shown as 65.7.
            return whole == 0 ? 0 : Math.Round(part * scale / whole, digits);
        }

        public double PassCompletionPct => Ratio(PassingCompletions, PassingAttempts, 100);
        /// <summary>
        /// Gives the same value as PassingYardsPerAttempt.
        /// </summary>
        public double PassingAverage => Ratio(PassingYards, PassingAttempts);
        public double PassingYardsPerAttempt => Ratio(PassingYards, PassingAttempts);
        public double PassingYardsPerCompletion => Ratio(PassingYards, PassingCompletions);
        public double PassingYardsPerGame => Ratio(PassingYards, Games);
        public double PassingAttemptsPerGame => Ratio(PassingAttempts, Games);
        public double TDPct => Ratio(PassingTouchdowns, PassingAttempts, 100);
        public double IntPct => Ratio(PassingInterceptions, PassingAttempts, 100);
        /// <summary>
        /// Sacks count as dropbacks here: 3 sacks and 27 attempts give 300 / 30 = 10.0.
        /// </summary>
        public double SackPct => Ratio(WasSacked, PassingAttempts + WasSacked, 100);
        public double RushingAverage => Ratio(RushingYards, RushingAttempts);
        public double RushingYardsPerGame => Ratio(RushingYards, Games);
        public double RushingAttemptsPerGame => Ratio(RushingAttempts, Games);
        public double RushFDPct => Ratio(RushFD, RushingAttempts, 100);
        public double ReceivingAverage => Ratio(ReceivingYards, Catches);
        public double ReceivingYardsPerGame => Ratio(ReceivingYards, Games);
        public double CatchesPerGame => Ratio(Catches, Games);
        public double RecFDPct => Ratio(RecFD, Catches, 100);
        public double KickoffReturnAverage => Ratio(KickoffReturnYards, KickoffReturns);
        public double PuntReturnAverage => Ratio(PuntReturnYards, PuntReturns);
        public double PuntAverage => Ratio(PuntYards, Punts);
        /// <summary>
        /// Built on the summed field goal parts: 8 made of 10 attempted gives 80.0.
        /// </summary>
        public double FGPct => Ratio(FGMade, FGAttempted, 100);
        public double XPPct => Ratio(XPMade, XPAttempted, 100);
        public double PassFDPct => Ratio(PassFD, PassingAttempts, 100);
        /// <summary>
        /// Returns FGPct unchanged, a percentage and not yards.
        /// </summary>
        public double FGAvg => FGPct;
        public int SacksTotal => Sacks;
        public int ReturningYards => PuntReturnYards + KickoffReturnYards;

        /// <summary>The defense's big plays: sacks, tackles for loss, interceptions, passes defensed,
        /// forced and recovered fumbles, and defensive touchdowns.</summary>
        public int SplashPlays => Sacks + TacklesForLoss + Interceptions + PassesDefensed + ForcedFumbles + RecoveredFumbles + DefensiveTouchdowns;

        /// <summary>Touchdowns scored rushing, receiving, on returns and on defense.</summary>
        public int Touchdowns => RushingTouchdowns + ReceivingTouchdowns + KickoffReturnTouchdowns + PuntReturnTouchdowns + DefensiveTouchdowns;

        /// <summary>Fantasy points: one each 25 passing yards and each 10 rushing and receiving yards,
        /// 4 a passing touchdown, 6 any other, 3 a field goal, 1 an extra point, less 2 for each
        /// interception thrown or fumble lost.</summary>
        public int Points => PassingYards / 25 + (RushingYards + ReceivingYards) / 10 + 4 * PassingTouchdowns + 6 * Touchdowns + 3 * FGMade + XPMade - 2 * (PassingInterceptions + FumblesLost);

        /// <summary>Whether he has thrown enough to rank among passers: 14 attempts a game played.</summary>
        public bool Qualified => Games > 0 && PassingAttempts >= 14 * Games;

        /// <summary>The passer rating: four parts from completions, yards, touchdowns and
        /// interceptions per attempt, each held between 0 and 2.375.</summary>
        public double PassingRating
        {
            get
            {
                // With no attempts the rating is 0 rather than a division by zero.
                if (PassingAttempts == 0)
                    return 0;
                // Dividing by a double keeps the per-attempt fractions from truncating to
                // integers.
                double attempts = PassingAttempts;
                // The completion part is 0 at 30% or less and is capped at 77.5%, since 0.3 +
                // 2.375 / 5 = 0.775.
                double a = Math.Max(0, Math.Min(2.375, (PassingCompletions / attempts - 0.3) * 5));
                // The yards part is 0 at 3 yards an attempt and is capped at 12.5, since 3 + 2.375
                // / 0.25 = 12.5.
                double b = Math.Max(0, Math.Min(2.375, (PassingYards / attempts - 3) * 0.25));
                // The touchdown part caps once touchdowns reach 11.875% of attempts, since 2.375 /
                // 20 = 0.11875.
                double c = Math.Max(0, Math.Min(2.375, PassingTouchdowns / attempts * 20));
                // The interception part falls from 2.375 to 0 as interceptions reach 9.5% of
                // attempts.
                double d = Math.Max(0, Math.Min(2.375, 2.375 - PassingInterceptions / attempts * 25));
                // Four parts of at most 2.375 each top out at 158.3. For example, 20 of 30 for 250
                // yards, 2 TD and 1 INT gives 1.833 + 1.333 + 1.333 + 1.542 = 6.042, which over 6
                // and times 100 is 100.7.
                return Math.Round((a + b + c + d) / 6 * 100, 1);
            }
        }
    }
}
