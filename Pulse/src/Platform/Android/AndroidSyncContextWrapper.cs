/*
 * A SynchronizationContext that forwards every Send and Post to an inner context. Each callback is
 * packed with its state into a CallbackContext and run through ProcessCallback. ProcessCallback
 * makes the view's GL context current before invoking it. After Dispose, callbacks that are
 * already queued run as no-ops instead of touching a released view.
 */
using System;
using System.Threading;

namespace Pulse.Platform.Android
{
    public class AndroidSyncContextWrapper : SynchronizationContext, IDisposable
    {
        private readonly AndroidView _view;
        private readonly SynchronizationContext _innerContext;
        private struct CallbackContext
        {
            public SendOrPostCallback CallBack;
            public object State;
        }
        public AndroidSyncContextWrapper(SynchronizationContext innerContext, AndroidView view)
        {
            _view = view;
            _innerContext = innerContext;
            IsDisposed = false;
        }

        public bool IsDisposed { get; private set; }

        public override void Send(SendOrPostCallback d, object state)
        {
            var callBackContext = new CallbackContext { CallBack = d, State = state };
            _innerContext.Send(ProcessCallback, callBackContext);
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            var callBackContext = new CallbackContext { CallBack = d, State = state };
            _innerContext.Post(ProcessCallback, callBackContext);
        }

        private void ProcessCallback(object state)
        {
            // Checked when the callback runs, not when it is queued, so disposal also cancels
            // pending posts.
            if (!IsDisposed)
            {
                var callBackContext = (CallbackContext)state;
                _view.MakeCurrentSafe();
                callBackContext.CallBack(callBackContext.State);
            }
        }

        public void Dispose()
        {
            IsDisposed = true;
        }
    }
}
