/*
 * Skip condition parameters that extend PaymentOptionBase with only a source string.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Challenge.Dto
{
    public class ChallengeTaskSkipConditionParamsDTO : PaymentOptionBase
    {
		[JsonProperty("source")]
		public string Source;
	}
}
