/*
 * Describes one reel set option: its id, a chance, the spinning reel id, and two grids, reels and
 * quasiReels.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
	using System.Collections.Generic;
	using Newtonsoft.Json;
	
	public class ReelsDescription
	{
		[JsonProperty("quasiReels")]
		public List<List<int?>> QuasiReels;
		/// <summary>
		/// The int chance is carried beside the reels, in the same way ExtraGains carries a chance
		/// for each gain.
		/// </summary>
		[JsonProperty("chance")]
		public int? Chance;
		[JsonProperty("spinningReelId")]
		public string SpinningReelId;
		[JsonProperty("id")]
		public int? Id;
		[JsonProperty("reels")]
		public List<List<int?>> Reels;
	}
}
