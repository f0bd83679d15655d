/*
 * Keeps a list of listeners and passes each request and its response to those whose filter accepts
 * the service, the address and the two type arguments. Listeners are awaited one after another in
 * registration order, so a slow one delays the rest and a throwing one stops the loop before later
 * listeners are called.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Solrivex.Network.Api
{
    public class RequestWatcher : IRequestWatcher, IRequestNotifier, IDisposable
    {
        private readonly List<IRequestListener> _listeners = new List<IRequestListener>();

        public void RegisterListener(IRequestListener listener)
        {
            lock (_listeners)
            {
                // Registering the same listener twice does nothing, so it is never notified twice
                // for one request.
                if (_listeners.Contains(listener))
                    return;
                _listeners.Add(listener);
            }
        }

        public void UnregisterListener(IRequestListener listener)
        {
            lock (_listeners)
            {
                _listeners.Remove(listener);
            }
        }

        private List<IRequestListener> GetListeners()
        {
            var listeners = new List<IRequestListener>();
            lock (_listeners)
            {
                listeners.AddRange(_listeners);
            }
            return listeners;
        }

        public async Task OnRequest<TRequest, TResponse>(BaseApiService service, ServiceAddress address, TRequest request, TResponse response)
        {
            // Looping over a copy lets listeners register or unregister during a notification
            // without breaking the loop.
            var listeners = GetListeners();
            foreach (var requestListener in listeners)
            {
                if (requestListener.Filter.Satisfies(service, address, typeof(TRequest), typeof(TResponse)))
                {
                    await requestListener.OnRequest(service, address, request, response).ConfigureAwait(false);
                }
            }
        }

        public void Dispose()
        {
            lock (_listeners)
            {
                _listeners.Clear();
            }
        }
    }
}
