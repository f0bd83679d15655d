using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Gift.Dto
{
    /// <summary>
    ///  Request for compensation items to be used by user.
    /// </summary>
    public class CompensationListResponse
    {
        /// <summary>
        /// Only member; null when "gifts" is absent, so callers must check before iterating.
        /// </summary>
        [JsonProperty(PropertyName = "gifts")]
        public List<CompensationGift> Gifts { get; set; }
    }
}
