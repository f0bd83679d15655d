/*
 * Extends BaseRequest with a nullable sequence number and the SpinParams object that carries the
 * spin's settings.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
    using Solrivex.Network.Api.Common.Dto;
    using Newtonsoft.Json;

    public class SpinRequest : BaseRequest
    {
        [JsonProperty("sequenceNumber")]
        public System.Nullable<long> SequenceNumber;
        [JsonProperty("spinParams")]
        public Solrivex.Network.Api.Slots.Dto.SpinParams SpinParams;
    }
}
