/*
 * Describes one rewarded level-map step as a bonus, gifts and a level.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class LevelMapRewardedStepDTO
	{
		/// <summary>
		/// Bonus and Level are not nullable. A missing key leaves 0, and a JSON null makes
		/// deserialization fail.
		/// </summary>
		[JsonProperty("bonus")]
		public double Bonus;

		[JsonProperty("gifts")]
		public List<LevelMapGiftDTO> Gifts;

		[JsonProperty("level")]
		public int Level;
	}
}
