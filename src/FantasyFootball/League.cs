/*
 * Holds a football league's saved state and builds new leagues. Each field is a protobuf member
 * under a fixed tag, and the class is also marked for binary serialization. CreateLeague takes a
 * layout from Layouts and makes the new league Competition.GameSession. It then adds conferences,
 * divisions and teams, numbered from 1 in creation order and named from Cities and Mascots, fills
 * each roster with generated players, and adds the first schedule and a free-agent pool. Most
 * accessors return the live lists. Players and the queries built on it gather a fresh list from
 * every roster on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.Xml.Serialization;
using System.Timers;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using Steamworks;
using Ionic.Zip;
using ProtoBuf;

namespace FantasyFootball
{
    [ProtoContract]
    [Serializable]
    public sealed partial class League
    {
        /// <summary>
        /// Saved data identifies each value by its tag number, not by field name or order. A field
        /// can be renamed without breaking existing saves, but changing its number or giving it to
        /// another field would misread them.
        /// </summary>
        [ProtoMember(6, IsRequired = false)]
        private string leaguename;
        [ProtoMember(7, IsRequired = false)]
        private int currentseason;
        [ProtoMember(8, IsRequired = false)]
        private int lastplayerid;
        [ProtoMember(9, IsRequired = false)]
        private int lastgameid;
        [ProtoMember(10, IsRequired = false)]
        private Enums.LeagueState state;
        [ProtoMember(11, IsRequired = false)]
        private string leaguepassword;
        /// <summary>
        /// It is [NonSerialized] and has no tag, so neither binary nor protobuf serialization
        /// writes it, and it comes back false after loading.
        /// </summary>
        [NonSerialized]
        private bool isNonSerialized;
        [ProtoMember(12, IsRequired = false)]
        private Guid exportkey;
        [ProtoMember(13, IsRequired = false)]
        private Guid leaguekey;
        [ProtoMember(14, IsRequired = false)]
        private Records m_Records;
        [ProtoMember(16, IsRequired = false)]
        private string m_Style;
        [ProtoMember(17, IsRequired = false)]
        private Draft m_CurrentDraft;
        [ProtoMember(18, IsRequired = false)]
        private int m_DraftRounds;
        [ProtoMember(29, IsRequired = false)]
        private Enums.LeagueType m_LeagueType;
        [ProtoMember(30, IsRequired = false)]
        private Enums.LeagueFormat m_LeagueFormat;
        [ProtoMember(36, IsRequired = false)]
        private bool m_UseSalaryEngine;
        [ProtoMember(37, IsRequired = false)]
        private bool m_ExportPlayers;
        [ProtoMember(38, IsRequired = false)]
        private bool m_ExportPlayerPictures;
        [ProtoMember(39, IsRequired = false)]
        private bool m_PublishHTML;
        /// <summary>
        /// Written by Season(int).
        /// </summary>
        [ProtoMember(40, IsRequired = false)]
        private int mostrecentweekprocessed;
        [ProtoMember(43, IsRequired = false)]
        private bool m_SerpentineDraft;
        [ProtoMember(44, IsRequired = false)]
        private bool m_PublishDB;
        [ProtoMember(45, IsRequired = false)]
        private bool m_PublishPBP;
        [ProtoMember(46, IsRequired = false)]
        private bool m_PublishZip;
        [ProtoMember(48, IsRequired = false)]
        private int m_HOF_PassingYards;
        [ProtoMember(49, IsRequired = false)]
        private int m_HOF_RushingYards;
        [ProtoMember(50, IsRequired = false)]
        private int m_HOF_ReceivingYards;
        [ProtoMember(51, IsRequired = false)]
        private int m_HOF_Catches;
        [ProtoMember(52, IsRequired = false)]
        private int m_HOF_Tackles;
        [ProtoMember(53, IsRequired = false)]
        private int m_HOF_Sacks;
        [ProtoMember(54, IsRequired = false)]
        private int m_HOF_Interceptions;
        [ProtoMember(55, IsRequired = false)]
        private int m_HOF_Points;
        [ProtoMember(56, IsRequired = false)]
        private int m_HOF_Pancakes;
        [ProtoMember(57, IsRequired = false)]
        private bool m_ArchiveHTML;
        [ProtoMember(58, IsRequired = false)]
        private bool m_ChangedFormat;
        [ProtoMember(59, IsRequired = false)]
        private bool m_Redraft;
        [ProtoMember(63, IsRequired = false)]
        private byte[] _LeagueBackgroundBytes;
        /// <summary>
        /// It has no ProtoMember tag, so protobuf saves leave it out. The tagged field above holds
        /// bytes instead.
        /// </summary>
        private Bitmap _LeagueBackground;
        [ProtoMember(64, IsRequired = false)]
        private bool _DisableInjuries;
        [ProtoMember(65, IsRequired = false)]
        private bool _DisablePlayDisplay;
        [ProtoMember(66, IsRequired = false)]
        private bool _DisableHTMLMenu;
        [ProtoMember(67, IsRequired = false)]
        private int m_HOF_PassTDs;
        [ProtoMember(68, IsRequired = false)]
        private int m_HOF_RushTDs;
        [ProtoMember(69, IsRequired = false)]
        private int m_HOF_RecTDs;
        [ProtoMember(70, IsRequired = false)]
        private int m_HOF_FGM;
        [ProtoMember(71, IsRequired = false)]
        private int m_HOF_XPM;
        [ProtoMember(72, IsRequired = false)]
        private int m_HOF_PuntsInside20;
        [ProtoMember(74, IsRequired = false)]
        private bool _DisableHiddenScores;
        [ProtoMember(75, IsRequired = false)]
        private bool _DisallowTeamsExceedCapForExtensions;
        [ProtoMember(76, IsRequired = false)]
        private int _PenaltyForDroppingPlayer;
        [ProtoMember(77, IsRequired = false)]
        private Enums.OvertimeFormat _LeagueOvertimeFormat;
        [ProtoMember(78, IsRequired = false)]
        private Enums.OvertimeFormat _LeaguePlayoffOvertimeFormat;
        [ProtoMember(79, IsRequired = false)]
        private Top10Records _LeagueTop10Records;
        [ProtoMember(81, IsRequired = false)]
        private string _LeagueNewspaperName;
        [ProtoMember(82, IsRequired = false)]
        private int _TradeDeadlineWeek;
        [ProtoMember(84, IsRequired = false)]
        private string _ChampionshipGameName;
        [ProtoMember(85, IsRequired = false)]
        private bool _DisableCustomPlaybooks;
        [ProtoMember(86, IsRequired = false)]
        private Team _NFCProBowlTeam;
        [ProtoMember(87, IsRequired = false)]
        private Team _AFCProBowlTeam;
        [ProtoMember(88, IsRequired = false)]
        private Enums.RatingMethod _PlayerRatingMethod;
        [ProtoMember(89, IsRequired = false)]
        private bool _ReseedPlayoffs;
        [ProtoMember(90, IsRequired = false)]
        private Enums.PlayerImportType _PlayerImportType;
        [ProtoMember(91, IsRequired = false)]
        private double m_MaxSalaryDraft;
        [ProtoMember(92,IsRequired=false)]
        private int? _NumberOfPreseasonGames;
        [ProtoMember(94, IsRequired = false)]
        private bool _DisableChampionshipGame;
        [ProtoMember(95, IsRequired = false)]
        private string _CustomCSS;
        [ProtoMember(96, IsRequired = false)]
        private string _PlayerBubbleText;
        [ProtoMember(97, IsRequired = false)]
        private string _ForumLink;
        [ProtoMember(98, IsRequired = false)]
        private bool _EnableStrictCap;
        [ProtoMember(107, IsRequired = false)]
        private int m_RushingModifier;
        [ProtoMember(108, IsRequired = false)]
        private int m_PassingModifier;
        [ProtoMember(112, IsRequired = false)]
        private bool m_UnlockDepthChart;
        [ProtoMember(113, IsRequired = false)]
        private bool m_NewXPRules;
        [ProtoMember(114, IsRequired = false)]
        private int lastcoachid;

        [ProtoMember(120, IsRequired = false)]
        private int _PlayoffRound;

        /// <summary>
        /// Created empty with the object. In a league from CreateLeague its order matches team ids,
        /// 1 first.
        /// </summary>
        [ProtoMember(121, IsRequired = false)]
        private List<Team> teams = new List<Team>();
        [ProtoMember(122, IsRequired = false)]
        private List<Conference> conferences = new List<Conference>();
        /// <summary>
        /// One Schedule per season, appended in order. Schedule() returns the last one as the
        /// current season.
        /// </summary>
        [ProtoMember(123, IsRequired = false)]
        private List<Schedule> seasons = new List<Schedule>();
        [ProtoMember(124, IsRequired = false)]
        private int weekcount;
        /// <summary>
        /// A new league starts with a 200,000,000 cap. The maximum and minimum salaries below also
        /// start from set values.
        /// </summary>
        [ProtoMember(125, IsRequired = false)]
        private double m_SalaryCap = 200000000;
        [ProtoMember(126, IsRequired = false)]
        private double m_MaximumSalary = 20000000;
        [ProtoMember(127, IsRequired = false)]
        private double m_MinimumSalary = 500000;
        [ProtoMember(128, IsRequired = false)]
        private bool m_UsePersonalities = true;
        /// <summary>
        /// CreateLeague fills it with four generated players per team, all with TeamID 0.
        /// </summary>
        [ProtoMember(129, IsRequired = false)]
        private List<Player> freeagents = new List<Player>();
        /// <summary>
        /// Group format writes each message between start and end tags instead of with a length
        /// prefix. Changing it would stop older data from reading.
        /// </summary>
        [ProtoMember(130, IsRequired = false, DataFormat = DataFormat.Group)]
        private List<NewsMessage> newsarticles = new List<NewsMessage>();
        [ProtoMember(131, IsRequired = false)]
        private List<Player> retiredplayers = new List<Player>();
        /// <summary>
        /// SetDraftablePlayersList can replace this list, even with null, and AllPlayers treats
        /// null as empty.
        /// </summary>
        [ProtoMember(132, IsRequired = false)]
        private List<Player> draftableplayers = new List<Player>();

        /// <summary>
        /// The team counts of each conference's divisions in the layouts that the schedule
        /// templates serve, with the games per team each template plays.
        /// </summary>
        public static readonly Dictionary<string, int[][]> Layouts = new Dictionary<string, int[][]>
        {
            { "18 teams, 14 games", new[] { new[] { 4, 5 }, new[] { 4, 5 }, new[] { 14 } } },
            { "18 teams, 16 games", new[] { new[] { 4, 5 }, new[] { 4, 5 }, new[] { 16 } } },
            { "25 teams, 14 games", new[] { new[] { 4, 4, 4, 4 }, new[] { 5, 4 }, new[] { 14 } } },
            { "28 teams, 14 games", new[] { new[] { 5, 5, 4 }, new[] { 5, 4, 5 }, new[] { 14 } } },
            { "28 teams, 16 games", new[] { new[] { 5, 5, 4 }, new[] { 5, 4, 5 }, new[] { 16 } } },
            { "31 teams, 16 games", new[] { new[] { 5, 5, 5 }, new[] { 6, 5, 5 }, new[] { 16 } } },
            { "36 teams, 18 games", new[] { new[] { 6, 6, 6 }, new[] { 6, 6, 6 }, new[] { 18 } } },
        };

        /// <summary>
        /// 36 names, one per team id up to the largest layout of 36 teams. Team N takes
        /// Cities[N-1], so a layout with more teams would index past the end. Each name has at
        /// least three letters, which the abbreviation needs.
        /// </summary>
        private static readonly string[] Cities =
        {
            "Ashford", "Brookville", "Cedar Falls", "Dunmore", "Eastport", "Fairview", "Glenwood", "Harbor City",
            "Ironton", "Jasper", "Kingsley", "Lakeside", "Millbrook", "Northgate", "Oakridge", "Pinehurst", "Queensbury",
            "Riverton", "Stonebridge", "Twin Oaks", "Union City", "Vale", "Westfield", "Yorktown", "Zephyr Hills",
            "Bayside", "Clearwater", "Dover", "Elmhurst", "Franklin", "Greenville", "Hillcrest", "Ivy Bend", "Juniper",
            "Kent", "Lowell"
        };
        /// <summary>
        /// Twelve mascots, reused in turn by id: team 13 gets "Bears" again, like team 1.
        /// </summary>
        private static readonly string[] Mascots =
        {
            "Bears", "Hawks", "Wolves", "Bulls", "Eagles", "Lions", "Rams", "Sharks", "Storm", "Titans", "Vipers", "Comets"
        };

        /// <summary>
        /// Starts a new league in one of the Layouts and makes it the session's league: two
        /// conferences of divisions, teams with full rosters of generated players (team 1 run by
        /// the user, the rest by the computer), and the first season's schedule.
        /// </summary>
        public static League CreateLeague(string layout)
        {
            // Throws KeyNotFoundException for a name not in Layouts. sizes[0] and sizes[1] give
            // each conference's division sizes, and sizes[2][0] gives the games per team.
            var sizes = Layouts[layout];
            // The first season is numbered by today's calendar year. The draft has seven rounds,
            // and the salary engine is on.
            var league = new League { leaguename = "League", currentseason = DateTime.Today.Year, m_DraftRounds = 7, m_UseSalaryEngine = true };
            // The session points at this league before any team or player exists, and it stays
            // pointed at it while the league is being filled.
            Competition.GameSession = league;
            // Always exactly two conferences. The third array of a layout holds the game count,
            // not a conference.
            for (int c = 0; c < 2; c++)
            {
                var conference = new Conference { ConferenceName = "Conference " + (c + 1) };
                league.conferences.Add(conference);
                for (int d = 0; d < sizes[c].Length; d++)
                {
                    // Names come out as "Conference 1 Division 2". Teams store these strings
                    // rather than object references, so renaming a division later leaves its
                    // teams' Division values unchanged.
                    var division = new Division { DivisionName = conference.ConferenceName + " Division " + (d + 1), ConferenceName = conference.ConferenceName };
                    conference.Divs.Add(division);
                    for (int t = 0; t < sizes[c][d]; t++)
                    {
                        // Ids run on across both conferences. In "18 teams, 14 games", conference
                        // 1's divisions take ids 1–4 and 5–9, and conference 2 takes 10–18.
                        int id = league.teams.Count + 1;
                        // Only team 1 is run by the user. The abbreviation is the city's first
                        // three letters plus the id, so Ashford with id 1 becomes "ASH1" and
                        // Dunmore with id 4 becomes "DUN4". Every team gets the layout's game
                        // count.
                        var team = new Team
                        {
                            TeamID = id, City = Cities[id - 1], Mascot = Mascots[(id - 1) % Mascots.Length],
                            Abbreviation = Cities[id - 1].Substring(0, 3).ToUpperInvariant() + id,
                            Conference = conference.ConferenceName, Division = division.DivisionName,
                            GamesPerSeason = sizes[2][0], CPURun = id != 1,
                            ActiveGamePlan = new GamePlan(), Playbook = Play.DefaultPlaybook(), Records = new Records(),
                            SeasonStats = new PlayerStats(league.currentseason), PlayoffStats = new PlayerStats(league.currentseason)
                        };
                        // Each Position value gets Draft.PositionMinimum players, so a roster's
                        // size is the sum of those minimums.
                        foreach (Enums.Position position in Enum.GetValues(typeof(Enums.Position)))
                            for (int n = 0; n < FantasyFootball.Draft.PositionMinimum(position); n++)
                            {
                                // The initializer sets Position and TeamID before
                                // GetNegotiatedSalary runs, so the salary is worked out for a
                                // player who already has them.
                                var player = new Player("Roster", league.currentseason) { Position = position, TeamID = id, ContractYears = ArrayFactory.RandomInt(1, 4) };
                                player.Salary = Player.GetNegotiatedSalary(player, false);
                                team.Players.Add(player);
                            }
                        // The team joins the list only after its roster is filled. That raises
                        // teams.Count, so the next id computed from Count + 1 stays unique.
                        league.teams.Add(team);
                    }
                }
            }
            // Built only after every team exists. Being the only schedule, it becomes the current
            // one.
            league.seasons.Add(new Schedule(league.currentseason, league));
            // The league opens on the first free agency day, with a pool of free agents.
            league.state = Enums.LeagueState.FreeAgencyDay1;
            // Four free agents per team: 28 teams make 112.
            for (int n = 0; n < league.teams.Count * 4; n++)
            {
                // TeamID 0 belongs to no team, since team ids start at 1.
                var agent = new Player("Free Agent", league.currentseason) { TeamID = 0 };
                agent.Salary = Player.GetNegotiatedSalary(agent, false);
                league.freeagents.Add(agent);
            }
            return league;
        }

        /// <summary>
        /// Pre-increment, so the first call on a new league returns 1 and no id repeats while the
        /// counter is saved with the league.
        /// </summary>
        public int NewPlayerID() => ++lastplayerid;
        public int NewGameID() => ++lastgameid;

        /// <summary>
        /// Returns the league's own list, not a copy, so adding or removing teams through it
        /// changes the league.
        /// </summary>
        public List<Team> Teams() => teams;
        public IEnumerable<Team> GetTeams() => Teams();

        /// <summary>The team with this id, or null.</summary>
        public Team GetTeam(int teamId) => teams.FirstOrDefault(t => t.TeamID == teamId);

        public List<Conference> GetConferences() => conferences;
        /// <summary>
        /// Forwards to GetConferences and returns the same live list.
        /// </summary>
        public List<Conference> ofb() => GetConferences();
        public List<Conference> Confs => GetConferences();

        public int CurrentSeason() => currentseason;
        /// <summary>
        /// Stores the season with no checks. Stats later created by ResetStatistics are stamped
        /// with this value.
        /// </summary>
        public void CurrentSeason(int season) => currentseason = season;

        /// <summary>Every season's schedule, oldest first.</summary>
        public List<Schedule> LeagueSeasons() => seasons;

        /// <summary>The current season's schedule.</summary>
        public Schedule Schedule() => seasons.LastOrDefault();

        /// <summary>The number of weeks of the schedule built last.</summary>
        public int GetWeekCount() => weekcount;
        /// <summary>
        /// Stored as given. Nothing here derives it from the schedule.
        /// </summary>
        public void SetWeekCount(int weeks) => weekcount = weeks;

        public Enums.LeagueState GetLeagueState() => state;
        /// <summary>
        /// Sets the state with no check on which state came before.
        /// </summary>
        public void SetLeagueState(Enums.LeagueState leagueState) => state = leagueState;

        /// <summary>
        /// These four forward to CurrentSeason, SetLeagueState and GetTeam and give the same
        /// results.
        /// </summary>
        public int oiu() => CurrentSeason();
        public int GetLeagueYear() => CurrentSeason();
        public void ojo(Enums.LeagueState leagueState) => SetLeagueState(leagueState);
        public Team oha(int teamId) => GetTeam(teamId);

        /// <summary>The free-agent pool.</summary>
        public List<Player> FreeAgents() => freeagents;
        /// <summary>
        /// Returns the free-agent list itself, the same one FreeAgents gives, not rostered players.
        /// </summary>
        public List<Player> GetPlayers() => FreeAgents();

        /// <summary>The league's news; never null.</summary>
        public List<NewsMessage> NewsArticles() => newsarticles;
        public List<NewsMessage> GetNewsMessages() => NewsArticles();
        /// <summary>
        /// Another route to the same news list.
        /// </summary>
        public List<NewsMessage> nzo() => NewsArticles();

        /// <summary>
        /// Live list. Retired players appear in neither Players nor AllPlayers.
        /// </summary>
        public List<Player> RetiredPlayers() => retiredplayers;
        public List<Player> DraftablePlayers() => draftableplayers;
        /// <summary>
        /// Replaces the reference outright rather than copying. Later changes to the passed list
        /// show up in the league.
        /// </summary>
        public void SetDraftablePlayersList(List<Player> players) => draftableplayers = players;
        /// <summary>
        /// Seven for a league made by CreateLeague.
        /// </summary>
        public int NumberOfDraftRounds() => m_DraftRounds;
        /// <summary>
        /// Stores the draft as the current one, replacing any earlier draft.
        /// </summary>
        public void Draft(Draft draft) => m_CurrentDraft = draft;
        public Enums.RatingMethod RatingMethod() => _PlayerRatingMethod;
        public Enums.PlayerImportType PlayerImportType() => _PlayerImportType;

        public double SalaryCap() => m_SalaryCap;
        public double MaximumSalary() => m_MaximumSalary;
        /// <summary>
        /// Same value as MaximumSalary.
        /// </summary>
        public double Player_GetMaximumSalary() => MaximumSalary();

        /// <summary>The least a player may be paid: the league minimum, more with each season played, up to ten.</summary>
        public double MinimumSalary(Player player) => m_MinimumSalary * (1 + 0.1 * Math.Min(10, player.Experience));
        /// <summary>
        /// Same as MinimumSalary. With a 500,000 minimum, 3 seasons give 500,000 × 1.3 = 650,000,
        /// and 12 seasons are capped at 10 for 500,000 × 2.0 = 1,000,000.
        /// </summary>
        public double Player_GetMinimumSalary(Player player) => MinimumSalary(player);

        /// <summary>Whether players' personalities (morale, money, security) play a part.</summary>
        public bool UsePersonalities() => m_UsePersonalities;
        /// <summary>
        /// All three forward to UsePersonalities, which is true in a new league because of the
        /// field's initializer.
        /// </summary>
        public bool PersonalitiesEnabled() => UsePersonalities();
        public bool oja() => UsePersonalities();
        public bool IsSuperstarDifficulty() => UsePersonalities();

        /// <summary>The computer's trade and waiver lists of the season; not saved.</summary>
        private List<Player> aitradelist, aiwaiverlist;

        public bool IsDireWolves() => NeedsLeagueID();
        public void SetDireWolves(Guid key) => SetLeagueID(key);
        /// <summary>
        /// Keeps the passed list itself, so later changes to it show here.
        /// </summary>
        public void SetAITradeList(List<Player> players) => aitradelist = players;
        public void SetAIWaiverList(List<Player> players) => aiwaiverlist = players;

        /// <summary>Sets the most recent week processed of the season: 0 before its first week.</summary>
        public void Season(int week) => mostrecentweekprocessed = week;

        /// <summary>Whether players have contracts that run out and are renewed.</summary>
        public bool UsesContracts() => m_UseSalaryEngine;

        /// <summary>The players under contract: every team's roster.</summary>
        public IEnumerable<Player> PlayersForSale() => Players;

        /// <summary>
        /// Gives the teams and their players empty statistics for the current season, playoffs
        /// included, and zeroes the schedule's league-wide totals too when counters is set.
        /// </summary>
        public void ResetStatistics(bool counters)
        {
            // Team stats are stamped with the current season and tagged with the team's id.
            foreach (var team in teams)
            {
                team.SeasonStats = new PlayerStats(currentseason) { Team = team.TeamID };
                team.PlayoffStats = new PlayerStats(currentseason) { Team = team.TeamID };
            }
            // Players builds a fresh list from the rosters, so only rostered players are reset.
            // Free agents and the draft class keep their statistics.
            foreach (var player in Players)
            {
                player.SeasonStats = new PlayerStats(currentseason) { Team = player.TeamID };
                player.PlayoffStats = new PlayerStats(currentseason) { Team = player.TeamID };
            }
            // The league-wide counters are zeroed only on request. Per-team and per-player stats
            // are replaced either way.
            if (counters)
                ResetStatisticCounters();
        }

        /// <summary>Whether career statistics reach one of the league's Hall of Fame marks; a mark of 0 is not set.</summary>
        public bool ReachesHallOfFameMark(PlayerStats career)
        {
            // Pairs laid out as mark then career value, so index 2i holds a mark and 2i+1 the
            // matching statistic. Adding a category means adding both, in that order.
            var marks = new[]
            {
                m_HOF_PassingYards, career.PassingYards, m_HOF_RushingYards, career.RushingYards, m_HOF_ReceivingYards, career.ReceivingYards,
                m_HOF_Catches, career.Catches, m_HOF_Tackles, career.Tackles, m_HOF_Sacks, career.Sacks, m_HOF_Interceptions, career.Interceptions,
                m_HOF_Pancakes, career.Pancakes, m_HOF_PassTDs, career.PassingTouchdowns, m_HOF_RushTDs, career.RushingTouchdowns,
                m_HOF_RecTDs, career.ReceivingTouchdowns, m_HOF_FGM, career.FGMade, m_HOF_XPM, career.XPMade, m_HOF_PuntsInside20, career.PuntsInside20
            };
            // A mark of 0 never counts, and any single category reaching its mark is enough. With
            // m_HOF_Sacks at 100 and 105 career sacks, the result is true. With every mark at 0,
            // it is false.
            return Enumerable.Range(0, marks.Length / 2).Any(i => marks[2 * i] > 0 && marks[2 * i + 1] >= marks[2 * i]);
        }
        /// <summary>The players on the teams' rosters.</summary>
        public List<Player> Players => teams.SelectMany(t => t.Players).ToList();

        /// <summary>Every player but the retired: on rosters, free agents and the draft class.</summary>
        public IEnumerable<Player> AllPlayers() => Players.Concat(freeagents).Concat(draftableplayers ?? new List<Player>());

        /// <summary>The players under contract with a team, the injured among them.</summary>
        public IEnumerable<Player> InjuredContractStatus() => Players;

        /// <summary>The players in the last season of their contract: free agents when it ends.</summary>
        public IEnumerable<Player> FreeAgentContractStatus() => Players.Where(p => p.ContractYears <= 1);
    }
}
