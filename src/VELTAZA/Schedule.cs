/*
 * Builds one season's fixture list from a fixed weekly table of pairings across six divisions,
 * then shuffles which week number each block of games carries. GenerateSchedule resets the season,
 * game list, playoff array and four tracking lists, and looks up three divisions in each of the
 * first two conferences of Competition.GameSession. It then adds games week by week through
 * GetTeam(division, slot) and hands the finished list to AssignTeams. Finally, up to 1000 passes
 * swap the week numbers of two randomly chosen weeks. From pass 6 onward, IsBalanced is checked
 * with a rising argument and Rebalance is called whenever a check fails; a false result from
 * Rebalance ends the method at once.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace FantasyFootball
{
    [Serializable]
    [ProtoContract]
    public sealed partial class Schedule
    {
        /// <summary>
        /// Replaces every schedule list on this object, so a second call does not add to the games
        /// of an earlier one. The league argument is used only for AssignTeams and for the range of
        /// week numbers in the shuffle; all team lookups go through the session's conferences. The
        /// method has two exits. If Rebalance returns false, it returns at once and keeps the games
        /// in whatever week order they have at that moment. Otherwise it runs all 1000 passes.
        /// </summary>
        private void GenerateSchedule(int season, League league)
        {
            SetSeason(season);
            // A new empty list is set before any week block is added, so every GetGames().Add
            // below appends to this list rather than to one left from an earlier call.
            SetGames(new List<Game>());
            // Eleven playoff slots are created through ArrayFactory and cast to Game[]; nothing in
            // this method fills them, so they keep whatever CreateArray put in them.
            SetPlayoffGames((Game[]) ArrayFactory.CreateArray(11, typeof (Game)));
            // The four tracking lists start empty on every call; this method adds nothing to them
            // directly.
            SetTrackingListOne(new List<int>());
            SetTrackingListTwo(new List<int>());
            SetTrackingListThree(new List<int>());
            SetTrackingListFour(new List<int>());
            // Divisions are taken by fixed position from the session, not from the league
            // argument. There must be at least two conferences, each with at least three
            // divisions, or this indexing fails before a single game is added.
            var conf1_div1 = Competition.GameSession.GetConferences()[0].GetDivisions()[0];
            var conf1_div2 = Competition.GameSession.GetConferences()[0].GetDivisions()[1];
            var conf1_div3 = Competition.GameSession.GetConferences()[0].GetDivisions()[2];
            // This is the only division whose slots reach 6 in the table below; the other five
            // divisions use slots 1 to 5. That gives 31 slots in all. Because 31 is odd, at least
            // one slot sits out every week.
            var conf2_div1 = Competition.GameSession.GetConferences()[1].GetDivisions()[0];
            var conf2_div2 = Competition.GameSession.GetConferences()[1].GetDivisions()[1];
            var conf2_div3 = Competition.GameSession.GetConferences()[1].GetDivisions()[2];

			// Week 1
			GetGames().Add(new Game(GetTeam(conf2_div3, 4), GetTeam(conf1_div3, 1), Enums.GameType.IntraConference, 1));
			// Each Game gets two team slots, a game type and a week number. Every game in the
			// table is built as IntraConference, whether the two slots come from the same
			// division, from different divisions of one conference, or from different conferences.
			// Week 1 lists 15 games over 30 distinct slots; conf2_div1 slot 6 is the one slot left
			// idle.
			GetGames().Add(new Game(GetTeam(conf1_div3, 3), GetTeam(conf2_div2, 1), Enums.GameType.IntraConference, 1));
			GetGames().Add(new Game(GetTeam(conf2_div3, 5), GetTeam(conf1_div1, 5), Enums.GameType.IntraConference, 1));
			GetGames().Add(new Game(GetTeam(conf2_div3, 2), GetTeam(conf1_div1, 3), Enums.GameType.IntraConference, 1));
			GetGames().Add(new Game(GetTeam(conf1_div2, 3), GetTeam(conf1_div3, 5), Enums.GameType.IntraConference, 1));
			GetGames().Add(new Game(GetTeam(conf2_div2, 4), GetTeam(conf2_div3, 3), Enums.GameType.IntraConference, 1));
			GetGames().Add(new Game(GetTeam(conf2_div3, 1), GetTeam(conf1_div2, 5), Enums.GameType.IntraConference, 1));
			GetGames().Add(new Game(GetTeam(conf1_div2, 2), GetTeam(conf1_div1, 4), Enums.GameType.IntraConference, 1));
			GetGames().Add(new Game(GetTeam(conf1_div3, 4), GetTeam(conf1_div1, 2), Enums.GameType.IntraConference, 1));
			GetGames().Add(new Game(GetTeam(conf1_div2, 4), GetTeam(conf2_div2, 2), Enums.GameType.IntraConference, 1));
			GetGames().Add(new Game(GetTeam(conf2_div1, 2), GetTeam(conf2_div1, 4), Enums.GameType.IntraConference, 1));
			GetGames().Add(new Game(GetTeam(conf1_div3, 2), GetTeam(conf2_div1, 3), Enums.GameType.IntraConference, 1));
			GetGames().Add(new Game(GetTeam(conf1_div2, 1), GetTeam(conf1_div1, 1), Enums.GameType.IntraConference, 1));
			GetGames().Add(new Game(GetTeam(conf2_div1, 1), GetTeam(conf2_div2, 5), Enums.GameType.IntraConference, 1));
			GetGames().Add(new Game(GetTeam(conf2_div2, 3), GetTeam(conf2_div1, 5), Enums.GameType.IntraConference, 1));

			// Week 2
			GetGames().Add(new Game(GetTeam(conf1_div1, 3), GetTeam(conf1_div2, 1), Enums.GameType.IntraConference, 2));
			// Week 2 again has 15 games, and conf1_div3 slot 4 is the idle slot. This week holds
			// five same-division games, for example conf2_div3 slots 3 and 4 and conf1_div1 slots
			// 2 and 5.
			GetGames().Add(new Game(GetTeam(conf2_div1, 5), GetTeam(conf1_div1, 4), Enums.GameType.IntraConference, 2));
			GetGames().Add(new Game(GetTeam(conf2_div3, 3), GetTeam(conf2_div3, 4), Enums.GameType.IntraConference, 2));
			GetGames().Add(new Game(GetTeam(conf1_div1, 2), GetTeam(conf1_div1, 5), Enums.GameType.IntraConference, 2));
			GetGames().Add(new Game(GetTeam(conf1_div3, 3), GetTeam(conf2_div3, 1), Enums.GameType.IntraConference, 2));
			GetGames().Add(new Game(GetTeam(conf1_div3, 5), GetTeam(conf2_div2, 2), Enums.GameType.IntraConference, 2));
			GetGames().Add(new Game(GetTeam(conf2_div2, 5), GetTeam(conf2_div1, 6), Enums.GameType.IntraConference, 2));
			GetGames().Add(new Game(GetTeam(conf1_div2, 2), GetTeam(conf2_div3, 2), Enums.GameType.IntraConference, 2));
			GetGames().Add(new Game(GetTeam(conf2_div1, 3), GetTeam(conf2_div1, 2), Enums.GameType.IntraConference, 2));
			GetGames().Add(new Game(GetTeam(conf2_div1, 4), GetTeam(conf1_div3, 2), Enums.GameType.IntraConference, 2));
			GetGames().Add(new Game(GetTeam(conf1_div3, 1), GetTeam(conf2_div2, 4), Enums.GameType.IntraConference, 2));
			GetGames().Add(new Game(GetTeam(conf2_div1, 1), GetTeam(conf2_div3, 5), Enums.GameType.IntraConference, 2));
			GetGames().Add(new Game(GetTeam(conf2_div2, 1), GetTeam(conf2_div2, 3), Enums.GameType.IntraConference, 2));
			GetGames().Add(new Game(GetTeam(conf1_div2, 5), GetTeam(conf1_div2, 4), Enums.GameType.IntraConference, 2));
			GetGames().Add(new Game(GetTeam(conf1_div1, 1), GetTeam(conf1_div2, 3), Enums.GameType.IntraConference, 2));

			// Week 3
			GetGames().Add(new Game(GetTeam(conf1_div2, 4), GetTeam(conf1_div3, 5), Enums.GameType.IntraConference, 3));
			// Weeks 3 through 9 each list 14 games, so three slots rest in each of them. In week 3
			// those are conf1_div1 slot 1, conf2_div1 slot 5 and conf2_div2 slot 4. Summed over
			// all 17 weeks, there are 31 idle slots, one per team slot.
			GetGames().Add(new Game(GetTeam(conf2_div1, 2), GetTeam(conf1_div2, 1), Enums.GameType.IntraConference, 3));
			GetGames().Add(new Game(GetTeam(conf2_div3, 3), GetTeam(conf2_div2, 5), Enums.GameType.IntraConference, 3));
			GetGames().Add(new Game(GetTeam(conf2_div1, 3), GetTeam(conf1_div2, 2), Enums.GameType.IntraConference, 3));
			GetGames().Add(new Game(GetTeam(conf2_div2, 2), GetTeam(conf1_div3, 3), Enums.GameType.IntraConference, 3));
			GetGames().Add(new Game(GetTeam(conf2_div2, 1), GetTeam(conf1_div2, 5), Enums.GameType.IntraConference, 3));
			GetGames().Add(new Game(GetTeam(conf1_div3, 4), GetTeam(conf1_div2, 3), Enums.GameType.IntraConference, 3));
			GetGames().Add(new Game(GetTeam(conf2_div3, 4), GetTeam(conf2_div1, 1), Enums.GameType.IntraConference, 3));
			GetGames().Add(new Game(GetTeam(conf2_div3, 2), GetTeam(conf2_div2, 3), Enums.GameType.IntraConference, 3));
			GetGames().Add(new Game(GetTeam(conf1_div1, 5), GetTeam(conf2_div3, 1), Enums.GameType.IntraConference, 3));
			GetGames().Add(new Game(GetTeam(conf2_div1, 6), GetTeam(conf1_div3, 2), Enums.GameType.IntraConference, 3));
			GetGames().Add(new Game(GetTeam(conf1_div1, 2), GetTeam(conf2_div3, 5), Enums.GameType.IntraConference, 3));
			GetGames().Add(new Game(GetTeam(conf2_div1, 4), GetTeam(conf1_div1, 3), Enums.GameType.IntraConference, 3));
			GetGames().Add(new Game(GetTeam(conf1_div1, 4), GetTeam(conf1_div3, 1), Enums.GameType.IntraConference, 3));

			// Week 4
			GetGames().Add(new Game(GetTeam(conf2_div2, 5), GetTeam(conf1_div3, 4), Enums.GameType.IntraConference, 4));
			// Week 4 rests conf1_div2 slots 4 and 5 and conf1_div3 slot 2. It is the only week
			// here with two idle slots from the same division.
			GetGames().Add(new Game(GetTeam(conf1_div3, 3), GetTeam(conf2_div2, 4), Enums.GameType.IntraConference, 4));
			GetGames().Add(new Game(GetTeam(conf1_div1, 3), GetTeam(conf1_div2, 2), Enums.GameType.IntraConference, 4));
			GetGames().Add(new Game(GetTeam(conf2_div3, 1), GetTeam(conf2_div2, 2), Enums.GameType.IntraConference, 4));
			GetGames().Add(new Game(GetTeam(conf1_div2, 1), GetTeam(conf2_div3, 3), Enums.GameType.IntraConference, 4));
			GetGames().Add(new Game(GetTeam(conf1_div1, 5), GetTeam(conf2_div3, 4), Enums.GameType.IntraConference, 4));
			GetGames().Add(new Game(GetTeam(conf1_div2, 3), GetTeam(conf1_div1, 2), Enums.GameType.IntraConference, 4));
			GetGames().Add(new Game(GetTeam(conf2_div2, 3), GetTeam(conf2_div1, 2), Enums.GameType.IntraConference, 4));
			GetGames().Add(new Game(GetTeam(conf2_div3, 5), GetTeam(conf2_div1, 4), Enums.GameType.IntraConference, 4));
			GetGames().Add(new Game(GetTeam(conf1_div1, 1), GetTeam(conf1_div1, 4), Enums.GameType.IntraConference, 4));
			GetGames().Add(new Game(GetTeam(conf2_div1, 6), GetTeam(conf2_div2, 1), Enums.GameType.IntraConference, 4));
			GetGames().Add(new Game(GetTeam(conf1_div3, 5), GetTeam(conf2_div3, 2), Enums.GameType.IntraConference, 4));
			GetGames().Add(new Game(GetTeam(conf1_div3, 1), GetTeam(conf2_div1, 1), Enums.GameType.IntraConference, 4));
			GetGames().Add(new Game(GetTeam(conf2_div1, 5), GetTeam(conf2_div1, 3), Enums.GameType.IntraConference, 4));

			// Week 5
			GetGames().Add(new Game(GetTeam(conf1_div3, 5), GetTeam(conf1_div3, 3), Enums.GameType.IntraConference, 5));
			// Week 5 rests conf1_div2 slot 1 and conf2_div3 slots 1 and 3. Its 28 team entries are
			// all distinct, so no slot plays twice in the week.
			GetGames().Add(new Game(GetTeam(conf2_div2, 1), GetTeam(conf2_div1, 4), Enums.GameType.IntraConference, 5));
			GetGames().Add(new Game(GetTeam(conf2_div1, 1), GetTeam(conf1_div1, 2), Enums.GameType.IntraConference, 5));
			GetGames().Add(new Game(GetTeam(conf2_div2, 4), GetTeam(conf1_div2, 3), Enums.GameType.IntraConference, 5));
			GetGames().Add(new Game(GetTeam(conf1_div1, 4), GetTeam(conf1_div1, 3), Enums.GameType.IntraConference, 5));
			GetGames().Add(new Game(GetTeam(conf1_div2, 5), GetTeam(conf2_div1, 6), Enums.GameType.IntraConference, 5));
			GetGames().Add(new Game(GetTeam(conf1_div2, 2), GetTeam(conf1_div1, 1), Enums.GameType.IntraConference, 5));
			GetGames().Add(new Game(GetTeam(conf2_div2, 2), GetTeam(conf2_div2, 3), Enums.GameType.IntraConference, 5));
			GetGames().Add(new Game(GetTeam(conf1_div3, 4), GetTeam(conf1_div3, 1), Enums.GameType.IntraConference, 5));
			GetGames().Add(new Game(GetTeam(conf2_div3, 5), GetTeam(conf2_div2, 5), Enums.GameType.IntraConference, 5));
			GetGames().Add(new Game(GetTeam(conf2_div1, 3), GetTeam(conf1_div1, 5), Enums.GameType.IntraConference, 5));
			GetGames().Add(new Game(GetTeam(conf1_div2, 4), GetTeam(conf2_div3, 2), Enums.GameType.IntraConference, 5));
			GetGames().Add(new Game(GetTeam(conf1_div3, 2), GetTeam(conf2_div1, 5), Enums.GameType.IntraConference, 5));
			GetGames().Add(new Game(GetTeam(conf2_div1, 2), GetTeam(conf2_div3, 4), Enums.GameType.IntraConference, 5));

			// Week 6
			GetGames().Add(new Game(GetTeam(conf2_div1, 2), GetTeam(conf1_div3, 2), Enums.GameType.IntraConference, 6));
			// Week 6 rests conf1_div1 slot 2, conf2_div2 slot 1 and conf2_div3 slot 2. All six
			// slots of conf2_div1 play in this week.
			GetGames().Add(new Game(GetTeam(conf1_div2, 3), GetTeam(conf1_div3, 4), Enums.GameType.IntraConference, 6));
			GetGames().Add(new Game(GetTeam(conf2_div2, 5), GetTeam(conf1_div1, 5), Enums.GameType.IntraConference, 6));
			GetGames().Add(new Game(GetTeam(conf2_div2, 4), GetTeam(conf2_div1, 1), Enums.GameType.IntraConference, 6));
			GetGames().Add(new Game(GetTeam(conf2_div1, 4), GetTeam(conf2_div1, 5), Enums.GameType.IntraConference, 6));
			GetGames().Add(new Game(GetTeam(conf2_div1, 6), GetTeam(conf2_div3, 1), Enums.GameType.IntraConference, 6));
			GetGames().Add(new Game(GetTeam(conf1_div1, 4), GetTeam(conf1_div2, 1), Enums.GameType.IntraConference, 6));
			GetGames().Add(new Game(GetTeam(conf2_div1, 3), GetTeam(conf2_div2, 2), Enums.GameType.IntraConference, 6));
			GetGames().Add(new Game(GetTeam(conf1_div3, 3), GetTeam(conf1_div2, 2), Enums.GameType.IntraConference, 6));
			GetGames().Add(new Game(GetTeam(conf2_div2, 3), GetTeam(conf1_div2, 4), Enums.GameType.IntraConference, 6));
			GetGames().Add(new Game(GetTeam(conf1_div2, 5), GetTeam(conf1_div3, 5), Enums.GameType.IntraConference, 6));
			GetGames().Add(new Game(GetTeam(conf1_div3, 1), GetTeam(conf2_div3, 3), Enums.GameType.IntraConference, 6));
			GetGames().Add(new Game(GetTeam(conf2_div3, 4), GetTeam(conf2_div3, 5), Enums.GameType.IntraConference, 6));
			GetGames().Add(new Game(GetTeam(conf1_div1, 3), GetTeam(conf1_div1, 1), Enums.GameType.IntraConference, 6));

			// Week 7
			GetGames().Add(new Game(GetTeam(conf1_div1, 2), GetTeam(conf2_div2, 1), Enums.GameType.IntraConference, 7));
			// Week 7 rests conf1_div1 slot 4, conf2_div1 slot 1 and conf2_div3 slot 4.
			GetGames().Add(new Game(GetTeam(conf2_div3, 3), GetTeam(conf1_div2, 5), Enums.GameType.IntraConference, 7));
			GetGames().Add(new Game(GetTeam(conf2_div3, 2), GetTeam(conf1_div3, 3), Enums.GameType.IntraConference, 7));
			GetGames().Add(new Game(GetTeam(conf2_div1, 6), GetTeam(conf1_div2, 4), Enums.GameType.IntraConference, 7));
			GetGames().Add(new Game(GetTeam(conf1_div3, 5), GetTeam(conf1_div3, 1), Enums.GameType.IntraConference, 7));
			GetGames().Add(new Game(GetTeam(conf2_div1, 5), GetTeam(conf1_div2, 2), Enums.GameType.IntraConference, 7));
			GetGames().Add(new Game(GetTeam(conf2_div1, 4), GetTeam(conf2_div2, 3), Enums.GameType.IntraConference, 7));
			GetGames().Add(new Game(GetTeam(conf2_div2, 2), GetTeam(conf2_div1, 2), Enums.GameType.IntraConference, 7));
			GetGames().Add(new Game(GetTeam(conf1_div1, 3), GetTeam(conf2_div2, 4), Enums.GameType.IntraConference, 7));
			GetGames().Add(new Game(GetTeam(conf2_div3, 1), GetTeam(conf2_div1, 3), Enums.GameType.IntraConference, 7));
			GetGames().Add(new Game(GetTeam(conf1_div3, 2), GetTeam(conf2_div2, 5), Enums.GameType.IntraConference, 7));
			GetGames().Add(new Game(GetTeam(conf1_div1, 1), GetTeam(conf1_div2, 1), Enums.GameType.IntraConference, 7));
			GetGames().Add(new Game(GetTeam(conf1_div3, 4), GetTeam(conf2_div3, 5), Enums.GameType.IntraConference, 7));
			GetGames().Add(new Game(GetTeam(conf1_div1, 5), GetTeam(conf1_div2, 3), Enums.GameType.IntraConference, 7));

			// Week 8
			GetGames().Add(new Game(GetTeam(conf2_div2, 5), GetTeam(conf2_div3, 4), Enums.GameType.IntraConference, 8));
			// Week 8 rests conf1_div1 slot 5, conf1_div3 slot 1 and conf2_div1 slot 2. This week's
			// list has no same-division pairing.
			GetGames().Add(new Game(GetTeam(conf1_div2, 2), GetTeam(conf1_div1, 3), Enums.GameType.IntraConference, 8));
			GetGames().Add(new Game(GetTeam(conf2_div2, 4), GetTeam(conf2_div3, 5), Enums.GameType.IntraConference, 8));
			GetGames().Add(new Game(GetTeam(conf2_div2, 3), GetTeam(conf1_div3, 5), Enums.GameType.IntraConference, 8));
			GetGames().Add(new Game(GetTeam(conf1_div2, 5), GetTeam(conf2_div3, 2), Enums.GameType.IntraConference, 8));
			GetGames().Add(new Game(GetTeam(conf1_div2, 1), GetTeam(conf1_div3, 3), Enums.GameType.IntraConference, 8));
			GetGames().Add(new Game(GetTeam(conf2_div2, 2), GetTeam(conf2_div1, 5), Enums.GameType.IntraConference, 8));
			GetGames().Add(new Game(GetTeam(conf1_div1, 4), GetTeam(conf2_div1, 4), Enums.GameType.IntraConference, 8));
			GetGames().Add(new Game(GetTeam(conf1_div1, 2), GetTeam(conf2_div1, 3), Enums.GameType.IntraConference, 8));
			GetGames().Add(new Game(GetTeam(conf1_div3, 2), GetTeam(conf1_div1, 1), Enums.GameType.IntraConference, 8));
			GetGames().Add(new Game(GetTeam(conf2_div2, 1), GetTeam(conf2_div1, 6), Enums.GameType.IntraConference, 8));
			GetGames().Add(new Game(GetTeam(conf1_div2, 3), GetTeam(conf2_div3, 3), Enums.GameType.IntraConference, 8));
			GetGames().Add(new Game(GetTeam(conf2_div1, 1), GetTeam(conf1_div3, 4), Enums.GameType.IntraConference, 8));
			GetGames().Add(new Game(GetTeam(conf1_div2, 4), GetTeam(conf2_div3, 1), Enums.GameType.IntraConference, 8));

			// Week 9
			GetGames().Add(new Game(GetTeam(conf2_div3, 5), GetTeam(conf1_div1, 2), Enums.GameType.IntraConference, 9));
			// Week 9 is the last 14-game week; it rests conf1_div1 slot 3, conf2_div1 slot 4 and
			// conf2_div2 slot 2.
			GetGames().Add(new Game(GetTeam(conf2_div1, 2), GetTeam(conf1_div1, 4), Enums.GameType.IntraConference, 9));
			GetGames().Add(new Game(GetTeam(conf1_div2, 3), GetTeam(conf2_div3, 4), Enums.GameType.IntraConference, 9));
			GetGames().Add(new Game(GetTeam(conf1_div3, 1), GetTeam(conf1_div1, 5), Enums.GameType.IntraConference, 9));
			GetGames().Add(new Game(GetTeam(conf1_div2, 5), GetTeam(conf1_div3, 4), Enums.GameType.IntraConference, 9));
			GetGames().Add(new Game(GetTeam(conf2_div2, 4), GetTeam(conf2_div3, 2), Enums.GameType.IntraConference, 9));
			GetGames().Add(new Game(GetTeam(conf2_div1, 5), GetTeam(conf2_div1, 1), Enums.GameType.IntraConference, 9));
			GetGames().Add(new Game(GetTeam(conf2_div1, 6), GetTeam(conf2_div2, 3), Enums.GameType.IntraConference, 9));
			GetGames().Add(new Game(GetTeam(conf1_div2, 1), GetTeam(conf2_div1, 3), Enums.GameType.IntraConference, 9));
			GetGames().Add(new Game(GetTeam(conf1_div2, 4), GetTeam(conf1_div3, 3), Enums.GameType.IntraConference, 9));
			GetGames().Add(new Game(GetTeam(conf1_div3, 2), GetTeam(conf2_div2, 1), Enums.GameType.IntraConference, 9));
			GetGames().Add(new Game(GetTeam(conf2_div3, 3), GetTeam(conf1_div2, 2), Enums.GameType.IntraConference, 9));
			GetGames().Add(new Game(GetTeam(conf2_div3, 1), GetTeam(conf2_div2, 5), Enums.GameType.IntraConference, 9));
			GetGames().Add(new Game(GetTeam(conf1_div3, 5), GetTeam(conf1_div1, 1), Enums.GameType.IntraConference, 9));

			// Week 10
			GetGames().Add(new Game(GetTeam(conf1_div3, 4), GetTeam(conf2_div3, 3), Enums.GameType.IntraConference, 10));
			// From week 10 through week 17 every week has 15 games again, with exactly one idle
			// slot. Here that slot is conf1_div2 slot 3.
			GetGames().Add(new Game(GetTeam(conf1_div2, 2), GetTeam(conf1_div2, 1), Enums.GameType.IntraConference, 10));
			GetGames().Add(new Game(GetTeam(conf1_div1, 1), GetTeam(conf1_div2, 4), Enums.GameType.IntraConference, 10));
			GetGames().Add(new Game(GetTeam(conf1_div3, 3), GetTeam(conf1_div3, 5), Enums.GameType.IntraConference, 10));
			GetGames().Add(new Game(GetTeam(conf2_div2, 4), GetTeam(conf1_div3, 1), Enums.GameType.IntraConference, 10));
			GetGames().Add(new Game(GetTeam(conf1_div1, 4), GetTeam(conf1_div2, 5), Enums.GameType.IntraConference, 10));
			GetGames().Add(new Game(GetTeam(conf2_div2, 5), GetTeam(conf2_div1, 1), Enums.GameType.IntraConference, 10));
			GetGames().Add(new Game(GetTeam(conf1_div1, 5), GetTeam(conf2_div3, 5), Enums.GameType.IntraConference, 10));
			GetGames().Add(new Game(GetTeam(conf2_div1, 3), GetTeam(conf2_div1, 5), Enums.GameType.IntraConference, 10));
			GetGames().Add(new Game(GetTeam(conf2_div3, 2), GetTeam(conf2_div2, 1), Enums.GameType.IntraConference, 10));
			GetGames().Add(new Game(GetTeam(conf1_div1, 3), GetTeam(conf1_div3, 2), Enums.GameType.IntraConference, 10));
			GetGames().Add(new Game(GetTeam(conf2_div2, 2), GetTeam(conf2_div1, 6), Enums.GameType.IntraConference, 10));
			GetGames().Add(new Game(GetTeam(conf2_div3, 1), GetTeam(conf2_div2, 3), Enums.GameType.IntraConference, 10));
			GetGames().Add(new Game(GetTeam(conf2_div3, 4), GetTeam(conf1_div1, 2), Enums.GameType.IntraConference, 10));
			GetGames().Add(new Game(GetTeam(conf2_div1, 4), GetTeam(conf2_div1, 2), Enums.GameType.IntraConference, 10));

			// Week 11
			GetGames().Add(new Game(GetTeam(conf2_div1, 1), GetTeam(conf1_div1, 5), Enums.GameType.IntraConference, 11));
			// Week 11 rests only conf1_div3 slot 5.
			GetGames().Add(new Game(GetTeam(conf1_div1, 4), GetTeam(conf1_div1, 1), Enums.GameType.IntraConference, 11));
			GetGames().Add(new Game(GetTeam(conf2_div1, 2), GetTeam(conf2_div1, 3), Enums.GameType.IntraConference, 11));
			GetGames().Add(new Game(GetTeam(conf2_div2, 1), GetTeam(conf2_div3, 1), Enums.GameType.IntraConference, 11));
			GetGames().Add(new Game(GetTeam(conf2_div1, 6), GetTeam(conf1_div3, 3), Enums.GameType.IntraConference, 11));
			GetGames().Add(new Game(GetTeam(conf1_div2, 2), GetTeam(conf1_div3, 2), Enums.GameType.IntraConference, 11));
			GetGames().Add(new Game(GetTeam(conf2_div3, 2), GetTeam(conf1_div2, 3), Enums.GameType.IntraConference, 11));
			GetGames().Add(new Game(GetTeam(conf1_div3, 1), GetTeam(conf1_div3, 4), Enums.GameType.IntraConference, 11));
			GetGames().Add(new Game(GetTeam(conf2_div3, 5), GetTeam(conf2_div3, 3), Enums.GameType.IntraConference, 11));
			GetGames().Add(new Game(GetTeam(conf2_div3, 4), GetTeam(conf2_div2, 4), Enums.GameType.IntraConference, 11));
			GetGames().Add(new Game(GetTeam(conf1_div2, 1), GetTeam(conf1_div1, 3), Enums.GameType.IntraConference, 11));
			GetGames().Add(new Game(GetTeam(conf1_div2, 4), GetTeam(conf1_div2, 5), Enums.GameType.IntraConference, 11));
			GetGames().Add(new Game(GetTeam(conf2_div1, 5), GetTeam(conf2_div1, 4), Enums.GameType.IntraConference, 11));
			GetGames().Add(new Game(GetTeam(conf2_div2, 5), GetTeam(conf1_div1, 2), Enums.GameType.IntraConference, 11));
			GetGames().Add(new Game(GetTeam(conf2_div2, 3), GetTeam(conf2_div2, 2), Enums.GameType.IntraConference, 11));

			// Week 12
			GetGames().Add(new Game(GetTeam(conf1_div2, 5), GetTeam(conf1_div3, 3), Enums.GameType.IntraConference, 12));
			// Week 12 rests only conf2_div2 slot 3.
			GetGames().Add(new Game(GetTeam(conf1_div1, 1), GetTeam(conf2_div1, 5), Enums.GameType.IntraConference, 12));
			GetGames().Add(new Game(GetTeam(conf1_div2, 1), GetTeam(conf1_div2, 2), Enums.GameType.IntraConference, 12));
			GetGames().Add(new Game(GetTeam(conf1_div3, 4), GetTeam(conf2_div2, 4), Enums.GameType.IntraConference, 12));
			GetGames().Add(new Game(GetTeam(conf2_div3, 1), GetTeam(conf2_div3, 2), Enums.GameType.IntraConference, 12));
			GetGames().Add(new Game(GetTeam(conf1_div3, 2), GetTeam(conf2_div1, 2), Enums.GameType.IntraConference, 12));
			GetGames().Add(new Game(GetTeam(conf2_div1, 3), GetTeam(conf2_div1, 4), Enums.GameType.IntraConference, 12));
			GetGames().Add(new Game(GetTeam(conf1_div1, 5), GetTeam(conf2_div2, 5), Enums.GameType.IntraConference, 12));
			GetGames().Add(new Game(GetTeam(conf1_div1, 2), GetTeam(conf2_div3, 4), Enums.GameType.IntraConference, 12));
			GetGames().Add(new Game(GetTeam(conf2_div3, 5), GetTeam(conf2_div1, 1), Enums.GameType.IntraConference, 12));
			GetGames().Add(new Game(GetTeam(conf1_div1, 3), GetTeam(conf1_div1, 4), Enums.GameType.IntraConference, 12));
			GetGames().Add(new Game(GetTeam(conf2_div2, 2), GetTeam(conf2_div2, 1), Enums.GameType.IntraConference, 12));
			GetGames().Add(new Game(GetTeam(conf1_div3, 5), GetTeam(conf2_div1, 6), Enums.GameType.IntraConference, 12));
			GetGames().Add(new Game(GetTeam(conf2_div3, 3), GetTeam(conf1_div2, 3), Enums.GameType.IntraConference, 12));
			GetGames().Add(new Game(GetTeam(conf1_div3, 1), GetTeam(conf1_div2, 4), Enums.GameType.IntraConference, 12));

			// Week 13
			GetGames().Add(new Game(GetTeam(conf2_div3, 4), GetTeam(conf1_div1, 5), Enums.GameType.IntraConference, 13));
			// Week 13 rests only conf2_div1 slot 3.
			GetGames().Add(new Game(GetTeam(conf1_div3, 3), GetTeam(conf1_div2, 4), Enums.GameType.IntraConference, 13));
			GetGames().Add(new Game(GetTeam(conf2_div2, 3), GetTeam(conf2_div2, 1), Enums.GameType.IntraConference, 13));
			GetGames().Add(new Game(GetTeam(conf2_div1, 4), GetTeam(conf1_div1, 1), Enums.GameType.IntraConference, 13));
			GetGames().Add(new Game(GetTeam(conf1_div1, 2), GetTeam(conf2_div1, 1), Enums.GameType.IntraConference, 13));
			GetGames().Add(new Game(GetTeam(conf2_div1, 6), GetTeam(conf2_div3, 5), Enums.GameType.IntraConference, 13));
			GetGames().Add(new Game(GetTeam(conf1_div1, 3), GetTeam(conf2_div1, 2), Enums.GameType.IntraConference, 13));
			GetGames().Add(new Game(GetTeam(conf2_div2, 5), GetTeam(conf1_div3, 1), Enums.GameType.IntraConference, 13));
			GetGames().Add(new Game(GetTeam(conf1_div2, 3), GetTeam(conf2_div2, 4), Enums.GameType.IntraConference, 13));
			GetGames().Add(new Game(GetTeam(conf2_div1, 5), GetTeam(conf1_div3, 2), Enums.GameType.IntraConference, 13));
			GetGames().Add(new Game(GetTeam(conf1_div2, 5), GetTeam(conf1_div2, 1), Enums.GameType.IntraConference, 13));
			GetGames().Add(new Game(GetTeam(conf2_div2, 2), GetTeam(conf2_div3, 1), Enums.GameType.IntraConference, 13));
			GetGames().Add(new Game(GetTeam(conf2_div3, 3), GetTeam(conf1_div3, 4), Enums.GameType.IntraConference, 13));
			GetGames().Add(new Game(GetTeam(conf1_div1, 4), GetTeam(conf1_div2, 2), Enums.GameType.IntraConference, 13));
			GetGames().Add(new Game(GetTeam(conf2_div3, 2), GetTeam(conf1_div3, 5), Enums.GameType.IntraConference, 13));

			// Week 14
			GetGames().Add(new Game(GetTeam(conf2_div1, 1), GetTeam(conf2_div2, 2), Enums.GameType.IntraConference, 14));
			// Week 14 rests only conf1_div3 slot 3.
			GetGames().Add(new Game(GetTeam(conf1_div3, 1), GetTeam(conf1_div2, 3), Enums.GameType.IntraConference, 14));
			GetGames().Add(new Game(GetTeam(conf1_div2, 1), GetTeam(conf1_div1, 4), Enums.GameType.IntraConference, 14));
			GetGames().Add(new Game(GetTeam(conf2_div1, 2), GetTeam(conf2_div1, 5), Enums.GameType.IntraConference, 14));
			GetGames().Add(new Game(GetTeam(conf1_div1, 5), GetTeam(conf1_div1, 2), Enums.GameType.IntraConference, 14));
			GetGames().Add(new Game(GetTeam(conf2_div3, 2), GetTeam(conf1_div2, 5), Enums.GameType.IntraConference, 14));
			GetGames().Add(new Game(GetTeam(conf2_div2, 1), GetTeam(conf1_div3, 5), Enums.GameType.IntraConference, 14));
			GetGames().Add(new Game(GetTeam(conf1_div2, 4), GetTeam(conf2_div3, 3), Enums.GameType.IntraConference, 14));
			GetGames().Add(new Game(GetTeam(conf2_div1, 3), GetTeam(conf1_div1, 3), Enums.GameType.IntraConference, 14));
			GetGames().Add(new Game(GetTeam(conf2_div2, 5), GetTeam(conf2_div3, 5), Enums.GameType.IntraConference, 14));
			GetGames().Add(new Game(GetTeam(conf2_div2, 4), GetTeam(conf1_div3, 4), Enums.GameType.IntraConference, 14));
			GetGames().Add(new Game(GetTeam(conf2_div3, 1), GetTeam(conf2_div1, 6), Enums.GameType.IntraConference, 14));
			GetGames().Add(new Game(GetTeam(conf1_div3, 2), GetTeam(conf2_div1, 4), Enums.GameType.IntraConference, 14));
			GetGames().Add(new Game(GetTeam(conf1_div1, 1), GetTeam(conf1_div2, 2), Enums.GameType.IntraConference, 14));
			GetGames().Add(new Game(GetTeam(conf2_div3, 4), GetTeam(conf2_div2, 3), Enums.GameType.IntraConference, 14));

			// Week 15
			GetGames().Add(new Game(GetTeam(conf2_div2, 1), GetTeam(conf1_div1, 5), Enums.GameType.IntraConference, 15));
			// Week 15 rests only conf2_div2 slot 5.
			GetGames().Add(new Game(GetTeam(conf2_div3, 3), GetTeam(conf1_div3, 1), Enums.GameType.IntraConference, 15));
			GetGames().Add(new Game(GetTeam(conf2_div2, 2), GetTeam(conf2_div3, 2), Enums.GameType.IntraConference, 15));
			GetGames().Add(new Game(GetTeam(conf2_div1, 5), GetTeam(conf2_div1, 6), Enums.GameType.IntraConference, 15));
			GetGames().Add(new Game(GetTeam(conf2_div3, 5), GetTeam(conf2_div3, 4), Enums.GameType.IntraConference, 15));
			GetGames().Add(new Game(GetTeam(conf1_div1, 2), GetTeam(conf2_div2, 4), Enums.GameType.IntraConference, 15));
			GetGames().Add(new Game(GetTeam(conf2_div2, 3), GetTeam(conf2_div3, 1), Enums.GameType.IntraConference, 15));
			GetGames().Add(new Game(GetTeam(conf1_div3, 4), GetTeam(conf1_div1, 3), Enums.GameType.IntraConference, 15));
			GetGames().Add(new Game(GetTeam(conf1_div3, 3), GetTeam(conf1_div2, 5), Enums.GameType.IntraConference, 15));
			GetGames().Add(new Game(GetTeam(conf2_div1, 1), GetTeam(conf1_div2, 3), Enums.GameType.IntraConference, 15));
			GetGames().Add(new Game(GetTeam(conf1_div1, 1), GetTeam(conf2_div1, 2), Enums.GameType.IntraConference, 15));
			GetGames().Add(new Game(GetTeam(conf1_div1, 4), GetTeam(conf2_div1, 3), Enums.GameType.IntraConference, 15));
			GetGames().Add(new Game(GetTeam(conf1_div3, 2), GetTeam(conf1_div2, 1), Enums.GameType.IntraConference, 15));
			GetGames().Add(new Game(GetTeam(conf1_div2, 2), GetTeam(conf2_div1, 4), Enums.GameType.IntraConference, 15));
			GetGames().Add(new Game(GetTeam(conf1_div3, 5), GetTeam(conf1_div2, 4), Enums.GameType.IntraConference, 15));

			// Week 16
			GetGames().Add(new Game(GetTeam(conf2_div2, 4), GetTeam(conf1_div1, 1), Enums.GameType.IntraConference, 16));
			// Week 16 rests only conf1_div2 slot 2.
			GetGames().Add(new Game(GetTeam(conf1_div2, 5), GetTeam(conf2_div2, 3), Enums.GameType.IntraConference, 16));
			GetGames().Add(new Game(GetTeam(conf2_div1, 4), GetTeam(conf2_div1, 3), Enums.GameType.IntraConference, 16));
			GetGames().Add(new Game(GetTeam(conf1_div3, 4), GetTeam(conf1_div3, 3), Enums.GameType.IntraConference, 16));
			GetGames().Add(new Game(GetTeam(conf1_div2, 3), GetTeam(conf1_div1, 4), Enums.GameType.IntraConference, 16));
			GetGames().Add(new Game(GetTeam(conf2_div1, 1), GetTeam(conf2_div3, 4), Enums.GameType.IntraConference, 16));
			GetGames().Add(new Game(GetTeam(conf1_div1, 3), GetTeam(conf1_div3, 5), Enums.GameType.IntraConference, 16));
			GetGames().Add(new Game(GetTeam(conf1_div1, 2), GetTeam(conf2_div2, 5), Enums.GameType.IntraConference, 16));
			GetGames().Add(new Game(GetTeam(conf2_div3, 1), GetTeam(conf2_div2, 1), Enums.GameType.IntraConference, 16));
			GetGames().Add(new Game(GetTeam(conf2_div1, 6), GetTeam(conf2_div2, 2), Enums.GameType.IntraConference, 16));
			GetGames().Add(new Game(GetTeam(conf1_div3, 1), GetTeam(conf1_div2, 1), Enums.GameType.IntraConference, 16));
			GetGames().Add(new Game(GetTeam(conf1_div1, 5), GetTeam(conf2_div3, 3), Enums.GameType.IntraConference, 16));
			GetGames().Add(new Game(GetTeam(conf2_div3, 2), GetTeam(conf1_div2, 4), Enums.GameType.IntraConference, 16));
			GetGames().Add(new Game(GetTeam(conf2_div3, 5), GetTeam(conf1_div3, 2), Enums.GameType.IntraConference, 16));
			GetGames().Add(new Game(GetTeam(conf2_div1, 5), GetTeam(conf2_div1, 2), Enums.GameType.IntraConference, 16));

			// Week 17
			GetGames().Add(new Game(GetTeam(conf2_div1, 3), GetTeam(conf1_div3, 2), Enums.GameType.IntraConference, 17));
			// Week 17 rests only conf2_div3 slot 5. Checking all weeks, every one of the 31 slots
			// is idle in exactly one week and plays in the other 16. That makes 31 × 16 / 2 = 248
			// games in the table.
			GetGames().Add(new Game(GetTeam(conf1_div1, 5), GetTeam(conf2_div1, 1), Enums.GameType.IntraConference, 17));
			GetGames().Add(new Game(GetTeam(conf1_div1, 1), GetTeam(conf1_div1, 3), Enums.GameType.IntraConference, 17));
			GetGames().Add(new Game(GetTeam(conf1_div3, 5), GetTeam(conf1_div2, 5), Enums.GameType.IntraConference, 17));
			GetGames().Add(new Game(GetTeam(conf1_div2, 1), GetTeam(conf2_div1, 5), Enums.GameType.IntraConference, 17));
			GetGames().Add(new Game(GetTeam(conf2_div3, 4), GetTeam(conf2_div2, 5), Enums.GameType.IntraConference, 17));
			GetGames().Add(new Game(GetTeam(conf2_div1, 2), GetTeam(conf2_div3, 1), Enums.GameType.IntraConference, 17));
			GetGames().Add(new Game(GetTeam(conf2_div3, 3), GetTeam(conf2_div2, 4), Enums.GameType.IntraConference, 17));
			GetGames().Add(new Game(GetTeam(conf1_div2, 2), GetTeam(conf1_div3, 4), Enums.GameType.IntraConference, 17));
			GetGames().Add(new Game(GetTeam(conf1_div2, 4), GetTeam(conf1_div1, 4), Enums.GameType.IntraConference, 17));
			GetGames().Add(new Game(GetTeam(conf2_div2, 1), GetTeam(conf2_div2, 2), Enums.GameType.IntraConference, 17));
			GetGames().Add(new Game(GetTeam(conf2_div1, 4), GetTeam(conf1_div1, 2), Enums.GameType.IntraConference, 17));
			GetGames().Add(new Game(GetTeam(conf1_div3, 3), GetTeam(conf2_div3, 2), Enums.GameType.IntraConference, 17));
			GetGames().Add(new Game(GetTeam(conf2_div2, 3), GetTeam(conf2_div1, 6), Enums.GameType.IntraConference, 17));
			GetGames().Add(new Game(GetTeam(conf1_div2, 3), GetTeam(conf1_div3, 1), Enums.GameType.IntraConference, 17));

			// This call runs once, after the whole 248-game table is in the list and before any
			// week number is shuffled. At that point every game still carries its listed week from
			// 1 to 17.
			AssignTeams(league, 16);

            // Each pass first runs the balance checks and then does one week swap. As a result,
            // each check sees the schedule as the previous pass's swap left it. If no Rebalance
            // call returns false, the loop ends after exactly 1000 passes.
            for (var i = 0; i < 1000; i++)
            {
                // Passes 0 to 5 only swap weeks. From pass 6 on, IsBalanced(3) is checked on every
                // pass, including the later passes that also run the stricter checks below.
                if (i > 5)
                    if (!IsBalanced(3))
                        if (!Rebalance())
                            return;
                // After pass 300, IsBalanced(4) is checked in addition to IsBalanced(3). So from
                // pass 301, each pass can call Rebalance up to twice before its swap.
                if (i > 300)
                    if (!IsBalanced(4))
                        if (!Rebalance())
                            return;
                // After pass 600, all three checks run on every pass, with arguments 3, 4 and 5 in
                // that order. Any Rebalance returning false ends the whole method, not just the
                // current pass.
                if (i > 600)
                    if (!IsBalanced(5))
                        if (!Rebalance())
                            return;
                // Both week numbers are drawn from 1 up to the league's week count. If that count
                // is greater than 17, one pick can be a week with no games. Swapping with it then
                // moves a whole block to that number and leaves its old week empty.
                var firstWeek = ArrayFactory.RandomBetween(1, league.GetWeekCount());
                var secondWeek = ArrayFactory.RandomBetween(1, league.GetWeekCount());
                // The loop only changes week numbers and never moves a game into a different
                // block. All games that share a week stay together. As a result, the table's rules
                // still hold after any number of swaps: each slot plays at most once in a week and
                // sits out exactly one filled week.
                foreach (var game in GetGames())
                {
                    // Each game is visited once, and the if/else sends it through at most one
                    // branch. A game just moved from firstWeek to secondWeek is therefore not
                    // moved back. Example: firstWeek 3 and secondWeek 9 turn the 14 games of week
                    // 3 into week 9 and the 14 games of week 9 into week 3. When both picks are
                    // equal, the first branch sets each week to its own number and nothing
                    // changes.
                    if (game.WeekNumber == firstWeek)
                        game.WeekNumber = secondWeek;
                    else if (game.WeekNumber == secondWeek)
                        game.WeekNumber = firstWeek;
                }
            }
        }
    }
}
