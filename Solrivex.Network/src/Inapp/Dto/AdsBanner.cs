using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Inapp.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Inapp.Dto {
    /// <summary>
    ///     Реклама
    /// </summary>
    public class AdsBanner {
        /// <summary>
        ///     Позиция тайла в комнате(опциональный параметр, по умолчанию center)
        /// </summary>
        [JsonProperty("layoutPosition")]
        public string LayoutPosition;

        /// <summary>
        ///     Время исчезновения баннера в миллисекундах UTC
        /// </summary>
        [JsonProperty("endTimeMillisUtc")]
        public long? EndTimeMillisUtc;

        /// <summary>
        ///     Для какой сцены предназначен баннер. Если не заполнено, то на любой Баннер
        /// </summary>
        [JsonProperty("scene")]
        public string Scene;

        /// <summary>
        ///     Время появления баннера в миллисекундах UTC
        /// </summary>
        [JsonProperty("startTimeMillisUtc")]
        public long? StartTimeMillisUtc;

        /// <summary>
        /// Scenes that make up the banner chain. A null or empty list leaves nothing to show.
        /// </summary>
        [JsonProperty("sceneResources")]
        public List<SceneResource> SceneResources;

        /// <summary>
        ///     Параметры, передаваемые в действие
        /// </summary>
        [JsonProperty("params")]
        public List<KeyValueActionParam_String> Params;

        /// <summary>
        ///     Идентификатор баннера
        /// </summary>
        [JsonProperty("id")]
        public int? Id;
    }
}
