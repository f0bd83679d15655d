/*
 * The JSON shape of a server reply, with the payload under "data" and an error object, with a code
 * and a message, under "error".
 */
using Newtonsoft.Json;


namespace Solrivex.Network.Api
{
    public sealed class StandardResponse<T>
    {
        [JsonProperty("data")]
        public T Data { get; set; }

        [JsonProperty("error")]
        public RequestError Error { get; set; }
    }

    public sealed class RequestError
    {
        public int Code { get; set; }

        public string Message { get; set; }
    }
}
