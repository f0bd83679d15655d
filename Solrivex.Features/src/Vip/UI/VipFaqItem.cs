/*
 * One VIP FAQ entry, deserialized from the JSON keys question and answer.
 */
using Newtonsoft.Json;

namespace Solrivex.Features.Vip.UI
{
    public class VipFaqItem
    {
        [JsonProperty("question")]
        public string Question;

        [JsonProperty("answer")]
        public string Answer;
    }
}
