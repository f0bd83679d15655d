/*
 * Adds a Source key to the fields inherited from PaymentOptionBase.
 */
namespace Solrivex.Network.Api.Challenge.Dto
{
    public class ChallengeTaskSkipConditionParams : Solrivex.Network.Api.Common.Dto.PaymentOptionBase
    {
        [Newtonsoft.Json.JsonPropertyAttribute("source")]
        public string Source;
    }
}
