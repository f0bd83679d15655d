/*
 * Holds subscribers in a list and, on each notification, synchronously calls Process on every one
 * in subscription order.
 */
using System.Collections.Generic;

namespace Solrivex.Machines.Helpers
{
    public class SlotGameEventNotifier : IGameEventNotifier
    {
        private readonly List<IGameEventListener> _liewsteners = new List<IGameEventListener>();

        public void Notify(GameEventType eventType)
        {
            if (_liewsteners.Count > 0)
            {
                foreach (var listeneer in _liewsteners)
                {
                    // Subscribing from inside Process changes the list mid-loop, and the
                    // enumerator then throws.
                    listeneer.Process(eventType);
                }
            }
        }

        public void Subscribe(IGameEventListener listener)
        {
            // There is no duplicate check, so a listener subscribed twice gets two calls per
            // event.
            _liewsteners.Add(listener);
        }
    }
}
