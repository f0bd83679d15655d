/*
 * Request body for progress and progressWithState, adding "typeOfChip" to the BaseRequest fields.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.CandyLandMagic.Dto
{
    public class CandyLandMagicProgressRequest : BaseRequest
    {
        [JsonProperty("typeOfChip")]
        public string TypeOfChip;
    }
}
