/*
 * Holds a reward as three nullable doubles (coins, USD and loyalty points), so absent keys
 * deserialize to null.
 */
using System;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Payment.Dto
{
	public class ContinuesPurchaseRewardData
	{
		[JsonProperty("amountCoins")]
		public Nullable<double> AmountCoins;

		[JsonProperty("amountUsd")]
		public Nullable<double> AmountUsd;

		[JsonProperty("loyaltyPoints")]
		public Nullable<double> LoyaltyPoints;
	}
}
