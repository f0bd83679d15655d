/*
 * Relays named string events to the state machines of the view's child components, with one public
 * method per component and event. Each plain method writes an info log line and then hands
 * ContextMarshaller.MarshalAsync, together with Game, a lambda that calls StateMachine.SendEvent.
 * Most events also have a _Sync variant. Its marshal flag chooses between logging and going
 * through ContextMarshaller.Marshal, or calling SendEvent directly on the caller's thread with no
 * log. Every call builds a new ParamEvent<string> whose payload is just the event name, so the
 * receiving state machine decides what the name does. This code keeps no state beyond the
 * component fields the lambdas read.
 */
using Solrivex.Features;

using MetroLog;

using Pulse;
using Pulse.Events;
using Pulse.Scene;



namespace Solrivex.FeaturePlugins.Plinko.BaseViews
{
    public partial class PlinGoViewBase : Node
    {
        /// <summary>
        /// Sends "hide" to the Modes component's state machine. The log line is written at once on
        /// the calling thread. The lambda, which holds both the read of _modes and the SendEvent
        /// call, runs whenever ContextMarshaller runs it for Game. This method does nothing further
        /// after handing the lambda over.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            // The lambda captures this, not the current value of _modes. If the field is
            // reassigned before the marshalled call runs, the event goes to the new component.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        
        /// <summary>
        /// Sends the same "hide" event with a choice of route. marshal defaults to true, so a bare
        /// call logs and goes through ContextMarshaller.Marshal rather than MarshalAsync.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            // With false, the event is sent on whatever thread calls this method, skipping both
            // the marshaller and the log line. Such calls leave no entry in the log.
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                // The only difference from Modes_hide on this path is Marshal in place of
                // MarshalAsync; the lambda and the log text are the same.
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                // An exception thrown by SendEvent here reaches the caller directly, because no
                // marshaller sits between them.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        
        /// <summary>
        /// Counterpart of Modes_hide that sends "show". Calling Modes_hide and then Modes_show
        /// hands two lambdas to MarshalAsync in that order; the order in which they run is whatever
        /// the marshaller gives.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }
        
        /// <summary>
        /// The log text and the payload both spell "show" as a literal. Changing one without the
        /// other makes the log misreport the event that was sent.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }
        
        /// <summary>
        /// The name joins the component, hotDealController, with the full event string
        /// "hotDealController_booster", which is why the prefix appears twice. The log line puts a
        /// space between the same two parts.
        /// </summary>
        public void hotDealController_hotDealController_booster()
        {
            Log.Info("Sending event hotDealController hotDealController_booster");
            ContextMarshaller.MarshalAsync(Game, () => _hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster")));
        }
        
        /// <summary>
        /// Routes the same payload to _hotDealController's state machine. marshal=true logs and
        /// uses Marshal; false sends immediately and writes no log line.
        /// </summary>
        public void hotDealController_hotDealController_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event hotDealController hotDealController_booster");
                ContextMarshaller.Marshal(Game, () => _hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster")));
            }
            else
            {
                _hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster"));
            }
        }
        
        /// <summary>
        /// Sends "hotDealController_booster_0" to the same state machine as the booster event. The
        /// suffix is part of the string, so no numeric argument travels with the event.
        /// </summary>
        public void hotDealController_hotDealController_booster_0()
        {
            Log.Info("Sending event hotDealController hotDealController_booster_0");
            ContextMarshaller.MarshalAsync(Game, () => _hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_0")));
        }
        
        /// <summary>
        /// For example, hotDealController_hotDealController_booster_0_Sync(false) calls SendEvent
        /// with "hotDealController_booster_0" straight away and writes nothing to the log.
        /// </summary>
        public void hotDealController_hotDealController_booster_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event hotDealController hotDealController_booster_0");
                ContextMarshaller.Marshal(Game, () => _hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_0")));
            }
            else
            {
                _hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_0"));
            }
        }
        
        /// <summary>
        /// Together with booster and booster_0, this is a third separate string sent to the one
        /// hot-deal machine, and each of the three has its own pair of methods.
        /// </summary>
        public void hotDealController_hotDealController_booster_1()
        {
            Log.Info("Sending event hotDealController hotDealController_booster_1");
            ContextMarshaller.MarshalAsync(Game, () => _hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_1")));
        }
        
        public void hotDealController_hotDealController_booster_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event hotDealController hotDealController_booster_1");
                ContextMarshaller.Marshal(Game, () => _hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_1")));
            }
            else
            {
                _hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_1"));
            }
        }
        
        /// <summary>
        /// Sends "hotDealController_coins" to _hotDealController. Like the booster events, it only
        /// signals the state machine and carries no amount.
        /// </summary>
        public void hotDealController_hotDealController_coins()
        {
            Log.Info("Sending event hotDealController hotDealController_coins");
            ContextMarshaller.MarshalAsync(Game, () => _hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_coins")));
        }
        
        public void hotDealController_hotDealController_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event hotDealController hotDealController_coins");
                ContextMarshaller.Marshal(Game, () => _hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_coins")));
            }
            else
            {
                _hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_coins"));
            }
        }
        
        /// <summary>
        /// Sends "sound_play" to the buy button's state machine. Unlike the hotDealController and
        /// tooltips events, this string has no component prefix, so the log line reads "Sending
        /// event buyBtn sound_play".
        /// </summary>
        public void buyBtn_sound_play()
        {
            Log.Info("Sending event buyBtn sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
        }
        
        /// <summary>
        /// With marshal left at its default of true, the log entry is identical to the one
        /// buyBtn_sound_play writes. The log alone therefore does not show which of the two routes
        /// was taken.
        /// </summary>
        public void buyBtn_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event buyBtn sound_play");
                ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
            }
            else
            {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            }
        }
        
        /// <summary>
        /// Stop counterpart to sound_play on the same _buyBtn machine. What a stop does without a
        /// prior play is decided by that machine, because nothing here checks.
        /// </summary>
        public void buyBtn_sound_stop()
        {
            Log.Info("Sending event buyBtn sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
        }
        
        public void buyBtn_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event buyBtn sound_stop");
                ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
            }
            else
            {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
            }
        }
        
        /// <summary>
        /// The payload keeps the bgSound_ prefix, unlike buyBtn's sound_stop. The two components
        /// are therefore sent different strings for stopping sound.
        /// </summary>
        public void bgSound_bgSound_stop()
        {
            Log.Info("Sending event bgSound bgSound_stop");
            ContextMarshaller.MarshalAsync(Game, () => _bgSound.StateMachine.SendEvent(new ParamEvent<string>("bgSound_stop")));
        }
        
        public void bgSound_bgSound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bgSound bgSound_stop");
                ContextMarshaller.Marshal(Game, () => _bgSound.StateMachine.SendEvent(new ParamEvent<string>("bgSound_stop")));
            }
            else
            {
                // This unmarshalled send runs synchronously inside the caller, so any work the
                // bgSound machine does on this event happens before this method returns.
                _bgSound.StateMachine.SendEvent(new ParamEvent<string>("bgSound_stop"));
            }
        }
        
        /// <summary>
        /// Sends "bgSound_play". As with every method here, the event is sent without checking the
        /// component's current state first, even if it is already playing.
        /// </summary>
        public void bgSound_bgSound_play()
        {
            Log.Info("Sending event bgSound bgSound_play");
            ContextMarshaller.MarshalAsync(Game, () => _bgSound.StateMachine.SendEvent(new ParamEvent<string>("bgSound_play")));
        }
        
        public void bgSound_bgSound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bgSound bgSound_play");
                ContextMarshaller.Marshal(Game, () => _bgSound.StateMachine.SendEvent(new ParamEvent<string>("bgSound_play")));
            }
            else
            {
                _bgSound.StateMachine.SendEvent(new ParamEvent<string>("bgSound_play"));
            }
        }
        
        /// <summary>
        /// Every tooltip event goes to the single _tooltips state machine, and the string picks the
        /// tooltip. The tooltips are grandPrize, po and autodrop, each with show and hide, plus
        /// tooltips_default.
        /// </summary>
        public void tooltips_tooltips_grandPrize_hide()
        {
            Log.Info("Sending event tooltips tooltips_grandPrize_hide");
            ContextMarshaller.MarshalAsync(Game, () => _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_grandPrize_hide")));
        }
        
        public void tooltips_tooltips_grandPrize_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltips tooltips_grandPrize_hide");
                ContextMarshaller.Marshal(Game, () => _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_grandPrize_hide")));
            }
            else
            {
                // As elsewhere, this direct branch has no log line, so a hide sent this way leaves
                // no trace in the log.
                _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_grandPrize_hide"));
            }
        }
        
        /// <summary>
        /// Sends "tooltips_grandPrize_show" without first hiding the other tooltips. Any rule that
        /// only one tooltip shows at a time belongs to the state machine.
        /// </summary>
        public void tooltips_tooltips_grandPrize_show()
        {
            Log.Info("Sending event tooltips tooltips_grandPrize_show");
            ContextMarshaller.MarshalAsync(Game, () => _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_grandPrize_show")));
        }
        
        public void tooltips_tooltips_grandPrize_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltips tooltips_grandPrize_show");
                ContextMarshaller.Marshal(Game, () => _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_grandPrize_show")));
            }
            else
            {
                _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_grandPrize_show"));
            }
        }
        
        /// <summary>
        /// Hide event for the po tooltip. Its marshalled log line reads "Sending event tooltips
        /// tooltips_po_hide".
        /// </summary>
        public void tooltips_tooltips_po_hide()
        {
            Log.Info("Sending event tooltips tooltips_po_hide");
            ContextMarshaller.MarshalAsync(Game, () => _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_po_hide")));
        }
        
        public void tooltips_tooltips_po_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltips tooltips_po_hide");
                ContextMarshaller.Marshal(Game, () => _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_po_hide")));
            }
            else
            {
                _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_po_hide"));
            }
        }
        
        public void tooltips_tooltips_autodrop_show()
        {
            Log.Info("Sending event tooltips tooltips_autodrop_show");
            ContextMarshaller.MarshalAsync(Game, () => _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_autodrop_show")));
        }
        
        public void tooltips_tooltips_autodrop_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltips tooltips_autodrop_show");
                ContextMarshaller.Marshal(Game, () => _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_autodrop_show")));
            }
            else
            {
                _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_autodrop_show"));
            }
        }
        
        public void tooltips_tooltips_autodrop_hide()
        {
            Log.Info("Sending event tooltips tooltips_autodrop_hide");
            ContextMarshaller.MarshalAsync(Game, () => _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_autodrop_hide")));
        }
        
        /// <summary>
        /// Like every _Sync method, this one takes the marshalled route unless the caller passes
        /// false explicitly.
        /// </summary>
        public void tooltips_tooltips_autodrop_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltips tooltips_autodrop_hide");
                ContextMarshaller.Marshal(Game, () => _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_autodrop_hide")));
            }
            else
            {
                _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_autodrop_hide"));
            }
        }
        
        public void tooltips_tooltips_po_show()
        {
            Log.Info("Sending event tooltips tooltips_po_show");
            ContextMarshaller.MarshalAsync(Game, () => _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_po_show")));
        }
        
        public void tooltips_tooltips_po_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltips tooltips_po_show");
                ContextMarshaller.Marshal(Game, () => _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_po_show")));
            }
            else
            {
                _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_po_show"));
            }
        }
        
        /// <summary>
        /// Sends "tooltips_default", the only tooltip event here that names no particular tooltip.
        /// The _tooltips machine decides which state this leads to.
        /// </summary>
        public void tooltips_tooltips_default()
        {
            Log.Info("Sending event tooltips tooltips_default");
            ContextMarshaller.MarshalAsync(Game, () => _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_default")));
        }
        
        public void tooltips_tooltips_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltips tooltips_default");
                ContextMarshaller.Marshal(Game, () => _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_default")));
            }
            else
            {
                _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_default"));
            }
        }
        
        /// <summary>
        /// Round events go to _round as "round_0", "round_1" and "round_2". The round number is
        /// fixed in both the method and the string, so a caller holding a round index has to pick
        /// the matching method; index 2, for example, maps to Round_round_2.
        /// </summary>
        public void Round_round_2()
        {
            Log.Info("Sending event Round round_2");
            ContextMarshaller.MarshalAsync(Game, () => _round.StateMachine.SendEvent(new ParamEvent<string>("round_2")));
        }
        
        /// <summary>
        /// Round_round_2_Sync() logs "Sending event Round round_2" and passes the lambda to
        /// Marshal. Round_round_2_Sync(false) only sends "round_2".
        /// </summary>
        public void Round_round_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Round round_2");
                ContextMarshaller.Marshal(Game, () => _round.StateMachine.SendEvent(new ParamEvent<string>("round_2")));
            }
            else
            {
                _round.StateMachine.SendEvent(new ParamEvent<string>("round_2"));
            }
        }
        
        public void Round_round_1()
        {
            Log.Info("Sending event Round round_1");
            ContextMarshaller.MarshalAsync(Game, () => _round.StateMachine.SendEvent(new ParamEvent<string>("round_1")));
        }
        
        public void Round_round_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Round round_1");
                ContextMarshaller.Marshal(Game, () => _round.StateMachine.SendEvent(new ParamEvent<string>("round_1")));
            }
            else
            {
                _round.StateMachine.SendEvent(new ParamEvent<string>("round_1"));
            }
        }
        
        public void Round_round_0()
        {
            Log.Info("Sending event Round round_0");
            ContextMarshaller.MarshalAsync(Game, () => _round.StateMachine.SendEvent(new ParamEvent<string>("round_0")));
        }
        
        public void Round_round_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Round round_0");
                ContextMarshaller.Marshal(Game, () => _round.StateMachine.SendEvent(new ParamEvent<string>("round_0")));
            }
            else
            {
                _round.StateMachine.SendEvent(new ParamEvent<string>("round_0"));
            }
        }
        
        /// <summary>
        /// Sends "basket_1" to _basket_10. The same strings basket_0, basket_1 and basket_2 are
        /// also sent to _basket_10basketLightsbasketColor by the methods near the end. Each method
        /// reaches only its own field's machine, so updating both components takes two calls.
        /// </summary>
        public void basket_10_basket_1()
        {
            Log.Info("Sending event basket_10 basket_1");
            ContextMarshaller.MarshalAsync(Game, () => _basket_10.StateMachine.SendEvent(new ParamEvent<string>("basket_1")));
        }
        
        public void basket_10_basket_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event basket_10 basket_1");
                ContextMarshaller.Marshal(Game, () => _basket_10.StateMachine.SendEvent(new ParamEvent<string>("basket_1")));
            }
            else
            {
                _basket_10.StateMachine.SendEvent(new ParamEvent<string>("basket_1"));
            }
        }
        
        public void basket_10_basket_2()
        {
            Log.Info("Sending event basket_10 basket_2");
            ContextMarshaller.MarshalAsync(Game, () => _basket_10.StateMachine.SendEvent(new ParamEvent<string>("basket_2")));
        }
        
        public void basket_10_basket_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event basket_10 basket_2");
                ContextMarshaller.Marshal(Game, () => _basket_10.StateMachine.SendEvent(new ParamEvent<string>("basket_2")));
            }
            else
            {
                _basket_10.StateMachine.SendEvent(new ParamEvent<string>("basket_2"));
            }
        }
        
        public void basket_10_basket_0()
        {
            Log.Info("Sending event basket_10 basket_0");
            ContextMarshaller.MarshalAsync(Game, () => _basket_10.StateMachine.SendEvent(new ParamEvent<string>("basket_0")));
        }
        
        public void basket_10_basket_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event basket_10 basket_0");
                ContextMarshaller.Marshal(Game, () => _basket_10.StateMachine.SendEvent(new ParamEvent<string>("basket_0")));
            }
            else
            {
                _basket_10.StateMachine.SendEvent(new ParamEvent<string>("basket_0"));
            }
        }
        
        /// <summary>
        /// Sends "basketPrizeController_show" to _basket_10basketPrizeController. This is a
        /// different field from _basket_10, so the basket's own state machine is not touched.
        /// </summary>
        public void basket_10basketPrizeController_basketPrizeController_show()
        {
            Log.Info("Sending event basket_10basketPrizeController basketPrizeController_show");
            ContextMarshaller.MarshalAsync(Game, () => _basket_10basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_show")));
        }
        
        public void basket_10basketPrizeController_basketPrizeController_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event basket_10basketPrizeController basketPrizeController_show");
                ContextMarshaller.Marshal(Game, () => _basket_10basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_show")));
            }
            else
            {
                _basket_10basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_show"));
            }
        }
        
        /// <summary>
        /// Sends "basketPrizeController_show_static". It is a separate event from
        /// basketPrizeController_show, and only the string tells the two apart.
        /// </summary>
        public void basket_10basketPrizeController_basketPrizeController_show_static()
        {
            Log.Info("Sending event basket_10basketPrizeController basketPrizeController_show_static");
            ContextMarshaller.MarshalAsync(Game, () => _basket_10basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_show_static")));
        }
        
        public void basket_10basketPrizeController_basketPrizeController_show_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event basket_10basketPrizeController basketPrizeController_show_static");
                ContextMarshaller.Marshal(Game, () => _basket_10basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_show_static")));
            }
            else
            {
                _basket_10basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_show_static"));
            }
        }
        
        /// <summary>
        /// Sends "basketPrizeController_default" to the same prize controller machine as the two
        /// show events.
        /// </summary>
        public void basket_10basketPrizeController_basketPrizeController_default()
        {
            Log.Info("Sending event basket_10basketPrizeController basketPrizeController_default");
            ContextMarshaller.MarshalAsync(Game, () => _basket_10basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_default")));
        }
        
        public void basket_10basketPrizeController_basketPrizeController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event basket_10basketPrizeController basketPrizeController_default");
                ContextMarshaller.Marshal(Game, () => _basket_10basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_default")));
            }
            else
            {
                _basket_10basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_default"));
            }
        }
        
        /// <summary>
        /// Lights events go to _basket_10basketLights: lights_blink, lights_on,
        /// lights_blink_multiply, lights_anim and lights_off. Like buyBtn's events, none of them
        /// carries the component name as a prefix.
        /// </summary>
        public void basket_10basketLights_lights_blink()
        {
            Log.Info("Sending event basket_10basketLights lights_blink");
            ContextMarshaller.MarshalAsync(Game, () => _basket_10basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_blink")));
        }
        
        public void basket_10basketLights_lights_blink_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event basket_10basketLights lights_blink");
                ContextMarshaller.Marshal(Game, () => _basket_10basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_blink")));
            }
            else
            {
                _basket_10basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_blink"));
            }
        }
        
        public void basket_10basketLights_lights_on()
        {
            Log.Info("Sending event basket_10basketLights lights_on");
            ContextMarshaller.MarshalAsync(Game, () => _basket_10basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_on")));
        }
        
        public void basket_10basketLights_lights_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event basket_10basketLights lights_on");
                ContextMarshaller.Marshal(Game, () => _basket_10basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_on")));
            }
            else
            {
                _basket_10basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_on"));
            }
        }
        
        /// <summary>
        /// Sends "lights_blink_multiply". No multiplier value travels with it, because the
        /// ParamEvent's only content is the event name.
        /// </summary>
        public void basket_10basketLights_lights_blink_multiply()
        {
            Log.Info("Sending event basket_10basketLights lights_blink_multiply");
            ContextMarshaller.MarshalAsync(Game, () => _basket_10basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_blink_multiply")));
        }
        
        public void basket_10basketLights_lights_blink_multiply_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event basket_10basketLights lights_blink_multiply");
                ContextMarshaller.Marshal(Game, () => _basket_10basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_blink_multiply")));
            }
            else
            {
                _basket_10basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_blink_multiply"));
            }
        }
        
        public void basket_10basketLights_lights_anim()
        {
            Log.Info("Sending event basket_10basketLights lights_anim");
            ContextMarshaller.MarshalAsync(Game, () => _basket_10basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_anim")));
        }
        
        public void basket_10basketLights_lights_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event basket_10basketLights lights_anim");
                ContextMarshaller.Marshal(Game, () => _basket_10basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_anim")));
            }
            else
            {
                _basket_10basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_anim"));
            }
        }
        
        /// <summary>
        /// Sends "lights_off" unconditionally. If a blink or an animation is running, stopping it
        /// is up to the lights machine.
        /// </summary>
        public void basket_10basketLights_lights_off()
        {
            Log.Info("Sending event basket_10basketLights lights_off");
            ContextMarshaller.MarshalAsync(Game, () => _basket_10basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_off")));
        }
        
        public void basket_10basketLights_lights_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event basket_10basketLights lights_off");
                ContextMarshaller.Marshal(Game, () => _basket_10basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_off")));
            }
            else
            {
                _basket_10basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_off"));
            }
        }
        
        /// <summary>
        /// Sends "basket_2" to _basket_10basketLightsbasketColor. The log line "Sending event
        /// basket_10basketLightsbasketColor basket_2" is what tells it apart from the same payload
        /// sent to _basket_10.
        /// </summary>
        public void basket_10basketLightsbasketColor_basket_2()
        {
            Log.Info("Sending event basket_10basketLightsbasketColor basket_2");
            ContextMarshaller.MarshalAsync(Game, () => _basket_10basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_2")));
        }
        
        public void basket_10basketLightsbasketColor_basket_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event basket_10basketLightsbasketColor basket_2");
                ContextMarshaller.Marshal(Game, () => _basket_10basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_2")));
            }
            else
            {
                _basket_10basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_2"));
            }
        }
        
        public void basket_10basketLightsbasketColor_basket_1()
        {
            Log.Info("Sending event basket_10basketLightsbasketColor basket_1");
            ContextMarshaller.MarshalAsync(Game, () => _basket_10basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_1")));
        }
        
        public void basket_10basketLightsbasketColor_basket_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event basket_10basketLightsbasketColor basket_1");
                ContextMarshaller.Marshal(Game, () => _basket_10basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_1")));
            }
            else
            {
                _basket_10basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_1"));
            }
        }
        
        /// <summary>
        /// Sends "basket_0" to the basket colour machine through MarshalAsync after logging, in the
        /// same way as the basket_1 and basket_2 methods above it.
        /// </summary>
        public void basket_10basketLightsbasketColor_basket_0()
        {
            Log.Info("Sending event basket_10basketLightsbasketColor basket_0");
            ContextMarshaller.MarshalAsync(Game, () => _basket_10basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_0")));
        }
    }

}
