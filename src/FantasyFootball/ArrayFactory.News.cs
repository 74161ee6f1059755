/*
 * Fills in news articles. A fixed table holds one template per kind of news, with bracketed
 * placeholders in its text. A lookup picks a template by kind, and ReplacePlaceholderText gives
 * the text for each placeholder from a player and a team.
 */
using System.Globalization;
using System.Linq;

namespace FantasyFootball
{
    public static partial class ArrayFactory
    {
        private static readonly NewsTemplate[] NewsTemplates =
        {
            new NewsTemplate { Type = Enums.NewsMessageType.BigContract, Text = "[TeamName] have signed [Position] [PlayerName] to a [Years]-year deal worth [Salary] a season." },
            new NewsTemplate { Type = Enums.NewsMessageType.BigExtension, Text = "[PlayerName] stays with the [TeamName]: the [Position] agreed to [Years] more years at [Salary] a season." },
            new NewsTemplate { Type = Enums.NewsMessageType.Retirement, Text = "[Position] [PlayerName] has announced his retirement." },
            new NewsTemplate { Type = Enums.NewsMessageType.TeamNews, Text = "News from the [TeamName]." },
        };

        /// <summary>The article template for a kind of news; every position shares it.</summary>
        public static NewsTemplate GetNewsTemplate(Enums.NewsMessageType type, Enums.Position position)
        {
            // Takes the first template whose type matches. Every NewsMessageType member has
            // exactly one entry, so null comes back only for a number outside the enum.
            return NewsTemplates.FirstOrDefault(t => t.Type == type);
        }

        /// <summary>
        /// Gives the same template as GetNewsTemplate.
        /// </summary>
        public static NewsTemplate GetNewsMessage(Enums.NewsMessageType type, Enums.Position position) => GetNewsTemplate(type, position);

        /// <summary>The value that stands for a placeholder, from the team or else the player's team.</summary>
        public static string ReplacePlaceholderText(Enums.NewsMessagePlaceholder placeholder, Team team, Player player)
        {
            // A null team falls back to the player's team, so a player-only call such as
            // FreeAgentContext's still fills [TeamName]. When both are null, every case gives an
            // empty string.
            team = team ?? player?.Team;
            switch (placeholder)
            {
                case Enums.NewsMessagePlaceholder.PlayerName: return player?.FullName ?? string.Empty;
                case Enums.NewsMessagePlaceholder.Position: return player?.Position.ToString() ?? string.Empty;
                case Enums.NewsMessagePlaceholder.TeamName: return team?.TeamName ?? string.Empty;
                // The null check comes first because FormatMoney takes a double that cannot be
                // null.
                case Enums.NewsMessagePlaceholder.Salary: return player == null ? string.Empty : FormatMoney(player.Salary);
                // Uses the invariant culture so the digits read the same on every machine.
                case Enums.NewsMessagePlaceholder.Years: return player?.ContractYears.ToString(CultureInfo.InvariantCulture) ?? string.Empty;
                default: return string.Empty;
            }
        }

        public static string FormatMoney(double amount)
        {
            // Rounds to whole dollars with comma grouping, whatever the machine's culture:
            // 1234567.8 gives "$1,234,568".
            return amount.ToString("$#,0", CultureInfo.InvariantCulture);
        }
    }
}
