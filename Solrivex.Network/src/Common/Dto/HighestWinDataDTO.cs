/*
 * Records the highest win amount, when it happened and a scene URL, all nullable.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Common.Dto
{
    public class HighestWinDataDTO
    {
        [JsonProperty("highestWin")] public double? HighestWin;
        [JsonProperty("sceneUrl")] public string SceneUrl;
        [JsonProperty("winTimestamp")] public long? WinTimestamp;
    }
}
