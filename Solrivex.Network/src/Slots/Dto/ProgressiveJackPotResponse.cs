/*
 * Bundles the progressive jackpot info with its active promotions and its winners history.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
	using System.Collections.Generic;
	using Newtonsoft.Json;
	
	public class ProgressiveJackPotResponse
	{
		/// <summary>
		/// Each promotion carries its own includeMachines list of ids, apart from the
		/// JPMachineConfig list in JackPotInfo.
		/// </summary>
		[JsonProperty("promotions")]
		public List<ProgressiveJPPromotion> Promotions;
		[JsonProperty("winnersHistory")]
		public List<ProgressiveJPWinnerHistory> WinnersHistory;
		[JsonProperty("jackPotInfo")]
		public ProgressiveJackPotInfo JackPotInfo;
	}
}
