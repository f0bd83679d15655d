/*
 * Describes one step as JSON: a type string alongside optional mini-game, wheel and reward parts,
 * each left null when its key is absent.
 */
using System;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.XmasMagic.Dto
{
	public class XmasMagicStepDTO
	{
		[JsonProperty(PropertyName = "miniGame")]
		public XmasMagicMiniGameDTO MiniGame;

		[JsonProperty(PropertyName = "rewards")]
		public List<XmasMagicRewardDTO> Rewards;

		[JsonProperty(PropertyName = "type")]
		public string Type;

		[JsonProperty(PropertyName = "wheel")]
		public XmasMagicWheelDTO Wheel;
	}
}
