/*
 * The gift payload carried by CoinsGiftDTO.GabyGift. It holds display text, two scene names, an
 * optional value and a nullable countdown to the next collect.
 */
using System;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Gift.Dto
{
    public class GabyGiftDTO
    {
        [JsonProperty(PropertyName = "text")]
        public string Text { get; set; }

        [JsonProperty(PropertyName = "giftScene")]
        public string GiftScene { get; set; }

        [JsonProperty(PropertyName = "scene")]
        public string Scene { get; set; }

        /// <summary>
        /// A nullable double, unlike the plain double Value of Gift and CompensationGift.
        /// </summary>
        [JsonProperty(PropertyName = "value")]
        public System.Nullable<double> Value { get; set; }

        [JsonProperty(PropertyName = "tillNextCollect")]
        public System.Nullable<long> TillNextCollect { get; set; }
    }
}
