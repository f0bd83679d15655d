/*
 * Drives the view's state machines for columns 5, 6 and 7 by sending them string events wrapped in
 * ParamEvent<string>. Each column has three machines: a main one reached through _column_N_states
 * that takes tier, golden tier and default events, a tierUp one that takes tierUp_on and
 * tierUp_off, and a VIP tier one that takes on and off. Every event has two entry points. The
 * plain method logs and hands a lambda to ContextMarshaller.MarshalAsync. The _Sync method by
 * default logs and hands the same lambda to ContextMarshaller.Marshal, or, with marshal set to
 * false, skips both the log and the marshaller and calls SendEvent at once. The methods keep no
 * state of their own beyond the column fields they read, and none requires another to be called
 * first.
 */
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Input;
using Pulse.Scene;
using MetroLog;

namespace Solrivex.BaseViews.Popups
{
    public partial class PopupsProfileProfileViewBase : Node
    {
        /// <summary>
        /// Fire-and-forget: whatever MarshalAsync returns is discarded, and the method returns
        /// void. A caller therefore cannot tell from this method when, or whether, the tier_8 event
        /// reached the machine.
        /// </summary>
        public void column_5_states_tier_8(){
            // The log line is written at call time, before the event is handed off, so it records
            // the request and not the resulting transition.
            Log.Info("Sending event column_5_states tier_8");
            // _column_5_states is read inside the lambda, so the field is looked up when the
            // marshalled delegate runs, not when this method runs. If the field has been
            // reassigned or set to null by then, that later value is the one used. A new
            // ParamEvent is built for each send, with the literal tier_8 as its only payload.
            ContextMarshaller.MarshalAsync(this.Game, () => _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("tier_8")));
        }

        /// <summary>
        /// The marshal flag picks the path. True, the default, logs and routes the send through
        /// ContextMarshaller.Marshal with this.Game; false sends directly on the calling thread.
        /// For example, column_5_states_tier_8_Sync() logs once and marshals, while
        /// column_5_states_tier_8_Sync(false) writes no log at all.
        /// </summary>
        public void column_5_states_tier_8_Sync(bool marshal = true){
            // Only this flag separates the two paths. No check is made of the current thread or of
            // the field before either branch runs.
            if(marshal){
                Log.Info("Sending event column_5_states tier_8");
                ContextMarshaller.Marshal(this.Game, () => _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("tier_8")));            
            } else {
                // This branch bypasses ContextMarshaller entirely: SendEvent runs on the calling
                // thread with no hand-off through this.Game. The field is dereferenced
                // immediately, so a null _column_5_states throws NullReferenceException straight
                // into the caller.
                _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("tier_8"));
            }
        }

        /// <summary>
        /// Sends default to the column 5 main machine. column_6_states_default sends the same
        /// literal, but to a different field, and each method targets only its own.
        /// </summary>
        public void column_5_states_default(){
            Log.Info("Sending event column_5_states default");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        /// <summary>
        /// Same two-way split as the tier_8 _Sync method, with only the event literal changed. Any
        /// change to the marshal logic has to be repeated in every _Sync method here.
        /// </summary>
        public void column_5_states_default_Sync(bool marshal = true){
            if(marshal){
                Log.Info("Sending event column_5_states default");
                ContextMarshaller.Marshal(this.Game, () => _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("default")));            
            } else {
                // Direct, unlogged send: callers passing false leave no log trace of default
                // events.
                _column_5_states.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// Targets _column_5_statestierUpStates, a field separate from _column_5_states. Tier
        /// events and tierUp events for the same column can therefore be sent independently and in
        /// either order.
        /// </summary>
        public void column_5_statestierUpStates_tierUp_on(){
            Log.Info("Sending event column_5_statestierUpStates tierUp_on");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_5_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_on")));
        }

        /// <summary>
        /// With marshal true, Log.Info runs before Marshal is called, so the log entry is written
        /// whatever happens inside the marshalled send.
        /// </summary>
        public void column_5_statestierUpStates_tierUp_on_Sync(bool marshal = true){
            if(marshal){
                Log.Info("Sending event column_5_statestierUpStates tierUp_on");
                ContextMarshaller.Marshal(this.Game, () => _column_5_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_on")));            
            } else {
                // Immediate send of tierUp_on on the caller's thread, with no log.
                _column_5_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_on"));
            }
        }

        /// <summary>
        /// tierUp_off is the counterpart literal to tierUp_on, and the body is otherwise identical.
        /// Nothing here stops both from being queued back to back; the order in which they reach
        /// the machine depends on how MarshalAsync schedules them.
        /// </summary>
        public void column_5_statestierUpStates_tierUp_off(){
            Log.Info("Sending event column_5_statestierUpStates tierUp_off");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_5_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_off")));
        }

        /// <summary>
        /// The log text mirrors the method name, which helps when tracing which wrapper sent an
        /// event.
        /// </summary>
        public void column_5_statestierUpStates_tierUp_off_Sync(bool marshal = true){
            if(marshal){
                Log.Info("Sending event column_5_statestierUpStates tierUp_off");
                ContextMarshaller.Marshal(this.Game, () => _column_5_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_off")));            
            } else {
                _column_5_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_off"));
            }
        }

        /// <summary>
        /// This method sends the bare literal on, whereas the tierUp methods send prefixed literals
        /// such as tierUp_on. Copying a literal from one group to the other changes the string the
        /// machine receives.
        /// </summary>
        public void column_5_statesVIPtierStates_on(){
            Log.Info("Sending event column_5_statesVIPtierStates on");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_5_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("on")));
        }

        /// <summary>
        /// Marshals through this.Game unless marshal is false, in which case the bare on event is
        /// sent directly.
        /// </summary>
        public void column_5_statesVIPtierStates_on_Sync(bool marshal = true){
            if(marshal){
                Log.Info("Sending event column_5_statesVIPtierStates on");
                ContextMarshaller.Marshal(this.Game, () => _column_5_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("on")));            
            } else {
                _column_5_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("on"));
            }
        }

        /// <summary>
        /// Sends off to _column_5_statesVIPtierStates through MarshalAsync, using the same deferred
        /// field read as the other plain methods.
        /// </summary>
        public void column_5_statesVIPtierStates_off(){
            Log.Info("Sending event column_5_statesVIPtierStates off");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_5_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("off")));
        }

        /// <summary>
        /// With marshal false, the VIP machine receives off synchronously and nothing is logged.
        /// </summary>
        public void column_5_statesVIPtierStates_off_Sync(bool marshal = true){
            if(marshal){
                Log.Info("Sending event column_5_statesVIPtierStates off");
                ContextMarshaller.Marshal(this.Game, () => _column_5_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("off")));            
            } else {
                _column_5_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("off"));
            }
        }

        /// <summary>
        /// Column 6's main machine gets eighteen tier literals plus default: golden_tier_0 through
        /// golden_tier_8 and tier_0 through tier_8. Each literal has its own pair of methods,
        /// following the same pattern as column 5's tier_8 pair.
        /// </summary>
        public void column_6_states_golden_tier_6(){
            Log.Info("Sending event column_6_states golden_tier_6");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_6")));
        }

        /// <summary>
        /// Example: column_6_states_golden_tier_6_Sync(false) calls
        /// _column_6_states.StateMachine.SendEvent right away with a ParamEvent carrying
        /// golden_tier_6, and logs nothing.
        /// </summary>
        public void column_6_states_golden_tier_6_Sync(bool marshal = true){
            if(marshal){
                Log.Info("Sending event column_6_states golden_tier_6");
                ContextMarshaller.Marshal(this.Game, () => _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_6")));            
            } else {
                _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_6"));
            }
        }

        /// <summary>
        /// The golden methods appear in the order 6, 7, 4, 5, 2, 3, 0, 1, 8. That order has no
        /// effect, since each method stands alone and callers select it by name.
        /// </summary>
        public void column_6_states_golden_tier_7(){
            Log.Info("Sending event column_6_states golden_tier_7");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_7")));
        }

        public void column_6_states_golden_tier_7_Sync(bool marshal = true){
            if(marshal){
                Log.Info("Sending event column_6_states golden_tier_7");
                ContextMarshaller.Marshal(this.Game, () => _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_7")));            
            } else {
                _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_7"));
            }
        }

        /// <summary>
        /// Sends golden_tier_4. Only the literal differs from the neighbouring golden methods.
        /// </summary>
        public void column_6_states_golden_tier_4(){
            Log.Info("Sending event column_6_states golden_tier_4");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_4")));
        }

        public void column_6_states_golden_tier_4_Sync(bool marshal = true){
            if(marshal){
                Log.Info("Sending event column_6_states golden_tier_4");
                ContextMarshaller.Marshal(this.Game, () => _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_4")));            
            } else {
                _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_4"));
            }
        }

        /// <summary>
        /// Sends golden_tier_5 through MarshalAsync. The field read inside the lambda is deferred
        /// until the delegate runs.
        /// </summary>
        public void column_6_states_golden_tier_5(){
            Log.Info("Sending event column_6_states golden_tier_5");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_5")));
        }

        public void column_6_states_golden_tier_5_Sync(bool marshal = true){
            if(marshal){
                Log.Info("Sending event column_6_states golden_tier_5");
                ContextMarshaller.Marshal(this.Game, () => _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_5")));            
            } else {
                _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_5"));
            }
        }

        /// <summary>
        /// Sends golden_tier_2 through MarshalAsync with this.Game.
        /// </summary>
        public void column_6_states_golden_tier_2(){
            Log.Info("Sending event column_6_states golden_tier_2");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_2")));
        }

        public void column_6_states_golden_tier_2_Sync(bool marshal = true){
            if(marshal){
                Log.Info("Sending event column_6_states golden_tier_2");
                ContextMarshaller.Marshal(this.Game, () => _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_2")));            
            } else {
                _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_2"));
            }
        }

        /// <summary>
        /// Sends golden_tier_3. The plain form always logs; only the _Sync form can skip logging.
        /// </summary>
        public void column_6_states_golden_tier_3(){
            Log.Info("Sending event column_6_states golden_tier_3");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_3")));
        }

        public void column_6_states_golden_tier_3_Sync(bool marshal = true){
            if(marshal){
                Log.Info("Sending event column_6_states golden_tier_3");
                ContextMarshaller.Marshal(this.Game, () => _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_3")));            
            } else {
                _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_3"));
            }
        }

        /// <summary>
        /// golden_tier_0 is the lowest golden index sent to column 6.
        /// </summary>
        public void column_6_states_golden_tier_0(){
            Log.Info("Sending event column_6_states golden_tier_0");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_0")));
        }

        public void column_6_states_golden_tier_0_Sync(bool marshal = true){
            if(marshal){
                Log.Info("Sending event column_6_states golden_tier_0");
                ContextMarshaller.Marshal(this.Game, () => _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_0")));            
            } else {
                _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_0"));
            }
        }

        /// <summary>
        /// Sends golden_tier_1 through the asynchronous path.
        /// </summary>
        public void column_6_states_golden_tier_1(){
            Log.Info("Sending event column_6_states golden_tier_1");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_1")));
        }

        public void column_6_states_golden_tier_1_Sync(bool marshal = true){
            if(marshal){
                Log.Info("Sending event column_6_states golden_tier_1");
                ContextMarshaller.Marshal(this.Game, () => _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_1")));            
            } else {
                _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_1"));
            }
        }

        /// <summary>
        /// golden_tier_8 is the highest golden index, matching the tier_8 literal that column 5's
        /// main machine receives.
        /// </summary>
        public void column_6_states_golden_tier_8(){
            Log.Info("Sending event column_6_states golden_tier_8");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_8")));
        }

        /// <summary>
        /// Default marshal true routes through ContextMarshaller.Marshal; false sends golden_tier_8
        /// on the caller's thread.
        /// </summary>
        public void column_6_states_golden_tier_8_Sync(bool marshal = true){
            if(marshal){
                Log.Info("Sending event column_6_states golden_tier_8");
                ContextMarshaller.Marshal(this.Game, () => _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_8")));            
            } else {
                _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_8"));
            }
        }

        /// <summary>
        /// The plain tier literals for column 6 start here. golden_tier_7 and tier_7 are distinct
        /// strings, so choosing between them sends a different event, not a variant of the same
        /// one.
        /// </summary>
        public void column_6_states_tier_7(){
            Log.Info("Sending event column_6_states tier_7");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("tier_7")));
        }

        public void column_6_states_tier_7_Sync(bool marshal = true){
            if(marshal){
                Log.Info("Sending event column_6_states tier_7");
                ContextMarshaller.Marshal(this.Game, () => _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("tier_7")));            
            } else {
                _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("tier_7"));
            }
        }

        /// <summary>
        /// Sends tier_6. Only the literal differs from the other tier methods.
        /// </summary>
        public void column_6_states_tier_6(){
            Log.Info("Sending event column_6_states tier_6");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("tier_6")));
        }

        public void column_6_states_tier_6_Sync(bool marshal = true){
            if(marshal){
                Log.Info("Sending event column_6_states tier_6");
                ContextMarshaller.Marshal(this.Game, () => _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("tier_6")));            
            } else {
                _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("tier_6"));
            }
        }

        /// <summary>
        /// Sends tier_5 through MarshalAsync with this.Game.
        /// </summary>
        public void column_6_states_tier_5(){
            Log.Info("Sending event column_6_states tier_5");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("tier_5")));
        }

        public void column_6_states_tier_5_Sync(bool marshal = true){
            if(marshal){
                Log.Info("Sending event column_6_states tier_5");
                ContextMarshaller.Marshal(this.Game, () => _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("tier_5")));            
            } else {
                _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("tier_5"));
            }
        }

        /// <summary>
        /// Sends tier_4 to _column_6_states via the deferred lambda.
        /// </summary>
        public void column_6_states_tier_4(){
            Log.Info("Sending event column_6_states tier_4");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("tier_4")));
        }

        public void column_6_states_tier_4_Sync(bool marshal = true){
            if(marshal){
                Log.Info("Sending event column_6_states tier_4");
                ContextMarshaller.Marshal(this.Game, () => _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("tier_4")));            
            } else {
                _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("tier_4"));
            }
        }

        /// <summary>
        /// Sends tier_3 through the asynchronous path.
        /// </summary>
        public void column_6_states_tier_3(){
            Log.Info("Sending event column_6_states tier_3");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("tier_3")));
        }

        public void column_6_states_tier_3_Sync(bool marshal = true){
            if(marshal){
                Log.Info("Sending event column_6_states tier_3");
                ContextMarshaller.Marshal(this.Game, () => _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("tier_3")));            
            } else {
                _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("tier_3"));
            }
        }

        /// <summary>
        /// Sends tier_2. The log call precedes the hand-off.
        /// </summary>
        public void column_6_states_tier_2(){
            Log.Info("Sending event column_6_states tier_2");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("tier_2")));
        }

        public void column_6_states_tier_2_Sync(bool marshal = true){
            if(marshal){
                Log.Info("Sending event column_6_states tier_2");
                ContextMarshaller.Marshal(this.Game, () => _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("tier_2")));            
            } else {
                _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("tier_2"));
            }
        }

        /// <summary>
        /// Sends tier_1 through MarshalAsync.
        /// </summary>
        public void column_6_states_tier_1(){
            Log.Info("Sending event column_6_states tier_1");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("tier_1")));
        }

        public void column_6_states_tier_1_Sync(bool marshal = true){
            if(marshal){
                Log.Info("Sending event column_6_states tier_1");
                ContextMarshaller.Marshal(this.Game, () => _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("tier_1")));            
            } else {
                _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("tier_1"));
            }
        }

        /// <summary>
        /// tier_0 is the lowest plain index sent to column 6.
        /// </summary>
        public void column_6_states_tier_0(){
            Log.Info("Sending event column_6_states tier_0");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("tier_0")));
        }

        public void column_6_states_tier_0_Sync(bool marshal = true){
            if(marshal){
                Log.Info("Sending event column_6_states tier_0");
                ContextMarshaller.Marshal(this.Game, () => _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("tier_0")));            
            } else {
                _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("tier_0"));
            }
        }

        /// <summary>
        /// tier_8 is the highest plain index, the same literal column 5's main machine receives,
        /// but delivered here to _column_6_states.
        /// </summary>
        public void column_6_states_tier_8(){
            Log.Info("Sending event column_6_states tier_8");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("tier_8")));
        }

        public void column_6_states_tier_8_Sync(bool marshal = true){
            if(marshal){
                Log.Info("Sending event column_6_states tier_8");
                ContextMarshaller.Marshal(this.Game, () => _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("tier_8")));            
            } else {
                _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("tier_8"));
            }
        }

        /// <summary>
        /// Sends default to column 6's main machine, alongside the eighteen tier literals above.
        /// </summary>
        public void column_6_states_default(){
            Log.Info("Sending event column_6_states default");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        /// <summary>
        /// Like the other _Sync methods, passing false skips both the log and the marshaller for
        /// the default event.
        /// </summary>
        public void column_6_states_default_Sync(bool marshal = true){
            if(marshal){
                Log.Info("Sending event column_6_states default");
                ContextMarshaller.Marshal(this.Game, () => _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("default")));            
            } else {
                _column_6_states.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// Column 6's tierUp machine is reached through _column_6_statestierUpStates and takes the
        /// same two literals as column 5's.
        /// </summary>
        public void column_6_statestierUpStates_tierUp_on(){
            Log.Info("Sending event column_6_statestierUpStates tierUp_on");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_6_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_on")));
        }

        public void column_6_statestierUpStates_tierUp_on_Sync(bool marshal = true){
            if(marshal){
                Log.Info("Sending event column_6_statestierUpStates tierUp_on");
                ContextMarshaller.Marshal(this.Game, () => _column_6_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_on")));            
            } else {
                _column_6_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_on"));
            }
        }

        /// <summary>
        /// Sends tierUp_off through MarshalAsync; the lambda reads the field only when it runs.
        /// </summary>
        public void column_6_statestierUpStates_tierUp_off(){
            Log.Info("Sending event column_6_statestierUpStates tierUp_off");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_6_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_off")));
        }

        public void column_6_statestierUpStates_tierUp_off_Sync(bool marshal = true){
            if(marshal){
                Log.Info("Sending event column_6_statestierUpStates tierUp_off");
                ContextMarshaller.Marshal(this.Game, () => _column_6_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_off")));            
            } else {
                _column_6_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_off"));
            }
        }

        /// <summary>
        /// Column 6's VIP machine takes the bare literals on and off, as column 5's does.
        /// </summary>
        public void column_6_statesVIPtierStates_on(){
            Log.Info("Sending event column_6_statesVIPtierStates on");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_6_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("on")));
        }

        public void column_6_statesVIPtierStates_on_Sync(bool marshal = true){
            if(marshal){
                Log.Info("Sending event column_6_statesVIPtierStates on");
                ContextMarshaller.Marshal(this.Game, () => _column_6_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("on")));            
            } else {
                _column_6_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("on"));
            }
        }

        /// <summary>
        /// Sends off to _column_6_statesVIPtierStates asynchronously.
        /// </summary>
        public void column_6_statesVIPtierStates_off(){
            Log.Info("Sending event column_6_statesVIPtierStates off");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_6_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("off")));
        }

        /// <summary>
        /// With marshal false, off is delivered on the calling thread and no log is written.
        /// </summary>
        public void column_6_statesVIPtierStates_off_Sync(bool marshal = true){
            if(marshal){
                Log.Info("Sending event column_6_statesVIPtierStates off");
                ContextMarshaller.Marshal(this.Game, () => _column_6_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("off")));            
            } else {
                _column_6_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("off"));
            }
        }

        /// <summary>
        /// Column 7 follows the same layout through _column_7_states. The methods here send
        /// golden_tier_6, golden_tier_7 and golden_tier_4 to that field.
        /// </summary>
        public void column_7_states_golden_tier_6(){
            Log.Info("Sending event column_7_states golden_tier_6");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_7_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_6")));
        }

        /// <summary>
        /// Example: column_7_states_golden_tier_6_Sync() logs, then passes this.Game and the send
        /// lambda to ContextMarshaller.Marshal.
        /// </summary>
        public void column_7_states_golden_tier_6_Sync(bool marshal = true){
            if(marshal){
                Log.Info("Sending event column_7_states golden_tier_6");
                ContextMarshaller.Marshal(this.Game, () => _column_7_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_6")));            
            } else {
                _column_7_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_6"));
            }
        }

        /// <summary>
        /// Sends golden_tier_7 to column 7's main machine through MarshalAsync.
        /// </summary>
        public void column_7_states_golden_tier_7(){
            Log.Info("Sending event column_7_states golden_tier_7");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_7_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_7")));
        }

        /// <summary>
        /// marshal false sends golden_tier_7 directly, with no log and no use of this.Game.
        /// </summary>
        public void column_7_states_golden_tier_7_Sync(bool marshal = true){
            if(marshal){
                Log.Info("Sending event column_7_states golden_tier_7");
                ContextMarshaller.Marshal(this.Game, () => _column_7_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_7")));            
            } else {
                _column_7_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_7"));
            }
        }

        /// <summary>
        /// Like the other plain methods, this only hands the lambda to MarshalAsync with this.Game.
        /// golden_tier_4 reaches _column_7_states.StateMachine only when that lambda is run.
        /// </summary>
        public void column_7_states_golden_tier_4(){
            Log.Info("Sending event column_7_states golden_tier_4");
            ContextMarshaller.MarshalAsync(this.Game, () => _column_7_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_4")));
        }
    }
}
