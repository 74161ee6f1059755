/*
 * Holds one team's saved state in fields tagged for protobuf-net and exposes them through simple
 * properties and a few derived queries. The state covers identity, league placement, roster and
 * side lists, season and playoff stats, staff, strategy settings, fan numbers and logo images. The
 * list fields start empty, so a newly built team can be queried at once. SalaryRemaining subtracts
 * the roster's summed salaries and the first CutSalaries entry from the league cap; for example, a
 * cap of 200 with salaries of 180 and 5 of dead cap leaves 15. CutSalaries builds a seven-slot
 * array the first time it is read while unset.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Collections.Generic;
using ProtoBuf;
using FantasyFootball.Libraries;

namespace FantasyFootball
{
    [System.Serializable, ProtoContract]
    public partial class Team
    {
        /// <summary>
        /// Each ProtoMember number is the tag that identifies the field in serialized data, so
        /// reusing or renumbering a tag makes previously saved data land in the wrong field or be
        /// dropped.
        /// </summary>
        [ProtoMember(1)]
        private int teamid;
        [ProtoMember(2)]
        private string city;
        [ProtoMember(3)]
        private string mascot;
        [ProtoMember(4)]
        private string abbreviation;
        [ProtoMember(5)]
        private string conference;
        [ProtoMember(6)]
        private string division;
        [ProtoMember(7)]
        private int numgames;
        [ProtoMember(8)]
        private int lastyearstandings;
        [ProtoMember(10)]
        private PlayerStats seasonstats;
        [ProtoMember(11)]
        private PlayerStats playoffstats;
        [ProtoMember(17)]
        private Records m_Records;

        [ProtoMember(18)]
        private bool cpurun;
        [ProtoMember(19)]
        private bool saveboxscores;
        [ProtoMember(20)]
        private bool savegamelogs;
        /// <summary>
        /// Marked NonSerialized and given no ProtoMember tag, so neither binary serialization nor
        /// protobuf-net writes it, and it holds its default value after a load.
        /// </summary>
        [NonSerialized]
        private bool _transientFlag;
        [ProtoMember(21)]
        private string teampassword;

        [ProtoMember(22)]
        private string m_TeamOwner;
        [ProtoMember(23)]
        private string m_TeamAIM;
        [ProtoMember(24)]
        private string m_TeamEmail;

        [ProtoMember(37)]
        private Guid exportkey;
        [NonSerialized]
        private int _transientValue;
        [ProtoMember(47)]
        private int lastyearconfstandings;
        [ProtoMember(48)]
        private int lastyearoverallstandings;
        [NonSerialized]
        private bool _transientState;

        /// <summary>
        /// Only the byte array carries a tag; the Bitmap field beside it has none, so protobuf-net
        /// leaves it out and saved data holds the logo only as bytes.
        /// </summary>
        [ProtoMember(54)]
        private byte[] _TeamLogoBytes;
        private Bitmap _TeamLogo;
        /// <summary>
        /// Same pairing as the large logo: the tagged bytes are saved and the untagged Bitmap is
        /// not.
        /// </summary>
        [ProtoMember(55)]
        private byte[] _TeamLogoSmallBytes;
        private Bitmap _TeamLogoSmall;
        /// <summary>
        /// The endzone logo follows the same bytes-saved, Bitmap-unsaved pairing.
        /// </summary>
        [ProtoMember(56)]
        private byte[] _TeamLogoEndzoneBytes;
        private Bitmap _TeamLogoEndzone;
        [ProtoMember(59)]
        private string _ExportVersion;

        [ProtoMember(66)]
        private double[] _CutSalaries;
        [ProtoMember(67)]
        private string _LastImportStatus;
        /// <summary>
        /// Group format writes each list item between start and end markers rather than with a
        /// length prefix. This field has no initializer, so it and NewsArticles can be null on a
        /// new team.
        /// </summary>
        [ProtoMember(68, DataFormat=DataFormat.Group)]
        private List<NewsMessage> _NewsArticles;
        /// <summary>
        /// This property MUST stay 69 from here on out.
        /// </summary>
        [ProtoMember(69)]
        private List<int> _WatchList;
        [ProtoMember(70)]
        private int _StrategyStarter;
        [ProtoMember(71)]
        private int _StrategyBackfield;
        [ProtoMember(72)]
        private int _StrategyPrimaryReceiver;

        [ProtoMember(74)]
        private string _HeadCoach;
        [ProtoMember(75)]
        private string _FieldType;
        /// <summary>
        /// The midfield logo follows the same bytes-saved, Bitmap-unsaved pairing as the other
        /// logos.
        /// </summary>
        [ProtoMember(76)]
        private byte[] _TeamLogoMidfieldBytes;
        private Bitmap _TeamLogoMidfield;
        [ProtoMember(77)]
        private Enums.Tempo _Tempo;

        [ProtoMember(79)]
        private bool _CallPlays;
        [ProtoMember(80)]
        private TeamStaff _TeamStaff;
        [ProtoMember(81, DataFormat = DataFormat.Group)]
        private List<Coach> _CoachCandidates;
        [ProtoMember(82, DataFormat = DataFormat.Group)]
        private List<FantasyFootball.Libraries.StaffGM> _GMCandidates;


        [ProtoMember(89)]
        private BaseDepthChart _MasterDepthChart;
        [ProtoMember(90)]
        private CoachOffer _CoachOffer;
        [ProtoMember(91)]
        private int _StrategyOffense;
        [ProtoMember(92)]
        private int _StrategyDefense;
        /// <summary>
        /// These public fields are serialized like the private ones, so code that assigns them
        /// directly changes what gets saved.
        /// </summary>
        [ProtoMember(93)]
        public GamePlan ActiveGamePlan;
        [ProtoMember(94)]
        public List<GamePlan> GamePlans;
        [ProtoMember(96)]
        public int ScoutingPoints;
        [ProtoMember(99)]
        public int m_Fanbase;
        [ProtoMember(100)]
        public int m_FanApproval;
        [ProtoMember(101)]
        public int m_Bandwagon;
        [ProtoMember(106)]
        Enums.StadiumType _stadiumType;
        [ProtoMember(107)]
        private string _weatherModel;
        [ProtoMember(108)]
        private Guid lastprocessedkey;

        /// <summary>
        /// These initializers give a new team empty lists rather than null, so SalaryRemaining,
        /// HasBidOn and PositionCount can call Sum, Any and Count on them without a null check.
        /// </summary>
        [ProtoMember(109, DataFormat = DataFormat.Group)]
        private List<Player> _Players = new List<Player>();
        [ProtoMember(110, DataFormat = DataFormat.Group)]
        private List<Message> _Messages = new List<Message>();
        [ProtoMember(111, DataFormat = DataFormat.Group)]
        private List<ContractBid> _ContractBids = new List<ContractBid>();
        /// <summary>
        /// A new team starts active.
        /// </summary>
        [ProtoMember(112)]
        private bool _Active = true;
        [ProtoMember(113, DataFormat = DataFormat.Group)]
        private List<PlayerStats> _StatsCollection = new List<PlayerStats>();
        [ProtoMember(114, DataFormat = DataFormat.Group)]
        private List<PlayerStats> _PlayoffStatsCollection = new List<PlayerStats>();
        [ProtoMember(115, DataFormat = DataFormat.Group)]
        private List<DraftPick> _DraftPicks = new List<DraftPick>();
        [ProtoMember(116, DataFormat = DataFormat.Group)]
        private List<Player> _PracticeSquad = new List<Player>();
        [ProtoMember(117, DataFormat = DataFormat.Group)]
        private List<Player> _InjuredReserve = new List<Player>();

        public int TeamID { get => teamid; set => teamid = value; }
        public string City { get => city; set => city = value; }
        public string Mascot { get => mascot; set => mascot = value; }
        public string Abbreviation { get => abbreviation; set => abbreviation = value; }
        /// <summary>
        /// Joins city and mascot with one space: "Riverton" and "Owls" give "Riverton Owls". A null
        /// part counts as empty, leaving a stray leading or trailing space.
        /// </summary>
        public string TeamName => city + " " + mascot;
        public string Conference { get => conference; set => conference = value; }
        public string Division { get => division; set => division = value; }
        /// <summary>The number of regular-season games each team plays.</summary>
        public int GamesPerSeason { get => numgames; set => numgames = value; }
        public bool CPURun { get => cpurun; set => cpurun = value; }
        /// <summary>The roster.</summary>
        public List<Player> Players => _Players;
        /// <summary>
        /// Like Players, these properties return the stored lists themselves, so a caller's adds
        /// and removes change the team's saved state directly.
        /// </summary>
        public List<Message> Messages => _Messages;
        public List<ContractBid> ContractBids => _ContractBids;
        public bool Active { get => _Active; set => _Active = value; }
        public PlayerStats SeasonStats { get => seasonstats; set => seasonstats = value; }
        public PlayerStats PlayoffStats { get => playoffstats; set => playoffstats = value; }
        public Records Records { get => m_Records; set => m_Records = value; }
        public List<NewsMessage> NewsArticles { get => _NewsArticles; set => _NewsArticles = value; }
        public bool CallPlays { get => _CallPlays; set => _CallPlays = value; }
        public int StrategyPrimaryReceiver { get => _StrategyPrimaryReceiver; set => _StrategyPrimaryReceiver = value; }
        public int FanApproval { get => m_FanApproval; set => m_FanApproval = value; }
        public int Bandwagon { get => m_Bandwagon; set => m_Bandwagon = value; }
        public TeamStaff TeamStaff { get => _TeamStaff; set => _TeamStaff = value; }
        public CoachOffer CoachOffer { get => _CoachOffer; set => _CoachOffer = value; }
        /// <summary>The past seasons' statistics, oldest first.</summary>
        public List<PlayerStats> StatsCollection => _StatsCollection;
        public List<PlayerStats> PlayoffStatsCollection => _PlayoffStatsCollection;
        /// <summary>The draft picks the team holds, its own and those it got from others.</summary>
        public List<DraftPick> DraftPicks => _DraftPicks;
        public List<Player> PracticeSquad => _PracticeSquad;
        /// <summary>
        /// PositionCount only looks at the roster, so players on the practice squad or injured
        /// reserve are not counted, and they do not enter SalaryRemaining's salary sum either.
        /// </summary>
        public List<Player> InjuredReserve => _InjuredReserve;
        /// <summary>A working list of players, not the roster; it may be null.</summary>
        public List<Player> PlayerList;

        /// <summary>Starts the depth chart afresh.</summary>
        public void ResetDepthCharts() => _MasterDepthChart = new BaseDepthChart();

        /// <summary>Dead cap: the salary of released players still owed, this season first, seven seasons.</summary>
        public double[] CutSalaries { get => _CutSalaries ?? (_CutSalaries = new double[7]); set => _CutSalaries = value; }

        /// <summary>The cap room: the league's cap less the roster's salaries and this season's dead cap.</summary>
        public double SalaryRemaining => Competition.GameSession.SalaryCap() - _Players.Sum(p => p.Salary) - CutSalaries[0];

        /// <summary>
        /// True when any bid in ContractBids has this player's ID, so duplicate bids still give
        /// true. With no bids it returns false.
        /// </summary>
        public bool HasBidOn(int playerId) => _ContractBids.Any(b => b.PlayerID == playerId);

        /// <summary>The roster's players at the position.</summary>
        public int PositionCount(Enums.Position position) => _Players.Count(p => p.Position == position);
    }
}
