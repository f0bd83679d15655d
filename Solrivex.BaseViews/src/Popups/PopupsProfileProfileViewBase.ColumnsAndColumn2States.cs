/*
 * Drives four state machines held by this popup node by sending each one named string events, with
 * one public method per event name. Each fire-and-forget method logs the event, then hands
 * Pulse.ContextMarshaller.MarshalAsync the Game context and a lambda that wraps the name in a
 * ParamEvent<string> and calls SendEvent. Every event except the VIP off event also has a _Sync
 * form: with marshal true it logs and goes through ContextMarshaller.Marshal, and with marshal
 * false it skips both the log and the marshalling and sends directly on the calling thread. Game
 * and the four state-machine fields must already hold values by the time a send runs.
 */
using System.Collections.Concurrent;
using MetroLog;
using Solrivex.Common;
using Solrivex.Common.Services;
using Pulse;
using Pulse.Events;
using Pulse.Scene;


namespace Solrivex.BaseViews.Popups
{
    // @docs Popups_Profile_ProfileView
    public partial class PopupsProfileProfileViewBase : Pulse.Scene.Node {

        // @docs Popups_Profile_ProfileView_columns_states_position_6_5
        public void columns_states_position_6_5() {
            // Logging happens on the calling thread before anything is queued, so this line is
            // written even if the queued send later throws.
            Log.Info("Sending event columns_states position_6_5");
            // The lambda reads _columns_states when it runs, not when it is queued, and it builds
            // the ParamEvent only then. If the field is reassigned between this call and the run,
            // the event goes to the new machine.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_6_5")));
        }
        
        /// <summary>
        /// marshal defaults to true, so a bare call logs and uses ContextMarshaller.Marshal rather
        /// than MarshalAsync. Passing false sends position_6_5 directly on whatever thread makes
        /// the call.
        /// </summary>
        public void columns_states_position_6_5_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event columns_states position_6_5");
                // This uses the same lambda as the async form. Only the marshalling call differs,
                // so the event name must be kept identical in both places.
                Pulse.ContextMarshaller.Marshal(Game, () => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_6_5")));
            }
            else {
                // On the direct path no log line is written and nothing is marshalled. A null
                // _columns_states here throws straight to the caller, not inside a marshalled
                // lambda.
                _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_6_5"));
            }
        }
        
        // @docs Popups_Profile_ProfileView_columns_states_position_4_5
        public void columns_states_position_4_5() {
            // The text in the log message repeats the event name sent below. Keep the two in step
            // when renaming an event, or the log will report the wrong event.
            Log.Info("Sending event columns_states position_4_5");
            // A new ParamEvent<string> is created on every call, so repeated calls each deliver
            // their own event object. Nothing here caches, merges or deduplicates sends.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_4_5")));
        }
        
        /// <summary>
        /// Trace with marshal false: the if is skipped, the else sends position_4_5 at once, and
        /// the method returns as soon as SendEvent returns.
        /// </summary>
        public void columns_states_position_4_5_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event columns_states position_4_5");
                Pulse.ContextMarshaller.Marshal(Game, () => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_4_5")));
            }
            else {
                _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_4_5"));
            }
        }
        
        // @docs Popups_Profile_ProfileView_columns_states_position_4_3
        public void columns_states_position_4_3() {
            Log.Info("Sending event columns_states position_4_3");
            // Game is passed on every call rather than kept, so the target context is whatever
            // Game refers to at the moment this line runs.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_4_3")));
        }
        
        /// <summary>
        /// Both branches send the same position_4_3 string. The flag only chooses the route and
        /// whether a log line is written.
        /// </summary>
        public void columns_states_position_4_3_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event columns_states position_4_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_4_3")));
            }
            else {
                _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_4_3"));
            }
        }
        
        // @docs Popups_Profile_ProfileView_columns_states_position_5_4
        public void columns_states_position_5_4() {
            Log.Info("Sending event columns_states position_5_4");
            // The method returns void and awaits nothing, so the caller cannot tell from it when,
            // or whether, the state machine has handled position_5_4.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_5_4")));
        }
        
        /// <summary>
        /// marshal is an optional parameter, so the default true is compiled into each call site
        /// that omits it. Changing the default only takes effect for callers that are recompiled.
        /// </summary>
        public void columns_states_position_5_4_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event columns_states position_5_4");
                Pulse.ContextMarshaller.Marshal(Game, () => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_5_4")));
            }
            else {
                _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_5_4"));
            }
        }
        
        // @docs Popups_Profile_ProfileView_columns_states_position_5_6
        public void columns_states_position_5_6() {
            Log.Info("Sending event columns_states position_5_6");
            // The event name is a hard-coded string, so the compiler cannot catch a misspelling.
            // The text must match an event name the state machine recognises.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_5_6")));
        }
        
        public void columns_states_position_5_6_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event columns_states position_5_6");
                // The log call and the marshal call sit in the same branch, so the position_5_6
                // log line appears only on the marshalled path.
                Pulse.ContextMarshaller.Marshal(Game, () => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_5_6")));
            }
            else {
                _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_5_6"));
            }
        }
        
        // @docs Popups_Profile_ProfileView_columns_states_position_0
        public void columns_states_position_0() {
            Log.Info("Sending event columns_states position_0");
            // position_0 is the only _columns_states event here whose name carries one number
            // instead of two. It travels the same logged, async route as the others.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_0")));
        }
        
        /// <summary>
        /// Example: position_0_Sync() behaves exactly like position_0_Sync(true), giving one log
        /// line and then Marshal with Game and the send lambda.
        /// </summary>
        public void columns_states_position_0_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event columns_states position_0");
                Pulse.ContextMarshaller.Marshal(Game, () => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_0")));
            }
            else {
                _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_0"));
            }
        }
        
        // @docs Popups_Profile_ProfileView_columns_states_position_3_4
        public void columns_states_position_3_4() {
            Log.Info("Sending event columns_states position_3_4");
            // The lambda captures this, which keeps the node reachable until the queued send has
            // run. The field it reads at that time decides which machine receives position_3_4.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_3_4")));
        }
        
        public void columns_states_position_3_4_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event columns_states position_3_4");
                Pulse.ContextMarshaller.Marshal(Game, () => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_3_4")));
            }
            else {
                // SendEvent is not wrapped in any exception handling here, so anything it throws
                // propagates to whoever called position_3_4_Sync(false).
                _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_3_4"));
            }
        }
        
        // @docs Popups_Profile_ProfileView_columns_states_position_3_2
        public void columns_states_position_3_2() {
            Log.Info("Sending event columns_states position_3_2");
            // Consecutive calls, such as position_3_4 followed by position_3_2, reach MarshalAsync
            // in that order. The order in which the lambdas then run is up to ContextMarshaller.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_3_2")));
        }
        
        public void columns_states_position_3_2_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event columns_states position_3_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_3_2")));
            }
            else {
                // This direct send skips the queue entirely, so it does not wait behind any async
                // sends still pending for _columns_states.
                _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_3_2"));
            }
        }
        
        // @docs Popups_Profile_ProfileView_columns_states_position_1_2
        public void columns_states_position_1_2() {
            Log.Info("Sending event columns_states position_1_2");
            // position_1_2 follows the same path: log on the caller's thread, then queue the send
            // against Game without blocking.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_1_2")));
        }
        
        /// <summary>
        /// If an earlier MarshalAsync send is still waiting when this method is called with marshal
        /// false, this direct send reaches the machine first.
        /// </summary>
        public void columns_states_position_1_2_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event columns_states position_1_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_1_2")));
            }
            else {
                _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_1_2"));
            }
        }
        
        // @docs Popups_Profile_ProfileView_columns_states_position_1_0
        public void columns_states_position_1_0() {
            Log.Info("Sending event columns_states position_1_0");
            // position_1_0 is the last _columns_states event in this group. The methods after it
            // target other state-machine fields.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_1_0")));
        }
        
        public void columns_states_position_1_0_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event columns_states position_1_0");
                Pulse.ContextMarshaller.Marshal(Game, () => _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_1_0")));
            }
            else {
                // This is the direct send of position_1_0, with no log line and no context switch.
                _columns_states.StateMachine.SendEvent(new ParamEvent<string>("position_1_0"));
            }
        }
        
        // @docs Popups_Profile_ProfileView_column_2_states_golden_tier_6
        public void column_2_states_golden_tier_6() {
            // From here on, the log text names column_2_states, matching the field that each send
            // below targets, up to the tierUp section.
            Log.Info("Sending event column_2_states golden_tier_6");
            // golden_tier_6 goes to _column_2_states, a different field from _columns_states,
            // through the same async marshalling as the position events.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_6")));
        }
        
        /// <summary>
        /// With marshal true this logs and uses Marshal. With false it skips the log and sends
        /// golden_tier_6 directly.
        /// </summary>
        public void column_2_states_golden_tier_6_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event column_2_states golden_tier_6");
                Pulse.ContextMarshaller.Marshal(Game, () => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_6")));
            }
            else {
                _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_6"));
            }
        }
        
        // @docs Popups_Profile_ProfileView_column_2_states_golden_tier_7
        public void column_2_states_golden_tier_7() {
            Log.Info("Sending event column_2_states golden_tier_7");
            // golden_tier_7 and tier_7 are different strings and therefore different events. The
            // golden_ prefix is part of the name the machine receives.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_7")));
        }
        
        public void column_2_states_golden_tier_7_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event column_2_states golden_tier_7");
                Pulse.ContextMarshaller.Marshal(Game, () => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_7")));
            }
            else {
                _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_7"));
            }
        }
        
        // @docs Popups_Profile_ProfileView_column_2_states_golden_tier_4
        public void column_2_states_golden_tier_4() {
            Log.Info("Sending event column_2_states golden_tier_4");
            // The methods are listed out of numeric order (6, 7, 4, 5, ...). The order has no
            // effect, because each method only sends its own event.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_4")));
        }
        
        public void column_2_states_golden_tier_4_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event column_2_states golden_tier_4");
                Pulse.ContextMarshaller.Marshal(Game, () => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_4")));
            }
            else {
                _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_4"));
            }
        }
        
        // @docs Popups_Profile_ProfileView_column_2_states_golden_tier_5
        public void column_2_states_golden_tier_5() {
            Log.Info("Sending event column_2_states golden_tier_5");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_5")));
        }
        
        public void column_2_states_golden_tier_5_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event column_2_states golden_tier_5");
                Pulse.ContextMarshaller.Marshal(Game, () => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_5")));
            }
            else {
                // Only this branch omits Log.Info, so direct sends of golden_tier_5 leave no entry
                // in the log.
                _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_5"));
            }
        }
        
        // @docs Popups_Profile_ProfileView_column_2_states_golden_tier_2
        public void column_2_states_golden_tier_2() {
            Log.Info("Sending event column_2_states golden_tier_2");
            // golden_tier_2 is wrapped as ParamEvent<string>. The event carries only this string,
            // and no other payload is passed from here.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_2")));
        }
        
        public void column_2_states_golden_tier_2_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event column_2_states golden_tier_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_2")));
            }
            else {
                _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_2"));
            }
        }
        
        // @docs Popups_Profile_ProfileView_column_2_states_golden_tier_3
        public void column_2_states_golden_tier_3() {
            Log.Info("Sending event column_2_states golden_tier_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_3")));
        }
        
        /// <summary>
        /// As in every _Sync method, the default true value routes golden_tier_3 through Marshal
        /// after logging.
        /// </summary>
        public void column_2_states_golden_tier_3_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event column_2_states golden_tier_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_3")));
            }
            else {
                _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_3"));
            }
        }
        
        // @docs Popups_Profile_ProfileView_column_2_states_golden_tier_0
        public void column_2_states_golden_tier_0() {
            Log.Info("Sending event column_2_states golden_tier_0");
            // golden_tier_0 is the lowest number in the golden set. The nine golden_tier methods
            // cover 0 through 8.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_0")));
        }
        
        public void column_2_states_golden_tier_0_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event column_2_states golden_tier_0");
                Pulse.ContextMarshaller.Marshal(Game, () => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_0")));
            }
            else {
                _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_0"));
            }
        }
        
        // @docs Popups_Profile_ProfileView_column_2_states_golden_tier_1
        public void column_2_states_golden_tier_1() {
            Log.Info("Sending event column_2_states golden_tier_1");
            // golden_tier_1 is queued against Game exactly like the other golden tiers. Only the
            // string differs.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_1")));
        }
        
        public void column_2_states_golden_tier_1_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event column_2_states golden_tier_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_1")));
            }
            else {
                _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_1"));
            }
        }
        
        // @docs Popups_Profile_ProfileView_column_2_states_golden_tier_8
        public void column_2_states_golden_tier_8() {
            Log.Info("Sending event column_2_states golden_tier_8");
            // golden_tier_8 is the highest golden tier number sent from this class.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_8")));
        }
        
        public void column_2_states_golden_tier_8_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event column_2_states golden_tier_8");
                Pulse.ContextMarshaller.Marshal(Game, () => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_8")));
            }
            else {
                _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_8"));
            }
        }
        
        // @docs Popups_Profile_ProfileView_column_2_states_tier_7
        public void column_2_states_tier_7() {
            // The plain tier_N events follow. Like the golden ones they cover 0 through 8, but
            // they are listed 7 down to 0, then 8.
            Log.Info("Sending event column_2_states tier_7");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("tier_7")));
        }
        
        public void column_2_states_tier_7_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event column_2_states tier_7");
                Pulse.ContextMarshaller.Marshal(Game, () => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("tier_7")));
            }
            else {
                _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("tier_7"));
            }
        }
        
        // @docs Popups_Profile_ProfileView_column_2_states_tier_6
        public void column_2_states_tier_6() {
            Log.Info("Sending event column_2_states tier_6");
            // tier_6 is sent to _column_2_states, the same field that receives the golden tiers,
            // so both sets share one machine.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("tier_6")));
        }
        
        public void column_2_states_tier_6_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event column_2_states tier_6");
                Pulse.ContextMarshaller.Marshal(Game, () => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("tier_6")));
            }
            else {
                _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("tier_6"));
            }
        }
        
        // @docs Popups_Profile_ProfileView_column_2_states_tier_5
        public void column_2_states_tier_5() {
            Log.Info("Sending event column_2_states tier_5");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("tier_5")));
        }
        
        /// <summary>
        /// The marshal flag works the same here: true logs and marshals, false sends tier_5
        /// immediately without logging.
        /// </summary>
        public void column_2_states_tier_5_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event column_2_states tier_5");
                Pulse.ContextMarshaller.Marshal(Game, () => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("tier_5")));
            }
            else {
                _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("tier_5"));
            }
        }
        
        // @docs Popups_Profile_ProfileView_column_2_states_tier_4
        public void column_2_states_tier_4() {
            Log.Info("Sending event column_2_states tier_4");
            // The lambda's argument is the literal "tier_4". No state from the caller is captured
            // apart from the node itself.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("tier_4")));
        }
        
        public void column_2_states_tier_4_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event column_2_states tier_4");
                Pulse.ContextMarshaller.Marshal(Game, () => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("tier_4")));
            }
            else {
                _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("tier_4"));
            }
        }
        
        // @docs Popups_Profile_ProfileView_column_2_states_tier_3
        public void column_2_states_tier_3() {
            Log.Info("Sending event column_2_states tier_3");
            // tier_3 is queued asynchronously, so a following direct send on another tier may run
            // before it does.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("tier_3")));
        }
        
        public void column_2_states_tier_3_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event column_2_states tier_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("tier_3")));
            }
            else {
                _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("tier_3"));
            }
        }
        
        // @docs Popups_Profile_ProfileView_column_2_states_tier_2
        public void column_2_states_tier_2() {
            Log.Info("Sending event column_2_states tier_2");
            // tier_2 uses the same one-line async path. Renaming the event means changing both
            // this string and the log text.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("tier_2")));
        }
        
        public void column_2_states_tier_2_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event column_2_states tier_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("tier_2")));
            }
            else {
                _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("tier_2"));
            }
        }
        
        // @docs Popups_Profile_ProfileView_column_2_states_tier_1
        public void column_2_states_tier_1() {
            // Log text for tier_1 is written before queuing, whether or not the queued send
            // succeeds.
            Log.Info("Sending event column_2_states tier_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("tier_1")));
        }
        
        public void column_2_states_tier_1_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event column_2_states tier_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("tier_1")));
            }
            else {
                _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("tier_1"));
            }
        }
        
        // @docs Popups_Profile_ProfileView_column_2_states_tier_0
        public void column_2_states_tier_0() {
            Log.Info("Sending event column_2_states tier_0");
            // tier_0 is the lowest plain tier, the counterpart of golden_tier_0 on the same
            // machine.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("tier_0")));
        }
        
        public void column_2_states_tier_0_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event column_2_states tier_0");
                Pulse.ContextMarshaller.Marshal(Game, () => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("tier_0")));
            }
            else {
                _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("tier_0"));
            }
        }
        
        // @docs Popups_Profile_ProfileView_column_2_states_tier_8
        public void column_2_states_tier_8() {
            Log.Info("Sending event column_2_states tier_8");
            // tier_8 is listed last among the plain tiers even though it is the highest number.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("tier_8")));
        }
        
        public void column_2_states_tier_8_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event column_2_states tier_8");
                Pulse.ContextMarshaller.Marshal(Game, () => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("tier_8")));
            }
            else {
                _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("tier_8"));
            }
        }
        
        // @docs Popups_Profile_ProfileView_column_2_states_default
        public void column_2_states_default() {
            Log.Info("Sending event column_2_states default");
            // "default" is a quoted event name string here, not the C# keyword. It is sent to
            // _column_2_states like the tier events.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }
        
        public void column_2_states_default_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event column_2_states default");
                Pulse.ContextMarshaller.Marshal(Game, () => _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else {
                _column_2_states.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        
        // @docs Popups_Profile_ProfileView_column_2_statestierUpStates_tierUp_on
        public void column_2_statestierUpStates_tierUp_on() {
            Log.Info("Sending event column_2_statestierUpStates tierUp_on");
            // _column_2_statestierUpStates is a third machine field. tierUp_on and tierUp_off are
            // the only two events this class sends to it.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _column_2_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_on")));
        }
        
        public void column_2_statestierUpStates_tierUp_on_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event column_2_statestierUpStates tierUp_on");
                Pulse.ContextMarshaller.Marshal(Game, () => _column_2_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_on")));
            }
            else {
                // The direct path for tierUp_on bypasses logging and marshalling, as the other
                // _Sync methods do.
                _column_2_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_on"));
            }
        }
        
        // @docs Popups_Profile_ProfileView_column_2_statestierUpStates_tierUp_off
        public void column_2_statestierUpStates_tierUp_off() {
            Log.Info("Sending event column_2_statestierUpStates tierUp_off");
            // tierUp_off reaches the same tierUp machine through MarshalAsync.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _column_2_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_off")));
        }
        
        public void column_2_statestierUpStates_tierUp_off_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event column_2_statestierUpStates tierUp_off");
                Pulse.ContextMarshaller.Marshal(Game, () => _column_2_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_off")));
            }
            else {
                _column_2_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_off"));
            }
        }
        
        // @docs Popups_Profile_ProfileView_column_2_statesVIPtierStates_on
        public void column_2_statesVIPtierStates_on() {
            Log.Info("Sending event column_2_statesVIPtierStates on");
            // on and off go to the fourth field, _column_2_statesVIPtierStates. These short names
            // only identify an event together with the machine that receives them.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _column_2_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("on")));
        }
        
        public void column_2_statesVIPtierStates_on_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event column_2_statesVIPtierStates on");
                Pulse.ContextMarshaller.Marshal(Game, () => _column_2_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("on")));
            }
            else {
                // With marshal false, the VIP on event is sent directly on the caller's thread and
                // is not logged.
                _column_2_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("on"));
            }
        }
        
        // @docs Popups_Profile_ProfileView_column_2_statesVIPtierStates_off
        public void column_2_statesVIPtierStates_off() {
            Log.Info("Sending event column_2_statesVIPtierStates off");
            // This method always marshals through MarshalAsync and has no flag for a direct send
            // of the VIP off event.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _column_2_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("off")));
        }
    }
}
