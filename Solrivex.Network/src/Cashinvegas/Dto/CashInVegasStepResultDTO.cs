/*
 * Reports the result of one step: map and step indexes, type and rewards, an optional wheel or
 * mini game, a social gift id and an updated user.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Cashinvegas.Dto
{
    public class CashInVegasStepResultDTO
    {
        [JsonProperty("mapIndex")]
        public int? MapIndex;
        
        [JsonProperty("miniGame")]
        public CashInVegasMiniGameDTO MiniGame;
        
        [JsonProperty("rewards")]
        public List<CashInVegasRewardDTO> Rewards;
        
        [JsonProperty("socialGiftId")]
        public string SocialGiftId;
        
        [JsonProperty("stepIndex")]
        public int? StepIndex;
        
        [JsonProperty("type")]
        public string Type;
        
        /// <summary>
        /// UpdatedUser comes from the common Dto namespace and stays null when the response omits
        /// it.
        /// </summary>
        [JsonProperty("updatedUser")]
        public UpdatedUserDTO UpdatedUser;
        
        [JsonProperty("wheel")]
        public CashInVegasWheelDTO Wheel;
    }    
}
