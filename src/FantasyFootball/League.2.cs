/*
 * Rolls a league over into its next season and builds a draft class. AdvanceToNewSeason first
 * clears session trade, waiver and news data and the team data on each play. It then increments
 * the season, adds a new Schedule, and for each team archives stats, tops up draft picks, moves
 * the practice squad and injured reserve onto the main roster, shifts cut salaries, settles
 * expiring contracts and rolls for retirement. Afterwards it culls or retires free agents, clears
 * re-sign offers, settles Hall of Fame status, creates the next Draft and leaves the league in
 * StaffSigningWeek1. BeginDraftClass fills the draftable list for the following season, and the
 * two reset methods zero totals on the current Schedule.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.ComponentModel.Design;
using ProtoBuf;

namespace FantasyFootball
{
    public sealed partial class League
    {
        /// <summary>
        /// The order of steps matters. The season counter is incremented before the new Schedule,
        /// the new PlayerStats and the draft picks are built, so all of them use the new season
        /// number; the old stats are archived just before they are replaced. Players leave rosters
        /// and the free-agent list during later passes, which is why those loops walk backwards by
        /// index. Application.DoEvents runs between items so the Windows Forms message loop keeps
        /// working through this long pass.
        /// </summary>
        public void AdvanceToNewSeason()
        {
            // When IsDireWolves returns true, a freshly generated Guid is passed to SetDireWolves;
            // otherwise that value is left as it was.
            if (Competition.GameSession.IsDireWolves())
            {
                Competition.GameSession.SetDireWolves(Guid.NewGuid());
            }
            
            // Passing null discards the AI trade and waiver lists held by the session before the
            // new season starts.
            Competition.GameSession.SetAITradeList(null);
            Competition.GameSession.SetAIWaiverList(null);

            foreach (var team in Competition.GameSession.Teams())
            {
                // Only each team's own articles are dropped here; the session-wide NewsArticles
                // list stays and receives new articles later in this method.
                team.NewsArticles = null;
            }

            foreach (var item in this.Schedule().GetGames())
            {
                Application.DoEvents();

                // Games without play data are skipped, so the inner loop never enumerates null.
                if (item.GamePlayData == null)
                    continue;

                foreach (var playData in item.GamePlayData)
                {
                    if (playData.OffensiveTeam != null)
                    {
                        // Clear empties the collection object itself before the reference is
                        // dropped, so any other holder of that same collection also sees it empty.
                        playData.OffensiveTeam.Clear();
                        playData.OffensiveTeam = null;
                    }

                    if (playData.DefensiveTeam != null)
                    {
                        playData.DefensiveTeam.Clear();
                        playData.DefensiveTeam = null;
                    }
                }
            }

            foreach (var item in this.Schedule().PendingGames())
            {
                // Pending game entries can be null, so they are skipped before DoEvents and the
                // play data check.
                if (item == null)
                    continue;

                Application.DoEvents();

                if (item.GamePlayData == null)
                    continue;

                foreach (var playData in item.GamePlayData)
                {
                    if (playData.OffensiveTeam != null)
                    {
                        playData.OffensiveTeam.Clear();
                        playData.OffensiveTeam = null;
                    }

                    if (playData.DefensiveTeam != null)
                    {
                        playData.DefensiveTeam.Clear();
                        playData.DefensiveTeam = null;
                    }
                }
            }

            // Both game lists are nulled only after every play's team data has been cleared,
            // because the loops above enumerate these same lists.
            this.Schedule().SetGames(null);
            this.Schedule().PendingGames(null);

            // From here on CurrentSeason() returns the new season, e.g. 10 becomes 11, and every
            // later call in this method sees 11.
            this.CurrentSeason(this.CurrentSeason() + 1);

            var availableDraftPicks = new List<DraftPick>();

            // The new Schedule is built for the new season and appended to LeagueSeasons;
            // GameSession.Season is set to 0 in between.
            var season = new Schedule(this.CurrentSeason(), Competition.GameSession);
            Competition.GameSession.Season(0);
            this.LeagueSeasons().Add(season);

            foreach (var team in this.Teams())
            {
                Application.DoEvents();

                team.ResetDepthCharts();

                if (team.PlayerList != null)
                {
                    // PlayerList is cleared only when it exists, while Messages is cleared
                    // unconditionally.
                    team.PlayerList.Clear();
                }

                team.Messages.Clear();

                // Save this past season's stats before resetting for the new season.
                team.StatsCollection.Add(team.SeasonStats);
                // Playoff stats are archived the same way as season stats, adding one entry per
                // season to each collection.
                team.PlayoffStatsCollection.Add(team.PlayoffStats);

                // The fresh stats objects carry the new season number and this team's ID.
                team.SeasonStats = new PlayerStats(this.CurrentSeason()) { Team = team.TeamID };
                team.PlayoffStats = new PlayerStats(this.CurrentSeason()) { Team = team.TeamID };

                // Add draft picks for the coming seasons.
                team.ContractBids.Clear();
                // The pool is rebuilt from every session team's picks on each team iteration, so
                // picks created for earlier teams in this loop are found through their DraftPicks
                // lists.
                availableDraftPicks.Clear();

                foreach (var team2 in Competition.GameSession.Teams())
                {
                    availableDraftPicks.AddRange(team2.DraftPicks);
                }

                // Covers four draft years, CurrentSeason() through CurrentSeason()+3, and every
                // round from 1 to NumberOfDraftRounds(). A pick is created only when no pick in
                // the pool has that year, that round and ActualTeam equal to this team. E.g. in
                // new season 11 with 7 rounds, a team that already held picks for 11 through 13
                // from the previous rollover gets only the seven for season 14.
                for (var pick = 0; pick <= 3; pick++)
                {
                    for (var round = 1; round <= Competition.GameSession.NumberOfDraftRounds(); round++)
                    {
                        if (availableDraftPicks.FirstOrDefault(a => a.DraftYear == (this.CurrentSeason() + pick) && 
                                                                    a.Round == round && 
                                                                    a.ActualTeam == team.TeamID) == null)
                        {
                            DraftPick draftPick = new DraftPick((this.CurrentSeason() + pick), team.TeamID, round);
                            team.DraftPicks.Add(draftPick);
                            // The new pick also goes into the pool, so later lookups in this loop
                            // agree with team.DraftPicks.
                            availableDraftPicks.Add(draftPick);
                        }
                    }
                }

                // Transfer any remaining player from the practice squad to the main roster so they can be handled below.
                while(team.PracticeSquad.Count > 0)
                {
                    Player plyr = team.PracticeSquad[0];

                    // A player whose PlayerID is already on the main roster is not added a second
                    // time, but he is still removed from the practice squad.
                    if (team.Players.Count(a => a.PlayerID == plyr.PlayerID) == 0)
                    {
                        team.Players.Add(plyr);
                    }

                    team.PracticeSquad.Remove(plyr);
                }

                // Injured reserve is emptied into the main roster by the same rule, so the
                // contract and retirement passes below see these players in team.Players.
                while (team.InjuredReserve.Count > 0)
                {
                    Player plyr = team.InjuredReserve[0];

                    if (team.Players.Count(a => a.PlayerID == plyr.PlayerID) == 0)
                    {
                        team.Players.Add(plyr);
                    }

                    team.InjuredReserve.Remove(plyr);
                }

                // Shifts the cut-salary slots down by one season: each of slots 0 to 5 takes the
                // value of the next slot, then slot 6 is zeroed. Slot 0's old value is dropped, so
                // {a,b,c,d,e,f,g} becomes {b,c,d,e,f,g,0}. The array needs at least seven entries.
                team.CutSalaries[0] = team.CutSalaries[1];
                team.CutSalaries[1] = team.CutSalaries[2];
                team.CutSalaries[2] = team.CutSalaries[3];
                team.CutSalaries[3] = team.CutSalaries[4];
                team.CutSalaries[4] = team.CutSalaries[5];
                team.CutSalaries[5] = team.CutSalaries[6];
                team.CutSalaries[6] = (double)0.0;

                // Check player contracsts
                for (var z = team.Players.Count - 1; z >= 0; z--)
                {
                    // Walks the roster backwards by index, because expiring players can be removed
                    // from team.Players inside this loop.
                    Application.DoEvents();
                    var plyr = team.Players[z];

                    // Contract handling runs only when UsesContracts() is true; otherwise
                    // contracts are left untouched and the roster goes straight to the retirement
                    // pass.
                    if (this.UsesContracts())
                    {
                        // Remaining years drop by one each season and never go below 0.
                        plyr.ContractYears = Math.Max(0, plyr.ContractYears - 1);

                        // A player with an accepted re-sign offer whose deal just ran out takes
                        // the agreed salary and years. If ResignContractYears is 0, he still falls
                        // into the expiry handling below.
                        if (plyr.Resigned && plyr.ContractYears == 0)
                        {
                            plyr.Salary = plyr.ResignSalary;
                            plyr.ContractYears = plyr.ResignContractYears;

                            if (Competition.GameSession.IsSuperstarDifficulty())
                            {
                                // On superstar difficulty, morale rises by GetRandom(10,
                                // ContractYears * 10), e.g. bounds 10 and 40 for a four-year deal,
                                // and is then clamped to 1..100.
                                plyr.Personality.Morale += ArrayFactory.GetRandom(10, plyr.ContractYears * 10);
                                plyr.Personality.Morale = ArrayFactory.EnforceMinMaxValue(plyr.Personality.Morale, 1, 100);
                            }
                        }

                        if (plyr.ContractYears == 0)
                        {
                            // Teams not run by the CPU keep only franchise-tagged players; every
                            // other expiring player goes to free agency.
                            if (!team.CPURun)
                            {
                                // Auto-manage extension.
                                if (plyr.FranchiseTag)
                                {
                                    // The tag salary is the larger of two values: the average of
                                    // up to five of the highest salaries among players for sale at
                                    // the same position, and 120% of the current salary. E.g. a
                                    // current salary of 2.0 with a top-five average of 3.0 gives
                                    // 3.0, while an average of 2.2 gives 2.4. The tag lasts one
                                    // year.
                                    var topPlayers = Competition.GameSession.PlayersForSale();
                                    var playersAtPosition = topPlayers.Where(a => a.Position == plyr.Position).OrderByDescending(a => a.Salary);
                                    // With no player for sale at this position the average is 0,
                                    // so the tag salary below is 120% of the current one. Take(5)
                                    // averages fewer salaries when fewer exist.
                                    var avgSalary = playersAtPosition.Select(a => a.Salary).Take(5).DefaultIfEmpty().Average();
                                    var tagSalary = plyr.Salary * 1.2;
                                    
                                    plyr.Salary = Math.Max(avgSalary, tagSalary);
                                    plyr.ContractYears = 1;

                                    // The owner message goes to the team inbox and a history entry
                                    // goes to the player; CPU extensions below build the same
                                    // pair.
                                    var message = new Message()
                                    {
                                        From = "Team Owner",
                                        Type = Enums.MessageType.Transaction,
                                        Subtype = Enums.MessageSubType.ContractExtension,
                                        PlayerID = plyr.PlayerID,
                                        TeamID = plyr.TeamID,
                                        Subject = "Contract Extension",
                                        Text = string.Format(plyr.FullName + @" has re-signed with the team with a new contract for {0} year/s and {1}.",
                                                             plyr.ContractYears, plyr.SalaryDisplay),
                                        Week = -100
                                    };

                                    team.Messages.Add(message);

                                    Message message2 = new Message
                                    {
                                        Type = Enums.MessageType.PlayerHistory,
                                        Text = string.Format(
                                            @"Signed an extension with the team with a new contract for {0} year/s and {1} during the {2} season.",
                                            plyr.ContractYears, plyr.SalaryDisplay, Competition.GameSession.CurrentSeason())
                                    };

                                    plyr.Messages.Add(message2);
                                }
                                else
                                {
                                    // Release clears TeamID, keeps the old team in PreviousTeamID
                                    // and moves the player from the roster to FreeAgents. Because
                                    // the loop runs backwards, the removal leaves the lower
                                    // indexes still to visit unchanged.
                                    plyr.TeamID = 0;
                                    plyr.PreviousTeamID = team.TeamID;
                                    this.FreeAgents().Add(plyr);
                                    team.Players.Remove(plyr);
                                }
                            }
                            else
                            {
                                // CPU decides on re-signing based on age, rating, salary and loyalty.
                                plyr.Salary = 0;

                                // Generate a salary
                                var salary = Player.GetNegotiatedSalary(plyr, true);
                                // plyr.Salary was zeroed just above, before GetNegotiatedSalary
                                // ran. The negotiated figure is cut to 80% and then clamped to at
                                // least MinimumSalary(plyr) and at most MaximumSalary(); if the
                                // two bounds ever cross, the maximum wins.
                                salary = Math.Min(Competition.GameSession.MaximumSalary(), Math.Max(Competition.GameSession.MinimumSalary(plyr), salary * 0.8));
                                // A player held at the minimum salary gets a one-year deal; only a
                                // salary above the minimum leads to the age and rating based draw.
                                var years = 1;
                                if (salary > Competition.GameSession.MinimumSalary(plyr))
                                {
                                    // randModifier and randMax are the bounds passed to GetRandom.
                                    // Younger and higher-rated players raise both bounds, while
                                    // players over 32 and over 34 lower only the upper one. E.g.
                                    // age 26 with rating 85 gives bounds 4 and 8, and age 35 with
                                    // rating 70 gives 1 and 3; the drawn years are then clamped to
                                    // 1..7.
                                    var randModifier = 1;
                                    var randMax = 5;

                                    if (plyr.Age < 28)
                                    {
                                        randModifier += 1;
                                        randMax += 1;
                                    }

                                    if (plyr.Age < 30)
                                    {
                                        randModifier += 1;
                                        randMax += 1;
                                    }

                                    if (plyr.Age > 32)
                                    {
                                        randMax -= 1;
                                    }

                                    if (plyr.Age > 34)
                                    {
                                        randMax -= 1;
                                    }

                                    if (plyr.PlayerRating > 80)
                                    {
                                        randModifier += 1;
                                        randMax += 1;
                                    }

                                    if (plyr.PlayerRating > 90)
                                    {
                                        randModifier += 1;
                                        randMax += 1;
                                    }

                                    years = ArrayFactory.GetRandom(randModifier, randMax);
                                    years = ArrayFactory.EnforceMinMaxValue(years, 1, 7);
                                }

                                // QB, WR, K and P may re-sign up to age 40, every other position
                                // up to 37. A one-year deal skips the age check, so a 36-year-old
                                // RB can sign for one year but not for two (36 + 2 = 38 > 37).
                                var maxAge = 37;
                                if (plyr.Position == Enums.Position.QB || plyr.Position == Enums.Position.WR || plyr.Position == Enums.Position.K || plyr.Position == Enums.Position.P)
                                {
                                    maxAge = 40;
                                }

                                bool sign = years <= 1 || plyr.Age + years <= maxAge;

                                // Low-rated players are refused: a rating of 30 or below under
                                // relative rating, or 50 or below under absolute rating.
                                if (sign && this.RatingMethod() == Enums.RatingMethod.Relative && plyr.PlayerRating <= 30)
                                {
                                    sign = false;
                                }

                                if (sign && this.RatingMethod() == Enums.RatingMethod.Absolute && plyr.PlayerRating <= 50)
                                {
                                    sign = false;
                                }

                                // A deal above the minimum is refused when the team is more than
                                // 10% of the salary cap over, e.g. SalaryRemaining below -10 with
                                // a cap of 100. Minimum-salary deals are exempt from this check.
                                if (sign && (salary > Competition.GameSession.MinimumSalary(plyr)) && team.SalaryRemaining < -0.1 * Competition.GameSession.SalaryCap())
                                {
                                    sign = false;
                                }

                                // A random draw between -60 and 105 that exceeds the rating
                                // rejects the deal, so higher-rated players are more likely to
                                // stay; a rating of 90 is beaten only by draws above 90.
                                if (sign && ArrayFactory.GetRandom(-60, 105) > plyr.PlayerRating)
                                {
                                    sign = false;
                                }

                                // Superstar difficulty adds a loyalty roll. The base chance of 40
                                // rises to 50, 60, 70 or 80 as Loyalty passes 20, 40, 60 and 80. A
                                // rating over 90 replaces the chance with 90, and a rating over 80
                                // adds 10, so Loyalty 65 with rating 85 gives 80. The deal fails
                                // when GetRandom(1, 100) exceeds the chance.
                                if (sign && Competition.GameSession.IsSuperstarDifficulty())
                                {
                                    var chance = 40;
                                    if (plyr.Personality.Loyalty > 80)
                                    {
                                        chance = 80;
                                    }
                                    else if (plyr.Personality.Loyalty > 60)
                                    {
                                        chance = 70;
                                    }
                                    else if (plyr.Personality.Loyalty > 40)
                                    {
                                        chance = 60;
                                    }
                                    else if (plyr.Personality.Loyalty > 20)
                                    {
                                        chance = 50;
                                    }

                                    if (plyr.PlayerRating > 90)
                                    {
                                        chance = 90;
                                    }
                                    else if (plyr.PlayerRating > 80)
                                    {
                                        chance = chance + 10;
                                    }

                                    if (ArrayFactory.GetRandom(1, 100) > chance)
                                    {
                                        sign = false;
                                    }
                                }

                                // A refused player is released the same way as on human-run teams.
                                if (!sign)
                                {
                                    plyr.TeamID = 0;
                                    plyr.PreviousTeamID = team.TeamID;
                                    this.FreeAgents().Add(plyr);
                                    team.Players.Remove(plyr);
                                }
                                else
                                {
                                    plyr.Salary = salary;
                                    plyr.ContractYears = years;

                                    // The same morale boost as for accepted re-sign offers, scaled
                                    // by the new contract length.
                                    if (Competition.GameSession.IsSuperstarDifficulty())
                                    {
                                        plyr.Personality.Morale += ArrayFactory.GetRandom(10, plyr.ContractYears * 10);
                                        plyr.Personality.Morale = ArrayFactory.EnforceMinMaxValue(plyr.Personality.Morale, 1, 100);
                                    }

                                    var message = new Message()
                                    {
                                        From = "Team Owner",
                                        Type = Enums.MessageType.Transaction,
                                        Subtype = Enums.MessageSubType.ContractExtension,
                                        PlayerID = plyr.PlayerID,
                                        TeamID = plyr.TeamID,
                                        Subject = "Contract Extension",
                                        Text = string.Format(plyr.FullName + 
                                                            @" has re-signed with the team with a new contract for {0} year/s and {1}.",
                                                             plyr.ContractYears, plyr.SalaryDisplay),
                                        Week = -100
                                    };

                                    team.Messages.Add(message);

                                    Message message2 = new Message
                                    {
                                        Type = Enums.MessageType.PlayerHistory,
                                        Text = string.Format(
                                             @"Signed an extension with the team with a new contract for {0} year/s and {1} during the {2} season.",
                                             plyr.ContractYears, plyr.SalaryDisplay,
                                             Competition.GameSession.CurrentSeason())
                                    };

                                    plyr.Messages.Add(message2);

                                    // An article is published only for a big deal:
                                    // AbsolutePlayerRating above 80 and a salary above 60% of
                                    // MaximumSalary().
                                    if (plyr.AbsolutePlayerRating > 80 && plyr.Salary > (Competition.GameSession.MaximumSalary() * 0.6))
                                    {
                                        var news = ArrayFactory.GetNewsMessage(Enums.NewsMessageType.BigExtension, plyr.Position);

                                        // A template is used only when one exists for this news
                                        // type and position and its text is non-empty.
                                        if (news != null && news.Message().Length > 0)
                                        {
                                            var body = news.Message();
                                            NewsMessage message3 = new NewsMessage()
                                            {
                                                ArticleHeader = string.Format(@"{0}: {1} Re-Signs with {2}", plyr.Position, plyr.FullName, plyr.TeamAbbreviation),
                                                PlayerID = plyr.PlayerID,
                                                TeamID = plyr.TeamID,
                                                Type = Enums.NewsMessageType.BigExtension,
                                                ArticleDate = DateTime.Now
                                            };

                                            // In turn, each NewsMessagePlaceholder name written in
                                            // square brackets in the template is replaced with the
                                            // text ReplacePlaceholderText returns for that
                                            // placeholder and this player; the result is then
                                            // trimmed. The retirement articles below use the same
                                            // pattern.
                                            var replacements = Enum.GetValues(typeof(Enums.NewsMessagePlaceholder)).Cast<Enums.NewsMessagePlaceholder>();
                                            body = replacements.Aggregate(body, (a, c) => a.Replace(@"[" + c + @"]", ArrayFactory.ReplacePlaceholderText(c, null, plyr)));

                                            message3.ArticleText = body.Trim();

                                            // The article is dropped without notice when the
                                            // session holds no news list.
                                            if (Competition.GameSession.NewsArticles() != null)
                                            {
                                                Competition.GameSession.NewsArticles().Add(message3);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Check for injuries and retirement
                for (var i = team.Players.Count - 1; i >= 0; i--)
                {
                    // A second backward pass over the roster. Each player still on the team has
                    // his franchise tag and injury cleared, then rolls for retirement; retirees
                    // are removed inside the loop.
                    Application.DoEvents();
                    var player = team.Players[i];
                    player.FranchiseTag = false;
                    player.InjuryDesc = String.Empty;
                    player.InjurySeverity = 0;

                    // retirePercent starts from a draw that depends on position: GetRandom(1, 5)
                    // for QB, WR, K and P, GetRandom(1, 10) for the listed linemen, tight ends and
                    // defenders, and GetRandom(5, 10) for RB and FB. A position not listed starts
                    // at 0.
                    var retirePercent = 0;

                    switch (player.Position)
                    {
                        case Enums.Position.QB:
                        case Enums.Position.WR:
                        case Enums.Position.K:
                        case Enums.Position.P:
                            retirePercent = ArrayFactory.GetRandom(1, 5);
                            break;
                        case Enums.Position.G:
                        case Enums.Position.T:
                        case Enums.Position.C:
                        case Enums.Position.TE:
                        case Enums.Position.CB:
                        case Enums.Position.LB:
                        case Enums.Position.DT:
                        case Enums.Position.DE:
                        case Enums.Position.FS:
                        case Enums.Position.SS:
                            retirePercent = ArrayFactory.GetRandom(1, 10);
                            break;
                        case Enums.Position.RB:
                        case Enums.Position.FB:
                            retirePercent = ArrayFactory.GetRandom(5, 10);
                            break;
                    }

                    // Running backs and fullbacks add 10 from age 28 and another 15 from age 30.
                    // Players at every position then add 5 at each of ages 30, 32, 34, 36 and 38,
                    // and 40 more at age 40.
                    if (player.Age >= 28 && player.Position == Enums.Position.RB)
                    {
                        retirePercent = retirePercent + 10;
                    }

                    if (player.Age >= 28 && player.Position == Enums.Position.FB)
                    {
                        retirePercent = retirePercent + 10;
                    }

                    if (player.Age >= 30 && player.Position == Enums.Position.RB)
                    {
                        retirePercent = retirePercent + 15;
                    }

                    if (player.Age >= 30 && player.Position == Enums.Position.FB)
                    {
                        retirePercent = retirePercent + 15;
                    }

                    if (player.Age >= 30)
                    {
                        retirePercent = retirePercent + 5;
                    }

                    if (player.Age >= 32)
                    {
                        retirePercent = retirePercent + 5;
                    }

                    if (player.Age >= 34)
                    {
                        retirePercent = retirePercent + 5;
                    }

                    if (player.Age >= 36)
                    {
                        retirePercent = retirePercent + 5;
                    }

                    if (player.Age >= 38)
                    {
                        retirePercent = retirePercent + 5;
                    }

                    if (player.Age >= 40)
                    {
                        retirePercent = retirePercent + 40;
                    }

                    // Superstar difficulty adds 5 for a veteran over 32 with morale under 35. A
                    // rating above 90 subtracts 5 and a QB subtracts 10, which can push the
                    // percent to zero or below.
                    if (Competition.GameSession.IsSuperstarDifficulty())
                    {
                        if (player.Age > 32 && player.Personality.Morale < 35)
                        {
                            retirePercent = retirePercent + 5;
                        }
                    }

                    if (player.AbsolutePlayerRating > 90 || player.RelativePlayerRating > 90)
                    {
                        retirePercent = retirePercent - 5;
                    }

                    if (player.Position == Enums.Position.QB)
                    {
                        retirePercent = retirePercent - 10;
                    }

                    // Only players aged 32 or older, or 28 or older for RB and FB, can retire, and
                    // they do so when GetRandom(1, 100) is below retirePercent. E.g. a 30-year-old
                    // RB gets his base draw plus 10 + 15 + 5, while a 33-year-old QB gets his base
                    // plus 5 + 5 - 10, which leaves only the base draw.
                    var age = 32;

                    if (player.Position == Enums.Position.RB || player.Position == Enums.Position.FB)
                    {
                        age = 28;
                    }

                    if (player.Age >= age && ArrayFactory.GetRandom(1, 100) < retirePercent)
                    {
                        var message = new Message()
                        {
                            From = "Team Owner",
                            Type = Enums.MessageType.Transaction,
                            PlayerID = player.PlayerID,
                            TeamID = player.TeamID,
                            Subject = "Player Retirement",
                            Text = player.FullName + @" has retired from football."
                        };

                        // The team is told of every retirement, whether or not the player turns
                        // out to be RetirementEligible.
                        team.Messages.Add(message);                            
                        player.ClearPlayerForRetirement();

                        // Only RetirementEligible players get a history entry, a possible article
                        // and a place in RetiredPlayers. Others simply leave the team below
                        // without being added to RetiredPlayers or FreeAgents.
                        if (player.RetirementEligible())
                        {
                            Message message2 = new Message
                            {
                                Type = Enums.MessageType.PlayerHistory,
                                Text = string.Format(@"Retired from the NFL during the {0} season.", this.CurrentSeason().ToString())
                            };

                            player.Messages.Add(message2);

                            // Retirement articles are written only when Experience is 5 or more.
                            if (player.Experience >= 5)
                            {
                                var news = ArrayFactory.GetNewsMessage(Enums.NewsMessageType.Retirement, player.Position);

                                if (news != null && news.Message().Length > 0)
                                {
                                    var body = news.Message();
                                    NewsMessage message3 = new NewsMessage()
                                    {
                                        ArticleHeader = string.Format(@"{0} {1} Retires", player.Position, player.FullName, player.TeamAbbreviation),
                                        PlayerID = player.PlayerID,
                                        TeamID = player.TeamID,
                                        Type = Enums.NewsMessageType.Retirement,
                                        ArticleDate = DateTime.Now
                                    };

                                    var replacements = Enum.GetValues(typeof(Enums.NewsMessagePlaceholder)).Cast<Enums.NewsMessagePlaceholder>();
                                    body = replacements.Aggregate(body, (a, c) => a.Replace(@"[" + c + @"]", ArrayFactory.ReplacePlaceholderText(c, null, player)));

                                    message3.ArticleText = body.Trim();

                                    if (Competition.GameSession.NewsArticles() != null)
                                    {
                                        Competition.GameSession.NewsArticles().Add(message3);
                                    }
                                }
                            }

                            // RetiredSeason records the new season number, matching the history
                            // text above.
                            player.RetiredSeason = this.CurrentSeason();
                            this.RetiredPlayers().Add(player);
                        }

                        // Both retiring paths clear TeamID and store this team in PreviousTeamID
                        // before the player leaves the roster.
                        player.TeamID = 0;
                        player.PreviousTeamID = team.TeamID;

                        team.Players.Remove(player);
                    }
                    else
                    {
                        // Players who stay are prepared for the new season under this team's ID.
                        player.InitializeNewSeason(this.CurrentSeason(), team.TeamID);
                    }
                }
            }

            // Remove more-or-less useless free agents
            for (var i = this.FreeAgents().Count - 1; i >= 0; i--)
            {
                // Free agents are walked backwards because retirement and culling remove them from
                // FreeAgents in place. Each one first loses his contract, salary and injury.
                Application.DoEvents();
                Player plyr = this.FreeAgents()[i];
                plyr.ContractYears = 0;
                plyr.Salary = 0;
                plyr.InjuryDesc = String.Empty;
                plyr.InjurySeverity = 0;

                // age holds a percent chance here, not an age: 40 by default, or 50 for an unhappy
                // veteran on superstar difficulty. For players over 32, weak ratings replace it
                // with 60, and for those over 36 with 80; the rating limits are 40 and 60 under
                // relative rating and 60 and 70 under absolute rating. E.g. a 37-year-old with
                // relative rating 50 gets 80.
                var age = 40;
                if (Competition.GameSession.IsSuperstarDifficulty())
                {
                    if (plyr.Age > 32 && plyr.Personality.Morale < 35)
                    {
                        age = age + 10;
                    }
                }

                if (plyr.Age > 32)
                {
                    if (this.RatingMethod() == Enums.RatingMethod.Relative)
                    {
                        if (plyr.Age > 32 && plyr.PlayerRating < 40)
                        {
                            age = 60;
                        }

                        if (plyr.Age > 36 && plyr.PlayerRating < 60)
                        {
                            age = 80;
                        }
                    }

                    if (this.RatingMethod() == Enums.RatingMethod.Absolute)
                    {
                        if (plyr.Age > 32 && plyr.PlayerRating < 60)
                        {
                            age = 60;
                        }

                        if (plyr.Age > 36 && plyr.PlayerRating < 70)
                        {
                            age = 80;
                        }
                    }

                    // A roll below the chance retires the free agent; otherwise he is carried into
                    // the new season with no team.
                    if (ArrayFactory.GetRandom(1, 100) < age)
                    {
                        plyr.ClearPlayerForRetirement();

                        // SetRecord also admits a free agent to RetiredPlayers when he is not
                        // RetirementEligible; either way he leaves FreeAgents.
                        if (plyr.RetirementEligible() || plyr.SetRecord)
                        {
                            Message message = new Message
                            {
                                Type = Enums.MessageType.PlayerHistory,
                                Text = string.Format(@"Retired from the NFL during the {0} season.", this.CurrentSeason().ToString())
                            };

                            plyr.Messages.Add(message);

                            if (plyr.Experience >= 5)
                            {
                                var news = ArrayFactory.GetNewsMessage(Enums.NewsMessageType.Retirement, plyr.Position);

                                if (news != null && news.Message().Length > 0)
                                {
                                    var body = news.Message();
                                    NewsMessage message2 = new NewsMessage()
                                    {
                                        ArticleHeader = string.Format(@"{0} {1} Retires", plyr.Position, plyr.FullName, plyr.TeamAbbreviation),
                                        PlayerID = plyr.PlayerID,
                                        TeamID = plyr.TeamID,
                                        Type = Enums.NewsMessageType.Retirement,
                                        ArticleDate = DateTime.Now
                                    };

                                    var replacements = Enum.GetValues(typeof(Enums.NewsMessagePlaceholder)).Cast<Enums.NewsMessagePlaceholder>();
                                    body = replacements.Aggregate(body, (a, c) => a.Replace(@"[" + c + @"]", ArrayFactory.ReplacePlaceholderText(c, null, plyr)));

                                    message2.ArticleText = body.Trim();

                                    if (Competition.GameSession.NewsArticles() != null)
                                    {
                                        Competition.GameSession.NewsArticles().Add(message2);
                                    }
                                }
                            }

                            plyr.RetiredSeason = this.CurrentSeason();
                            this.RetiredPlayers().Add(plyr);
                            this.FreeAgents().Remove(plyr);
                        }
                        else
                        {
                            this.FreeAgents().Remove(plyr);
                        }
                    }
                    else
                    {
                        plyr.InitializeNewSeason(this.CurrentSeason(), 0);
                    }
                }
                else if (plyr.Age >= 25 && plyr.CareerStats.Games == 0)
                {
                    // Free agents aged 25 to 32 who have never played a career game are removed
                    // outright, with no retirement record.
                    this.FreeAgents().Remove(plyr);
                }
                else if (plyr.StatsCollection.Count > 2 && (plyr.StatsCollection[plyr.StatsCollection.Count - 1].Games +
                                                              plyr.StatsCollection[plyr.StatsCollection.Count - 2].Games +
                                                              plyr.StatsCollection[plyr.StatsCollection.Count - 3].Games) == 0)
                {
                    // Reached when the last three StatsCollection entries show zero games; Count >
                    // 2 makes sure those three entries exist. Such players retire under the same
                    // rules as above.
                    plyr.ClearPlayerForRetirement();

                    if (plyr.RetirementEligible() || plyr.SetRecord)
                    {
                        Message message = new Message
                        {
                            Type = Enums.MessageType.PlayerHistory,
                            Text = string.Format(@"Retired from the NFL during the {0} season.", this.CurrentSeason().ToString())
                        };

                        plyr.Messages.Add(message);

                        if (plyr.Experience >= 5)
                        {
                            var news = ArrayFactory.GetNewsMessage(Enums.NewsMessageType.Retirement, plyr.Position);

                            if (news != null && news.Message().Length > 0)
                            {
                                var body = news.Message();
                                NewsMessage message2 = new NewsMessage()
                                {
                                    ArticleHeader = string.Format(@"{0} {1} Retires", plyr.Position, plyr.FullName, plyr.TeamAbbreviation),
                                    PlayerID = plyr.PlayerID,
                                    TeamID = plyr.TeamID,
                                    Type = Enums.NewsMessageType.Retirement,
                                    ArticleDate = DateTime.Now
                                };

                                var replacements = Enum.GetValues(typeof(Enums.NewsMessagePlaceholder)).Cast<Enums.NewsMessagePlaceholder>();
                                body = replacements.Aggregate(body, (a, c) => a.Replace(@"[" + c + @"]", ArrayFactory.ReplacePlaceholderText(c, null, plyr)));

                                message2.ArticleText = body.Trim();

                                if (Competition.GameSession.NewsArticles() != null)
                                {
                                    Competition.GameSession.NewsArticles().Add(message2);
                                }
                            }
                        }

                        plyr.RetiredSeason = this.CurrentSeason();
                        this.RetiredPlayers().Add(plyr);
                        this.FreeAgents().Remove(plyr);
                    }
                    else
                    {
                        this.FreeAgents().Remove(plyr);
                    }
                }
                else
                {
                    // Every free agent who remains starts the new season with no team.
                    plyr.InitializeNewSeason(this.CurrentSeason(), 0);
                }                    
            }

            // Clear any outstanding re-sign offers
            foreach (var plyr in Competition.GameSession.PlayersForSale())
            {
                Application.DoEvents();
                // Pending re-sign offers are wiped from players for sale and from the session's
                // free agents, so none carry into the new season.
                plyr.ResignContractYears = 0;
                plyr.Resigned = false;
                plyr.ResignSalary = 0;
            }

            foreach (var plyr in Competition.GameSession.FreeAgents())
            {
                Application.DoEvents();
                plyr.ResignContractYears = 0;
                plyr.Resigned = false;
                plyr.ResignSalary = 0;
            }

            foreach (var plyr in this.RetiredPlayers())
            {
                // Retired players who started at least one game and are not yet members are
                // checked in the season five after their last StatsCollection entry; e.g. a last
                // season of 10 is checked when the session season is 15. HallOfFameEligible
                // decides membership, and a history message is added either way. This indexing
                // relies on StatsCollection holding at least one entry.
                if (!plyr.HallOfFameMember && plyr.CareerStats.GamesStarted > 0)
                {
                    if ((plyr.StatsCollection[plyr.StatsCollection.Count - 1].Season + 5) == Competition.GameSession.CurrentSeason())
                    {
                        plyr.HallOfFameMember = plyr.HallOfFameEligible;

                        Message message = new Message
                        {
                            Type = Enums.MessageType.PlayerHistory,
                            Text = string.Format(@"Retired from the NFL after the {0} season.", Competition.GameSession.CurrentSeason())
                        };

                        plyr.Messages.Add(message);
                    }
                }
            }

            // Active injuries are reloaded only after all the roster moves above.
            SeasonSetup.ReloadActiveInjuries();

            // The next Draft is built with the session's round count for the session's current
            // season.
            this.Draft(new Draft(Competition.GameSession.NumberOfDraftRounds(), 
                                 "NFL Draft", Competition.GameSession.CurrentSeason()));

            // Coach signing is set up just before the league moves to StaffSigningWeek1, the state
            // this method leaves it in.
            Libraries.TeamStaff.SetupCoachSigning();
            this.SetLeagueState(Enums.LeagueState.StaffSigningWeek1);
        }
        /// <summary>
        /// Puts the league into the Draft state and fills a new draftable list for the season after
        /// CurrentSeason(). The old list is cleared in place before it is replaced, so any other
        /// holder of it sees it empty. Historical imports build the class through
        /// Draft.CreateHistoricalDraftClass; otherwise one Player is generated per team for each
        /// draft round plus five more per team, e.g. 32 teams and 7 rounds give 32 × 12 = 384
        /// players.
        /// </summary>
        private void BeginDraftClass()
        {
            // Update the state, make sure the draft list is cleared, and make a fresh draft list.
            this.SetLeagueState(Enums.LeagueState.Draft);

            if (Competition.GameSession.DraftablePlayers() != null)
            {
                Competition.GameSession.DraftablePlayers().Clear();
            }            
            
            Competition.GameSession.SetDraftablePlayersList(new List<Player>());

            if (Competition.GameSession.PlayerImportType() == Enums.PlayerImportType.Historical)
            {
                FantasyFootball.Draft.CreateHistoricalDraftClass(this.CurrentSeason() + 1, true, true);
            }
            else
            {
                // The class size uses this league's NumberOfDraftRounds(), while
                // AdvanceToNewSeason creates the Draft with the session's value.
                int classSize = Competition.GameSession.Teams().Count * (this.NumberOfDraftRounds() + 5);

                for (var i = 1; i <= classSize; i++)
                    {
                        Player player = new Player("Draft Class", Competition.GameSession.CurrentSeason() + 1);
                    
                        player.TeamID = 0; // Free agent
                    
                        Competition.GameSession.DraftablePlayers().Add(player);
                    }
            }            
        }
        /// <summary>
        /// Zeroes the twelve league-wide totals kept on the current Schedule, from games and points
        /// through sacks and penalties; team and player stats are not changed here.
        /// </summary>
        public void ResetStatisticCounters()
        {
            this.Schedule().TotalGames(0);
            this.Schedule().TotalPoints(0);
            this.Schedule().TotalYards(0);
            this.Schedule().TotalPassingYards(0);
            this.Schedule().TotalRushingYards(0);
            this.Schedule().TotalFirstDowns(0);
            this.Schedule().TotalPlays(0);
            this.Schedule().TotalTurnovers(0);
            this.Schedule().TotalInterceptions(0);
            this.Schedule().TotalFumbles(0);
            this.Schedule().TotalSacks(0);
            this.Schedule().TotalPenalties(0);
        }
        /// <summary>
        /// Delegates to ResetStatistics with true; what that flag selects is decided inside
        /// ResetStatistics.
        /// </summary>
        public void ResetSeasonStatistics()
        {
            this.ResetStatistics(true);
        }
    }
}
