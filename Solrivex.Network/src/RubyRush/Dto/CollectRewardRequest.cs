/*
 * Request body for CollectReward, adding to BaseRequest a nullable Idx bound to the JSON key
 * "idx".
 */
using System;
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;

#pragma warning disable CS0168
#pragma warning disable CS0219
#pragma warning disable CS1591

namespace Solrivex.Network.Api.RubyRush.Dto {
	public class CollectRewardRequest : BaseRequest {
		[JsonProperty("idx")]
		public Int32? Idx;
	}
}
