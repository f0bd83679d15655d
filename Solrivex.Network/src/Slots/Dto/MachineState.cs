/*
 * Snapshots a machine after a spin. It carries the visible reels, win lines and positions, total
 * win and loss, bonus, scatter and free-spin info, special-symbol groups, and an additionalData
 * block of caller-chosen type T. Every value-type field is nullable, so a key the server leaves
 * out reads as null rather than zero.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
	using System.Collections.Generic;
	using Newtonsoft.Json;
	
	public class MachineState<T>
	{
		/// <summary>
		/// Newtonsoft.Json binds additionalData directly to T, so a payload whose shape does not
		/// fit T fails or loses fields during deserialization.
		/// </summary>
		[JsonProperty("additionalData")]
		public T AdditionalData;
		/// <summary>
		/// scatterInfo and bonusInfo share the BonusInfo type but are read from separate keys.
		/// </summary>
		[JsonProperty("scatterInfo")]
		public BonusInfo ScatterInfo;
		[JsonProperty("spinningReelId")]
		public string SpinningReelId;
		[JsonProperty("endedFeatures")]
		public List<string> EndedFeatures;
		[JsonProperty("kosProgress")]
		public long? KosProgress;
		/// <summary>
		/// A long here, while GetKingRequest and ProgressiveJPWinnerHistory carry a machine id as a
		/// string, so passing it between them needs a conversion.
		/// </summary>
		[JsonProperty("machineId")]
		public long? MachineId;
		[JsonProperty("winLines")]
		public List<WinLine> WinLines;
		[JsonProperty("defaultSpecGroups")]
		public List<DefaultSpecGroup> DefaultSpecGroups;
		[JsonProperty("totalWin")]
		public double? TotalWin;
		[JsonProperty("winningName")]
		public string WinningName;
		[JsonProperty("spinId")]
		public long? SpinId;
		[JsonProperty("winPositions")]
		public List<WinPosition> WinPositions;
		[JsonProperty("substituteViews")]
		public List<SubstituteView> SubstituteViews;
		[JsonProperty("bonusInfo")]
		public BonusInfo BonusInfo;
		[JsonProperty("additionalType")]
		public string AdditionalType;
		[JsonProperty("volatility")]
		public int? Volatility;
		[JsonProperty("freeSpinsInfo")]
		public FreeSpinsInfo FreeSpinsInfo;
		[JsonProperty("storedFreeSpins")]
		public StoredFreeSpins StoredFreeSpins;
		/// <summary>
		/// An array of arrays of nullable ints, so a null symbol cell inside the grid is kept as a
		/// null entry.
		/// </summary>
		[JsonProperty("viewReels")]
		public List<List<int?>> ViewReels;
		[JsonProperty("totalLost")]
		public double? TotalLost;
	}
}
