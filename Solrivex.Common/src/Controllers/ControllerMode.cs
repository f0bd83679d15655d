/*
 * Base for one mode of a mode-driven controller, exposing the owning controller's view and
 * operation. Handlers registered through SetupEventHandler are collected and disposed together in
 * TearDown, so a mode's subscriptions last until it is torn down. The other lifecycle hooks are
 * empty defaults for subclasses to override.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Shared.Utils;
using Pulse.Scene;

namespace Solrivex.Common.Controllers
{
    public abstract class ControllerMode<TController, TView, TOperation> : IControllerMode
        where TController : OperationControllerBase<TOperation, TView>, IModeController
        where TView : Node
        where TOperation : IOperation
    {
        private readonly List<IDisposable> _handlers = new List<IDisposable>();

        protected ControllerMode(TController controller)
        {
            Controller = controller;
        }

        public TController Controller { get; private set; }

        public TView View
        {
            get { return Controller.View; }
        }

        public TOperation Operation
        {
            get { return Controller.Operation; }
        }

        public void SetupEventHandler(Action<Action> subscribeEvent, Action<Action> unsubscribeEvent,
            Func<Task> handlerCreateFunc, bool once = false, int minSpan = 0)
        {
            // The disposable returned by the controller is kept so that TearDown can release it.
            var handler = Controller.CreateSafeEventHandler(subscribeEvent, unsubscribeEvent, handlerCreateFunc, once,
                minSpan);
            _handlers.Add(handler);
        }

        public virtual void Initialize()
        {
        }

        public virtual void Setup()
        {
        }

        public virtual async Task<bool> Enter()
        {
            // By default entering succeeds; returning false makes the controller tear this mode
            // down and keep its previous mode current.
            return true;
        }

        public virtual async Task Exit()
        {
        }

        public virtual void TearDown()
        {
            foreach (var handler in _handlers)
            {
                handler.Dispose();
            }
            // Clearing the list stops a later TearDown from disposing the same handlers again, and
            // lets the mode register new ones on its next entry.
            _handlers.Clear();
        }

        public virtual void Destroy()
        {
        }
    }
}
