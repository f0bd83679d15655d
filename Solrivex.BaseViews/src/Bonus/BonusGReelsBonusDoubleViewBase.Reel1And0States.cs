/*
 * Forwards named string events to the state machines of two reel nodes and their per-item state
 * nodes, so callers can trigger reel spin and stop and item text changes by a plain method call.
 * Most events come in two forms. One logs and hands the send to ContextMarshaller.MarshalAsync
 * together with Game. The other, ending in _Sync, logs and uses ContextMarshaller.Marshal by
 * default, or sends at once from the calling thread without logging when marshal is false. Every
 * send builds a fresh ParamEvent<string> whose text is the literal event name written in that
 * method.
 */
using Solrivex.Common;

namespace Solrivex.BaseViews.Bonus

{
    using Pulse;
    using Pulse.Scene;
    using Pulse.Events;
    using Pulse.Components;
    using MetroLog;
    using MetroLog.Targets;
    using MetroLog.Layouts;


    public partial class BonusGReelsBonusDoubleViewBase : Node
    {
        /// <summary>
        /// Sends "reel_spin" to the reel 1 state machine. With marshal left at its default of true,
        /// it logs and passes a lambda to ContextMarshaller.Marshal with Game. With false, it calls
        /// SendEvent directly, so any thread handling is left to the caller.
        /// </summary>
        public void Reel_1_reel_spin_Sync(bool marshal=true)
        {
            // The flag alone picks the route, and callers that pass false get no log line for this
            // event.
            if(marshal)
            {
                // The log text is a separate literal from the event string below, so renaming or
                // retargeting the event means editing both.
                Log.Info("Sending event Reel_1 reel_spin");
                // The lambda reads _reel_1 when it runs, not when it is handed over, so a
                // reassignment of the field in between changes which node receives the event.
                Pulse.ContextMarshaller.Marshal(Game, () => { _reel_1.StateMachine.SendEvent(new ParamEvent<string>("reel_spin")); });
            }
            else
            {
                // In this path SendEvent runs before the method returns, and a null _reel_1 throws
                // straight to the caller.
                _reel_1.StateMachine.SendEvent(new ParamEvent<string>("reel_spin"));
            }
        }
        /// <summary>
        /// Marshals "reel_stop" for reel 1 through MarshalAsync instead of Marshal. The log line is
        /// written on the calling thread before the send is handed to ContextMarshaller.
        /// </summary>
        public void Reel_1_reel_stop()
        {
            Log.Info("Sending event Reel_1 reel_stop");
            // A new ParamEvent<string> is built inside the lambda each time it runs, so no event
            // object is shared between calls.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _reel_1.StateMachine.SendEvent(new ParamEvent<string>("reel_stop")); });
        }
        /// <summary>
        /// _Sync counterpart of Reel_1_reel_stop: it routes through Marshal by default, or sends
        /// directly and silently when marshal is false.
        /// </summary>
        public void Reel_1_reel_stop_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event Reel_1 reel_stop");
                Pulse.ContextMarshaller.Marshal(Game, () => { _reel_1.StateMachine.SendEvent(new ParamEvent<string>("reel_stop")); });
            }
            else
            {
                // Same direct send as in the spin method, with only the event literal changed to
                // "reel_stop".
                _reel_1.StateMachine.SendEvent(new ParamEvent<string>("reel_stop"));
            }
        }

        /// <summary>
        /// Sends "text2" to the state machine of item state node 0 on reel 1. The literal is passed
        /// through unchanged, so a misspelling here is not caught by this code.
        /// </summary>
        public void Reel_1ItemStates_0_text2()
        {
            Log.Info("Sending event Reel_1ItemStates_0 text2");
            // The target here is the item node's own state machine, not the reel's, so this event
            // does not pass through _reel_1.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _reel_1ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text2")); });
        }
        /// <summary>
        /// _Sync form for the same node and event. With marshal false the event goes out on the
        /// caller's thread and the Log.Info call is skipped.
        /// </summary>
        public void Reel_1ItemStates_0_text2_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event Reel_1ItemStates_0 text2");
                Pulse.ContextMarshaller.Marshal(Game, () => { _reel_1ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text2")); });
            }
            else
            {
                _reel_1ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text2"));
            }
        }
        /// <summary>
        /// Sends "text_1" to the same item node. The two event names differ in form: "text2" has no
        /// underscore and "text_1" has one. Each method sends exactly the literal in its body.
        /// </summary>
        public void Reel_1ItemStates_0_text_1()
        {
            Log.Info("Sending event Reel_1ItemStates_0 text_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _reel_1ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_1")); });
        }
        /// <summary>
        /// With marshal true this behaves like the method above except that Marshal replaces
        /// MarshalAsync. With false it skips both logging and ContextMarshaller.
        /// </summary>
        public void Reel_1ItemStates_0_text_1_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event Reel_1ItemStates_0 text_1");
                Pulse.ContextMarshaller.Marshal(Game, () => { _reel_1ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_1")); });
            }
            else
            {
                _reel_1ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
            }
        }

        /// <summary>
        /// Reel 1 item node 1 gets the same pair of events as node 0. Only the target field
        /// _reel_1ItemStates_1 and the log text differ.
        /// </summary>
        public void Reel_1ItemStates_1_text2()
        {
            Log.Info("Sending event Reel_1ItemStates_1 text2");
            // The field is read inside the lambda, so a null _reel_1ItemStates_1 only matters once
            // the marshalled action actually runs.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _reel_1ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text2")); });
        }
        /// <summary>
        /// _Sync form of the text2 send for node 1, with the same true/false routing as the other
        /// _Sync methods.
        /// </summary>
        public void Reel_1ItemStates_1_text2_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event Reel_1ItemStates_1 text2");
                Pulse.ContextMarshaller.Marshal(Game, () => { _reel_1ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text2")); });
            }
            else
            {
                _reel_1ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text2"));
            }
        }
        /// <summary>
        /// Sends "text_1" to reel 1 item node 1 through MarshalAsync.
        /// </summary>
        public void Reel_1ItemStates_1_text_1()
        {
            Log.Info("Sending event Reel_1ItemStates_1 text_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _reel_1ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_1")); });
        }
        /// <summary>
        /// Passing false sends the event immediately on the current thread, with no log entry.
        /// </summary>
        public void Reel_1ItemStates_1_text_1_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event Reel_1ItemStates_1 text_1");
                Pulse.ContextMarshaller.Marshal(Game, () => { _reel_1ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_1")); });
            }
            else
            {
                _reel_1ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
            }
        }

        /// <summary>
        /// Item node 2 on reel 1: the same text2 and text_1 pairing, each with a marshalled and a
        /// _Sync form.
        /// </summary>
        public void Reel_1ItemStates_2_text2()
        {
            Log.Info("Sending event Reel_1ItemStates_2 text2");
            // Uses MarshalAsync with Game, like every non-_Sync method in this part of the class.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _reel_1ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text2")); });
        }
        /// <summary>
        /// The default argument true makes a bare call route through Marshal, so only an explicit
        /// false bypasses ContextMarshaller.
        /// </summary>
        public void Reel_1ItemStates_2_text2_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event Reel_1ItemStates_2 text2");
                Pulse.ContextMarshaller.Marshal(Game, () => { _reel_1ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text2")); });
            }
            else
            {
                _reel_1ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text2"));
            }
        }
        /// <summary>
        /// Sends "text_1" to _reel_1ItemStates_2.
        /// </summary>
        public void Reel_1ItemStates_2_text_1()
        {
            Log.Info("Sending event Reel_1ItemStates_2 text_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _reel_1ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_1")); });
        }
        /// <summary>
        /// Same routing as the other _Sync methods, applied to node 2 and "text_1".
        /// </summary>
        public void Reel_1ItemStates_2_text_1_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event Reel_1ItemStates_2 text_1");
                Pulse.ContextMarshaller.Marshal(Game, () => { _reel_1ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_1")); });
            }
            else
            {
                _reel_1ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
            }
        }

        /// <summary>
        /// Item node 4 comes before nodes 5 and 3 in this list. The order has no effect, since each
        /// method addresses only the field in its own name.
        /// </summary>
        public void Reel_1ItemStates_4_text2()
        {
            Log.Info("Sending event Reel_1ItemStates_4 text2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _reel_1ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text2")); });
        }
        /// <summary>
        /// _Sync form for node 4, "text2".
        /// </summary>
        public void Reel_1ItemStates_4_text2_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event Reel_1ItemStates_4 text2");
                Pulse.ContextMarshaller.Marshal(Game, () => { _reel_1ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text2")); });
            }
            else
            {
                _reel_1ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text2"));
            }
        }
        /// <summary>
        /// Sends "text_1" to reel 1 item node 4 through MarshalAsync.
        /// </summary>
        public void Reel_1ItemStates_4_text_1()
        {
            Log.Info("Sending event Reel_1ItemStates_4 text_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _reel_1ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text_1")); });
        }
        /// <summary>
        /// When marshal is false, the event is sent on the caller's thread and no log entry is
        /// written.
        /// </summary>
        public void Reel_1ItemStates_4_text_1_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event Reel_1ItemStates_4 text_1");
                Pulse.ContextMarshaller.Marshal(Game, () => { _reel_1ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text_1")); });
            }
            else
            {
                _reel_1ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
            }
        }

        /// <summary>
        /// Item node 5 on reel 1: the same text2/text_1 pair, sent to _reel_1ItemStates_5.
        /// </summary>
        public void Reel_1ItemStates_5_text2()
        {
            Log.Info("Sending event Reel_1ItemStates_5 text2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _reel_1ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text2")); });
        }
        /// <summary>
        /// Marshal is used on the default path and a direct send when marshal is false.
        /// </summary>
        public void Reel_1ItemStates_5_text2_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event Reel_1ItemStates_5 text2");
                Pulse.ContextMarshaller.Marshal(Game, () => { _reel_1ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text2")); });
            }
            else
            {
                _reel_1ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text2"));
            }
        }
        /// <summary>
        /// Sends "text_1" to item node 5 through MarshalAsync.
        /// </summary>
        public void Reel_1ItemStates_5_text_1()
        {
            Log.Info("Sending event Reel_1ItemStates_5 text_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _reel_1ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text_1")); });
        }
        public void Reel_1ItemStates_5_text_1_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event Reel_1ItemStates_5 text_1");
                Pulse.ContextMarshaller.Marshal(Game, () => { _reel_1ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text_1")); });
            }
            else
            {
                _reel_1ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
            }
        }

        /// <summary>
        /// Item node 3 on reel 1, placed after node 5 but otherwise identical in shape to the other
        /// item-state methods.
        /// </summary>
        public void Reel_1ItemStates_3_text2()
        {
            Log.Info("Sending event Reel_1ItemStates_3 text2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _reel_1ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text2")); });
        }
        /// <summary>
        /// _Sync form of the node 3 text2 send.
        /// </summary>
        public void Reel_1ItemStates_3_text2_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event Reel_1ItemStates_3 text2");
                Pulse.ContextMarshaller.Marshal(Game, () => { _reel_1ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text2")); });
            }
            else
            {
                _reel_1ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text2"));
            }
        }
        /// <summary>
        /// Sends "text_1" to reel 1 item node 3.
        /// </summary>
        public void Reel_1ItemStates_3_text_1()
        {
            Log.Info("Sending event Reel_1ItemStates_3 text_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _reel_1ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text_1")); });
        }
        /// <summary>
        /// Passing false skips the log and ContextMarshaller and calls SendEvent directly.
        /// </summary>
        public void Reel_1ItemStates_3_text_1_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event Reel_1ItemStates_3 text_1");
                Pulse.ContextMarshaller.Marshal(Game, () => { _reel_1ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text_1")); });
            }
            else
            {
                _reel_1ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
            }
        }

        /// <summary>
        /// Item node 6, the last reel 1 item-state target here, receives the same two events.
        /// </summary>
        public void Reel_1ItemStates_6_text2()
        {
            Log.Info("Sending event Reel_1ItemStates_6 text2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _reel_1ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text2")); });
        }
        /// <summary>
        /// _Sync form for node 6, "text2".
        /// </summary>
        public void Reel_1ItemStates_6_text2_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event Reel_1ItemStates_6 text2");
                Pulse.ContextMarshaller.Marshal(Game, () => { _reel_1ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text2")); });
            }
            else
            {
                _reel_1ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text2"));
            }
        }
        /// <summary>
        /// Sends "text_1" to _reel_1ItemStates_6 through MarshalAsync.
        /// </summary>
        public void Reel_1ItemStates_6_text_1()
        {
            Log.Info("Sending event Reel_1ItemStates_6 text_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _reel_1ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text_1")); });
        }
        /// <summary>
        /// Routing is the same as the other _Sync methods; only the target node and the literal
        /// change.
        /// </summary>
        public void Reel_1ItemStates_6_text_1_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event Reel_1ItemStates_6 text_1");
                Pulse.ContextMarshaller.Marshal(Game, () => { _reel_1ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text_1")); });
            }
            else
            {
                _reel_1ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
            }
        }

        /// <summary>
        /// Reel 0 counterpart of the reel events. It targets _reel_0, so each method here sends to
        /// exactly one reel's state machine and never to both.
        /// </summary>
        public void Reel_0_reel_spin()
        {
            Log.Info("Sending event Reel_0 reel_spin");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _reel_0.StateMachine.SendEvent(new ParamEvent<string>("reel_spin")); });
        }
        /// <summary>
        /// _Sync form of the reel 0 spin, with Marshal by default and a direct, unlogged send when
        /// marshal is false.
        /// </summary>
        public void Reel_0_reel_spin_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event Reel_0 reel_spin");
                Pulse.ContextMarshaller.Marshal(Game, () => { _reel_0.StateMachine.SendEvent(new ParamEvent<string>("reel_spin")); });
            }
            else
            {
                _reel_0.StateMachine.SendEvent(new ParamEvent<string>("reel_spin"));
            }
        }
        /// <summary>
        /// Sends "reel_stop" to reel 0 through MarshalAsync.
        /// </summary>
        public void Reel_0_reel_stop()
        {
            Log.Info("Sending event Reel_0 reel_stop");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _reel_0.StateMachine.SendEvent(new ParamEvent<string>("reel_stop")); });
        }
        /// <summary>
        /// _Sync form of the reel 0 stop. The literal must stay "reel_stop" to match the logged
        /// name and the reel 1 version.
        /// </summary>
        public void Reel_0_reel_stop_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event Reel_0 reel_stop");
                Pulse.ContextMarshaller.Marshal(Game, () => { _reel_0.StateMachine.SendEvent(new ParamEvent<string>("reel_stop")); });
            }
            else
            {
                _reel_0.StateMachine.SendEvent(new ParamEvent<string>("reel_stop"));
            }
        }

        /// <summary>
        /// Reel 0 item-state methods mirror the reel 1 ones one-to-one, with _reel_0ItemStates_N as
        /// targets.
        /// </summary>
        public void Reel_0ItemStates_0_text2()
        {
            Log.Info("Sending event Reel_0ItemStates_0 text2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _reel_0ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text2")); });
        }
        /// <summary>
        /// _Sync form of text2 for reel 0 item node 0.
        /// </summary>
        public void Reel_0ItemStates_0_text2_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event Reel_0ItemStates_0 text2");
                Pulse.ContextMarshaller.Marshal(Game, () => { _reel_0ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text2")); });
            }
            else
            {
                _reel_0ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text2"));
            }
        }
        /// <summary>
        /// Sends "text_1" to reel 0 item node 0.
        /// </summary>
        public void Reel_0ItemStates_0_text_1()
        {
            Log.Info("Sending event Reel_0ItemStates_0 text_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _reel_0ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_1")); });
        }
        /// <summary>
        /// With marshal false the send is direct and unlogged.
        /// </summary>
        public void Reel_0ItemStates_0_text_1_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event Reel_0ItemStates_0 text_1");
                Pulse.ContextMarshaller.Marshal(Game, () => { _reel_0ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_1")); });
            }
            else
            {
                _reel_0ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
            }
        }

        /// <summary>
        /// Reel 0 item node 1, text2 through MarshalAsync.
        /// </summary>
        public void Reel_0ItemStates_1_text2()
        {
            Log.Info("Sending event Reel_0ItemStates_1 text2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _reel_0ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text2")); });
        }
        /// <summary>
        /// _Sync form for reel 0 node 1, "text2".
        /// </summary>
        public void Reel_0ItemStates_1_text2_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event Reel_0ItemStates_1 text2");
                Pulse.ContextMarshaller.Marshal(Game, () => { _reel_0ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text2")); });
            }
            else
            {
                _reel_0ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text2"));
            }
        }
        /// <summary>
        /// Sends "text_1" to _reel_0ItemStates_1.
        /// </summary>
        public void Reel_0ItemStates_1_text_1()
        {
            Log.Info("Sending event Reel_0ItemStates_1 text_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _reel_0ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_1")); });
        }
        /// <summary>
        /// Uses the same true/false routing as every _Sync method here.
        /// </summary>
        public void Reel_0ItemStates_1_text_1_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event Reel_0ItemStates_1 text_1");
                Pulse.ContextMarshaller.Marshal(Game, () => { _reel_0ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_1")); });
            }
            else
            {
                _reel_0ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
            }
        }

        /// <summary>
        /// Reel 0 item node 2, text2.
        /// </summary>
        public void Reel_0ItemStates_2_text2()
        {
            Log.Info("Sending event Reel_0ItemStates_2 text2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _reel_0ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text2")); });
        }
        /// <summary>
        /// _Sync form for reel 0 node 2, "text2".
        /// </summary>
        public void Reel_0ItemStates_2_text2_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event Reel_0ItemStates_2 text2");
                Pulse.ContextMarshaller.Marshal(Game, () => { _reel_0ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text2")); });
            }
            else
            {
                _reel_0ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text2"));
            }
        }
        /// <summary>
        /// Sends "text_1" to _reel_0ItemStates_2.
        /// </summary>
        public void Reel_0ItemStates_2_text_1()
        {
            Log.Info("Sending event Reel_0ItemStates_2 text_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _reel_0ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_1")); });
        }
        /// <summary>
        /// Passing false sends on the current thread with no log.
        /// </summary>
        public void Reel_0ItemStates_2_text_1_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event Reel_0ItemStates_2 text_1");
                Pulse.ContextMarshaller.Marshal(Game, () => { _reel_0ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_1")); });
            }
            else
            {
                _reel_0ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
            }
        }

        /// <summary>
        /// Reel 0 item node 4, again listed ahead of nodes 5 and 3, which has no effect on
        /// behaviour.
        /// </summary>
        public void Reel_0ItemStates_4_text2()
        {
            Log.Info("Sending event Reel_0ItemStates_4 text2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _reel_0ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text2")); });
        }
        /// <summary>
        /// _Sync form for reel 0 node 4, "text2".
        /// </summary>
        public void Reel_0ItemStates_4_text2_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event Reel_0ItemStates_4 text2");
                Pulse.ContextMarshaller.Marshal(Game, () => { _reel_0ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text2")); });
            }
            else
            {
                _reel_0ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text2"));
            }
        }
        /// <summary>
        /// Sends "text_1" to _reel_0ItemStates_4.
        /// </summary>
        public void Reel_0ItemStates_4_text_1()
        {
            Log.Info("Sending event Reel_0ItemStates_4 text_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _reel_0ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text_1")); });
        }
        /// <summary>
        /// Marshal is used by default and a direct call when marshal is false.
        /// </summary>
        public void Reel_0ItemStates_4_text_1_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event Reel_0ItemStates_4 text_1");
                Pulse.ContextMarshaller.Marshal(Game, () => { _reel_0ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text_1")); });
            }
            else
            {
                _reel_0ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
            }
        }

        /// <summary>
        /// Reel 0 item node 5, text2 through MarshalAsync.
        /// </summary>
        public void Reel_0ItemStates_5_text2()
        {
            Log.Info("Sending event Reel_0ItemStates_5 text2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _reel_0ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text2")); });
        }
        /// <summary>
        /// _Sync form for reel 0 node 5, "text2".
        /// </summary>
        public void Reel_0ItemStates_5_text2_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event Reel_0ItemStates_5 text2");
                Pulse.ContextMarshaller.Marshal(Game, () => { _reel_0ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text2")); });
            }
            else
            {
                _reel_0ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text2"));
            }
        }
        /// <summary>
        /// Sends "text_1" to _reel_0ItemStates_5.
        /// </summary>
        public void Reel_0ItemStates_5_text_1()
        {
            Log.Info("Sending event Reel_0ItemStates_5 text_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _reel_0ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text_1")); });
        }
        /// <summary>
        /// With false, SendEvent runs before this method returns.
        /// </summary>
        public void Reel_0ItemStates_5_text_1_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event Reel_0ItemStates_5 text_1");
                Pulse.ContextMarshaller.Marshal(Game, () => { _reel_0ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text_1")); });
            }
            else
            {
                _reel_0ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
            }
        }

        /// <summary>
        /// Reel 0 item node 3, text2.
        /// </summary>
        public void Reel_0ItemStates_3_text2()
        {
            Log.Info("Sending event Reel_0ItemStates_3 text2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _reel_0ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text2")); });
        }
        /// <summary>
        /// _Sync form for reel 0 node 3, "text2".
        /// </summary>
        public void Reel_0ItemStates_3_text2_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event Reel_0ItemStates_3 text2");
                Pulse.ContextMarshaller.Marshal(Game, () => { _reel_0ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text2")); });
            }
            else
            {
                _reel_0ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text2"));
            }
        }
        /// <summary>
        /// Sends "text_1" to _reel_0ItemStates_3.
        /// </summary>
        public void Reel_0ItemStates_3_text_1()
        {
            Log.Info("Sending event Reel_0ItemStates_3 text_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _reel_0ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text_1")); });
        }
        /// <summary>
        /// The same routing rule applies: Marshal when true, a direct unlogged send when false.
        /// </summary>
        public void Reel_0ItemStates_3_text_1_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event Reel_0ItemStates_3 text_1");
                Pulse.ContextMarshaller.Marshal(Game, () => { _reel_0ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text_1")); });
            }
            else
            {
                _reel_0ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
            }
        }

        /// <summary>
        /// Sends "text2" to reel 0 item node 6 through MarshalAsync, following the same pattern as
        /// the node 6 method for reel 1.
        /// </summary>
        public void Reel_0ItemStates_6_text2()
        {
            Log.Info("Sending event Reel_0ItemStates_6 text2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _reel_0ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text2")); });
        }
    }
}
