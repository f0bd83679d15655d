/*
 * Pairs a progress result with a full FishingStateDTO snapshot, read from one JSON object holding
 * both keys.
 */
namespace Solrivex.Network.Api.Fishing.Dto
{
    public class FishingProgressResultWithStateDTO
    {
        [Newtonsoft.Json.JsonProperty("progress")]
        public FishingProgressResultDTO Progress;
        [Newtonsoft.Json.JsonProperty("state")]
        public FishingStateDTO State;
    }
}
