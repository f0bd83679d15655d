/*
 * One mini game winning: a named amount with key/value params as a list of MapEntryStringValue.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class MiniGameBonusWinningDTO
    {
        [JsonProperty("params")]
        public List<MapEntryStringValue> Params;

        [JsonProperty("winningAmount")]
        public double? WinningAmount;

        [JsonProperty("winningName")]
        public string WinningName;

    }

}
