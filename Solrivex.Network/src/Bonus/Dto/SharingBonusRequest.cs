/*
 * Adds a nullable linkHolderUserId to whatever BaseRequest already carries.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class SharingBonusRequest : BaseRequest
    {
        [JsonProperty("linkHolderUserId")]
        public long? LinkHolderUserId;
    }
}
