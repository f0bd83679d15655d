/*
 * Maps the JSON result of a progress step. It holds catch results and best catches, the album, the
 * missions completed in this step next to the full missions state, and the completed rounds plus
 * the current round. It also carries the remaining hooks, the hooks spent and an updated user. The
 * album, hooks, missions state and round state reuse the same types as FishingStateDTO.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Fishing.Dto
{
    public class FishingProgressResultDTO
    {
        [Newtonsoft.Json.JsonProperty("album")]
        public FishingAlbumDTO Album;
        [Newtonsoft.Json.JsonProperty("bestCatchResult")]
        public List<FishingCatchResultDTO> BestCatchResult;
        [Newtonsoft.Json.JsonProperty("catchResults")]
        public List<FishingCatchResultDTO> CatchResults;
        [Newtonsoft.Json.JsonProperty("completedMissions")]
        public List<FishingMissionDTO> CompletedMissions;
        /// <summary>
        /// Completed rounds, CurrentRound and FishingStateDTO.Rounds all share
        /// FishingRoundStateDTO.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("completedRounds")]
        public List<FishingRoundStateDTO> CompletedRounds;
        [Newtonsoft.Json.JsonProperty("currentRound")]
        public FishingRoundStateDTO CurrentRound;
        /// <summary>
        /// Nullable, so a missing key reads as null, which differs from an explicit false.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("cycleFinished")]
        public bool? CycleFinished;
        [Newtonsoft.Json.JsonProperty("giftToken")]
        public string GiftToken;
        [Newtonsoft.Json.JsonProperty("hookType")]
        public string HookType;
        [Newtonsoft.Json.JsonProperty("hooks")]
        public List<FishingHookDTO> Hooks;
        [Newtonsoft.Json.JsonProperty("missionsState")]
        public FishingMissionsStateDTO MissionsState;
        [Newtonsoft.Json.JsonProperty("spentHooks")]
        public long? SpentHooks;
        [Newtonsoft.Json.JsonProperty("updatedUser")]
        public UpdatedUserDTO UpdatedUser;
    }
}
