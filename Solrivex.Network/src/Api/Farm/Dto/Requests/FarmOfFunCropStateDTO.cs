/*
 * Maps one crop's JSON state onto public fields, with its stages nested as
 * FarmOfFunCropStageStateDTO entries; value fields are nullable, so a key missing from the payload
 * reads as null rather than zero or false.
 */
#region

using Solrivex.Network.Api.Common.Dto;
using System.Collections.Generic;
using Newtonsoft.Json;

#endregion

namespace Solrivex.Network.Api.Farm.Dto
{
    public class FarmOfFunCropStateDTO
    {
        [JsonProperty("collected")]
        public bool? Collected;

        [JsonProperty("cropId")]
        public int? CropId;

        [JsonProperty("cropName")]
        public string CropName;

        [JsonProperty("cropPrize")]
        public double? CropPrize;

        [JsonProperty("currentRound")]
        public int? CurrentRound;

        [JsonProperty("currentStage")]
        public int? CurrentStage;

        [JsonProperty("stages")]
        public List<FarmOfFunCropStageStateDTO> Stages;
    }
}
