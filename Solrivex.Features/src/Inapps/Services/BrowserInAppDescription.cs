/*
 * JSON description of a browser in-app package, listing its video file names.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Pulse.Json;

namespace Solrivex.Features.Inapps.Services
{
    [JsonObject]
    public class BrowserInAppDescription
    {
        [JsonMember("videos")]
        public List<string> Videos { get; set; }
    }
}
