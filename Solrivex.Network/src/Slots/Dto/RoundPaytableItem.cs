/*
 * One bonus-round paytable entry. It has BonusButton's index, type, value, total and extra-value
 * keys, but not its routing, animation or view keys.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class RoundPaytableItem
	{
		[JsonProperty("index")]
		public int? Index;

		[JsonProperty("totalValue")]
		public double? TotalValue;

		[JsonProperty("type")]
		public string Type;

		[JsonProperty("value")]
		public int? Value;

		[JsonProperty("extraValues")]
		public List<ExtraGains> ExtraValues;
	}
}
