/*
 * Extends HttpClient so every send goes through SendAsync, which cancels when the caller's token
 * fires or the client's Timeout elapses. IOException is rethrown as a WebException that wraps the
 * original.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Solrivex.Network.Http {

	public class AdvancedHttpClient : HttpClient {

		public AdvancedHttpClient(HttpMessageHandler handler) : this (handler, true) {
		}

		/// <summary>
		/// Turns off Expect: 100-continue and leaves connections open for reuse by default.
		/// </summary>
		public AdvancedHttpClient(HttpMessageHandler handler, bool disposeHandler) : base (handler, disposeHandler) {
			DefaultRequestHeaders.ExpectContinue = false;
			DefaultRequestHeaders.ConnectionClose = false;
		}
            
		public override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken) {
			try {
				using (var endpointSpecificToken = new CancellationTokenSource(Timeout))
				using (var tokenSource = CancellationTokenSource.CreateLinkedTokenSource(endpointSpecificToken.Token, cancellationToken)) {
					return await base.SendAsync(request, tokenSource.Token).ConfigureAwait(false);
				}
			}
			catch (System.IO.IOException ex) {
				throw new WebException(ex.Message, ex);
			}
		}
	}
}
