/*
 * Declares a single-method contract that returns a System.Net.Http.HttpClient.
 */
using System.Net.Http;

namespace Solrivex.Network.Http
{
    public interface IHttpClientFactory
    {
        HttpClient CreateHttpClient();
    }
}
