/*
 * Counts the popup operations that are currently open and raises an event as each one opens and
 * closes. PopupEventsExecutionWrapper drives the count: it reports an IPopupOperation as shown
 * before it executes and as hidden after it. The count, and so IsPopupShown, stays balanced only
 * when every BeforeExecution has a matching AfterExecution.
 */
using System;
using Solrivex.Common.Operations;

namespace Solrivex.Common.Operations {
    public class PopupEvents : IPopupEvents {
        private int _popupCount;

        public bool IsPopupShown => _popupCount > 0;

        /// <summary>
        /// Each event starts with an empty handler, so the On methods can invoke it without a null
        /// check even when nothing has subscribed.
        /// </summary>
        public event Action<IOperation> PopupShown = op => { };
        public event Action<IOperation> PopupHidden = op => { };

        public void OnPopupShown(IOperation operation) {
            _popupCount++;
            PopupShown(operation);
        }

        public void OnPopupHidden(IOperation operation) {
            _popupCount--;
            PopupHidden(operation);
        }
    }

    public class PopupEventsExecutionWrapper : ExecutionWrappers.IExecutionWrapper {
        private readonly IPopupEvents _popupEvents;

        public PopupEventsExecutionWrapper(IPopupEvents popupEvents) {
            _popupEvents = popupEvents;
        }

        public System.Threading.Tasks.Task BeforeExecution(object executable) {

            if (executable is IPopupOperation) {
                _popupEvents.OnPopupShown((IOperation)executable);
            }

            return System.Threading.Tasks.Task.FromResult(true);
        }

        public System.Threading.Tasks.Task AfterExecution(object executable) {

            if (executable is IPopupOperation) {
                _popupEvents.OnPopupHidden((IOperation)executable);
            }

            return System.Threading.Tasks.Task.FromResult(true);
        }
    }
}
