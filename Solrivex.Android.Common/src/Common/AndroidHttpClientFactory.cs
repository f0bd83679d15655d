using System.Net.Http;
using Solrivex.Network;

namespace Solrivex.Android.Common
{
    /// <summary>
    /// The base factory's pipeline over a plain managed HttpClientHandler.
    /// </summary>
    public class AndroidHttpClientFactory : BaseHttpClientFactory
    {
        protected override HttpClientHandler CreateInnerHandler()
        {
            return new HttpClientHandler();
        }
    }
}
