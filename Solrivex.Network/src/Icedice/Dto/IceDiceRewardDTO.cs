/*
 * Result of an ice-dice reward call: the dice moves made, the resulting game state, the updated
 * user, a gift token and whether a booster was used.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Solrivex.Network.Api.Icedice.Dto
{
	public class IceDiceRewardDTO
	{
		[JsonProperty("boosterUsed")]
		public Boolean? BoosterUsed;
		[JsonProperty("giftToken")]
		public String GiftToken;
		[JsonProperty("moves")]
		public List<IceDiceResultDTO> Moves;
		[JsonProperty("state")]
		public IceDiceStateDTO State;
		[JsonProperty("updatedUser")]
		public UpdatedUserDTO UpdatedUser;
	}
}
