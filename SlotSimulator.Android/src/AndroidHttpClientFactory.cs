/*
 * Supplies the base HTTP client factory with a plain HttpClientHandler as its inner handler and
 * adds no Android-specific settings.
 */
using System.Net.Http;
using Solrivex.Network;

namespace SlotSimulator.Android
{
    public class AndroidHttpClientFactory : BaseHttpClientFactory
    {
        public AndroidHttpClientFactory()
        {
        }

        protected override HttpClientHandler CreateInnerHandler()
        {
            return new HttpClientHandler();
        }
    }
}
