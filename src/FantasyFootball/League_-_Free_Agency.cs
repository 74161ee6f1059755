/*
 * Runs one day of free agency for the league. Computer-run teams place contract bids on players
 * from the free-agent pool returned by GetPlayers(). Each free agent, most valuable first, may
 * then accept the best eligible bid, and the day's signings are reported as messages and news
 * before the league state moves on to the next day. Pre-draft days build bid lists from player
 * value, speed and roster need, while the other days bid by position depth. Bids live on each
 * Team's ContractBids list: the bidding pass fills these lists, and the signing pass reads them
 * and trims them as players leave the pool.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace FantasyFootball
{
  public sealed partial class League
  {
    #region Free Agency
    /// <summary>
    /// Call this once per free-agency day. The state it reads at the start picks both the bidding
    /// rules and the signing odds, and the method advances the state at its end, so two calls move
    /// the league two days.
    /// </summary>
    public void RunFreeAgencyPhase()
    {
      // The league gets an ID the first time a phase runs without one. NeedsLeagueID stays true
      // while leaguekey is Guid.Empty.
      if (Competition.GameSession.NeedsLeagueID())
      {
        Competition.GameSession.SetLeagueID(Guid.NewGuid());
      }
      foreach (Team doy in GetTeams())
      {
        // A fresh context is made for each team so that PlayerPriority and the filter, need and
        // candidate predicates below all see the same team.
        TeamDraftContext c = new TeamDraftContext();
        c.Team = doy;
        // Only CPU-run teams place bids here. Human teams keep whatever bids they already have in
        // ContractBids, and the signing pass weighs those bids alongside the CPU bids.
        if (c.Team.CPURun)
        {
          // A CPU team that has no staff is given one, filled by CPUFillStaff, before it bids.
          if (c.Team.TeamStaff == null)
          {
            FantasyFootball.Libraries.TeamStaff staff = new FantasyFootball.Libraries.TeamStaff();
            c.Team.TeamStaff = staff;
            c.Team.TeamStaff.CPUFillStaff(c.Team);
          }
          List<Player> list = new List<Player>();
          // On pre-draft days the candidate list starts with players valued 65 or more, ordered by
          // this team's PlayerPriority, so list order is the team's preference.
          if (GetLeagueState() == Enums.LeagueState.PreDraftFreeAgencyDay1 || GetLeagueState() == Enums.LeagueState.PreDraftFreeAgencyDay2 || state == Enums.LeagueState.PreDraftFreeAgencyDay3 || GetLeagueState() == Enums.LeagueState.PreDraftFreeAgencyDay4 || GetLeagueState() == Enums.LeagueState.PreDraftFreeAgencyDay5)
          {
            list.AddRange(GetPlayers().Where(IsPreDraftCandidate).OrderByDescending(c.PlayerPriority).ToList());
            // A second pass appends young, fast defensive backs and receivers: speed 88 or higher,
            // age under 30, and position CB, SS, FS or WR. Players that filter.Matches finds
            // already in the list are not added again.
            foreach (Player src in GetPlayers().Where(IsSpeedCandidate))
            {
              SpeedPlayerFilter filter = new SpeedPlayerFilter();
              filter.Context = c;
              filter.Player = src;
              if (src.Speed >= 88 && !list.Any(filter.Matches) && (src.Position == Enums.Position.CB || src.Position == Enums.Position.SS || src.Position == Enums.Position.FS || src.Position == Enums.Position.WR))
                list.Add(src);
            }
            // Kickers, players over 32 and fullbacks are stripped before any position is
            // considered, so none of them gets a pre-draft bid.
            list.RemoveAll(a => a.Position == Enums.Position.K);
            list.RemoveAll(IsUnwantedPreDraftPlayer);
            list.RemoveAll(a => a.Position == Enums.Position.FB);
            // Each check that follows drops one position group from the list when the team already
            // holds a first-round pick there with under 3 years of experience. A young
            // first-rounder at CB or SS removes both CB and SS candidates.
            if (c.Team.Players.Any(a => a.Position == Enums.Position.QB && a.Experience < 3 && a.DraftRound == 1))
              list.RemoveAll(IsQuarterbackCandidate);
            if (c.Team.Players.Any(IsFreeSafetyBlocker))
              list.RemoveAll(a => a.Position == Enums.Position.FS);
            if (c.Team.Players.Any(IsSecondaryBlocker))
              list.RemoveAll(IsSecondaryCandidate);
            if (c.Team.Players.Any(a => a.Position == Enums.Position.RB && a.Experience < 3 && a.DraftRound == 1))
              list.RemoveAll(IsRunningBackCandidate);
            if (c.Team.Players.Any(IsTightEndBlocker))
              list.RemoveAll(a => a.Position == Enums.Position.TE);
            // The loop walks every position except FB, K, P and None. A team bids at a position
            // only while its matching players number at most the draft minimum plus one. For
            // example, with a minimum of 2 the team still bids while it has 3 or fewer.
            foreach (Enums.Position position in Enum.GetValues(typeof (Enums.Position)))
            {
              PositionNeed need = new PositionNeed();
              need.Context = c;
              need.Position = position;
              if (position != Enums.Position.FB && position != Enums.Position.K && position != Enums.Position.P && position != Enums.Position.None && c.Team.Players.Count(need.IsRosterMatch) <= FantasyFootball.Draft.PositionMinimum(position) + 1)
              {
                // Because the list is sorted by priority, list2[0] is the team's first choice. A
                // roll above 70 on RandomInt(1, 100) swaps it for a random candidate instead.
                List<Player> list2 = list.Where(need.IsCandidateMatch).ToList();
                if (list2.Count > 0)
                {
                  BidCandidate candidate = new BidCandidate();
                  candidate.Need = need;
                  candidate.Context = c;
                  candidate.Player = list2[0];
                  if (ArrayFactory.RandomInt(1, 100) > 70)
                    candidate.Player = list2[ArrayFactory.RandomInt(0, list2.Count - 1)];
                  // The bid limit of 3 plus RandomInt(1, 3) is re-rolled at each check. The break
                  // leaves the whole position loop, so later positions get no bids from this team
                  // today.
                  if (c.Team.ContractBids.Count >= 3 + ArrayFactory.RandomInt(1, 3))
                    break;
                  // DoEvents lets the WinForms message loop run during this long pass, keeping the
                  // window responsive.
                  Application.DoEvents();
                  // HasBidOn keeps each team to one bid per player.
                  if (!c.Team.HasBidOn(candidate.Player.PlayerID))
                  {
                    ContractBid contractBid = new ContractBid();
                    contractBid.TeamID = c.Team.TeamID;
                    contractBid.PlayerID = candidate.Player.PlayerID;
                    contractBid.Processed = false;
                    ContractBid bid = contractBid;
                    // The offer range is built around the negotiated salary: low end 90%, high end
                    // 120%. The high end drops to 110% when IsOutvaluedBy holds, and the position
                    // checks then override it: 112% when the team is below the draft minimum, 90%
                    // when above the maximum. For example, with a salary of 1,000,000 and a short
                    // position, the range is 900,000 to 1,120,000.
                    double num4 = Player.GetNegotiatedSalary(candidate.Player, true);
                    double num5 = num4 * 0.9;
                    double num6 = num4 * 1.2;
                    if (c.Team.Players.Count > 0 && c.Team.Players.Max<Player, bool>(candidate.IsOutvaluedBy))
                      num6 = num4 * 1.1;
                    if (c.Team.PositionCount(candidate.Player.Position) < FantasyFootball.Draft.PositionMinimum(candidate.Player.Position))
                    {
                      num6 = num4 * 1.12;
                    }
                    else if (c.Team.PositionCount(candidate.Player.Position) > FantasyFootball.Draft.PositionMaximum(candidate.Player.Position))
                      num6 = num4 * 0.9;
                    // A player whose Money score is above 70 pushes the high end up 3%. This is
                    // applied after the position adjustments, so 1,120,000 becomes 1,153,600.
                    if (Competition.GameSession.UsePersonalities())
                    {
                      if (candidate.Player.Personality.Money > 70)
                        num6 *= 1.03;
                    }
                    // Both ends are clamped between this player's minimum salary and the league
                    // maximum before the draw, so the offer range never leaves the legal salary
                    // band.
                    num5 = Math.Max(Math.Min(num5, Player_GetMaximumSalary()), Player_GetMinimumSalary(candidate.Player));
                    num6 = Math.Max(Math.Min(num6, Player_GetMaximumSalary()), Player_GetMinimumSalary(candidate.Player));
                    double num8;
                    // The draw is repeated until the value lies within the player's minimum and
                    // the league maximum. The loop has no other exit.
                    for (num8 = ArrayFactory.RandomDouble(num5, num6); num8 > Player_GetMaximumSalary() || num8 < Player_GetMinimumSalary(candidate.Player); num8 = ArrayFactory.RandomDouble(num5, num6))
                    {
                    }
                    // The offer is capped at the team's remaining cap room and then clamped again,
                    // so a team short of room still offers the player's minimum rather than less.
                    if (num8 > c.Team.SalaryRemaining)
                      num8 = c.Team.SalaryRemaining;
                    bid.Offer = Math.Max(Math.Min(num8, Player_GetMaximumSalary()), Player_GetMinimumSalary(candidate.Player));
                    // Contract length follows the offer. An offer equal to the low end, or under
                    // 1.5 times the minimum, gets 1 year. One under 3 times the minimum gets 1–3
                    // years. Larger offers get 2–5 years on a roll above 75, and 1–3 years
                    // otherwise. For example, with a minimum of 500,000, an offer of 1,200,000
                    // (2.4 times the minimum) falls in the 1–3 year band.
                    if (bid.Offer.Equals(num5) || bid.Offer < Player_GetMinimumSalary(candidate.Player) * 1.5)
                      bid.Years = 1;
                    else if (bid.Offer < Player_GetMinimumSalary(candidate.Player) * 3.0)
                      bid.Years = ArrayFactory.RandomRange(1, 3);
                    else if (ArrayFactory.RandomInt(1, 100) > 75)
                    {
                      bid.Years = ArrayFactory.RandomRange(2, 5);
                    }
                    else
                    {
                      bid.Years = ArrayFactory.RandomRange(1, 3);
                    }
                    // Players under 25 gain 1–2 extra years. Multi-year deals for players over 30
                    // are then cut to 1–2 years, and for players over 33 to 1 year.
                    if (candidate.Player.Age < 25)
                      bid.Years += ArrayFactory.RandomInt(1, 2);
                    if (bid.Years > 1)
                    {
                      if (candidate.Player.Age > 30)
                        bid.Years = ArrayFactory.RandomInt(1, 2);
                      if (candidate.Player.Age > 33)
                        bid.Years = 1;
                    }
                    // The Security bonus is added after the age caps, so a 34-year-old can still
                    // end up with a 2-year deal.
                    if (Competition.GameSession.UsePersonalities())
                    {
                      if (candidate.Player.Personality.Security > 70)
                        bid.Years += 1;
                    }
                    // A bid is kept when it is positive and the team can afford it, or when it
                    // equals the player's minimum even if unaffordable. IsEligibleBid applies the
                    // same rule at signing time.
                    if (bid.Offer > 0.0 && (c.Team.SalaryRemaining >= bid.Offer || bid.Offer.Equals(Player_GetMinimumSalary(candidate.Player))))
                      c.Team.ContractBids.Add(bid);
                  }
                }
              }
            }
          }
          else
          {
            // Outside the pre-draft days, bidding goes by depth at each position in
            // ArrayFactory.BiddingPositions.
            foreach (Enums.Position kmw in ArrayFactory.BiddingPositions)
            {
              PositionBidContext positionBid = new PositionBidContext();
              positionBid.Context = c;
              positionBid.League = this;
              positionBid.Position = kmw;
              Application.DoEvents();
              int num9 = 0;
              // Held players plus bids already placed at the position are compared with the
              // minimum plus 2, but only held players are subtracted to get the number wanted. For
              // example, with a minimum of 2, 1 player held and 1 bid placed, 2 is at most 4, so
              // num9 is 3. A position already at its maximum wants none.
              if (c.Team.PositionCount(kmw) + c.Team.ContractBids.Count(positionBid.IsBidForPosition) <= FantasyFootball.Draft.PositionMinimum(kmw) + 2)
                num9 = FantasyFootball.Draft.PositionMinimum(kmw) + 2 - c.Team.PositionCount(kmw);
              if (c.Team.PositionCount(kmw) >= FantasyFootball.Draft.PositionMaximum(kmw))
                num9 = 0;
              if (num9 != 0)
              {
                // The top num9 available players by value are appended to list, which keeps the
                // players added for earlier positions. The foreach therefore walks those again,
                // and HasBidOn skips the ones already bid on.
                list.AddRange(GetPlayers().Where(positionBid.IsAvailable).OrderByDescending(positionBid.GetPlayerValue).Take(num9).ToList());
                foreach (Player player in list)
                {
                  Application.DoEvents();
                  if (!c.Team.HasBidOn(player.PlayerID))
                  {
                    ContractBid contractBid = new ContractBid();
                    contractBid.TeamID = c.Team.TeamID;
                    contractBid.PlayerID = player.PlayerID;
                    contractBid.Processed = false;
                    ContractBid bid = contractBid;
                    // The offer range here is wider: low end 50% (60% for players under 26), high
                    // end 110%. The high end is set to 112% for a short position or 90% for one
                    // over the maximum, then multiplied by 1.03 for age under 26, 1.05 for a
                    // rating over 90 (0.96 under 72) and 1.03 for Money above 70. For example, a
                    // salary of 1,000,000 for a 24-year-old rated 92 at a short position gives
                    // 600,000 to 1,211,280.
                    double num1 = Player.GetNegotiatedSalary(player, true);
                    double num2 = num1 * 0.5;
                    double num3 = num1 * 1.1;
                    if (c.Team.Players.Count > 0 && c.Team.Players.Max(a => a.PlayerValue) < player.PlayerValue)
                      num3 = num1 * 1.1;
                    if (c.Team.PositionCount(player.Position) < FantasyFootball.Draft.PositionMinimum(player.Position))
                    {
                      num3 = num1 * 1.12;
                    }
                    else if (c.Team.PositionCount(player.Position) > FantasyFootball.Draft.PositionMaximum(player.Position))
                      num3 = num1 * 0.9;
                    if (player.Age < 26)
                    {
                      num3 *= 1.03;
                      num2 = num1 * 0.6;
                    }
                    if (player.AbsolutePlayerRating > 90)
                      num3 *= 1.05;
                    else if (player.AbsolutePlayerRating < 72)
                      num3 *= 0.96;
                    if (Competition.GameSession.UsePersonalities())
                    {
                      if (player.Personality.Money > 70)
                        num3 *= 1.03;
                    }
                    // Clamping, drawing, capping at cap room, contract length and the final
                    // affordability check all follow the pre-draft rules above.
                    num2 = Math.Max(Math.Min(num2, Player_GetMaximumSalary()), Player_GetMinimumSalary(player));
                    num3 = Math.Max(Math.Min(num3, Player_GetMaximumSalary()), Player_GetMinimumSalary(player));
                    double num5;
                    for (num5 = ArrayFactory.RandomDouble(num2, num3); num5 > Player_GetMaximumSalary() || num5 < Player_GetMinimumSalary(player); num5 = ArrayFactory.RandomDouble(num2, num3))
                    {
                    }
                    if (num5 > c.Team.SalaryRemaining)
                      num5 = c.Team.SalaryRemaining;
                    bid.Offer = Math.Max(Math.Min(num5, Player_GetMaximumSalary()), Player_GetMinimumSalary(player));
                    if (bid.Offer.Equals(num2) || bid.Offer < Player_GetMinimumSalary(player) * 1.5)
                      bid.Years = 1;
                    else if (bid.Offer < Player_GetMinimumSalary(player) * 3.0)
                      bid.Years = ArrayFactory.RandomRange(1, 3);
                    else if (ArrayFactory.RandomInt(1, 100) > 75)
                    {
                      bid.Years = ArrayFactory.RandomRange(2, 5);
                    }
                    else
                    {
                      bid.Years = ArrayFactory.RandomRange(1, 3);
                    }
                    if (player.Age < 25)
                      bid.Years += ArrayFactory.RandomInt(1, 2);
                    if (bid.Years > 1)
                    {
                      if (player.Age > 30)
                        bid.Years = ArrayFactory.RandomInt(1, 2);
                      if (player.Age > 33)
                        bid.Years = 1;
                    }
                    if (Competition.GameSession.UsePersonalities())
                    {
                      if (player.Personality.Security > 70)
                        bid.Years += 1;
                    }
                    if (bid.Offer > 0.0 && (c.Team.SalaryRemaining >= bid.Offer || bid.Offer.Equals(Player_GetMinimumSalary(player))))
                      c.Team.ContractBids.Add(bid);
                  }
                }
              }
            }
          }
        }
      }
      // Every bid from every team in the session is marked processed before the signing pass,
      // human teams' bids included.
      List<ContractBid> allBids = new List<ContractBid>();
      foreach (Team team in Competition.GameSession.GetTeams())
        allBids.AddRange(team.ContractBids);
      foreach (ContractBid bid1 in allBids)
        bid1.Processed = true;
      // Free agents are taken highest PlayerValue first, so the best players claim cap room before
      // cheaper players' bids are rechecked.
      List<Player> list1 = GetPlayers().OrderByDescending(GetSigningPriority).ToList();
      List<Player> signedPlayers = new List<Player>();
      NewsMessage newsMessage = new NewsMessage();
      foreach (Player player1 in list1)
      {
        FreeAgentContext agent = new FreeAgentContext();
        Application.DoEvents();
        agent.Player = player1;
        // Each team is paired with each of its bids, only the bids for this player are kept, and
        // the pairs are unwrapped back to ContractBid.
        List<ContractBid> contractBids = GetTeams().SelectMany<Team, ContractBid, TeamBidPair<Team, ContractBid>>(GetTeamBids, PairTeamWithBid).Where(agent.IsBidForPlayer).Select(a => a.GetValue()).ToList();
        if (contractBids.Count != 0)
        {
          // An urgency multiplier grows as the days pass. Pre-draft days run 0.7, 1, 2, 3, 5 and
          // regular days run 2, 3, 4, 5, 7. Any other state keeps 1.
          double num = 1.0;
          if (GetLeagueState() == Enums.LeagueState.PreDraftFreeAgencyDay1)
            num = 0.7;
          else if (GetLeagueState() == Enums.LeagueState.PreDraftFreeAgencyDay2)
            num = 1.0;
          else if (GetLeagueState() == Enums.LeagueState.PreDraftFreeAgencyDay3)
            num = 2.0;
          else if (GetLeagueState() == Enums.LeagueState.PreDraftFreeAgencyDay4)
            num = 3.0;
          else if (GetLeagueState() == Enums.LeagueState.PreDraftFreeAgencyDay5)
            num = 5.0;
          else if (GetLeagueState() == Enums.LeagueState.FreeAgencyDay1)
            num = 2.0;
          else if (GetLeagueState() == Enums.LeagueState.FreeAgencyDay2)
            num = 3.0;
          else if (GetLeagueState() == Enums.LeagueState.FreeAgencyDay3)
            num = 4.0;
          else if (GetLeagueState() == Enums.LeagueState.FreeAgencyDay4)
            num = 5.0;
          else if (GetLeagueState() == Enums.LeagueState.FreeAgencyDay5)
            num = 7.0;
          // With several bids, the player signs when a 1–100 roll is under count × 5 × num. With
          // one bid, the roll must be under its BidValue × 5 × num. Any bid with a BidValue over
          // 1.9 signs outright. For example, 3 bids on FreeAgencyDay5 give 3 × 5 × 7 = 105, which
          // no roll reaches, so the player always signs.
          if (contractBids.Count > 1 && ArrayFactory.RandomInt(1, 100) < contractBids.Count * 5 * num || contractBids.Count == 1 && ArrayFactory.RandomInt(1, 100) < contractBids.Max(a => a.BidValue) * 5.0 * num || contractBids.Any(a => a.BidValue > 1.9))
          {
            // The winner is the eligible bid with the largest Offer × Years, with ties going to
            // the fewer years. When no bid is eligible, the player stays a free agent today.
            ContractBid bidToSign = contractBids.Where(IsEligibleBid).OrderByDescending(GetBidRank).ThenBy(GetBidTieBreaker).FirstOrDefault();
            if (bidToSign != null)
            {
              // Two day-specific strings are chosen for the messages below. They stay empty in any
              // state the switch does not list.
              string calledFreeAgencyCalledFreeAgency = string.Empty;
              string calledFreeAgency2 = string.Empty;
              switch (GetLeagueState())
              {
                case Enums.LeagueState.FreeAgencyDay1:
                  calledFreeAgencyCalledFreeAgency = StringTable.GetString(-702566721);
                  calledFreeAgency2 = StringTable.GetString(-702566737);
                  break;
                case Enums.LeagueState.FreeAgencyDay2:
                  calledFreeAgencyCalledFreeAgency = StringTable.GetString(-702566703);
                  calledFreeAgency2 = StringTable.GetString(-702566719);
                  break;
                case Enums.LeagueState.FreeAgencyDay3:
                  calledFreeAgencyCalledFreeAgency = StringTable.GetString(-702566669);
                  calledFreeAgency2 = StringTable.GetString(-702566685);
                  break;
                case Enums.LeagueState.FreeAgencyDay4:
                  calledFreeAgencyCalledFreeAgency = StringTable.GetString(-702566891);
                  calledFreeAgency2 = StringTable.GetString(-702566907);
                  break;
                case Enums.LeagueState.FreeAgencyDay5:
                  calledFreeAgencyCalledFreeAgency = StringTable.GetString(-702566857);
                  calledFreeAgency2 = StringTable.GetString(-702566876);
                  break;
                case Enums.LeagueState.PreDraftFreeAgencyDay1:
                  calledFreeAgencyCalledFreeAgency = StringTable.GetString(-702566825);
                  calledFreeAgency2 = StringTable.GetString(-702566841);
                  break;
                case Enums.LeagueState.PreDraftFreeAgencyDay2:
                  calledFreeAgencyCalledFreeAgency = StringTable.GetString(-702566839);
                  calledFreeAgency2 = StringTable.GetString(-702566791);
                  break;
                case Enums.LeagueState.PreDraftFreeAgencyDay3:
                  calledFreeAgencyCalledFreeAgency = StringTable.GetString(-702566805);
                  calledFreeAgency2 = StringTable.GetString(-702570085);
                  break;
                case Enums.LeagueState.PreDraftFreeAgencyDay4:
                  calledFreeAgencyCalledFreeAgency = StringTable.GetString(-702570099);
                  calledFreeAgency2 = StringTable.GetString(-702570051);
                  break;
                case Enums.LeagueState.PreDraftFreeAgencyDay5:
                  calledFreeAgencyCalledFreeAgency = StringTable.GetString(-702570065);
                  calledFreeAgency2 = StringTable.GetString(-702570017);
                  break;
              }
              // The winning bid's terms become the player's team, salary and contract length.
              player1.TeamID = bidToSign.TeamID;
              player1.Salary = bidToSign.Offer;
              player1.ContractYears = bidToSign.Years;
              signedPlayers.Add(player1);
              if (Competition.GameSession.UsePersonalities())
              {
                // Morale rises by between 10 and 10 per contract year, then is clamped to 1–100. A
                // 3-year deal, for example, adds 10 to 30.
                player1.Personality.Morale += ArrayFactory.RandomInt(10, player1.ContractYears * 10);
                player1.Personality.Morale = ArrayFactory.Clamp(player1.Personality.Morale, 1, 100);
              }
              Team findTeam = GetTeam(bidToSign.TeamID);
              Message message1 = new Message();
              message1.TeamID = findTeam.TeamID;
              message1.Type = Enums.MessageType.Transaction;
              message1.Subtype = Enums.MessageSubType.FreeAgentSigning;
              message1.Subject = StringTable.GetString(-702570047);
              message1.Text = string.Format(StringTable.GetString(-702570010), findTeam.TeamName, player1.FullNameWithPosition, bidToSign.Years, ArrayFactory.FormatMoney(bidToSign.Offer), calledFreeAgency2);
              message1.From = StringTable.GetString(-702635864);
              message1.Week = -99;
              Message item = message1;
              findTeam.Messages.Add(item);
              Message message2 = new Message();
              message2.Type = Enums.MessageType.PlayerHistory;
              message2.Text = string.Format(StringTable.GetString(-702570177), findTeam.TeamName, bidToSign.Years, ArrayFactory.FormatMoney(bidToSign.Offer), Competition.GameSession.GetLeagueYear());
              Message message3 = message2;
              player1.Messages.Add(message3);
              // A salary above 80% of the league maximum also posts a BigContract article, but
              // only when a template with non-empty text exists for the player's position.
              if (player1.Salary > Competition.GameSession.Player_GetMaximumSalary() * 0.8)
              {
                NewsTemplate newsMessage_Template = ArrayFactory.GetNewsTemplate(Enums.NewsMessageType.BigContract, player1.Position);
                if (newsMessage_Template != null && newsMessage_Template.GetArticleText().Length > 0)
                {
                  string text = newsMessage_Template.GetArticleText();
                  NewsMessage newsMessage1 = new NewsMessage();
                  newsMessage1.ArticleHeader = string.Format(StringTable.GetString(-702570167), player1.Position, player1.FullName, player1.TeamAbbreviation);
                  newsMessage1.PlayerID = player1.PlayerID;
                  newsMessage1.TeamID = player1.TeamID;
                  newsMessage1.Type = Enums.NewsMessageType.BigContract;
                  newsMessage1.ArticleDate = DateTime.Now;
                  NewsMessage newsMessage2 = newsMessage1;
                  // Aggregate folds every placeholder value over the template text through
                  // agent.ReplacePlaceholder, each step working on the previous result.
                  text = Enum.GetValues(typeof (Enums.NewsMessagePlaceholder)).Cast<Enums.NewsMessagePlaceholder>().Aggregate(text, agent.ReplacePlaceholder);
                  newsMessage2.ArticleText = text.Trim();
                  Competition.GameSession.GetNewsMessages().Add(newsMessage2);
                }
              }
              // The player is added to the roster unless already there, then removed from the
              // pool. The outer loop walks list1, a copy made by ToList, so removing the player
              // from the pool does not disturb it.
              if (findTeam.Players.Count(agent.IsSamePlayer) == 0)
                findTeam.Players.Add(player1);
              GetPlayers().Remove(player1);
              // Every team's bids on the signed player are dropped. Human teams other than the
              // winner also get an e-mail naming the winning team and its terms, led by the day's
              // prefix string.
              foreach (Team team in GetTeams())
              {
                for (int nmx = 0; nmx < team.ContractBids.Count; nmx++)
                {
                  ContractBid k = team.ContractBids[nmx];
                  if (k.PlayerID == player1.PlayerID)
                  {
                    if (!team.CPURun && team.TeamID != findTeam.TeamID)
                    {
                      Message message4 = new Message();
                      message4.TeamID = team.TeamID;
                      message4.Type = Enums.MessageType.EMail;
                      message4.Subject = StringTable.GetString(-702570362);
                      message4.Text = string.Format(calledFreeAgencyCalledFreeAgency + StringTable.GetString(-702570331), findTeam.TeamName, player1.FullNameWithPosition, bidToSign.Years, ArrayFactory.FormatMoney(bidToSign.Offer));
                      message4.From = StringTable.GetString(-702635864);
                      Message message5 = message4;
                      team.Messages.Add(message5);
                    }
                    team.ContractBids.Remove(k);
                  }
                }
              }
              // The winner's remaining bids are withdrawn when it can no longer afford them, or
              // all of them once its roster tops 100. Decrementing nmx keeps the index on the bid
              // that slid into the removed slot.
              for (int nmx = 0; nmx < findTeam.ContractBids.Count; nmx++)
              {
                Application.DoEvents();
                ContractBid bid = findTeam.ContractBids[nmx];
                if (bid.Offer > findTeam.SalaryRemaining || findTeam.Players.Count > 100)
                {
                  findTeam.ContractBids.Remove(bid);
                  nmx--;
                }
              }
            }
          }
        }
      }
      // A day-summary article is written only when at least one player signed.
      if (signedPlayers.Count > 0)
      {
        string calledFreeAgencyMonth = string.Empty;
        switch (GetLeagueState())
        {
          case Enums.LeagueState.FreeAgencyDay1:
            calledFreeAgencyMonth = StringTable.GetString(-702570467);
            break;
          case Enums.LeagueState.FreeAgencyDay2:
            calledFreeAgencyMonth = StringTable.GetString(-702570447);
            break;
          case Enums.LeagueState.FreeAgencyDay3:
            calledFreeAgencyMonth = StringTable.GetString(-702570411);
            break;
          case Enums.LeagueState.FreeAgencyDay4:
            calledFreeAgencyMonth = StringTable.GetString(-702570423);
            break;
          case Enums.LeagueState.FreeAgencyDay5:
            calledFreeAgencyMonth = StringTable.GetString(-702570387);
            break;
          case Enums.LeagueState.PreDraftFreeAgencyDay1:
            calledFreeAgencyMonth = StringTable.GetString(-702569586);
            break;
          case Enums.LeagueState.PreDraftFreeAgencyDay2:
            calledFreeAgencyMonth = StringTable.GetString(-702569566);
            break;
          case Enums.LeagueState.PreDraftFreeAgencyDay3:
            calledFreeAgencyMonth = StringTable.GetString(-702569530);
            break;
          case Enums.LeagueState.PreDraftFreeAgencyDay4:
            calledFreeAgencyMonth = StringTable.GetString(-702569478);
            break;
          case Enums.LeagueState.PreDraftFreeAgencyDay5:
            calledFreeAgencyMonth = StringTable.GetString(-702569698);
            break;
        }
        newsMessage.ArticleDate = DateTime.Now;
        newsMessage.Type = Enums.NewsMessageType.TeamNews;
        newsMessage.ArticleHeader = string.Format(StringTable.GetString(-702569678), calledFreeAgencyMonth);
        newsMessage.ArticleText = string.Format(StringTable.GetString(-702569695) + Environment.NewLine + Environment.NewLine, signedPlayers.Count);
        // The headline signing is the highest AbsolutePlayerRating among signed players that have
        // a team. When none qualifies, that paragraph is left out.
        Player player2 = signedPlayers.Where(IsHeadlineSigning).OrderByDescending(a => a.AbsolutePlayerRating).FirstOrDefault();
        if (player2 != null)
        {
          string newsArticleText = newsMessage.ArticleText;
          string format = StringTable.GetString(-702569651) + Environment.NewLine + Environment.NewLine;
          object[] objArray = new object[6]
          {
            player2.FullName,
            player2.ContractYears,
            player2.Position,
            player2.College,
            player2.Team.TeamName,
            ArrayFactory.FormatMoney(player2.Salary)
          };
          string str = string.Format(format, objArray);
          newsMessage.ArticleText = newsArticleText + str;
        }
        // The division with the most signings is found in conference-then-division order. Only a
        // strictly larger count replaces the leader, so ties keep the first one found, and with no
        // matches the name stays empty and the count 0.
        int num1 = 0;
        string str1 = string.Empty;
        foreach (Conference conference in Competition.GameSession.GetConferences())
        {
          foreach (Division Division in conference.GetDivisions())
          {
            DivisionCounter divisionCounter = new DivisionCounter();
            divisionCounter.Division = Division;
            int num2 = signedPlayers.Count(divisionCounter.IsFromDivision);
            if (num2 > num1)
            {
              num1 = num2;
              str1 = conference.GetConferenceName() + StringTable.GetString(-702632191) + Division.GetDivisionName();
            }
          }
        }
        NewsMessage newsMessage1 = newsMessage;
        newsMessage1.ArticleText = newsMessage1.ArticleText + string.Format(StringTable.GetString(-702569786) + Environment.NewLine + Environment.NewLine, str1, num1);
        int num3 = 0;
        string str2 = string.Empty;
        double num4 = 0.0;
        string str3 = string.Empty;
        int num5 = 0;
        // The same strict-greater scan over the session's teams finds the team that signed the
        // most players and the team that spent the most. num5 counts the top spender's signings
        // that pass IsCountedInSpendingTotal.
        foreach (Team team in Competition.GameSession.GetTeams())
        {
          TeamCounter teamCounter = new TeamCounter();
          teamCounter.Team = team;
          int num2 = signedPlayers.Count(teamCounter.IsSignedBy);
          if (num2 > num3)
          {
            num3 = num2;
            str2 = team.TeamName;
          }
          double num6 = signedPlayers.Where(teamCounter.IsCountedInSpending).ToList().Sum(a => a.Salary);
          if (num6 > num4)
          {
            str3 = team.TeamName;
            num4 = num6;
            num5 = signedPlayers.Count(teamCounter.IsCountedInSpendingTotal);
          }
        }
        NewsMessage newsMessage2 = newsMessage;
        newsMessage2.ArticleText = newsMessage2.ArticleText + string.Format(StringTable.GetString(-702569981) + Environment.NewLine + Environment.NewLine, str2, num3);
        NewsMessage newsMessage3 = newsMessage;
        newsMessage3.ArticleText = newsMessage3.ArticleText + string.Format(StringTable.GetString(-702569917), str3, ArrayFactory.FormatMoney(num4), num5);
        Competition.GameSession.GetNewsMessages().Add(newsMessage);
      }
      // The state moves forward one day. The last pre-draft day prepares the draft class and
      // assigns Scouting directly to state instead of calling SetLeagueState. The last regular day
      // resets depth charts and rebinds non-preseason games for each active team before training
      // camps begin.
      switch (Competition.GameSession.GetLeagueState())
      {
        case Enums.LeagueState.PreDraftFreeAgencyDay1:
          SetLeagueState(Enums.LeagueState.PreDraftFreeAgencyDay2);
          break;
        case Enums.LeagueState.PreDraftFreeAgencyDay2:
          SetLeagueState(Enums.LeagueState.PreDraftFreeAgencyDay3);
          break;
        case Enums.LeagueState.PreDraftFreeAgencyDay3:
          SetLeagueState(Enums.LeagueState.PreDraftFreeAgencyDay4);
          break;
        case Enums.LeagueState.PreDraftFreeAgencyDay4:
          SetLeagueState(Enums.LeagueState.PreDraftFreeAgencyDay5);
          break;
        case Enums.LeagueState.PreDraftFreeAgencyDay5:
          PrepareDraftClass();
          state = Enums.LeagueState.Scouting;
          break;
        case Enums.LeagueState.FreeAgencyDay1:
          SetLeagueState(Enums.LeagueState.FreeAgencyDay2);
          break;
        case Enums.LeagueState.FreeAgencyDay2:
          SetLeagueState(Enums.LeagueState.FreeAgencyDay3);
          break;
        case Enums.LeagueState.FreeAgencyDay3:
          SetLeagueState(Enums.LeagueState.FreeAgencyDay4);
          break;
        case Enums.LeagueState.FreeAgencyDay4:
          SetLeagueState(Enums.LeagueState.FreeAgencyDay5);
          break;
        case Enums.LeagueState.FreeAgencyDay5:
          foreach (Team team in GetTeams().Where(NeedsCampSetup))
          {
            team.ResetDepthCharts();
            SetupTeamSchedule(team, false);
          }
          SetLeagueState(Enums.LeagueState.TrainingCamps);
          break;
      }
      // Player statistics are cleaned and a random contract check is run after every day,
      // whichever state branch was taken.
      Competition.Engine.CleanPlayerStatistics();
      Competition.Engine.ConductRandomContractCheck();
    }
    #endregion

    /// <summary>True until the league has its ID.</summary>
    public bool NeedsLeagueID() => leaguekey == Guid.Empty;

    public void SetLeagueID(Guid id) => leaguekey = id;

    /// <summary>The pre-draft days bid on free agents worth a starting place (a value of 65 or more).</summary>
    private bool IsPreDraftCandidate(Player player) => player.PlayerValue >= 65;

    /// <summary>The speed pass looks at players still young enough to keep their speed (under 30).</summary>
    private bool IsSpeedCandidate(Player player) => player.Age < 30;

    /// <summary>Before the draft, teams want no veteran past 32.</summary>
    private bool IsUnwantedPreDraftPlayer(Player player) => player.Age > 32;

    private bool IsQuarterbackCandidate(Player player) => player.Position == Enums.Position.QB;

    private bool IsRunningBackCandidate(Player player) => player.Position == Enums.Position.RB;

    /// <summary>
    /// This covers CB and SS only; free safeties have their own check in IsFreeSafetyBlocker.
    /// </summary>
    private bool IsSecondaryCandidate(Player player) => player.Position == Enums.Position.CB || player.Position == Enums.Position.SS;

    /// <summary>A first-round pick at the position with fewer than 3 years of experience, as the quarterback check has it.</summary>
    private bool IsFreeSafetyBlocker(Player player) => player.Position == Enums.Position.FS && player.Experience < 3 && player.DraftRound == 1;

    /// <summary>
    /// This reuses IsSecondaryCandidate, so a qualifying first-rounder at either CB or SS blocks
    /// both positions.
    /// </summary>
    private bool IsSecondaryBlocker(Player player) => IsSecondaryCandidate(player) && player.Experience < 3 && player.DraftRound == 1;

    private bool IsTightEndBlocker(Player player) => player.Position == Enums.Position.TE && player.Experience < 3 && player.DraftRound == 1;

    /// <summary>The most valuable free agents sign first.</summary>
    private int GetSigningPriority(Player player) => player.PlayerValue;

    /// <summary>
    /// The selector hands SelectMany the team's own bid list.
    /// </summary>
    private List<ContractBid> GetTeamBids(Team team) => team.ContractBids;

    private TeamBidPair<Team, ContractBid> PairTeamWithBid(Team team, ContractBid bid) => new TeamBidPair<Team, ContractBid>(team, bid);

    /// <summary>
    /// A bid can win while the bidding team has the cap room for it, or when it offers the
    /// player's minimum, the same rule that lets a bid be placed.
    /// </summary>
    private bool IsEligibleBid(ContractBid bid) => bid.Offer <= GetTeam(bid.TeamID).SalaryRemaining || bid.Offer.Equals(MinimumSalary(GetPlayers().Find(p => p.PlayerID == bid.PlayerID)));

    /// <summary>The best bid is the one worth most over the whole contract.</summary>
    private double GetBidRank(ContractBid bid) => bid.Offer * bid.Years;

    /// <summary>Between bids worth the same, the shorter contract pays more a season.</summary>
    private int GetBidTieBreaker(ContractBid bid) => bid.Years;

    /// <summary>The headline names the signing's team, so the player must have one.</summary>
    private bool IsHeadlineSigning(Player player) => player.Team != null;

    /// <summary>Every active team goes to training camp.</summary>
    private bool NeedsCampSetup(Team team) => team.Active;

    /// <summary>Points the team's games of the current schedule (its preseason games, or the others) at the team.</summary>
    private void SetupTeamSchedule(Team team, bool preseason)
    {
      // Comparing the preseason test with the flag picks either the preseason games or all other
      // games. Each matching side then gets its Team object from the stored ID.
      foreach (Game game in Schedule().GetGames().Where(g => (g.GameType == Enums.GameType.Preseason) == preseason))
      {
        if (game.HomeTeamID == team.TeamID)
          game.HomeTeam = team;
        if (game.AwayTeamID == team.TeamID)
          game.AwayTeam = team;
      }
    }

    /// <summary>
    /// BeginDraftClass runs at the end of the last pre-draft day, just before the state is set to
    /// Scouting.
    /// </summary>
    private void PrepareDraftClass() => BeginDraftClass();
  }
}
