/*
 * Holds one crop stage's JSON-mapped goal and id; both are nullable, so absent keys stay null.
 */
#region

using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;


#endregion

namespace Solrivex.Network.Api.Farm.Dto
{
    public class FarmOfFunCropStageStateDTO
    {
        [JsonProperty("cropStageGoal")]
        public double? CropStageGoal;

        [JsonProperty("id")]
        public int? Id;
    }
}
