/*
 * State returned by both chooseCRM calls: the available choices, the decision and its DecisionTs,
 * a resource URL and a TimeToEnd value. Nullable numbers stay null when absent.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.ChooseCRM.Dto
{
    public class ChooseCRMStateDTO
    {
        [JsonProperty("choices")]
        public List<string> Choices;

        [JsonProperty("decision")]
        public string Decision;

        [JsonProperty("decisionTs")]
        public long? DecisionTs;

        [JsonProperty("resourceUrl")]
        public string ResourceUrl;

        [JsonProperty("timeToEnd")]
        public long? TimeToEnd;
    }
}
