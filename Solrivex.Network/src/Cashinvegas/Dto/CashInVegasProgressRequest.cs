/*
 * Extends BaseRequest with a single field, the chip type string sent as typeOfChip.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Cashinvegas.Dto
{
    public class CashInVegasProgressRequest : BaseRequest
    {
        [JsonProperty("typeOfChip")]
        public string TypeOfChip;
        
    }    
}
