/*
 * Forwards named string events to four state machines held by this popup view, with one public
 * pair of methods per event. The first method in each pair logs the event and passes a SendEvent
 * call to ContextMarshaller.MarshalAsync along with this.Game. The matching _Sync method does the
 * same through ContextMarshaller.Marshal by default. With marshal set to false, it calls SendEvent
 * directly on the caller's thread and writes no log line. The only state the methods share is the
 * _column_4_states, _column_4_statestierUpStates, _column_4_statesVIPtierStates and
 * _column_5_states fields, and every method is void, so none reports the state that results.
 */
using Solrivex.Common;
using Pulse;
using Pulse.Actions;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Text;

namespace Solrivex.BaseViews.Popups
{ 
    public partial class PopupsProfileProfileViewBase : Node
    {
        /// <summary>
        /// Fire-and-forget form. The log line is written before the delegate is handed off, so it
        /// records the request rather than its handling. The result of MarshalAsync is neither
        /// awaited nor returned, so the caller cannot observe when the transition happens. The
        /// event name appears twice, in the message and in the ParamEvent, and both must change
        /// together to keep logs accurate.
        /// </summary>
        public void column_4_states_golden_tier_8()
        {
            Log.Info("Sending event column_4_states golden_tier_8");
            // The lambda captures this, so _column_4_states is read when the delegate runs rather
            // than when this method is called. If the field is reassigned in between, the event
            // reaches the newer state machine. A new ParamEvent<string> is built each time the
            // delegate runs.
            ContextMarshaller.MarshalAsync(this.Game, () => _column_4_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_8")));
        }
        /// <summary>
        /// The marshal parameter defaults to true. For example,
        /// column_4_states_golden_tier_8_Sync() logs and goes through ContextMarshaller.Marshal,
        /// while column_4_states_golden_tier_8_Sync(false) skips both the log and the marshaller.
        /// </summary>
        public void column_4_states_golden_tier_8_Sync(bool marshal = true)
        {
            if (marshal)
            {
                // Logging happens only inside the marshal branch, so a direct send leaves no trace
                // in the log.
                Log.Info("Sending event column_4_states golden_tier_8");
                // This path calls Marshal instead of MarshalAsync. The log call still runs on the
                // caller's thread before the delegate is handed over.
                ContextMarshaller.Marshal(this.Game, () => _column_4_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_8")));
            }
            else
            {
                // Runs SendEvent on whichever thread called the method, without this.Game or any
                // ContextMarshaller call.
                _column_4_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_8"));
            }
        }
        /// <summary>
        /// Column 4 tier wrappers follow for tier_7 down to tier_0, then tier_8 and default. Each
        /// targets _column_4_states exactly as the golden_tier_8 pair does and differs only in its
        /// event string.
        /// </summary>
        public void column_4_states_tier_7()
        {
            Log.Info("Sending event column_4_states tier_7");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_4_states.StateMachine.SendEvent(new ParamEvent<string>("tier_7")));
        }
        /// <summary>
        /// Same three-way behaviour as the other _Sync methods. With the default true it logs and
        /// calls Marshal with "tier_7"; with false it sends "tier_7" directly and silently.
        /// </summary>
        public void column_4_states_tier_7_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_4_states tier_7");
                ContextMarshaller.Marshal(this.Game, () => _column_4_states.StateMachine.SendEvent(new ParamEvent<string>("tier_7")));
            }
            else
            {
                // Direct send of "tier_7" to _column_4_states from the calling thread.
                _column_4_states.StateMachine.SendEvent(new ParamEvent<string>("tier_7"));
            }
        }
        /// <summary>
        /// The string literal is all that tells the state machine which tier is requested. A
        /// misspelled event name here still compiles, so the message and the event text need
        /// checking by eye.
        /// </summary>
        public void column_4_states_tier_6()
        {
            Log.Info("Sending event column_4_states tier_6");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_4_states.StateMachine.SendEvent(new ParamEvent<string>("tier_6")));
        }
        /// <summary>
        /// Passing false skips both the log and the marshaller. Passing true, or nothing, logs
        /// "Sending event column_4_states tier_6" and then calls Marshal.
        /// </summary>
        public void column_4_states_tier_6_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_4_states tier_6");
                ContextMarshaller.Marshal(this.Game, () => _column_4_states.StateMachine.SendEvent(new ParamEvent<string>("tier_6")));
            }
            else
            {
                // Direct path: SendEvent receives a fresh ParamEvent<string> carrying "tier_6".
                _column_4_states.StateMachine.SendEvent(new ParamEvent<string>("tier_6"));
            }
        }
        /// <summary>
        /// Queues "tier_5" for _column_4_states through MarshalAsync after writing the log line.
        /// </summary>
        public void column_4_states_tier_5()
        {
            Log.Info("Sending event column_4_states tier_5");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_4_states.StateMachine.SendEvent(new ParamEvent<string>("tier_5")));
        }
        /// <summary>
        /// For example, column_4_states_tier_5_Sync(true) logs and marshals, while
        /// column_4_states_tier_5_Sync(false) goes straight to the state machine.
        /// </summary>
        public void column_4_states_tier_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_4_states tier_5");
                ContextMarshaller.Marshal(this.Game, () => _column_4_states.StateMachine.SendEvent(new ParamEvent<string>("tier_5")));
            }
            else
            {
                // No log and no marshalling on this branch.
                _column_4_states.StateMachine.SendEvent(new ParamEvent<string>("tier_5"));
            }
        }
        /// <summary>
        /// Same pattern with "tier_4". Nothing is returned, so success or failure of the transition
        /// is not reported to the caller.
        /// </summary>
        public void column_4_states_tier_4()
        {
            Log.Info("Sending event column_4_states tier_4");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_4_states.StateMachine.SendEvent(new ParamEvent<string>("tier_4")));
        }
        /// <summary>
        /// When marshal is false the call leaves this.Game unused and only touches
        /// _column_4_states.
        /// </summary>
        public void column_4_states_tier_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_4_states tier_4");
                ContextMarshaller.Marshal(this.Game, () => _column_4_states.StateMachine.SendEvent(new ParamEvent<string>("tier_4")));
            }
            else
            {
                _column_4_states.StateMachine.SendEvent(new ParamEvent<string>("tier_4"));
            }
        }
        /// <summary>
        /// Traced for tier 3: Log.Info runs first with "Sending event column_4_states tier_3", then
        /// MarshalAsync receives a delegate that builds ParamEvent&lt;string&gt;("tier_3") and
        /// sends it to _column_4_states.StateMachine when it runs.
        /// </summary>
        public void column_4_states_tier_3()
        {
            Log.Info("Sending event column_4_states tier_3");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_4_states.StateMachine.SendEvent(new ParamEvent<string>("tier_3")));
        }
        /// <summary>
        /// Traced with marshal false: the if test fails, so the else branch sends
        /// ParamEvent&lt;string&gt;("tier_3") at once, with no log line and no ContextMarshaller
        /// call.
        /// </summary>
        public void column_4_states_tier_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_4_states tier_3");
                ContextMarshaller.Marshal(this.Game, () => _column_4_states.StateMachine.SendEvent(new ParamEvent<string>("tier_3")));
            }
            else
            {
                _column_4_states.StateMachine.SendEvent(new ParamEvent<string>("tier_3"));
            }
        }
        /// <summary>
        /// Sends "tier_2" to _column_4_states through MarshalAsync. As with every async wrapper
        /// here, the log line precedes the handoff.
        /// </summary>
        public void column_4_states_tier_2()
        {
            Log.Info("Sending event column_4_states tier_2");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_4_states.StateMachine.SendEvent(new ParamEvent<string>("tier_2")));
        }
        /// <summary>
        /// The branches differ only in whether logging and marshalling wrap the SendEvent call. The
        /// event and its target are identical in both.
        /// </summary>
        public void column_4_states_tier_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_4_states tier_2");
                ContextMarshaller.Marshal(this.Game, () => _column_4_states.StateMachine.SendEvent(new ParamEvent<string>("tier_2")));
            }
            else
            {
                _column_4_states.StateMachine.SendEvent(new ParamEvent<string>("tier_2"));
            }
        }
        /// <summary>
        /// Queues "tier_1" for the column 4 state machine.
        /// </summary>
        public void column_4_states_tier_1()
        {
            Log.Info("Sending event column_4_states tier_1");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_4_states.StateMachine.SendEvent(new ParamEvent<string>("tier_1")));
        }
        /// <summary>
        /// The default marshal=true logs and marshals "tier_1"; false sends it directly.
        /// </summary>
        public void column_4_states_tier_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_4_states tier_1");
                ContextMarshaller.Marshal(this.Game, () => _column_4_states.StateMachine.SendEvent(new ParamEvent<string>("tier_1")));
            }
            else
            {
                _column_4_states.StateMachine.SendEvent(new ParamEvent<string>("tier_1"));
            }
        }
        /// <summary>
        /// "tier_0" is the lowest tier event sent to column 4 here. Its wrapper is built the same
        /// way as the others.
        /// </summary>
        public void column_4_states_tier_0()
        {
            Log.Info("Sending event column_4_states tier_0");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_4_states.StateMachine.SendEvent(new ParamEvent<string>("tier_0")));
        }
        /// <summary>
        /// Synchronous-style counterpart for "tier_0", following the same marshal rule as the other
        /// _Sync methods.
        /// </summary>
        public void column_4_states_tier_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_4_states tier_0");
                ContextMarshaller.Marshal(this.Game, () => _column_4_states.StateMachine.SendEvent(new ParamEvent<string>("tier_0")));
            }
            else
            {
                _column_4_states.StateMachine.SendEvent(new ParamEvent<string>("tier_0"));
            }
        }
        /// <summary>
        /// "tier_8" sits after tier_0 in this file. Method order has no effect, because each
        /// wrapper is independent and sends only its own event.
        /// </summary>
        public void column_4_states_tier_8()
        {
            Log.Info("Sending event column_4_states tier_8");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_4_states.StateMachine.SendEvent(new ParamEvent<string>("tier_8")));
        }
        /// <summary>
        /// Direct or marshalled send of "tier_8" to _column_4_states, depending on the marshal
        /// argument.
        /// </summary>
        public void column_4_states_tier_8_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_4_states tier_8");
                ContextMarshaller.Marshal(this.Game, () => _column_4_states.StateMachine.SendEvent(new ParamEvent<string>("tier_8")));
            }
            else
            {
                _column_4_states.StateMachine.SendEvent(new ParamEvent<string>("tier_8"));
            }
        }
        /// <summary>
        /// "default" is passed as an ordinary event string here, not as the C# keyword. It goes to
        /// _column_4_states like the tier events.
        /// </summary>
        public void column_4_states_default()
        {
            Log.Info("Sending event column_4_states default");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_4_states.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }
        /// <summary>
        /// With marshal false, "default" is sent immediately on the caller's thread.
        /// </summary>
        public void column_4_states_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_4_states default");
                ContextMarshaller.Marshal(this.Game, () => _column_4_states.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _column_4_states.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        /// <summary>
        /// Targets a separate field, _column_4_statestierUpStates. Events sent here do not reach
        /// _column_4_states, and tier events do not reach this machine.
        /// </summary>
        public void column_4_statestierUpStates_tierUp_on()
        {
            Log.Info("Sending event column_4_statestierUpStates tierUp_on");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_4_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_on")));
        }
        /// <summary>
        /// Same marshal rule as the other _Sync methods, applied to "tierUp_on" on
        /// _column_4_statestierUpStates.
        /// </summary>
        public void column_4_statestierUpStates_tierUp_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_4_statestierUpStates tierUp_on");
                ContextMarshaller.Marshal(this.Game, () => _column_4_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_on")));
            }
            else
            {
                _column_4_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_on"));
            }
        }
        /// <summary>
        /// Counterpart to tierUp_on, sending "tierUp_off" to the same _column_4_statestierUpStates
        /// machine.
        /// </summary>
        public void column_4_statestierUpStates_tierUp_off()
        {
            Log.Info("Sending event column_4_statestierUpStates tierUp_off");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_4_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_off")));
        }
        /// <summary>
        /// A direct call with false sends "tierUp_off" without logging. Only calls with marshal
        /// true show up in the log.
        /// </summary>
        public void column_4_statestierUpStates_tierUp_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_4_statestierUpStates tierUp_off");
                ContextMarshaller.Marshal(this.Game, () => _column_4_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_off")));
            }
            else
            {
                _column_4_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_off"));
            }
        }
        /// <summary>
        /// The event names "on" and "off" carry no prefix. Only the target field,
        /// _column_4_statesVIPtierStates, separates them from the tierUp events, so the field
        /// reference and the string must be changed together.
        /// </summary>
        public void column_4_statesVIPtierStates_on()
        {
            Log.Info("Sending event column_4_statesVIPtierStates on");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_4_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("on")));
        }
        /// <summary>
        /// Default marshal=true logs "Sending event column_4_statesVIPtierStates on" and then calls
        /// Marshal; false sends "on" directly.
        /// </summary>
        public void column_4_statesVIPtierStates_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_4_statesVIPtierStates on");
                ContextMarshaller.Marshal(this.Game, () => _column_4_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("on")));
            }
            else
            {
                _column_4_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("on"));
            }
        }
        /// <summary>
        /// Sends "off" to _column_4_statesVIPtierStates through MarshalAsync.
        /// </summary>
        public void column_4_statesVIPtierStates_off()
        {
            Log.Info("Sending event column_4_statesVIPtierStates off");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_4_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("off")));
        }
        /// <summary>
        /// Mirrors the "on" method above, with the same two branches and "off" in place of "on".
        /// </summary>
        public void column_4_statesVIPtierStates_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_4_statesVIPtierStates off");
                ContextMarshaller.Marshal(this.Game, () => _column_4_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("off")));
            }
            else
            {
                _column_4_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("off"));
            }
        }
        /// <summary>
        /// Column 5 wrappers begin here and all target _column_5_states. In this file they cover
        /// golden_tier_0 to golden_tier_8 and tier_0 to tier_7. The golden events appear in the
        /// order 6, 7, 4, 5, 2, 3, 0, 1, 8, which has no effect on behaviour.
        /// </summary>
        public void column_5_states_golden_tier_6()
        {
            Log.Info("Sending event column_5_states golden_tier_6");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_6")));
        }
        /// <summary>
        /// Same marshal rule as the column 4 methods, applied to "golden_tier_6" on
        /// _column_5_states.
        /// </summary>
        public void column_5_states_golden_tier_6_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_5_states golden_tier_6");
                ContextMarshaller.Marshal(this.Game, () => _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_6")));
            }
            else
            {
                _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_6"));
            }
        }
        /// <summary>
        /// Queues "golden_tier_7" for the column 5 state machine after logging.
        /// </summary>
        public void column_5_states_golden_tier_7()
        {
            Log.Info("Sending event column_5_states golden_tier_7");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_7")));
        }
        /// <summary>
        /// A false argument bypasses the marshaller and sends "golden_tier_7" directly.
        /// </summary>
        public void column_5_states_golden_tier_7_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_5_states golden_tier_7");
                ContextMarshaller.Marshal(this.Game, () => _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_7")));
            }
            else
            {
                _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_7"));
            }
        }
        /// <summary>
        /// Logs and queues "golden_tier_4" for _column_5_states through MarshalAsync.
        /// </summary>
        public void column_5_states_golden_tier_4()
        {
            Log.Info("Sending event column_5_states golden_tier_4");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_4")));
        }
        /// <summary>
        /// Default true marshals "golden_tier_4"; false sends it silently from the caller's thread.
        /// </summary>
        public void column_5_states_golden_tier_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_5_states golden_tier_4");
                ContextMarshaller.Marshal(this.Game, () => _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_4")));
            }
            else
            {
                _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_4"));
            }
        }
        /// <summary>
        /// Wrapper for "golden_tier_5" on column 5, built the same way as the other async wrappers.
        /// </summary>
        public void column_5_states_golden_tier_5()
        {
            Log.Info("Sending event column_5_states golden_tier_5");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_5")));
        }
        public void column_5_states_golden_tier_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_5_states golden_tier_5");
                ContextMarshaller.Marshal(this.Game, () => _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_5")));
            }
            else
            {
                _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_5"));
            }
        }
        /// <summary>
        /// Sends "golden_tier_2" to _column_5_states through MarshalAsync. The method returns
        /// before anything about the transition is known to the caller.
        /// </summary>
        public void column_5_states_golden_tier_2()
        {
            Log.Info("Sending event column_5_states golden_tier_2");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_2")));
        }
        /// <summary>
        /// Chooses between Marshal and a direct SendEvent for "golden_tier_2", logging only on the
        /// marshal path.
        /// </summary>
        public void column_5_states_golden_tier_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_5_states golden_tier_2");
                ContextMarshaller.Marshal(this.Game, () => _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_2")));
            }
            else
            {
                _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_2"));
            }
        }
        /// <summary>
        /// Wrapper for "golden_tier_3"; the string appears in both the log line and the event.
        /// </summary>
        public void column_5_states_golden_tier_3()
        {
            Log.Info("Sending event column_5_states golden_tier_3");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_3")));
        }
        public void column_5_states_golden_tier_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_5_states golden_tier_3");
                ContextMarshaller.Marshal(this.Game, () => _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_3")));
            }
            else
            {
                _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_3"));
            }
        }
        /// <summary>
        /// "golden_tier_0" wrapper for column 5. Like its neighbours it builds a new ParamEvent
        /// each time.
        /// </summary>
        public void column_5_states_golden_tier_0()
        {
            Log.Info("Sending event column_5_states golden_tier_0");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_0")));
        }
        /// <summary>
        /// Traced with marshal false: "golden_tier_0" reaches
        /// _column_5_states.StateMachine.SendEvent immediately, and nothing is logged.
        /// </summary>
        public void column_5_states_golden_tier_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_5_states golden_tier_0");
                ContextMarshaller.Marshal(this.Game, () => _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_0")));
            }
            else
            {
                _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_0"));
            }
        }
        /// <summary>
        /// Logs and queues "golden_tier_1" for column 5.
        /// </summary>
        public void column_5_states_golden_tier_1()
        {
            Log.Info("Sending event column_5_states golden_tier_1");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_1")));
        }
        public void column_5_states_golden_tier_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_5_states golden_tier_1");
                ContextMarshaller.Marshal(this.Game, () => _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_1")));
            }
            else
            {
                _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_1"));
            }
        }
        /// <summary>
        /// "golden_tier_8" is the last golden event for column 5 and shares its event name with the
        /// column 4 golden_tier_8 method. The two differ only in the target field.
        /// </summary>
        public void column_5_states_golden_tier_8()
        {
            Log.Info("Sending event column_5_states golden_tier_8");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_8")));
        }
        /// <summary>
        /// Default marshal=true logs and marshals "golden_tier_8" to column 5; false sends it
        /// directly.
        /// </summary>
        public void column_5_states_golden_tier_8_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_5_states golden_tier_8");
                ContextMarshaller.Marshal(this.Game, () => _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_8")));
            }
            else
            {
                _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_8"));
            }
        }
        /// <summary>
        /// Plain tier events for column 5 follow, running from tier_7 down to tier_0.
        /// </summary>
        public void column_5_states_tier_7()
        {
            Log.Info("Sending event column_5_states tier_7");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("tier_7")));
        }
        /// <summary>
        /// The same marshal rule applies to "tier_7" on _column_5_states.
        /// </summary>
        public void column_5_states_tier_7_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_5_states tier_7");
                ContextMarshaller.Marshal(this.Game, () => _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("tier_7")));
            }
            else
            {
                _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("tier_7"));
            }
        }
        /// <summary>
        /// Sends "tier_6" to column 5 through MarshalAsync after logging.
        /// </summary>
        public void column_5_states_tier_6()
        {
            Log.Info("Sending event column_5_states tier_6");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("tier_6")));
        }
        public void column_5_states_tier_6_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_5_states tier_6");
                ContextMarshaller.Marshal(this.Game, () => _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("tier_6")));
            }
            else
            {
                _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("tier_6"));
            }
        }
        /// <summary>
        /// Wrapper for "tier_5" on column 5.
        /// </summary>
        public void column_5_states_tier_5()
        {
            Log.Info("Sending event column_5_states tier_5");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("tier_5")));
        }
        public void column_5_states_tier_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_5_states tier_5");
                ContextMarshaller.Marshal(this.Game, () => _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("tier_5")));
            }
            else
            {
                _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("tier_5"));
            }
        }
        /// <summary>
        /// Wrapper for "tier_4" on column 5; the log line is written before the delegate is handed
        /// off.
        /// </summary>
        public void column_5_states_tier_4()
        {
            Log.Info("Sending event column_5_states tier_4");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("tier_4")));
        }
        public void column_5_states_tier_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_5_states tier_4");
                ContextMarshaller.Marshal(this.Game, () => _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("tier_4")));
            }
            else
            {
                _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("tier_4"));
            }
        }
        /// <summary>
        /// Wrapper for "tier_3" on column 5. Identical in form to the column 4 tier_3 method except
        /// for the target field.
        /// </summary>
        public void column_5_states_tier_3()
        {
            Log.Info("Sending event column_5_states tier_3");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("tier_3")));
        }
        public void column_5_states_tier_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_5_states tier_3");
                ContextMarshaller.Marshal(this.Game, () => _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("tier_3")));
            }
            else
            {
                _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("tier_3"));
            }
        }
        /// <summary>
        /// Logs and queues "tier_2" for column 5.
        /// </summary>
        public void column_5_states_tier_2()
        {
            Log.Info("Sending event column_5_states tier_2");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("tier_2")));
        }
        public void column_5_states_tier_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_5_states tier_2");
                ContextMarshaller.Marshal(this.Game, () => _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("tier_2")));
            }
            else
            {
                _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("tier_2"));
            }
        }
        /// <summary>
        /// Logs and queues "tier_1" for column 5.
        /// </summary>
        public void column_5_states_tier_1()
        {
            Log.Info("Sending event column_5_states tier_1");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("tier_1")));
        }
        public void column_5_states_tier_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_5_states tier_1");
                ContextMarshaller.Marshal(this.Game, () => _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("tier_1")));
            }
            else
            {
                _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("tier_1"));
            }
        }
        /// <summary>
        /// "tier_0" for column 5 is the final wrapper in the file and follows the same
        /// log-then-MarshalAsync order.
        /// </summary>
        public void column_5_states_tier_0()
        {
            Log.Info("Sending event column_5_states tier_0");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("tier_0")));
        }
        /// <summary>
        /// With the default true, logs and marshals "tier_0"; with false, sends it from the calling
        /// thread with no log line.
        /// </summary>
        public void column_5_states_tier_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_5_states tier_0");
                ContextMarshaller.Marshal(this.Game, () => _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("tier_0")));
            }
            else
            {
                // Direct send of "tier_0" to _column_5_states.StateMachine, skipping both
                // ContextMarshaller and Log.
                _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("tier_0"));
            }
        }
    }
}
