/*
 * Starts a request for an address asynchronously and yields an IDisposable that the caller owns
 * and must dispose.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Shared.Utils;

namespace Solrivex.Network.Api
{
    public interface IRequestSynchronizer
    {
        Task<IDisposable> StartExecutingRequest(ServiceAddress address);
    }
}
