/*
 * Request body for challenge configuration with an optional auto-start flag.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Challenge.Dto
{
    public class ChallengeConfigRequest : BaseRequest
    {
		[JsonProperty("autoStartChallenge")]
		public bool? AutoStartChallenge;
	}
}
