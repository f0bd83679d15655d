/*
 * Skip condition of a task: an action name, its parameters and the payment option tied to it.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Challenge.Dto
{
    public class ChallengeTaskSkipConditionDTO
    {
		[JsonProperty("action")]
		public string Action;
		[JsonProperty("params")]
		public ChallengeTaskSkipConditionParamsDTO Params;
		[JsonProperty("paymentOption")]
		public PaymentOptionDTO PaymentOption;
	}
}
