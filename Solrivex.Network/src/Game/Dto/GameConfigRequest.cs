/*
 * Request for the game config call. It sends resolution and time zone id along with the
 * BaseRequest fields.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Game.Dto
{
    public class GameConfigRequest : BaseRequest
    {
        [JsonProperty("resolution")]
        public string Resolution;

        [JsonProperty("timeZoneId")]
        public string TimeZoneId;
    }
}
