/*
 * Mini game round outcome: a finished flag, selected and not-selected button lists, the round
 * number, a type string, the user, and a list of winnings.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class MiniGameBonusResultDTO
    {
        [JsonProperty("bonusFinished")]
        public bool? BonusFinished;

        [JsonProperty("notSelectedButtons")]
        public List<MiniGameButtonDto> NotSelectedButtons;

        /// <summary>
        /// Nullable int; PlayMinigameBonusRequest sends the same kind of round number back.
        /// </summary>
        [JsonProperty("roundNumber")]
        public int? RoundNumber;

        [JsonProperty("selectedButtons")]
        public List<MiniGameButtonDto> SelectedButtons;

        [JsonProperty("type")]
        public string Type;

        [JsonProperty("userInfo")]
        public UserDTO UserInfo;

        [JsonProperty("winnings")]
        public List<MiniGameBonusWinningDTO> Winnings;

    }

}
