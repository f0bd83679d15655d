/*
 * Pairs a provider name with a data string, mapped to JSON by Newtonsoft.
 */
using Newtonsoft.Json;
namespace Solrivex.Network.Api.Common.Dto {
    public class AdvertisementProviderTrackableDataInfo {
        [JsonProperty("data")] public string Data;
        [JsonProperty("providerName")] public string ProviderName;
    }
}
