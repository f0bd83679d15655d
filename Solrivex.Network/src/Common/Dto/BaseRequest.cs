/*
 * Carries a session string; request types deriving from it inherit this field.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Common.Dto
{
    public class BaseRequest
    {
        [JsonProperty("session")] public string Session;
    }
}
