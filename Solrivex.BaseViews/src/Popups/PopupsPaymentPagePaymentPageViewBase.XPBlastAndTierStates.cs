/*
 * Drives the payment popup's child nodes by sending named events into their state machines. Each
 * event has a method that logs and hands the send to ContextMarshaller.MarshalAsync with
 * this.Game, and in most cases a matching _Sync method that by default logs and goes through
 * ContextMarshaller.Marshal, or with marshal false calls SendEvent directly. Every send wraps a
 * fixed event-name string in a new ParamEvent<string> and passes it to the target field's
 * StateMachine.SendEvent. No method returns a value or keeps state of its own; the shared state
 * read is this.Game and the child fields, which must be assigned before a send runs. Calls are
 * independent of each other, and any required order of events is left to the state machines and
 * their callers.
 */
using Solrivex.Common;

using MetroLog;
using MetroLog.Targets;

using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews.Popups
{
    public partial class PopupsPaymentPagePaymentPageViewBase : Node
    {
        //
        // XPBlastInfoBtn
        //
        
        public void XPBlastInfoBtn_XPBlastDefault() {
            // The message is logged on the calling thread before the send is queued, so it records
            // that the event was requested, not that the state machine received or accepted it.
            Log.Info("Sending event XPBlastInfoBtn XPBlastDefault");
            // The lambda captures this, not the field's current value, so _xPBlastInfoBtn is read
            // only when the marshaller runs it: a field reassigned in the meantime gets the event,
            // and a null field throws inside the marshalled call rather than here. Whatever
            // MarshalAsync returns is dropped, so the caller cannot wait on or observe the send.
            ContextMarshaller.MarshalAsync(this.Game, () => _xPBlastInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("XPBlastDefault")));
        }

        /// <summary>
        /// marshal defaults to true, so XPBlastInfoBtn_XPBlastDefault_Sync() logs and goes through
        /// ContextMarshaller.Marshal, while XPBlastInfoBtn_XPBlastDefault_Sync(false) skips both
        /// the log and the marshaller.
        /// </summary>
        public void XPBlastInfoBtn_XPBlastDefault_Sync(bool marshal = true) {
            // Only the marshalled branch writes to Log, so direct sends leave no entry there.
            if (marshal) {
                Log.Info("Sending event XPBlastInfoBtn XPBlastDefault");
                // Sends the same "XPBlastDefault" literal as the async method, so the two routes
                // differ only in which ContextMarshaller call carries the lambda.
                ContextMarshaller.Marshal(this.Game, () => _xPBlastInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("XPBlastDefault")));
            } else {
                // Runs SendEvent synchronously on the caller's own thread without reading
                // this.Game or calling ContextMarshaller; any exception from the state machine
                // propagates straight to the caller, since nothing here catches it.
                _xPBlastInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("XPBlastDefault"));
            }
        }

        //
        // XPTextStates_2
        //
        
        public void XPTextStates_2_sale() {
            // Three text-state nodes, XPTextStates_2, _1 and _0, each accept the same pair of
            // events, sale and regular; each method targets one field only, so putting one node
            // into sale sends nothing to the other two.
            Log.Info("Sending event XPTextStates_2 sale");
            // The ParamEvent is built inside the lambda, so every call produces its own event
            // object when the lambda runs, and separately queued calls share no event instance.
            ContextMarshaller.MarshalAsync(this.Game, () => _xPTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("sale")));
        }

        /// <summary>
        /// Example: XPTextStates_2_sale_Sync(false) calls _xPTextStates_2.StateMachine.SendEvent
        /// with a ParamEvent carrying "sale" at once and writes nothing to Log.
        /// </summary>
        public void XPTextStates_2_sale_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event XPTextStates_2 sale");
                ContextMarshaller.Marshal(this.Game, () => _xPTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("sale")));
            } else {
                // The event name is a plain string literal, so the compiler does not check it
                // against the states the machine defines; a mistyped name here still compiles.
                _xPTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("sale"));
            }
        }

        /// <summary>
        /// Counterpart of the sale method on the same node; calling both in quick succession queues
        /// two separate sends, and their relative order depends on how MarshalAsync schedules them.
        /// </summary>
        public void XPTextStates_2_regular() {
            Log.Info("Sending event XPTextStates_2 regular");
            ContextMarshaller.MarshalAsync(this.Game, () => _xPTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("regular")));
        }

        /// <summary>
        /// Mixing this with the async regular method on the same node puts one send through
        /// MarshalAsync and the other through Marshal or a direct call; nothing here orders them
        /// against each other.
        /// </summary>
        public void XPTextStates_2_regular_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event XPTextStates_2 regular");
                ContextMarshaller.Marshal(this.Game, () => _xPTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("regular")));
            } else {
                // Direct send of "regular" to XPTextStates_2; nothing here checks _xPTextStates_2
                // for null, so it must be assigned before this runs with marshal false.
                _xPTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("regular"));
            }
        }

        //
        // XPTextStates_1
        //
        
        public void XPTextStates_1_sale() {
            // XPTextStates_1 mirrors XPTextStates_2 event for event; only the field and the node
            // name in the log text change.
            Log.Info("Sending event XPTextStates_1 sale");
            ContextMarshaller.MarshalAsync(this.Game, () => _xPTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("sale")));
        }

        /// <summary>
        /// The log text is identical to the async variant's, so the log alone does not show which
        /// route carried a given "sale" event for XPTextStates_1.
        /// </summary>
        public void XPTextStates_1_sale_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event XPTextStates_1 sale");
                ContextMarshaller.Marshal(this.Game, () => _xPTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("sale")));
            } else {
                _xPTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("sale"));
            }
        }

        /// <summary>
        /// The string passed to Log.Info and the string sent are written separately; keep them in
        /// step when renaming an event, or the log will name an event that was not sent.
        /// </summary>
        public void XPTextStates_1_regular() {
            Log.Info("Sending event XPTextStates_1 regular");
            ContextMarshaller.MarshalAsync(this.Game, () => _xPTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("regular")));
        }

        public void XPTextStates_1_regular_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event XPTextStates_1 regular");
                ContextMarshaller.Marshal(this.Game, () => _xPTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("regular")));
            } else {
                _xPTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("regular"));
            }
        }

        //
        // XPTextStates_0
        //
        
        public void XPTextStates_0_sale() {
            // XPTextStates_0 is the third node of the trio; putting all three into sale takes
            // three separate calls, XPTextStates_0_sale, XPTextStates_1_sale and
            // XPTextStates_2_sale, since no method here fans out to several nodes.
            Log.Info("Sending event XPTextStates_0 sale");
            ContextMarshaller.MarshalAsync(this.Game, () => _xPTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("sale")));
        }

        public void XPTextStates_0_sale_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event XPTextStates_0 sale");
                ContextMarshaller.Marshal(this.Game, () => _xPTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("sale")));
            } else {
                _xPTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("sale"));
            }
        }

        public void XPTextStates_0_regular() {
            Log.Info("Sending event XPTextStates_0 regular");
            ContextMarshaller.MarshalAsync(this.Game, () => _xPTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("regular")));
        }

        /// <summary>
        /// Example: XPTextStates_0_regular_Sync() writes "Sending event XPTextStates_0 regular" and
        /// hands ContextMarshaller.Marshal, together with this.Game, a lambda that sends "regular"
        /// to _xPTextStates_0.
        /// </summary>
        public void XPTextStates_0_regular_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event XPTextStates_0 regular");
                ContextMarshaller.Marshal(this.Game, () => _xPTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("regular")));
            } else {
                _xPTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("regular"));
            }
        }

        //
        // XPBlast_0
        //
        
        public void XPBlast_0_several() {
            // XPBlast_0 takes two events, several and single; each call sends exactly one of them,
            // and nothing here records which was sent last.
            Log.Info("Sending event XPBlast_0 several");
            ContextMarshaller.MarshalAsync(this.Game, () => _xPBlast_0.StateMachine.SendEvent(new ParamEvent<string>("several")));
        }

        public void XPBlast_0_several_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event XPBlast_0 several");
                ContextMarshaller.Marshal(this.Game, () => _xPBlast_0.StateMachine.SendEvent(new ParamEvent<string>("several")));
            } else {
                // Direct send of "several" to _xPBlast_0; like every direct branch in this file it
                // never reads this.Game.
                _xPBlast_0.StateMachine.SendEvent(new ParamEvent<string>("several"));
            }
        }

        /// <summary>
        /// single is the only other event this file sends to XPBlast_0.
        /// </summary>
        public void XPBlast_0_single() {
            Log.Info("Sending event XPBlast_0 single");
            ContextMarshaller.MarshalAsync(this.Game, () => _xPBlast_0.StateMachine.SendEvent(new ParamEvent<string>("single")));
        }

        public void XPBlast_0_single_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event XPBlast_0 single");
                ContextMarshaller.Marshal(this.Game, () => _xPBlast_0.StateMachine.SendEvent(new ParamEvent<string>("single")));
            } else {
                _xPBlast_0.StateMachine.SendEvent(new ParamEvent<string>("single"));
            }
        }

        //
        // BuyXPBlast2
        //
        
        public void BuyXPBlast2_click_sound_play() {
            // BuyXPBlast2, BuyXPBlast1 and BuyXPBlast0 each get four events, click_sound_play,
            // click_sound_default, hover and up; each method sends one event to one button node.
            Log.Info("Sending event BuyXPBlast2 click_sound_play");
            ContextMarshaller.MarshalAsync(this.Game, () => _buyXPBlast2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// Example: BuyXPBlast2_click_sound_play_Sync(true) logs "Sending event BuyXPBlast2
        /// click_sound_play" and passes ContextMarshaller.Marshal a lambda that sends that name to
        /// _buyXPBlast2.
        /// </summary>
        public void BuyXPBlast2_click_sound_play_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BuyXPBlast2 click_sound_play");
                ContextMarshaller.Marshal(this.Game, () => _buyXPBlast2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            } else {
                _buyXPBlast2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// click_sound_default has its own method; nothing here sends it after click_sound_play, so
        /// a caller needing both events must call both methods.
        /// </summary>
        public void BuyXPBlast2_click_sound_default() {
            Log.Info("Sending event BuyXPBlast2 click_sound_default");
            ContextMarshaller.MarshalAsync(this.Game, () => _buyXPBlast2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void BuyXPBlast2_click_sound_default_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BuyXPBlast2 click_sound_default");
                ContextMarshaller.Marshal(this.Game, () => _buyXPBlast2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            } else {
                _buyXPBlast2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// hover and up, like the sound events, only forward a name to the state machine; these
        /// methods read no input themselves, so whatever detects the pointer must call them.
        /// </summary>
        public void BuyXPBlast2_hover() {
            Log.Info("Sending event BuyXPBlast2 hover");
            ContextMarshaller.MarshalAsync(this.Game, () => _buyXPBlast2.StateMachine.SendEvent(new ParamEvent<string>("hover")));
        }

        public void BuyXPBlast2_hover_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BuyXPBlast2 hover");
                ContextMarshaller.Marshal(this.Game, () => _buyXPBlast2.StateMachine.SendEvent(new ParamEvent<string>("hover")));
            } else {
                _buyXPBlast2.StateMachine.SendEvent(new ParamEvent<string>("hover"));
            }
        }

        /// <summary>
        /// up is sent as given; nothing here checks that hover or any other event came first, so
        /// any ordering rule between button events is up to the state machine.
        /// </summary>
        public void BuyXPBlast2_up() {
            Log.Info("Sending event BuyXPBlast2 up");
            ContextMarshaller.MarshalAsync(this.Game, () => _buyXPBlast2.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void BuyXPBlast2_up_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BuyXPBlast2 up");
                ContextMarshaller.Marshal(this.Game, () => _buyXPBlast2.StateMachine.SendEvent(new ParamEvent<string>("up")));
            } else {
                _buyXPBlast2.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        //
        // BuyXPBlast1
        //
        
        public void BuyXPBlast1_click_sound_play() {
            // BuyXPBlast1 repeats BuyXPBlast2's four events against _buyXPBlast1; renaming an
            // event for the buttons means editing each button's block separately.
            Log.Info("Sending event BuyXPBlast1 click_sound_play");
            ContextMarshaller.MarshalAsync(this.Game, () => _buyXPBlast1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void BuyXPBlast1_click_sound_play_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BuyXPBlast1 click_sound_play");
                ContextMarshaller.Marshal(this.Game, () => _buyXPBlast1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            } else {
                _buyXPBlast1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void BuyXPBlast1_click_sound_default() {
            Log.Info("Sending event BuyXPBlast1 click_sound_default");
            ContextMarshaller.MarshalAsync(this.Game, () => _buyXPBlast1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void BuyXPBlast1_click_sound_default_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BuyXPBlast1 click_sound_default");
                ContextMarshaller.Marshal(this.Game, () => _buyXPBlast1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            } else {
                _buyXPBlast1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Hover for BuyXPBlast1 only; the three buttons are separate fields with separate state
        /// machines, so this sends nothing to the other two.
        /// </summary>
        public void BuyXPBlast1_hover() {
            Log.Info("Sending event BuyXPBlast1 hover");
            ContextMarshaller.MarshalAsync(this.Game, () => _buyXPBlast1.StateMachine.SendEvent(new ParamEvent<string>("hover")));
        }

        public void BuyXPBlast1_hover_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BuyXPBlast1 hover");
                ContextMarshaller.Marshal(this.Game, () => _buyXPBlast1.StateMachine.SendEvent(new ParamEvent<string>("hover")));
            } else {
                _buyXPBlast1.StateMachine.SendEvent(new ParamEvent<string>("hover"));
            }
        }

        public void BuyXPBlast1_up() {
            Log.Info("Sending event BuyXPBlast1 up");
            ContextMarshaller.MarshalAsync(this.Game, () => _buyXPBlast1.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void BuyXPBlast1_up_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BuyXPBlast1 up");
                ContextMarshaller.Marshal(this.Game, () => _buyXPBlast1.StateMachine.SendEvent(new ParamEvent<string>("up")));
            } else {
                _buyXPBlast1.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        //
        // BuyXPBlast0
        //
        
        public void BuyXPBlast0_click_sound_play() {
            // BuyXPBlast0 is the last of the three button blocks and uses the same four event
            // names as the other two.
            Log.Info("Sending event BuyXPBlast0 click_sound_play");
            ContextMarshaller.MarshalAsync(this.Game, () => _buyXPBlast0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void BuyXPBlast0_click_sound_play_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BuyXPBlast0 click_sound_play");
                ContextMarshaller.Marshal(this.Game, () => _buyXPBlast0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            } else {
                _buyXPBlast0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void BuyXPBlast0_click_sound_default() {
            Log.Info("Sending event BuyXPBlast0 click_sound_default");
            ContextMarshaller.MarshalAsync(this.Game, () => _buyXPBlast0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void BuyXPBlast0_click_sound_default_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BuyXPBlast0 click_sound_default");
                ContextMarshaller.Marshal(this.Game, () => _buyXPBlast0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            } else {
                _buyXPBlast0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        public void BuyXPBlast0_hover() {
            Log.Info("Sending event BuyXPBlast0 hover");
            ContextMarshaller.MarshalAsync(this.Game, () => _buyXPBlast0.StateMachine.SendEvent(new ParamEvent<string>("hover")));
        }

        public void BuyXPBlast0_hover_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BuyXPBlast0 hover");
                ContextMarshaller.Marshal(this.Game, () => _buyXPBlast0.StateMachine.SendEvent(new ParamEvent<string>("hover")));
            } else {
                _buyXPBlast0.StateMachine.SendEvent(new ParamEvent<string>("hover"));
            }
        }

        public void BuyXPBlast0_up() {
            Log.Info("Sending event BuyXPBlast0 up");
            ContextMarshaller.MarshalAsync(this.Game, () => _buyXPBlast0.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void BuyXPBlast0_up_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BuyXPBlast0 up");
                ContextMarshaller.Marshal(this.Game, () => _buyXPBlast0.StateMachine.SendEvent(new ParamEvent<string>("up")));
            } else {
                _buyXPBlast0.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        //
        // tierStates
        //
        
        public void tierStates_tier_0_promo() {
            // Every remaining event goes to the single node _tierStates; tier_0_promo and tier_0
            // are different strings and so different events, and how one tier event relates to the
            // previous one is decided by the state machine, not here.
            Log.Info("Sending event tierStates tier_0_promo");
            ContextMarshaller.MarshalAsync(this.Game, () => _tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_0_promo")));
        }

        /// <summary>
        /// Example: tierStates_tier_0_promo_Sync(false) sends "tier_0_promo" straight to
        /// _tierStates.StateMachine and writes nothing to Log.
        /// </summary>
        public void tierStates_tier_0_promo_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event tierStates tier_0_promo");
                ContextMarshaller.Marshal(this.Game, () => _tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_0_promo")));
            } else {
                _tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_0_promo"));
            }
        }

        /// <summary>
        /// tier_7 through tier_1 and tier_8 follow the same async and _Sync pattern, each differing
        /// only in its event literal and log text.
        /// </summary>
        public void tierStates_tier_7() {
            Log.Info("Sending event tierStates tier_7");
            ContextMarshaller.MarshalAsync(this.Game, () => _tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_7")));
        }

        public void tierStates_tier_7_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event tierStates tier_7");
                ContextMarshaller.Marshal(this.Game, () => _tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_7")));
            } else {
                _tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_7"));
            }
        }

        public void tierStates_tier_6() {
            Log.Info("Sending event tierStates tier_6");
            ContextMarshaller.MarshalAsync(this.Game, () => _tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_6")));
        }

        public void tierStates_tier_6_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event tierStates tier_6");
                ContextMarshaller.Marshal(this.Game, () => _tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_6")));
            } else {
                _tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_6"));
            }
        }

        public void tierStates_tier_5() {
            Log.Info("Sending event tierStates tier_5");
            ContextMarshaller.MarshalAsync(this.Game, () => _tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_5")));
        }

        public void tierStates_tier_5_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event tierStates tier_5");
                ContextMarshaller.Marshal(this.Game, () => _tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_5")));
            } else {
                _tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_5"));
            }
        }

        public void tierStates_tier_4() {
            Log.Info("Sending event tierStates tier_4");
            ContextMarshaller.MarshalAsync(this.Game, () => _tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_4")));
        }

        public void tierStates_tier_4_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event tierStates tier_4");
                ContextMarshaller.Marshal(this.Game, () => _tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_4")));
            } else {
                _tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_4"));
            }
        }

        /// <summary>
        /// No tier method takes a number, so a caller holding a computed tier, say 3, must map it
        /// to tierStates_tier_3 or tierStates_tier_3_Sync itself.
        /// </summary>
        public void tierStates_tier_3() {
            Log.Info("Sending event tierStates tier_3");
            ContextMarshaller.MarshalAsync(this.Game, () => _tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_3")));
        }

        public void tierStates_tier_3_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event tierStates tier_3");
                ContextMarshaller.Marshal(this.Game, () => _tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_3")));
            } else {
                _tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_3"));
            }
        }

        public void tierStates_tier_2() {
            Log.Info("Sending event tierStates tier_2");
            ContextMarshaller.MarshalAsync(this.Game, () => _tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_2")));
        }

        public void tierStates_tier_2_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event tierStates tier_2");
                ContextMarshaller.Marshal(this.Game, () => _tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_2")));
            } else {
                _tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_2"));
            }
        }

        public void tierStates_tier_1() {
            Log.Info("Sending event tierStates tier_1");
            ContextMarshaller.MarshalAsync(this.Game, () => _tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_1")));
        }

        public void tierStates_tier_1_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event tierStates tier_1");
                ContextMarshaller.Marshal(this.Game, () => _tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_1")));
            } else {
                _tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_1"));
            }
        }

        /// <summary>
        /// tier_8 is the highest-numbered tier event sent from this file.
        /// </summary>
        public void tierStates_tier_8() {
            Log.Info("Sending event tierStates tier_8");
            ContextMarshaller.MarshalAsync(this.Game, () => _tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_8")));
        }

        public void tierStates_tier_8_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event tierStates tier_8");
                ContextMarshaller.Marshal(this.Game, () => _tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_8")));
            } else {
                _tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_8"));
            }
        }

        /// <summary>
        /// Plain tier_0 is a separate string from tier_0_promo, so the state machine receives them
        /// as two distinct events even though both name tier 0.
        /// </summary>
        public void tierStates_tier_0() {
            Log.Info("Sending event tierStates tier_0");
            ContextMarshaller.MarshalAsync(this.Game, () => _tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_0")));
        }
    }
}
