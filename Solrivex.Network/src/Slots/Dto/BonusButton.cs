/*
 * One bonus button. BonusRound holds lists of these for its selected, unselected, server-selected
 * and cheat buttons. Value is an int, while TotalValue is a double, so only TotalValue can hold a
 * fractional amount.
 */
using System;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class BonusButton
	{
		[JsonProperty("index")]
		public int? Index;

		[JsonProperty("routingIndex")]
		public int? RoutingIndex;

		[JsonProperty("value")]
		public int? Value;

		[JsonProperty("extraValues")]
		public List<ExtraGains> ExtraValues;

		[JsonProperty("animationStep")]
		public int? AnimationStep;

		[JsonProperty("totalValue")]
		public double? TotalValue;

		[JsonProperty("type")]
		public string Type;

		[JsonProperty("view")]
		public string View;
	}
}
