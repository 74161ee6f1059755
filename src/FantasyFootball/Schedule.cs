using System;
using System.Collections.Generic;

namespace FantasyFootball
{
    public sealed partial class Schedule
    {
        #region Methods

        /// <summary>
        /// Rebuilds the season from a fixed table of 196 games, 14 in each of weeks 1 to 14, over
        /// 28 team positions. The first conference's divisions use 5, 5 and 4 positions and the
        /// second's use 5, 4 and 5. Every per-build field is replaced first, so calling this again
        /// for another year starts from empty state and does not add to an earlier build's games.
        /// </summary>
        private void BuildSchedule(int Year, League Lg)
        {
            year = Year;
            // A new list rather than clearing the old one, so any reference to the previous
            // season's list keeps its games unchanged.
            weekGames = new List<Game>();
            // Nine slots, all null until something assigns them; none is set in this method.
            schedule = ((Game[])Array.CreateInstance(typeof(Game), 9));
            // These four lists start empty on every build; nothing below adds to them.
            w1g1Home = new List<int>();
            w1g1Away = new List<int>();
            w1g2Home = new List<int>();
            w1g2Away = new List<int>();
            // The divisions are read from Competition.GameSession, not from Lg, which is used only
            // by the CreateSchedule call at the end. If Lg is not the session's league, the games
            // name the session's teams while CreateSchedule receives Lg. Indexing needs at least
            // two conferences with at least three divisions each, or these lookups fail before any
            // game is added.
            var conf1Div1 = Competition.GameSession.Confs[0].Divs[0];
            var conf1Div2 = Competition.GameSession.Confs[0].Divs[1];
            var conf1Div3 = Competition.GameSession.Confs[0].Divs[2];
            var conf2Div1 = Competition.GameSession.Confs[1].Divs[0];
            var conf2Div2 = Competition.GameSession.Confs[1].Divs[1];
            var conf2Div3 = Competition.GameSession.Confs[1].Divs[2];
            //week 1
            weekGames.Add((new Game(GetTeam(conf1Div1, 1), GetTeam(conf1Div2, 2), Enums.GameType.Normal, 1)));
            // The last argument of each game is its week number, and every entry uses
            // GameType.Normal. Week 1 has 14 games that name each of the 28 positions exactly
            // once, and weeks 6 and 14 do the same. Edits should keep 14 entries per week and one
            // game per position per week. Positions run 1 to 4 in conf1Div3 and conf2Div2 and 1 to
            // 5 in the other divisions.
            weekGames.Add((new Game(GetTeam(conf2Div3, 3), GetTeam(conf2Div1, 2), Enums.GameType.Normal, 1)));
            // This is a division game whose pair returns in week 11 with the arguments swapped
            // (conf1Div3 1 first, conf1Div3 4 second). That swap is how the table lists a
            // home-and-away pair.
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
            // Week 2 starts here. Entries are grouped by week in ascending order, 14 each, so week
            // n fills list entries 14(n-1) to 14n-1. For example, week 2 is entries 14 to 27 and
            // week 14 is entries 182 to 195.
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
            // The return game is in week 8, with conf2Div2 2 listed first and conf2Div2 1 second.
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
            // This pairs with the week 9 game that lists conf1Div1 1 first and conf1Div1 3 second.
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
            // Week 14 is the last week listed, and its number is the week count passed to
            // CreateSchedule below.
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

            // 14 is the number of weeks in the table above (196 games / 14 per week). If a week is
            // added or removed, this count has to change to the highest week number used.
            CreateSchedule(Lg, 14);
        }
        #endregion Methods 
    }
}
