using System.Collections.Generic;
using Solrivex.Network.Api.Inapp.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Inapp.Dto {
    /// <summary>
    ///     Результат проверки, можно ли смотреть видео за награду
    /// </summary>
    public class AdsAvailable {
        /// <summary>
        ///     Сколько выдаст вознаграждение, если выполнить просмотр
        /// </summary>
        [JsonProperty("reward")]
        public double? Reward;

        /// <summary>
        ///     Список сцен для просмотра за вознаграждение
        /// </summary>
        [JsonProperty("ads")]
        public List<AdsAvailableEntry> Ads;

        /// <summary>
        ///     Количество остающихся сборов
        /// </summary>
        [JsonProperty("collectionsLeft")]
        public long? CollectionsLeft;
    }
}
