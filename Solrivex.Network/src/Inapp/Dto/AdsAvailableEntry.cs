/*
 * One ad entry: a trigger string and the provider names listed for it.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Inapp.Dto
{
    public class AdsAvailableEntry
    {
        [JsonProperty("providers")]
        public List<string> Providers;

        [JsonProperty("trigger")]
        public string Trigger;
    }
}
