/*
 * Piggy bank display mode string and an optional time-to-end value stored as a long.
 */
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class PiggyBankDisplayModeDTO
    {
        [JsonProperty("displayMode")]
        public string DisplayMode;

        [JsonProperty("timeToEnd")]
        public long? TimeToEnd;

    }

}
