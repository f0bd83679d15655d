/*
 * Describes one map step by a type string, with an optional wheel, mini game and reward list whose
 * presence is left to the JSON.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Cashinvegas.Dto
{
    public class CashInVegasStepDTO
    {
        [JsonProperty("miniGame")]
        public CashInVegasMiniGameDTO MiniGame;
        
        [JsonProperty("rewards")]
        public List<CashInVegasRewardDTO> Rewards;
        
        [JsonProperty("type")]
        public string Type;
        
        [JsonProperty("wheel")]
        public CashInVegasWheelDTO Wheel;
    }    
}
