/*
 * Sends named string events, each wrapped in a new ParamEvent<String>, to the StateMachine of
 * several basket-related fields of this scene node. Methods come in pairs for each target and
 * event. The plain method logs and hands the send to ContextMarshaller.MarshalAsync with Game. The
 * _Sync method by default logs and uses ContextMarshaller.Marshal instead, or, when marshal is
 * false, calls SendEvent directly on the calling thread without logging. No state is kept here.
 * Each call only reads one target field and builds a fresh event object, so the pairs can be
 * called in any order.
 */
using Pulse;
using Pulse.Scene;
using System;
using Pulse.Particles;
using Solrivex.Shared;
using Solrivex.Network;
using Solrivex.Features;
using Pulse.Events;
using MetroLog;

namespace Solrivex.FeaturePlugins.Plinko.BaseViews {
    public partial class PlinGoViewBase : Node {
        /// <summary>
        /// The marshal flag picks one of two paths. True, the default, logs and routes the send
        /// through ContextMarshaller.Marshal with Game. False skips both the log and the marshaller
        /// and calls SendEvent on whichever thread invoked this method. The default is a C#
        /// optional parameter, so its value is fixed into each caller when that caller is compiled.
        /// Changing it here does not change already-built callers.
        /// </summary>
        public void basket_3basketLightsbasketColor_basket_1_Sync(Boolean marshal = true) {
            if (marshal) {
                // The log line is written on the calling thread before the delegate is handed
                // over, so it records the request rather than the moment the state machine handles
                // the event.
                Log.Info("Sending event basket_3basketLightsbasketColor basket_1");
                // The lambda captures this, not the field's current value, so
                // _basket_3basketLightsbasketColor is read when the delegate actually runs. A
                // reassignment of the field between this call and that moment is therefore picked
                // up by the send.
                ContextMarshaller.Marshal(Game, () => _basket_3basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<String>("basket_1")));
            } else {
                // This branch writes no log entry, so unmarshalled sends do not appear in the log.
                // If the field is null or SendEvent throws, the exception reaches this method's
                // caller directly instead of surfacing inside a marshalled delegate.
                _basket_3basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<String>("basket_1"));
            }
        }

        /// <summary>
        /// This method has no flag, so it always logs and always goes through MarshalAsync. Its
        /// only difference from the default path of its _Sync twin is which ContextMarshaller call
        /// receives the delegate.
        /// </summary>
        public void basket_3basketLightsbasketColor_basket_0() {
            Log.Info("Sending event basket_3basketLightsbasketColor basket_0");
            // The event name is a plain string literal, so the compiler cannot check it against
            // what the target machine accepts. The same literal is repeated in the log text and in
            // the _Sync twin, and these copies are kept in step only by hand.
            ContextMarshaller.MarshalAsync(Game, () => _basket_3basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<String>("basket_0")));
        }

        /// <summary>
        /// This mirrors the _basket_3basketLightsbasketColor basket_1 sender above with the literal
        /// basket_0. Calling it with no argument takes the logged, marshalled path; calling it with
        /// false sends straight away and logs nothing.
        /// </summary>
        public void basket_3basketLightsbasketColor_basket_0_Sync(Boolean marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_3basketLightsbasketColor basket_0");
                ContextMarshaller.Marshal(Game, () => _basket_3basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<String>("basket_0")));
            } else {
                _basket_3basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<String>("basket_0"));
            }
        }

        /// <summary>
        /// The target field and the event name vary independently. The machine held by _basket_2
        /// receives basket_0, basket_1 and basket_2 here, not only the name matching its own field.
        /// </summary>
        public void basket_2_basket_1() {
            Log.Info("Sending event basket_2 basket_1");
            ContextMarshaller.MarshalAsync(Game, () => _basket_2.StateMachine.SendEvent(new ParamEvent<String>("basket_1")));
        }

        /// <summary>
        /// Example: basket_2_basket_1_Sync() leaves marshal true, logs "Sending event basket_2
        /// basket_1" and passes the delegate to Marshal. basket_2_basket_1_Sync(false) sends
        /// ParamEvent&lt;String&gt;("basket_1") to _basket_2.StateMachine at once, with no log
        /// line.
        /// </summary>
        public void basket_2_basket_1_Sync(Boolean marshal = true) {
            if (marshal) {
                // Log text follows the pattern "Sending event <target> <event>". The target is the
                // field name without its leading underscore, which makes a log line easy to match
                // to its method here.
                Log.Info("Sending event basket_2 basket_1");
                ContextMarshaller.Marshal(Game, () => _basket_2.StateMachine.SendEvent(new ParamEvent<String>("basket_1")));
            } else {
                _basket_2.StateMachine.SendEvent(new ParamEvent<String>("basket_1"));
            }
        }

        /// <summary>
        /// Same shape as the basket_1 sender above. Only the literal changes, so a new event for
        /// this target is added by copying a pair and replacing the string in all four places it
        /// appears.
        /// </summary>
        public void basket_2_basket_2() {
            Log.Info("Sending event basket_2 basket_2");
            ContextMarshaller.MarshalAsync(Game, () => _basket_2.StateMachine.SendEvent(new ParamEvent<String>("basket_2")));
        }

        /// <summary>
        /// Both branches construct their own ParamEvent instance, so the two paths never share an
        /// event object between calls.
        /// </summary>
        public void basket_2_basket_2_Sync(Boolean marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_2 basket_2");
                ContextMarshaller.Marshal(Game, () => _basket_2.StateMachine.SendEvent(new ParamEvent<String>("basket_2")));
            } else {
                _basket_2.StateMachine.SendEvent(new ParamEvent<String>("basket_2"));
            }
        }

        /// <summary>
        /// This asynchronous sender is the basket_0 counterpart for _basket_2. Like the others, it
        /// returns right after handing the delegate to MarshalAsync; nothing about the send's
        /// outcome comes back to the caller.
        /// </summary>
        public void basket_2_basket_0() {
            Log.Info("Sending event basket_2 basket_0");
            ContextMarshaller.MarshalAsync(Game, () => _basket_2.StateMachine.SendEvent(new ParamEvent<String>("basket_0")));
        }

        /// <summary>
        /// No return value or status is produced on either branch. A caller that needs to know the
        /// event was handled cannot learn it from this method.
        /// </summary>
        public void basket_2_basket_0_Sync(Boolean marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_2 basket_0");
                ContextMarshaller.Marshal(Game, () => _basket_2.StateMachine.SendEvent(new ParamEvent<String>("basket_0")));
            } else {
                _basket_2.StateMachine.SendEvent(new ParamEvent<String>("basket_0"));
            }
        }

        /// <summary>
        /// Events for the prize-controller fields carry a basketPrizeController_ prefix inside the
        /// string itself. The log line therefore shows the prefix twice: once in the target name
        /// and once in the event name.
        /// </summary>
        public void basket_2basketPrizeController_basketPrizeController_show() {
            Log.Info("Sending event basket_2basketPrizeController basketPrizeController_show");
            ContextMarshaller.MarshalAsync(Game, () => _basket_2basketPrizeController.StateMachine.SendEvent(new ParamEvent<String>("basketPrizeController_show")));
        }

        /// <summary>
        /// The marshalled and direct branches send the identical event string. The only behavioural
        /// differences between them are the log line and whether ContextMarshaller is involved.
        /// </summary>
        public void basket_2basketPrizeController_basketPrizeController_show_Sync(Boolean marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_2basketPrizeController basketPrizeController_show");
                ContextMarshaller.Marshal(Game, () => _basket_2basketPrizeController.StateMachine.SendEvent(new ParamEvent<String>("basketPrizeController_show")));
            } else {
                _basket_2basketPrizeController.StateMachine.SendEvent(new ParamEvent<String>("basketPrizeController_show"));
            }
        }

        /// <summary>
        /// basketPrizeController_show_static is a separate literal, not built from
        /// basketPrizeController_show plus a suffix. The state machine sees two unrelated names,
        /// and renaming one does not affect the other.
        /// </summary>
        public void basket_2basketPrizeController_basketPrizeController_show_static() {
            Log.Info("Sending event basket_2basketPrizeController basketPrizeController_show_static");
            ContextMarshaller.MarshalAsync(Game, () => _basket_2basketPrizeController.StateMachine.SendEvent(new ParamEvent<String>("basketPrizeController_show_static")));
        }

        /// <summary>
        /// When marshal is false, the caller takes on the thread context that the marshalled branch
        /// would otherwise obtain through ContextMarshaller.Marshal with Game.
        /// </summary>
        public void basket_2basketPrizeController_basketPrizeController_show_static_Sync(Boolean marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_2basketPrizeController basketPrizeController_show_static");
                ContextMarshaller.Marshal(Game, () => _basket_2basketPrizeController.StateMachine.SendEvent(new ParamEvent<String>("basketPrizeController_show_static")));
            } else {
                _basket_2basketPrizeController.StateMachine.SendEvent(new ParamEvent<String>("basketPrizeController_show_static"));
            }
        }

        /// <summary>
        /// This sends basketPrizeController_default to _basket_2basketPrizeController through
        /// MarshalAsync, after the log line.
        /// </summary>
        public void basket_2basketPrizeController_basketPrizeController_default() {
            Log.Info("Sending event basket_2basketPrizeController basketPrizeController_default");
            ContextMarshaller.MarshalAsync(Game, () => _basket_2basketPrizeController.StateMachine.SendEvent(new ParamEvent<String>("basketPrizeController_default")));
        }

        /// <summary>
        /// The pattern is identical to the show and show_static _Sync methods above. Only the event
        /// literal differs, in all three places it appears.
        /// </summary>
        public void basket_2basketPrizeController_basketPrizeController_default_Sync(Boolean marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_2basketPrizeController basketPrizeController_default");
                ContextMarshaller.Marshal(Game, () => _basket_2basketPrizeController.StateMachine.SendEvent(new ParamEvent<String>("basketPrizeController_default")));
            } else {
                _basket_2basketPrizeController.StateMachine.SendEvent(new ParamEvent<String>("basketPrizeController_default"));
            }
        }

        /// <summary>
        /// Lights events use a lights_ prefix in the string. The _basket_2basketLights target and
        /// _basket_2basketLightsbasketColor below are separate fields with their own state
        /// machines, so an event sent to one does not reach the other through this code.
        /// </summary>
        public void basket_2basketLights_lights_blink() {
            Log.Info("Sending event basket_2basketLights lights_blink");
            ContextMarshaller.MarshalAsync(Game, () => _basket_2basketLights.StateMachine.SendEvent(new ParamEvent<String>("lights_blink")));
        }

        /// <summary>
        /// Example: basket_2basketLights_lights_blink_Sync(false) calls
        /// _basket_2basketLights.StateMachine.SendEvent with "lights_blink" on the current thread
        /// and returns once SendEvent returns.
        /// </summary>
        public void basket_2basketLights_lights_blink_Sync(Boolean marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_2basketLights lights_blink");
                ContextMarshaller.Marshal(Game, () => _basket_2basketLights.StateMachine.SendEvent(new ParamEvent<String>("lights_blink")));
            } else {
                _basket_2basketLights.StateMachine.SendEvent(new ParamEvent<String>("lights_blink"));
            }
        }

        /// <summary>
        /// Each call builds a new event, even when the same name is sent repeatedly. Two quick
        /// lights_on calls therefore deliver two separate events to the machine.
        /// </summary>
        public void basket_2basketLights_lights_on() {
            Log.Info("Sending event basket_2basketLights lights_on");
            ContextMarshaller.MarshalAsync(Game, () => _basket_2basketLights.StateMachine.SendEvent(new ParamEvent<String>("lights_on")));
        }

        public void basket_2basketLights_lights_on_Sync(Boolean marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_2basketLights lights_on");
                ContextMarshaller.Marshal(Game, () => _basket_2basketLights.StateMachine.SendEvent(new ParamEvent<String>("lights_on")));
            } else {
                _basket_2basketLights.StateMachine.SendEvent(new ParamEvent<String>("lights_on"));
            }
        }

        /// <summary>
        /// lights_blink_multiply is sent as a single literal. Nothing here combines it with
        /// lights_blink or derives one from the other.
        /// </summary>
        public void basket_2basketLights_lights_blink_multiply() {
            Log.Info("Sending event basket_2basketLights lights_blink_multiply");
            ContextMarshaller.MarshalAsync(Game, () => _basket_2basketLights.StateMachine.SendEvent(new ParamEvent<String>("lights_blink_multiply")));
        }

        public void basket_2basketLights_lights_blink_multiply_Sync(Boolean marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_2basketLights lights_blink_multiply");
                ContextMarshaller.Marshal(Game, () => _basket_2basketLights.StateMachine.SendEvent(new ParamEvent<String>("lights_blink_multiply")));
            } else {
                _basket_2basketLights.StateMachine.SendEvent(new ParamEvent<String>("lights_blink_multiply"));
            }
        }

        /// <summary>
        /// This sends lights_anim to _basket_2basketLights through MarshalAsync after logging, in
        /// the same way as the other lights senders.
        /// </summary>
        public void basket_2basketLights_lights_anim() {
            Log.Info("Sending event basket_2basketLights lights_anim");
            ContextMarshaller.MarshalAsync(Game, () => _basket_2basketLights.StateMachine.SendEvent(new ParamEvent<String>("lights_anim")));
        }

        public void basket_2basketLights_lights_anim_Sync(Boolean marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_2basketLights lights_anim");
                ContextMarshaller.Marshal(Game, () => _basket_2basketLights.StateMachine.SendEvent(new ParamEvent<String>("lights_anim")));
            } else {
                _basket_2basketLights.StateMachine.SendEvent(new ParamEvent<String>("lights_anim"));
            }
        }

        /// <summary>
        /// Calls to these asynchronous senders are independent of one another. Any relative
        /// ordering of, say, lights_on and then lights_off depends on how ContextMarshaller
        /// schedules the delegates, not on code in this class.
        /// </summary>
        public void basket_2basketLights_lights_off() {
            Log.Info("Sending event basket_2basketLights lights_off");
            ContextMarshaller.MarshalAsync(Game, () => _basket_2basketLights.StateMachine.SendEvent(new ParamEvent<String>("lights_off")));
        }

        /// <summary>
        /// On the direct branch, consecutive calls from one thread reach SendEvent in call order,
        /// because each SendEvent completes before this method returns.
        /// </summary>
        public void basket_2basketLights_lights_off_Sync(Boolean marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_2basketLights lights_off");
                ContextMarshaller.Marshal(Game, () => _basket_2basketLights.StateMachine.SendEvent(new ParamEvent<String>("lights_off")));
            } else {
                _basket_2basketLights.StateMachine.SendEvent(new ParamEvent<String>("lights_off"));
            }
        }

        /// <summary>
        /// The color field for basket 2 receives the same basket_N literals that are sent to the
        /// _basket_N fields. The strings match, but each goes only to the one StateMachine named in
        /// its lambda.
        /// </summary>
        public void basket_2basketLightsbasketColor_basket_2() {
            Log.Info("Sending event basket_2basketLightsbasketColor basket_2");
            ContextMarshaller.MarshalAsync(Game, () => _basket_2basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<String>("basket_2")));
        }

        public void basket_2basketLightsbasketColor_basket_2_Sync(Boolean marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_2basketLightsbasketColor basket_2");
                ContextMarshaller.Marshal(Game, () => _basket_2basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<String>("basket_2")));
            } else {
                _basket_2basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<String>("basket_2"));
            }
        }

        /// <summary>
        /// This sends basket_1 to _basket_2basketLightsbasketColor through MarshalAsync after the
        /// log line.
        /// </summary>
        public void basket_2basketLightsbasketColor_basket_1() {
            Log.Info("Sending event basket_2basketLightsbasketColor basket_1");
            ContextMarshaller.MarshalAsync(Game, () => _basket_2basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<String>("basket_1")));
        }

        public void basket_2basketLightsbasketColor_basket_1_Sync(Boolean marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_2basketLightsbasketColor basket_1");
                ContextMarshaller.Marshal(Game, () => _basket_2basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<String>("basket_1")));
            } else {
                _basket_2basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<String>("basket_1"));
            }
        }

        /// <summary>
        /// This sends basket_0 to _basket_2basketLightsbasketColor. The literal matches the field
        /// suffix of another basket, but this method touches only this one field.
        /// </summary>
        public void basket_2basketLightsbasketColor_basket_0() {
            Log.Info("Sending event basket_2basketLightsbasketColor basket_0");
            ContextMarshaller.MarshalAsync(Game, () => _basket_2basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<String>("basket_0")));
        }

        public void basket_2basketLightsbasketColor_basket_0_Sync(Boolean marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_2basketLightsbasketColor basket_0");
                ContextMarshaller.Marshal(Game, () => _basket_2basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<String>("basket_0")));
            } else {
                _basket_2basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<String>("basket_0"));
            }
        }

        /// <summary>
        /// The senders for _basket_1 start here and repeat the _basket_2 group, with the same event
        /// names and the same two-path structure.
        /// </summary>
        public void basket_1_basket_1() {
            Log.Info("Sending event basket_1 basket_1");
            ContextMarshaller.MarshalAsync(Game, () => _basket_1.StateMachine.SendEvent(new ParamEvent<String>("basket_1")));
        }

        /// <summary>
        /// If _basket_1 is null, the direct branch throws NullReferenceException here in the
        /// caller. The marshalled branch hits the same null inside the delegate instead.
        /// </summary>
        public void basket_1_basket_1_Sync(Boolean marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_1 basket_1");
                ContextMarshaller.Marshal(Game, () => _basket_1.StateMachine.SendEvent(new ParamEvent<String>("basket_1")));
            } else {
                _basket_1.StateMachine.SendEvent(new ParamEvent<String>("basket_1"));
            }
        }

        /// <summary>
        /// This sends basket_2 to _basket_1.StateMachine through MarshalAsync.
        /// </summary>
        public void basket_1_basket_2() {
            Log.Info("Sending event basket_1 basket_2");
            ContextMarshaller.MarshalAsync(Game, () => _basket_1.StateMachine.SendEvent(new ParamEvent<String>("basket_2")));
        }

        public void basket_1_basket_2_Sync(Boolean marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_1 basket_2");
                ContextMarshaller.Marshal(Game, () => _basket_1.StateMachine.SendEvent(new ParamEvent<String>("basket_2")));
            } else {
                _basket_1.StateMachine.SendEvent(new ParamEvent<String>("basket_2"));
            }
        }

        /// <summary>
        /// This sends basket_0 to _basket_1, logging first with the target written as basket_1.
        /// </summary>
        public void basket_1_basket_0() {
            Log.Info("Sending event basket_1 basket_0");
            ContextMarshaller.MarshalAsync(Game, () => _basket_1.StateMachine.SendEvent(new ParamEvent<String>("basket_0")));
        }

        public void basket_1_basket_0_Sync(Boolean marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_1 basket_0");
                ContextMarshaller.Marshal(Game, () => _basket_1.StateMachine.SendEvent(new ParamEvent<String>("basket_0")));
            } else {
                _basket_1.StateMachine.SendEvent(new ParamEvent<String>("basket_0"));
            }
        }

        /// <summary>
        /// This is the basket 1 prize controller group. It sends the same three
        /// basketPrizeController_ literals as the basket 2 group, to
        /// _basket_1basketPrizeController.
        /// </summary>
        public void basket_1basketPrizeController_basketPrizeController_show() {
            Log.Info("Sending event basket_1basketPrizeController basketPrizeController_show");
            ContextMarshaller.MarshalAsync(Game, () => _basket_1basketPrizeController.StateMachine.SendEvent(new ParamEvent<String>("basketPrizeController_show")));
        }

        public void basket_1basketPrizeController_basketPrizeController_show_Sync(Boolean marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_1basketPrizeController basketPrizeController_show");
                ContextMarshaller.Marshal(Game, () => _basket_1basketPrizeController.StateMachine.SendEvent(new ParamEvent<String>("basketPrizeController_show")));
            } else {
                _basket_1basketPrizeController.StateMachine.SendEvent(new ParamEvent<String>("basketPrizeController_show"));
            }
        }

        /// <summary>
        /// The show_static variant for basket 1 goes through MarshalAsync, like the show sender
        /// above it.
        /// </summary>
        public void basket_1basketPrizeController_basketPrizeController_show_static() {
            Log.Info("Sending event basket_1basketPrizeController basketPrizeController_show_static");
            ContextMarshaller.MarshalAsync(Game, () => _basket_1basketPrizeController.StateMachine.SendEvent(new ParamEvent<String>("basketPrizeController_show_static")));
        }

        public void basket_1basketPrizeController_basketPrizeController_show_static_Sync(Boolean marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_1basketPrizeController basketPrizeController_show_static");
                ContextMarshaller.Marshal(Game, () => _basket_1basketPrizeController.StateMachine.SendEvent(new ParamEvent<String>("basketPrizeController_show_static")));
            } else {
                _basket_1basketPrizeController.StateMachine.SendEvent(new ParamEvent<String>("basketPrizeController_show_static"));
            }
        }

        /// <summary>
        /// This sends basketPrizeController_default to _basket_1basketPrizeController after
        /// logging.
        /// </summary>
        public void basket_1basketPrizeController_basketPrizeController_default() {
            Log.Info("Sending event basket_1basketPrizeController basketPrizeController_default");
            ContextMarshaller.MarshalAsync(Game, () => _basket_1basketPrizeController.StateMachine.SendEvent(new ParamEvent<String>("basketPrizeController_default")));
        }

        public void basket_1basketPrizeController_basketPrizeController_default_Sync(Boolean marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_1basketPrizeController basketPrizeController_default");
                ContextMarshaller.Marshal(Game, () => _basket_1basketPrizeController.StateMachine.SendEvent(new ParamEvent<String>("basketPrizeController_default")));
            } else {
                _basket_1basketPrizeController.StateMachine.SendEvent(new ParamEvent<String>("basketPrizeController_default"));
            }
        }

        /// <summary>
        /// This begins the basket 1 lights group, which sends the same five lights_ literals used
        /// for basket 2, to _basket_1basketLights.
        /// </summary>
        public void basket_1basketLights_lights_blink() {
            Log.Info("Sending event basket_1basketLights lights_blink");
            ContextMarshaller.MarshalAsync(Game, () => _basket_1basketLights.StateMachine.SendEvent(new ParamEvent<String>("lights_blink")));
        }

        public void basket_1basketLights_lights_blink_Sync(Boolean marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_1basketLights lights_blink");
                ContextMarshaller.Marshal(Game, () => _basket_1basketLights.StateMachine.SendEvent(new ParamEvent<String>("lights_blink")));
            } else {
                _basket_1basketLights.StateMachine.SendEvent(new ParamEvent<String>("lights_blink"));
            }
        }

        /// <summary>
        /// This sends lights_on to _basket_1basketLights through MarshalAsync.
        /// </summary>
        public void basket_1basketLights_lights_on() {
            Log.Info("Sending event basket_1basketLights lights_on");
            ContextMarshaller.MarshalAsync(Game, () => _basket_1basketLights.StateMachine.SendEvent(new ParamEvent<String>("lights_on")));
        }

        public void basket_1basketLights_lights_on_Sync(Boolean marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_1basketLights lights_on");
                ContextMarshaller.Marshal(Game, () => _basket_1basketLights.StateMachine.SendEvent(new ParamEvent<String>("lights_on")));
            } else {
                _basket_1basketLights.StateMachine.SendEvent(new ParamEvent<String>("lights_on"));
            }
        }

        /// <summary>
        /// This sends the single literal lights_blink_multiply to _basket_1basketLights.
        /// </summary>
        public void basket_1basketLights_lights_blink_multiply() {
            Log.Info("Sending event basket_1basketLights lights_blink_multiply");
            ContextMarshaller.MarshalAsync(Game, () => _basket_1basketLights.StateMachine.SendEvent(new ParamEvent<String>("lights_blink_multiply")));
        }

        public void basket_1basketLights_lights_blink_multiply_Sync(Boolean marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_1basketLights lights_blink_multiply");
                ContextMarshaller.Marshal(Game, () => _basket_1basketLights.StateMachine.SendEvent(new ParamEvent<String>("lights_blink_multiply")));
            } else {
                _basket_1basketLights.StateMachine.SendEvent(new ParamEvent<String>("lights_blink_multiply"));
            }
        }

        /// <summary>
        /// This sends lights_anim to _basket_1basketLights after the log line.
        /// </summary>
        public void basket_1basketLights_lights_anim() {
            Log.Info("Sending event basket_1basketLights lights_anim");
            ContextMarshaller.MarshalAsync(Game, () => _basket_1basketLights.StateMachine.SendEvent(new ParamEvent<String>("lights_anim")));
        }

        public void basket_1basketLights_lights_anim_Sync(Boolean marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_1basketLights lights_anim");
                ContextMarshaller.Marshal(Game, () => _basket_1basketLights.StateMachine.SendEvent(new ParamEvent<String>("lights_anim")));
            } else {
                _basket_1basketLights.StateMachine.SendEvent(new ParamEvent<String>("lights_anim"));
            }
        }

        /// <summary>
        /// This sends lights_off to _basket_1basketLights through MarshalAsync.
        /// </summary>
        public void basket_1basketLights_lights_off() {
            Log.Info("Sending event basket_1basketLights lights_off");
            ContextMarshaller.MarshalAsync(Game, () => _basket_1basketLights.StateMachine.SendEvent(new ParamEvent<String>("lights_off")));
        }

        public void basket_1basketLights_lights_off_Sync(Boolean marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_1basketLights lights_off");
                ContextMarshaller.Marshal(Game, () => _basket_1basketLights.StateMachine.SendEvent(new ParamEvent<String>("lights_off")));
            } else {
                _basket_1basketLights.StateMachine.SendEvent(new ParamEvent<String>("lights_off"));
            }
        }

        /// <summary>
        /// This begins the basket 1 color group, with basket_2, basket_1 and basket_0 all sent to
        /// _basket_1basketLightsbasketColor.
        /// </summary>
        public void basket_1basketLightsbasketColor_basket_2() {
            Log.Info("Sending event basket_1basketLightsbasketColor basket_2");
            ContextMarshaller.MarshalAsync(Game, () => _basket_1basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<String>("basket_2")));
        }

        public void basket_1basketLightsbasketColor_basket_2_Sync(Boolean marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_1basketLightsbasketColor basket_2");
                ContextMarshaller.Marshal(Game, () => _basket_1basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<String>("basket_2")));
            } else {
                _basket_1basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<String>("basket_2"));
            }
        }

        /// <summary>
        /// This sends basket_1 to _basket_1basketLightsbasketColor, the field whose own name also
        /// contains basket_1.
        /// </summary>
        public void basket_1basketLightsbasketColor_basket_1() {
            Log.Info("Sending event basket_1basketLightsbasketColor basket_1");
            ContextMarshaller.MarshalAsync(Game, () => _basket_1basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<String>("basket_1")));
        }

        public void basket_1basketLightsbasketColor_basket_1_Sync(Boolean marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_1basketLightsbasketColor basket_1");
                ContextMarshaller.Marshal(Game, () => _basket_1basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<String>("basket_1")));
            } else {
                _basket_1basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<String>("basket_1"));
            }
        }

        /// <summary>
        /// This sends basket_0 to _basket_1basketLightsbasketColor via MarshalAsync.
        /// </summary>
        public void basket_1basketLightsbasketColor_basket_0() {
            Log.Info("Sending event basket_1basketLightsbasketColor basket_0");
            ContextMarshaller.MarshalAsync(Game, () => _basket_1basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<String>("basket_0")));
        }

        public void basket_1basketLightsbasketColor_basket_0_Sync(Boolean marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_1basketLightsbasketColor basket_0");
                ContextMarshaller.Marshal(Game, () => _basket_1basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<String>("basket_0")));
            } else {
                _basket_1basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<String>("basket_0"));
            }
        }

        /// <summary>
        /// This begins the _basket_0 group. Its events are sent in the order basket_1, basket_2,
        /// basket_0, and that order has no effect at run time.
        /// </summary>
        public void basket_0_basket_1() {
            Log.Info("Sending event basket_0 basket_1");
            ContextMarshaller.MarshalAsync(Game, () => _basket_0.StateMachine.SendEvent(new ParamEvent<String>("basket_1")));
        }

        public void basket_0_basket_1_Sync(Boolean marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_0 basket_1");
                ContextMarshaller.Marshal(Game, () => _basket_0.StateMachine.SendEvent(new ParamEvent<String>("basket_1")));
            } else {
                _basket_0.StateMachine.SendEvent(new ParamEvent<String>("basket_1"));
            }
        }

        /// <summary>
        /// This sends basket_2 to _basket_0.StateMachine after logging.
        /// </summary>
        public void basket_0_basket_2() {
            Log.Info("Sending event basket_0 basket_2");
            ContextMarshaller.MarshalAsync(Game, () => _basket_0.StateMachine.SendEvent(new ParamEvent<String>("basket_2")));
        }

        public void basket_0_basket_2_Sync(Boolean marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_0 basket_2");
                ContextMarshaller.Marshal(Game, () => _basket_0.StateMachine.SendEvent(new ParamEvent<String>("basket_2")));
            } else {
                _basket_0.StateMachine.SendEvent(new ParamEvent<String>("basket_2"));
            }
        }

        /// <summary>
        /// The event name and the target name coincide here, but the string is still only the
        /// payload of a ParamEvent. The target is chosen solely by the field used in the lambda.
        /// </summary>
        public void basket_0_basket_0() {
            Log.Info("Sending event basket_0 basket_0");
            ContextMarshaller.MarshalAsync(Game, () => _basket_0.StateMachine.SendEvent(new ParamEvent<String>("basket_0")));
        }

        /// <summary>
        /// Example: basket_0_basket_0_Sync() logs "Sending event basket_0 basket_0" and hands the
        /// send to ContextMarshaller.Marshal with Game. Passing false instead sends the event to
        /// _basket_0 directly and writes nothing to the log.
        /// </summary>
        public void basket_0_basket_0_Sync(Boolean marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_0 basket_0");
                ContextMarshaller.Marshal(Game, () => _basket_0.StateMachine.SendEvent(new ParamEvent<String>("basket_0")));
            } else {
                _basket_0.StateMachine.SendEvent(new ParamEvent<String>("basket_0"));
            }
        }
    }
}
