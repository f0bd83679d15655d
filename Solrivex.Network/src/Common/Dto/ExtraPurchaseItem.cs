/*
 * A typed extra item attached to a purchase option, with its parameters as a MapEntryStringValue
 * list.
 */
using System.Collections.Generic;

namespace Solrivex.Network.Api.Common.Dto
{
    public class ExtraPurchaseItem 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("type")]
        public string Type;

        [Newtonsoft.Json.JsonPropertyAttribute("parameters")]
        public List<MapEntryStringValue> Parameters;
    }
}
