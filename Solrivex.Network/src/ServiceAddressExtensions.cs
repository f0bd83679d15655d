using System;
using System.Threading.Tasks;

namespace Solrivex.Network.Api
{
    public static class ServiceAddressExtensions
    {
        /// <summary>
        /// Starts a request chain from the address: the same as FuncEx.Make with the response type
        /// taken from the call, so the lambda's arguments need no types. The address itself is
        /// passed later, through Apply and Do.
        /// </summary>
        public static Func<RetryingParams, ServiceAddress, Task<TResponse>> MakeFunc<TResponse>(this ServiceAddress address,
            Func<RetryingParams, ServiceAddress, Task<TResponse>> func)
        {
            return func;
        }
    }
}
