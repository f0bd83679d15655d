/*
 * Wraps one SharingBonusConfigDTO under the JSON key config.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class SharingBonusConfigResponse
    {
        [JsonProperty("config")]
        public SharingBonusConfigDTO Config;
    }
}
