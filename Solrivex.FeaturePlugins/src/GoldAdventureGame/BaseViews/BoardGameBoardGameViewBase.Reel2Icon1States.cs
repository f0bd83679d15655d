/*
 * Sends fixed string events to the state machines of the scene nodes held in the _reel_2icon_*
 * fields, through public methods named after the node and the event. Each plain method logs the
 * event, then passes Pulse.ContextMarshaller.MarshalAsync a delegate that builds a new
 * ParamEvent<string> and calls StateMachine.SendEvent, with Game as the context. Each _Sync method
 * does the same through ContextMarshaller.Marshal, or, when its marshal argument is false, calls
 * SendEvent directly on the calling thread without logging. No state is kept here: the methods
 * only read Game and the node fields, and the delegates read those fields when they run.
 */
using Solrivex.Features;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{
    public partial class BoardGameBoardGameViewBase : Node
    {
        /// <summary>
        /// Sends icon_wild_5 to the _reel_2icon_1_4 state machine. Because marshal defaults to
        /// true, a call with no argument takes the logged path through ContextMarshaller.Marshal on
        /// the Game context.
        /// </summary>
        public void reel_2icon_1_4_icon_wild_5_Sync(bool marshal = true)
        {
            // Only the marshalled branch writes a log line. With marshal false, the else branch
            // calls SendEvent on whatever thread the caller is on, and nothing is logged.
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_1_4 icon_wild_5");
                // The lambda reads _reel_2icon_1_4 when the marshaller runs it, not when this
                // method is called. The node held by the field at that moment is the one that
                // receives the event.
                Pulse.ContextMarshaller.Marshal(Game, () => _reel_2icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
            }
            else
                _reel_2icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
        }

        /// <summary>
        /// Plain form of the icon_wild_2 pair. It logs, hands the send to MarshalAsync and returns
        /// without calling SendEvent itself, so the state machine sees the event only once the
        /// marshaller runs the delegate.
        /// </summary>
        public void reel_2icon_1_4_icon_wild_2()
        {
            Log.Info("Sending event reel_2icon_1_4 icon_wild_2");
            // A new ParamEvent<string> is built inside the delegate, so each call delivers its own
            // instance. Two calls in a row hand two separate icon_wild_2 events to the marshaller.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }

        /// <summary>
        /// Example: reel_2icon_1_4_icon_wild_2_Sync() logs "Sending event reel_2icon_1_4
        /// icon_wild_2" and goes through Marshal. reel_2icon_1_4_icon_wild_2_Sync(false) skips both
        /// the log and the marshaller and calls SendEvent directly.
        /// </summary>
        public void reel_2icon_1_4_icon_wild_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                // The log text repeats the node name and the event literal by hand. If the string
                // in the SendEvent calls changes and this message does not, the log names an event
                // that was not sent.
                Log.Info("Sending event reel_2icon_1_4 icon_wild_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _reel_2icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
            }
            else
                _reel_2icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
        }

        /// <summary>
        /// Same shape as the icon_wild_2 pair, with the event literal icon_wild_3. The log string,
        /// the async send and both branches of the _Sync form each carry their own copy of that
        /// literal.
        /// </summary>
        public void reel_2icon_1_4_icon_wild_3()
        {
            Log.Info("Sending event reel_2icon_1_4 icon_wild_3");
            // The event name is the only payload of the ParamEvent<string>. This method passes
            // nothing else that the state machine could use to tell one call from another.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
        }

        public void reel_2icon_1_4_icon_wild_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                // The log line is written before Marshal is called, so it appears even if the send
                // inside the delegate later throws.
                Log.Info("Sending event reel_2icon_1_4 icon_wild_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _reel_2icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
            }
            else
                _reel_2icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
        }

        /// <summary>
        /// icon_empty goes to the same node as the wild events above. How the node reacts depends
        /// on its state machine, not on anything in this method.
        /// </summary>
        public void reel_2icon_1_4_icon_empty()
        {
            Log.Info("Sending event reel_2icon_1_4 icon_empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
        }

        /// <summary>
        /// With marshal false, SendEvent runs inside this method, so any exception it throws
        /// reaches this caller directly. On the marshalled path, where an exception surfaces
        /// depends on ContextMarshaller.Marshal.
        /// </summary>
        public void reel_2icon_1_4_icon_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_1_4 icon_empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _reel_2icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
            }
            else
                _reel_2icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
        }

        /// <summary>
        /// The _reel_2icon_1_3 methods follow the same event order as those for _reel_2icon_1_4:
        /// icon_wild, icon_wild_4, icon_wild_5, icon_wild_2, icon_wild_3, icon_empty. Each event
        /// has a plain and a _Sync form.
        /// </summary>
        public void reel_2icon_1_3_icon_wild()
        {
            Log.Info("Sending event reel_2icon_1_3 icon_wild");
            // Game is the marshalling context for every send in this file, so all the nodes here
            // are driven through the same context object.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
        }

        /// <summary>
        /// Passing marshal explicitly is the only way to reach the unlogged direct send. Callers
        /// that omit the argument always get the log line and the Marshal call.
        /// </summary>
        public void reel_2icon_1_3_icon_wild_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_1_3 icon_wild");
                Pulse.ContextMarshaller.Marshal(Game, () => _reel_2icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
            }
            else
                _reel_2icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
        }

        public void reel_2icon_1_3_icon_wild_4()
        {
            Log.Info("Sending event reel_2icon_1_3 icon_wild_4");
            // Nothing is returned from the plain form, so a caller cannot wait for or observe the
            // delivery of icon_wild_4.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }

        public void reel_2icon_1_3_icon_wild_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_1_3 icon_wild_4");
                Pulse.ContextMarshaller.Marshal(Game, () => _reel_2icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
            }
            else
                _reel_2icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
        }

        /// <summary>
        /// icon_wild_5 on _reel_2icon_1_3 mirrors the _reel_2icon_1_4 version at the top; only the
        /// field and the node name in the log text differ.
        /// </summary>
        public void reel_2icon_1_3_icon_wild_5()
        {
            Log.Info("Sending event reel_2icon_1_3 icon_wild_5");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }

        public void reel_2icon_1_3_icon_wild_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_1_3 icon_wild_5");
                // The lambda captures this, not the node, so reassigning _reel_2icon_1_3 before
                // the marshaller runs the delegate redirects the event to the new node.
                Pulse.ContextMarshaller.Marshal(Game, () => _reel_2icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
            }
            else
                _reel_2icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
        }

        public void reel_2icon_1_3_icon_wild_2()
        {
            Log.Info("Sending event reel_2icon_1_3 icon_wild_2");
            // If _reel_2icon_1_3 is null when the delegate runs, reading StateMachine throws
            // NullReferenceException inside the delegate. That happens wherever ContextMarshaller
            // executes it, not necessarily in this method.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }

        public void reel_2icon_1_3_icon_wild_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_1_3 icon_wild_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _reel_2icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
            }
            else
                _reel_2icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
        }

        public void reel_2icon_1_3_icon_wild_3()
        {
            Log.Info("Sending event reel_2icon_1_3 icon_wild_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
        }

        /// <summary>
        /// Trace with marshal true: the log reads "Sending event reel_2icon_1_3 icon_wild_3", then
        /// Marshal runs the delegate, which builds ParamEvent&lt;string&gt;("icon_wild_3") and
        /// passes it to SendEvent.
        /// </summary>
        public void reel_2icon_1_3_icon_wild_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_1_3 icon_wild_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _reel_2icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
            }
            else
                _reel_2icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
        }

        public void reel_2icon_1_3_icon_empty()
        {
            Log.Info("Sending event reel_2icon_1_3 icon_empty");
            // The async counterpart of the icon_empty _Sync method below. It always logs, because
            // it has no unmarshalled branch.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
        }

        public void reel_2icon_1_3_icon_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_1_3 icon_empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _reel_2icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
            }
            else
                _reel_2icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
        }

        /// <summary>
        /// Start of the _reel_2icon_1_2 block, with the same six events in the same order. Adding a
        /// new event for a node means adding both a plain and a _Sync method with matching literals
        /// in every place.
        /// </summary>
        public void reel_2icon_1_2_icon_wild()
        {
            Log.Info("Sending event reel_2icon_1_2 icon_wild");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
        }

        public void reel_2icon_1_2_icon_wild_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_1_2 icon_wild");
                // Marshal receives the same Game context and an equivalent delegate as the plain
                // method's MarshalAsync call. The only difference between the two paths here is
                // which marshaller method is used.
                Pulse.ContextMarshaller.Marshal(Game, () => _reel_2icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
            }
            else
                _reel_2icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
        }

        public void reel_2icon_1_2_icon_wild_4()
        {
            Log.Info("Sending event reel_2icon_1_2 icon_wild_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }

        /// <summary>
        /// Example: reel_2icon_1_2_icon_wild_4_Sync(true) logs "Sending event reel_2icon_1_2
        /// icon_wild_4" before marshalling. The false branch sends the same event with no log
        /// entry.
        /// </summary>
        public void reel_2icon_1_2_icon_wild_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_1_2 icon_wild_4");
                Pulse.ContextMarshaller.Marshal(Game, () => _reel_2icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
            }
            else
                _reel_2icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
        }

        public void reel_2icon_1_2_icon_wild_5()
        {
            Log.Info("Sending event reel_2icon_1_2 icon_wild_5");
            // Each method targets exactly one node field. Sending icon_wild_5 to several nodes
            // takes one call per node, and each call logs and marshals separately.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }

        public void reel_2icon_1_2_icon_wild_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_1_2 icon_wild_5");
                Pulse.ContextMarshaller.Marshal(Game, () => _reel_2icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
            }
            else
                _reel_2icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
        }

        public void reel_2icon_1_2_icon_wild_2()
        {
            Log.Info("Sending event reel_2icon_1_2 icon_wild_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }

        public void reel_2icon_1_2_icon_wild_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_1_2 icon_wild_2");
                // The delegate is allocated on every call, even though its event literal is
                // constant. Each send therefore creates a closure and a new ParamEvent<string>
                // object.
                Pulse.ContextMarshaller.Marshal(Game, () => _reel_2icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
            }
            else
                _reel_2icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
        }

        public void reel_2icon_1_2_icon_wild_3()
        {
            Log.Info("Sending event reel_2icon_1_2 icon_wild_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
        }

        public void reel_2icon_1_2_icon_wild_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_1_2 icon_wild_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _reel_2icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
            }
            else
                _reel_2icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
        }

        public void reel_2icon_1_2_icon_empty()
        {
            Log.Info("Sending event reel_2icon_1_2 icon_empty");
            // icon_empty for _reel_2icon_1_2 is queued through MarshalAsync like the wild events.
            // Its effect on the node depends entirely on the node's state machine.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
        }

        public void reel_2icon_1_2_icon_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_1_2 icon_empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _reel_2icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
            }
            else
                _reel_2icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
        }

        /// <summary>
        /// Start of the _reel_2icon_1_1 block, again in the order icon_wild, icon_wild_4,
        /// icon_wild_5, icon_wild_2, icon_wild_3, icon_empty.
        /// </summary>
        public void reel_2icon_1_1_icon_wild()
        {
            Log.Info("Sending event reel_2icon_1_1 icon_wild");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
        }

        public void reel_2icon_1_1_icon_wild_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_1_1 icon_wild");
                // Because the log call sits outside the delegate, the log entry records when the
                // send was requested, not when the marshaller delivered it.
                Pulse.ContextMarshaller.Marshal(Game, () => _reel_2icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
            }
            else
                _reel_2icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
        }

        public void reel_2icon_1_1_icon_wild_4()
        {
            Log.Info("Sending event reel_2icon_1_1 icon_wild_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }

        public void reel_2icon_1_1_icon_wild_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_1_1 icon_wild_4");
                // Direct and marshalled sends reach the same StateMachine.SendEvent method. Only
                // the thread and timing of the call differ between the branches.
                Pulse.ContextMarshaller.Marshal(Game, () => _reel_2icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
            }
            else
                _reel_2icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
        }

        public void reel_2icon_1_1_icon_wild_5()
        {
            Log.Info("Sending event reel_2icon_1_1 icon_wild_5");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }

        public void reel_2icon_1_1_icon_wild_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_1_1 icon_wild_5");
                Pulse.ContextMarshaller.Marshal(Game, () => _reel_2icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
            }
            else
                _reel_2icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
        }

        public void reel_2icon_1_1_icon_wild_2()
        {
            Log.Info("Sending event reel_2icon_1_1 icon_wild_2");
            // Trace: the log reads "Sending event reel_2icon_1_1 icon_wild_2", MarshalAsync
            // receives Game and the delegate, and the method returns before that delegate
            // necessarily runs.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }

        public void reel_2icon_1_1_icon_wild_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_1_1 icon_wild_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _reel_2icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
            }
            else
                _reel_2icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
        }

        public void reel_2icon_1_1_icon_wild_3()
        {
            Log.Info("Sending event reel_2icon_1_1 icon_wild_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
        }

        public void reel_2icon_1_1_icon_wild_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_1_1 icon_wild_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _reel_2icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
            }
            else
                _reel_2icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
        }

        public void reel_2icon_1_1_icon_empty()
        {
            Log.Info("Sending event reel_2icon_1_1 icon_empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
        }

        /// <summary>
        /// With marshal false, this is the one place in the icon_empty pair for _reel_2icon_1_1
        /// where the event reaches the state machine without a log line.
        /// </summary>
        public void reel_2icon_1_1_icon_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_1_1 icon_empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _reel_2icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
            }
            else
                _reel_2icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
        }

        /// <summary>
        /// The _reel_2icon_1_0 block uses the same event order and literals as the blocks above,
        /// with _reel_2icon_1_0 as the target field.
        /// </summary>
        public void reel_2icon_1_0_icon_wild()
        {
            Log.Info("Sending event reel_2icon_1_0 icon_wild");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
        }

        public void reel_2icon_1_0_icon_wild_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_1_0 icon_wild");
                Pulse.ContextMarshaller.Marshal(Game, () => _reel_2icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
            }
            else
                _reel_2icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
        }

        public void reel_2icon_1_0_icon_wild_4()
        {
            Log.Info("Sending event reel_2icon_1_0 icon_wild_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }

        public void reel_2icon_1_0_icon_wild_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_1_0 icon_wild_4");
                // The node name in the log string must be edited along with the field name. The
                // compiler checks the field but not the text inside the string.
                Pulse.ContextMarshaller.Marshal(Game, () => _reel_2icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
            }
            else
                _reel_2icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
        }

        public void reel_2icon_1_0_icon_wild_5()
        {
            Log.Info("Sending event reel_2icon_1_0 icon_wild_5");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }

        public void reel_2icon_1_0_icon_wild_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_1_0 icon_wild_5");
                Pulse.ContextMarshaller.Marshal(Game, () => _reel_2icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
            }
            else
                _reel_2icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
        }

        public void reel_2icon_1_0_icon_wild_2()
        {
            Log.Info("Sending event reel_2icon_1_0 icon_wild_2");
            // The delegate passed to MarshalAsync takes no arguments and returns nothing. Its only
            // effect is the SendEvent call on _reel_2icon_1_0.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }

        public void reel_2icon_1_0_icon_wild_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_1_0 icon_wild_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _reel_2icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
            }
            else
                _reel_2icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
        }

        public void reel_2icon_1_0_icon_wild_3()
        {
            Log.Info("Sending event reel_2icon_1_0 icon_wild_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
        }

        public void reel_2icon_1_0_icon_wild_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_1_0 icon_wild_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _reel_2icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
            }
            else
                _reel_2icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
        }

        public void reel_2icon_1_0_icon_empty()
        {
            Log.Info("Sending event reel_2icon_1_0 icon_empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
        }

        /// <summary>
        /// Example: reel_2icon_1_0_icon_empty_Sync() logs "Sending event reel_2icon_1_0 icon_empty"
        /// and marshals. reel_2icon_1_0_icon_empty_Sync(false) sends icon_empty immediately without
        /// logging.
        /// </summary>
        public void reel_2icon_1_0_icon_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_1_0 icon_empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _reel_2icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
            }
            else
                _reel_2icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
        }

        /// <summary>
        /// Start of the _reel_2icon_0_4 block, which targets a different node group from the
        /// _reel_2icon_1_* fields above but uses the same event literals and the same pattern.
        /// </summary>
        public void reel_2icon_0_4_icon_wild()
        {
            Log.Info("Sending event reel_2icon_0_4 icon_wild");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
        }

        public void reel_2icon_0_4_icon_wild_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_0_4 icon_wild");
                Pulse.ContextMarshaller.Marshal(Game, () => _reel_2icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
            }
            else
                _reel_2icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
        }

        public void reel_2icon_0_4_icon_wild_4()
        {
            Log.Info("Sending event reel_2icon_0_4 icon_wild_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }

        public void reel_2icon_0_4_icon_wild_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_0_4 icon_wild_4");
                // Marshal gets Game as the context here too, so sends to _reel_2icon_0_4 go
                // through the same context object as those to the _reel_2icon_1_* nodes.
                Pulse.ContextMarshaller.Marshal(Game, () => _reel_2icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
            }
            else
                _reel_2icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
        }

        public void reel_2icon_0_4_icon_wild_5()
        {
            Log.Info("Sending event reel_2icon_0_4 icon_wild_5");
            // The plain form builds the event inside the delegate, so the ParamEvent<string>
            // object exists only once the marshaller runs it.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }

        public void reel_2icon_0_4_icon_wild_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_0_4 icon_wild_5");
                Pulse.ContextMarshaller.Marshal(Game, () => _reel_2icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
            }
            else
                _reel_2icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
        }

        public void reel_2icon_0_4_icon_wild_2()
        {
            Log.Info("Sending event reel_2icon_0_4 icon_wild_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }

        /// <summary>
        /// The last method of this part, the _Sync form of icon_wild_2 for _reel_2icon_0_4. Like
        /// the others, it logs and marshals by default and sends directly, without a log line, when
        /// marshal is false.
        /// </summary>
        public void reel_2icon_0_4_icon_wild_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_0_4 icon_wild_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _reel_2icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
            }
            else
                _reel_2icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
        }
    }
}
