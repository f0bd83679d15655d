/*
 * Free-spin session summary: the current group and the list of groups, totals for spins and win,
 * the number of spins just added, a parent spin id, a parameter and the machine volatility.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class FreeSpinsInfo
	{
		[JsonProperty("name")]
		public String Name;

		[JsonProperty("totalWin")]
		public double? TotalWin;

		[JsonProperty("parentSpinId")]
		public long? ParentSpinId;

		[JsonProperty("freeSpinGroups")]
		public List<FreeSpinsGroup> FreeSpinGroups;

		[JsonProperty("freeSpinsAdded")]
		public int? FreeSpinsAdded;

		[JsonProperty("currentFreeSpinsGroup")]
		public FreeSpinsGroup CurrentFreeSpinsGroup;

		[JsonProperty("totalFreeSpins")]
		public int? TotalFreeSpins;

		[JsonProperty("parameter")]
		public int? Parameter;

		/// <summary>
		/// The JSON key event is a C# keyword, so the attribute supplies the key while the field
		/// uses the name Event.
		/// </summary>
		[JsonProperty("event")]
		public string Event;

		[JsonProperty("machineVolatility")]
		public int? MachineVolatility;
	}
}
