/*
 * Holds one nullable progress value read from the key progress.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
    using Newtonsoft.Json;

    public class SpinRoyalProgressDto
    {
        [JsonProperty("progress")]
        public System.Nullable<double> Progress;
    }
}
