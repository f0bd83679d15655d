/*
 * Base class for controllers that each drive one inbox entry. It holds the entry's view and a
 * shared SafeEventsHandler, through which subclasses subscribe to view events. It also exposes
 * Shown and Closed events, which subclasses raise through OnShown and OnClosed. The lifecycle is
 * Initialize, then Start, then Stop, and each public step calls an overridable hook. Start runs
 * the synchronous hook before awaiting the asynchronous one. Stop asks the handler to unwire its
 * events before the subclass teardown hooks run.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Inapps.UI
{
    public abstract class BaseInBoxItemViewController<TView> : IInBoxItemViewController
    {
        /// <summary>
        /// Both events start with an empty delegate, so OnShown and OnClosed can invoke them
        /// without a null check even when nobody has subscribed.
        /// </summary>
        public event Action Shown = () => { };
        public event Action Closed = () => { };
        public TView View { get; private set; }

        private readonly SafeEventsHandler _safeEventsHandler;

        public BaseInBoxItemViewController(TView view)
        {
            View = view;
            // The handler is given an invoker that calls each handler function directly, with no
            // extra dispatching at this level.
            _safeEventsHandler = new SafeEventsHandler(handlerFunc => handlerFunc());
        }

        /// <summary>
        /// The Setup and Create helpers below pass their arguments unchanged to the shared handler.
        /// The subscribe and unsubscribe delegates let it attach and detach a handler without
        /// holding the event itself. Where an overload declares defaults, once is false and minSpan
        /// is 0.
        /// </summary>
        public void SetupActionEventHandler<TArg>(Action<Action<TArg>> subscribeEvent, Action<Action<TArg>> unsubscribeEvent, Action<TArg> handlerFunc, bool once = false, int minSpan = 0) =>
            _safeEventsHandler.SetupActionEventHandler(subscribeEvent, unsubscribeEvent, handlerFunc, once, minSpan);

        public DisposeAction CreateSafeActionEventHandler<TArg>(Action<Action<TArg>> subscribeEvent, Action<Action<TArg>> unsubscribeEvent, Action<TArg> handlerFunc, bool once, int minSpan) =>
            _safeEventsHandler.CreateSafeActionEventHandler(subscribeEvent, unsubscribeEvent, handlerFunc, once, minSpan);

        public DisposeAction CreateSafeEventHandler<TArg>(Action<Action<TArg>> subscribeEvent, Action<Action<TArg>> unsubscribeEvent, Func<TArg, Task> handlerCreateFunc, bool once = false, int minSpan = 0) =>
            _safeEventsHandler.CreateSafeEventHandler(subscribeEvent, unsubscribeEvent, handlerCreateFunc, once, minSpan);

        public void SetupEventHandler(Action<Action> subscribeEvent, Action<Action> unsubscribeEvent, Func<Task> handlerCreateFunc, bool once = false, int minSpan = 0) =>
            _safeEventsHandler.SetupEventHandler(subscribeEvent, unsubscribeEvent, handlerCreateFunc, once, minSpan);

        public void SetupActionEventHandler(Action<Action> subscribeEvent, Action<Action> unsubscribeEvent, Action handlerFunc, bool once = false, int minSpan = 0) =>
            _safeEventsHandler.SetupActionEventHandler(subscribeEvent, unsubscribeEvent, handlerFunc, once, minSpan);

        public DisposeAction CreateSafeActionEventHandler(Action<Action> subscribeEvent, Action<Action> unsubscribeEvent, Action handlerFunc, bool once, int minSpan) =>
            _safeEventsHandler.CreateSafeActionEventHandler(subscribeEvent, unsubscribeEvent, handlerFunc, once, minSpan);

        public DisposeAction CreateSafeEventHandler(Action<Action> subscribeEvent, Action<Action> unsubscribeEvent, Func<Task> handlerCreateFunc, bool once = false, int minSpan = 0) =>
            _safeEventsHandler.CreateSafeEventHandler(subscribeEvent, unsubscribeEvent, handlerCreateFunc, once, minSpan);

        protected void OnShown()
        {
            Shown();
        }

        protected void OnClosed()
        {
            Closed();
        }

        protected virtual void OnInitialize()
        {

        }

        protected virtual void OnStart()
        {

        }

        protected virtual void OnStop()
        {

        }

        protected virtual Task OnStartAsync()
        {
            // Returns an already completed task with a placeholder result, so overrides that need
            // no asynchronous work cost nothing to await.
            return Task.FromResult(VoidType.Value);
        }

        protected virtual Task OnStopAsync()
        {
            return Task.FromResult(VoidType.Value);
        }

        public void Initialize()
        {
            OnInitialize();
        }

        public async Task Start()
        {
            // OnStart runs to completion before OnStartAsync begins; the subclasses shown here use
            // OnStart to register their view event handlers.
            OnStart();
            await OnStartAsync();
        }

        public async Task Stop()
        {
            // The handler's events are unwired first, so the teardown code in OnStop and
            // OnStopAsync runs only after that call has returned.
            _safeEventsHandler.UnWireEvents();
            OnStop();
            await OnStopAsync();
        }
    }
}
