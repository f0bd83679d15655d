/*
 * Decides from the service, the address, and the request and response types whether a request
 * qualifies, as exposed through IRequestListener.Filter.
 */
using System;
using Solrivex.Shared.Utils;

namespace Solrivex.Network.Api
{
    public interface IRequestFilter
    {
        bool Satisfies(BaseApiService service, ServiceAddress address, Type requestType, Type responseType);
    }
}
