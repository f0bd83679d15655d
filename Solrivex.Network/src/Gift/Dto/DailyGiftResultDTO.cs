/*
 * Daily gift outcome made of scene and text strings, a value and a tillNextCollect count.
 */
namespace Solrivex.Network.Api.Gift.Dto
{
    using Solrivex.Network.Api.Common.Dto;
    using Newtonsoft.Json;

    public class DailyGiftResultDTO
    {
        [JsonProperty("giftScene")]
        public string GiftScene;

        [JsonProperty("scene")]
        public string Scene;

        [JsonProperty("text")]
        public string Text;

        /// <summary>
        /// It is nullable, so an absent key reads as null rather than zero.
        /// </summary>
        [JsonProperty("tillNextCollect")]
        public long? TillNextCollect;

        [JsonProperty("value")]
        public double? Value;
    }
}
