/*
 * Builds one fixed 18-week regular season by hand; no pairing is computed. The method reads three
 * divisions from each of the first two conferences of the current game session. It then appends 18
 * games per week, 324 in all, and picks each team by a division and a number from 1 to 6. Year,
 * the game list, a nine-slot playoff array and four CFC lists are reset before the first
 * conference lookup. After the last week block, the league and the week count 18 go to
 * PopulateData.
 */
using System.Collections.Generic;
using System.Data.OleDb;

namespace FantasyFootball
{
    #region SCHEDULE DATA STRUCTURES

    public sealed partial class Schedule
    {
        #region CUSTOM METHODS

        /// <summary>
        /// Rebuilds the season for dYear from a literal table: every game is written out with its
        /// two teams and its week. The session must hold at least two conferences, each with at
        /// least three divisions. With fewer, the indexing in the setup steps throws before any
        /// game is added. dLeague is not read until the closing PopulateData call.
        /// </summary>
        private void BuildSchedule2(int dYear, League dLeague)
        {
            // Year, Games, PlayoffGames and the four CFC lists are all reset before the conference
            // lookups. If a lookup throws, they stay reset and no game has been added.
            Year = dYear;
            // A new empty list is assigned on every call. Whatever this field held from an earlier
            // build is dropped rather than appended to.
            Games = new List<Game>();
            // Nine playoff slots are created up front, and this method fills none of them; only
            // regular-season games are written here. The cast needs the returned array's runtime
            // type to be Game[] or an array of a Game subtype; any other array type throws
            // InvalidCastException at this cast.
            PlayoffGames = (Game[])ArrayFactory.GetObjectsArray(9, typeof(Game));

            // These four CFC lists start empty, and no step in this method adds to them, so they
            // still have Count 0 when the method returns.
            CFCCupGamesPerWeek  = new List<int>();
            CFCQuarterFinals    = new List<int>();
            CFCSemiFinals       = new List<int>();
            CFCFinal            = new List<int>();

            // GetConferences() is indexed at 0 here and at 1 for the EC side; those two
            // conferences supply every team in the season. Each conference's divisions are read
            // once and kept in locals. The 648 team lookups below (two per game) reuse these
            // references instead of asking the session again.
            var WA = Competition.GameSession.GetConferences()[0].GetDivisions();

            // Indices 0, 1 and 2 map to WA_Div_1, WA_Div_2 and WA_Div_3. Example:
            // GetTeamByDivAndName(WA_Div_2, 3) in the first fixture of week 1 resolves against
            // WA[1], the division at index 1 of conference 0.
            var WA_Div_1        = WA[0];
            var WA_Div_2        = WA[1];
            // Only indices 0 to 2 are read. Any further division in conference 0 gets no games in
            // this schedule.
            var WA_Div_3        = WA[2];

            // GetConferences() is called a second time for conference 1. If the session holds only
            // one conference, the [1] index throws here, after the WA divisions have already been
            // read.
            var EC = Competition.GameSession.GetConferences()[1].GetDivisions();

            // Same mapping as the WA side, index 0 to EC_Div_1. Example: EC_Div_3 is EC[2], so the
            // week 1 pairing of EC_Div_3 numbers 5 and 6 draws both teams from conference 1,
            // division index 2.
            var EC_Div_1          = EC[0];
            var EC_Div_2          = EC[1];
            // As on the WA side, a fourth or later EC division is never read and gets no games.
            var EC_Div_3          = EC[2];

            //WEEK 1
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 3), GetTeamByDivAndName(EC_Div_2, 5), Enums.GameType.RegularSeason, 1));
            // Week 1 holds 18 games, adds 1 to 18 in call order. It names each of the 36 team
            // slots (six numbers in each of six divisions) exactly once, so no slot is left out or
            // used twice this week. The fourth Game argument is the only thing that ties a game to
            // its week; the //WEEK heading and the block position are not stored. WA_Div_1 team 1
            // meets EC_Div_3 team 4 in this block.
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 5), GetTeamByDivAndName(EC_Div_3, 6), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 2), GetTeamByDivAndName(EC_Div_2, 3), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 4), GetTeamByDivAndName(EC_Div_1, 4), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 6), GetTeamByDivAndName(WA_Div_1, 4), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 6), GetTeamByDivAndName(WA_Div_3, 5), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 1), GetTeamByDivAndName(WA_Div_1, 3), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 3), GetTeamByDivAndName(EC_Div_2, 6), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 2), GetTeamByDivAndName(WA_Div_3, 1), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 4), GetTeamByDivAndName(WA_Div_1, 2), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 3), GetTeamByDivAndName(WA_Div_2, 1), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 1), GetTeamByDivAndName(WA_Div_1, 5), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 5), GetTeamByDivAndName(EC_Div_1, 5), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 1), GetTeamByDivAndName(EC_Div_3, 4), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 3), GetTeamByDivAndName(EC_Div_1, 1), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 6), GetTeamByDivAndName(EC_Div_2, 2), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 2), GetTeamByDivAndName(WA_Div_2, 6), Enums.GameType.RegularSeason, 1));
            // Week 1 has five division games: EC_Div_3 5 and 6, WA_Div_3 6 and 5, EC_Div_1 3 and
            // 1, WA_Div_2 2 and 6, and this one, WA_Div_3 2 and 4. WA_Div_3 is the only division
            // with two such games this week.
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 2), GetTeamByDivAndName(WA_Div_3, 4), Enums.GameType.RegularSeason, 1));

            //WEEK 2
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 4), GetTeamByDivAndName(WA_Div_1, 6), Enums.GameType.RegularSeason, 2));
            // Week 2, adds 19 to 36, 18 games. As in week 1, each of the 36 slots appears once.
            // WA_Div_1 team 1 is passed as the second team this time, against EC_Div_2 team 2.
            // Swapping the first two Game arguments changes which team is passed first but leaves
            // the week and game type as they are.
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 1), GetTeamByDivAndName(WA_Div_2, 3), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 5), GetTeamByDivAndName(EC_Div_3, 6), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 2), GetTeamByDivAndName(EC_Div_3, 5), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 4), GetTeamByDivAndName(EC_Div_3, 1), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 1), GetTeamByDivAndName(WA_Div_2, 4), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 2), GetTeamByDivAndName(WA_Div_1, 1), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 6), GetTeamByDivAndName(EC_Div_1, 3), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 2), GetTeamByDivAndName(EC_Div_1, 6), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 4), GetTeamByDivAndName(WA_Div_3, 3), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 5), GetTeamByDivAndName(EC_Div_3, 3), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 3), GetTeamByDivAndName(EC_Div_2, 4), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 5), GetTeamByDivAndName(WA_Div_2, 2), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 4), GetTeamByDivAndName(WA_Div_3, 6), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 5), GetTeamByDivAndName(EC_Div_2, 1), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 3), GetTeamByDivAndName(EC_Div_1, 2), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 6), GetTeamByDivAndName(WA_Div_2, 5), Enums.GameType.RegularSeason, 2));
            // Week 2 has four division games: WA_Div_2 1 and 3, EC_Div_3 4 and 1, EC_Div_2 3 and
            // 4, and this one. That is one fewer than week 1, so the number of division games is
            // not the same in every week.
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 1), GetTeamByDivAndName(WA_Div_3, 2), Enums.GameType.RegularSeason, 2));

            //WEEK 3
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 1), GetTeamByDivAndName(EC_Div_2, 2), Enums.GameType.RegularSeason, 3));
            // Week 3, adds 37 to 54. WA_Div_1 team 1 faces WA_Div_3 team 4, a game inside
            // conference 0 but across divisions. The block also holds division games such as
            // WA_Div_1 5 and 2 and WA_Div_2 4 and 6. One week mixes division, conference and
            // inter-conference pairings rather than grouping them.
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 5), GetTeamByDivAndName(EC_Div_2, 5), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 3), GetTeamByDivAndName(EC_Div_2, 4), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 6), GetTeamByDivAndName(EC_Div_3, 2), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 3), GetTeamByDivAndName(EC_Div_1, 4), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 1), GetTeamByDivAndName(WA_Div_1, 4), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 3), GetTeamByDivAndName(WA_Div_2, 1), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 2), GetTeamByDivAndName(WA_Div_3, 5), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 6), GetTeamByDivAndName(EC_Div_2, 3), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 6), GetTeamByDivAndName(EC_Div_3, 4), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 2), GetTeamByDivAndName(EC_Div_2, 6), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 6), GetTeamByDivAndName(WA_Div_3, 1), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 3), GetTeamByDivAndName(EC_Div_1, 5), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 5), GetTeamByDivAndName(WA_Div_1, 2), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 4), GetTeamByDivAndName(WA_Div_2, 6), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 5), GetTeamByDivAndName(EC_Div_1, 1), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 1), GetTeamByDivAndName(WA_Div_3, 4), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 2), GetTeamByDivAndName(WA_Div_1, 3), Enums.GameType.RegularSeason, 3));

            //WEEK 4
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 5), GetTeamByDivAndName(WA_Div_2, 4), Enums.GameType.RegularSeason, 4));
            // Week 4, adds 55 to 72. WA_Div_1 team 1 is the second team against WA_Div_3 team 1.
            // Every fixture in this block passes 4 as its week. A line copied from another block
            // and left with its old number would place that game in the other week.
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 6), GetTeamByDivAndName(EC_Div_3, 5), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 2), GetTeamByDivAndName(EC_Div_3, 6), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 1), GetTeamByDivAndName(WA_Div_1, 5), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 4), GetTeamByDivAndName(WA_Div_1, 2), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 4), GetTeamByDivAndName(WA_Div_2, 3), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 1), GetTeamByDivAndName(WA_Div_1, 1), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 2), GetTeamByDivAndName(EC_Div_2, 1), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 6), GetTeamByDivAndName(WA_Div_3, 6), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 3), GetTeamByDivAndName(WA_Div_1, 6), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 5), GetTeamByDivAndName(WA_Div_2, 2), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 5), GetTeamByDivAndName(WA_Div_3, 2), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 1), GetTeamByDivAndName(WA_Div_2, 5), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 4), GetTeamByDivAndName(EC_Div_1, 2), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 4), GetTeamByDivAndName(EC_Div_3, 3), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 3), GetTeamByDivAndName(WA_Div_3, 3), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 6), GetTeamByDivAndName(EC_Div_1, 3), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 4), GetTeamByDivAndName(EC_Div_3, 1), Enums.GameType.RegularSeason, 4));

            //WEEK 5
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 3), GetTeamByDivAndName(EC_Div_2, 5), Enums.GameType.RegularSeason, 5));
            // Week 5, adds 73 to 90. WA_Div_1 team 1 plays its first division opponent, WA_Div_1
            // team 3. In weeks 1 to 4 it met teams from EC_Div_3, EC_Div_2 and WA_Div_3. The only
            // other division game this week is WA_Div_2 2 and 1; no EC division plays inside
            // itself in week 5.
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 2), GetTeamByDivAndName(WA_Div_1, 4), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 5), GetTeamByDivAndName(EC_Div_1, 4), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 2), GetTeamByDivAndName(EC_Div_3, 2), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 3), GetTeamByDivAndName(EC_Div_2, 4), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 1), GetTeamByDivAndName(EC_Div_1, 6), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 3), GetTeamByDivAndName(WA_Div_3, 3), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 6), GetTeamByDivAndName(WA_Div_3, 5), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 6), GetTeamByDivAndName(EC_Div_2, 3), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 2), GetTeamByDivAndName(EC_Div_2, 2), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 2), GetTeamByDivAndName(WA_Div_2, 1), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 5), GetTeamByDivAndName(WA_Div_2, 6), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 6), GetTeamByDivAndName(WA_Div_3, 4), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 5), GetTeamByDivAndName(EC_Div_1, 5), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 1), GetTeamByDivAndName(WA_Div_3, 1), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 4), GetTeamByDivAndName(EC_Div_2, 6), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 1), GetTeamByDivAndName(WA_Div_1, 3), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 4), GetTeamByDivAndName(EC_Div_1, 1), Enums.GameType.RegularSeason, 5));

            //WEEK 6
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 6), GetTeamByDivAndName(EC_Div_3, 5), Enums.GameType.RegularSeason, 6));
            // Week 6, adds 91 to 108. WA_Div_1 team 1 is second against WA_Div_3 team 5. WA_Div_1
            // team 6 meets team 4 of its own division here. It meets team 3 of that division in
            // week 4 and team 2 in week 17, so its division opponents change from week to week.
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 4), GetTeamByDivAndName(WA_Div_1, 2), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 4), GetTeamByDivAndName(WA_Div_2, 5), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 6), GetTeamByDivAndName(EC_Div_1, 2), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 3), GetTeamByDivAndName(EC_Div_3, 3), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 6), GetTeamByDivAndName(EC_Div_2, 1), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 2), GetTeamByDivAndName(EC_Div_1, 1), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 6), GetTeamByDivAndName(EC_Div_3, 4), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 2), GetTeamByDivAndName(WA_Div_3, 2), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 4), GetTeamByDivAndName(WA_Div_1, 6), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 3), GetTeamByDivAndName(WA_Div_2, 3), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 5), GetTeamByDivAndName(WA_Div_1, 5), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 4), GetTeamByDivAndName(WA_Div_2, 2), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 1), GetTeamByDivAndName(EC_Div_1, 3), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 5), GetTeamByDivAndName(WA_Div_1, 1), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 5), GetTeamByDivAndName(WA_Div_2, 4), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 3), GetTeamByDivAndName(EC_Div_3, 1), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 1), GetTeamByDivAndName(EC_Div_3, 6), Enums.GameType.RegularSeason, 6));

            //WEEK 7
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 1), GetTeamByDivAndName(WA_Div_1, 4), Enums.GameType.RegularSeason, 7));
            // Week 7, adds 109 to 126. The block opens with WA_Div_1 1 and 4, the second division
            // game for WA_Div_1 team 1 after team 3 in week 5. Other division pairs this week are
            // EC_Div_1 3 and 4, EC_Div_2 1 and 3, and WA_Div_2 4 and 1.
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 2), GetTeamByDivAndName(EC_Div_2, 4), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 3), GetTeamByDivAndName(WA_Div_2, 3), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 2), GetTeamByDivAndName(WA_Div_3, 6), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 2), GetTeamByDivAndName(EC_Div_1, 6), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 6), GetTeamByDivAndName(EC_Div_3, 2), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 3), GetTeamByDivAndName(EC_Div_1, 4), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 1), GetTeamByDivAndName(EC_Div_2, 3), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 1), GetTeamByDivAndName(WA_Div_3, 4), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 4), GetTeamByDivAndName(WA_Div_2, 1), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 5), GetTeamByDivAndName(WA_Div_3, 3), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 2), GetTeamByDivAndName(WA_Div_2, 6), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 4), GetTeamByDivAndName(EC_Div_1, 5), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 2), GetTeamByDivAndName(WA_Div_3, 1), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 5), GetTeamByDivAndName(EC_Div_2, 6), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 6), GetTeamByDivAndName(WA_Div_1, 3), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 5), GetTeamByDivAndName(EC_Div_2, 5), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 1), GetTeamByDivAndName(WA_Div_3, 5), Enums.GameType.RegularSeason, 7));

            //WEEK 8
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 2), GetTeamByDivAndName(WA_Div_1, 1), Enums.GameType.RegularSeason, 8));
            // Week 8, adds 127 to 144. WA_Div_1 team 1 is the second team against EC_Div_3 team 2.
            // Across weeks 1 to 8 it has met teams from every division except WA_Div_2 and
            // EC_Div_1.
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 3), GetTeamByDivAndName(WA_Div_2, 5), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 5), GetTeamByDivAndName(EC_Div_2, 2), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 6), GetTeamByDivAndName(WA_Div_1, 6), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 6), GetTeamByDivAndName(WA_Div_3, 2), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 1), GetTeamByDivAndName(EC_Div_1, 2), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 4), GetTeamByDivAndName(WA_Div_2, 6), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 4), GetTeamByDivAndName(EC_Div_1, 3), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 3), GetTeamByDivAndName(EC_Div_3, 3), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 6), GetTeamByDivAndName(EC_Div_3, 4), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 3), GetTeamByDivAndName(WA_Div_1, 2), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 5), GetTeamByDivAndName(WA_Div_1, 5), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 5), GetTeamByDivAndName(EC_Div_3, 6), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 1), GetTeamByDivAndName(EC_Div_3, 5), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 4), GetTeamByDivAndName(EC_Div_3, 1), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 4), GetTeamByDivAndName(WA_Div_2, 4), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 3), GetTeamByDivAndName(WA_Div_2, 2), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 1), GetTeamByDivAndName(EC_Div_1, 1), Enums.GameType.RegularSeason, 8));

            //WEEK 9
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 4), GetTeamByDivAndName(EC_Div_2, 4), Enums.GameType.RegularSeason, 9));
            // Week 9, adds 145 to 162; after this block 162 of the 324 regular-season games have
            // been added. WA_Div_1 team 1 meets EC_Div_1 team 6, its first opponent from that
            // division.
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 1), GetTeamByDivAndName(EC_Div_1, 6), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 3), GetTeamByDivAndName(WA_Div_3, 3), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 6), GetTeamByDivAndName(WA_Div_3, 6), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 2), GetTeamByDivAndName(WA_Div_2, 3), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 1), GetTeamByDivAndName(EC_Div_3, 2), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 5), GetTeamByDivAndName(EC_Div_3, 3), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 1), GetTeamByDivAndName(WA_Div_1, 3), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 2), GetTeamByDivAndName(EC_Div_2, 1), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 5), GetTeamByDivAndName(EC_Div_1, 4), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 6), GetTeamByDivAndName(WA_Div_1, 4), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 5), GetTeamByDivAndName(WA_Div_2, 1), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 4), GetTeamByDivAndName(EC_Div_2, 5), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 2), GetTeamByDivAndName(EC_Div_2, 6), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 6), GetTeamByDivAndName(WA_Div_3, 1), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 4), GetTeamByDivAndName(EC_Div_1, 5), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 2), GetTeamByDivAndName(EC_Div_2, 3), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 2), GetTeamByDivAndName(WA_Div_3, 5), Enums.GameType.RegularSeason, 9));

            //WEEK 10
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 3), GetTeamByDivAndName(EC_Div_1, 3), Enums.GameType.RegularSeason, 10));
            // Week 10, adds 163 to 180. WA_Div_1 team 1 is second against WA_Div_3 team 6. That is
            // its fourth WA_Div_3 opponent, after numbers 4, 1 and 5 in weeks 3, 4 and 6. The
            // block also pairs WA_Div_1 4 and 2 inside their division.
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 3), GetTeamByDivAndName(WA_Div_2, 5), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 2), GetTeamByDivAndName(EC_Div_3, 6), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 4), GetTeamByDivAndName(EC_Div_3, 5), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 6), GetTeamByDivAndName(EC_Div_3, 1), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 6), GetTeamByDivAndName(WA_Div_1, 1), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 1), GetTeamByDivAndName(WA_Div_1, 6), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 3), GetTeamByDivAndName(WA_Div_2, 2), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 2), GetTeamByDivAndName(WA_Div_3, 2), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 4), GetTeamByDivAndName(WA_Div_1, 2), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 3), GetTeamByDivAndName(WA_Div_2, 4), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 4), GetTeamByDivAndName(WA_Div_1, 5), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 1), GetTeamByDivAndName(EC_Div_1, 5), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 1), GetTeamByDivAndName(EC_Div_3, 4), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 5), GetTeamByDivAndName(EC_Div_1, 1), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 5), GetTeamByDivAndName(EC_Div_2, 2), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 3), GetTeamByDivAndName(WA_Div_2, 6), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 6), GetTeamByDivAndName(WA_Div_3, 4), Enums.GameType.RegularSeason, 10));

            //WEEK 11
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 5), GetTeamByDivAndName(WA_Div_3, 3), Enums.GameType.RegularSeason, 11));
            // Week 11, adds 181 to 198. WA_Div_1 team 1 plays EC_Div_2 team 1. It met EC_Div_2
            // team 2 in week 2 and meets team 3 in week 15, three different members of that
            // division over the season.
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 6), GetTeamByDivAndName(WA_Div_3, 5), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 2), GetTeamByDivAndName(WA_Div_2, 5), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 6), GetTeamByDivAndName(EC_Div_1, 2), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 3), GetTeamByDivAndName(EC_Div_3, 3), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 1), GetTeamByDivAndName(EC_Div_2, 1), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 4), GetTeamByDivAndName(WA_Div_2, 3), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 1), GetTeamByDivAndName(WA_Div_3, 6), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 2), GetTeamByDivAndName(EC_Div_2, 3), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 5), GetTeamByDivAndName(WA_Div_1, 3), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 1), GetTeamByDivAndName(WA_Div_1, 4), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 1), GetTeamByDivAndName(EC_Div_2, 6), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 6), GetTeamByDivAndName(EC_Div_1, 6), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 4), GetTeamByDivAndName(EC_Div_2, 5), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 2), GetTeamByDivAndName(WA_Div_2, 1), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 4), GetTeamByDivAndName(EC_Div_1, 4), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 2), GetTeamByDivAndName(EC_Div_3, 2), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 5), GetTeamByDivAndName(EC_Div_2, 4), Enums.GameType.RegularSeason, 11));

            //WEEK 12
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 1), GetTeamByDivAndName(WA_Div_3, 4), Enums.GameType.RegularSeason, 12));
            // Week 12, adds 199 to 216. WA_Div_1 team 1 is the second team against EC_Div_1 team
            // 2, its second and last EC_Div_1 opponent after team 6 in week 9. Every game in this
            // block passes 12 as its week.
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 3), GetTeamByDivAndName(WA_Div_2, 4), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 4), GetTeamByDivAndName(EC_Div_3, 4), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 6), GetTeamByDivAndName(WA_Div_1, 2), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 3), GetTeamByDivAndName(WA_Div_1, 5), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 6), GetTeamByDivAndName(EC_Div_3, 6), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 3), GetTeamByDivAndName(EC_Div_3, 5), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 1), GetTeamByDivAndName(EC_Div_3, 1), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 2), GetTeamByDivAndName(EC_Div_1, 1), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 4), GetTeamByDivAndName(EC_Div_2, 2), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 5), GetTeamByDivAndName(EC_Div_1, 3), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 2), GetTeamByDivAndName(WA_Div_1, 6), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 3), GetTeamByDivAndName(EC_Div_2, 6), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 3), GetTeamByDivAndName(WA_Div_2, 2), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 5), GetTeamByDivAndName(EC_Div_1, 5), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 4), GetTeamByDivAndName(WA_Div_2, 6), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 5), GetTeamByDivAndName(WA_Div_3, 1), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 2), GetTeamByDivAndName(WA_Div_1, 1), Enums.GameType.RegularSeason, 12));

            //WEEK 13
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 2), GetTeamByDivAndName(WA_Div_3, 6), Enums.GameType.RegularSeason, 13));
            // Week 13, adds 217 to 234. WA_Div_1 team 1 meets WA_Div_3 team 2, its fifth and last
            // WA_Div_3 opponent. Over the season it sees WA_Div_3 numbers 4, 1, 5, 6 and 2, but
            // never 3. EC_Div_1 1 and 6 also meet inside their division this week.
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 6), GetTeamByDivAndName(EC_Div_2, 1), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 5), GetTeamByDivAndName(EC_Div_3, 3), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 1), GetTeamByDivAndName(EC_Div_1, 2), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 4), GetTeamByDivAndName(WA_Div_2, 5), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 3), GetTeamByDivAndName(WA_Div_2, 2), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 4), GetTeamByDivAndName(WA_Div_3, 3), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 6), GetTeamByDivAndName(EC_Div_2, 3), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 1), GetTeamByDivAndName(WA_Div_3, 2), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 2), GetTeamByDivAndName(EC_Div_2, 4), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 6), GetTeamByDivAndName(EC_Div_3, 2), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 4), GetTeamByDivAndName(EC_Div_1, 4), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 5), GetTeamByDivAndName(WA_Div_1, 4), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 1), GetTeamByDivAndName(WA_Div_2, 1), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 6), GetTeamByDivAndName(WA_Div_3, 5), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 3), GetTeamByDivAndName(EC_Div_2, 5), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 1), GetTeamByDivAndName(EC_Div_1, 6), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 5), GetTeamByDivAndName(WA_Div_2, 3), Enums.GameType.RegularSeason, 13));

            //WEEK 14
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 5), GetTeamByDivAndName(EC_Div_3, 5), Enums.GameType.RegularSeason, 14));
            // Week 14, adds 235 to 252. WA_Div_1 team 1 is second against WA_Div_1 team 6, its
            // third division game. WA_Div_2 2 and 4 also meet inside their division this week.
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 2), GetTeamByDivAndName(EC_Div_3, 6), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 1), GetTeamByDivAndName(WA_Div_1, 2), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 3), GetTeamByDivAndName(EC_Div_3, 4), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 6), GetTeamByDivAndName(EC_Div_1, 1), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 3), GetTeamByDivAndName(EC_Div_2, 2), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 6), GetTeamByDivAndName(WA_Div_2, 6), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 2), GetTeamByDivAndName(EC_Div_1, 5), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 4), GetTeamByDivAndName(WA_Div_3, 4), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 3), GetTeamByDivAndName(EC_Div_1, 3), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 3), GetTeamByDivAndName(WA_Div_1, 5), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 4), GetTeamByDivAndName(WA_Div_3, 1), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 4), GetTeamByDivAndName(EC_Div_2, 6), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 1), GetTeamByDivAndName(WA_Div_1, 3), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 5), GetTeamByDivAndName(EC_Div_2, 5), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 6), GetTeamByDivAndName(WA_Div_1, 1), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 2), GetTeamByDivAndName(WA_Div_2, 4), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 2), GetTeamByDivAndName(EC_Div_3, 1), Enums.GameType.RegularSeason, 14));

            //WEEK 15
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 6), GetTeamByDivAndName(WA_Div_3, 6), Enums.GameType.RegularSeason, 15));
            // Week 15, adds 253 to 270. WA_Div_1 team 1 plays EC_Div_2 team 3. The block again
            // mixes kinds of pairing. EC_Div_3 4 and 3 and EC_Div_1 5 and 6 are division games,
            // while WA_Div_1 numbers 2 and 3 meet EC_Div_1 numbers 2 and 4.
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 4), GetTeamByDivAndName(EC_Div_3, 3), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 4), GetTeamByDivAndName(EC_Div_1, 3), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 1), GetTeamByDivAndName(WA_Div_1, 6), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 5), GetTeamByDivAndName(WA_Div_2, 2), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 6), GetTeamByDivAndName(WA_Div_3, 2), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 5), GetTeamByDivAndName(WA_Div_2, 5), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 2), GetTeamByDivAndName(EC_Div_1, 2), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 1), GetTeamByDivAndName(EC_Div_2, 3), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 3), GetTeamByDivAndName(EC_Div_1, 4), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 5), GetTeamByDivAndName(WA_Div_2, 1), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 1), GetTeamByDivAndName(EC_Div_2, 1), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 5), GetTeamByDivAndName(WA_Div_1, 4), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 6), GetTeamByDivAndName(EC_Div_3, 2), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 1), GetTeamByDivAndName(EC_Div_2, 4), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 5), GetTeamByDivAndName(EC_Div_1, 6), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 4), GetTeamByDivAndName(WA_Div_3, 3), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 2), GetTeamByDivAndName(WA_Div_2, 3), Enums.GameType.RegularSeason, 15));

            //WEEK 16
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 2), GetTeamByDivAndName(EC_Div_1, 1), Enums.GameType.RegularSeason, 16));
            // Week 16, adds 271 to 288. WA_Div_1 team 1 meets EC_Div_3 team 1. That is the third
            // EC_Div_3 team it plays, after numbers 4 and 2 in weeks 1 and 8; team 6 follows in
            // week 17.
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 3), GetTeamByDivAndName(WA_Div_3, 4), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 4), GetTeamByDivAndName(WA_Div_1, 3), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 6), GetTeamByDivAndName(EC_Div_2, 6), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 6), GetTeamByDivAndName(EC_Div_1, 5), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 1), GetTeamByDivAndName(WA_Div_2, 6), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 3), GetTeamByDivAndName(EC_Div_2, 2), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 2), GetTeamByDivAndName(EC_Div_2, 5), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 4), GetTeamByDivAndName(WA_Div_3, 5), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 5), GetTeamByDivAndName(EC_Div_3, 4), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 3), GetTeamByDivAndName(WA_Div_3, 1), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 3), GetTeamByDivAndName(WA_Div_2, 4), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 4), GetTeamByDivAndName(WA_Div_2, 1), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 1), GetTeamByDivAndName(EC_Div_3, 1), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 3), GetTeamByDivAndName(EC_Div_3, 5), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 6), GetTeamByDivAndName(EC_Div_3, 6), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 2), GetTeamByDivAndName(WA_Div_1, 5), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 2), GetTeamByDivAndName(WA_Div_1, 2), Enums.GameType.RegularSeason, 16));

            //WEEK 17
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 1), GetTeamByDivAndName(EC_Div_2, 3), Enums.GameType.RegularSeason, 17));
            // Week 17, adds 289 to 306. WA_Div_1 team 1 is second against EC_Div_3 team 6, its
            // fourth EC_Div_3 opponent out of 18 games.
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 4), GetTeamByDivAndName(WA_Div_2, 2), Enums.GameType.RegularSeason, 17));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 6), GetTeamByDivAndName(EC_Div_1, 2), Enums.GameType.RegularSeason, 17));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 6), GetTeamByDivAndName(WA_Div_1, 1), Enums.GameType.RegularSeason, 17));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 2), GetTeamByDivAndName(WA_Div_1, 6), Enums.GameType.RegularSeason, 17));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 1), GetTeamByDivAndName(WA_Div_3, 2), Enums.GameType.RegularSeason, 17));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 2), GetTeamByDivAndName(WA_Div_2, 5), Enums.GameType.RegularSeason, 17));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 5), GetTeamByDivAndName(WA_Div_2, 4), Enums.GameType.RegularSeason, 17));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 4), GetTeamByDivAndName(EC_Div_1, 4), Enums.GameType.RegularSeason, 17));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 5), GetTeamByDivAndName(EC_Div_2, 1), Enums.GameType.RegularSeason, 17));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 1), GetTeamByDivAndName(WA_Div_2, 3), Enums.GameType.RegularSeason, 17));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 6), GetTeamByDivAndName(WA_Div_3, 6), Enums.GameType.RegularSeason, 17));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 3), GetTeamByDivAndName(WA_Div_3, 3), Enums.GameType.RegularSeason, 17));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 5), GetTeamByDivAndName(EC_Div_1, 6), Enums.GameType.RegularSeason, 17));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 5), GetTeamByDivAndName(EC_Div_2, 4), Enums.GameType.RegularSeason, 17));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 1), GetTeamByDivAndName(EC_Div_3, 2), Enums.GameType.RegularSeason, 17));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 5), GetTeamByDivAndName(EC_Div_1, 3), Enums.GameType.RegularSeason, 17));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 4), GetTeamByDivAndName(EC_Div_3, 3), Enums.GameType.RegularSeason, 17));

            //WEEK 18
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 3), GetTeamByDivAndName(WA_Div_3, 1), Enums.GameType.RegularSeason, 18));
            // Week 18, adds 307 to 324, the last regular-season block. Like weeks 1 and 2, it
            // lists each of the 36 slots once. WA_Div_1 team 1 closes against WA_Div_1 team 2, its
            // fourth division game. Over the 18 weeks it has 18 different opponents and none from
            // WA_Div_2.
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 1), GetTeamByDivAndName(EC_Div_2, 6), Enums.GameType.RegularSeason, 18));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 3), GetTeamByDivAndName(WA_Div_1, 3), Enums.GameType.RegularSeason, 18));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 6), GetTeamByDivAndName(EC_Div_2, 5), Enums.GameType.RegularSeason, 18));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 3), GetTeamByDivAndName(WA_Div_3, 5), Enums.GameType.RegularSeason, 18));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 2), GetTeamByDivAndName(EC_Div_1, 5), Enums.GameType.RegularSeason, 18));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 4), GetTeamByDivAndName(WA_Div_1, 4), Enums.GameType.RegularSeason, 18));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 1), GetTeamByDivAndName(WA_Div_1, 2), Enums.GameType.RegularSeason, 18));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 6), GetTeamByDivAndName(WA_Div_2, 1), Enums.GameType.RegularSeason, 18));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 5), GetTeamByDivAndName(WA_Div_3, 4), Enums.GameType.RegularSeason, 18));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_3, 2), GetTeamByDivAndName(WA_Div_2, 6), Enums.GameType.RegularSeason, 18));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 2), GetTeamByDivAndName(EC_Div_2, 2), Enums.GameType.RegularSeason, 18));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_1, 3), GetTeamByDivAndName(EC_Div_3, 4), Enums.GameType.RegularSeason, 18));
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_2, 4), GetTeamByDivAndName(WA_Div_1, 5), Enums.GameType.RegularSeason, 18));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 1), GetTeamByDivAndName(EC_Div_3, 6), Enums.GameType.RegularSeason, 18));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_2, 3), GetTeamByDivAndName(EC_Div_3, 5), Enums.GameType.RegularSeason, 18));
            GetGames().Add(new Game(GetTeamByDivAndName(EC_Div_3, 2), GetTeamByDivAndName(EC_Div_1, 4), Enums.GameType.RegularSeason, 18));
            // This is the last fixture of week 18. The call after it passes 18 to PopulateData,
            // the same as the highest week number used above. A week 19 block would leave that
            // argument at 18 unless it is edited too. dLeague is passed on as received, with no
            // change made to it in this method.
            GetGames().Add(new Game(GetTeamByDivAndName(WA_Div_1, 6), GetTeamByDivAndName(EC_Div_1, 1), Enums.GameType.RegularSeason, 18));

            //End of schedule
            PopulateData(dLeague, 18);
        }
        #endregion
    }
    #endregion
}
