using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Inapp.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Inapp.Dto {
    /// <summary>
    /// One scene in a banner chain. Duration is given in seconds, so it must be converted before it
    /// is used as a timer in milliseconds.
    /// </summary>
    public class SceneResource {
        /// <summary>
        ///     Действие, которое нужно вызвать, после показа. Допустимые значения: server_action
        /// </summary>
        [JsonProperty("action")]
        public string Action;

        /// <summary>
        ///     Время, сколько сцена будет отображаться в секундах. Используется во время показа сцены, как разделитель
        /// </summary>
        [JsonProperty("duration")]
        public int? Duration;

        /// <summary>
        ///     Параметры, передаваемые в действие
        /// </summary>
        [JsonProperty("actionParams")]
        public List<KeyValueActionParam_String> ActionParams;

        /// <summary>
        ///     Тип ресурса
        /// </summary>
        [JsonProperty("resourceType")]
        public string ResourceType;

        /// <summary>
        ///     Путь к ресурсу
        /// </summary>
        [JsonProperty("resourceLocation")]
        public string ResourceLocation;
    }
}
