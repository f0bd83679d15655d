using Newtonsoft.Json;

namespace Solrivex.Network.Api.Gift.Dto {
    /// <summary>
    ///     Parametrized gift identifier
    /// </summary>
    public class ParametrizedId {
        /// <summary>
        ///     Параметры идентификатора подарка
        /// </summary>
        [JsonProperty("params")]
        public string Params;

        /// <summary>
        ///     Gift identifier
        /// </summary>
        [JsonProperty("id")]
        public string Id;
    }
}
