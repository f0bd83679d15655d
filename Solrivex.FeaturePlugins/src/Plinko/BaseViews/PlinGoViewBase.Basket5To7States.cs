/*
 * Forwards named string events to the state machines of scene nodes for baskets 5, 6 and 7 of the
 * Plinko view: the bare basket nodes, their prize controllers, their lights and their light-colour
 * nodes. Every event has two entry points. The plain method logs the event and passes a delegate
 * to ContextMarshaller.MarshalAsync with Game. The _Sync method does the same through
 * ContextMarshaller.Marshal, or with marshal set to false sends straight from the caller without
 * logging. Apart from reading the node fields, no state is kept here, and each method reaches
 * exactly one state machine, so sending to several nodes takes several calls.
 */
namespace Solrivex.FeaturePlugins.Plinko.BaseViews {
    using Pulse.Scene;
    using Pulse;
    using Pulse.Events;
    public partial class PlinGoViewBase : Pulse.Scene.Node {
        /// <summary>
        /// Logs first on the calling thread, then passes the send to ContextMarshaller.MarshalAsync
        /// bound to Game; the method returns void and gets nothing back, so it cannot report
        /// whether the machine accepted the event.
        /// </summary>
        public void basket_7basketPrizeController_basketPrizeController_show_static() {
            Log.Info("Sending event basket_7basketPrizeController basketPrizeController_show_static");
            // The anonymous delegate captures this, not the field value, so
            // _basket_7basketPrizeController is read when the delegate runs; if the field is
            // reassigned in between, the new node receives the event.
            ContextMarshaller.MarshalAsync(Game, delegate () {
                // A new ParamEvent<string> is built for each send. The event name is a bare
                // literal with no check here, so it must match exactly what the receiving state
                // machine listens for.
                _basket_7basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_show_static"));
            });
        }

        /// <summary>
        /// marshal defaults to true, so a call with no argument goes through
        /// ContextMarshaller.Marshal rather than MarshalAsync; false bypasses the marshaller and
        /// relies on the caller being somewhere SendEvent may be called directly.
        /// </summary>
        public void basket_7basketPrizeController_basketPrizeController_show_static_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_7basketPrizeController basketPrizeController_show_static");
                // Same Game context and same delegate shape as the plain method; only the
                // marshaller entry point differs, Marshal here against MarshalAsync there.
                ContextMarshaller.Marshal(Game, delegate () {
                    _basket_7basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_show_static"));
                });
            }
            else {
                // The direct branch skips Log.Info, so these sends leave no log line, and a null
                // node field throws NullReferenceException straight into the caller.
                _basket_7basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_show_static"));
            }
        }

        /// <summary>
        /// Same target and dispatch as the show_static pair above; only the event name differs.
        /// What the controller does on this name is decided by its state machine, not here.
        /// </summary>
        public void basket_7basketPrizeController_basketPrizeController_default() {
            Log.Info("Sending event basket_7basketPrizeController basketPrizeController_default");
            ContextMarshaller.MarshalAsync(Game, delegate () {
                _basket_7basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_default"));
            });
        }

        /// <summary>
        /// With marshal true this mirrors the method above through Marshal; with false the event is
        /// sent in the caller's own call, with no log.
        /// </summary>
        public void basket_7basketPrizeController_basketPrizeController_default_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_7basketPrizeController basketPrizeController_default");
                ContextMarshaller.Marshal(Game, delegate () {
                    _basket_7basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_default"));
                });
            }
            else {
                _basket_7basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_default"));
            }
        }

        /// <summary>
        /// Switches to the lights node, which gets five events: lights_blink, lights_on,
        /// lights_blink_multiply, lights_anim and lights_off. Each has a plain and a _Sync method
        /// built the same way.
        /// </summary>
        public void basket_7basketLights_lights_blink() {
            Log.Info("Sending event basket_7basketLights lights_blink");
            ContextMarshaller.MarshalAsync(Game, delegate () {
                _basket_7basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_blink"));
            });
        }

        /// <summary>
        /// Direct sends through marshal false and marshalled ones can be mixed for the same node,
        /// since both end in the same SendEvent call on _basket_7basketLights.StateMachine.
        /// </summary>
        public void basket_7basketLights_lights_blink_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_7basketLights lights_blink");
                ContextMarshaller.Marshal(Game, delegate () {
                    _basket_7basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_blink"));
                });
            }
            else {
                _basket_7basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_blink"));
            }
        }

        /// <summary>
        /// Nothing here turns previous lights events off. Any change from blink to on happens only
        /// if the lights state machine handles lights_on in its current state.
        /// </summary>
        public void basket_7basketLights_lights_on() {
            Log.Info("Sending event basket_7basketLights lights_on");
            ContextMarshaller.MarshalAsync(Game, delegate () {
                _basket_7basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_on"));
            });
        }

        /// <summary>
        /// Same three-way pattern: log and Marshal, or a silent direct SendEvent when marshal is
        /// false.
        /// </summary>
        public void basket_7basketLights_lights_on_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_7basketLights lights_on");
                ContextMarshaller.Marshal(Game, delegate () {
                    _basket_7basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_on"));
                });
            }
            else {
                _basket_7basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_on"));
            }
        }

        /// <summary>
        /// lights_blink_multiply is a separate event name from lights_blink; the two are not
        /// combined or derived from each other in this code.
        /// </summary>
        public void basket_7basketLights_lights_blink_multiply() {
            Log.Info("Sending event basket_7basketLights lights_blink_multiply");
            ContextMarshaller.MarshalAsync(Game, delegate () {
                _basket_7basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_blink_multiply"));
            });
        }

        /// <summary>
        /// Sync form of lights_blink_multiply for basket 7's lights node.
        /// </summary>
        public void basket_7basketLights_lights_blink_multiply_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_7basketLights lights_blink_multiply");
                ContextMarshaller.Marshal(Game, delegate () {
                    _basket_7basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_blink_multiply"));
                });
            }
            else {
                _basket_7basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_blink_multiply"));
            }
        }

        /// <summary>
        /// Sends lights_anim; as with every method here, the string in the log message and the
        /// string in the event match, so logs show the exact name sent.
        /// </summary>
        public void basket_7basketLights_lights_anim() {
            Log.Info("Sending event basket_7basketLights lights_anim");
            ContextMarshaller.MarshalAsync(Game, delegate () {
                _basket_7basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_anim"));
            });
        }

        /// <summary>
        /// Choose this over the plain method when the caller wants Marshal's behaviour instead of
        /// MarshalAsync's, or no marshalling at all.
        /// </summary>
        public void basket_7basketLights_lights_anim_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_7basketLights lights_anim");
                ContextMarshaller.Marshal(Game, delegate () {
                    _basket_7basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_anim"));
                });
            }
            else {
                _basket_7basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_anim"));
            }
        }

        /// <summary>
        /// lights_off is sent like any other event here; no other basket 7 node is touched, so the
        /// prize controller and colour node keep whatever state they had.
        /// </summary>
        public void basket_7basketLights_lights_off() {
            Log.Info("Sending event basket_7basketLights lights_off");
            ContextMarshaller.MarshalAsync(Game, delegate () {
                _basket_7basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_off"));
            });
        }

        /// <summary>
        /// With marshal false this switches lights off in the caller's own call, with no log line
        /// recorded.
        /// </summary>
        public void basket_7basketLights_lights_off_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_7basketLights lights_off");
                ContextMarshaller.Marshal(Game, delegate () {
                    _basket_7basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_off"));
                });
            }
            else {
                _basket_7basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_off"));
            }
        }

        /// <summary>
        /// The colour node takes three events, basket_2, basket_1 and basket_0. The same strings go
        /// to the bare basket nodes further down, but each machine interprets its own copy.
        /// </summary>
        public void basket_7basketLightsbasketColor_basket_2() {
            Log.Info("Sending event basket_7basketLightsbasketColor basket_2");
            ContextMarshaller.MarshalAsync(Game, delegate () {
                _basket_7basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_2"));
            });
        }

        /// <summary>
        /// Sync form of basket_2 for basket 7's colour node; the default argument again selects
        /// Marshal.
        /// </summary>
        public void basket_7basketLightsbasketColor_basket_2_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_7basketLightsbasketColor basket_2");
                ContextMarshaller.Marshal(Game, delegate () {
                    _basket_7basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_2"));
                });
            }
            else {
                _basket_7basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_2"));
            }
        }

        /// <summary>
        /// Only the event name separates this from the basket_2 method above; target field, log
        /// text pattern and marshaller call match.
        /// </summary>
        public void basket_7basketLightsbasketColor_basket_1() {
            Log.Info("Sending event basket_7basketLightsbasketColor basket_1");
            ContextMarshaller.MarshalAsync(Game, delegate () {
                _basket_7basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_1"));
            });
        }

        /// <summary>
        /// A caller that passes marshal false must already be able to touch
        /// _basket_7basketLightsbasketColor directly, since nothing here moves the call anywhere.
        /// </summary>
        public void basket_7basketLightsbasketColor_basket_1_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_7basketLightsbasketColor basket_1");
                ContextMarshaller.Marshal(Game, delegate () {
                    _basket_7basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_1"));
                });
            }
            else {
                _basket_7basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_1"));
            }
        }

        /// <summary>
        /// basket_0 completes the three colour events for basket 7. Declaration order here has no
        /// effect on the order events arrive in; that follows the caller's calls alone.
        /// </summary>
        public void basket_7basketLightsbasketColor_basket_0() {
            Log.Info("Sending event basket_7basketLightsbasketColor basket_0");
            ContextMarshaller.MarshalAsync(Game, delegate () {
                _basket_7basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_0"));
            });
        }

        /// <summary>
        /// Sync form of basket_0 for the basket 7 colour node.
        /// </summary>
        public void basket_7basketLightsbasketColor_basket_0_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_7basketLightsbasketColor basket_0");
                ContextMarshaller.Marshal(Game, delegate () {
                    _basket_7basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_0"));
                });
            }
            else {
                _basket_7basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_0"));
            }
        }

        /// <summary>
        /// Targets the bare _basket_6 node with basket_1. Sending here does not reach
        /// _basket_6basketLightsbasketColor, even though that node accepts the same string; each
        /// method addresses one field only.
        /// </summary>
        public void basket_6_basket_1() {
            Log.Info("Sending event basket_6 basket_1");
            ContextMarshaller.MarshalAsync(Game, delegate () {
                _basket_6.StateMachine.SendEvent(new ParamEvent<string>("basket_1"));
            });
        }

        /// <summary>
        /// Sync form for the bare basket 6 node; a missing node shows up as NullReferenceException
        /// in the caller on the direct branch, or wherever Marshal runs the delegate.
        /// </summary>
        public void basket_6_basket_1_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_6 basket_1");
                ContextMarshaller.Marshal(Game, delegate () {
                    _basket_6.StateMachine.SendEvent(new ParamEvent<string>("basket_1"));
                });
            }
            else {
                _basket_6.StateMachine.SendEvent(new ParamEvent<string>("basket_1"));
            }
        }

        /// <summary>
        /// basket_2 on the bare basket 6 node, dispatched through MarshalAsync with Game like the
        /// rest.
        /// </summary>
        public void basket_6_basket_2() {
            Log.Info("Sending event basket_6 basket_2");
            ContextMarshaller.MarshalAsync(Game, delegate () {
                _basket_6.StateMachine.SendEvent(new ParamEvent<string>("basket_2"));
            });
        }

        public void basket_6_basket_2_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_6 basket_2");
                ContextMarshaller.Marshal(Game, delegate () {
                    _basket_6.StateMachine.SendEvent(new ParamEvent<string>("basket_2"));
                });
            }
            else {
                _basket_6.StateMachine.SendEvent(new ParamEvent<string>("basket_2"));
            }
        }

        /// <summary>
        /// basket_0 on the bare basket 6 node; the three bare-node events are the same set as the
        /// colour-node events.
        /// </summary>
        public void basket_6_basket_0() {
            Log.Info("Sending event basket_6 basket_0");
            ContextMarshaller.MarshalAsync(Game, delegate () {
                _basket_6.StateMachine.SendEvent(new ParamEvent<string>("basket_0"));
            });
        }

        public void basket_6_basket_0_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_6 basket_0");
                ContextMarshaller.Marshal(Game, delegate () {
                    _basket_6.StateMachine.SendEvent(new ParamEvent<string>("basket_0"));
                });
            }
            else {
                _basket_6.StateMachine.SendEvent(new ParamEvent<string>("basket_0"));
            }
        }

        /// <summary>
        /// Basket 6's prize controller gets basketPrizeController_show as well as show_static and
        /// default. All three are separate names, and this code never picks one on the caller's
        /// behalf.
        /// </summary>
        public void basket_6basketPrizeController_basketPrizeController_show() {
            Log.Info("Sending event basket_6basketPrizeController basketPrizeController_show");
            ContextMarshaller.MarshalAsync(Game, delegate () {
                _basket_6basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_show"));
            });
        }

        /// <summary>
        /// Sync form of show for basket 6's prize controller.
        /// </summary>
        public void basket_6basketPrizeController_basketPrizeController_show_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_6basketPrizeController basketPrizeController_show");
                ContextMarshaller.Marshal(Game, delegate () {
                    _basket_6basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_show"));
                });
            }
            else {
                _basket_6basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_show"));
            }
        }

        /// <summary>
        /// show_static differs from show only by the event string; any visual difference is up to
        /// the controller's state machine.
        /// </summary>
        public void basket_6basketPrizeController_basketPrizeController_show_static() {
            Log.Info("Sending event basket_6basketPrizeController basketPrizeController_show_static");
            ContextMarshaller.MarshalAsync(Game, delegate () {
                _basket_6basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_show_static"));
            });
        }

        public void basket_6basketPrizeController_basketPrizeController_show_static_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_6basketPrizeController basketPrizeController_show_static");
                ContextMarshaller.Marshal(Game, delegate () {
                    _basket_6basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_show_static"));
                });
            }
            else {
                _basket_6basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_show_static"));
            }
        }

        /// <summary>
        /// Sending default does not undo show or show_static in this code; that happens only if the
        /// machine maps this event that way.
        /// </summary>
        public void basket_6basketPrizeController_basketPrizeController_default() {
            Log.Info("Sending event basket_6basketPrizeController basketPrizeController_default");
            ContextMarshaller.MarshalAsync(Game, delegate () {
                _basket_6basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_default"));
            });
        }

        public void basket_6basketPrizeController_basketPrizeController_default_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_6basketPrizeController basketPrizeController_default");
                ContextMarshaller.Marshal(Game, delegate () {
                    _basket_6basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_default"));
                });
            }
            else {
                _basket_6basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_default"));
            }
        }

        /// <summary>
        /// Basket 6 lights get the same five events as basket 7's lights, each through its own
        /// field, _basket_6basketLights.
        /// </summary>
        public void basket_6basketLights_lights_blink() {
            Log.Info("Sending event basket_6basketLights lights_blink");
            ContextMarshaller.MarshalAsync(Game, delegate () {
                _basket_6basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_blink"));
            });
        }

        public void basket_6basketLights_lights_blink_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_6basketLights lights_blink");
                ContextMarshaller.Marshal(Game, delegate () {
                    _basket_6basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_blink"));
                });
            }
            else {
                _basket_6basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_blink"));
            }
        }

        /// <summary>
        /// Sends lights_on to basket 6's lights only; basket 5 and basket 7 lights are left as they
        /// are.
        /// </summary>
        public void basket_6basketLights_lights_on() {
            Log.Info("Sending event basket_6basketLights lights_on");
            ContextMarshaller.MarshalAsync(Game, delegate () {
                _basket_6basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_on"));
            });
        }

        public void basket_6basketLights_lights_on_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_6basketLights lights_on");
                ContextMarshaller.Marshal(Game, delegate () {
                    _basket_6basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_on"));
                });
            }
            else {
                _basket_6basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_on"));
            }
        }

        /// <summary>
        /// Plain form of lights_blink_multiply for basket 6, marshalled asynchronously onto Game.
        /// </summary>
        public void basket_6basketLights_lights_blink_multiply() {
            Log.Info("Sending event basket_6basketLights lights_blink_multiply");
            ContextMarshaller.MarshalAsync(Game, delegate () {
                _basket_6basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_blink_multiply"));
            });
        }

        public void basket_6basketLights_lights_blink_multiply_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_6basketLights lights_blink_multiply");
                ContextMarshaller.Marshal(Game, delegate () {
                    _basket_6basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_blink_multiply"));
                });
            }
            else {
                _basket_6basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_blink_multiply"));
            }
        }

        /// <summary>
        /// Sends lights_anim to basket 6's lights through MarshalAsync; the delegate reads the
        /// field only when it runs.
        /// </summary>
        public void basket_6basketLights_lights_anim() {
            Log.Info("Sending event basket_6basketLights lights_anim");
            ContextMarshaller.MarshalAsync(Game, delegate () {
                _basket_6basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_anim"));
            });
        }

        public void basket_6basketLights_lights_anim_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_6basketLights lights_anim");
                ContextMarshaller.Marshal(Game, delegate () {
                    _basket_6basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_anim"));
                });
            }
            else {
                _basket_6basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_anim"));
            }
        }

        /// <summary>
        /// lights_off for basket 6; to clear every basket, the caller must call the matching method
        /// once per basket.
        /// </summary>
        public void basket_6basketLights_lights_off() {
            Log.Info("Sending event basket_6basketLights lights_off");
            ContextMarshaller.MarshalAsync(Game, delegate () {
                _basket_6basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_off"));
            });
        }

        public void basket_6basketLights_lights_off_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_6basketLights lights_off");
                ContextMarshaller.Marshal(Game, delegate () {
                    _basket_6basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_off"));
                });
            }
            else {
                _basket_6basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_off"));
            }
        }

        /// <summary>
        /// Basket 6's colour node takes basket_2, basket_1 and basket_0, the same names as basket
        /// 7's colour node.
        /// </summary>
        public void basket_6basketLightsbasketColor_basket_2() {
            Log.Info("Sending event basket_6basketLightsbasketColor basket_2");
            ContextMarshaller.MarshalAsync(Game, delegate () {
                _basket_6basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_2"));
            });
        }

        public void basket_6basketLightsbasketColor_basket_2_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_6basketLightsbasketColor basket_2");
                ContextMarshaller.Marshal(Game, delegate () {
                    _basket_6basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_2"));
                });
            }
            else {
                _basket_6basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_2"));
            }
        }

        public void basket_6basketLightsbasketColor_basket_1() {
            Log.Info("Sending event basket_6basketLightsbasketColor basket_1");
            ContextMarshaller.MarshalAsync(Game, delegate () {
                _basket_6basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_1"));
            });
        }

        public void basket_6basketLightsbasketColor_basket_1_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_6basketLightsbasketColor basket_1");
                ContextMarshaller.Marshal(Game, delegate () {
                    _basket_6basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_1"));
                });
            }
            else {
                _basket_6basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_1"));
            }
        }

        /// <summary>
        /// basket_0 for basket 6's colour node; as elsewhere, the plain method logs before
        /// dispatch, so the log line appears even if the delegate later fails.
        /// </summary>
        public void basket_6basketLightsbasketColor_basket_0() {
            Log.Info("Sending event basket_6basketLightsbasketColor basket_0");
            ContextMarshaller.MarshalAsync(Game, delegate () {
                _basket_6basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_0"));
            });
        }

        public void basket_6basketLightsbasketColor_basket_0_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_6basketLightsbasketColor basket_0");
                ContextMarshaller.Marshal(Game, delegate () {
                    _basket_6basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_0"));
                });
            }
            else {
                _basket_6basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_0"));
            }
        }

        /// <summary>
        /// Basket 5's bare node gets the same basket_1, basket_2 and basket_0 events as basket 6's,
        /// sent to _basket_5 instead.
        /// </summary>
        public void basket_5_basket_1() {
            Log.Info("Sending event basket_5 basket_1");
            ContextMarshaller.MarshalAsync(Game, delegate () {
                _basket_5.StateMachine.SendEvent(new ParamEvent<string>("basket_1"));
            });
        }

        /// <summary>
        /// With marshal false, no log line is written and SendEvent is called directly on
        /// _basket_5.StateMachine.
        /// </summary>
        public void basket_5_basket_1_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_5 basket_1");
                ContextMarshaller.Marshal(Game, delegate () {
                    _basket_5.StateMachine.SendEvent(new ParamEvent<string>("basket_1"));
                });
            }
            else {
                _basket_5.StateMachine.SendEvent(new ParamEvent<string>("basket_1"));
            }
        }

        public void basket_5_basket_2() {
            Log.Info("Sending event basket_5 basket_2");
            ContextMarshaller.MarshalAsync(Game, delegate () {
                _basket_5.StateMachine.SendEvent(new ParamEvent<string>("basket_2"));
            });
        }

        public void basket_5_basket_2_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_5 basket_2");
                ContextMarshaller.Marshal(Game, delegate () {
                    _basket_5.StateMachine.SendEvent(new ParamEvent<string>("basket_2"));
                });
            }
            else {
                _basket_5.StateMachine.SendEvent(new ParamEvent<string>("basket_2"));
            }
        }

        /// <summary>
        /// basket_0 for the bare basket 5 node, through MarshalAsync with Game.
        /// </summary>
        public void basket_5_basket_0() {
            Log.Info("Sending event basket_5 basket_0");
            ContextMarshaller.MarshalAsync(Game, delegate () {
                _basket_5.StateMachine.SendEvent(new ParamEvent<string>("basket_0"));
            });
        }

        public void basket_5_basket_0_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_5 basket_0");
                ContextMarshaller.Marshal(Game, delegate () {
                    _basket_5.StateMachine.SendEvent(new ParamEvent<string>("basket_0"));
                });
            }
            else {
                _basket_5.StateMachine.SendEvent(new ParamEvent<string>("basket_0"));
            }
        }

        /// <summary>
        /// Basket 5's prize controller takes show, show_static and default, like basket 6's.
        /// </summary>
        public void basket_5basketPrizeController_basketPrizeController_show() {
            Log.Info("Sending event basket_5basketPrizeController basketPrizeController_show");
            ContextMarshaller.MarshalAsync(Game, delegate () {
                _basket_5basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_show"));
            });
        }

        public void basket_5basketPrizeController_basketPrizeController_show_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_5basketPrizeController basketPrizeController_show");
                ContextMarshaller.Marshal(Game, delegate () {
                    _basket_5basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_show"));
                });
            }
            else {
                _basket_5basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_show"));
            }
        }

        /// <summary>
        /// show_static for basket 5's prize controller; the string must match the machine's event
        /// name exactly.
        /// </summary>
        public void basket_5basketPrizeController_basketPrizeController_show_static() {
            Log.Info("Sending event basket_5basketPrizeController basketPrizeController_show_static");
            ContextMarshaller.MarshalAsync(Game, delegate () {
                _basket_5basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_show_static"));
            });
        }

        public void basket_5basketPrizeController_basketPrizeController_show_static_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_5basketPrizeController basketPrizeController_show_static");
                ContextMarshaller.Marshal(Game, delegate () {
                    _basket_5basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_show_static"));
                });
            }
            else {
                _basket_5basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_show_static"));
            }
        }

        /// <summary>
        /// default for basket 5's prize controller, dispatched like the other plain methods.
        /// </summary>
        public void basket_5basketPrizeController_basketPrizeController_default() {
            Log.Info("Sending event basket_5basketPrizeController basketPrizeController_default");
            ContextMarshaller.MarshalAsync(Game, delegate () {
                _basket_5basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_default"));
            });
        }

        public void basket_5basketPrizeController_basketPrizeController_default_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_5basketPrizeController basketPrizeController_default");
                ContextMarshaller.Marshal(Game, delegate () {
                    _basket_5basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_default"));
                });
            }
            else {
                _basket_5basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_default"));
            }
        }

        /// <summary>
        /// Basket 5's lights, starting with lights_blink, sent through the _basket_5basketLights
        /// field.
        /// </summary>
        public void basket_5basketLights_lights_blink() {
            Log.Info("Sending event basket_5basketLights lights_blink");
            ContextMarshaller.MarshalAsync(Game, delegate () {
                _basket_5basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_blink"));
            });
        }

        public void basket_5basketLights_lights_blink_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_5basketLights lights_blink");
                ContextMarshaller.Marshal(Game, delegate () {
                    _basket_5basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_blink"));
                });
            }
            else {
                _basket_5basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_blink"));
            }
        }

        /// <summary>
        /// lights_on for basket 5's lights, marshalled asynchronously onto Game.
        /// </summary>
        public void basket_5basketLights_lights_on() {
            Log.Info("Sending event basket_5basketLights lights_on");
            ContextMarshaller.MarshalAsync(Game, delegate () {
                _basket_5basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_on"));
            });
        }

        /// <summary>
        /// Sync form of lights_on for basket 5; passing false sends from the caller's own call,
        /// with no log.
        /// </summary>
        public void basket_5basketLights_lights_on_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event basket_5basketLights lights_on");
                ContextMarshaller.Marshal(Game, delegate () {
                    _basket_5basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_on"));
                });
            }
            else {
                _basket_5basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_on"));
            }
        }

        /// <summary>
        /// Sends lights_blink_multiply to basket 5's lights through MarshalAsync, like the other
        /// plain methods.
        /// </summary>
        public void basket_5basketLights_lights_blink_multiply() {
            Log.Info("Sending event basket_5basketLights lights_blink_multiply");
            ContextMarshaller.MarshalAsync(Game, delegate () {
                _basket_5basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_blink_multiply"));
            });
        }

    }

}
