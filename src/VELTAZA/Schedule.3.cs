/*
 * Builds one of two hard-coded season fixture tables, one spanning rounds 1 to 14 and one spanning
 * rounds 1 to 16, for eighteen teams spread over four divisions. Each builder first stores the
 * year and swaps in fresh empty collections, then reads the four divisions from
 * Competition.GameSession rather than from the league argument. It then appends every fixed
 * matchup as a Game that names two teams by division and position through qox. Last, it hands the
 * league and the round count to qpg, so qpg always runs after the whole table is in place.
 */
using System.Collections.Generic;

namespace FantasyFootball
{
    public sealed partial class Schedule
    {
        /// <summary>
        /// Fills the schedule with 126 fixed games spread over rounds 1 to 14, that is 9 games a
        /// round for 18 teams. The table is grouped by the first-listed team, not by round: each of
        /// the 18 teams is listed first in exactly seven consecutive lines. The list is therefore
        /// not in round order. The league argument is only passed on to qpg at the end; it plays no
        /// part in choosing the teams.
        /// </summary>
        private void BuildScheduleFourteenRounds(int year, League league)
        {
            // The year is stored first, before any collection is replaced or any game is added,
            // matching the order used by the sixteen-round builder.
            qqa(year);
            // Games are appended later through qqb(), so this fresh empty list is installed before
            // the first Add. Without this reset, a second build on the same instance could keep
            // whatever the previous build left behind.
            qqc(new List<Game>());
            // ArrayFactory.kpf is given the count 7, the element type Game and an empty argument
            // array, and its result is cast to Game[]. The cast fails at run time if kpf returns
            // anything other than a Game array.
            qqi((Game[])ArrayFactory.kpf(7, typeof(Game), new object[0]));
            // Four separate integer lists, set through qri, qrk, qrm and qro, are each replaced
            // with a new empty list. Both builders reset the same four lists in the same order, so
            // neither method depends on state left by the other.
            qri(new List<int>());
            qrk(new List<int>());
            qrm(new List<int>());
            qro(new List<int>());
            // The four divisions are fixed positions in the session: indexes 0 and 1 of ofb(),
            // then indexes 0 and 1 of mfb() on each. The session must therefore expose at least
            // two entries, each holding at least two divisions. The team numbers passed to qox
            // below run 1 to 4 for division and division3 and 1 to 5 for division2 and division4,
            // so those four divisions are asked for 4, 5, 4 and 5 positions, eighteen teams in
            // all.
            Division division = Competition.GameSession.ofb()[0].mfb()[0];
            Division division2 = Competition.GameSession.ofb()[0].mfb()[1];
            Division division3 = Competition.GameSession.ofb()[1].mfb()[0];
            Division division4 = Competition.GameSession.ofb()[1].mfb()[1];
            // Each Game takes two teams, the value Enums.GameType.Away and a round number. Every
            // game in this method uses Away, so which team is listed first is the only thing that
            // separates the two sides. Traced for team 2 of division: it meets its division mates
            // 3, 4 and 1 here in rounds 1, 3 and 9. It meets them again, listed second, in rounds
            // 10, 6 and 7 further down, so it plays each mate twice, once in each position.
            qqb().Add(new Game(qox(division, 2), qox(division, 3), Enums.GameType.Away, 1));
            qqb().Add(new Game(qox(division, 2), qox(division, 4), Enums.GameType.Away, 3));
            qqb().Add(new Game(qox(division, 2), qox(division3, 2), Enums.GameType.Away, 4));
            qqb().Add(new Game(qox(division, 2), qox(division2, 5), Enums.GameType.Away, 8));
            qqb().Add(new Game(qox(division, 2), qox(division, 1), Enums.GameType.Away, 9));
            qqb().Add(new Game(qox(division, 2), qox(division3, 1), Enums.GameType.Away, 11));
            qqb().Add(new Game(qox(division, 2), qox(division2, 1), Enums.GameType.Away, 12));
            // Team 1 of division also meets its division mates 3, 2 and 4 while listed first, in
            // rounds 6, 7 and 10, and also faces division2 and division3 teams. Its remaining
            // meetings come from lines where another team is listed first.
            qqb().Add(new Game(qox(division, 1), qox(division2, 4), Enums.GameType.Away, 2));
            qqb().Add(new Game(qox(division, 1), qox(division4, 2), Enums.GameType.Away, 4));
            qqb().Add(new Game(qox(division, 1), qox(division, 3), Enums.GameType.Away, 6));
            qqb().Add(new Game(qox(division, 1), qox(division, 2), Enums.GameType.Away, 7));
            qqb().Add(new Game(qox(division, 1), qox(division, 4), Enums.GameType.Away, 10));
            qqb().Add(new Game(qox(division, 1), qox(division3, 3), Enums.GameType.Away, 11));
            qqb().Add(new Game(qox(division, 1), qox(division2, 2), Enums.GameType.Away, 12));
            // The division2 block begins here. Team 4 of division2 is listed first against all
            // four of its division mates: 3, 5, 1 and 2 in rounds 5, 6, 7 and 9. Its other three
            // first-listed games are against division4, division3 and division teams in rounds 12
            // to 14.
            qqb().Add(new Game(qox(division2, 4), qox(division2, 3), Enums.GameType.Away, 5));
            qqb().Add(new Game(qox(division2, 4), qox(division2, 5), Enums.GameType.Away, 6));
            qqb().Add(new Game(qox(division2, 4), qox(division2, 1), Enums.GameType.Away, 7));
            qqb().Add(new Game(qox(division2, 4), qox(division2, 2), Enums.GameType.Away, 9));
            qqb().Add(new Game(qox(division2, 4), qox(division4, 5), Enums.GameType.Away, 12));
            qqb().Add(new Game(qox(division2, 4), qox(division3, 1), Enums.GameType.Away, 13));
            qqb().Add(new Game(qox(division2, 4), qox(division, 2), Enums.GameType.Away, 14));
            // Team 1 of division2 opens round 1 against team 4 of division2. The same pair meets
            // again in round 7, with team 4 listed first, as the block above shows.
            qqb().Add(new Game(qox(division2, 1), qox(division2, 4), Enums.GameType.Away, 1));
            qqb().Add(new Game(qox(division2, 1), qox(division, 4), Enums.GameType.Away, 2));
            qqb().Add(new Game(qox(division2, 1), qox(division2, 2), Enums.GameType.Away, 3));
            qqb().Add(new Game(qox(division2, 1), qox(division2, 5), Enums.GameType.Away, 4));
            qqb().Add(new Game(qox(division2, 1), qox(division4, 3), Enums.GameType.Away, 8));
            qqb().Add(new Game(qox(division2, 1), qox(division2, 3), Enums.GameType.Away, 11));
            qqb().Add(new Game(qox(division2, 1), qox(division, 3), Enums.GameType.Away, 14));
            // Team 5 of division2 plays no game against its own division until round 3. Its round
            // 1 game is against team 4 of division4, which crosses into the second group returned
            // by ofb().
            qqb().Add(new Game(qox(division2, 5), qox(division4, 4), Enums.GameType.Away, 1));
            qqb().Add(new Game(qox(division2, 5), qox(division2, 3), Enums.GameType.Away, 3));
            qqb().Add(new Game(qox(division2, 5), qox(division2, 2), Enums.GameType.Away, 5));
            qqb().Add(new Game(qox(division2, 5), qox(division2, 1), Enums.GameType.Away, 9));
            qqb().Add(new Game(qox(division2, 5), qox(division2, 4), Enums.GameType.Away, 11));
            qqb().Add(new Game(qox(division2, 5), qox(division, 4), Enums.GameType.Away, 12));
            qqb().Add(new Game(qox(division2, 5), qox(division, 1), Enums.GameType.Away, 14));
            // The division3 block starts here. Round 1 pairs team 1 with team 3 of the same
            // division. Rounds 4 and 5 send it against division teams 4 and 1, so both ofb()
            // groups mix across the season.
            qqb().Add(new Game(qox(division3, 1), qox(division3, 3), Enums.GameType.Away, 1));
            qqb().Add(new Game(qox(division3, 1), qox(division4, 3), Enums.GameType.Away, 2));
            qqb().Add(new Game(qox(division3, 1), qox(division, 4), Enums.GameType.Away, 4));
            qqb().Add(new Game(qox(division3, 1), qox(division, 1), Enums.GameType.Away, 5));
            qqb().Add(new Game(qox(division3, 1), qox(division3, 4), Enums.GameType.Away, 6));
            qqb().Add(new Game(qox(division3, 1), qox(division3, 2), Enums.GameType.Away, 7));
            qqb().Add(new Game(qox(division3, 1), qox(division4, 4), Enums.GameType.Away, 12));
            // Team 2 of division3 has no first-listed game before round 3. Its rounds 1 and 2
            // games appear in other teams' blocks: against team 4 of division3 in round 1 and team
            // 4 of division4 in round 2.
            qqb().Add(new Game(qox(division3, 2), qox(division3, 3), Enums.GameType.Away, 3));
            qqb().Add(new Game(qox(division3, 2), qox(division4, 1), Enums.GameType.Away, 8));
            qqb().Add(new Game(qox(division3, 2), qox(division3, 1), Enums.GameType.Away, 9));
            qqb().Add(new Game(qox(division3, 2), qox(division3, 4), Enums.GameType.Away, 10));
            qqb().Add(new Game(qox(division3, 2), qox(division2, 2), Enums.GameType.Away, 11));
            qqb().Add(new Game(qox(division3, 2), qox(division, 1), Enums.GameType.Away, 13));
            qqb().Add(new Game(qox(division3, 2), qox(division4, 3), Enums.GameType.Away, 14));
            // The division4 block lists team 1 first against division mates 2, 4, 5 and 3 in
            // rounds 1, 3, 4 and 13. Its other three first-listed games, in rounds 9, 11 and 12,
            // are against division2, division and division3.
            qqb().Add(new Game(qox(division4, 1), qox(division4, 2), Enums.GameType.Away, 1));
            qqb().Add(new Game(qox(division4, 1), qox(division4, 4), Enums.GameType.Away, 3));
            qqb().Add(new Game(qox(division4, 1), qox(division4, 5), Enums.GameType.Away, 4));
            qqb().Add(new Game(qox(division4, 1), qox(division2, 3), Enums.GameType.Away, 9));
            qqb().Add(new Game(qox(division4, 1), qox(division, 3), Enums.GameType.Away, 11));
            qqb().Add(new Game(qox(division4, 1), qox(division3, 3), Enums.GameType.Away, 12));
            qqb().Add(new Game(qox(division4, 1), qox(division4, 3), Enums.GameType.Away, 13));
            // Team 5 of division4 is listed first in rounds 2 and 5 to 10, and in no other round.
            // Its games in rounds 1, 3, 4 and 11 to 14 come from lines where it is the second
            // team.
            qqb().Add(new Game(qox(division4, 5), qox(division3, 3), Enums.GameType.Away, 2));
            qqb().Add(new Game(qox(division4, 5), qox(division4, 2), Enums.GameType.Away, 5));
            qqb().Add(new Game(qox(division4, 5), qox(division4, 1), Enums.GameType.Away, 6));
            qqb().Add(new Game(qox(division4, 5), qox(division4, 3), Enums.GameType.Away, 7));
            qqb().Add(new Game(qox(division4, 5), qox(division3, 1), Enums.GameType.Away, 8));
            qqb().Add(new Game(qox(division4, 5), qox(division4, 4), Enums.GameType.Away, 9));
            qqb().Add(new Game(qox(division4, 5), qox(division2, 1), Enums.GameType.Away, 10));
            // The second half of the table revisits the first division, starting with team 3, so
            // the grouping follows no fixed division order. Editing one pairing means also
            // checking the opponent's appearances elsewhere, because one team playing twice in the
            // same round is not caught here.
            qqb().Add(new Game(qox(division, 3), qox(division2, 5), Enums.GameType.Away, 2));
            qqb().Add(new Game(qox(division, 3), qox(division, 1), Enums.GameType.Away, 3));
            qqb().Add(new Game(qox(division, 3), qox(division3, 4), Enums.GameType.Away, 4));
            qqb().Add(new Game(qox(division, 3), qox(division3, 2), Enums.GameType.Away, 5));
            qqb().Add(new Game(qox(division, 3), qox(division, 4), Enums.GameType.Away, 9));
            qqb().Add(new Game(qox(division, 3), qox(division, 2), Enums.GameType.Away, 10));
            qqb().Add(new Game(qox(division, 3), qox(division2, 3), Enums.GameType.Away, 12));
            // Round 1 traced across the whole table gives nine games: division 2v3 and 4v1;
            // division2 1v4 and 2v3; division2 5 against division4 4; division3 1v3 and 4v2;
            // division4 1v2 and 3v5. Those nine games cover all eighteen team positions exactly
            // once.
            qqb().Add(new Game(qox(division, 4), qox(division, 1), Enums.GameType.Away, 1));
            qqb().Add(new Game(qox(division, 4), qox(division, 2), Enums.GameType.Away, 6));
            qqb().Add(new Game(qox(division, 4), qox(division, 3), Enums.GameType.Away, 7));
            qqb().Add(new Game(qox(division, 4), qox(division2, 4), Enums.GameType.Away, 8));
            qqb().Add(new Game(qox(division, 4), qox(division3, 4), Enums.GameType.Away, 11));
            qqb().Add(new Game(qox(division, 4), qox(division4, 5), Enums.GameType.Away, 13));
            qqb().Add(new Game(qox(division, 4), qox(division2, 3), Enums.GameType.Away, 14));
            // Team 3 of division2 plays four of its seven first-listed games inside its own
            // division, in rounds 6, 7, 10 and 13. It is one of the five-team division's members,
            // so it has four mates to meet rather than three.
            qqb().Add(new Game(qox(division2, 3), qox(division4, 2), Enums.GameType.Away, 2));
            qqb().Add(new Game(qox(division2, 3), qox(division3, 3), Enums.GameType.Away, 4));
            qqb().Add(new Game(qox(division2, 3), qox(division2, 1), Enums.GameType.Away, 6));
            qqb().Add(new Game(qox(division2, 3), qox(division2, 2), Enums.GameType.Away, 7));
            qqb().Add(new Game(qox(division2, 3), qox(division, 1), Enums.GameType.Away, 8));
            qqb().Add(new Game(qox(division2, 3), qox(division2, 4), Enums.GameType.Away, 10));
            qqb().Add(new Game(qox(division2, 3), qox(division2, 5), Enums.GameType.Away, 13));
            // Team 2 of division2 opens round 1 at team 3 of division2. The same two teams meet
            // again in round 7 in the opposite listing order, as the team-3 block shows.
            qqb().Add(new Game(qox(division2, 2), qox(division2, 3), Enums.GameType.Away, 1));
            qqb().Add(new Game(qox(division2, 2), qox(division, 2), Enums.GameType.Away, 2));
            qqb().Add(new Game(qox(division2, 2), qox(division2, 4), Enums.GameType.Away, 4));
            qqb().Add(new Game(qox(division2, 2), qox(division, 3), Enums.GameType.Away, 8));
            qqb().Add(new Game(qox(division2, 2), qox(division2, 5), Enums.GameType.Away, 10));
            qqb().Add(new Game(qox(division2, 2), qox(division2, 1), Enums.GameType.Away, 13));
            qqb().Add(new Game(qox(division2, 2), qox(division4, 1), Enums.GameType.Away, 14));
            // Team 4 of division3 closes out its first-listed games with division and division4
            // opponents in rounds 13 and 14. This keeps the final rounds a mix of both ofb()
            // groups.
            qqb().Add(new Game(qox(division3, 4), qox(division3, 2), Enums.GameType.Away, 1));
            qqb().Add(new Game(qox(division3, 4), qox(division4, 1), Enums.GameType.Away, 2));
            qqb().Add(new Game(qox(division3, 4), qox(division3, 1), Enums.GameType.Away, 3));
            qqb().Add(new Game(qox(division3, 4), qox(division2, 1), Enums.GameType.Away, 5));
            qqb().Add(new Game(qox(division3, 4), qox(division3, 3), Enums.GameType.Away, 9));
            qqb().Add(new Game(qox(division3, 4), qox(division, 2), Enums.GameType.Away, 13));
            qqb().Add(new Game(qox(division3, 4), qox(division4, 5), Enums.GameType.Away, 14));
            // Team 3 of division3 has its last first-listed games in rounds 13 and 14, against
            // team 3 of division and team 4 of division4.
            qqb().Add(new Game(qox(division3, 3), qox(division, 4), Enums.GameType.Away, 5));
            qqb().Add(new Game(qox(division3, 3), qox(division3, 2), Enums.GameType.Away, 6));
            qqb().Add(new Game(qox(division3, 3), qox(division3, 4), Enums.GameType.Away, 7));
            qqb().Add(new Game(qox(division3, 3), qox(division4, 2), Enums.GameType.Away, 8));
            qqb().Add(new Game(qox(division3, 3), qox(division3, 1), Enums.GameType.Away, 10));
            qqb().Add(new Game(qox(division3, 3), qox(division, 3), Enums.GameType.Away, 13));
            qqb().Add(new Game(qox(division3, 3), qox(division4, 4), Enums.GameType.Away, 14));
            // The last three blocks cover division4 teams 2, 3 and 4. Each is listed first seven
            // times, bringing the total to 18 teams times 7, that is 126 games.
            qqb().Add(new Game(qox(division4, 2), qox(division4, 5), Enums.GameType.Away, 3));
            qqb().Add(new Game(qox(division4, 2), qox(division2, 2), Enums.GameType.Away, 6));
            qqb().Add(new Game(qox(division4, 2), qox(division4, 1), Enums.GameType.Away, 7));
            qqb().Add(new Game(qox(division4, 2), qox(division4, 3), Enums.GameType.Away, 9));
            qqb().Add(new Game(qox(division4, 2), qox(division3, 2), Enums.GameType.Away, 12));
            qqb().Add(new Game(qox(division4, 2), qox(division4, 4), Enums.GameType.Away, 13));
            qqb().Add(new Game(qox(division4, 2), qox(division3, 1), Enums.GameType.Away, 14));
            qqb().Add(new Game(qox(division4, 3), qox(division4, 5), Enums.GameType.Away, 1));
            qqb().Add(new Game(qox(division4, 3), qox(division2, 4), Enums.GameType.Away, 3));
            qqb().Add(new Game(qox(division4, 3), qox(division4, 4), Enums.GameType.Away, 4));
            qqb().Add(new Game(qox(division4, 3), qox(division, 2), Enums.GameType.Away, 5));
            qqb().Add(new Game(qox(division4, 3), qox(division4, 1), Enums.GameType.Away, 10));
            qqb().Add(new Game(qox(division4, 3), qox(division4, 2), Enums.GameType.Away, 11));
            qqb().Add(new Game(qox(division4, 3), qox(division3, 4), Enums.GameType.Away, 12));
            // Team 4 of division4 is listed first in rounds 2, 5 to 8, 10 and 11. Its games in the
            // other rounds come from lines where it is the second team.
            qqb().Add(new Game(qox(division4, 4), qox(division3, 2), Enums.GameType.Away, 2));
            qqb().Add(new Game(qox(division4, 4), qox(division4, 1), Enums.GameType.Away, 5));
            qqb().Add(new Game(qox(division4, 4), qox(division4, 3), Enums.GameType.Away, 6));
            qqb().Add(new Game(qox(division4, 4), qox(division2, 5), Enums.GameType.Away, 7));
            qqb().Add(new Game(qox(division4, 4), qox(division3, 4), Enums.GameType.Away, 8));
            qqb().Add(new Game(qox(division4, 4), qox(division4, 2), Enums.GameType.Away, 10));
            qqb().Add(new Game(qox(division4, 4), qox(division4, 5), Enums.GameType.Away, 11));
            // The 14 passed here equals the highest round number used in the table above. Changing
            // the season length means changing both this value and the round numbers of the games
            // together.
            qpg(league, 14);
        }
        /// <summary>
        /// Fills the schedule with 144 fixed games over rounds 1 to 16. Unlike the fourteen-round
        /// table, these are written round by round: each round is nine consecutive lines, for 16
        /// times 9 games. The reset and division lookup steps are identical to the fourteen-round
        /// builder, so only the game table and the count passed to qpg differ.
        /// </summary>
        private void BuildScheduleSixteenRounds(int year, League league)
        {
            // Same reset order as the fourteen-round builder: year, game list, the seven-element
            // Game array, then the four integer lists. All of it happens before any Add.
            qqa(year);
            qqc(new List<Game>());
            // As in the other builder, the array comes from ArrayFactory.kpf with the count 7 and
            // is cast to Game[]. This value does not depend on the number of rounds.
            qqi((Game[])ArrayFactory.kpf(7, typeof(Game), new object[0]));
            qri(new List<int>());
            qrk(new List<int>());
            qrm(new List<int>());
            qro(new List<int>());
            // The divisions are again taken by fixed index from Competition.GameSession, not from
            // the league argument. Reordering the session's groups or divisions changes which real
            // teams play every line below.
            Division division = Competition.GameSession.ofb()[0].mfb()[0];
            Division division2 = Competition.GameSession.ofb()[0].mfb()[1];
            Division division3 = Competition.GameSession.ofb()[1].mfb()[0];
            Division division4 = Competition.GameSession.ofb()[1].mfb()[1];
            // The round 1 block pairs all eighteen team positions exactly once: division 1 to 4,
            // division2 1 to 5, division3 1 to 4 and division4 1 to 5. Every round in this method
            // has exactly nine games. Every game again uses Enums.GameType.Away, so only the order
            // of the two teams tells the sides apart.
            qqb().Add(new Game(qox(division4, 5), qox(division, 1), Enums.GameType.Away, 1));
            qqb().Add(new Game(qox(division4, 4), qox(division, 2), Enums.GameType.Away, 1));
            qqb().Add(new Game(qox(division, 3), qox(division4, 3), Enums.GameType.Away, 1));
            qqb().Add(new Game(qox(division4, 2), qox(division, 4), Enums.GameType.Away, 1));
            qqb().Add(new Game(qox(division2, 1), qox(division4, 1), Enums.GameType.Away, 1));
            qqb().Add(new Game(qox(division3, 4), qox(division2, 2), Enums.GameType.Away, 1));
            qqb().Add(new Game(qox(division2, 3), qox(division3, 3), Enums.GameType.Away, 1));
            qqb().Add(new Game(qox(division3, 2), qox(division2, 4), Enums.GameType.Away, 1));
            qqb().Add(new Game(qox(division2, 5), qox(division3, 1), Enums.GameType.Away, 1));
            // Round 2 contains one of the intra-division games for division: team 1 against team
            // 3. Across the whole table, division's four teams meet each pair once: 1v3 in round
            // 2, 2v4 in round 3, 1v2 in round 10, 4v1 and 2v3 in round 11, and 3v4 in round 12.
            // That makes six games, where the fourteen-round table gives a team such as division's
            // team 2 two games against each mate.
            qqb().Add(new Game(qox(division, 2), qox(division4, 5), Enums.GameType.Away, 2));
            qqb().Add(new Game(qox(division, 1), qox(division, 3), Enums.GameType.Away, 2));
            qqb().Add(new Game(qox(division, 4), qox(division4, 4), Enums.GameType.Away, 2));
            qqb().Add(new Game(qox(division4, 3), qox(division2, 1), Enums.GameType.Away, 2));
            qqb().Add(new Game(qox(division2, 2), qox(division4, 2), Enums.GameType.Away, 2));
            qqb().Add(new Game(qox(division4, 1), qox(division2, 3), Enums.GameType.Away, 2));
            qqb().Add(new Game(qox(division2, 4), qox(division3, 4), Enums.GameType.Away, 2));
            qqb().Add(new Game(qox(division3, 3), qox(division2, 5), Enums.GameType.Away, 2));
            qqb().Add(new Game(qox(division3, 1), qox(division3, 2), Enums.GameType.Away, 2));
            // Rounds 3 to 5 are mostly cross-division. In each of them at least one game pairs
            // division2 with division, and others pair division2 with division4.
            qqb().Add(new Game(qox(division4, 5), qox(division, 3), Enums.GameType.Away, 3));
            qqb().Add(new Game(qox(division, 2), qox(division, 4), Enums.GameType.Away, 3));
            qqb().Add(new Game(qox(division2, 1), qox(division, 1), Enums.GameType.Away, 3));
            qqb().Add(new Game(qox(division4, 4), qox(division2, 2), Enums.GameType.Away, 3));
            qqb().Add(new Game(qox(division2, 3), qox(division4, 3), Enums.GameType.Away, 3));
            qqb().Add(new Game(qox(division4, 2), qox(division2, 4), Enums.GameType.Away, 3));
            qqb().Add(new Game(qox(division2, 5), qox(division4, 1), Enums.GameType.Away, 3));
            qqb().Add(new Game(qox(division3, 4), qox(division3, 1), Enums.GameType.Away, 3));
            qqb().Add(new Game(qox(division3, 2), qox(division3, 3), Enums.GameType.Away, 3));
            qqb().Add(new Game(qox(division, 4), qox(division4, 5), Enums.GameType.Away, 4));
            qqb().Add(new Game(qox(division, 3), qox(division2, 1), Enums.GameType.Away, 4));
            qqb().Add(new Game(qox(division2, 2), qox(division, 2), Enums.GameType.Away, 4));
            qqb().Add(new Game(qox(division, 1), qox(division2, 3), Enums.GameType.Away, 4));
            qqb().Add(new Game(qox(division2, 4), qox(division4, 4), Enums.GameType.Away, 4));
            qqb().Add(new Game(qox(division4, 3), qox(division2, 5), Enums.GameType.Away, 4));
            qqb().Add(new Game(qox(division3, 1), qox(division4, 2), Enums.GameType.Away, 4));
            qqb().Add(new Game(qox(division4, 1), qox(division3, 2), Enums.GameType.Away, 4));
            qqb().Add(new Game(qox(division3, 3), qox(division3, 4), Enums.GameType.Away, 4));
            // Round 5 has no game between two teams of the same division. Every pairing crosses
            // divisions, for example team 5 of division4 against team 1 of division2.
            qqb().Add(new Game(qox(division4, 5), qox(division2, 1), Enums.GameType.Away, 5));
            qqb().Add(new Game(qox(division, 4), qox(division2, 2), Enums.GameType.Away, 5));
            qqb().Add(new Game(qox(division2, 3), qox(division, 3), Enums.GameType.Away, 5));
            qqb().Add(new Game(qox(division, 2), qox(division2, 4), Enums.GameType.Away, 5));
            qqb().Add(new Game(qox(division2, 5), qox(division, 1), Enums.GameType.Away, 5));
            qqb().Add(new Game(qox(division4, 4), qox(division3, 1), Enums.GameType.Away, 5));
            qqb().Add(new Game(qox(division3, 2), qox(division4, 3), Enums.GameType.Away, 5));
            qqb().Add(new Game(qox(division4, 2), qox(division3, 3), Enums.GameType.Away, 5));
            qqb().Add(new Game(qox(division3, 4), qox(division4, 1), Enums.GameType.Away, 5));
            // Round 6 brings back games inside one division: division2 1v3 and division4 1v2.
            // Round 7 adds division2 2v4 and 5v1 and division4 4v1 and 2v3.
            qqb().Add(new Game(qox(division2, 2), qox(division4, 5), Enums.GameType.Away, 6));
            qqb().Add(new Game(qox(division2, 1), qox(division2, 3), Enums.GameType.Away, 6));
            qqb().Add(new Game(qox(division2, 4), qox(division, 4), Enums.GameType.Away, 6));
            qqb().Add(new Game(qox(division, 3), qox(division2, 5), Enums.GameType.Away, 6));
            qqb().Add(new Game(qox(division3, 1), qox(division, 2), Enums.GameType.Away, 6));
            qqb().Add(new Game(qox(division, 1), qox(division3, 2), Enums.GameType.Away, 6));
            qqb().Add(new Game(qox(division3, 3), qox(division4, 4), Enums.GameType.Away, 6));
            qqb().Add(new Game(qox(division4, 3), qox(division3, 4), Enums.GameType.Away, 6));
            qqb().Add(new Game(qox(division4, 1), qox(division4, 2), Enums.GameType.Away, 6));
            qqb().Add(new Game(qox(division4, 5), qox(division2, 3), Enums.GameType.Away, 7));
            qqb().Add(new Game(qox(division2, 2), qox(division2, 4), Enums.GameType.Away, 7));
            qqb().Add(new Game(qox(division2, 5), qox(division2, 1), Enums.GameType.Away, 7));
            qqb().Add(new Game(qox(division, 4), qox(division3, 1), Enums.GameType.Away, 7));
            qqb().Add(new Game(qox(division3, 2), qox(division, 3), Enums.GameType.Away, 7));
            qqb().Add(new Game(qox(division, 2), qox(division3, 3), Enums.GameType.Away, 7));
            qqb().Add(new Game(qox(division3, 4), qox(division, 1), Enums.GameType.Away, 7));
            qqb().Add(new Game(qox(division4, 4), qox(division4, 1), Enums.GameType.Away, 7));
            qqb().Add(new Game(qox(division4, 2), qox(division4, 3), Enums.GameType.Away, 7));
            // Round 8 holds two games inside one division, division2 3v5 and division4 3v4. The
            // other seven games cross between divisions from both ofb() groups.
            qqb().Add(new Game(qox(division2, 4), qox(division4, 5), Enums.GameType.Away, 8));
            qqb().Add(new Game(qox(division2, 3), qox(division2, 5), Enums.GameType.Away, 8));
            qqb().Add(new Game(qox(division3, 1), qox(division2, 2), Enums.GameType.Away, 8));
            qqb().Add(new Game(qox(division2, 1), qox(division3, 2), Enums.GameType.Away, 8));
            qqb().Add(new Game(qox(division3, 3), qox(division, 4), Enums.GameType.Away, 8));
            qqb().Add(new Game(qox(division, 3), qox(division3, 4), Enums.GameType.Away, 8));
            qqb().Add(new Game(qox(division4, 1), qox(division, 2), Enums.GameType.Away, 8));
            qqb().Add(new Game(qox(division, 1), qox(division4, 2), Enums.GameType.Away, 8));
            qqb().Add(new Game(qox(division4, 3), qox(division4, 4), Enums.GameType.Away, 8));
            // Round 9 consists entirely of cross-division games, pairing division2 with division3
            // and division with division4.
            qqb().Add(new Game(qox(division4, 5), qox(division2, 5), Enums.GameType.Away, 9));
            qqb().Add(new Game(qox(division2, 4), qox(division3, 1), Enums.GameType.Away, 9));
            qqb().Add(new Game(qox(division3, 2), qox(division2, 3), Enums.GameType.Away, 9));
            qqb().Add(new Game(qox(division2, 2), qox(division3, 3), Enums.GameType.Away, 9));
            qqb().Add(new Game(qox(division3, 4), qox(division2, 1), Enums.GameType.Away, 9));
            qqb().Add(new Game(qox(division, 4), qox(division4, 1), Enums.GameType.Away, 9));
            qqb().Add(new Game(qox(division4, 2), qox(division, 3), Enums.GameType.Away, 9));
            qqb().Add(new Game(qox(division, 2), qox(division4, 3), Enums.GameType.Away, 9));
            qqb().Add(new Game(qox(division4, 4), qox(division, 1), Enums.GameType.Away, 9));
            // Rounds 10 to 12 hold most of division's own meetings: 1v2 here, then 4v1 and 2v3 in
            // round 11, and 3v4 in round 12.
            qqb().Add(new Game(qox(division3, 1), qox(division4, 5), Enums.GameType.Away, 10));
            qqb().Add(new Game(qox(division2, 5), qox(division3, 2), Enums.GameType.Away, 10));
            qqb().Add(new Game(qox(division3, 3), qox(division2, 4), Enums.GameType.Away, 10));
            qqb().Add(new Game(qox(division2, 3), qox(division3, 4), Enums.GameType.Away, 10));
            qqb().Add(new Game(qox(division4, 1), qox(division2, 2), Enums.GameType.Away, 10));
            qqb().Add(new Game(qox(division2, 1), qox(division4, 2), Enums.GameType.Away, 10));
            qqb().Add(new Game(qox(division4, 3), qox(division, 4), Enums.GameType.Away, 10));
            qqb().Add(new Game(qox(division, 3), qox(division4, 4), Enums.GameType.Away, 10));
            qqb().Add(new Game(qox(division, 1), qox(division, 2), Enums.GameType.Away, 10));
            qqb().Add(new Game(qox(division4, 5), qox(division3, 2), Enums.GameType.Away, 11));
            qqb().Add(new Game(qox(division3, 1), qox(division3, 3), Enums.GameType.Away, 11));
            qqb().Add(new Game(qox(division3, 4), qox(division2, 5), Enums.GameType.Away, 11));
            qqb().Add(new Game(qox(division2, 4), qox(division4, 1), Enums.GameType.Away, 11));
            qqb().Add(new Game(qox(division4, 2), qox(division2, 3), Enums.GameType.Away, 11));
            qqb().Add(new Game(qox(division2, 2), qox(division4, 3), Enums.GameType.Away, 11));
            qqb().Add(new Game(qox(division4, 4), qox(division2, 1), Enums.GameType.Away, 11));
            qqb().Add(new Game(qox(division, 4), qox(division, 1), Enums.GameType.Away, 11));
            qqb().Add(new Game(qox(division, 2), qox(division, 3), Enums.GameType.Away, 11));
            // Round 12 includes division3 team 2 against team 4 inside one division. The rest of
            // the round pairs teams across divisions.
            qqb().Add(new Game(qox(division3, 3), qox(division4, 5), Enums.GameType.Away, 12));
            qqb().Add(new Game(qox(division3, 2), qox(division3, 4), Enums.GameType.Away, 12));
            qqb().Add(new Game(qox(division4, 1), qox(division3, 1), Enums.GameType.Away, 12));
            qqb().Add(new Game(qox(division2, 5), qox(division4, 2), Enums.GameType.Away, 12));
            qqb().Add(new Game(qox(division4, 3), qox(division2, 4), Enums.GameType.Away, 12));
            qqb().Add(new Game(qox(division2, 3), qox(division4, 4), Enums.GameType.Away, 12));
            qqb().Add(new Game(qox(division, 1), qox(division2, 2), Enums.GameType.Away, 12));
            qqb().Add(new Game(qox(division2, 1), qox(division, 2), Enums.GameType.Away, 12));
            qqb().Add(new Game(qox(division, 3), qox(division, 4), Enums.GameType.Away, 12));
            // Rounds 13 and 14 pair division3 with division4 and division with division2. Round 14
            // also adds division4 team 1 against team 5 and division2 team 1 against team 2.
            qqb().Add(new Game(qox(division4, 5), qox(division3, 4), Enums.GameType.Away, 13));
            qqb().Add(new Game(qox(division3, 3), qox(division4, 1), Enums.GameType.Away, 13));
            qqb().Add(new Game(qox(division4, 2), qox(division3, 2), Enums.GameType.Away, 13));
            qqb().Add(new Game(qox(division3, 1), qox(division4, 3), Enums.GameType.Away, 13));
            qqb().Add(new Game(qox(division4, 4), qox(division2, 5), Enums.GameType.Away, 13));
            qqb().Add(new Game(qox(division2, 4), qox(division, 1), Enums.GameType.Away, 13));
            qqb().Add(new Game(qox(division, 2), qox(division2, 3), Enums.GameType.Away, 13));
            qqb().Add(new Game(qox(division2, 2), qox(division, 3), Enums.GameType.Away, 13));
            qqb().Add(new Game(qox(division, 4), qox(division2, 1), Enums.GameType.Away, 13));
            qqb().Add(new Game(qox(division4, 1), qox(division4, 5), Enums.GameType.Away, 14));
            qqb().Add(new Game(qox(division3, 4), qox(division4, 2), Enums.GameType.Away, 14));
            qqb().Add(new Game(qox(division4, 3), qox(division3, 3), Enums.GameType.Away, 14));
            qqb().Add(new Game(qox(division3, 2), qox(division4, 4), Enums.GameType.Away, 14));
            qqb().Add(new Game(qox(division, 1), qox(division3, 1), Enums.GameType.Away, 14));
            qqb().Add(new Game(qox(division2, 5), qox(division, 2), Enums.GameType.Away, 14));
            qqb().Add(new Game(qox(division, 3), qox(division2, 4), Enums.GameType.Away, 14));
            qqb().Add(new Game(qox(division2, 3), qox(division, 4), Enums.GameType.Away, 14));
            qqb().Add(new Game(qox(division2, 1), qox(division2, 2), Enums.GameType.Away, 14));
            // Rounds 15 and 16 hold several games inside one division: division4 5v2, 1v3, 3v5 and
            // 2v4, and division2 4v1, 2v3, 5v2 and 3v4.
            qqb().Add(new Game(qox(division4, 5), qox(division4, 2), Enums.GameType.Away, 15));
            qqb().Add(new Game(qox(division4, 1), qox(division4, 3), Enums.GameType.Away, 15));
            qqb().Add(new Game(qox(division4, 4), qox(division3, 4), Enums.GameType.Away, 15));
            qqb().Add(new Game(qox(division3, 3), qox(division, 1), Enums.GameType.Away, 15));
            qqb().Add(new Game(qox(division, 2), qox(division3, 2), Enums.GameType.Away, 15));
            qqb().Add(new Game(qox(division3, 1), qox(division, 3), Enums.GameType.Away, 15));
            qqb().Add(new Game(qox(division, 4), qox(division2, 5), Enums.GameType.Away, 15));
            qqb().Add(new Game(qox(division2, 4), qox(division2, 1), Enums.GameType.Away, 15));
            qqb().Add(new Game(qox(division2, 2), qox(division2, 3), Enums.GameType.Away, 15));
            // The final round mirrors earlier pairings inside one division with the listing order
            // flipped. For example, division4 teams 3 and 5 appear here as 3 then 5, after
            // appearing in round 15 as 1 then 3 and 5 then 2.
            qqb().Add(new Game(qox(division4, 3), qox(division4, 5), Enums.GameType.Away, 16));
            qqb().Add(new Game(qox(division4, 2), qox(division4, 4), Enums.GameType.Away, 16));
            qqb().Add(new Game(qox(division, 1), qox(division4, 1), Enums.GameType.Away, 16));
            qqb().Add(new Game(qox(division3, 4), qox(division, 2), Enums.GameType.Away, 16));
            qqb().Add(new Game(qox(division, 3), qox(division3, 3), Enums.GameType.Away, 16));
            qqb().Add(new Game(qox(division3, 2), qox(division, 4), Enums.GameType.Away, 16));
            qqb().Add(new Game(qox(division2, 1), qox(division3, 1), Enums.GameType.Away, 16));
            qqb().Add(new Game(qox(division2, 5), qox(division2, 2), Enums.GameType.Away, 16));
            qqb().Add(new Game(qox(division2, 3), qox(division2, 4), Enums.GameType.Away, 16));
            // The 16 passed here matches the last round number used above. As with the
            // fourteen-round builder, qpg runs only after all 144 games have been added.
            qpg(league, 16);
        }
    }
}
