/*
 * Pairs a progress result with a state object under the JSON keys progress and state.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.XmasMagic.Dto
{
    public class XmasMagicProgressResultWithStateDTO
    {
        [JsonProperty("progress")]
        public XmasMagicProgressResultDTO Progress;

        [JsonProperty("state")]
        public XmasMagicStateDTO State;
    }
}
