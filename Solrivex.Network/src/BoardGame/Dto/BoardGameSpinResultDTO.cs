/*
 * Nested spin outcome with win position, win type string and win value; WinValue is a double, so
 * fractional values survive deserialization.
 */
using JetBrains.Annotations;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.BoardGame.Dto
{
    [UsedImplicitly]
    public class BoardGameSpinResultDTO
    {
        [JsonProperty("winPosition")]
        public int? WinPosition;

        [JsonProperty("winType")]
        public string WinType;

        [JsonProperty("winValue")]
        public double? WinValue;
    }
}
