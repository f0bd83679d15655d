/*
 * Wraps the JSON "groups" array as a list of CollapsingRound objects.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class CollapsingSpecGroup
	{
		[JsonProperty("groups")]
		public List<CollapsingRound> Groups;
	}
}
