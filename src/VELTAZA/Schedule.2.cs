/*
 * Builds one fixed regular season for a Schedule from a written-out table, with no loop or random
 * choice. GenerateSchedule2 first passes the year and fresh empty collections to the reset calls.
 * It then takes six divisions by position from Competition.GameSession and appends 224 Game
 * objects through qqb(), 14 for each week from 1 to 16. Teams are chosen by qox from a division
 * and a small index, so the result depends on how the session orders its groups and divisions.
 * Last, it hands the league and 16 to qpg.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace FantasyFootball
{
    public sealed partial class Schedule
    {
        #region Schedule Initializers

        /// <summary>
        /// Results come only from side effects on this Schedule: the reset calls at the top, the
        /// added games, and the final qpg call. The year goes straight to qqa, and lg is read only
        /// in the last call, so neither one changes which teams meet. Running the method again
        /// resets the collections before adding, so its games are not stacked on top of a list
        /// built by an earlier run.
        /// </summary>
        private void GenerateSchedule2(int year, League lg)
        {
            // This runs before any game is built. The year is used nowhere else in the method, so
            // it has no effect on the pairings below.
            qqa(year);
            // Each call creates a new, empty Game list here, so a second run starts from an empty
            // list and does not reuse the list object passed on an earlier run.
            qqc(new List<Game>());
            // ArrayFactory.kpf is asked for a Game array of length nine with an empty argument
            // array. Nothing in this method writes to that array after it is passed on.
            qqi((Game[])ArrayFactory.kpf(9, typeof(Game), new object[0]));
            // Each of these four calls gets its own new List<int>, so no two of them share an
            // instance after this point.
            qri(new List<int>());
            qrk(new List<int>());
            qrm(new List<int>());
            qro(new List<int>());
            // Divisions are taken by position. The first index picks one of two groups from ofb(),
            // and the second picks one of three divisions from mfb(). The local names are only
            // labels; what each game means depends on the order those lists hold. The session must
            // already contain at least two groups with three divisions each before this line runs.
            Division al_east = Competition.GameSession.ofb()[0].mfb()[0];
            Division al_north = Competition.GameSession.ofb()[0].mfb()[1];
            Division al_west = Competition.GameSession.ofb()[0].mfb()[2];
            // The second group gives the other three divisions in the same positional order as the
            // first, so nl_east, nl_north and nl_west line up with mfb() indexes 0, 1 and 2.
            Division nl_east = Competition.GameSession.ofb()[1].mfb()[0];
            Division nl_north = Competition.GameSession.ofb()[1].mfb()[1];
            Division nl_west = Competition.GameSession.ofb()[1].mfb()[2];

            //W1
            qqb().Add(new Game(qox(nl_west, 5), qox(nl_north, 2), Enums.GameType.RegularSeason, 1));
            // Each week lists 14 games, which makes 28 team slots. The qox indexes go from 1 to 5
            // for four divisions and from 1 to 4 for al_west and nl_north, so there are 4 × 5 + 2
            // × 4 = 28 slots. In week 1 each of those 28 appears exactly once. Across 16 weeks
            // that gives 16 × 14 = 224 games.
            qqb().Add(new Game(qox(al_north, 5), qox(al_west, 2), Enums.GameType.RegularSeason, 1));
            qqb().Add(new Game(qox(nl_east, 2), qox(nl_north, 3), Enums.GameType.RegularSeason, 1));
            qqb().Add(new Game(qox(nl_east, 1), qox(al_north, 2), Enums.GameType.RegularSeason, 1));
            qqb().Add(new Game(qox(al_north, 3), qox(al_east, 1), Enums.GameType.RegularSeason, 1));
            // Two teams from the same division can meet in any week. Here nl_west 2 comes first
            // and nl_west 1 second. The same pair meets again in week 15 with the order swapped.
            qqb().Add(new Game(qox(nl_west, 2), qox(nl_west, 1), Enums.GameType.RegularSeason, 1));
            qqb().Add(new Game(qox(nl_north, 1), qox(al_east, 4), Enums.GameType.RegularSeason, 1));
            qqb().Add(new Game(qox(nl_north, 4), qox(al_east, 5), Enums.GameType.RegularSeason, 1));
            qqb().Add(new Game(qox(nl_west, 3), qox(nl_west, 4), Enums.GameType.RegularSeason, 1));
            qqb().Add(new Game(qox(nl_east, 3), qox(nl_east, 4), Enums.GameType.RegularSeason, 1));
            qqb().Add(new Game(qox(al_west, 3), qox(al_west, 1), Enums.GameType.RegularSeason, 1));
            qqb().Add(new Game(qox(al_north, 4), qox(al_west, 4), Enums.GameType.RegularSeason, 1));
            qqb().Add(new Game(qox(al_north, 1), qox(nl_east, 5), Enums.GameType.RegularSeason, 1));
            qqb().Add(new Game(qox(al_east, 2), qox(al_east, 3), Enums.GameType.RegularSeason, 1));
            //W2
            qqb().Add(new Game(qox(nl_west, 1), qox(nl_west, 5), Enums.GameType.RegularSeason, 2));
            // The week comes only from the last constructor argument. The //W comments are never
            // read, so a row moved under another heading keeps its old week number unless that
            // integer is changed as well.
            qqb().Add(new Game(qox(al_east, 1), qox(nl_north, 1), Enums.GameType.RegularSeason, 2));
            qqb().Add(new Game(qox(nl_west, 2), qox(nl_west, 4), Enums.GameType.RegularSeason, 2));
            qqb().Add(new Game(qox(al_north, 2), qox(nl_east, 3), Enums.GameType.RegularSeason, 2));
            qqb().Add(new Game(qox(al_west, 4), qox(al_west, 3), Enums.GameType.RegularSeason, 2));
            qqb().Add(new Game(qox(al_west, 2), qox(al_north, 4), Enums.GameType.RegularSeason, 2));
            qqb().Add(new Game(qox(al_east, 2), qox(al_west, 1), Enums.GameType.RegularSeason, 2));
            qqb().Add(new Game(qox(nl_east, 2), qox(al_north, 1), Enums.GameType.RegularSeason, 2));
            qqb().Add(new Game(qox(nl_east, 1), qox(nl_east, 5), Enums.GameType.RegularSeason, 2));
            qqb().Add(new Game(qox(al_north, 5), qox(al_north, 3), Enums.GameType.RegularSeason, 2));
            qqb().Add(new Game(qox(nl_north, 3), qox(nl_west, 3), Enums.GameType.RegularSeason, 2));
            qqb().Add(new Game(qox(al_east, 3), qox(nl_north, 4), Enums.GameType.RegularSeason, 2));
            qqb().Add(new Game(qox(nl_north, 2), qox(nl_east, 4), Enums.GameType.RegularSeason, 2));
            qqb().Add(new Game(qox(al_east, 4), qox(al_east, 5), Enums.GameType.RegularSeason, 2));
            //W3
            qqb().Add(new Game(qox(nl_west, 4), qox(nl_west, 1), Enums.GameType.RegularSeason, 3));
            qqb().Add(new Game(qox(nl_west, 3), qox(al_west, 2), Enums.GameType.RegularSeason, 3));
            qqb().Add(new Game(qox(al_north, 4), qox(al_west, 3), Enums.GameType.RegularSeason, 3));
            qqb().Add(new Game(qox(nl_east, 3), qox(nl_east, 1), Enums.GameType.RegularSeason, 3));
            // al_east 3 and al_east 1 meet here and again in week 14, with the two positions
            // reversed. Other division pairs follow the same pattern, such as nl_west 1 and
            // nl_west 5 in weeks 2 and 12.
            qqb().Add(new Game(qox(al_east, 3), qox(al_east, 1), Enums.GameType.RegularSeason, 3));
            qqb().Add(new Game(qox(nl_west, 5), qox(nl_west, 2), Enums.GameType.RegularSeason, 3));
            qqb().Add(new Game(qox(al_west, 1), qox(al_west, 4), Enums.GameType.RegularSeason, 3));
            qqb().Add(new Game(qox(nl_east, 4), qox(nl_north, 3), Enums.GameType.RegularSeason, 3));
            qqb().Add(new Game(qox(al_east, 5), qox(al_east, 2), Enums.GameType.RegularSeason, 3));
            qqb().Add(new Game(qox(nl_north, 4), qox(nl_north, 1), Enums.GameType.RegularSeason, 3));
            qqb().Add(new Game(qox(al_north, 1), qox(al_north, 2), Enums.GameType.RegularSeason, 3));
            qqb().Add(new Game(qox(al_north, 3), qox(al_east, 4), Enums.GameType.RegularSeason, 3));
            qqb().Add(new Game(qox(nl_east, 5), qox(al_north, 5), Enums.GameType.RegularSeason, 3));
            qqb().Add(new Game(qox(nl_north, 2), qox(nl_east, 2), Enums.GameType.RegularSeason, 3));
            //W4
            qqb().Add(new Game(qox(nl_north, 1), qox(nl_north, 2), Enums.GameType.RegularSeason, 4));
            // As an example, trace al_east 1, which is listed second here against al_north 2. It
            // appears in every week, 16 games in total. It is listed first in weeks 2, 5, 6, 8, 9,
            // 10, 13 and 14 and second in the other eight, so its games split evenly, 8 and 8.
            qqb().Add(new Game(qox(al_north, 2), qox(al_east, 1), Enums.GameType.RegularSeason, 4));
            qqb().Add(new Game(qox(nl_west, 5), qox(nl_west, 4), Enums.GameType.RegularSeason, 4));
            qqb().Add(new Game(qox(al_east, 5), qox(al_west, 4), Enums.GameType.RegularSeason, 4));
            qqb().Add(new Game(qox(nl_north, 3), qox(nl_east, 3), Enums.GameType.RegularSeason, 4));
            qqb().Add(new Game(qox(al_east, 2), qox(al_west, 2), Enums.GameType.RegularSeason, 4));
            qqb().Add(new Game(qox(al_east, 4), qox(al_east, 3), Enums.GameType.RegularSeason, 4));
            qqb().Add(new Game(qox(nl_east, 1), qox(nl_north, 4), Enums.GameType.RegularSeason, 4));
            qqb().Add(new Game(qox(al_north, 5), qox(al_north, 1), Enums.GameType.RegularSeason, 4));
            qqb().Add(new Game(qox(nl_west, 1), qox(al_west, 1), Enums.GameType.RegularSeason, 4));
            qqb().Add(new Game(qox(al_north, 4), qox(nl_east, 4), Enums.GameType.RegularSeason, 4));
            qqb().Add(new Game(qox(al_west, 3), qox(al_north, 3), Enums.GameType.RegularSeason, 4));
            qqb().Add(new Game(qox(nl_east, 2), qox(nl_east, 5), Enums.GameType.RegularSeason, 4));
            qqb().Add(new Game(qox(nl_west, 2), qox(nl_west, 3), Enums.GameType.RegularSeason, 4));
            //W5
            qqb().Add(new Game(qox(al_west, 2), qox(al_east, 4), Enums.GameType.RegularSeason, 5));
            qqb().Add(new Game(qox(al_east, 1), qox(nl_north, 3), Enums.GameType.RegularSeason, 5));
            // al_east 3 is listed before al_east 2 here, which reverses their week 1 game. Each
            // order of this pair occurs once in the table.
            qqb().Add(new Game(qox(al_east, 3), qox(al_east, 2), Enums.GameType.RegularSeason, 5));
            qqb().Add(new Game(qox(nl_east, 5), qox(al_north, 2), Enums.GameType.RegularSeason, 5));
            qqb().Add(new Game(qox(nl_west, 3), qox(nl_north, 1), Enums.GameType.RegularSeason, 5));
            qqb().Add(new Game(qox(al_west, 4), qox(nl_west, 1), Enums.GameType.RegularSeason, 5));
            qqb().Add(new Game(qox(nl_east, 3), qox(nl_east, 2), Enums.GameType.RegularSeason, 5));
            qqb().Add(new Game(qox(al_west, 1), qox(al_north, 4), Enums.GameType.RegularSeason, 5));
            qqb().Add(new Game(qox(nl_north, 4), qox(nl_north, 2), Enums.GameType.RegularSeason, 5));
            qqb().Add(new Game(qox(nl_west, 4), qox(nl_west, 2), Enums.GameType.RegularSeason, 5));
            qqb().Add(new Game(qox(nl_east, 4), qox(nl_west, 5), Enums.GameType.RegularSeason, 5));
            qqb().Add(new Game(qox(al_north, 1), qox(nl_east, 1), Enums.GameType.RegularSeason, 5));
            qqb().Add(new Game(qox(al_north, 3), qox(al_north, 5), Enums.GameType.RegularSeason, 5));
            qqb().Add(new Game(qox(al_west, 3), qox(al_east, 5), Enums.GameType.RegularSeason, 5));
            //W6
            qqb().Add(new Game(qox(al_east, 5), qox(al_east, 3), Enums.GameType.RegularSeason, 6));
            // Games cross between the two groups as well as staying within one; here al_west 1
            // meets nl_west 2. Changing which index fetches which division therefore changes both
            // division games and cross-group games.
            qqb().Add(new Game(qox(al_west, 1), qox(nl_west, 2), Enums.GameType.RegularSeason, 6));
            qqb().Add(new Game(qox(al_north, 2), qox(al_north, 3), Enums.GameType.RegularSeason, 6));
            qqb().Add(new Game(qox(nl_west, 4), qox(al_west, 3), Enums.GameType.RegularSeason, 6));
            qqb().Add(new Game(qox(al_north, 5), qox(nl_east, 3), Enums.GameType.RegularSeason, 6));
            qqb().Add(new Game(qox(al_north, 4), qox(al_north, 1), Enums.GameType.RegularSeason, 6));
            qqb().Add(new Game(qox(nl_north, 2), qox(nl_west, 1), Enums.GameType.RegularSeason, 6));
            qqb().Add(new Game(qox(nl_west, 3), qox(nl_east, 5), Enums.GameType.RegularSeason, 6));
            qqb().Add(new Game(qox(nl_north, 3), qox(nl_west, 5), Enums.GameType.RegularSeason, 6));
            qqb().Add(new Game(qox(al_west, 4), qox(al_west, 2), Enums.GameType.RegularSeason, 6));
            qqb().Add(new Game(qox(al_east, 4), qox(nl_north, 4), Enums.GameType.RegularSeason, 6));
            qqb().Add(new Game(qox(nl_east, 1), qox(nl_east, 2), Enums.GameType.RegularSeason, 6));
            qqb().Add(new Game(qox(nl_north, 1), qox(nl_east, 4), Enums.GameType.RegularSeason, 6));
            // al_east 1 and al_east 2 meet here and again in week 12. al_east 1 also plays al_east
            // 3 in weeks 3 and 14, al_east 4 in weeks 13 and 15, and al_east 5 in weeks 8 and 16.
            // So it meets each division rival twice, which is 8 of its 16 games.
            qqb().Add(new Game(qox(al_east, 1), qox(al_east, 2), Enums.GameType.RegularSeason, 6));
            //W7
            qqb().Add(new Game(qox(al_west, 2), qox(al_west, 1), Enums.GameType.RegularSeason, 7));
            // Games between different divisions of the same group appear in the same weekly lists
            // as every other kind of game; nl_east 3 against nl_north 1 is one example. Only the
            // divisions passed to qox tell the kinds apart.
            qqb().Add(new Game(qox(nl_east, 3), qox(nl_north, 1), Enums.GameType.RegularSeason, 7));
            qqb().Add(new Game(qox(al_east, 2), qox(al_north, 4), Enums.GameType.RegularSeason, 7));
            qqb().Add(new Game(qox(nl_west, 2), qox(al_west, 4), Enums.GameType.RegularSeason, 7));
            qqb().Add(new Game(qox(al_east, 3), qox(al_east, 4), Enums.GameType.RegularSeason, 7));
            qqb().Add(new Game(qox(nl_east, 5), qox(nl_west, 4), Enums.GameType.RegularSeason, 7));
            qqb().Add(new Game(qox(nl_east, 2), qox(al_north, 3), Enums.GameType.RegularSeason, 7));
            qqb().Add(new Game(qox(nl_west, 5), qox(nl_west, 3), Enums.GameType.RegularSeason, 7));
            qqb().Add(new Game(qox(al_north, 2), qox(al_north, 5), Enums.GameType.RegularSeason, 7));
            qqb().Add(new Game(qox(nl_north, 4), qox(nl_north, 3), Enums.GameType.RegularSeason, 7));
            qqb().Add(new Game(qox(al_north, 1), qox(al_east, 5), Enums.GameType.RegularSeason, 7));
            qqb().Add(new Game(qox(nl_north, 2), qox(al_east, 1), Enums.GameType.RegularSeason, 7));
            qqb().Add(new Game(qox(nl_west, 1), qox(al_west, 3), Enums.GameType.RegularSeason, 7));
            qqb().Add(new Game(qox(nl_east, 4), qox(nl_east, 1), Enums.GameType.RegularSeason, 7));
            //W8
            qqb().Add(new Game(qox(al_north, 5), qox(al_east, 3), Enums.GameType.RegularSeason, 8));
            // al_north 3 is listed first against al_north 2, which reverses their week 6 game.
            qqb().Add(new Game(qox(al_north, 3), qox(al_north, 2), Enums.GameType.RegularSeason, 8));
            qqb().Add(new Game(qox(al_west, 3), qox(nl_west, 3), Enums.GameType.RegularSeason, 8));
            qqb().Add(new Game(qox(nl_west, 5), qox(al_north, 4), Enums.GameType.RegularSeason, 8));
            qqb().Add(new Game(qox(nl_east, 5), qox(nl_east, 4), Enums.GameType.RegularSeason, 8));
            qqb().Add(new Game(qox(nl_west, 4), qox(nl_east, 2), Enums.GameType.RegularSeason, 8));
            qqb().Add(new Game(qox(nl_north, 4), qox(nl_west, 2), Enums.GameType.RegularSeason, 8));
            qqb().Add(new Game(qox(nl_north, 1), qox(nl_north, 3), Enums.GameType.RegularSeason, 8));
            qqb().Add(new Game(qox(al_west, 2), qox(nl_west, 1), Enums.GameType.RegularSeason, 8));
            qqb().Add(new Game(qox(al_west, 4), qox(al_east, 2), Enums.GameType.RegularSeason, 8));
            qqb().Add(new Game(qox(al_east, 4), qox(nl_north, 2), Enums.GameType.RegularSeason, 8));
            qqb().Add(new Game(qox(al_east, 1), qox(al_east, 5), Enums.GameType.RegularSeason, 8));
            qqb().Add(new Game(qox(nl_east, 1), qox(nl_east, 3), Enums.GameType.RegularSeason, 8));
            qqb().Add(new Game(qox(al_north, 1), qox(al_west, 1), Enums.GameType.RegularSeason, 8));
            //W9
            qqb().Add(new Game(qox(al_east, 5), qox(al_east, 4), Enums.GameType.RegularSeason, 9));
            // To replace a team in a week's row, make sure the team taken out still appears once
            // elsewhere in that week and the team put in did not already appear. The 28 slots
            // leave no spare, so a repeated slot gives one team two games that week and leaves
            // another team with none.
            qqb().Add(new Game(qox(al_north, 4), qox(al_east, 2), Enums.GameType.RegularSeason, 9));
            qqb().Add(new Game(qox(al_north, 3), qox(nl_east, 5), Enums.GameType.RegularSeason, 9));
            qqb().Add(new Game(qox(al_west, 3), qox(al_west, 2), Enums.GameType.RegularSeason, 9));
            qqb().Add(new Game(qox(nl_north, 3), qox(al_east, 3), Enums.GameType.RegularSeason, 9));
            qqb().Add(new Game(qox(nl_west, 3), qox(nl_west, 5), Enums.GameType.RegularSeason, 9));
            qqb().Add(new Game(qox(nl_west, 1), qox(nl_west, 4), Enums.GameType.RegularSeason, 9));
            qqb().Add(new Game(qox(nl_north, 2), qox(nl_north, 1), Enums.GameType.RegularSeason, 9));
            qqb().Add(new Game(qox(al_west, 1), qox(al_north, 2), Enums.GameType.RegularSeason, 9));
            qqb().Add(new Game(qox(al_east, 1), qox(al_west, 4), Enums.GameType.RegularSeason, 9));
            qqb().Add(new Game(qox(nl_east, 1), qox(al_north, 5), Enums.GameType.RegularSeason, 9));
            qqb().Add(new Game(qox(nl_east, 3), qox(al_north, 1), Enums.GameType.RegularSeason, 9));
            qqb().Add(new Game(qox(nl_east, 4), qox(nl_north, 4), Enums.GameType.RegularSeason, 9));
            qqb().Add(new Game(qox(nl_east, 2), qox(nl_west, 2), Enums.GameType.RegularSeason, 9));
            //W10
            qqb().Add(new Game(qox(al_north, 2), qox(al_north, 4), Enums.GameType.RegularSeason, 10));
            // al_north 2 plays al_north 4 at the top of this week and meets them again in week 13
            // in the other order. nl_east 2 against nl_east 4, later in this week, comes back in
            // week 15 reversed.
            qqb().Add(new Game(qox(al_east, 3), qox(al_west, 3), Enums.GameType.RegularSeason, 10));
            qqb().Add(new Game(qox(nl_north, 1), qox(nl_north, 4), Enums.GameType.RegularSeason, 10));
            qqb().Add(new Game(qox(al_north, 1), qox(al_north, 3), Enums.GameType.RegularSeason, 10));
            qqb().Add(new Game(qox(nl_west, 1), qox(nl_east, 1), Enums.GameType.RegularSeason, 10));
            qqb().Add(new Game(qox(nl_west, 4), qox(nl_west, 3), Enums.GameType.RegularSeason, 10));
            qqb().Add(new Game(qox(nl_west, 2), qox(nl_west, 5), Enums.GameType.RegularSeason, 10));
            qqb().Add(new Game(qox(al_west, 4), qox(al_north, 5), Enums.GameType.RegularSeason, 10));
            qqb().Add(new Game(qox(al_east, 2), qox(al_east, 5), Enums.GameType.RegularSeason, 10));
            qqb().Add(new Game(qox(nl_east, 2), qox(nl_east, 4), Enums.GameType.RegularSeason, 10));
            qqb().Add(new Game(qox(al_east, 1), qox(al_west, 2), Enums.GameType.RegularSeason, 10));
            qqb().Add(new Game(qox(al_east, 4), qox(al_west, 1), Enums.GameType.RegularSeason, 10));
            qqb().Add(new Game(qox(nl_east, 3), qox(nl_east, 5), Enums.GameType.RegularSeason, 10));
            qqb().Add(new Game(qox(nl_north, 3), qox(nl_north, 2), Enums.GameType.RegularSeason, 10));
            //W11
            qqb().Add(new Game(qox(al_east, 4), qox(al_east, 2), Enums.GameType.RegularSeason, 11));
            // al_east 1's other eight games are against teams outside its division. This week it
            // faces nl_north 4. Across the season it meets all four nl_north slots once, plus
            // al_north 2 and 3 and al_west 2 and 4.
            qqb().Add(new Game(qox(nl_north, 4), qox(al_east, 1), Enums.GameType.RegularSeason, 11));
            qqb().Add(new Game(qox(nl_west, 5), qox(nl_north, 1), Enums.GameType.RegularSeason, 11));
            qqb().Add(new Game(qox(nl_west, 2), qox(nl_north, 2), Enums.GameType.RegularSeason, 11));
            qqb().Add(new Game(qox(al_north, 4), qox(al_north, 3), Enums.GameType.RegularSeason, 11));
            qqb().Add(new Game(qox(al_east, 3), qox(al_north, 1), Enums.GameType.RegularSeason, 11));
            qqb().Add(new Game(qox(nl_east, 4), qox(nl_east, 3), Enums.GameType.RegularSeason, 11));
            qqb().Add(new Game(qox(al_north, 5), qox(nl_east, 2), Enums.GameType.RegularSeason, 11));
            qqb().Add(new Game(qox(al_west, 4), qox(nl_west, 4), Enums.GameType.RegularSeason, 11));
            qqb().Add(new Game(qox(al_east, 5), qox(al_north, 2), Enums.GameType.RegularSeason, 11));
            qqb().Add(new Game(qox(al_west, 1), qox(nl_west, 3), Enums.GameType.RegularSeason, 11));
            qqb().Add(new Game(qox(al_west, 2), qox(al_west, 3), Enums.GameType.RegularSeason, 11));
            qqb().Add(new Game(qox(nl_west, 1), qox(nl_north, 3), Enums.GameType.RegularSeason, 11));
            qqb().Add(new Game(qox(nl_east, 5), qox(nl_east, 1), Enums.GameType.RegularSeason, 11));
            //W12
            qqb().Add(new Game(qox(nl_west, 3), qox(al_west, 4), Enums.GameType.RegularSeason, 12));
            // nl_east 5 is listed first against nl_east 3, which reverses their week 10 game.
            qqb().Add(new Game(qox(nl_east, 5), qox(nl_east, 3), Enums.GameType.RegularSeason, 12));
            qqb().Add(new Game(qox(al_north, 2), qox(nl_east, 2), Enums.GameType.RegularSeason, 12));
            qqb().Add(new Game(qox(nl_east, 1), qox(nl_east, 4), Enums.GameType.RegularSeason, 12));
            qqb().Add(new Game(qox(al_north, 5), qox(al_north, 4), Enums.GameType.RegularSeason, 12));
            qqb().Add(new Game(qox(nl_west, 5), qox(nl_west, 1), Enums.GameType.RegularSeason, 12));
            qqb().Add(new Game(qox(al_west, 3), qox(nl_west, 2), Enums.GameType.RegularSeason, 12));
            qqb().Add(new Game(qox(al_north, 3), qox(al_north, 1), Enums.GameType.RegularSeason, 12));
            qqb().Add(new Game(qox(al_east, 2), qox(al_east, 1), Enums.GameType.RegularSeason, 12));
            qqb().Add(new Game(qox(nl_north, 3), qox(al_east, 4), Enums.GameType.RegularSeason, 12));
            qqb().Add(new Game(qox(nl_north, 2), qox(nl_north, 4), Enums.GameType.RegularSeason, 12));
            qqb().Add(new Game(qox(al_east, 5), qox(nl_north, 1), Enums.GameType.RegularSeason, 12));
            qqb().Add(new Game(qox(al_west, 2), qox(nl_west, 4), Enums.GameType.RegularSeason, 12));
            qqb().Add(new Game(qox(al_west, 1), qox(al_east, 3), Enums.GameType.RegularSeason, 12));
            //W13
            qqb().Add(new Game(qox(al_east, 5), qox(nl_north, 3), Enums.GameType.RegularSeason, 13));
            // al_north 4 is listed first against al_north 2, which reverses the week 10 game that
            // opens that week.
            qqb().Add(new Game(qox(al_north, 4), qox(al_north, 2), Enums.GameType.RegularSeason, 13));
            qqb().Add(new Game(qox(nl_east, 4), qox(nl_east, 5), Enums.GameType.RegularSeason, 13));
            qqb().Add(new Game(qox(al_west, 3), qox(al_east, 2), Enums.GameType.RegularSeason, 13));
            qqb().Add(new Game(qox(al_north, 1), qox(al_north, 5), Enums.GameType.RegularSeason, 13));
            qqb().Add(new Game(qox(nl_north, 4), qox(nl_west, 5), Enums.GameType.RegularSeason, 13));
            qqb().Add(new Game(qox(nl_west, 4), qox(al_west, 1), Enums.GameType.RegularSeason, 13));
            qqb().Add(new Game(qox(al_east, 3), qox(nl_north, 2), Enums.GameType.RegularSeason, 13));
            qqb().Add(new Game(qox(al_west, 4), qox(al_north, 3), Enums.GameType.RegularSeason, 13));
            qqb().Add(new Game(qox(nl_north, 1), qox(nl_east, 1), Enums.GameType.RegularSeason, 13));
            qqb().Add(new Game(qox(nl_west, 2), qox(al_west, 2), Enums.GameType.RegularSeason, 13));
            qqb().Add(new Game(qox(al_east, 1), qox(al_east, 4), Enums.GameType.RegularSeason, 13));
            qqb().Add(new Game(qox(nl_east, 2), qox(nl_east, 3), Enums.GameType.RegularSeason, 13));
            qqb().Add(new Game(qox(nl_west, 1), qox(nl_west, 3), Enums.GameType.RegularSeason, 13));
            //W14
            qqb().Add(new Game(qox(al_east, 1), qox(al_east, 3), Enums.GameType.RegularSeason, 14));
            // al_north 4 against al_north 5 reverses their week 12 game, where al_north 5 was
            // listed first.
            qqb().Add(new Game(qox(al_north, 4), qox(al_north, 5), Enums.GameType.RegularSeason, 14));
            qqb().Add(new Game(qox(nl_east, 5), qox(nl_east, 2), Enums.GameType.RegularSeason, 14));
            qqb().Add(new Game(qox(nl_north, 2), qox(al_east, 5), Enums.GameType.RegularSeason, 14));
            qqb().Add(new Game(qox(nl_north, 1), qox(nl_west, 4), Enums.GameType.RegularSeason, 14));
            qqb().Add(new Game(qox(nl_north, 3), qox(nl_north, 4), Enums.GameType.RegularSeason, 14));
            qqb().Add(new Game(qox(nl_west, 3), qox(nl_west, 2), Enums.GameType.RegularSeason, 14));
            qqb().Add(new Game(qox(nl_east, 3), qox(nl_west, 1), Enums.GameType.RegularSeason, 14));
            qqb().Add(new Game(qox(al_north, 3), qox(nl_east, 1), Enums.GameType.RegularSeason, 14));
            qqb().Add(new Game(qox(al_west, 4), qox(al_west, 1), Enums.GameType.RegularSeason, 14));
            qqb().Add(new Game(qox(nl_west, 5), qox(nl_east, 4), Enums.GameType.RegularSeason, 14));
            qqb().Add(new Game(qox(al_east, 2), qox(al_east, 4), Enums.GameType.RegularSeason, 14));
            qqb().Add(new Game(qox(al_north, 2), qox(al_west, 3), Enums.GameType.RegularSeason, 14));
            qqb().Add(new Game(qox(al_west, 2), qox(al_north, 1), Enums.GameType.RegularSeason, 14));
            //W15
            qqb().Add(new Game(qox(al_east, 4), qox(al_east, 1), Enums.GameType.RegularSeason, 15));
            // nl_east 4 is listed first against nl_east 2, which reverses their week 10 game.
            // Later in this week, nl_west 1 against nl_west 2 reverses their week 1 game.
            qqb().Add(new Game(qox(nl_east, 4), qox(nl_east, 2), Enums.GameType.RegularSeason, 15));
            qqb().Add(new Game(qox(al_west, 1), qox(al_west, 3), Enums.GameType.RegularSeason, 15));
            qqb().Add(new Game(qox(al_east, 2), qox(nl_west, 5), Enums.GameType.RegularSeason, 15));
            qqb().Add(new Game(qox(nl_east, 1), qox(nl_west, 3), Enums.GameType.RegularSeason, 15));
            qqb().Add(new Game(qox(al_east, 3), qox(al_east, 5), Enums.GameType.RegularSeason, 15));
            qqb().Add(new Game(qox(al_north, 1), qox(al_north, 4), Enums.GameType.RegularSeason, 15));
            qqb().Add(new Game(qox(al_west, 2), qox(al_west, 4), Enums.GameType.RegularSeason, 15));
            qqb().Add(new Game(qox(al_north, 5), qox(al_north, 2), Enums.GameType.RegularSeason, 15));
            qqb().Add(new Game(qox(nl_west, 4), qox(nl_north, 4), Enums.GameType.RegularSeason, 15));
            qqb().Add(new Game(qox(nl_north, 3), qox(nl_north, 1), Enums.GameType.RegularSeason, 15));
            qqb().Add(new Game(qox(nl_west, 1), qox(nl_west, 2), Enums.GameType.RegularSeason, 15));
            qqb().Add(new Game(qox(nl_east, 3), qox(al_north, 3), Enums.GameType.RegularSeason, 15));
            qqb().Add(new Game(qox(nl_east, 5), qox(nl_north, 2), Enums.GameType.RegularSeason, 15));
            //W16
            qqb().Add(new Game(qox(nl_north, 1), qox(al_east, 3), Enums.GameType.RegularSeason, 16));
            // Like week 1, this final week lists each of the 28 slots exactly once, with every qox
            // index in use for its division.
            qqb().Add(new Game(qox(nl_west, 2), qox(nl_east, 3), Enums.GameType.RegularSeason, 16));
            qqb().Add(new Game(qox(al_north, 3), qox(al_north, 4), Enums.GameType.RegularSeason, 16));
            qqb().Add(new Game(qox(nl_west, 4), qox(nl_west, 5), Enums.GameType.RegularSeason, 16));
            qqb().Add(new Game(qox(nl_east, 4), qox(al_east, 2), Enums.GameType.RegularSeason, 16));
            qqb().Add(new Game(qox(nl_north, 2), qox(nl_north, 3), Enums.GameType.RegularSeason, 16));
            qqb().Add(new Game(qox(nl_east, 2), qox(nl_east, 1), Enums.GameType.RegularSeason, 16));
            // al_west 1 is listed first against al_west 2, which reverses their week 7 game.
            qqb().Add(new Game(qox(al_west, 1), qox(al_west, 2), Enums.GameType.RegularSeason, 16));
            qqb().Add(new Game(qox(al_east, 4), qox(al_north, 5), Enums.GameType.RegularSeason, 16));
            qqb().Add(new Game(qox(nl_north, 4), qox(nl_east, 5), Enums.GameType.RegularSeason, 16));
            qqb().Add(new Game(qox(nl_west, 3), qox(nl_west, 1), Enums.GameType.RegularSeason, 16));
            // al_east 5 is listed first against al_east 1, which reverses their week 8 game. This
            // is al_east 1's sixteenth and last game.
            qqb().Add(new Game(qox(al_east, 5), qox(al_east, 1), Enums.GameType.RegularSeason, 16));
            qqb().Add(new Game(qox(al_west, 3), qox(al_west, 4), Enums.GameType.RegularSeason, 16));
            qqb().Add(new Game(qox(al_north, 2), qox(al_north, 1), Enums.GameType.RegularSeason, 16));
            // qpg runs only after all 224 games have been added. It receives the league and 16,
            // which equals the highest week number passed to any Game above. If weeks are added or
            // removed, these two numbers stop matching unless this argument is changed as well.
            qpg(lg, 16);
        }

        #endregion
    }
}
