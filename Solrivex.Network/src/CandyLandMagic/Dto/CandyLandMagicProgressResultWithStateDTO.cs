/*
 * Result of progressWithState: the progress result under "progress" and the full state under
 * "state".
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.CandyLandMagic.Dto
{
    public class CandyLandMagicProgressResultWithStateDTO
    {
        [JsonProperty("progress")]
        public CandyLandMagicProgressResultDTO Progress;

        [JsonProperty("state")]
        public CandyLandMagicStateDTO State;
    }
}
