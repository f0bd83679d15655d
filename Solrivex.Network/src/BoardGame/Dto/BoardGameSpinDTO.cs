/*
 * Response of the Spin call, mapped by Newtonsoft from JSON keys to fields: cell index, spin
 * value, spin count, the nested win result and the updated user, each null when absent.
 */
using Solrivex.Network.Api.Common.Dto;
using JetBrains.Annotations;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.BoardGame.Dto
{
    [UsedImplicitly]
    public class BoardGameSpinDTO
    {
        [JsonProperty("cellIndex")] 
        public int? CellIndex;

        [JsonProperty("spinResult")] 
        public BoardGameSpinResultDTO SpinResult;

        [JsonProperty("spinValue")]
        public int? SpinValue;

        [JsonProperty("spinsCount")] 
        public int? SpinsCount;

        [JsonProperty("updatedUser")] 
        public UpdatedUserDTO UpdatedUser;
    }
}
