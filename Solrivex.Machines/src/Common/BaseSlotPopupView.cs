/*
 * Base popup view that adds its scene node to the parent container on Display and removes it on
 * Close. Showing and Showed fire around the add, and Closing and Closed fire around the removal.
 * Display returns a task that completes on the next Closed event. A separate background node can
 * be swapped in behind the popup content. Events and restarts are forwarded to the popup node's
 * state machine.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.Common
{
    public abstract class BaseSlotPopupView<T> : BaseSlotView<T>, ISlotPopupView
    {
        private readonly Game _game;
        protected Node _view;
        private Node _back;
        
        public abstract string PopupId { get; }

        public event Action Closed = () => {};
        public event Action Closing = () => {};
        public event Action Showing = () => {};
        public event Action Showed = () => {};
        public Node View => _view;


        public BaseSlotPopupView(Node parent, Node view) : base(parent)
        {
            _game = view?.Game;
            _view = view;
        }

        public virtual Task Display()
        {
            var task = new TaskCompletionSource<object>();
            Showing();
            // A draw order of 1000 is meant to keep the popup above sibling nodes with lower draw
            // orders in the container.
            _view.DrawOrder = 1000;
            _viewContainer.AddChild(_view);
            Showed();
            
            // The handler is declared as null first so the lambda can refer to itself and
            // unsubscribe after the first Closed event. Repeated displays therefore don't pile up
            // handlers.
            Action setTascResult = null;
            setTascResult = () =>
            {
                task.TrySetResult(null);
                Closed -= setTascResult;
            };
            Closed += setTascResult;
            
            return task.Task;
        }
        
        public virtual void Close()
        {
            Closing();
            // The node is removed through the game's context marshaller rather than directly.
            ContextMarshaller.Marshal(_game, () => _viewContainer.RemoveChild(_view));
            Closed();
        }

        public bool IsShowing()
        {
            return _viewContainer.Children != null && _viewContainer.Children.Contains(_view);
        }

        public void SetBack(Node node)
        {
            // Any previous background is removed first, so only one background node is a child at
            // a time.
            if (_back != null)
            {
                _view.RemoveChild(_back);
            }
            
            _back = node;
            // A draw order of -1 places the background beneath the popup's other children.
            _back.DrawOrder = -1;
            _view.AddChild(_back);
        }
        
        public void PostEvent<T>(ParamEvent<T> e)
        {
            _view.StateMachine.SendEvent(e);
        }
        
        public void RestartStateMachine()
        {
            _view.RestartStateMachine();
        }
    }
}
