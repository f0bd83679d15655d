using System;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Contribution.Dto
{
    /// <summary>
    ///  Is used to map string key to type such as numbers and string collections
    /// </summary>
    public class KeyValueActionParam_Double
    {
        /// <summary>
        /// Nullable, so a JSON null or a missing value reads as null, not 0.
        /// </summary>
        [JsonProperty(PropertyName = "value")]
        public System.Nullable<double> Value { get; set; }

        /// <summary>
        /// A key may repeat within a list, because nothing here deduplicates keys.
        /// </summary>
        [JsonProperty(PropertyName = "key")]
        public string Key { get; set; }
    }
}
