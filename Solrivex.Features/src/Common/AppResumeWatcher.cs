/*
 * Keeps a duplicate-free list of app-resume listeners and forwards pause, pause-cancel and resume
 * events to each of them. Every broadcast loops over a copy taken under the lock, so listeners can
 * register or unregister from inside a callback without disturbing the loop. FireAppResume awaits
 * the listeners one after another in registration order.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Solrivex.Features.Common
{
    public class AppResumeWatcher : IAppResumeWatcher, IAppResumeNotifier, IDisposable
    {
        private readonly List<IAppResumeListener> _listeners = new List<IAppResumeListener>();

        public void RegisterListener(IAppResumeListener listener)
        {
            lock (_listeners)
            {
                // Contains uses Equals, so registering the same listener twice keeps a single
                // entry.
                if (_listeners.Contains(listener))
                    return;

                _listeners.Add(listener);
            }
        }

        public void UnregisterListener(IAppResumeListener listener)
        {
            lock (_listeners)
            {
                _listeners.Remove(listener);
            }
        }

        private List<IAppResumeListener> GetListeners()
        {
            var list = new List<IAppResumeListener>();
            lock (_listeners)
            {
                // The copy is made under the lock so callbacks run without holding it.
                list.AddRange(_listeners);
            }

            return list;
        }

        public void OnPaused()
        {
            var listeners = GetListeners();
            foreach (var appResumeListener in listeners)
            {
                appResumeListener.OnPaused();
            }
        }

        public void OnPauseCancelled()
        {
            var listeners = GetListeners();
            foreach (var appResumeListener in listeners)
            {
                appResumeListener.OnPauseCancelled();
            }
        }

        public async Task FireAppResume()
        {
            var listeners = GetListeners();
            foreach (var listener in listeners)
            {
                // The listeners run sequentially; an exception from one stops the rest from being
                // notified.
                await listener.OnAppResume().ConfigureAwait(false);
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
