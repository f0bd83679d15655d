/*
 * Response of CollectReward in RubyRushApiService: a gift token, a list of CompensationDTO
 * rewards, a full RubyRushStateDTO and an UpdatedUserDTO, each bound to its JSON key.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;

#pragma warning disable CS0168
#pragma warning disable CS0219
#pragma warning disable CS1591

namespace Solrivex.Network.Api.RubyRush.Dto {
	public class RubyRushRewardDTO {
		[JsonProperty("giftToken")]
		public String GiftToken;
		[JsonProperty("rewards")]
		public List<CompensationDTO> Rewards;
		[JsonProperty("state")]
		public RubyRushStateDTO State;
		[JsonProperty("updatedUser")]
		public UpdatedUserDTO UpdatedUser;
	}
}
