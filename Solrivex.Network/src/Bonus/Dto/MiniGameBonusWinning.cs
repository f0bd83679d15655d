/*
 * One mini game winning, made of a nullable amount, a name, and extra parameters as a list of
 * string map entries.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class MiniGameBonusWinning
    {
        [JsonProperty(PropertyName = "winningAmount")]
        public double? WinningAmount;
        [JsonProperty(PropertyName = "winningName")]
        public string WinningName;
        /// <summary>
        /// This is a list of entry objects rather than a dictionary, so repeated keys are all kept.
        /// </summary>
        [JsonProperty(PropertyName = "params")]
        public List<Solrivex.Network.Api.Common.Dto.MapEntryStringValue> Params;
    }
}
