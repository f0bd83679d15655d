/*
 * Reads an optional cannonball count and a HeadlinePiggyBankUpdateInfoDTO block from the keys
 * cannonballs and headlinePiggyBankUpdateInfo.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
    using Newtonsoft.Json;

    public class PiratesSpinProgressDTO
    {
        [JsonProperty("cannonballs")]
        public System.Nullable<int> Cannonballs;
        [JsonProperty("headlinePiggyBankUpdateInfo")]
        public Solrivex.Network.Api.Slots.Dto.HeadlinePiggyBankUpdateInfoDTO HeadlinePiggyBankUpdateInfo;
    }
}
