/*
 * Builds one fixed set of regular-season games from a hard-coded table of pairings.
 * GenerateFixtures first hands fresh empty containers to qqc, qqi, qri, qrk, qrm and qro, and the
 * year to qqa. It then reads six divisions from the current game session, resolves each team by
 * division and position with qox, and appends one Regular Game per table row through qqb. The rows
 * form two groups that never play each other: 63 games among divB1 and divB2, and 112 among divA1
 * to divA4. The method finishes by passing the league and the number 14 to qpg, after every row
 * has been added.
 */
using ProtoBuf;
using System.Windows.Forms;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
namespace FantasyFootball
{
    public sealed partial class Schedule
    {
        /// <summary>
        /// Returns nothing and builds its result only through the setters and qqb. The divisions
        /// come from Competition.GameSession, not from the league argument, which is used only in
        /// the final qpg call. The session must expose at least two ofb() entries, and the first
        /// and second must each have enough mfb() divisions, or the indexing below throws before
        /// any game is added.
        /// </summary>
        private void GenerateFixtures(int year, League league)

        {
            // The year goes only to qqa. No table row reads it, so every year gets the same
            // pairings and week numbers.
            qqa(year);
            // qqc gets a new empty Game list before any row is appended through qqb, so this call
            // has to stay ahead of the first Add.
            qqc(new System.Collections.Generic.List<Game>());
            // ArrayFactory.kpf is called with 7, the Game type and an empty argument array, and
            // its result is cast through object to Game[]. If kpf returns anything other than a
            // Game array, that cast throws InvalidCastException at run time.
            qqi((Game[])(object)ArrayFactory.kpf(7, typeof(Game), new object[0]));
            // Each of the four int-list setters gets its own new instance, so no two of them share
            // a list.
            qri(new System.Collections.Generic.List<int>());
            qrk(new System.Collections.Generic.List<int>());
            qrm(new System.Collections.Generic.List<int>());
            qro(new System.Collections.Generic.List<int>());
            // The positions are fixed: entries 0 to 3 of the first ofb() element become divA1 to
            // divA4, and entries 0 and 1 of the second become divB1 and divB2. Reordering
            // divisions in the session changes who plays whom without any change here.
            Division divA1 = Competition.GameSession.ofb()[0].mfb()[0];
            Division divA2 = Competition.GameSession.ofb()[0].mfb()[1];
            Division divA3 = Competition.GameSession.ofb()[0].mfb()[2];
            Division divA4 = Competition.GameSession.ofb()[0].mfb()[3];
            Division divB1 = Competition.GameSession.ofb()[1].mfb()[0];
            Division divB2 = Competition.GameSession.ofb()[1].mfb()[1];
            // The Game arguments are two teams, the game type and a week number. The positions
            // given to qox run from 1 to 5 for divB1 and from 1 to 4 for every other division, so
            // divB1 needs five resolvable positions. For example, divB1 team 1 appears 14 times:
            // first in weeks 2, 3, 4, 5, 7, 10 and 12, second in weeks 6, 9, 11, 13, 14, 15 and
            // 17, and never in weeks 1, 8 or 16.
            qqb().Add(new Game(qox(divB1, 1), qox(divB1, 3), Enums.GameType.Regular, 2));
            qqb().Add(new Game(qox(divB1, 1), qox(divB1, 5), Enums.GameType.Regular, 3));
            qqb().Add(new Game(qox(divB1, 1), qox(divB1, 2), Enums.GameType.Regular, 4));
            qqb().Add(new Game(qox(divB1, 1), qox(divB2, 3), Enums.GameType.Regular, 5));
            qqb().Add(new Game(qox(divB1, 1), qox(divB2, 2), Enums.GameType.Regular, 7));
            qqb().Add(new Game(qox(divB1, 1), qox(divB1, 4), Enums.GameType.Regular, 10));
            qqb().Add(new Game(qox(divB1, 1), qox(divB2, 4), Enums.GameType.Regular, 12));
            qqb().Add(new Game(qox(divB1, 2), qox(divB1, 4), Enums.GameType.Regular, 7));
            qqb().Add(new Game(qox(divB1, 2), qox(divB2, 2), Enums.GameType.Regular, 8));
            qqb().Add(new Game(qox(divB1, 2), qox(divB1, 5), Enums.GameType.Regular, 10));
            qqb().Add(new Game(qox(divB1, 2), qox(divB2, 1), Enums.GameType.Regular, 11));
            qqb().Add(new Game(qox(divB1, 2), qox(divB1, 3), Enums.GameType.Regular, 12));
            // Pairs inside divB1 appear twice with the team order swapped. This row's week-15
            // meeting of teams 2 and 1 mirrors the week-4 row that lists team 1 first.
            qqb().Add(new Game(qox(divB1, 2), qox(divB1, 1), Enums.GameType.Regular, 15));
            qqb().Add(new Game(qox(divB1, 3), qox(divB1, 4), Enums.GameType.Regular, 5));
            qqb().Add(new Game(qox(divB1, 3), qox(divB2, 2), Enums.GameType.Regular, 6));
            qqb().Add(new Game(qox(divB1, 3), qox(divB1, 5), Enums.GameType.Regular, 7));
            qqb().Add(new Game(qox(divB1, 3), qox(divB1, 2), Enums.GameType.Regular, 9));
            qqb().Add(new Game(qox(divB1, 3), qox(divB1, 1), Enums.GameType.Regular, 11));
            qqb().Add(new Game(qox(divB1, 3), qox(divB2, 4), Enums.GameType.Regular, 14));
            qqb().Add(new Game(qox(divB1, 3), qox(divB2, 1), Enums.GameType.Regular, 15));
            qqb().Add(new Game(qox(divB1, 4), qox(divB2, 4), Enums.GameType.Regular, 3));
            qqb().Add(new Game(qox(divB1, 4), qox(divB2, 1), Enums.GameType.Regular, 4));
            qqb().Add(new Game(qox(divB1, 4), qox(divB1, 3), Enums.GameType.Regular, 8));
            qqb().Add(new Game(qox(divB1, 4), qox(divB1, 1), Enums.GameType.Regular, 13));
            qqb().Add(new Game(qox(divB1, 4), qox(divB2, 3), Enums.GameType.Regular, 15));
            qqb().Add(new Game(qox(divB1, 4), qox(divB1, 2), Enums.GameType.Regular, 16));
            qqb().Add(new Game(qox(divB1, 4), qox(divB1, 5), Enums.GameType.Regular, 17));
            qqb().Add(new Game(qox(divB1, 5), qox(divB2, 1), Enums.GameType.Regular, 2));
            qqb().Add(new Game(qox(divB1, 5), qox(divB2, 4), Enums.GameType.Regular, 5));
            qqb().Add(new Game(qox(divB1, 5), qox(divB1, 1), Enums.GameType.Regular, 9));
            qqb().Add(new Game(qox(divB1, 5), qox(divB1, 2), Enums.GameType.Regular, 13));
            qqb().Add(new Game(qox(divB1, 5), qox(divB1, 4), Enums.GameType.Regular, 14));
            qqb().Add(new Game(qox(divB1, 5), qox(divB2, 2), Enums.GameType.Regular, 15));
            qqb().Add(new Game(qox(divB1, 5), qox(divB2, 3), Enums.GameType.Regular, 16));
            // The divB2 rows mix games inside divB2 with games against divB1, and none reach the
            // divA divisions. With nine teams, each week holds at most four games, so at least one
            // team sits out every week across weeks 1 to 17.
            qqb().Add(new Game(qox(divB2, 1), qox(divB1, 4), Enums.GameType.Regular, 6));
            qqb().Add(new Game(qox(divB2, 1), qox(divB1, 5), Enums.GameType.Regular, 8));
            qqb().Add(new Game(qox(divB2, 1), qox(divB2, 4), Enums.GameType.Regular, 9));
            qqb().Add(new Game(qox(divB2, 1), qox(divB1, 3), Enums.GameType.Regular, 10));
            qqb().Add(new Game(qox(divB2, 1), qox(divB2, 3), Enums.GameType.Regular, 12));
            qqb().Add(new Game(qox(divB2, 1), qox(divB2, 2), Enums.GameType.Regular, 13));
            qqb().Add(new Game(qox(divB2, 1), qox(divB1, 1), Enums.GameType.Regular, 14));
            qqb().Add(new Game(qox(divB2, 2), qox(divB2, 4), Enums.GameType.Regular, 2));
            qqb().Add(new Game(qox(divB2, 2), qox(divB1, 2), Enums.GameType.Regular, 3));
            qqb().Add(new Game(qox(divB2, 2), qox(divB2, 1), Enums.GameType.Regular, 5));
            qqb().Add(new Game(qox(divB2, 2), qox(divB2, 3), Enums.GameType.Regular, 9));
            qqb().Add(new Game(qox(divB2, 2), qox(divB1, 4), Enums.GameType.Regular, 12));
            qqb().Add(new Game(qox(divB2, 2), qox(divB1, 3), Enums.GameType.Regular, 16));
            qqb().Add(new Game(qox(divB2, 2), qox(divB1, 1), Enums.GameType.Regular, 17));
            qqb().Add(new Game(qox(divB1, 2), qox(divB2, 3), Enums.GameType.Regular, 2));
            qqb().Add(new Game(qox(divB2, 3), qox(divB1, 5), Enums.GameType.Regular, 4));
            qqb().Add(new Game(qox(divB2, 3), qox(divB1, 2), Enums.GameType.Regular, 6));
            qqb().Add(new Game(qox(divB2, 3), qox(divB2, 1), Enums.GameType.Regular, 7));
            qqb().Add(new Game(qox(divB2, 3), qox(divB1, 4), Enums.GameType.Regular, 11));
            qqb().Add(new Game(qox(divB2, 3), qox(divB2, 4), Enums.GameType.Regular, 13));
            qqb().Add(new Game(qox(divB2, 3), qox(divB2, 2), Enums.GameType.Regular, 14));
            qqb().Add(new Game(qox(divB2, 3), qox(divB1, 3), Enums.GameType.Regular, 17));
            // Week 1 appears on this row only in the whole table, so the opening week holds a
            // single game.
            qqb().Add(new Game(qox(divB2, 4), qox(divB1, 2), Enums.GameType.Regular, 1));
            qqb().Add(new Game(qox(divB2, 4), qox(divB1, 3), Enums.GameType.Regular, 4));
            qqb().Add(new Game(qox(divB2, 4), qox(divB1, 1), Enums.GameType.Regular, 6));
            qqb().Add(new Game(qox(divB2, 4), qox(divB2, 3), Enums.GameType.Regular, 8));
            qqb().Add(new Game(qox(divB2, 4), qox(divB2, 2), Enums.GameType.Regular, 10));
            qqb().Add(new Game(qox(divB2, 4), qox(divB1, 5), Enums.GameType.Regular, 11));
            qqb().Add(new Game(qox(divB2, 4), qox(divB2, 1), Enums.GameType.Regular, 16));
            // The first group uses only weeks 3 to 16. Sixteen teams playing eight games a week
            // for those 14 weeks gives exactly the 112 rows that follow. For example, divA1 team 1
            // is listed first in weeks 4, 5, 7, 10, 12, 13 and 15 and second in weeks 3, 6, 8, 9,
            // 11, 14 and 16, which covers each week from 3 to 16 once.
            qqb().Add(new Game(qox(divA1, 1), qox(divA2, 4), Enums.GameType.Regular, 4));
            qqb().Add(new Game(qox(divA1, 1), qox(divA3, 2), Enums.GameType.Regular, 5));
            qqb().Add(new Game(qox(divA1, 1), qox(divA1, 4), Enums.GameType.Regular, 7));
            qqb().Add(new Game(qox(divA1, 1), qox(divA3, 4), Enums.GameType.Regular, 10));
            qqb().Add(new Game(qox(divA1, 1), qox(divA1, 3), Enums.GameType.Regular, 12));
            qqb().Add(new Game(qox(divA1, 1), qox(divA2, 2), Enums.GameType.Regular, 13));
            qqb().Add(new Game(qox(divA1, 1), qox(divA1, 2), Enums.GameType.Regular, 15));
            qqb().Add(new Game(qox(divA1, 2), qox(divA1, 3), Enums.GameType.Regular, 3));
            qqb().Add(new Game(qox(divA1, 2), qox(divA3, 1), Enums.GameType.Regular, 4));
            qqb().Add(new Game(qox(divA1, 2), qox(divA2, 3), Enums.GameType.Regular, 5));
            qqb().Add(new Game(qox(divA1, 2), qox(divA3, 3), Enums.GameType.Regular, 7));
            qqb().Add(new Game(qox(divA1, 2), qox(divA1, 1), Enums.GameType.Regular, 9));
            qqb().Add(new Game(qox(divA1, 2), qox(divA1, 4), Enums.GameType.Regular, 12));
            qqb().Add(new Game(qox(divA1, 2), qox(divA2, 1), Enums.GameType.Regular, 16));
            qqb().Add(new Game(qox(divA1, 3), qox(divA2, 4), Enums.GameType.Regular, 5));
            qqb().Add(new Game(qox(divA1, 3), qox(divA1, 1), Enums.GameType.Regular, 6));
            qqb().Add(new Game(qox(divA1, 3), qox(divA3, 1), Enums.GameType.Regular, 9));
            qqb().Add(new Game(qox(divA1, 3), qox(divA2, 2), Enums.GameType.Regular, 10));
            qqb().Add(new Game(qox(divA1, 3), qox(divA3, 3), Enums.GameType.Regular, 11));
            qqb().Add(new Game(qox(divA1, 3), qox(divA1, 2), Enums.GameType.Regular, 14));
            qqb().Add(new Game(qox(divA1, 3), qox(divA1, 4), Enums.GameType.Regular, 16));
            qqb().Add(new Game(qox(divA1, 4), qox(divA3, 2), Enums.GameType.Regular, 3));
            qqb().Add(new Game(qox(divA1, 4), qox(divA1, 3), Enums.GameType.Regular, 4));
            qqb().Add(new Game(qox(divA1, 4), qox(divA2, 1), Enums.GameType.Regular, 5));
            qqb().Add(new Game(qox(divA1, 4), qox(divA2, 3), Enums.GameType.Regular, 9));
            qqb().Add(new Game(qox(divA1, 4), qox(divA1, 2), Enums.GameType.Regular, 10));
            qqb().Add(new Game(qox(divA1, 4), qox(divA1, 1), Enums.GameType.Regular, 11));
            qqb().Add(new Game(qox(divA1, 4), qox(divA3, 4), Enums.GameType.Regular, 13));
            // The divA4 rows set its teams against divA4, divA3 and divA2. No row anywhere in the
            // table pairs a divA4 team with a divA1 team, just as the divA1 rows above meet only
            // divA1, divA2 and divA3.
            qqb().Add(new Game(qox(divA4, 1), qox(divA4, 4), Enums.GameType.Regular, 3));
            qqb().Add(new Game(qox(divA4, 1), qox(divA4, 2), Enums.GameType.Regular, 4));
            qqb().Add(new Game(qox(divA4, 1), qox(divA3, 4), Enums.GameType.Regular, 5));
            qqb().Add(new Game(qox(divA4, 1), qox(divA4, 3), Enums.GameType.Regular, 7));
            qqb().Add(new Game(qox(divA4, 1), qox(divA2, 1), Enums.GameType.Regular, 11));
            qqb().Add(new Game(qox(divA4, 1), qox(divA3, 3), Enums.GameType.Regular, 12));
            qqb().Add(new Game(qox(divA4, 1), qox(divA2, 3), Enums.GameType.Regular, 16));
            qqb().Add(new Game(qox(divA4, 2), qox(divA3, 1), Enums.GameType.Regular, 6));
            qqb().Add(new Game(qox(divA4, 2), qox(divA4, 4), Enums.GameType.Regular, 7));
            qqb().Add(new Game(qox(divA4, 2), qox(divA3, 2), Enums.GameType.Regular, 9));
            qqb().Add(new Game(qox(divA4, 2), qox(divA2, 4), Enums.GameType.Regular, 11));
            qqb().Add(new Game(qox(divA4, 2), qox(divA2, 2), Enums.GameType.Regular, 12));
            qqb().Add(new Game(qox(divA4, 2), qox(divA4, 1), Enums.GameType.Regular, 13));
            qqb().Add(new Game(qox(divA4, 2), qox(divA4, 3), Enums.GameType.Regular, 15));
            qqb().Add(new Game(qox(divA4, 3), qox(divA3, 3), Enums.GameType.Regular, 3));
            qqb().Add(new Game(qox(divA4, 3), qox(divA4, 2), Enums.GameType.Regular, 5));
            qqb().Add(new Game(qox(divA4, 3), qox(divA2, 2), Enums.GameType.Regular, 6));
            qqb().Add(new Game(qox(divA4, 3), qox(divA3, 1), Enums.GameType.Regular, 8));
            qqb().Add(new Game(qox(divA4, 3), qox(divA2, 4), Enums.GameType.Regular, 10));
            qqb().Add(new Game(qox(divA4, 3), qox(divA4, 4), Enums.GameType.Regular, 11));
            qqb().Add(new Game(qox(divA4, 3), qox(divA4, 1), Enums.GameType.Regular, 14));
            qqb().Add(new Game(qox(divA4, 4), qox(divA2, 1), Enums.GameType.Regular, 4));
            qqb().Add(new Game(qox(divA4, 4), qox(divA4, 1), Enums.GameType.Regular, 6));
            qqb().Add(new Game(qox(divA4, 4), qox(divA3, 4), Enums.GameType.Regular, 8));
            qqb().Add(new Game(qox(divA4, 4), qox(divA4, 2), Enums.GameType.Regular, 10));
            qqb().Add(new Game(qox(divA4, 4), qox(divA3, 2), Enums.GameType.Regular, 13));
            qqb().Add(new Game(qox(divA4, 4), qox(divA2, 3), Enums.GameType.Regular, 14));
            qqb().Add(new Game(qox(divA4, 4), qox(divA4, 3), Enums.GameType.Regular, 16));
            // The divA2 rows meet divA1, divA2 and divA4, and no row pairs divA2 with divA3.
            // Across the four divisions, each one plays itself and the same two others throughout.
            qqb().Add(new Game(qox(divA2, 1), qox(divA1, 1), Enums.GameType.Regular, 3));
            qqb().Add(new Game(qox(divA2, 1), qox(divA2, 3), Enums.GameType.Regular, 6));
            qqb().Add(new Game(qox(divA2, 1), qox(divA2, 2), Enums.GameType.Regular, 7));
            qqb().Add(new Game(qox(divA2, 1), qox(divA4, 2), Enums.GameType.Regular, 8));
            qqb().Add(new Game(qox(divA2, 1), qox(divA4, 3), Enums.GameType.Regular, 12));
            qqb().Add(new Game(qox(divA2, 1), qox(divA1, 3), Enums.GameType.Regular, 13));
            qqb().Add(new Game(qox(divA2, 1), qox(divA2, 4), Enums.GameType.Regular, 14));
            qqb().Add(new Game(qox(divA2, 2), qox(divA2, 4), Enums.GameType.Regular, 3));
            qqb().Add(new Game(qox(divA2, 2), qox(divA4, 4), Enums.GameType.Regular, 5));
            qqb().Add(new Game(qox(divA2, 2), qox(divA1, 2), Enums.GameType.Regular, 8));
            qqb().Add(new Game(qox(divA2, 2), qox(divA4, 1), Enums.GameType.Regular, 9));
            qqb().Add(new Game(qox(divA2, 2), qox(divA2, 3), Enums.GameType.Regular, 11));
            qqb().Add(new Game(qox(divA2, 2), qox(divA1, 4), Enums.GameType.Regular, 14));
            qqb().Add(new Game(qox(divA2, 2), qox(divA2, 1), Enums.GameType.Regular, 15));
            qqb().Add(new Game(qox(divA2, 3), qox(divA4, 2), Enums.GameType.Regular, 3));
            qqb().Add(new Game(qox(divA2, 3), qox(divA2, 2), Enums.GameType.Regular, 4));
            qqb().Add(new Game(qox(divA2, 3), qox(divA2, 4), Enums.GameType.Regular, 7));
            qqb().Add(new Game(qox(divA2, 3), qox(divA1, 1), Enums.GameType.Regular, 8));
            qqb().Add(new Game(qox(divA2, 3), qox(divA2, 1), Enums.GameType.Regular, 10));
            qqb().Add(new Game(qox(divA2, 3), qox(divA4, 3), Enums.GameType.Regular, 13));
            qqb().Add(new Game(qox(divA2, 3), qox(divA1, 3), Enums.GameType.Regular, 15));
            qqb().Add(new Game(qox(divA2, 4), qox(divA1, 4), Enums.GameType.Regular, 6));
            qqb().Add(new Game(qox(divA2, 4), qox(divA4, 1), Enums.GameType.Regular, 8));
            qqb().Add(new Game(qox(divA2, 4), qox(divA2, 1), Enums.GameType.Regular, 9));
            qqb().Add(new Game(qox(divA2, 4), qox(divA2, 3), Enums.GameType.Regular, 12));
            qqb().Add(new Game(qox(divA2, 4), qox(divA1, 2), Enums.GameType.Regular, 13));
            qqb().Add(new Game(qox(divA2, 4), qox(divA4, 4), Enums.GameType.Regular, 15));
            qqb().Add(new Game(qox(divA2, 4), qox(divA2, 2), Enums.GameType.Regular, 16));
            // The divA3 rows complete that pattern: its teams meet divA3, divA4 and divA1, and
            // never divA2.
            qqb().Add(new Game(qox(divA3, 1), qox(divA3, 4), Enums.GameType.Regular, 3));
            qqb().Add(new Game(qox(divA3, 1), qox(divA3, 3), Enums.GameType.Regular, 5));
            qqb().Add(new Game(qox(divA3, 1), qox(divA3, 2), Enums.GameType.Regular, 7));
            qqb().Add(new Game(qox(divA3, 1), qox(divA4, 1), Enums.GameType.Regular, 10));
            qqb().Add(new Game(qox(divA3, 1), qox(divA4, 4), Enums.GameType.Regular, 12));
            qqb().Add(new Game(qox(divA3, 1), qox(divA1, 1), Enums.GameType.Regular, 14));
            qqb().Add(new Game(qox(divA3, 1), qox(divA1, 4), Enums.GameType.Regular, 15));
            qqb().Add(new Game(qox(divA3, 2), qox(divA4, 3), Enums.GameType.Regular, 4));
            qqb().Add(new Game(qox(divA3, 2), qox(divA3, 3), Enums.GameType.Regular, 6));
            qqb().Add(new Game(qox(divA3, 2), qox(divA1, 3), Enums.GameType.Regular, 8));
            qqb().Add(new Game(qox(divA3, 2), qox(divA1, 2), Enums.GameType.Regular, 11));
            qqb().Add(new Game(qox(divA3, 2), qox(divA3, 4), Enums.GameType.Regular, 14));
            qqb().Add(new Game(qox(divA3, 2), qox(divA4, 1), Enums.GameType.Regular, 15));
            qqb().Add(new Game(qox(divA3, 2), qox(divA3, 1), Enums.GameType.Regular, 16));
            qqb().Add(new Game(qox(divA3, 3), qox(divA3, 4), Enums.GameType.Regular, 4));
            qqb().Add(new Game(qox(divA3, 3), qox(divA1, 4), Enums.GameType.Regular, 8));
            qqb().Add(new Game(qox(divA3, 3), qox(divA4, 4), Enums.GameType.Regular, 9));
            qqb().Add(new Game(qox(divA3, 3), qox(divA3, 2), Enums.GameType.Regular, 10));
            qqb().Add(new Game(qox(divA3, 3), qox(divA3, 1), Enums.GameType.Regular, 13));
            qqb().Add(new Game(qox(divA3, 3), qox(divA4, 2), Enums.GameType.Regular, 14));
            qqb().Add(new Game(qox(divA3, 3), qox(divA1, 1), Enums.GameType.Regular, 16));
            qqb().Add(new Game(qox(divA3, 4), qox(divA1, 2), Enums.GameType.Regular, 6));
            qqb().Add(new Game(qox(divA3, 4), qox(divA1, 3), Enums.GameType.Regular, 7));
            qqb().Add(new Game(qox(divA3, 4), qox(divA4, 3), Enums.GameType.Regular, 9));
            qqb().Add(new Game(qox(divA3, 4), qox(divA3, 1), Enums.GameType.Regular, 11));
            qqb().Add(new Game(qox(divA3, 4), qox(divA3, 2), Enums.GameType.Regular, 12));
            qqb().Add(new Game(qox(divA3, 4), qox(divA3, 3), Enums.GameType.Regular, 15));
            qqb().Add(new Game(qox(divA3, 4), qox(divA4, 2), Enums.GameType.Regular, 16));
            // The literal 14 equals the average number of games per team in the table, since
            // 112×2/16 and 63×2/9 both give 14. Adding or removing rows changes that average while
            // this argument stays the same.
            qpg(league, 14);
        }
    }
}
