/*
 * Creates HttpClient instances that all share one message handler built in the constructor: a
 * proxy-free HttpClientHandler wrapped in CompressedHttpClientHandler. Subclasses can replace
 * either layer by overriding CreateHandler or CreateInnerHandler.
 */
using System;
using System.Net.Http;
using Solrivex.Network.Http;

namespace Solrivex.Network
{
    public class BaseHttpClientFactory : IHttpClientFactory, IDisposable {
        protected readonly HttpMessageHandler _handler;

        public BaseHttpClientFactory() {
            _handler = CreateHandler ();
        }

        public HttpClient CreateHttpClient() {
            // Passing false keeps the shared handler alive when a client is disposed; only the
            // factory's Dispose releases it.
            var result = new AdvancedHttpClient (_handler, false);
            return result;
        }

        protected virtual HttpMessageHandler CreateHandler() {
            var handler = CreateInnerHandler ();
            handler.UseProxy = false;
            return new CompressedHttpClientHandler (handler);
        }

        protected virtual HttpClientHandler CreateInnerHandler() {
            return new HttpClientHandler ();
        }

        public void Dispose() {
            _handler.Dispose ();
        }
    }
}
