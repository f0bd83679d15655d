/*
 * Wraps event subscriptions so that each handler runs through a shared executor with guards
 * against overlapping and repeated runs. Every Create method gives its handler a unique id and
 * subscribes a wrapper delegate. It returns a DisposeAction that unsubscribes that same delegate.
 * Setup methods also keep the DisposeAction so that UnWireEvents can remove every subscription at
 * once. On each raise, ExecuteHandler applies three guards in order. It drops the raise if the
 * same handler is still running, skips it if the minimum interval has not passed, and skips it if
 * a once-only handler has already run.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Controllers
{
    public class SafeEventsHandler
    {
        /// <summary>
        /// Receives the handler's task factory and decides how it is invoked. Every handler run
        /// goes through it.
        /// </summary>
        private readonly Func<Func<Task>, Task> _executor;
        private readonly List<IDisposable> _handlers = new List<IDisposable>();
        private int _eventId;
        private readonly object _syncLock = new object();
        /// <summary>
        /// Ids of once-only handlers that have already run.
        /// </summary>
        private readonly HashSet<int> _oneTimeEvents = new HashSet<int>();
        /// <summary>
        /// Ids of handlers whose run is in progress, used to drop overlapping raises.
        /// </summary>
        private readonly HashSet<int> _executingEvents = new HashSet<int>();
        /// <summary>
        /// The last accepted start time for each handler that has a minimum interval.
        /// </summary>
        private readonly Dictionary<int, DateTime> _executingTimes = new Dictionary<int, DateTime>();

        public SafeEventsHandler(Func<Func<Task>, Task> executor)
        {
            _executor = executor;
        }

        public void SetupActionEventHandler(Action<Action> subscribeEvent, Action<Action> unsubscribeEvent,
            Action handlerFunc, bool once = false, int minSpan = 0)
        {
            var disposable = CreateSafeActionEventHandler(subscribeEvent, unsubscribeEvent, handlerFunc, once, minSpan);
            _handlers.Add(disposable);
        }

        public DisposeAction CreateSafeActionEventHandler(Action<Action> subscribeEvent, Action<Action> unsubscribeEvent,
            Action handlerFunc, bool once, int minSpan)
        {
            // A synchronous handler is wrapped into a completed task, so it passes through the
            // same guards and executor as asynchronous handlers.
            Func<Task> handlerCreateFunc = () =>
            {
                handlerFunc();
                return Task.FromResult(true);
            };
            var actionHandler = CreateSafeEventHandler(subscribeEvent, unsubscribeEvent, handlerCreateFunc, once, minSpan);

            return actionHandler;
        }

        public void SetupActionEventHandler<TArg>(Action<Action<TArg>> subscribeEvent, Action<Action<TArg>> unsubscribeEvent,
            Action<TArg> handlerFunc, bool once = false, int minSpan = 0)
        {
            var disposable = CreateSafeActionEventHandler(subscribeEvent, unsubscribeEvent, handlerFunc, once, minSpan);
            _handlers.Add(disposable);
        }

        public DisposeAction CreateSafeActionEventHandler<TArg>(Action<Action<TArg>> subscribeEvent, Action<Action<TArg>> unsubscribeEvent,
            Action<TArg> handlerFunc, bool once, int minSpan)
        {
            Func<TArg, Task> handlerCreateFunc = (arg) =>
            {
                handlerFunc(arg);
                return Task.FromResult(true);
            };
            var actionHandler = CreateSafeEventHandler(subscribeEvent, unsubscribeEvent, handlerCreateFunc, once, minSpan);

            return actionHandler;
        }

        public void SetupActionEventHandler<TArg1, TArg2>(Action<Action<TArg1, TArg2>> subscribeEvent,
            Action<Action<TArg1, TArg2>> unsubscribeEvent, Action<TArg1, TArg2> handlerFunc, bool once = false, int minSpan = 0)
        {
            var disposable = CreateSafeActionEventHandler(subscribeEvent, unsubscribeEvent, handlerFunc, once, minSpan);
            _handlers.Add(disposable);
        }

        private DisposeAction CreateSafeActionEventHandler<TArg1, TArg2>(Action<Action<TArg1, TArg2>> subscribeEvent,
            Action<Action<TArg1, TArg2>> unsubscribeEvent, Action<TArg1, TArg2> handlerFunc, bool once, int minSpan)
        {
            Func<TArg1, TArg2, Task> handlerCreateFunc = (arg1, arg2) =>
            {
                handlerFunc(arg1, arg2);
                return Task.FromResult(true);
            };
            var disposable = CreateSafeEventHandler(subscribeEvent, unsubscribeEvent, handlerCreateFunc, once, minSpan);

            return disposable;
        }

        public void SetupEventHandler(Action<Action> subscribeEvent, Action<Action> unsubscribeEvent,
            Func<Task> handlerCreateFunc, bool once = false, int minSpan = 0)
        {
            var disposable = CreateSafeEventHandler(subscribeEvent, unsubscribeEvent, handlerCreateFunc, once, minSpan);
            _handlers.Add(disposable);
        }

        public void SetupEventHandler<TArg>(Action<Action<TArg>> subscribeEvent, Action<Action<TArg>> unsubscribeEvent,
            Func<TArg, Task> handlerCreateFunc, bool once = false, int minSpan = 0)
        {
            var disposable = CreateSafeEventHandler(subscribeEvent, unsubscribeEvent, handlerCreateFunc, once, minSpan);
            _handlers.Add(disposable);
        }

        public void SetupEventHandler<TArg1, TArg2>(Action<Action<TArg1, TArg2>> subscribeEvent,
            Action<Action<TArg1, TArg2>> unsubscribeEvent, Func<TArg1, TArg2, Task> handlerCreateFunc, bool once = false,
            int minSpan = 0)
        {
            var disposable = CreateSafeEventHandler(subscribeEvent, unsubscribeEvent, handlerCreateFunc, once, minSpan);
            _handlers.Add(disposable);
        }

        /// <summary>
        /// The wrapper delegate is kept in a local variable so that unsubscribing passes exactly
        /// the instance that was subscribed. A new lambda would not remove it.
        /// </summary>
        public DisposeAction CreateSafeEventHandler(Action<Action> subscribeEvent, Action<Action> unsubscribeEvent,
            Func<Task> handlerCreateFunc, bool once = false, int minSpan = 0)
        {
            var eventId = InitEventId();

            Action handler = async () =>
            {
                await ExecuteHandler(handlerCreateFunc, once, eventId, minSpan).ConfigureAwait(false);
            };
            subscribeEvent(handler);
            var disposable = new DisposeAction(() => unsubscribeEvent(handler));

            return disposable;
        }

        /// <summary>
        /// Example with minSpan 500: a raise at 0 ms runs, a raise at 300 ms is skipped, and a
        /// raise at 600 ms runs and becomes the new reference time. The finally block releases the
        /// running flag even when the executor throws, so the handler is not blocked for good.
        /// </summary>
        private async Task ExecuteHandler(Func<Task> handlerCreateFunc, bool once, int eventId, int minSpan)
        {
            if (!TryStartExecuting(eventId))
            {
                return;
            }
            try
            {
                if (CheckMinSpan(eventId, minSpan))
                {
                    if (OnceEventExecuted(once, eventId))
                    {
                        return;
                    }
                    await _executor(handlerCreateFunc).ConfigureAwait(false);
                }
            }
            finally
            {
                StopExecuting(eventId);
            }
        }

        /// <summary>
        /// A value below 1 disables the check. The start time is recorded only when the raise is
        /// accepted, and this happens before the once-only check. A skipped raise does not move the
        /// reference time.
        /// </summary>
        private bool CheckMinSpan(int eventId, int minSpan)
        {
            if (minSpan < 1)
            {
                return true;
            }
            lock (_executingTimes)
            {
                if (_executingTimes.ContainsKey(eventId))
                {
                    if (_executingTimes[eventId].AddMilliseconds(minSpan) > DateTime.Now)
                    {
                        return false;
                    }
                }
                _executingTimes[eventId] = DateTime.Now;
            }
            return true;
        }

        private void StopExecuting(int eventId)
        {
            lock (_executingEvents)
            {
                _executingEvents.Remove(eventId);
            }
        }

        /// <summary>
        /// Raises that arrive while the same handler is running are dropped, not queued.
        /// </summary>
        private bool TryStartExecuting(int eventId)
        {
            lock (_executingEvents)
            {
                if (_executingEvents.Contains(eventId))
                {
                    return false;
                }
                _executingEvents.Add(eventId);
            }
            return true;
        }

        public DisposeAction CreateSafeEventHandler<TArg>(Action<Action<TArg>> subscribeEvent, Action<Action<TArg>> unsubscribeEvent,
            Func<TArg, Task> handlerCreateFunc, bool once = false, int minSpan = 0)
        {
            var eventId = InitEventId();

            Action<TArg> handler = async (arg) =>
            {
                // The argument is captured in a closure, so the executor still receives a
                // parameterless task factory.
                await ExecuteHandler(() => handlerCreateFunc(arg), once, eventId, minSpan).ConfigureAwait(false);
            };
            subscribeEvent(handler);
            var disposable = new DisposeAction(() => unsubscribeEvent(handler));

            return disposable;
        }

        public DisposeAction CreateSafeEventHandler<TArg1, TArg2>(Action<Action<TArg1, TArg2>> subscribeEvent,
            Action<Action<TArg1, TArg2>> unsubscribeEvent, Func<TArg1, TArg2, Task> handlerCreateFunc, bool once = false,
            int minSpan = 0)
        {
            var eventId = InitEventId();

            Action<TArg1, TArg2> handler = async (arg1, arg2) =>
            {
                await ExecuteHandler(() => handlerCreateFunc(arg1, arg2), once, eventId, minSpan).ConfigureAwait(false);
            };
            subscribeEvent(handler);
            var disposable = new DisposeAction(() => unsubscribeEvent(handler));

            return disposable;
        }

        /// <summary>
        /// Interlocked keeps ids unique when handlers are created from several threads at once.
        /// </summary>
        private int InitEventId()
        {
            var eventId = Interlocked.Increment(ref _eventId);

            lock (_syncLock)
            {
                _oneTimeEvents.Remove(eventId);
            }

            return eventId;
        }

        /// <summary>
        /// Marks the handler as run on its first accepted raise and returns true on every later
        /// one. Handlers that are not once-only always return false.
        /// </summary>
        private bool OnceEventExecuted(bool once, int eventId)
        {
            if (once)
            {
                lock (_syncLock)
                {
                    if (_oneTimeEvents.Contains(eventId))
                    {
                        return true;
                    }
                    _oneTimeEvents.Add(eventId);
                }
            }

            return false;
        }

        /// <summary>
        /// Only subscriptions made through Setup methods are tracked here. DisposeActions returned
        /// by Create methods must be disposed by their callers.
        /// </summary>
        public void UnWireEvents()
        {
            foreach (var disposable in _handlers)
            {
                disposable.Dispose();
            }
            _handlers.Clear();
        }
    }
}
