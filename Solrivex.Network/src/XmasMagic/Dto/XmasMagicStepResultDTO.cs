/*
 * Carries the same mini-game, rewards, type and wheel fields as the step DTO, bound to the same
 * JSON keys. It adds nullable map and step indices, a social gift id and an updated user, all
 * bound to camelCase JSON keys.
 */
using System;
using Newtonsoft.Json;
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.XmasMagic.Dto
{
	public class XmasMagicStepResultDTO
	{
		[JsonProperty(PropertyName = "mapIndex")]
		public int? MapIndex;

		[JsonProperty(PropertyName = "miniGame")]
		public XmasMagicMiniGameDTO MiniGame;

		[JsonProperty(PropertyName = "rewards")]
		public List<XmasMagicRewardDTO> Rewards;

		[JsonProperty(PropertyName = "socialGiftId")]
		public string SocialGiftId;

		[JsonProperty(PropertyName = "stepIndex")]
		public int? StepIndex;

		[JsonProperty(PropertyName = "type")]
		public string Type;

		/// <summary>
		/// This type comes from the common DTO namespace and is deserialized as a nested object.
		/// </summary>
		[JsonProperty(PropertyName = "updatedUser")]
		public UpdatedUserDTO UpdatedUser;

		[JsonProperty(PropertyName = "wheel")]
		public XmasMagicWheelDTO Wheel;
	}
}
