/*
 * Request body for scratching a card: the base request fields plus the card type to scratch.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.ScratchCards.Dto
{
    public class ScratchCardRequest : BaseRequest
    {
        [JsonProperty("cardType")]
        public string CardType;


        }
}
