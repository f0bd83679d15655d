/*
 * Describes how a task can be skipped: an action string plus a payment option and parameters, each
 * null when its key is absent.
 */
namespace Solrivex.Network.Api.Challenge.Dto
{
    public class ChallengeTaskSkipCondition 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("action")]
        public string Action;

        [Newtonsoft.Json.JsonPropertyAttribute("paymentOption")]
        public PaymentOption PaymentOption;

        [Newtonsoft.Json.JsonPropertyAttribute("params")]
        public ChallengeTaskSkipConditionParams Params;
    }
}
