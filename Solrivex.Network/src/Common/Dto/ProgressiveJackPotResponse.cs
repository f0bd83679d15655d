/*
 * Jackpot response wrapping jackpot info, promotions and winner history.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.Common.Dto
{
public class ProgressiveJackPotResponse
{
	/// <summary>
	/// Data holds further responses of this same type, so the structure nests to whatever depth a
	/// payload sends.
	/// </summary>
	[JsonProperty("data")]
	public List<ProgressiveJackPotResponse> Data;

	[JsonProperty("highRolling")]
	public bool? HighRolling;

	[JsonProperty("jackPotInfo")]
	public ProgressiveJackPotInfoDTO JackPotInfo;

	[JsonProperty("promotions")]
	public List<ProgressiveJPPromotionDTO> Promotions;

	[JsonProperty("winnersHistory")]
	public List<ProgressiveJPWinnerHistoryDTO> WinnersHistory;
}
}
