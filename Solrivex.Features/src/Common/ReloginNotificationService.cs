/*
 * Keeps a lock-guarded list of relogin listeners and passes relogin started and completed
 * notifications to each one in registration order. Callbacks run while the lock is held and the
 * list is being enumerated, so a listener must not register or unregister from inside a callback.
 */
using System.Collections.Generic;

namespace Solrivex.Features.Common
{
    public class ReloginNotificationService : IReloginNotificationService
    {
        private readonly object _lock = new object();
        private readonly List<IReloginListener> _listeners = new List<IReloginListener>();

        public void RegisterListener(IReloginListener listener)
        {                 
            lock (_lock)
            {
                // There is no duplicate check, so a listener added twice is notified twice and
                // needs two unregister calls.
                _listeners.Add(listener);
            }
        }

        public void UnregisterListener(IReloginListener listener)
        {
            lock (_lock)
            {
                if (_listeners.Contains(listener))
                {
                    _listeners.Remove(listener);
                }
            }
        }

        public void OnReloginStarted()
        {
            lock (_lock)
            {
                foreach (var listener in _listeners)
                {
                    listener.OnReloginStarted();
                }
            }
        }

        public void OnReloginCompleted()
        {
            lock (_lock)
            {
                foreach (var listener in _listeners)
                {
                    listener.OnReloginCompleted();
                }
            }
        }        
    }    
}
