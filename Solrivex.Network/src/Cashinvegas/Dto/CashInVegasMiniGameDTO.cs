/*
 * Holds a mini game's JSON data: its map and step indexes, two long timing values, a type string
 * and three separate reward lists.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Cashinvegas.Dto
{
    public class CashInVegasMiniGameDTO
    {
        [JsonProperty("mapIndex")]
        public int? MapIndex;
        
        [JsonProperty("minigameFinishTs")]
        public long? MinigameFinishTs;
        
        [JsonProperty("minigameTimeToEnd")]
        public long? MinigameTimeToEnd;
        
        /// <summary>
        /// Rewards, ShowRewards and WonRewards share one element type but are filled independently,
        /// and Newtonsoft leaves any of them null when its key is missing.
        /// </summary>
        [JsonProperty("rewards")]
        public List<CashInVegasRewardDTO> Rewards;
        
        [JsonProperty("showRewards")]
        public List<CashInVegasRewardDTO> ShowRewards;
        
        [JsonProperty("startTimerOnStepIndex")]
        public long? StartTimerOnStepIndex;
        
        [JsonProperty("stepIndex")]
        public int? StepIndex;
        
        [JsonProperty("type")]
        public string Type;
        
        [JsonProperty("wonRewards")]
        public List<CashInVegasRewardDTO> WonRewards;
    }    
}
