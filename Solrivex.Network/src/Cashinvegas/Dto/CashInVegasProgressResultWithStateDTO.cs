/*
 * Wraps a progress result and a full state snapshot as the progress and state keys of one JSON
 * object.
 */
namespace Solrivex.Network.Api.Cashinvegas.Dto
{
    using Newtonsoft.Json;

    public class CashInVegasProgressResultWithStateDTO
    {
        [JsonProperty("progress")]
        public CashInVegasProgressResultDTO Progress;
        
        [JsonProperty("state")]
        public CashInVegasStateDTO State;
    }    
}
