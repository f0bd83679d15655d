/*
 * Holds a bonus as two nullable doubles, amount and amountUsd; an absent key leaves null, not
 * zero.
 */
using System;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Payment.Dto
{
	public class ContinuesPurchaseBonus
	{
		[JsonProperty("amount")]
		public Nullable<double> Amount;

		[JsonProperty("amountUsd")]
		public Nullable<double> AmountUsd;
	}
}
