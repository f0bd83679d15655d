/*
 * Sends fixed, named string events into five state machines held in fields: three for column 8
 * (its main states, tierUp states and VIPtierStates) and two for column 1 (its main states and
 * tierUp states). Every public method wraps one hard-coded event name in a new ParamEvent<string>
 * and calls SendEvent on one of those machines. Each event has a pair of methods. The plain form
 * logs, then hands the send to ContextMarshaller.MarshalAsync and keeps nothing it returns. The
 * _Sync form either logs and goes through ContextMarshaller.Marshal, or, with marshal false, sends
 * straight from the calling thread. The methods keep no state of their own, and this code enforces
 * no call order between them.
 */
namespace Solrivex.BaseViews.Popups {
    using MetroLog;
    using Pulse;
    using Pulse.Components;
    using Pulse.Events;
    using Pulse.Scene;

    public partial class PopupsProfileProfileViewBase : Node {

        /// <summary>
        /// Sends a column_8_states tier_5 state change.
        /// </summary>
        public void column_8_states_tier_5() {
            // The log line is written on the calling thread before the send is handed off, so it
            // records when the event was requested, not when the state machine received it.
            Log.Info("Sending event column_8_states tier_5");
            // The lambda captures this, not the field's value, so _column_8_states is read only
            // when the marshalled call runs. If the field is null or has been replaced by then,
            // the error or the new machine is met inside the lambda, not at this call site.
            // Nothing returned by MarshalAsync is kept, so the caller has no handle to wait on or
            // to catch errors from.
            ContextMarshaller.MarshalAsync(this.Game, () => { this._column_8_states.StateMachine.SendEvent(new ParamEvent<string>("tier_5")); });
        }
        /// <summary>
        /// Sends a column_8_states tier_5 state change.
        /// </summary>
        public void column_8_states_tier_5_Sync(bool marshal = true) {
            // marshal defaults to true, so a bare call takes the logged, marshalled path. Only an
            // explicit false skips both the log line and the marshaller.
            if (marshal){
                Log.Info("Sending event column_8_states tier_5");
                // This branch uses ContextMarshaller.Marshal rather than MarshalAsync. Whether it
                // waits for the lambda to finish is decided by ContextMarshaller, not here.
                ContextMarshaller.Marshal(this.Game, () => { this._column_8_states.StateMachine.SendEvent(new ParamEvent<string>("tier_5")); });
            } else {
                // The event is sent on whatever thread called the method, so the caller must
                // already be in a context where the state machine may be touched. This branch
                // writes no log line, so such sends leave no trace in the log.
                this._column_8_states.StateMachine.SendEvent(new ParamEvent<string>("tier_5"));
            }
        }

        /// <summary>
        /// Sends a column_8_states tier_4 state change.
        /// </summary>
        public void column_8_states_tier_4() {
            // The event name is a plain string literal, so a typo would still compile and could
            // only show up at run time, in how the machine treats the unknown name.
            Log.Info("Sending event column_8_states tier_4");
            // A fresh ParamEvent is built inside the lambda on each call, so two quick calls
            // deliver two separate event objects rather than one shared instance.
            ContextMarshaller.MarshalAsync(this.Game, () => { this._column_8_states.StateMachine.SendEvent(new ParamEvent<string>("tier_4")); });
        }
        /// <summary>
        /// Sends a column_8_states tier_4 state change.
        /// </summary>
        public void column_8_states_tier_4_Sync(bool marshal = true) {
            // Trace: column_8_states_tier_4_Sync() takes marshal = true, logs, then marshals.
            // column_8_states_tier_4_Sync(false) jumps straight to the direct send with no log.
            if (marshal){
                Log.Info("Sending event column_8_states tier_4");
                // The message text is identical to the one in the plain tier_4 method, so the log
                // alone cannot tell which of the two paths sent the event.
                ContextMarshaller.Marshal(this.Game, () => { this._column_8_states.StateMachine.SendEvent(new ParamEvent<string>("tier_4")); });
            } else {
                // Any exception thrown by SendEvent on this path surfaces directly to the caller,
                // because no marshaller stands between them.
                this._column_8_states.StateMachine.SendEvent(new ParamEvent<string>("tier_4"));
            }
        }

        /// <summary>
        /// Sends a column_8_states tier_3 state change.
        /// </summary>
        public void column_8_states_tier_3() {
            // The methods in this file are independent of one another; their order in the file and
            // the numbering of the tiers have no effect on what any single call does.
            Log.Info("Sending event column_8_states tier_3");
            // If tier_3 and then tier_2 are sent through the async form, they reach the machine in
            // whatever order ContextMarshaller runs its work. This code adds no ordering or
            // deduplication of its own.
            ContextMarshaller.MarshalAsync(this.Game, () => { this._column_8_states.StateMachine.SendEvent(new ParamEvent<string>("tier_3")); });
        }
        /// <summary>
        /// Sends a column_8_states tier_3 state change.
        /// </summary>
        public void column_8_states_tier_3_Sync(bool marshal = true) {
            // Sending the same event twice, for example calling this twice with the default
            // argument, makes two SendEvent calls; nothing here checks the machine's current state
            // first.
            if (marshal){
                Log.Info("Sending event column_8_states tier_3");
                // this.Game is passed to the marshaller on every call and is read at call time,
                // unlike the state-machine field, which is read inside the lambda.
                ContextMarshaller.Marshal(this.Game, () => { this._column_8_states.StateMachine.SendEvent(new ParamEvent<string>("tier_3")); });
            } else {
                // The direct branch builds its own ParamEvent, separate from the one inside the
                // lambda, so exactly one event is sent per call whichever branch runs.
                this._column_8_states.StateMachine.SendEvent(new ParamEvent<string>("tier_3"));
            }
        }

        /// <summary>
        /// Sends a column_8_states tier_2 state change.
        /// </summary>
        public void column_8_states_tier_2() {
            // Same shape as the other column_8_states senders; only the string "tier_2" differs,
            // and that string alone tells the machine which event it received.
            Log.Info("Sending event column_8_states tier_2");
            // The lambda has no parameters and uses no locals, so the only values it depends on
            // are this and the literal, both fixed at the moment it is created.
            ContextMarshaller.MarshalAsync(this.Game, () => { this._column_8_states.StateMachine.SendEvent(new ParamEvent<string>("tier_2")); });
        }
        /// <summary>
        /// Sends a column_8_states tier_2 state change.
        /// </summary>
        public void column_8_states_tier_2_Sync(bool marshal = true) {
            // Passing false is meant for code that already runs where SendEvent may be called
            // directly; with the default true, the call is routed through the marshaller instead.
            if (marshal){
                Log.Info("Sending event column_8_states tier_2");
                // Marshal is given the same lambda shape as MarshalAsync, so the two paths differ
                // only in which marshaller method runs it.
                ContextMarshaller.Marshal(this.Game, () => { this._column_8_states.StateMachine.SendEvent(new ParamEvent<string>("tier_2")); });
            } else {
                // As in every unmarshalled branch, _column_8_states is read at this moment, so a
                // null field throws here, at the call site.
                this._column_8_states.StateMachine.SendEvent(new ParamEvent<string>("tier_2"));
            }
        }

        /// <summary>
        /// Sends a column_8_states tier_1 state change.
        /// </summary>
        public void column_8_states_tier_1() {
            // tier_1 is sent to the same machine as tier_0 through tier_5, tier_8 and default; all
            // of these events share _column_8_states.
            Log.Info("Sending event column_8_states tier_1");
            // The async call returns without reporting whether the machine accepted or ignored
            // "tier_1"; callers learn nothing about the resulting state from this method.
            ContextMarshaller.MarshalAsync(this.Game, () => { this._column_8_states.StateMachine.SendEvent(new ParamEvent<string>("tier_1")); });
        }
        /// <summary>
        /// Sends a column_8_states tier_1 state change.
        /// </summary>
        public void column_8_states_tier_1_Sync(bool marshal = true) {
            // Each flag value picks exactly one branch, so exactly one SendEvent call is made per
            // invocation.
            if (marshal){
                Log.Info("Sending event column_8_states tier_1");
                // The log line is written before Marshal is called, so it appears even if the
                // marshalled send later fails.
                ContextMarshaller.Marshal(this.Game, () => { this._column_8_states.StateMachine.SendEvent(new ParamEvent<string>("tier_1")); });
            } else {
                this._column_8_states.StateMachine.SendEvent(new ParamEvent<string>("tier_1"));
            }
        }

        /// <summary>
        /// Sends a column_8_states tier_0 state change.
        /// </summary>
        public void column_8_states_tier_0() {
            // tier_0 is only a string here; it carries no number and is not compared against any
            // other tier by this code.
            Log.Info("Sending event column_8_states tier_0");
            // The machine is reached through StateMachine on the field each time, so it is looked
            // up again on every send rather than cached.
            ContextMarshaller.MarshalAsync(this.Game, () => { this._column_8_states.StateMachine.SendEvent(new ParamEvent<string>("tier_0")); });
        }
        /// <summary>
        /// Sends a column_8_states tier_0 state change.
        /// </summary>
        public void column_8_states_tier_0_Sync(bool marshal = true) {
            if (marshal){
                Log.Info("Sending event column_8_states tier_0");
                // Marshal is called with this.Game as its first argument; the marshaller uses that
                // argument, not this method, to decide where the lambda runs.
                ContextMarshaller.Marshal(this.Game, () => { this._column_8_states.StateMachine.SendEvent(new ParamEvent<string>("tier_0")); });
            } else {
                // This is the only way in this group to send tier_0 without writing a log line.
                this._column_8_states.StateMachine.SendEvent(new ParamEvent<string>("tier_0"));
            }
        }

        /// <summary>
        /// Sends a column_8_states tier_8 state change.
        /// </summary>
        public void column_8_states_tier_8() {
            // "tier_8" follows "tier_0" in this group, but since the names are never parsed, the
            // machine sees only the literal string, not a number eight.
            Log.Info("Sending event column_8_states tier_8");
            // As with the other async senders, the caller continues without waiting on anything
            // returned by MarshalAsync.
            ContextMarshaller.MarshalAsync(this.Game, () => { this._column_8_states.StateMachine.SendEvent(new ParamEvent<string>("tier_8")); });
        }
        /// <summary>
        /// Sends a column_8_states tier_8 state change.
        /// </summary>
        public void column_8_states_tier_8_Sync(bool marshal = true) {
            if (marshal){
                Log.Info("Sending event column_8_states tier_8");
                ContextMarshaller.Marshal(this.Game, () => { this._column_8_states.StateMachine.SendEvent(new ParamEvent<string>("tier_8")); });
            } else {
                // Direct send of tier_8; the calling thread must already be in a context where
                // _column_8_states may be changed.
                this._column_8_states.StateMachine.SendEvent(new ParamEvent<string>("tier_8"));
            }
        }

        /// <summary>
        /// Sends a column_8_states default state change.
        /// </summary>
        public void column_8_states_default() {
            // "default" is just another event name to this code; what it does to the machine is
            // decided by the machine that receives it, not here.
            Log.Info("Sending event column_8_states default");
            // This sends "default" as an event to _column_8_states only; the tierUp and VIPtier
            // machines of column 8 are not touched by this call.
            ContextMarshaller.MarshalAsync(this.Game, () => { this._column_8_states.StateMachine.SendEvent(new ParamEvent<string>("default")); });
        }
        /// <summary>
        /// Sends a column_8_states default state change.
        /// </summary>
        public void column_8_states_default_Sync(bool marshal = true) {
            if (marshal){
                Log.Info("Sending event column_8_states default");
                ContextMarshaller.Marshal(this.Game, () => { this._column_8_states.StateMachine.SendEvent(new ParamEvent<string>("default")); });
            } else {
                // Unlogged direct send of "default"; a caller that resets the column this way
                // leaves no log entry of the reset.
                this._column_8_states.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// Sends a column_8_statestierUpStates tierUp_on state change.
        /// </summary>
        public void column_8_statestierUpStates_tierUp_on() {
            // This pair and the next target a separate field, _column_8_statestierUpStates.
            // Sending tierUp_on here makes no call on _column_8_states.
            Log.Info("Sending event column_8_statestierUpStates tierUp_on");
            // The lambda reads _column_8_statestierUpStates when it runs, so the same
            // null-or-replaced timing applies to this field as to _column_8_states.
            ContextMarshaller.MarshalAsync(this.Game, () => { this._column_8_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_on")); });
        }
        /// <summary>
        /// Sends a column_8_statestierUpStates tierUp_on state change.
        /// </summary>
        public void column_8_statestierUpStates_tierUp_on_Sync(bool marshal = true) {
            // The _Sync form for the tierUp machine follows the same two paths, so the choice of
            // marshal behaves exactly as it does for the tier events.
            if (marshal){
                Log.Info("Sending event column_8_statestierUpStates tierUp_on");
                ContextMarshaller.Marshal(this.Game, () => { this._column_8_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_on")); });
            } else {
                // Direct send to the tierUp machine, with no log and no marshalling.
                this._column_8_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_on"));
            }
        }

        /// <summary>
        /// Sends a column_8_statestierUpStates tierUp_off state change.
        /// </summary>
        public void column_8_statestierUpStates_tierUp_off() {
            // tierUp_off targets the same field as tierUp_on. Calling on and then off sends two
            // separate events, and their arrival order depends on the path used for each.
            Log.Info("Sending event column_8_statestierUpStates tierUp_off");
            // If tierUp_on and tierUp_off both go through MarshalAsync in quick succession, which
            // one the machine sees last depends on ContextMarshaller's ordering, not on this code.
            ContextMarshaller.MarshalAsync(this.Game, () => { this._column_8_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_off")); });
        }
        /// <summary>
        /// Sends a column_8_statestierUpStates tierUp_off state change.
        /// </summary>
        public void column_8_statestierUpStates_tierUp_off_Sync(bool marshal = true) {
            if (marshal){
                Log.Info("Sending event column_8_statestierUpStates tierUp_off");
                ContextMarshaller.Marshal(this.Game, () => { this._column_8_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_off")); });
            } else {
                // Mixing this direct send with an earlier async send can let this event arrive
                // first, since the async one may not have run yet.
                this._column_8_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_off"));
            }
        }

        /// <summary>
        /// Sends a column_8_statesVIPtierStates on state change.
        /// </summary>
        public void column_8_statesVIPtierStates_on() {
            // The VIPtierStates machine takes the short names "on" and "off". The same text sent
            // through another method would reach a different machine, because the target is chosen
            // by field, not by event name.
            Log.Info("Sending event column_8_statesVIPtierStates on");
            // "on" here goes only to _column_8_statesVIPtierStates; the tier and tierUp machines
            // of column 8 are left as they are.
            ContextMarshaller.MarshalAsync(this.Game, () => { this._column_8_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("on")); });
        }
        /// <summary>
        /// Sends a column_8_statesVIPtierStates on state change.
        /// </summary>
        public void column_8_statesVIPtierStates_on_Sync(bool marshal = true) {
            // The default true keeps VIP on/off sends logged and marshalled like every other event
            // in this file.
            if (marshal){
                Log.Info("Sending event column_8_statesVIPtierStates on");
                ContextMarshaller.Marshal(this.Game, () => { this._column_8_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("on")); });
            } else {
                // Direct, unlogged send of "on" to the VIPtier machine from the calling thread.
                this._column_8_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("on"));
            }
        }

        /// <summary>
        /// Sends a column_8_statesVIPtierStates off state change.
        /// </summary>
        public void column_8_statesVIPtierStates_off() {
            // off is the counterpart of on for the same field; this code does not check whether
            // the machine is currently on before sending.
            Log.Info("Sending event column_8_statesVIPtierStates off");
            // Once handed to MarshalAsync, the send cannot be cancelled or checked from here.
            ContextMarshaller.MarshalAsync(this.Game, () => { this._column_8_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("off")); });
        }
        /// <summary>
        /// Sends a column_8_statesVIPtierStates off state change.
        /// </summary>
        public void column_8_statesVIPtierStates_off_Sync(bool marshal = true) {
            if (marshal){
                Log.Info("Sending event column_8_statesVIPtierStates off");
                ContextMarshaller.Marshal(this.Game, () => { this._column_8_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("off")); });
            } else {
                // As with the other direct sends, an exception from SendEvent reaches the caller
                // immediately.
                this._column_8_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("off"));
            }
        }

        /// <summary>
        /// Sends a column_1_states golden_tier_6 state change.
        /// </summary>
        public void column_1_states_golden_tier_6() {
            // From here on, the methods drive column 1. _column_1_states receives both
            // golden_tier_N and plain tier_N events, which are distinct strings sent to the same
            // machine.
            Log.Info("Sending event column_1_states golden_tier_6");
            // The event text is "golden_tier_6", and it differs from "tier_6" only by its prefix,
            // so picking the wrong method sends a different event to the same machine.
            ContextMarshaller.MarshalAsync(this.Game, () => { this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_6")); });
        }
        /// <summary>
        /// Sends a column_1_states golden_tier_6 state change.
        /// </summary>
        public void column_1_states_golden_tier_6_Sync(bool marshal = true) {
            if (marshal){
                Log.Info("Sending event column_1_states golden_tier_6");
                ContextMarshaller.Marshal(this.Game, () => { this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_6")); });
            } else {
                // Direct send of golden_tier_6 to _column_1_states, with no log.
                this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_6"));
            }
        }

        /// <summary>
        /// Sends a column_1_states golden_tier_7 state change.
        /// </summary>
        public void column_1_states_golden_tier_7() {
            // golden_tier_7 follows the same pattern; what any golden tier means is left entirely
            // to the machine.
            Log.Info("Sending event column_1_states golden_tier_7");
            // Captures this, so _column_1_states is read when the lambda runs, just as the column
            // 8 fields are.
            ContextMarshaller.MarshalAsync(this.Game, () => { this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_7")); });
        }
        /// <summary>
        /// Sends a column_1_states golden_tier_7 state change.
        /// </summary>
        public void column_1_states_golden_tier_7_Sync(bool marshal = true) {
            if (marshal){
                Log.Info("Sending event column_1_states golden_tier_7");
                ContextMarshaller.Marshal(this.Game, () => { this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_7")); });
            } else {
                // Unmarshalled path for golden_tier_7; the caller is responsible for being in the
                // right context.
                this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_7"));
            }
        }

        /// <summary>
        /// Sends a column_1_states golden_tier_4 state change.
        /// </summary>
        public void column_1_states_golden_tier_4() {
            // The golden tiers are declared in no numeric order, which makes no difference, since
            // each method stands alone.
            Log.Info("Sending event column_1_states golden_tier_4");
            ContextMarshaller.MarshalAsync(this.Game, () => { this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_4")); });
        }
        /// <summary>
        /// Sends a column_1_states golden_tier_4 state change.
        /// </summary>
        public void column_1_states_golden_tier_4_Sync(bool marshal = true) {
            if (marshal){
                Log.Info("Sending event column_1_states golden_tier_4");
                ContextMarshaller.Marshal(this.Game, () => { this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_4")); });
            } else {
                // Sends golden_tier_4 straight away; no log line is written on this path.
                this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_4"));
            }
        }

        /// <summary>
        /// Sends a column_1_states golden_tier_5 state change.
        /// </summary>
        public void column_1_states_golden_tier_5() {
            Log.Info("Sending event column_1_states golden_tier_5");
            // Async send of golden_tier_5; the caller gets no result back.
            ContextMarshaller.MarshalAsync(this.Game, () => { this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_5")); });
        }
        /// <summary>
        /// Sends a column_1_states golden_tier_5 state change.
        /// </summary>
        public void column_1_states_golden_tier_5_Sync(bool marshal = true) {
            if (marshal){
                Log.Info("Sending event column_1_states golden_tier_5");
                // Logged, marshalled send of golden_tier_5 through Marshal.
                ContextMarshaller.Marshal(this.Game, () => { this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_5")); });
            } else {
                this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_5"));
            }
        }

        /// <summary>
        /// Sends a column_1_states golden_tier_2 state change.
        /// </summary>
        public void column_1_states_golden_tier_2() {
            Log.Info("Sending event column_1_states golden_tier_2");
            // Async send of golden_tier_2 to _column_1_states.
            ContextMarshaller.MarshalAsync(this.Game, () => { this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_2")); });
        }
        /// <summary>
        /// Sends a column_1_states golden_tier_2 state change.
        /// </summary>
        public void column_1_states_golden_tier_2_Sync(bool marshal = true) {
            if (marshal){
                Log.Info("Sending event column_1_states golden_tier_2");
                ContextMarshaller.Marshal(this.Game, () => { this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_2")); });
            } else {
                // Direct, unlogged send of golden_tier_2.
                this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_2"));
            }
        }

        /// <summary>
        /// Sends a column_1_states golden_tier_3 state change.
        /// </summary>
        public void column_1_states_golden_tier_3() {
            Log.Info("Sending event column_1_states golden_tier_3");
            // Async send of golden_tier_3; any failure inside the lambda is not reported back to
            // this method.
            ContextMarshaller.MarshalAsync(this.Game, () => { this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_3")); });
        }
        /// <summary>
        /// Sends a column_1_states golden_tier_3 state change.
        /// </summary>
        public void column_1_states_golden_tier_3_Sync(bool marshal = true) {
            if (marshal){
                Log.Info("Sending event column_1_states golden_tier_3");
                ContextMarshaller.Marshal(this.Game, () => { this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_3")); });
            } else {
                // Direct send of golden_tier_3 from the calling thread.
                this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_3"));
            }
        }

        /// <summary>
        /// Sends a column_1_states golden_tier_0 state change.
        /// </summary>
        public void column_1_states_golden_tier_0() {
            Log.Info("Sending event column_1_states golden_tier_0");
            // golden_tier_0 is sent as-is; a zero in the name has no special handling here.
            ContextMarshaller.MarshalAsync(this.Game, () => { this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_0")); });
        }
        /// <summary>
        /// Sends a column_1_states golden_tier_0 state change.
        /// </summary>
        public void column_1_states_golden_tier_0_Sync(bool marshal = true) {
            if (marshal){
                Log.Info("Sending event column_1_states golden_tier_0");
                ContextMarshaller.Marshal(this.Game, () => { this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_0")); });
            } else {
                // Direct send of golden_tier_0; any exception from SendEvent reaches the caller.
                this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_0"));
            }
        }

        /// <summary>
        /// Sends a column_1_states golden_tier_1 state change.
        /// </summary>
        public void column_1_states_golden_tier_1() {
            Log.Info("Sending event column_1_states golden_tier_1");
            // Async send of golden_tier_1 to column 1's main machine.
            ContextMarshaller.MarshalAsync(this.Game, () => { this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_1")); });
        }
        /// <summary>
        /// Sends a column_1_states golden_tier_1 state change.
        /// </summary>
        public void column_1_states_golden_tier_1_Sync(bool marshal = true) {
            if (marshal){
                Log.Info("Sending event column_1_states golden_tier_1");
                ContextMarshaller.Marshal(this.Game, () => { this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_1")); });
            } else {
                // Direct send of golden_tier_1, with no log.
                this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_1"));
            }
        }

        /// <summary>
        /// Sends a column_1_states golden_tier_8 state change.
        /// </summary>
        public void column_1_states_golden_tier_8() {
            Log.Info("Sending event column_1_states golden_tier_8");
            // golden_tier_8 is the last golden event in this file; like the others, it is a fixed
            // literal.
            ContextMarshaller.MarshalAsync(this.Game, () => { this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_8")); });
        }
        /// <summary>
        /// Sends a column_1_states golden_tier_8 state change.
        /// </summary>
        public void column_1_states_golden_tier_8_Sync(bool marshal = true) {
            if (marshal){
                Log.Info("Sending event column_1_states golden_tier_8");
                ContextMarshaller.Marshal(this.Game, () => { this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_8")); });
            } else {
                // Direct send of golden_tier_8.
                this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_8"));
            }
        }

        /// <summary>
        /// Sends a column_1_states tier_7 state change.
        /// </summary>
        public void column_1_states_tier_7() {
            // The plain tier_N events for column 1 begin here. They share names with column 8's
            // tier events, but reach a different machine because they use _column_1_states.
            Log.Info("Sending event column_1_states tier_7");
            // Calling column_1_states_tier_7 sends "tier_7" to column 1 only; column 8's machine
            // does not see it.
            ContextMarshaller.MarshalAsync(this.Game, () => { this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("tier_7")); });
        }
        /// <summary>
        /// Sends a column_1_states tier_7 state change.
        /// </summary>
        public void column_1_states_tier_7_Sync(bool marshal = true) {
            if (marshal){
                Log.Info("Sending event column_1_states tier_7");
                ContextMarshaller.Marshal(this.Game, () => { this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("tier_7")); });
            } else {
                // Direct send of tier_7 to _column_1_states.
                this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("tier_7"));
            }
        }

        /// <summary>
        /// Sends a column_1_states tier_6 state change.
        /// </summary>
        public void column_1_states_tier_6() {
            Log.Info("Sending event column_1_states tier_6");
            // Async send of tier_6 to column 1.
            ContextMarshaller.MarshalAsync(this.Game, () => { this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("tier_6")); });
        }
        /// <summary>
        /// Sends a column_1_states tier_6 state change.
        /// </summary>
        public void column_1_states_tier_6_Sync(bool marshal = true) {
            if (marshal){
                Log.Info("Sending event column_1_states tier_6");
                ContextMarshaller.Marshal(this.Game, () => { this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("tier_6")); });
            } else {
                // Direct, unlogged send of tier_6.
                this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("tier_6"));
            }
        }

        /// <summary>
        /// Sends a column_1_states tier_5 state change.
        /// </summary>
        public void column_1_states_tier_5() {
            Log.Info("Sending event column_1_states tier_5");
            // Sending "tier_5" here goes to _column_1_states; the method with the same suffix for
            // column 8 targets _column_8_states.
            ContextMarshaller.MarshalAsync(this.Game, () => { this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("tier_5")); });
        }
        /// <summary>
        /// Sends a column_1_states tier_5 state change.
        /// </summary>
        public void column_1_states_tier_5_Sync(bool marshal = true) {
            if (marshal){
                Log.Info("Sending event column_1_states tier_5");
                ContextMarshaller.Marshal(this.Game, () => { this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("tier_5")); });
            } else {
                // Direct send of tier_5 to column 1.
                this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("tier_5"));
            }
        }

        /// <summary>
        /// Sends a column_1_states tier_4 state change.
        /// </summary>
        public void column_1_states_tier_4() {
            Log.Info("Sending event column_1_states tier_4");
            // Async send of tier_4; the log line above it has already been written by the time
            // this runs.
            ContextMarshaller.MarshalAsync(this.Game, () => { this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("tier_4")); });
        }
        /// <summary>
        /// Sends a column_1_states tier_4 state change.
        /// </summary>
        public void column_1_states_tier_4_Sync(bool marshal = true) {
            if (marshal){
                Log.Info("Sending event column_1_states tier_4");
                ContextMarshaller.Marshal(this.Game, () => { this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("tier_4")); });
            } else {
                // Direct send of tier_4.
                this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("tier_4"));
            }
        }

        /// <summary>
        /// Sends a column_1_states tier_3 state change.
        /// </summary>
        public void column_1_states_tier_3() {
            Log.Info("Sending event column_1_states tier_3");
            // Async send of tier_3 to column 1.
            ContextMarshaller.MarshalAsync(this.Game, () => { this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("tier_3")); });
        }
        /// <summary>
        /// Sends a column_1_states tier_3 state change.
        /// </summary>
        public void column_1_states_tier_3_Sync(bool marshal = true) {
            if (marshal){
                Log.Info("Sending event column_1_states tier_3");
                ContextMarshaller.Marshal(this.Game, () => { this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("tier_3")); });
            } else {
                // Direct send of tier_3.
                this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("tier_3"));
            }
        }

        /// <summary>
        /// Sends a column_1_states tier_2 state change.
        /// </summary>
        public void column_1_states_tier_2() {
            Log.Info("Sending event column_1_states tier_2");
            // Async send of tier_2 to column 1.
            ContextMarshaller.MarshalAsync(this.Game, () => { this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("tier_2")); });
        }
        /// <summary>
        /// Sends a column_1_states tier_2 state change.
        /// </summary>
        public void column_1_states_tier_2_Sync(bool marshal = true) {
            if (marshal){
                Log.Info("Sending event column_1_states tier_2");
                ContextMarshaller.Marshal(this.Game, () => { this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("tier_2")); });
            } else {
                // Direct send of tier_2.
                this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("tier_2"));
            }
        }

        /// <summary>
        /// Sends a column_1_states tier_1 state change.
        /// </summary>
        public void column_1_states_tier_1() {
            Log.Info("Sending event column_1_states tier_1");
            // Async send of tier_1 to column 1.
            ContextMarshaller.MarshalAsync(this.Game, () => { this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("tier_1")); });
        }
        /// <summary>
        /// Sends a column_1_states tier_1 state change.
        /// </summary>
        public void column_1_states_tier_1_Sync(bool marshal = true) {
            if (marshal){
                Log.Info("Sending event column_1_states tier_1");
                ContextMarshaller.Marshal(this.Game, () => { this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("tier_1")); });
            } else {
                // Direct send of tier_1.
                this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("tier_1"));
            }
        }

        /// <summary>
        /// Sends a column_1_states tier_0 state change.
        /// </summary>
        public void column_1_states_tier_0() {
            Log.Info("Sending event column_1_states tier_0");
            // Async send of tier_0 to column 1.
            ContextMarshaller.MarshalAsync(this.Game, () => { this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("tier_0")); });
        }
        /// <summary>
        /// Sends a column_1_states tier_0 state change.
        /// </summary>
        public void column_1_states_tier_0_Sync(bool marshal = true) {
            if (marshal){
                Log.Info("Sending event column_1_states tier_0");
                ContextMarshaller.Marshal(this.Game, () => { this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("tier_0")); });
            } else {
                // Direct send of tier_0.
                this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("tier_0"));
            }
        }

        /// <summary>
        /// Sends a column_1_states tier_8 state change.
        /// </summary>
        public void column_1_states_tier_8() {
            Log.Info("Sending event column_1_states tier_8");
            // Async send of tier_8 to column 1.
            ContextMarshaller.MarshalAsync(this.Game, () => { this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("tier_8")); });
        }
        /// <summary>
        /// Sends a column_1_states tier_8 state change.
        /// </summary>
        public void column_1_states_tier_8_Sync(bool marshal = true) {
            if (marshal){
                Log.Info("Sending event column_1_states tier_8");
                ContextMarshaller.Marshal(this.Game, () => { this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("tier_8")); });
            } else {
                // Direct send of tier_8.
                this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("tier_8"));
            }
        }

        /// <summary>
        /// Sends a column_1_states default state change.
        /// </summary>
        public void column_1_states_default() {
            // "default" sent to column 1 affects only _column_1_states; column 1's tierUp machine
            // and every column 8 machine are untouched by this call.
            Log.Info("Sending event column_1_states default");
            // The same "default" literal used for column 8 reaches a different machine here,
            // because the target field differs.
            ContextMarshaller.MarshalAsync(this.Game, () => { this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("default")); });
        }
        /// <summary>
        /// Sends a column_1_states default state change.
        /// </summary>
        public void column_1_states_default_Sync(bool marshal = true) {
            if (marshal){
                Log.Info("Sending event column_1_states default");
                ContextMarshaller.Marshal(this.Game, () => { this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("default")); });
            } else {
                // Direct, unlogged send of default to column 1.
                this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// Sends a column_1_statestierUpStates tierUp_on state change.
        /// </summary>
        public void column_1_statestierUpStates_tierUp_on() {
            // tierUp_on for column 1 goes to _column_1_statestierUpStates, a different field from
            // _column_8_statestierUpStates, so the two columns' tierUp machines are driven
            // separately.
            Log.Info("Sending event column_1_statestierUpStates tierUp_on");
            // The marshalled lambda reads _column_1_statestierUpStates at run time, so it needs
            // that field to be set by then.
            ContextMarshaller.MarshalAsync(this.Game, () => { this._column_1_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_on")); });
        }
        /// <summary>
        /// Sends a column_1_statestierUpStates tierUp_on state change.
        /// </summary>
        public void column_1_statestierUpStates_tierUp_on_Sync(bool marshal = true) {
            // The last pair follows the same rules: by default the send is logged and marshalled;
            // with false, it is sent directly with no log.
            if (marshal){
                Log.Info("Sending event column_1_statestierUpStates tierUp_on");
                ContextMarshaller.Marshal(this.Game, () => { this._column_1_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_on")); });
            } else {
                // Direct send of tierUp_on to column 1's tierUp machine from the calling thread.
                this._column_1_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_on"));
            }
        }
    }
}
