/*
 * Carries a snapshot of free-spins state, sent as the FreeSpinsInfo part of MachineStateResponse.
 * It holds the current group, all groups, added and total counts, the total win and event names.
 * Value fields are nullable, so absent keys stay null.
 */
using System.Collections.Generic;
using Solrivex.Shared;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class FreeSpinsInfoDTO
	{
		/// <summary>
		/// This field has the same FreeSpinsGroupDTO shape as the FreeSpinGroups entries below.
		/// </summary>
		[JsonProperty("currentFreeSpinsGroup")]
		public FreeSpinsGroupDTO CurrentFreeSpinsGroup;

		[JsonProperty("event")]
		public string Event;

		/// <summary>
		/// These are extra event names beside the single Event string. The list may be null when
		/// the key is absent.
		/// </summary>
		[JsonProperty("extraEvents")]
		public List<string> ExtraEvents;

		[JsonProperty("freeSpinGroups")]
		public List<FreeSpinsGroupDTO> FreeSpinGroups;

		[JsonProperty("freeSpinsAdded")]
		public int? FreeSpinsAdded;

		[JsonProperty("ignoreRebuy")]
		public bool? IgnoreRebuy;

		[JsonProperty("initialFrom")]
		public string InitialFrom;

		[JsonProperty("machineVolatility")]
		public int? MachineVolatility;

		[JsonProperty("name")]
		public string Name;

		[JsonProperty("parameter")]
		public int? Parameter;

		/// <summary>
		/// This is a long, matching the long? SpinId in MachineStateResponse.
		/// </summary>
		[JsonProperty("parentSpinId")]
		public long? ParentSpinId;

		[JsonProperty("totalFreeSpins")]
		public int? TotalFreeSpins;

		[JsonProperty("totalWin")]
		public double? TotalWin;
	}
}
