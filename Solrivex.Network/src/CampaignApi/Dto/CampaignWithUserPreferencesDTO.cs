/*
 * Result of GetCampaignWithUserPreferences, carrying only a campaign's disabled flag and disabled
 * mode.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.CampaignApi.Dto
{
    public class CampaignWithUserPreferencesDTO
    {
        [JsonProperty("disabled")]
        public bool? Disabled;

        [JsonProperty("disabledMode")]
        public string DisabledMode;
    }
}
