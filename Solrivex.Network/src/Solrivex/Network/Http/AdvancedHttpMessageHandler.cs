/*
 * Provides a DelegatingHandler that forwards each request unchanged to its inner handler, awaiting
 * with ConfigureAwait(false) so the continuation does not return to the caller's context.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Solrivex.Network.Http {

	public class AdvancedHttpMessageHandler : DelegatingHandler {

		public AdvancedHttpMessageHandler(HttpMessageHandler innerHandler) : base (innerHandler) {
		}
		
		protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken) {
            return await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
		}
		
	}
}
