using System.Collections.Generic;
using System.Linq;
using Solrivex.Network.Api.War.Dto;

namespace Solrivex.FeaturePlugins.War.UI
{
    /// <summary>
    /// The deck as the scenes name it: suits Spades, Hearts, Clubs and Diamonds, ranks 2 to 10,
    /// J, Q, K and A (board nodes dot_Hearts_A, Line_A, Line_Hearts; card states HeartsCards/A).
    /// </summary>
    public static class WarCards
    {
        public static readonly string[] Suits = { "Spades", "Hearts", "Clubs", "Diamonds" };
        public static readonly string[] Ranks = { "2", "3", "4", "5", "6", "7", "8", "9", "10", "J", "Q", "K", "A" };

        private static readonly Dictionary<string, string> RankNames = new Dictionary<string, string>
        {
            { "11", "J" }, { "12", "Q" }, { "13", "K" }, { "14", "A" }, { "1", "A" },
            { "JACK", "J" }, { "QUEEN", "Q" }, { "KING", "K" }, { "ACE", "A" }
        };

        /// <summary>
        /// The server's suit in any case ("hearts", "HEARTS") as the scenes name it ("Hearts").
        /// </summary>
        public static string SuitLabel(string suite) =>
            string.IsNullOrEmpty(suite) ? suite : char.ToUpperInvariant(suite[0]) + suite.Substring(1).ToLowerInvariant();

        /// <summary>
        /// The server's rank, a number from 2 to 14 or a name, as the scenes name it.
        /// </summary>
        public static string RankLabel(string rank)
        {
            var key = rank?.Trim().ToUpperInvariant();
            return key != null && RankNames.TryGetValue(key, out var label) ? label : key;
        }

        public static string Key(CardDTO card) => SuitLabel(card?.Suite) + "_" + RankLabel(card?.Rank);

        /// <summary>
        /// The cards won so far, by suit and rank, each once.
        /// </summary>
        public static HashSet<string> Won(WarStateDTO state) =>
            new HashSet<string>((state?.CardsWon ?? new List<CardDTO>()).Where(c => c != null).Select(Key));
    }
}
