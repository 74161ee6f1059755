/*
 * Defines the enumerations that league, game, news and roster code switch on. Where an enum
 * declares aliases, the alias takes its target's number, so both names compare equal and save the
 * same.
 */
namespace FantasyFootball.Enums
{
    // Enum values are saved by number: new members go at the end, and aliases after the members
    // they alias.
    public enum Position { None, QB, RB, FB, WR, TE, T, G, C, DE, DT, LB, CB, FS, SS, K, P, S }

    /// <summary>
    /// Members are numbered in declaration order, so RegularSeason is 0 and TrainingCamps is 16.
    /// The five-day runs of free-agency states take consecutive numbers.
    /// </summary>
    public enum LeagueState
    {
        RegularSeason, Playoffs, EndOfYearAwards, StaffSigningWeek1,
        PreDraftFreeAgencyDay1, PreDraftFreeAgencyDay2, PreDraftFreeAgencyDay3, PreDraftFreeAgencyDay4, PreDraftFreeAgencyDay5,
        Scouting, Draft, FreeAgencyDay1, FreeAgencyDay2, FreeAgencyDay3, FreeAgencyDay4, FreeAgencyDay5, TrainingCamps
    }

    public enum GameType
    {
        RegularSeason, Playoffs, Preseason, Exhibition, ProBowl,
        /// <summary>
        /// PreSeason is 2, the same as Preseason. Normal, Regular, IntraConference and Away are all
        /// 0, so each equals RegularSeason.
        /// </summary>
        PreSeason = Preseason, Normal = RegularSeason, Regular = RegularSeason, IntraConference = RegularSeason, Away = RegularSeason
    }

    public enum PlayoffGameType { None, WildCard, DivisionChampionship, ConferenceChampionship, LeagueChampionship }

    /// <summary>
    /// Player1 is 0 like Home, and Player2 is 1 like Away.
    /// </summary>
    public enum KickoffTeam { Home, Away, Player1 = Home, Player2 = Away }

    /// <summary>
    /// Defer, FirstHalf and SecondHalf are 0, 1 and 2, sharing numbers with Battle, Kick and
    /// Receive.
    /// </summary>
    public enum KickoffKind { Battle, Kick, Receive, Defer = Battle, FirstHalf = Kick, SecondHalf = Receive }

    public enum OvertimeFormat { SuddenDeath, ModifiedSuddenDeath, UnlimitedExtraQuarters, OneExtraQuarter }

    public enum MessageType { Transaction, PlayerHistory, EMail }

    public enum MessageSubType { None, ContractExtension, FreeAgentSigning }

    public enum NewsMessageType { TeamNews, BigContract, BigExtension, Retirement }

    /// <summary>
    /// Each name in brackets is the placeholder text in news templates. FreeAgentContext builds the
    /// bracket from the member's ToString, so renaming a member breaks the match.
    /// </summary>
    public enum NewsMessagePlaceholder { PlayerName, Position, TeamName, Salary, Years }

    public enum RatingMethod { Absolute, Relative }

    public enum PlayerImportType { Generated, Historical }

    public enum LeagueType { Career, Franchise, Exhibition }

    public enum LeagueFormat { Standard }

    public enum Tempo { Normal }

    public enum StadiumType { Outdoor }

    public enum SchemeFocus { Balanced, Run, Pass }

    public enum LBRole { Balanced, RunSupport, Coverage }

    public enum DLRole { Balanced, RunSupport, PassRush }

    public enum PlayerTraits
    {
        None, Perceptive, BoxSafety, PressCorner, PowerRunner, SlotCorner, Thumper, PossessionWR, ReceivingTE,
        Centerfielder, Competitor, ShutDownCorner, SlotReceiver, GameManager
    }

    public enum Streaks { ConsecutiveCompletions, ConsecutivePassesNoInt }

    /// <summary>
    /// GetPlayCallingPreference gives ShortYardage and RedZone a blitz ratio of 60, Normal 30 and
    /// the rest 15, with 10 more for a run-focused defense.
    /// </summary>
    public enum ScenarioType { Normal, ShortYardage, LongYardage, RedZone, TwoMinute }

    public enum RecordType { Game, Playoff }
}
