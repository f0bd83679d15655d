/*
 * Request extending BaseRequest with the picked button indexes and a round number.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class PlayMinigameBonusRequest : BaseRequest
    {
        /// <summary>
        /// Elements are nullable ints, so the list can hold nulls.
        /// </summary>
        [JsonProperty("pickedButtons")]
        public List<int?> PickedButtons;

        [JsonProperty("roundNumber")]
        public int? RoundNumber;

    }

}
