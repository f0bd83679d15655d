/*
 * Base view that keeps its parent container and a controller that the controller's own constructor
 * assigns through InitController. Reading Controller before that assignment throws.
 */
using System;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.Common
{
    public abstract class BaseSlotView<T> : ISlotVIew
    {
        private T _controller;
        protected Node _viewContainer;
        public T Controller
        {
            get
            {
                if (_controller == null) throw new Exception("Pleaase register controller");

                return _controller;
            }
        }
        
        protected BaseSlotView(Node parent) => _viewContainer = parent;
        
        /// <summary>
        /// The cast throws if the supplied controller is not of type T.
        /// </summary>
        public virtual void InitController(ISlotController controller) => _controller = (T)controller;
        
        public virtual void Dispose(){}
    }
}
