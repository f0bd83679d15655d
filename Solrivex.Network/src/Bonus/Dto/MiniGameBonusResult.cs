/*
 * State after a mini game pick, holding the winnings, selected and not-selected buttons, a round
 * number, a finished flag, a type and the user record.
 */
using System;
using System.Collections.Generic;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class MiniGameBonusResult
    {
        [JsonProperty(PropertyName = "winnings")]
        public List<Solrivex.Network.Api.Bonus.Dto.MiniGameBonusWinning> Winnings;
        /// <summary>
        /// The not-selected and selected buttons come as separate JSON arrays of the same button
        /// type, and nothing here checks that a button appears in only one of them.
        /// </summary>
        [JsonProperty(PropertyName = "notSelectedButtons")]
        public List<Solrivex.Network.Api.Bonus.Dto.MiniGameButtonDto> NotSelectedButtons;
        [JsonProperty(PropertyName = "bonusFinished")]
        public bool? BonusFinished;
        [JsonProperty(PropertyName = "roundNumber")]
        public int? RoundNumber;
        [JsonProperty(PropertyName = "selectedButtons")]
        public List<Solrivex.Network.Api.Bonus.Dto.MiniGameButtonDto> SelectedButtons;
        /// <summary>
        /// The key is userInfo rather than user as in the other bonus replies, though the type is
        /// the same User.
        /// </summary>
        [JsonProperty(PropertyName = "userInfo")]
        public Solrivex.Network.Api.Common.Dto.User UserInfo;
        [JsonProperty(PropertyName = "type")]
        public string Type;
    }
}
