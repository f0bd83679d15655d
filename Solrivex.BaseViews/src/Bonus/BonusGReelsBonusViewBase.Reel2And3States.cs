/*
 * Forwards named string events to the state machines of the bonus view's reel nodes and their
 * per-item state nodes. Each target and event pair gets a plain method and a _Sync method. The
 * plain method logs, then hands the send to ContextMarshaller.MarshalAsync with Game. In the _Sync
 * method, the marshal flag chooses between ContextMarshaller.Marshal with Game and a direct
 * SendEvent on the caller's thread. Every send wraps a fixed event name in a new
 * ParamEvent<string>: text2 or text_1 for item state nodes, and reel_spin or reel_stop for reel
 * nodes. Nothing here keeps state or enforces a call order, so the receiving state machine decides
 * what each event does in its current state.
 */
using Pulse;
using Solrivex.Common;
using Pulse.Scene;
using Pulse.Components;
using Pulse.Events;
using Pulse.Input;
using MetroLog;

namespace Solrivex.BaseViews.Bonus
{
    public partial class BonusGReelsBonusViewBase : Node
    {

        /// <summary>
        /// Sends text2 to the state machine of _reel_3ItemStates_0. With marshal true, which is the
        /// default, the send goes through ContextMarshaller.Marshal with Game. With false, it is
        /// made straight on the calling thread.
        /// </summary>
        public void Reel_3ItemStates_0_text2_Sync(bool marshal = true)
        {
            // Only the marshalled branch writes a log line. Callers that pass false leave no
            // record of the event in the log.
            if (marshal)
            {
                Log.Info("Sending event Reel_3ItemStates_0 text2");
                // The lambda reads _reel_3ItemStates_0 when it runs, not when this method is
                // called. If the field is reassigned in between, the newer node gets the event.
                ContextMarshaller.Marshal(Game, () => _reel_3ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text2")));
            }
            else
            {
                // Direct path: SendEvent runs before this method returns, on whichever thread
                // called it, with no marshalling through Game.
                _reel_3ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text2"));
            }
        }

        /// <summary>
        /// Queues text_1 for _reel_3ItemStates_0 through ContextMarshaller.MarshalAsync. The method
        /// is void and takes no callback, so the caller learns nothing about the outcome of the
        /// send.
        /// </summary>
        public void Reel_3ItemStates_0_text_1()
        {
            Log.Info("Sending event Reel_3ItemStates_0 text_1");
            // The ParamEvent<string> is built inside the lambda, so each call creates and sends
            // its own event object carrying the name text_1.
            ContextMarshaller.MarshalAsync(Game, () => _reel_3ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
        }

        /// <summary>
        /// The _Sync counterpart of the method above, with the same target and event name; the
        /// marshal flag picks the route.
        /// </summary>
        public void Reel_3ItemStates_0_text_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                // This log text is identical to the plain variant's, so the log alone cannot tell
                // which of the two methods sent the event.
                Log.Info("Sending event Reel_3ItemStates_0 text_1");
                ContextMarshaller.Marshal(Game, () => _reel_3ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
            }
            else
            {
                // The unmarshalled send skips both Game and logging. Any threading rule the state
                // machine has must be met by the caller.
                _reel_3ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
            }
        }
	
        /// <summary>
        /// The same pattern for _reel_3ItemStates_1: log first, then pass the text2 send to
        /// MarshalAsync with Game as the context argument.
        /// </summary>
        public void Reel_3ItemStates_1_text2()
        {
            Log.Info("Sending event Reel_3ItemStates_1 text2");
            ContextMarshaller.MarshalAsync(Game, () => _reel_3ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text2")));
        }

        /// <summary>
        /// The _Sync form for _reel_3ItemStates_1 and text2. Calling it with no argument takes the
        /// marshalled route, because marshal defaults to true.
        /// </summary>
        public void Reel_3ItemStates_1_text2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Reel_3ItemStates_1 text2");
                ContextMarshaller.Marshal(Game, () => _reel_3ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text2")));
            }
            else
            {
                // Nothing here checks which thread this runs on before touching the state machine
                // directly.
                _reel_3ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text2"));
            }
        }

        /// <summary>
        /// Queues text_1 for _reel_3ItemStates_1. Each item node has two event names, text2 and
        /// text_1, and each name gets its own plain and _Sync method.
        /// </summary>
        public void Reel_3ItemStates_1_text_1()
        {
            Log.Info("Sending event Reel_3ItemStates_1 text_1");
            ContextMarshaller.MarshalAsync(Game, () => _reel_3ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
        }

        /// <summary>
        /// Calling both this method and the plain variant sends text_1 twice. The state machine
        /// receives each call as a separate event.
        /// </summary>
        public void Reel_3ItemStates_1_text_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Reel_3ItemStates_1 text_1");
                ContextMarshaller.Marshal(Game, () => _reel_3ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
            }
            else
            {
                // The direct send for _reel_3ItemStates_1 takes effect before the method returns.
                _reel_3ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
            }
        }
	
        /// <summary>
        /// The plain text2 send for _reel_3ItemStates_2, queued through MarshalAsync after the log
        /// line.
        /// </summary>
        public void Reel_3ItemStates_2_text2()
        {
            Log.Info("Sending event Reel_3ItemStates_2 text2");
            ContextMarshaller.MarshalAsync(Game, () => _reel_3ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text2")));
        }

        /// <summary>
        /// The _Sync text2 send for _reel_3ItemStates_2. The boolean flag is the only input, and
        /// the event name is fixed in the code.
        /// </summary>
        public void Reel_3ItemStates_2_text2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Reel_3ItemStates_2 text2");
                ContextMarshaller.Marshal(Game, () => _reel_3ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text2")));
            }
            else
            {
                // A direct call with no log line, unlike both marshalled paths for this node.
                _reel_3ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text2"));
            }
        }

        /// <summary>
        /// Queues text_1 for _reel_3ItemStates_2. The lambda captures this instance rather than a
        /// copy of the field's current value.
        /// </summary>
        public void Reel_3ItemStates_2_text_1()
        {
            Log.Info("Sending event Reel_3ItemStates_2 text_1");
            ContextMarshaller.MarshalAsync(Game, () => _reel_3ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
        }

        /// <summary>
        /// The _Sync text_1 send for _reel_3ItemStates_2; the marshalled and direct branches send
        /// the same event name.
        /// </summary>
        public void Reel_3ItemStates_2_text_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Reel_3ItemStates_2 text_1");
                ContextMarshaller.Marshal(Game, () => _reel_3ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
            }
            else
            {
                // Runs on the caller's thread; use this branch only where the caller already
                // stands in the context Game would provide.
                _reel_3ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
            }
        }
	
        /// <summary>
        /// Methods for _reel_3ItemStates_4 come after index 2 and before indices 5 and 3. Their
        /// position in the class has no effect on behaviour.
        /// </summary>
        public void Reel_3ItemStates_4_text2()
        {
            Log.Info("Sending event Reel_3ItemStates_4 text2");
            ContextMarshaller.MarshalAsync(Game, () => _reel_3ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text2")));
        }

        /// <summary>
        /// The _Sync text2 send for _reel_3ItemStates_4. With marshal true it logs and calls
        /// ContextMarshaller.Marshal; otherwise it calls SendEvent directly.
        /// </summary>
        public void Reel_3ItemStates_4_text2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Reel_3ItemStates_4 text2");
                ContextMarshaller.Marshal(Game, () => _reel_3ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text2")));
            }
            else
            {
                _reel_3ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text2"));
            }
        }

        /// <summary>
        /// Queues text_1 for _reel_3ItemStates_4 and returns at once, without waiting for the
        /// lambda.
        /// </summary>
        public void Reel_3ItemStates_4_text_1()
        {
            Log.Info("Sending event Reel_3ItemStates_4 text_1");
            ContextMarshaller.MarshalAsync(Game, () => _reel_3ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
        }

        /// <summary>
        /// The _Sync text_1 send for _reel_3ItemStates_4, with the same branch layout as every
        /// other _Sync method here.
        /// </summary>
        public void Reel_3ItemStates_4_text_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Reel_3ItemStates_4 text_1");
                ContextMarshaller.Marshal(Game, () => _reel_3ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
            }
            else
            {
                _reel_3ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
            }
        }
	
        /// <summary>
        /// The plain text2 send for _reel_3ItemStates_5 through MarshalAsync.
        /// </summary>
        public void Reel_3ItemStates_5_text2()
        {
            Log.Info("Sending event Reel_3ItemStates_5 text2");
            ContextMarshaller.MarshalAsync(Game, () => _reel_3ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text2")));
        }

        /// <summary>
        /// The _Sync text2 send for _reel_3ItemStates_5. Passing false trades the marshalling and
        /// the log line for an immediate direct call.
        /// </summary>
        public void Reel_3ItemStates_5_text2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Reel_3ItemStates_5 text2");
                ContextMarshaller.Marshal(Game, () => _reel_3ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text2")));
            }
            else
            {
                _reel_3ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text2"));
            }
        }

        /// <summary>
        /// Queues text_1 for _reel_3ItemStates_5.
        /// </summary>
        public void Reel_3ItemStates_5_text_1()
        {
            Log.Info("Sending event Reel_3ItemStates_5 text_1");
            ContextMarshaller.MarshalAsync(Game, () => _reel_3ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
        }

        /// <summary>
        /// The _Sync text_1 send for _reel_3ItemStates_5.
        /// </summary>
        public void Reel_3ItemStates_5_text_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Reel_3ItemStates_5 text_1");
                ContextMarshaller.Marshal(Game, () => _reel_3ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
            }
            else
            {
                // Direct send; no ParamEvent is created unless this branch or the marshalled
                // lambda actually runs.
                _reel_3ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
            }
        }
	
        /// <summary>
        /// The _reel_3ItemStates_3 methods come after index 5 in this class but behave exactly like
        /// those for the other indices.
        /// </summary>
        public void Reel_3ItemStates_3_text2()
        {
            Log.Info("Sending event Reel_3ItemStates_3 text2");
            ContextMarshaller.MarshalAsync(Game, () => _reel_3ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text2")));
        }

        /// <summary>
        /// The _Sync text2 send for _reel_3ItemStates_3.
        /// </summary>
        public void Reel_3ItemStates_3_text2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Reel_3ItemStates_3 text2");
                ContextMarshaller.Marshal(Game, () => _reel_3ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text2")));
            }
            else
            {
                _reel_3ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text2"));
            }
        }

        /// <summary>
        /// Queues text_1 for _reel_3ItemStates_3 through MarshalAsync.
        /// </summary>
        public void Reel_3ItemStates_3_text_1()
        {
            Log.Info("Sending event Reel_3ItemStates_3 text_1");
            ContextMarshaller.MarshalAsync(Game, () => _reel_3ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
        }

        /// <summary>
        /// The _Sync text_1 send for _reel_3ItemStates_3.
        /// </summary>
        public void Reel_3ItemStates_3_text_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Reel_3ItemStates_3 text_1");
                ContextMarshaller.Marshal(Game, () => _reel_3ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
            }
            else
            {
                _reel_3ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
            }
        }
	
        /// <summary>
        /// _reel_3ItemStates_6 is the highest index handled for this set; its methods repeat the
        /// text2 and text_1 pattern.
        /// </summary>
        public void Reel_3ItemStates_6_text2()
        {
            Log.Info("Sending event Reel_3ItemStates_6 text2");
            ContextMarshaller.MarshalAsync(Game, () => _reel_3ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text2")));
        }

        /// <summary>
        /// The _Sync text2 send for _reel_3ItemStates_6.
        /// </summary>
        public void Reel_3ItemStates_6_text2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Reel_3ItemStates_6 text2");
                ContextMarshaller.Marshal(Game, () => _reel_3ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text2")));
            }
            else
            {
                _reel_3ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text2"));
            }
        }

        /// <summary>
        /// Queues text_1 for _reel_3ItemStates_6.
        /// </summary>
        public void Reel_3ItemStates_6_text_1()
        {
            Log.Info("Sending event Reel_3ItemStates_6 text_1");
            ContextMarshaller.MarshalAsync(Game, () => _reel_3ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
        }

        /// <summary>
        /// The _Sync text_1 send for _reel_3ItemStates_6, the last item-node method before the
        /// reel-level methods.
        /// </summary>
        public void Reel_3ItemStates_6_text_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Reel_3ItemStates_6 text_1");
                ContextMarshaller.Marshal(Game, () => _reel_3ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
            }
            else
            {
                _reel_3ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
            }
        }
	
        /// <summary>
        /// Sends reel_spin to the _reel_2 node's own state machine, not to one of its item nodes.
        /// The send is queued through MarshalAsync.
        /// </summary>
        public void Reel_2_reel_spin()
        {
            Log.Info("Sending event Reel_2 reel_spin");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2.StateMachine.SendEvent(new ParamEvent<string>("reel_spin")));
        }

        /// <summary>
        /// The _Sync form of reel_spin for _reel_2. With marshal false, SendEvent runs inside this
        /// call, so any transition it triggers has already been handled when the method returns.
        /// </summary>
        public void Reel_2_reel_spin_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Reel_2 reel_spin");
                ContextMarshaller.Marshal(Game, () => _reel_2.StateMachine.SendEvent(new ParamEvent<string>("reel_spin")));
            }
            else
            {
                // Direct reel_spin send with no log line.
                _reel_2.StateMachine.SendEvent(new ParamEvent<string>("reel_spin"));
            }
        }

        /// <summary>
        /// Queues reel_stop for _reel_2. Nothing here checks that a reel_spin came first; a stop
        /// sent in any state goes to the state machine as it is.
        /// </summary>
        public void Reel_2_reel_stop()
        {
            Log.Info("Sending event Reel_2 reel_stop");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2.StateMachine.SendEvent(new ParamEvent<string>("reel_stop")));
        }

        /// <summary>
        /// The _Sync form of reel_stop for _reel_2. A spin and a stop sent with marshal false from
        /// one thread arrive in call order.
        /// </summary>
        public void Reel_2_reel_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Reel_2 reel_stop");
                ContextMarshaller.Marshal(Game, () => _reel_2.StateMachine.SendEvent(new ParamEvent<string>("reel_stop")));
            }
            else
            {
                _reel_2.StateMachine.SendEvent(new ParamEvent<string>("reel_stop"));
            }
        }
	
        /// <summary>
        /// The per-item methods for _reel_2ItemStates_0 through _reel_2ItemStates_6 mirror the set
        /// above, with text2 and text_1 in plain and _Sync forms.
        /// </summary>
        public void Reel_2ItemStates_0_text2()
        {
            Log.Info("Sending event Reel_2ItemStates_0 text2");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text2")));
        }

        /// <summary>
        /// The _Sync text2 send for _reel_2ItemStates_0.
        /// </summary>
        public void Reel_2ItemStates_0_text2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Reel_2ItemStates_0 text2");
                ContextMarshaller.Marshal(Game, () => _reel_2ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text2")));
            }
            else
            {
                _reel_2ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text2"));
            }
        }

        /// <summary>
        /// Queues text_1 for _reel_2ItemStates_0.
        /// </summary>
        public void Reel_2ItemStates_0_text_1()
        {
            Log.Info("Sending event Reel_2ItemStates_0 text_1");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
        }

        /// <summary>
        /// The _Sync text_1 send for _reel_2ItemStates_0.
        /// </summary>
        public void Reel_2ItemStates_0_text_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Reel_2ItemStates_0 text_1");
                ContextMarshaller.Marshal(Game, () => _reel_2ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
            }
            else
            {
                _reel_2ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
            }
        }
	
        /// <summary>
        /// The plain text2 send for _reel_2ItemStates_1.
        /// </summary>
        public void Reel_2ItemStates_1_text2()
        {
            Log.Info("Sending event Reel_2ItemStates_1 text2");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text2")));
        }

        /// <summary>
        /// The _Sync text2 send for _reel_2ItemStates_1.
        /// </summary>
        public void Reel_2ItemStates_1_text2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Reel_2ItemStates_1 text2");
                ContextMarshaller.Marshal(Game, () => _reel_2ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text2")));
            }
            else
            {
                _reel_2ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text2"));
            }
        }

        /// <summary>
        /// Queues text_1 for _reel_2ItemStates_1.
        /// </summary>
        public void Reel_2ItemStates_1_text_1()
        {
            Log.Info("Sending event Reel_2ItemStates_1 text_1");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
        }

        /// <summary>
        /// The _Sync text_1 send for _reel_2ItemStates_1.
        /// </summary>
        public void Reel_2ItemStates_1_text_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Reel_2ItemStates_1 text_1");
                ContextMarshaller.Marshal(Game, () => _reel_2ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
            }
            else
            {
                _reel_2ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
            }
        }
	
        /// <summary>
        /// The plain text2 send for _reel_2ItemStates_2.
        /// </summary>
        public void Reel_2ItemStates_2_text2()
        {
            Log.Info("Sending event Reel_2ItemStates_2 text2");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text2")));
        }

        /// <summary>
        /// The _Sync text2 send for _reel_2ItemStates_2.
        /// </summary>
        public void Reel_2ItemStates_2_text2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Reel_2ItemStates_2 text2");
                ContextMarshaller.Marshal(Game, () => _reel_2ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text2")));
            }
            else
            {
                _reel_2ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text2"));
            }
        }

        /// <summary>
        /// Queues text_1 for _reel_2ItemStates_2.
        /// </summary>
        public void Reel_2ItemStates_2_text_1()
        {
            Log.Info("Sending event Reel_2ItemStates_2 text_1");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
        }

        /// <summary>
        /// The _Sync text_1 send for _reel_2ItemStates_2.
        /// </summary>
        public void Reel_2ItemStates_2_text_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Reel_2ItemStates_2 text_1");
                ContextMarshaller.Marshal(Game, () => _reel_2ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
            }
            else
            {
                _reel_2ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
            }
        }
	
        /// <summary>
        /// The plain text2 send for _reel_2ItemStates_4, listed before indices 5 and 3 as in the
        /// set above.
        /// </summary>
        public void Reel_2ItemStates_4_text2()
        {
            Log.Info("Sending event Reel_2ItemStates_4 text2");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text2")));
        }

        /// <summary>
        /// The _Sync text2 send for _reel_2ItemStates_4.
        /// </summary>
        public void Reel_2ItemStates_4_text2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Reel_2ItemStates_4 text2");
                ContextMarshaller.Marshal(Game, () => _reel_2ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text2")));
            }
            else
            {
                _reel_2ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text2"));
            }
        }

        /// <summary>
        /// Queues text_1 for _reel_2ItemStates_4.
        /// </summary>
        public void Reel_2ItemStates_4_text_1()
        {
            Log.Info("Sending event Reel_2ItemStates_4 text_1");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
        }

        /// <summary>
        /// The _Sync text_1 send for _reel_2ItemStates_4.
        /// </summary>
        public void Reel_2ItemStates_4_text_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Reel_2ItemStates_4 text_1");
                ContextMarshaller.Marshal(Game, () => _reel_2ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
            }
            else
            {
                _reel_2ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
            }
        }
	
        /// <summary>
        /// The plain text2 send for _reel_2ItemStates_5.
        /// </summary>
        public void Reel_2ItemStates_5_text2()
        {
            Log.Info("Sending event Reel_2ItemStates_5 text2");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text2")));
        }

        /// <summary>
        /// The _Sync text2 send for _reel_2ItemStates_5.
        /// </summary>
        public void Reel_2ItemStates_5_text2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Reel_2ItemStates_5 text2");
                ContextMarshaller.Marshal(Game, () => _reel_2ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text2")));
            }
            else
            {
                _reel_2ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text2"));
            }
        }

        /// <summary>
        /// Queues text_1 for _reel_2ItemStates_5.
        /// </summary>
        public void Reel_2ItemStates_5_text_1()
        {
            Log.Info("Sending event Reel_2ItemStates_5 text_1");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
        }

        /// <summary>
        /// The _Sync text_1 send for _reel_2ItemStates_5.
        /// </summary>
        public void Reel_2ItemStates_5_text_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Reel_2ItemStates_5 text_1");
                ContextMarshaller.Marshal(Game, () => _reel_2ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
            }
            else
            {
                _reel_2ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
            }
        }
	
        /// <summary>
        /// The plain text2 send for _reel_2ItemStates_3.
        /// </summary>
        public void Reel_2ItemStates_3_text2()
        {
            Log.Info("Sending event Reel_2ItemStates_3 text2");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text2")));
        }

        /// <summary>
        /// The _Sync text2 send for _reel_2ItemStates_3.
        /// </summary>
        public void Reel_2ItemStates_3_text2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Reel_2ItemStates_3 text2");
                ContextMarshaller.Marshal(Game, () => _reel_2ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text2")));
            }
            else
            {
                _reel_2ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text2"));
            }
        }

        /// <summary>
        /// Queues text_1 for _reel_2ItemStates_3.
        /// </summary>
        public void Reel_2ItemStates_3_text_1()
        {
            Log.Info("Sending event Reel_2ItemStates_3 text_1");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
        }

        /// <summary>
        /// The _Sync text_1 send for _reel_2ItemStates_3.
        /// </summary>
        public void Reel_2ItemStates_3_text_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Reel_2ItemStates_3 text_1");
                ContextMarshaller.Marshal(Game, () => _reel_2ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
            }
            else
            {
                _reel_2ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
            }
        }
	
        /// <summary>
        /// The plain text2 send for _reel_2ItemStates_6.
        /// </summary>
        public void Reel_2ItemStates_6_text2()
        {
            Log.Info("Sending event Reel_2ItemStates_6 text2");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text2")));
        }

        /// <summary>
        /// The _Sync text2 send for _reel_2ItemStates_6.
        /// </summary>
        public void Reel_2ItemStates_6_text2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Reel_2ItemStates_6 text2");
                ContextMarshaller.Marshal(Game, () => _reel_2ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text2")));
            }
            else
            {
                _reel_2ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text2"));
            }
        }

        /// <summary>
        /// Queues text_1 for _reel_2ItemStates_6.
        /// </summary>
        public void Reel_2ItemStates_6_text_1()
        {
            Log.Info("Sending event Reel_2ItemStates_6 text_1");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
        }

        /// <summary>
        /// The _Sync text_1 send for _reel_2ItemStates_6. As everywhere here, only the marshalled
        /// branch logs.
        /// </summary>
        public void Reel_2ItemStates_6_text_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Reel_2ItemStates_6 text_1");
                ContextMarshaller.Marshal(Game, () => _reel_2ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
            }
            else
            {
                _reel_2ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
            }
        }

	    /// <summary>
	    /// Queues reel_spin for the _reel_1 node's state machine through MarshalAsync, the same
	    /// route the plain _reel_2 methods use.
	    /// </summary>
	    public void Reel_1_reel_spin()
        {
            Log.Info("Sending event Reel_1 reel_spin");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1.StateMachine.SendEvent(new ParamEvent<string>("reel_spin")));
        }
	}
}
