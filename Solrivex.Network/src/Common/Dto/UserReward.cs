/*
 * A reward with a status string, a currency string and a nullable amount, each null when its key
 * is missing.
 */
namespace Solrivex.Network.Api.Common.Dto
{
    public class UserReward 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("status")]
        public string Status;

        [Newtonsoft.Json.JsonPropertyAttribute("currency")]
        public string Currency;

        [Newtonsoft.Json.JsonPropertyAttribute("amount")]
        public double? Amount;
    }
}
