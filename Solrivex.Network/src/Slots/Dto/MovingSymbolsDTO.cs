/*
 * Pairs two lists of MovingPositionDTO entries under the keys current and next; either list is
 * null when its key is absent.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
    using Newtonsoft.Json;

    public class MovingSymbolsDTO
    {
        [JsonProperty("current")]
        public System.Collections.Generic.List<Solrivex.Network.Api.Slots.Dto.MovingPositionDTO> Current;
        [JsonProperty("next")]
        public System.Collections.Generic.List<Solrivex.Network.Api.Slots.Dto.MovingPositionDTO> Next;
    }
}
