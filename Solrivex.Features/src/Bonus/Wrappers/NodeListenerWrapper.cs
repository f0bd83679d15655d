/*
 * Forwards string parameter events arriving at a node to subscribers of EventProcessed. The
 * constructor adds a filter to the node's EventFilters, and the filter passes each
 * ParamEvent<string> parameter into a private event. StateMachineWrapper.SendEvent sends that same
 * event type.
 */
using System;
using MinigameEngine.Resources;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Features.Bonus.Wrappers
{
    /// <summary>
    /// Node listener wrapper - implements self operation with node
    /// </summary>
    public class NodeListenerWrapper : NodeWrapper, IResourceEntityListener
    {
        /// <summary>
        /// Starts with a no-op handler, so raising the event needs no null check.
        /// </summary>
        private event Action<string> PrivateProcessed = (a) => { };

        /// <inheritdoc />
        public NodeListenerWrapper(Node listener) : base(listener)
        {
            // Each wrapper adds its own filter, so wrapping the same node twice adds two filters
            // and each event is reported twice.
            listener.EventFilters.Add(new StateMachineEventFilter(OnparamEvent));
        }

        private void OnparamEvent(string e)
        {
            PrivateProcessed(e);
        }

        /// <inheritdoc />
        public event Action<string> EventProcessed
        {
            add => PrivateProcessed += value;
            remove => PrivateProcessed -= value;
        }

        /// <summary>
        /// InternalEvent filter - create event filter class
        /// </summary>
        private class StateMachineEventFilter : IEventFilter
        {
            private readonly Action<string> _callbackAction;

            /// <inheritdoc />
            public StateMachineEventFilter(Action<string> callbackAction)
            {
                _callbackAction = callbackAction;
            }
            /// <summary>
            /// Filters the event.
            /// </summary>
            /// <param name="listener">The listener.</param>
            /// <param name="e">The e.</param>
            public bool FilterEvent(IEventListener listener, Event e)
            {
                // Other event types are ignored. The filter returns false whether or not it
                // forwards the parameter.
                if (!(e is ParamEvent<string>)) return false;
                var stringEvent = (ParamEvent<string>)e;
                _callbackAction(stringEvent.Param);
                return false;
            }
        }
    }
}
