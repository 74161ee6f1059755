using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ProtoBuf;

namespace FantasyFootball
{
    /// <summary>
    /// A player: who he is, his ratings, his contract and his statistics.
    /// </summary>
    [ProtoContract]
    public partial class Player
    {
        private static readonly string[] FirstNames =
        {
            "Aaron", "Ben", "Carl", "Dan", "Eli", "Frank", "Gus", "Hank", "Ian", "Jack", "Kurt", "Leo", "Matt", "Nate",
            "Owen", "Pete", "Quinn", "Ray", "Sam", "Tom", "Vic", "Walt", "Zach", "Luke", "Mark", "Joe", "Bill", "Ted"
        };
        private static readonly string[] LastNames =
        {
            "Adams", "Baker", "Clark", "Davis", "Evans", "Foster", "Grant", "Hill", "Irwin", "Jones", "King", "Lewis",
            "Moore", "Nolan", "Owens", "Parker", "Reed", "Smith", "Turner", "Walker", "Young", "Brooks", "Carter",
            "Dixon", "Ellis", "Fisher", "Gray", "Hayes", "Jensen", "Knox", "Long", "Mason", "Price", "Ross", "Stone"
        };
        private static readonly string[] Colleges =
        {
            "State", "Tech", "North", "South", "Central", "Western", "Eastern", "Coastal", "Valley", "Mountain"
        };

        [ProtoMember(1)]
        public int PlayerID;
        [ProtoMember(2)]
        public string FirstName;
        [ProtoMember(3)]
        public string LastName;
        [ProtoMember(4)]
        public Enums.Position Position;
        [ProtoMember(5)]
        public int Age;
        [ProtoMember(6)]
        public int Experience;
        [ProtoMember(7)]
        public string College;
        [ProtoMember(8)]
        public int TeamID;
        [ProtoMember(9)]
        public int Speed;
        [ProtoMember(10)]
        public int Blocking;
        [ProtoMember(11)]
        public int Tackling;
        [ProtoMember(12)]
        public Attributes Attributes = new Attributes();
        [ProtoMember(13)]
        public Personality Personality = new Personality();
        [ProtoMember(14)]
        public Enums.PlayerTraits PlayerTraits;
        [ProtoMember(15)]
        public double Salary;
        [ProtoMember(16)]
        public int ContractYears;
        [ProtoMember(17)]
        public int DraftRound;
        [ProtoMember(18)]
        public PlayerStats SeasonStats;
        [ProtoMember(19)]
        public PlayerStats PlayoffStats;
        [ProtoMember(20)]
        public PlayerStats CareerStats = new PlayerStats();
        [ProtoMember(21)]
        public PlayerStats CareerPlayoffStats = new PlayerStats();
        [ProtoMember(22)]
        public List<PlayerStats> StatsCollection = new List<PlayerStats>();
        [ProtoMember(23)]
        public List<Message> Messages = new List<Message>();
        /// <summary>A re-signing agreed for when his contract runs out.</summary>
        [ProtoMember(24)]
        public bool Resigned;
        [ProtoMember(25)]
        public double ResignSalary;
        [ProtoMember(26)]
        public int ResignContractYears;
        [ProtoMember(27)]
        public bool FranchiseTag;
        [ProtoMember(28)]
        public int PreviousTeamID;
        [ProtoMember(29)]
        public string InjuryDesc;
        /// <summary>How bad his injury is, 0 when healthy; he starts each half that much short of full energy.</summary>
        [ProtoMember(30)]
        public int InjurySeverity;
        [ProtoMember(31)]
        public int RetiredSeason;
        /// <summary>Whether he holds a league record.</summary>
        [ProtoMember(32)]
        public bool SetRecord;
        [ProtoMember(33)]
        public bool HallOfFameMember;
        /// <summary>False once he has left the game.</summary>
        [ProtoMember(34)]
        public bool Active = true;

        /// <summary>This game's statistics.</summary>
        public PlayerStats GameStats = new PlayerStats();

        public Player()
        {
        }

        /// <summary>
        /// A generated player with a new id, a name, a position, an age and ratings. The label says
        /// where he comes from: a "Draft Class" player is a rookie, anyone else a veteran.
        /// </summary>
        public Player(string label, int season)
        {
            PlayerID = Competition.GameSession.NewPlayerID();
            FirstName = FirstNames[ArrayFactory.RandomInt(0, FirstNames.Length - 1)];
            LastName = LastNames[ArrayFactory.RandomInt(0, LastNames.Length - 1)];
            College = Colleges[ArrayFactory.RandomInt(0, Colleges.Length - 1)];
            var positions = Enum.GetValues(typeof(Enums.Position)).Cast<Enums.Position>()
                .SelectMany(p => Enumerable.Repeat(p, Draft.PositionMinimum(p))).ToList();
            Position = positions[ArrayFactory.RandomInt(0, positions.Count - 1)];
            Age = label == "Draft Class" ? ArrayFactory.RandomInt(21, 23) : ArrayFactory.RandomInt(22, 33);
            Experience = label == "Draft Class" ? 0 : Age - 22;
            Speed = ArrayFactory.RandomInt(40, 95);
            Blocking = ArrayFactory.RandomInt(40, 95);
            Tackling = ArrayFactory.RandomInt(40, 95);
            Attributes.Intelligence = ArrayFactory.RandomInt(40, 95);
            Attributes.Agility = ArrayFactory.RandomInt(40, 95);
            Attributes.Hands = ArrayFactory.RandomInt(40, 95);
            Attributes.Endurance = ArrayFactory.RandomInt(40, 95);
            Attributes.Strength = ArrayFactory.RandomInt(40, 95);
            Personality.Morale = ArrayFactory.RandomInt(50, 99);
            Personality.Leadership = ArrayFactory.RandomInt(1, 99);
            Personality.Competitiveness = ArrayFactory.RandomInt(1, 99);
            Personality.Loyalty = ArrayFactory.RandomInt(1, 99);
            Personality.Money = ArrayFactory.RandomInt(1, 99);
            Personality.Security = ArrayFactory.RandomInt(1, 99);
            SeasonStats = new PlayerStats(season);
            PlayoffStats = new PlayerStats(season);
        }

        public string FullName => FirstName + " " + LastName;
        public string PlayerName => FullName;
        public string ShortName => FirstName.Substring(0, 1) + ". " + LastName;
        public string FullNameWithPosition => Position + " " + FullName;
        public int Agility => Attributes.Agility;
        public int Intelligence => Attributes.Intelligence;
        public int Endurance => Attributes.Endurance;

        /// <summary>His team, or null for a free agent.</summary>
        public Team Team => Competition.GameSession?.GetTeam(TeamID);
        public string TeamAbbreviation => Team?.Abbreviation ?? string.Empty;
        /// <summary>His team's conference, or null for a player with no team.</summary>
        public string Conference => Team?.Conference;
        public Conference PlayerConference => Competition.GameSession?.GetConferences().FirstOrDefault(c => c.ConferenceName == Conference);

        /// <summary>Whether he still plays college football: one of the draft class.</summary>
        public bool IsCFB => Competition.GameSession?.DraftablePlayers()?.Contains(this) == true;

        /// <summary>His rating, 0 to 100, from the ratings that count at his position.</summary>
        public int AbsolutePlayerRating
        {
            get
            {
                var a = Attributes;
                switch (Position)
                {
                    case Enums.Position.QB: return (a.Intelligence + a.Hands + a.Strength) / 3;
                    case Enums.Position.RB: case Enums.Position.FB: return (Speed + a.Agility + a.Strength) / 3;
                    case Enums.Position.WR: return (Speed + a.Hands + a.Agility) / 3;
                    case Enums.Position.TE: return (a.Hands + Blocking + a.Strength) / 3;
                    case Enums.Position.T: case Enums.Position.G: case Enums.Position.C: return (Blocking + a.Strength) / 2;
                    case Enums.Position.DE: case Enums.Position.DT: return (Tackling + a.Strength + Speed) / 3;
                    case Enums.Position.LB: return (Tackling + Speed + a.Intelligence) / 3;
                    case Enums.Position.K: case Enums.Position.P: return (a.Strength + a.Intelligence) / 2;
                    default: return (Speed + a.Agility + a.Hands) / 3;
                }
            }
        }

        /// <summary>
        /// The salary a season he asks for: from the league minimum for a value of 40 or less, rising
        /// ever faster, to the maximum for 100. When negotiating, a player who cares for money asks
        /// up to a tenth more.
        /// </summary>
        public static double GetNegotiatedSalary(Player player, bool negotiating)
        {
            var league = Competition.GameSession;
            double share = Math.Max(0, player.PlayerValue - 40) / 60.0;
            double salary = league.MinimumSalary(player) + (league.MaximumSalary() - league.MinimumSalary(player)) * share * share * share;
            if (negotiating && league.UsePersonalities())
                salary *= 1 + (player.Personality.Money - 50) / 500.0;
            return Math.Round(Math.Min(league.MaximumSalary(), salary), 0);
        }

        /// <summary>What he is worth to a team: his rating, more while he is young and less as he ages.</summary>
        public int PlayerValue => AbsolutePlayerRating + (Age < 26 ? 5 : Age > 30 ? -5 : 0);

        public string SalaryDisplay => ArrayFactory.FormatMoney(Salary);

        /// <summary>His rating by the league's rating method.</summary>
        public int PlayerRating => Competition.GameSession.RatingMethod() == Enums.RatingMethod.Relative ? RelativePlayerRating : AbsolutePlayerRating;

        /// <summary>The share, 0 to 100, of the league's players at his position (rosters and free agents) rated below him.</summary>
        public int RelativePlayerRating
        {
            get
            {
                var league = Competition.GameSession;
                var peers = league.Players.Concat(league.FreeAgents()).Where(p => p.Position == Position).Select(p => p.AbsolutePlayerRating).ToList();
                return peers.Count(r => r < AbsolutePlayerRating) * 100 / Math.Max(1, peers.Count);
            }
        }

        public bool HallOfFameEligible => Competition.GameSession.ReachesHallOfFameMark(CareerStats);

        /// <summary>Ends his career: his last season's statistics go to his history, and his contract ends.</summary>
        public void ClearPlayerForRetirement()
        {
            if (SeasonStats != null)
                StatsCollection.Add(SeasonStats);
            Salary = 0;
            ContractYears = 0;
        }

        /// <summary>Whether his history holds a game played, so the league keeps him among its retired players.</summary>
        public bool RetirementEligible() => StatsCollection.Any(s => s.Games > 0);

        /// <summary>
        /// Sets him up for a new season on a team (0 for none): last season's statistics go to his
        /// history, he is a year older and more experienced, and his new statistics start empty.
        /// </summary>
        public void InitializeNewSeason(int season, int teamId)
        {
            if (SeasonStats != null)
                StatsCollection.Add(SeasonStats);
            SeasonStats = new PlayerStats(season) { Team = teamId };
            PlayoffStats = new PlayerStats(season) { Team = teamId };
            TeamID = teamId;
            Age++;
            Experience++;
        }

        /// <summary>
        /// Fills his row of a stat table (League.BuildStatTable) for the position group, from his
        /// season, playoff, career or career playoff statistics, and returns it. Columns that no
        /// statistic keeps (jersey, hits, time to pass, targets, run stops, yards allowed) stay empty.
        /// </summary>
        public DataRow PlayerStatDataRow(DataRow row, string position, bool career, bool playoffs)
        {
            var s = career ? (playoffs ? CareerPlayoffStats : CareerStats) : (playoffs ? PlayoffStats : SeasonStats);
            object[] values;
            switch (position)
            {
                case "Quarterback":
                    values = new object[] { s.PassingCompletions, s.PassingAttempts, s.PassingInterceptions, s.PassCompletionPct, s.Sacks, s.WasSacked, null, s.PassingYardsPerAttempt, s.PassFD, s.PassingTouchdowns, s.PassFDPct, s.PassingRating, null };
                    break;
                case "Runningback":
                    values = new object[] { s.RushingAttempts, s.RushingYards, s.RushingTouchdowns, s.RushingAverage, s.Fumbles, s.Catches, s.ReceivingYards, s.RecFD };
                    break;
                case "Wide Receiver":
                    values = new object[] { s.Catches, null, s.ReceivingAverage, s.ReceivingYards, s.ReceivingTouchdowns, s.RecFD, s.RushingYards, s.DroppedPasses };
                    break;
                case "Offensive Secondary":
                    values = new object[] { s.Tackles, s.Interceptions, s.PassesDefensed, s.Tackles, s.TacklesForLoss, s.ForcedFumbles, s.RecoveredFumbles };
                    break;
                case "Kick/Punt Returner":
                    values = new object[] { s.PuntReturns, s.PuntReturnYards, s.PuntReturnTouchdowns, s.PuntReturnAverage, s.KickoffReturns, s.KickoffReturnYards, s.KickoffReturnTouchdowns, s.KickoffReturnAverage };
                    break;
                case "Kicker/Punter":
                    values = new object[] { s.FGMade, s.FGAttempted, s.FGPct, s.XPMade, s.XPAttempted, s.XPPct, s.Punts, s.PuntYards, s.PuntAverage };
                    break;
                case "Defensive Line":
                    values = new object[] { s.Tackles, null, s.Sacks };
                    break;
                case "Offense Line":
                    values = new object[] { s.Points, s.Touchdowns };
                    break;
                default:
                    values = new object[0];
                    break;
            }
            row["PlayerID"] = PlayerID;
            row["Player"] = FullName;
            row["Team ID"] = TeamID;
            row["Conf ID"] = Competition.GameSession.GetConferences().IndexOf(PlayerConference) + 1;
            row["Position"] = Position.ToString();
            for (int i = 0; i < values.Length; i++)
                if (values[i] != null)
                    row[6 + i] = values[i];
            return row;
        }
    }
}
