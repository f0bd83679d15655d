/*
 * Carries the state of one machine after a spin: the reel grids, win lines and positions, totals,
 * and bonus, scatter and free-spin info. The payload in AdditionalData is typed by the caller
 * through T, with AdditionalType as a string beside it. This type is embedded by MachineInfoDTO,
 * ModularMachineInfoDTO and ModularSpinResultResponse.
 */
using System.Collections.Generic;
using Solrivex.Shared;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class MachineStateResponse<T>
	{
		/// <summary>
		/// Newtonsoft.Json builds this as whatever T the caller chose. A mismatched T fails or
		/// loses data during deserialization.
		/// </summary>
		[JsonProperty("additionalData")]
		public T AdditionalData;

		[JsonProperty("additionalType")]
		public string AdditionalType;

		/// <summary>
		/// BonusInfo, ScatterInfo and ScatterInfoOptional share the BonusInfoDTOInternal type but
		/// come from three separate keys.
		/// </summary>
		[JsonProperty("bonusInfo")]
		public BonusInfoDTOInternal BonusInfo;

		[JsonProperty("defaultSpecGroups")]
		public List<DefaultSpecGroupDTO> DefaultSpecGroups;

		[JsonProperty("endedFeatures")]
		public List<string> EndedFeatures;

		/// <summary>
		/// This is a list, so it can hold completion data for more than one free-spin game.
		/// </summary>
		[JsonProperty("freeSpinGameCompletionData")]
		public List<FreeSpinGameCompletionDataDTO> FreeSpinGameCompletionData;

		[JsonProperty("freeSpinsInfo")]
		public FreeSpinsInfoDTO FreeSpinsInfo;

		[JsonProperty("kosProgress")]
		public long? KosProgress;

		[JsonProperty("lastBetInfo")]
		public LastBetDTO LastBetInfo;

		/// <summary>
		/// The grid is nested as lists of int?. Rows and cells may each be null, so check both
		/// levels before indexing.
		/// </summary>
		[JsonProperty("lastReels")]
		public List<List<int?>> LastReels;

		/// <summary>
		/// This is a long? here, while GetBuyOptionsRequest sends MachineId as a string.
		/// </summary>
		[JsonProperty("machineId")]
		public long? MachineId;

		[JsonProperty("scatterInfo")]
		public BonusInfoDTOInternal ScatterInfo;

		[JsonProperty("scatterInfoOptional")]
		public BonusInfoDTOInternal ScatterInfoOptional;

		/// <summary>
		/// SpinId is a long?, the same type as FreeSpinsInfoDTO.ParentSpinId.
		/// </summary>
		[JsonProperty("spinId")]
		public long? SpinId;

		[JsonProperty("spinningReelId")]
		public string SpinningReelId;

		[JsonProperty("substituteViews")]
		public List<SubstituteViewDTO> SubstituteViews;

		/// <summary>
		/// TotalLost and TotalWin are separate nullable doubles. No net value is computed here.
		/// </summary>
		[JsonProperty("totalLost")]
		public double? TotalLost;

		[JsonProperty("totalWin")]
		public double? TotalWin;

		[JsonProperty("tstaticGamesInfo")]
		public TStaticGamesInfoDTO TstaticGamesInfo;

		/// <summary>
		/// This uses the same nested int? shape as LastReels.
		/// </summary>
		[JsonProperty("viewReels")]
		public List<List<int?>> ViewReels;

		[JsonProperty("volatility")]
		public int? Volatility;

		[JsonProperty("winLines")]
		public List<WinLineDTO> WinLines;

		[JsonProperty("winPositions")]
		public List<WinPositionDTO> WinPositions;

		[JsonProperty("winningName")]
		public string WinningName;
	}
}
