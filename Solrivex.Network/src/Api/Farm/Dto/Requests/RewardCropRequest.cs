/*
 * Adds a nullable crop id to BaseRequest for the rewardCrop call.
 */
#region

using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

#endregion


namespace Solrivex.Network.Api.Farm.Dto
{
    public class RewardCropRequest : BaseRequest {
        [JsonProperty("cropId")]
        public int? CropId;

    }
}
