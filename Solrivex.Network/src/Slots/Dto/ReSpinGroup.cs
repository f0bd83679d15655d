/*
 * Re-spin sequence: the first win followed by the list of re-spin rounds.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class ReSpinGroup
	{
		[JsonProperty("firstWin")]
		public double? FirstWin;

		[JsonProperty("groups")]
		public List<ReSpinRound> Groups;
	}
}
