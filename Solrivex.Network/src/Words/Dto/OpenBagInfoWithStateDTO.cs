/*
 * Pairs a bag-opening result with a full WordsStateDTO in one JSON object, and either part may be
 * null.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Words.Dto
{
    public class OpenBagInfoWithStateDTO
    {
        [JsonProperty("openBagInfo")]
        public OpenBagInfoDTO? OpenBagInfo;
        
        [JsonProperty("state")]
        public WordsStateDTO? State;
    }
}
