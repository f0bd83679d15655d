/*
 * Holds short details of one progressive entry: the user's current win, a generation, a gift id, a
 * high-rolling flag, a config id and jpName.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
    using Newtonsoft.Json;

    public class ProgressiveJPShortInfoDTO
    {
        [JsonProperty("currentUserWin")]
        public System.Nullable<double> CurrentUserWin;
        /// <summary>
        /// Generation and JackpotConfigId are longs, so values past the int range still read
        /// without overflow.
        /// </summary>
        [JsonProperty("generation")]
        public System.Nullable<long> Generation;
        [JsonProperty("giftId")]
        public string GiftId;
        [JsonProperty("highRolling")]
        public System.Nullable<bool> HighRolling;
        [JsonProperty("jackpotConfigId")]
        public System.Nullable<long> JackpotConfigId;
        [JsonProperty("jpName")]
        public string JpName;
    }
}
