/*
 * For one reel, holds a list of symbols and a list of chances, both nullable; the class does not
 * enforce equal lengths.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class SubstituteView
	{
		[JsonProperty("chances")]
		public List<Nullable<double>> Chances;

		[JsonProperty("reelId")]
		public Nullable<int> ReelId;

		[JsonProperty("symbols")]
		public List<Nullable<int>> Symbols;
	}
}
