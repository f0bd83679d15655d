/*
 * Turns a node into an IResourceEntityListener by adding an event filter to the node's
 * EventFilters. Each ParamEvent<string> the filter sees has its parameter forwarded to
 * EventProcessed subscribers; other event types are ignored.
 */
using System;
using MinigameEngine.Resources;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;

namespace Solrivex.Machines.Bonus.Wrappers
{
    public class NodeListenerWrapper : NodeWrapper, IResourceEntityListener
    {
        public NodeListenerWrapper(Node listener)
            : base(listener)
        {
            listener.EventFilters.Add(new StateMachineEventFilter(OnparamEvent));
        }

        /// <summary>
        /// Starting from an empty handler lets OnparamEvent invoke the delegate without a null
        /// check, even when nothing is subscribed.
        /// </summary>
        private event Action<String> PrivateProcessed = param => { };

        public event Action<String> EventProcessed
        {
            add => PrivateProcessed += value;
            remove => PrivateProcessed -= value;
        }

        private void OnparamEvent(string e)
        {
            PrivateProcessed(e);
        }

        class StateMachineEventFilter : IEventFilter
        {
            private readonly Action<string> _callbackAction;

            public StateMachineEventFilter(Action<string> callbackAction)
            {
                _callbackAction = callbackAction;
            }

            public bool FilterEvent(IEventListener listener, Event e)
            {
                // Only events carrying a string parameter are forwarded; the filter returns false
                // for those and for all others alike.
                if (!(e is ParamEvent<string>)) return false;

                ParamEvent<string> paramEvent = (ParamEvent<string>) e;
                _callbackAction(paramEvent.Param);
                return false;
            }
        }
    }
}
