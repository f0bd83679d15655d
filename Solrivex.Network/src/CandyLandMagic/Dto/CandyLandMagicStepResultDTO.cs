/*
 * Holds the JSON result of a step. It repeats the type, mini-game, reward and wheel fields of the
 * step DTO and adds map and step indexes, a social gift id and an updated user object.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.CandyLandMagic.Dto {

	public class CandyLandMagicStepResultDTO {

		[JsonProperty(PropertyName = "mapIndex")]
		public int? MapIndex;

		[JsonProperty(PropertyName = "miniGame")]
		public CandyLandMagicMiniGameDTO MiniGame;

		[JsonProperty(PropertyName = "rewards")]
		public List<CandyLandMagicRewardDTO> Rewards;

		[JsonProperty(PropertyName = "socialGiftId")]
		public string SocialGiftId;

		/// <summary>
		/// Nullable, so a result without position data deserializes to null rather than 0.
		/// </summary>
		[JsonProperty(PropertyName = "stepIndex")]
		public int? StepIndex;

		[JsonProperty(PropertyName = "type")]
		public string Type;

		[JsonProperty(PropertyName = "updatedUser")]
		public UpdatedUserDTO UpdatedUser;

		[JsonProperty(PropertyName = "wheel")]
		public CandyLandMagicWheelDTO Wheel;
	}
}
