/*
 * Builds and holds one season's schedule. The constructor turns the league's division sizes and
 * games per team into a key such as "5,5,4/5,4,5 14" and hands off to the builder for that key.
 * BuildSchedule is the builder for 28 teams in six divisions over 14 weeks: it fills the game list
 * from a fixed table of division slots, GetTeam turns each slot into a team in team-id order, and
 * CreateSchedule then stamps the games per team and the week count on the league. The game list,
 * playoff array, four integer lists and league totals are serialized with protobuf-net and reached
 * through aliases that share the same fields. Rematches, IsBalanced and Rebalance inspect the
 * built list for repeated pairings and can swap whole weeks to spread them apart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;

namespace FantasyFootball
{
    public sealed partial class Schedule
    {
        #region Methods

        /// <summary>
        /// Fills a fresh season for the 5,5,4/5,4,5 layout: 14 weeks of 14 games, and in week 1 and
        /// week 14 each of the 28 slots appears exactly once. Every call discards the previous game
        /// list, playoff array and tracking lists rather than adding to them. Lg is used only by
        /// the closing CreateSchedule call; team lookup goes through Competition.GameSession.
        /// </summary>
        private void BuildSchedule(int Year, League Lg)
        {
            year = Year;
            // A new list is assigned rather than the old one cleared, so a list handed out earlier
            // through Games or GetGames keeps the old games.
            weekGames = new List<Game>();
            // Nine playoff slots, every element null; this builder sets none of them.
            schedule = ((Game[])Array.CreateInstance(typeof(Game), 9));
            // The four integer lists start empty here and nothing in this builder fills them.
            w1g1Home = new List<int>();
            w1g1Away = new List<int>();
            w1g2Home = new List<int>();
            w1g2Away = new List<int>();
            // Divisions are taken by position, conference 0 then 1 and division 0 to 2, from
            // Competition.GameSession rather than from Lg. Their team counts must match the table
            // below: slots up to 5 in conf1Div1, conf1Div2, conf2Div1 and conf2Div3, up to 4 in
            // conf1Div3 and conf2Div2. A division with fewer teams makes GetTeam's list index
            // throw.
            var conf1Div1 = Competition.GameSession.Confs[0].Divs[0];
            var conf1Div2 = Competition.GameSession.Confs[0].Divs[1];
            var conf1Div3 = Competition.GameSession.Confs[0].Divs[2];
            var conf2Div1 = Competition.GameSession.Confs[1].Divs[0];
            var conf2Div2 = Competition.GameSession.Confs[1].Divs[1];
            var conf2Div3 = Competition.GameSession.Confs[1].Divs[2];
            //week 1
            weekGames.Add((new Game(GetTeam(conf1Div1, 1), GetTeam(conf1Div2, 2), Enums.GameType.Normal, 1)));
            // Each entry pairs two division slots with the Normal game type and the week number as
            // the last argument. GetTeam filters and sorts the league's teams again on every call,
            // so each entry does two such lookups.
            weekGames.Add((new Game(GetTeam(conf2Div3, 3), GetTeam(conf2Div1, 2), Enums.GameType.Normal, 1)));
            weekGames.Add((new Game(GetTeam(conf1Div3, 4), GetTeam(conf1Div3, 1), Enums.GameType.Normal, 1)));
            weekGames.Add((new Game(GetTeam(conf2Div2, 1), GetTeam(conf1Div3, 3), Enums.GameType.Normal, 1)));
            weekGames.Add((new Game(GetTeam(conf2Div3, 4), GetTeam(conf2Div3, 2), Enums.GameType.Normal, 1)));
            weekGames.Add((new Game(GetTeam(conf1Div2, 4), GetTeam(conf1Div3, 2), Enums.GameType.Normal, 1)));
            weekGames.Add((new Game(GetTeam(conf1Div2, 3), GetTeam(conf2Div1, 1), Enums.GameType.Normal, 1)));
            weekGames.Add((new Game(GetTeam(conf2Div2, 4), GetTeam(conf2Div2, 3), Enums.GameType.Normal, 1)));
            weekGames.Add((new Game(GetTeam(conf2Div1, 3), GetTeam(conf2Div3, 5), Enums.GameType.Normal, 1)));
            weekGames.Add((new Game(GetTeam(conf1Div2, 1), GetTeam(conf1Div1, 3), Enums.GameType.Normal, 1)));
            weekGames.Add((new Game(GetTeam(conf1Div2, 5), GetTeam(conf1Div1, 4), Enums.GameType.Normal, 1)));
            weekGames.Add((new Game(GetTeam(conf2Div3, 1), GetTeam(conf1Div1, 5), Enums.GameType.Normal, 1)));
            weekGames.Add((new Game(GetTeam(conf1Div1, 2), GetTeam(conf2Div1, 4), Enums.GameType.Normal, 1)));
            weekGames.Add((new Game(GetTeam(conf2Div1, 5), GetTeam(conf2Div2, 2), Enums.GameType.Normal, 1)));
            // Week 2 begins: the last argument steps to 2, and the next 14 entries again use each
            // slot once. Order inside a week does not change CreateSchedule's week count or the
            // gaps IsBalanced measures, though it does set list order.
            weekGames.Add((new Game(GetTeam(conf1Div3, 1), GetTeam(conf1Div2, 3), Enums.GameType.Normal, 2)));
            weekGames.Add((new Game(GetTeam(conf1Div2, 2), GetTeam(conf1Div1, 3), Enums.GameType.Normal, 2)));
            weekGames.Add((new Game(GetTeam(conf2Div1, 2), GetTeam(conf2Div1, 1), Enums.GameType.Normal, 2)));
            weekGames.Add((new Game(GetTeam(conf1Div3, 2), GetTeam(conf1Div3, 4), Enums.GameType.Normal, 2)));
            weekGames.Add((new Game(GetTeam(conf2Div3, 3), GetTeam(conf1Div1, 1), Enums.GameType.Normal, 2)));
            weekGames.Add((new Game(GetTeam(conf2Div1, 5), GetTeam(conf2Div1, 3), Enums.GameType.Normal, 2)));
            weekGames.Add((new Game(GetTeam(conf2Div3, 5), GetTeam(conf2Div2, 3), Enums.GameType.Normal, 2)));
            weekGames.Add((new Game(GetTeam(conf2Div3, 2), GetTeam(conf2Div1, 4), Enums.GameType.Normal, 2)));
            weekGames.Add((new Game(GetTeam(conf1Div2, 1), GetTeam(conf1Div2, 5), Enums.GameType.Normal, 2)));
            weekGames.Add((new Game(GetTeam(conf1Div1, 5), GetTeam(conf1Div1, 2), Enums.GameType.Normal, 2)));
            weekGames.Add((new Game(GetTeam(conf2Div2, 1), GetTeam(conf2Div2, 2), Enums.GameType.Normal, 2)));
            weekGames.Add((new Game(GetTeam(conf1Div3, 3), GetTeam(conf2Div3, 4), Enums.GameType.Normal, 2)));
            weekGames.Add((new Game(GetTeam(conf1Div1, 4), GetTeam(conf1Div2, 4), Enums.GameType.Normal, 2)));
            weekGames.Add((new Game(GetTeam(conf2Div2, 4), GetTeam(conf2Div3, 1), Enums.GameType.Normal, 2)));
            weekGames.Add((new Game(GetTeam(conf1Div2, 5), GetTeam(conf1Div3, 2), Enums.GameType.Normal, 3)));
            weekGames.Add((new Game(GetTeam(conf1Div1, 5), GetTeam(conf2Div2, 1), Enums.GameType.Normal, 3)));
            weekGames.Add((new Game(GetTeam(conf1Div1, 1), GetTeam(conf1Div3, 3), Enums.GameType.Normal, 3)));
            weekGames.Add((new Game(GetTeam(conf2Div3, 4), GetTeam(conf1Div2, 4), Enums.GameType.Normal, 3)));
            weekGames.Add((new Game(GetTeam(conf2Div2, 3), GetTeam(conf1Div1, 4), Enums.GameType.Normal, 3)));
            weekGames.Add((new Game(GetTeam(conf2Div3, 2), GetTeam(conf1Div1, 2), Enums.GameType.Normal, 3)));
            weekGames.Add((new Game(GetTeam(conf1Div3, 1), GetTeam(conf2Div1, 2), Enums.GameType.Normal, 3)));
            weekGames.Add((new Game(GetTeam(conf2Div3, 5), GetTeam(conf2Div1, 5), Enums.GameType.Normal, 3)));
            weekGames.Add((new Game(GetTeam(conf1Div3, 4), GetTeam(conf1Div2, 3), Enums.GameType.Normal, 3)));
            weekGames.Add((new Game(GetTeam(conf2Div1, 1), GetTeam(conf1Div1, 3), Enums.GameType.Normal, 3)));
            weekGames.Add((new Game(GetTeam(conf2Div2, 4), GetTeam(conf2Div3, 3), Enums.GameType.Normal, 3)));
            weekGames.Add((new Game(GetTeam(conf2Div2, 2), GetTeam(conf2Div1, 4), Enums.GameType.Normal, 3)));
            weekGames.Add((new Game(GetTeam(conf2Div1, 3), GetTeam(conf2Div3, 1), Enums.GameType.Normal, 3)));
            weekGames.Add((new Game(GetTeam(conf1Div2, 2), GetTeam(conf1Div2, 1), Enums.GameType.Normal, 3)));
            weekGames.Add((new Game(GetTeam(conf1Div1, 2), GetTeam(conf2Div3, 4), Enums.GameType.Normal, 4)));
            weekGames.Add((new Game(GetTeam(conf2Div1, 5), GetTeam(conf2Div2, 4), Enums.GameType.Normal, 4)));
            weekGames.Add((new Game(GetTeam(conf1Div3, 3), GetTeam(conf2Div3, 5), Enums.GameType.Normal, 4)));
            weekGames.Add((new Game(GetTeam(conf2Div2, 1), GetTeam(conf2Div3, 1), Enums.GameType.Normal, 4)));
            weekGames.Add((new Game(GetTeam(conf1Div3, 2), GetTeam(conf2Div1, 4), Enums.GameType.Normal, 4)));
            weekGames.Add((new Game(GetTeam(conf1Div2, 5), GetTeam(conf1Div1, 1), Enums.GameType.Normal, 4)));
            weekGames.Add((new Game(GetTeam(conf1Div2, 3), GetTeam(conf1Div2, 2), Enums.GameType.Normal, 4)));
            weekGames.Add((new Game(GetTeam(conf2Div2, 2), GetTeam(conf2Div1, 1), Enums.GameType.Normal, 4)));
            weekGames.Add((new Game(GetTeam(conf2Div3, 2), GetTeam(conf2Div2, 3), Enums.GameType.Normal, 4)));
            weekGames.Add((new Game(GetTeam(conf2Div3, 3), GetTeam(conf2Div1, 3), Enums.GameType.Normal, 4)));
            weekGames.Add((new Game(GetTeam(conf1Div1, 4), GetTeam(conf1Div1, 3), Enums.GameType.Normal, 4)));
            weekGames.Add((new Game(GetTeam(conf1Div2, 4), GetTeam(conf1Div3, 1), Enums.GameType.Normal, 4)));
            weekGames.Add((new Game(GetTeam(conf1Div3, 4), GetTeam(conf1Div2, 1), Enums.GameType.Normal, 4)));
            weekGames.Add((new Game(GetTeam(conf2Div1, 2), GetTeam(conf1Div1, 5), Enums.GameType.Normal, 4)));
            weekGames.Add((new Game(GetTeam(conf1Div2, 1), GetTeam(conf2Div2, 4), Enums.GameType.Normal, 5)));
            weekGames.Add((new Game(GetTeam(conf2Div1, 3), GetTeam(conf2Div3, 2), Enums.GameType.Normal, 5)));
            // Slots 3 and 1 of conf1Div1 meet here in week 5 and again in week 9 with the argument
            // order reversed; Rematches groups the two games, and IsBalanced sees a gap of 4.
            weekGames.Add((new Game(GetTeam(conf1Div1, 3), GetTeam(conf1Div1, 1), Enums.GameType.Normal, 5)));
            weekGames.Add((new Game(GetTeam(conf2Div1, 2), GetTeam(conf1Div3, 4), Enums.GameType.Normal, 5)));
            weekGames.Add((new Game(GetTeam(conf2Div1, 4), GetTeam(conf2Div1, 5), Enums.GameType.Normal, 5)));
            weekGames.Add((new Game(GetTeam(conf2Div2, 3), GetTeam(conf2Div3, 1), Enums.GameType.Normal, 5)));
            weekGames.Add((new Game(GetTeam(conf2Div3, 4), GetTeam(conf2Div3, 5), Enums.GameType.Normal, 5)));
            weekGames.Add((new Game(GetTeam(conf1Div1, 2), GetTeam(conf1Div1, 5), Enums.GameType.Normal, 5)));
            weekGames.Add((new Game(GetTeam(conf1Div1, 4), GetTeam(conf1Div2, 2), Enums.GameType.Normal, 5)));
            weekGames.Add((new Game(GetTeam(conf1Div3, 3), GetTeam(conf2Div2, 2), Enums.GameType.Normal, 5)));
            weekGames.Add((new Game(GetTeam(conf2Div3, 3), GetTeam(conf1Div2, 3), Enums.GameType.Normal, 5)));
            weekGames.Add((new Game(GetTeam(conf1Div3, 1), GetTeam(conf2Div2, 1), Enums.GameType.Normal, 5)));
            weekGames.Add((new Game(GetTeam(conf1Div2, 4), GetTeam(conf1Div2, 5), Enums.GameType.Normal, 5)));
            weekGames.Add((new Game(GetTeam(conf2Div1, 1), GetTeam(conf1Div3, 2), Enums.GameType.Normal, 5)));
            weekGames.Add((new Game(GetTeam(conf2Div3, 5), GetTeam(conf1Div2, 5), Enums.GameType.Normal, 6)));
            weekGames.Add((new Game(GetTeam(conf2Div3, 2), GetTeam(conf2Div3, 1), Enums.GameType.Normal, 6)));
            weekGames.Add((new Game(GetTeam(conf2Div1, 5), GetTeam(conf1Div3, 3), Enums.GameType.Normal, 6)));
            weekGames.Add((new Game(GetTeam(conf2Div1, 1), GetTeam(conf1Div3, 4), Enums.GameType.Normal, 6)));
            weekGames.Add((new Game(GetTeam(conf1Div2, 1), GetTeam(conf1Div3, 1), Enums.GameType.Normal, 6)));
            weekGames.Add((new Game(GetTeam(conf1Div1, 5), GetTeam(conf2Div3, 4), Enums.GameType.Normal, 6)));
            weekGames.Add((new Game(GetTeam(conf1Div1, 4), GetTeam(conf1Div1, 1), Enums.GameType.Normal, 6)));
            weekGames.Add((new Game(GetTeam(conf2Div1, 2), GetTeam(conf1Div1, 3), Enums.GameType.Normal, 6)));
            weekGames.Add((new Game(GetTeam(conf1Div2, 3), GetTeam(conf1Div1, 2), Enums.GameType.Normal, 6)));
            weekGames.Add((new Game(GetTeam(conf2Div2, 2), GetTeam(conf2Div2, 4), Enums.GameType.Normal, 6)));
            weekGames.Add((new Game(GetTeam(conf1Div2, 4), GetTeam(conf1Div2, 2), Enums.GameType.Normal, 6)));
            weekGames.Add((new Game(GetTeam(conf2Div2, 3), GetTeam(conf2Div1, 3), Enums.GameType.Normal, 6)));
            weekGames.Add((new Game(GetTeam(conf1Div3, 2), GetTeam(conf2Div3, 3), Enums.GameType.Normal, 6)));
            weekGames.Add((new Game(GetTeam(conf2Div2, 1), GetTeam(conf2Div1, 4), Enums.GameType.Normal, 6)));
            // Week 7 opens. The table has no bye entries, which works only because 28 teams split
            // into exactly 14 games each week.
            weekGames.Add((new Game(GetTeam(conf1Div3, 2), GetTeam(conf1Div2, 3), Enums.GameType.Normal, 7)));
            weekGames.Add((new Game(GetTeam(conf1Div2, 5), GetTeam(conf1Div3, 1), Enums.GameType.Normal, 7)));
            weekGames.Add((new Game(GetTeam(conf2Div3, 5), GetTeam(conf2Div2, 2), Enums.GameType.Normal, 7)));
            weekGames.Add((new Game(GetTeam(conf1Div1, 2), GetTeam(conf2Div2, 3), Enums.GameType.Normal, 7)));
            weekGames.Add((new Game(GetTeam(conf2Div3, 1), GetTeam(conf1Div2, 4), Enums.GameType.Normal, 7)));
            weekGames.Add((new Game(GetTeam(conf2Div1, 5), GetTeam(conf2Div2, 1), Enums.GameType.Normal, 7)));
            weekGames.Add((new Game(GetTeam(conf2Div1, 4), GetTeam(conf1Div3, 3), Enums.GameType.Normal, 7)));
            weekGames.Add((new Game(GetTeam(conf1Div1, 3), GetTeam(conf1Div1, 5), Enums.GameType.Normal, 7)));
            weekGames.Add((new Game(GetTeam(conf1Div2, 2), GetTeam(conf2Div1, 2), Enums.GameType.Normal, 7)));
            weekGames.Add((new Game(GetTeam(conf2Div1, 3), GetTeam(conf2Div3, 4), Enums.GameType.Normal, 7)));
            weekGames.Add((new Game(GetTeam(conf2Div3, 3), GetTeam(conf2Div1, 1), Enums.GameType.Normal, 7)));
            weekGames.Add((new Game(GetTeam(conf1Div1, 1), GetTeam(conf1Div3, 4), Enums.GameType.Normal, 7)));
            weekGames.Add((new Game(GetTeam(conf2Div2, 4), GetTeam(conf2Div3, 2), Enums.GameType.Normal, 7)));
            weekGames.Add((new Game(GetTeam(conf1Div2, 1), GetTeam(conf1Div1, 4), Enums.GameType.Normal, 7)));
            weekGames.Add((new Game(GetTeam(conf1Div1, 5), GetTeam(conf2Div2, 3), Enums.GameType.Normal, 8)));
            weekGames.Add((new Game(GetTeam(conf2Div3, 1), GetTeam(conf2Div3, 2), Enums.GameType.Normal, 8)));
            weekGames.Add((new Game(GetTeam(conf2Div3, 5), GetTeam(conf2Div2, 4), Enums.GameType.Normal, 8)));
            weekGames.Add((new Game(GetTeam(conf2Div1, 5), GetTeam(conf2Div1, 4), Enums.GameType.Normal, 8)));
            weekGames.Add((new Game(GetTeam(conf1Div3, 4), GetTeam(conf2Div1, 2), Enums.GameType.Normal, 8)));
            weekGames.Add((new Game(GetTeam(conf2Div2, 2), GetTeam(conf2Div2, 1), Enums.GameType.Normal, 8)));
            weekGames.Add((new Game(GetTeam(conf1Div2, 1), GetTeam(conf1Div1, 1), Enums.GameType.Normal, 8)));
            weekGames.Add((new Game(GetTeam(conf2Div1, 1), GetTeam(conf1Div2, 5), Enums.GameType.Normal, 8)));
            weekGames.Add((new Game(GetTeam(conf1Div1, 3), GetTeam(conf1Div2, 2), Enums.GameType.Normal, 8)));
            weekGames.Add((new Game(GetTeam(conf1Div3, 1), GetTeam(conf1Div2, 4), Enums.GameType.Normal, 8)));
            weekGames.Add((new Game(GetTeam(conf2Div3, 4), GetTeam(conf1Div1, 2), Enums.GameType.Normal, 8)));
            weekGames.Add((new Game(GetTeam(conf1Div2, 3), GetTeam(conf2Div3, 3), Enums.GameType.Normal, 8)));
            weekGames.Add((new Game(GetTeam(conf1Div1, 4), GetTeam(conf1Div3, 2), Enums.GameType.Normal, 8)));
            weekGames.Add((new Game(GetTeam(conf1Div3, 3), GetTeam(conf2Div1, 3), Enums.GameType.Normal, 8)));
            weekGames.Add((new Game(GetTeam(conf1Div2, 5), GetTeam(conf1Div2, 3), Enums.GameType.Normal, 9)));
            weekGames.Add((new Game(GetTeam(conf2Div1, 2), GetTeam(conf1Div3, 1), Enums.GameType.Normal, 9)));
            weekGames.Add((new Game(GetTeam(conf2Div2, 3), GetTeam(conf1Div3, 3), Enums.GameType.Normal, 9)));
            weekGames.Add((new Game(GetTeam(conf1Div3, 4), GetTeam(conf2Div3, 1), Enums.GameType.Normal, 9)));
            weekGames.Add((new Game(GetTeam(conf1Div2, 4), GetTeam(conf2Div3, 3), Enums.GameType.Normal, 9)));
            weekGames.Add((new Game(GetTeam(conf2Div3, 2), GetTeam(conf2Div3, 5), Enums.GameType.Normal, 9)));
            weekGames.Add((new Game(GetTeam(conf2Div1, 3), GetTeam(conf1Div1, 2), Enums.GameType.Normal, 9)));
            weekGames.Add((new Game(GetTeam(conf2Div1, 4), GetTeam(conf2Div2, 2), Enums.GameType.Normal, 9)));
            weekGames.Add((new Game(GetTeam(conf1Div2, 2), GetTeam(conf1Div1, 4), Enums.GameType.Normal, 9)));
            // This is the return meeting of the week 5 pairing. If Rebalance swapped week 9 with
            // week 6, the gap would drop from 4 to 1.
            weekGames.Add((new Game(GetTeam(conf1Div1, 1), GetTeam(conf1Div1, 3), Enums.GameType.Normal, 9)));
            weekGames.Add((new Game(GetTeam(conf2Div2, 4), GetTeam(conf1Div1, 5), Enums.GameType.Normal, 9)));
            weekGames.Add((new Game(GetTeam(conf2Div2, 1), GetTeam(conf2Div1, 5), Enums.GameType.Normal, 9)));
            weekGames.Add((new Game(GetTeam(conf1Div3, 2), GetTeam(conf1Div2, 1), Enums.GameType.Normal, 9)));
            weekGames.Add((new Game(GetTeam(conf2Div3, 4), GetTeam(conf2Div1, 1), Enums.GameType.Normal, 9)));
            weekGames.Add((new Game(GetTeam(conf1Div2, 3), GetTeam(conf1Div3, 2), Enums.GameType.Normal, 10)));
            weekGames.Add((new Game(GetTeam(conf2Div3, 1), GetTeam(conf2Div2, 4), Enums.GameType.Normal, 10)));
            weekGames.Add((new Game(GetTeam(conf1Div1, 5), GetTeam(conf2Div2, 2), Enums.GameType.Normal, 10)));
            weekGames.Add((new Game(GetTeam(conf1Div3, 3), GetTeam(conf2Div2, 1), Enums.GameType.Normal, 10)));
            weekGames.Add((new Game(GetTeam(conf2Div3, 3), GetTeam(conf1Div3, 1), Enums.GameType.Normal, 10)));
            weekGames.Add((new Game(GetTeam(conf1Div1, 3), GetTeam(conf1Div2, 1), Enums.GameType.Normal, 10)));
            weekGames.Add((new Game(GetTeam(conf1Div1, 2), GetTeam(conf1Div2, 2), Enums.GameType.Normal, 10)));
            weekGames.Add((new Game(GetTeam(conf2Div3, 4), GetTeam(conf2Div1, 3), Enums.GameType.Normal, 10)));
            weekGames.Add((new Game(GetTeam(conf2Div2, 3), GetTeam(conf2Div3, 2), Enums.GameType.Normal, 10)));
            weekGames.Add((new Game(GetTeam(conf2Div1, 1), GetTeam(conf1Div1, 4), Enums.GameType.Normal, 10)));
            weekGames.Add((new Game(GetTeam(conf2Div1, 2), GetTeam(conf1Div2, 5), Enums.GameType.Normal, 10)));
            weekGames.Add((new Game(GetTeam(conf1Div3, 4), GetTeam(conf1Div2, 4), Enums.GameType.Normal, 10)));
            weekGames.Add((new Game(GetTeam(conf2Div1, 4), GetTeam(conf2Div3, 5), Enums.GameType.Normal, 10)));
            weekGames.Add((new Game(GetTeam(conf1Div1, 1), GetTeam(conf2Div1, 5), Enums.GameType.Normal, 10)));
            weekGames.Add((new Game(GetTeam(conf1Div2, 3), GetTeam(conf1Div1, 1), Enums.GameType.Normal, 11)));
            weekGames.Add((new Game(GetTeam(conf1Div3, 1), GetTeam(conf1Div3, 4), Enums.GameType.Normal, 11)));
            weekGames.Add((new Game(GetTeam(conf2Div3, 2), GetTeam(conf1Div1, 3), Enums.GameType.Normal, 11)));
            weekGames.Add((new Game(GetTeam(conf2Div2, 4), GetTeam(conf2Div3, 4), Enums.GameType.Normal, 11)));
            weekGames.Add((new Game(GetTeam(conf1Div3, 2), GetTeam(conf2Div1, 1), Enums.GameType.Normal, 11)));
            weekGames.Add((new Game(GetTeam(conf1Div2, 4), GetTeam(conf2Div1, 2), Enums.GameType.Normal, 11)));
            weekGames.Add((new Game(GetTeam(conf1Div1, 4), GetTeam(conf1Div2, 1), Enums.GameType.Normal, 11)));
            weekGames.Add((new Game(GetTeam(conf2Div1, 5), GetTeam(conf2Div2, 3), Enums.GameType.Normal, 11)));
            weekGames.Add((new Game(GetTeam(conf2Div3, 5), GetTeam(conf1Div1, 2), Enums.GameType.Normal, 11)));
            weekGames.Add((new Game(GetTeam(conf1Div2, 2), GetTeam(conf2Div3, 1), Enums.GameType.Normal, 11)));
            weekGames.Add((new Game(GetTeam(conf2Div1, 4), GetTeam(conf2Div2, 1), Enums.GameType.Normal, 11)));
            weekGames.Add((new Game(GetTeam(conf1Div2, 5), GetTeam(conf2Div3, 3), Enums.GameType.Normal, 11)));
            weekGames.Add((new Game(GetTeam(conf1Div1, 5), GetTeam(conf2Div1, 3), Enums.GameType.Normal, 11)));
            weekGames.Add((new Game(GetTeam(conf2Div2, 2), GetTeam(conf1Div3, 3), Enums.GameType.Normal, 11)));
            weekGames.Add((new Game(GetTeam(conf1Div1, 1), GetTeam(conf1Div1, 4), Enums.GameType.Normal, 12)));
            weekGames.Add((new Game(GetTeam(conf1Div3, 1), GetTeam(conf2Div1, 5), Enums.GameType.Normal, 12)));
            weekGames.Add((new Game(GetTeam(conf1Div1, 3), GetTeam(conf1Div2, 5), Enums.GameType.Normal, 12)));
            weekGames.Add((new Game(GetTeam(conf2Div2, 1), GetTeam(conf2Div3, 2), Enums.GameType.Normal, 12)));
            weekGames.Add((new Game(GetTeam(conf2Div1, 1), GetTeam(conf2Div3, 3), Enums.GameType.Normal, 12)));
            weekGames.Add((new Game(GetTeam(conf1Div3, 3), GetTeam(conf2Div1, 4), Enums.GameType.Normal, 12)));
            weekGames.Add((new Game(GetTeam(conf2Div1, 3), GetTeam(conf1Div2, 3), Enums.GameType.Normal, 12)));
            weekGames.Add((new Game(GetTeam(conf1Div2, 1), GetTeam(conf1Div2, 2), Enums.GameType.Normal, 12)));
            weekGames.Add((new Game(GetTeam(conf2Div2, 3), GetTeam(conf2Div2, 4), Enums.GameType.Normal, 12)));
            weekGames.Add((new Game(GetTeam(conf1Div1, 2), GetTeam(conf2Div2, 2), Enums.GameType.Normal, 12)));
            weekGames.Add((new Game(GetTeam(conf1Div2, 4), GetTeam(conf1Div3, 4), Enums.GameType.Normal, 12)));
            weekGames.Add((new Game(GetTeam(conf2Div3, 4), GetTeam(conf1Div1, 5), Enums.GameType.Normal, 12)));
            weekGames.Add((new Game(GetTeam(conf2Div3, 1), GetTeam(conf2Div3, 5), Enums.GameType.Normal, 12)));
            weekGames.Add((new Game(GetTeam(conf1Div3, 2), GetTeam(conf2Div1, 2), Enums.GameType.Normal, 12)));
            weekGames.Add((new Game(GetTeam(conf2Div1, 1), GetTeam(conf1Div2, 3), Enums.GameType.Normal, 13)));
            weekGames.Add((new Game(GetTeam(conf1Div1, 4), GetTeam(conf1Div3, 3), Enums.GameType.Normal, 13)));
            weekGames.Add((new Game(GetTeam(conf1Div1, 5), GetTeam(conf2Div3, 5), Enums.GameType.Normal, 13)));
            weekGames.Add((new Game(GetTeam(conf2Div2, 2), GetTeam(conf2Div1, 5), Enums.GameType.Normal, 13)));
            weekGames.Add((new Game(GetTeam(conf2Div2, 1), GetTeam(conf2Div3, 3), Enums.GameType.Normal, 13)));
            weekGames.Add((new Game(GetTeam(conf1Div2, 5), GetTeam(conf1Div3, 4), Enums.GameType.Normal, 13)));
            weekGames.Add((new Game(GetTeam(conf1Div2, 2), GetTeam(conf1Div1, 1), Enums.GameType.Normal, 13)));
            weekGames.Add((new Game(GetTeam(conf2Div2, 3), GetTeam(conf1Div3, 2), Enums.GameType.Normal, 13)));
            weekGames.Add((new Game(GetTeam(conf1Div1, 2), GetTeam(conf2Div1, 3), Enums.GameType.Normal, 13)));
            weekGames.Add((new Game(GetTeam(conf2Div1, 2), GetTeam(conf1Div2, 4), Enums.GameType.Normal, 13)));
            weekGames.Add((new Game(GetTeam(conf1Div1, 3), GetTeam(conf1Div3, 1), Enums.GameType.Normal, 13)));
            weekGames.Add((new Game(GetTeam(conf2Div3, 2), GetTeam(conf2Div2, 4), Enums.GameType.Normal, 13)));
            weekGames.Add((new Game(GetTeam(conf2Div1, 4), GetTeam(conf1Div2, 1), Enums.GameType.Normal, 13)));
            weekGames.Add((new Game(GetTeam(conf2Div3, 1), GetTeam(conf2Div3, 4), Enums.GameType.Normal, 13)));
            // Week 14 is the table's last. CreateSchedule reads 14 as the league's week count from
            // these entries, and the 14 passed to it must equal the games each team plays, since
            // it sets GamesPerSeason without counting.
            weekGames.Add((new Game(GetTeam(conf1Div3, 1), GetTeam(conf2Div1, 1), Enums.GameType.Normal, 14)));
            weekGames.Add((new Game(GetTeam(conf2Div2, 2), GetTeam(conf2Div1, 2), Enums.GameType.Normal, 14)));
            weekGames.Add((new Game(GetTeam(conf2Div1, 3), GetTeam(conf1Div1, 5), Enums.GameType.Normal, 14)));
            weekGames.Add((new Game(GetTeam(conf2Div2, 4), GetTeam(conf1Div1, 2), Enums.GameType.Normal, 14)));
            weekGames.Add((new Game(GetTeam(conf1Div3, 3), GetTeam(conf2Div1, 5), Enums.GameType.Normal, 14)));
            weekGames.Add((new Game(GetTeam(conf2Div1, 4), GetTeam(conf2Div3, 4), Enums.GameType.Normal, 14)));
            weekGames.Add((new Game(GetTeam(conf1Div1, 3), GetTeam(conf1Div1, 4), Enums.GameType.Normal, 14)));
            weekGames.Add((new Game(GetTeam(conf2Div3, 3), GetTeam(conf1Div3, 2), Enums.GameType.Normal, 14)));
            weekGames.Add((new Game(GetTeam(conf1Div2, 3), GetTeam(conf1Div2, 4), Enums.GameType.Normal, 14)));
            weekGames.Add((new Game(GetTeam(conf2Div3, 5), GetTeam(conf2Div2, 1), Enums.GameType.Normal, 14)));
            weekGames.Add((new Game(GetTeam(conf1Div1, 1), GetTeam(conf1Div2, 1), Enums.GameType.Normal, 14)));
            weekGames.Add((new Game(GetTeam(conf1Div3, 4), GetTeam(conf2Div3, 2), Enums.GameType.Normal, 14)));
            weekGames.Add((new Game(GetTeam(conf2Div3, 1), GetTeam(conf2Div2, 3), Enums.GameType.Normal, 14)));
            weekGames.Add((new Game(GetTeam(conf1Div2, 2), GetTeam(conf1Div2, 5), Enums.GameType.Normal, 14)));

            // This call must run last because it takes the week count from the finished list; on
            // an empty list Max would throw InvalidOperationException.
            CreateSchedule(Lg, 14);
        }
        #endregion Methods 

        #region Members

        /// <summary>
        /// protobuf-net identifies each serialized field by its tag number, so renumbering or
        /// reusing tags 1 to 8 would stop saved schedules reading back into the same fields.
        /// </summary>
        [ProtoMember(1)]
        private int year;
        /// <summary>
        /// The regular-season games. BuildSchedule replaces this list; Rematches reads it and
        /// Rebalance rewrites week numbers inside it.
        /// </summary>
        [ProtoMember(2)]
        private List<Game> weekGames;
        /// <summary>
        /// Backs PlayoffGames and PendingGames; BuildSchedule sizes it to nine null slots.
        /// </summary>
        [ProtoMember(3)]
        private Game[] schedule;
        /// <summary>
        /// Each of the four integer lists also has a CFC property and a tracking setter, so two
        /// names write the same list.
        /// </summary>
        [ProtoMember(4)]
        private List<int> w1g1Home;
        [ProtoMember(5)]
        private List<int> w1g1Away;
        [ProtoMember(6)]
        private List<int> w1g2Home;
        [ProtoMember(7)]
        private List<int> w1g2Away;

        /// <summary>
        /// Leaves the game list, playoff array and tracking lists null; only totals gets its
        /// 12-slot array, from its field initializer.
        /// </summary>
        public Schedule()
        {
        }

        /// <summary>
        /// The regular season of the given year, from the template that serves the league's
        /// division sizes and its teams' games per season.
        /// </summary>
        public Schedule(int season, League league)
        {
            // Builds the layout key: within each conference, the team counts of its divisions in
            // GetDivisions order joined by commas, with conferences joined by a slash. Divisions
            // of 5,5,4 and 5,4,5 teams give "5,5,4/5,4,5"; the same sizes in another division
            // order give a different key and match no case.
            var sizes = string.Join("/", league.GetConferences().Select(c => string.Join(",", c.GetDivisions().Select(d => DivisionTeams(league, d).Count))));
            // The first team's GamesPerSeason completes the key, so it must be set before
            // construction, and an empty team list fails on the index. "5,5,4/5,4,5" with 14
            // becomes "5,5,4/5,4,5 14".
            switch (sizes + " " + league.Teams()[0].GamesPerSeason)
            {
                // This key reaches BuildSchedule, which sets every team's GamesPerSeason to 14
                // again through CreateSchedule.
                case "5,5,4/5,4,5 14": BuildSchedule(season, league); break;
                case "5,5,4/5,4,5 16": GenerateSchedule2(season, league); break;
                case "5,5,5/6,5,5 16": GenerateSchedule(season, league); break;
                case "4,5/4,5 14": BuildScheduleFourteenRounds(season, league); break;
                case "4,5/4,5 16": BuildScheduleSixteenRounds(season, league); break;
                case "4,4,4,4/5,4 14": GenerateFixtures(season, league); break;
                case "6,6,6/6,6,6 18": BuildSchedule2(season, league); break;
                // Any other layout throws, so a league of another shape gets no schedule object;
                // the message shows the sizes but not the games per season.
                default: throw new ArgumentException("No schedule template serves divisions of " + sizes);
            }
        }

        /// <summary>
        /// Year, SetSeason and qqa all write the same field, which BuildSchedule also sets from its
        /// argument.
        /// </summary>
        public int Year { get => year; set => year = value; }
        public void SetSeason(int season) => year = season;
        public void qqa(int season) => SetSeason(season);

        /// <summary>
        /// Games, GetGames, SetGames, qqb and qqc share one list reference. Setting stores the
        /// caller's list itself, so the caller's later changes show up here.
        /// </summary>
        public List<Game> Games { get => weekGames; set => weekGames = value; }
        public List<Game> GetGames() => weekGames;
        public void SetGames(List<Game> games) => weekGames = games;
        public List<Game> qqb() => GetGames();
        public void qqc(List<Game> games) => SetGames(games);

        /// <summary>The playoff games; slots stay null until a game is set.</summary>
        public Game[] PlayoffGames { get => schedule; set => schedule = value; }
        /// <summary>
        /// SetPlayoffGames, qqi and the one-argument PendingGames replace the whole array with the
        /// caller's array.
        /// </summary>
        public void SetPlayoffGames(Game[] games) => schedule = games;
        public void qqi(Game[] games) => SetPlayoffGames(games);
        /// <summary>
        /// Without arguments PendingGames returns the stored array itself, so writes to its slots
        /// change this schedule.
        /// </summary>
        public Game[] PendingGames() => schedule;
        public void PendingGames(Game[] games) => SetPlayoffGames(games);

        /// <summary>
        /// The season's league-wide totals: games, points, yards, passing and rushing yards, first
        /// downs, plays, turnovers, interceptions, fumbles, sacks and penalties.
        /// </summary>
        [ProtoMember(8)]
        private int[] totals = new int[12];
        /// <summary>
        /// Each setter overwrites its slot instead of adding, so callers pass running totals;
        /// indices 0 to 11 follow the order in the summary above.
        /// </summary>
        public void TotalGames(int value) => totals[0] = value;
        public void TotalPoints(int value) => totals[1] = value;
        public void TotalYards(int value) => totals[2] = value;
        public void TotalPassingYards(int value) => totals[3] = value;
        public void TotalRushingYards(int value) => totals[4] = value;
        public void TotalFirstDowns(int value) => totals[5] = value;
        public void TotalPlays(int value) => totals[6] = value;
        public void TotalTurnovers(int value) => totals[7] = value;
        public void TotalInterceptions(int value) => totals[8] = value;
        public void TotalFumbles(int value) => totals[9] = value;
        public void TotalSacks(int value) => totals[10] = value;
        public void TotalPenalties(int value) => totals[11] = value;

        /// <summary>
        /// The setters store the list reference they are given; passing null makes the matching CFC
        /// property return null.
        /// </summary>
        public void SetTrackingListOne(List<int> list) => w1g1Home = list;
        public void SetTrackingListTwo(List<int> list) => w1g1Away = list;
        public void SetTrackingListThree(List<int> list) => w1g2Home = list;
        public void SetTrackingListFour(List<int> list) => w1g2Away = list;
        public void qri(List<int> list) => SetTrackingListOne(list);
        public void qrk(List<int> list) => SetTrackingListTwo(list);
        public void qrm(List<int> list) => SetTrackingListThree(list);
        public void qro(List<int> list) => SetTrackingListFour(list);
        /// <summary>
        /// Each CFC property reads and writes the same field as the tracking setter in the same
        /// position: CFCCupGamesPerWeek matches SetTrackingListOne, on through CFCFinal and
        /// SetTrackingListFour.
        /// </summary>
        public List<int> CFCCupGamesPerWeek { get => w1g1Home; set => w1g1Home = value; }
        public List<int> CFCQuarterFinals { get => w1g1Away; set => w1g1Away = value; }
        public List<int> CFCSemiFinals { get => w1g2Home; set => w1g2Home = value; }
        public List<int> CFCFinal { get => w1g2Away; set => w1g2Away = value; }

        /// <summary>
        /// Returns the teams of one division, matched on both conference name and division name, in
        /// ascending TeamID. A new list is built on each call, so slot numbers shift if a team's id
        /// or division changes.
        /// </summary>
        private static List<Team> DivisionTeams(League league, Division division)
        {
            return league.Teams().Where(t => t.Conference == division.ConferenceName && t.Division == division.DivisionName).OrderBy(t => t.TeamID).ToList();
        }

        /// <summary>The team in the given 1-based slot of a division, the teams taken in id order.</summary>
        public Team GetTeam(Division division, int slot) => DivisionTeams(Competition.GameSession, division)[slot - 1];
        /// <summary>
        /// qox and GetTeamByDivAndName pass through unchanged; slot 0 or a slot past the division
        /// size throws from the list indexer.
        /// </summary>
        public Team qox(Division division, int slot) => GetTeam(division, slot);
        public Team GetTeamByDivAndName(Division division, int slot) => GetTeam(division, slot);

        /// <summary>
        /// Finishes a built table: every team of the league plays gamesPerTeam games a season, and
        /// the league's week count becomes the table's highest week.
        /// </summary>
        public void CreateSchedule(League league, int gamesPerTeam)
        {
            // Overwrites GamesPerSeason on every team, whatever it held before. The constructor's
            // key reads this value, so a later rebuild uses the count set here.
            foreach (var team in league.Teams())
                team.GamesPerSeason = gamesPerTeam;
            // The week count is the highest WeekNumber, not the number of distinct weeks, so gaps
            // in week numbers still count as weeks.
            league.SetWeekCount(weekGames.Max(g => g.WeekNumber));
        }

        /// <summary>
        /// AssignTeams, qpg and PopulateData are plain aliases of CreateSchedule.
        /// </summary>
        public void AssignTeams(League league, int gamesPerTeam) => CreateSchedule(league, gamesPerTeam);
        public void qpg(League league, int gamesPerTeam) => CreateSchedule(league, gamesPerTeam);
        public void PopulateData(League league, int gamesPerTeam) => CreateSchedule(league, gamesPerTeam);

        /// <summary>The meetings of the same two teams, in week order.</summary>
        private IEnumerable<List<Game>> Rematches()
        {
            // Groups games by unordered pair: the smaller id times 1000 plus the larger, so teams
            // 12 and 7 give 7012 whichever side is home. The key stays unique only while team ids
            // are below 1000. Each group is sorted by week and single meetings are dropped; the
            // query is lazy and runs again on each enumeration.
            return weekGames.GroupBy(g => Math.Min(g.HomeTeamID, g.AwayTeamID) * 1000 + Math.Max(g.HomeTeamID, g.AwayTeamID))
                .Select(g => g.OrderBy(x => x.WeekNumber).ToList()).Where(g => g.Count > 1);
        }

        /// <summary>True when no two teams meet again within fewer than minimumGap weeks.</summary>
        public bool IsBalanced(int minimumGap)
        {
            // Compares each meeting with the next one of the same pair. With meetings in weeks 5
            // and 9 the gap is 4, so IsBalanced(4) is true and IsBalanced(5) false. Two meetings
            // in one week give a gap of 0, and a list with no rematches returns true.
            return Rematches().All(m => m.Zip(m.Skip(1), (a, b) => b.WeekNumber - a.WeekNumber).All(gap => gap >= minimumGap));
        }

        /// <summary>
        /// Moves the week of the closest rematch to a random week, trading places with it. False
        /// when there is no rematch to move.
        /// </summary>
        public bool Rebalance()
        {
            // Pairs each meeting with the one before it and keeps the later game; OrderBy is
            // stable, so on equal gaps the first pair in grouping order wins.
            var closest = Rematches().SelectMany(m => m.Zip(m.Skip(1), (a, b) => new { Gap = b.WeekNumber - a.WeekNumber, Game = b }))
                .OrderBy(x => x.Gap).FirstOrDefault();
            // FirstOrDefault gives null only when no pair meets twice, and then nothing is
            // changed.
            if (closest == null)
                return false;
            // The target week is drawn between 1 and the highest week number. If it equals the
            // source week, the loop changes nothing, yet the method still returns true.
            int from = closest.Game.WeekNumber, to = ArrayFactory.RandomBetween(1, weekGames.Max(g => g.WeekNumber));
            // Swaps whole weeks, not single games: every game of week from moves to week to and
            // every game of to moves to from, so a week in which each team played once stays that
            // way. The else keeps a just-moved game from being swapped straight back.
            foreach (var game in weekGames)
            {
                if (game.WeekNumber == from)
                    game.WeekNumber = to;
                else if (game.WeekNumber == to)
                    game.WeekNumber = from;
            }
            // One call makes one swap and does not check IsBalanced afterwards; the swap may bring
            // other pairs closer together.
            return true;
        }

        #endregion Members
    }
}
