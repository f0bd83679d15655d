/*
 * Holds a stored free-spins state from JSON: groups of spins, the current group, counts used and
 * total, win amounts, the parent spin id, and where the spins came from.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class StoredFreeSpins
	{
		/// <summary>
		/// Filled from the key "storedFeeSpinsGroup" exactly as spelled in the attribute. It is a
		/// list, while CurrentFreeSpinsGroup is a single group of the same type.
		/// </summary>
		[JsonProperty("storedFeeSpinsGroup")]
		public List<StoredFreeSpinsGroup> StoredFeeSpinsGroup;

		[JsonProperty("freeSpinsGroups")]
		public List<FreeSpinsGroup> FreeSpinsGroups;

		[JsonProperty("from")]
		public ReceivedFrom From;

		[JsonProperty("name")]
		public string Name;

		[JsonProperty("countTotal")]
		public Nullable<int> CountTotal;

		[JsonProperty("type")]
		public string Type;

		[JsonProperty("parentSpinId")]
		public Nullable<long> ParentSpinId;

		[JsonProperty("totalWin")]
		public Nullable<double> TotalWin;

		[JsonProperty("freeSpinsAdded")]
		public Nullable<int> FreeSpinsAdded;

		[JsonProperty("currentFreeSpinsGroup")]
		public StoredFreeSpinsGroup CurrentFreeSpinsGroup;

		[JsonProperty("win")]
		public Nullable<double> Win;

		[JsonProperty("luckySpinNumber")]
		public Nullable<int> LuckySpinNumber;

		[JsonProperty("countUsed")]
		public Nullable<int> CountUsed;

		[JsonProperty("parameter")]
		public Nullable<int> Parameter;

		[JsonProperty("event")]
		public string Event;

		[JsonProperty("machineVolatility")]
		public Nullable<int> MachineVolatility;
	}
}
