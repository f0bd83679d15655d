/*
 * Reports a headline piggy bank's current and maximum amounts with its collectibles.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class HeadlinePiggyBankUpdateInfoDTO
	{
		/// <summary>
		/// AllCollectibles and Collectibles share one element type, and nothing here links the two
		/// lists.
		/// </summary>
		[JsonProperty("allCollectibles")]
		public List<HeadlinePiggyBankCollectibleDTO> AllCollectibles;

		[JsonProperty("collectibles")]
		public List<HeadlinePiggyBankCollectibleDTO> Collectibles;

		/// <summary>
		/// CurrentAmount and MaxAmount are separate nullable doubles. This class keeps no bound
		/// between them.
		/// </summary>
		[JsonProperty("currentAmount")]
		public double? CurrentAmount;

		[JsonProperty("headline")]
		public string Headline;

		[JsonProperty("maxAmount")]
		public double? MaxAmount;
	}
}
