/*
 * Holds a card's state deserialized from JSON: purchase counts, a bonus, per-purchase multipliers
 * and a card id. Every count is nullable, so a missing key reads as null rather than zero.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Payment.Dto
{
	public class ContinuesPurchaseCardData
	{
		/// <summary>
		/// A list of nullable ints, so single entries can themselves be null.
		/// </summary>
		[JsonProperty("onTheHousePurchases")]
		public List<Nullable<int>> OnTheHousePurchases;

		[JsonProperty("bonus")]
		public ContinuesPurchaseBonus Bonus;

		[JsonProperty("multipliers")]
		public List<ContinuesPurchaseMultiplier> Multipliers;

		[JsonProperty("completedPurchaseCount")]
		public Nullable<int> CompletedPurchaseCount;

		[JsonProperty("cardId")]
		public string CardId;

		[JsonProperty("unseenPurchasesCount")]
		public Nullable<int> UnseenPurchasesCount;
	}
}
