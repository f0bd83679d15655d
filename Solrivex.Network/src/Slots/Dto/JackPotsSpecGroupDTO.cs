/*
 * Holds jackpot values for a spec group in two parallel forms: double lists with a D prefix and
 * long lists. It also carries a target collect count and a type string.
 */
using System;
using System.Collections.Generic;
using Solrivex.Shared;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class JackPotsSpecGroupDTO
	{
		/// <summary>
		/// Elements are double? and may each be null. Readers must check every entry, not just
		/// whether the list is null.
		/// </summary>
		[JsonProperty("dJackPotInitialValues")]
		public List<double?> DJackPotInitialValues;

		[JsonProperty("dJackPotValues")]
		public List<double?> DJackPotValues;

		/// <summary>
		/// Elements are long?, so this list holds whole numbers only, unlike the D-prefixed double
		/// lists.
		/// </summary>
		[JsonProperty("jackPotInitialValues")]
		public List<long?> JackPotInitialValues;

		[JsonProperty("jackPotValues")]
		public List<long?> JackPotValues;

		[JsonProperty("targetCollectCount")]
		public int? TargetCollectCount;

		[JsonProperty("type")]
		public string Type;
	}
}
