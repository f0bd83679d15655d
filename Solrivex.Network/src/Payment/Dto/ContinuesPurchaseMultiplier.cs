/*
 * One multiplier entry that pairs a purchase number and a card type with a nullable double
 * multiplier; all three are optional in JSON.
 */
using System;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Payment.Dto
{
	public class ContinuesPurchaseMultiplier
	{
		[JsonProperty("purchaseNumber")]
		public Nullable<int> PurchaseNumber;

		[JsonProperty("cardType")]
		public string CardType;

		[JsonProperty("multiplier")]
		public Nullable<double> Multiplier;
	}
}
