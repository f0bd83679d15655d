using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Inapp.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Inapp.Dto {
    /// <summary>
    ///     In-App сообщение. В баннере может быть несколько сцен (ресурсов), у нас это называется цепочкой. Одна из сцен
    ///     выбирается случайным образом. На каждой сцене отображается кнопка “Пропустить”
    /// </summary>
    public class InAppMessage {
        /// <summary>
        ///     Тип ресурса
        /// </summary>
        [JsonProperty("resourceType")]
        public string ResourceType;

        /// <summary>
        ///     Параметры, передаваемые в действие
        /// </summary>
        [JsonProperty("actionParams")]
        public List<KeyValueActionParam_String> ActionParams;

        /// <summary>
        ///     Путь к ресурсу
        /// </summary>
        [JsonProperty("resourceLocation")]
        public string ResourceLocation;

        /// <summary>
        ///     Время окончания показа сообщения в миллисекундах UTC
        /// </summary>
        [JsonProperty("endTimeMillisUtc")]
        public long? EndTimeMillisUtc;

        /// <summary>
        ///     Время начала показа сообщения в миллисекундах UTC
        /// </summary>
        [JsonProperty("startTimeMillisUtc")]
        public long? StartTimeMillisUtc;

        /// <summary>
        ///     Тип появления
        /// </summary>
        [JsonProperty("appearanceType")]
        public string AppearanceType;

        /// <summary>
        ///     Действие, которое нужно вызвать, после показа
        /// </summary>
        [JsonProperty("action")]
        public string Action;

        /// <summary>
        /// Stored as a free string with no fixed set of values in this type.
        /// </summary>
        [JsonProperty("appearanceLocation")]
        public string AppearanceLocation;

        /// <summary>
        ///     Для определения, показывать ли баннер, будет использоваться часовой пояс клиента (при наличии в баннере поля
        ///     startTimeMillisUtc) (опциональный параметр, по умолчанию false).
        /// </summary>
        [JsonProperty("useClientTimeZone")]
        public bool? UseClientTimeZone;

        /// <summary>
        ///     Идентификатор баннера
        /// </summary>
        [JsonProperty("id")]
        public int? Id;
    }
}
