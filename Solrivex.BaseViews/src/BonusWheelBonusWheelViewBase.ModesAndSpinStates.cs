/*
 * Drives a bonus wheel view by sending fixed string events to the state machines of six child
 * components: _modes, _lamps, _spinBtn, _priceStates, _sectorWin and _fakeSectorValue. Most events
 * come in a pair. The plain method logs, then hands the send to ContextMarshaller.MarshalAsync
 * with Game as its first argument. The _Sync method by default logs and goes through
 * ContextMarshaller.Marshal; with marshal set to false it calls SendEvent directly and writes no
 * log. No method here reads a result, checks state or keeps data of its own, so the meaning of
 * each event and any required sequencing rest with the child state machines and the caller.
 */
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.BaseViews
{
    public partial class BonusWheelBonusWheelViewBase : Node
    {
        /// <summary>
        /// Sends "hide" to the _modes state machine via MarshalAsync and returns right after that
        /// call, without awaiting anything or seeing whether the machine acted on the event. The
        /// lambda reads _modes when it runs, not when this method is called, so it uses whatever
        /// the field holds at that moment.
        /// </summary>
        public void Modes_hide()
        {
            // The log line is written before the send is handed to the marshaller, so it records
            // that the event was requested, not that it was handled.
            Log.Info("Sending event Modes hide");
            // A new ParamEvent is built inside the lambda, so each run of the lambda sends its own
            // event object.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        /// <summary>
        /// Same "hide" event as Modes_hide, but by default it goes through
        /// ContextMarshaller.Marshal instead of MarshalAsync.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            // marshal defaults to true, so a call with no argument takes the logged, marshalled
            // branch.
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                // With marshal false, SendEvent runs on the caller's own stack before this method
                // returns, and the send leaves no log line.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        /// <summary>
        /// Sends "show" to the same _modes machine that receives "hide"; what either string does is
        /// decided by that machine's states.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }
        /// <summary>
        /// The _Sync form of "show" has the same two branches as Modes_hide_Sync; only the event
        /// string differs.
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
                // The unmarshalled branch skips both the marshaller and the log.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }
        
        /// <summary>
        /// Sends "win" to _lamps. The same "win" string is also sent to _sectorWin further down,
        /// but each call reaches only the machine named in its own lambda.
        /// </summary>
        public void lamps_win()
        {
            Log.Info("Sending event lamps win");
            ContextMarshaller.MarshalAsync(Game, () => _lamps.StateMachine.SendEvent(new ParamEvent<string>("win")));
        }
        /// <summary>
        /// Pairs with lamps_win; marshal true logs and uses Marshal, false sends directly without a
        /// log entry.
        /// </summary>
        public void lamps_win_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event lamps win");
                ContextMarshaller.Marshal(Game, () => _lamps.StateMachine.SendEvent(new ParamEvent<string>("win")));
            }
            else
            {
                _lamps.StateMachine.SendEvent(new ParamEvent<string>("win"));
            }
        }
        /// <summary>
        /// Sends "spin" to _lamps. _priceStates has its own "spin" event, which a call here never
        /// reaches.
        /// </summary>
        public void lamps_spin()
        {
            Log.Info("Sending event lamps spin");
            ContextMarshaller.MarshalAsync(Game, () => _lamps.StateMachine.SendEvent(new ParamEvent<string>("spin")));
        }
        /// <summary>
        /// Same two-branch pattern for the lamps "spin" event.
        /// </summary>
        public void lamps_spin_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event lamps spin");
                ContextMarshaller.Marshal(Game, () => _lamps.StateMachine.SendEvent(new ParamEvent<string>("spin")));
            }
            else
            {
                _lamps.StateMachine.SendEvent(new ParamEvent<string>("spin"));
            }
        }
        /// <summary>
        /// Sends "dis" to _lamps. spinBtn_dis sends an identical string to a different machine, so
        /// the two are not interchangeable.
        /// </summary>
        public void lamps_dis()
        {
            Log.Info("Sending event lamps dis");
            ContextMarshaller.MarshalAsync(Game, () => _lamps.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        /// <summary>
        /// _Sync form of lamps "dis"; the direct branch is the only path in it that writes no log
        /// line.
        /// </summary>
        public void lamps_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event lamps dis");
                ContextMarshaller.Marshal(Game, () => _lamps.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _lamps.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        /// <summary>
        /// Sends "default" to _lamps through MarshalAsync.
        /// </summary>
        public void lamps_default()
        {
            Log.Info("Sending event lamps default");
            ContextMarshaller.MarshalAsync(Game, () => _lamps.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }
        /// <summary>
        /// _Sync form of lamps "default"; the log text matches the plain method's, so the log does
        /// not show which of the two was called.
        /// </summary>
        public void lamps_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event lamps default");
                ContextMarshaller.Marshal(Game, () => _lamps.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _lamps.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        
        /// <summary>
        /// Sends "dis" to _spinBtn, a different target from lamps_dis even though the event text is
        /// the same.
        /// </summary>
        public void spinBtn_dis()
        {
            Log.Info("Sending event spinBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        /// <summary>
        /// Pairs with spinBtn_dis using the usual marshal switch.
        /// </summary>
        public void spinBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event spinBtn dis");
                ContextMarshaller.Marshal(Game, () => _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        /// <summary>
        /// Sends "up" to _spinBtn through MarshalAsync.
        /// </summary>
        public void spinBtn_up()
        {
            Log.Info("Sending event spinBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        /// <summary>
        /// _Sync form of spinBtn "up".
        /// </summary>
        public void spinBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event spinBtn up");
                ContextMarshaller.Marshal(Game, () => _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        /// <summary>
        /// Sends "click_sound_play" to _spinBtn. The button's sound events share the same state
        /// machine as its "dis" and "up" events.
        /// </summary>
        public void spinBtn_click_sound_play()
        {
            Log.Info("Sending event spinBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        /// <summary>
        /// _Sync form of "click_sound_play".
        /// </summary>
        public void spinBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event spinBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        /// <summary>
        /// Sends "click_sound_default" to _spinBtn, the second of the two sound events defined for
        /// it here.
        /// </summary>
        public void spinBtn_click_sound_default()
        {
            Log.Info("Sending event spinBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        /// <summary>
        /// _Sync form of "click_sound_default".
        /// </summary>
        public void spinBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event spinBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        
        /// <summary>
        /// First of eleven _priceStates events. Several names differ by a single letter: "spin" and
        /// "spins", "free_spin" and "free_spins", "spin_anim" and "spins_anim", "price_to_spin" and
        /// "price_to_spins". Each is a distinct string, so picking the wrong method sends a
        /// different event.
        /// </summary>
        public void PriceStates_spin_to_spins()
        {
            Log.Info("Sending event PriceStates spin_to_spins");
            ContextMarshaller.MarshalAsync(Game, () => _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spin_to_spins")));
        }
        /// <summary>
        /// _Sync form of "spin_to_spins".
        /// </summary>
        public void PriceStates_spin_to_spins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PriceStates spin_to_spins");
                ContextMarshaller.Marshal(Game, () => _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spin_to_spins")));
            }
            else
            {
                _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spin_to_spins"));
            }
        }
        /// <summary>
        /// Sends "price_to_spin", the singular form. It is not the same event as "price_to_spins".
        /// </summary>
        public void PriceStates_price_to_spin()
        {
            Log.Info("Sending event PriceStates price_to_spin");
            ContextMarshaller.MarshalAsync(Game, () => _priceStates.StateMachine.SendEvent(new ParamEvent<string>("price_to_spin")));
        }
        /// <summary>
        /// _Sync form of "price_to_spin".
        /// </summary>
        public void PriceStates_price_to_spin_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PriceStates price_to_spin");
                ContextMarshaller.Marshal(Game, () => _priceStates.StateMachine.SendEvent(new ParamEvent<string>("price_to_spin")));
            }
            else
            {
                _priceStates.StateMachine.SendEvent(new ParamEvent<string>("price_to_spin"));
            }
        }
        /// <summary>
        /// Sends "free_spins", the plural form. It differs from "free_spin" sent by
        /// PriceStates_free_spin.
        /// </summary>
        public void PriceStates_free_spins()
        {
            Log.Info("Sending event PriceStates free_spins");
            ContextMarshaller.MarshalAsync(Game, () => _priceStates.StateMachine.SendEvent(new ParamEvent<string>("free_spins")));
        }
        /// <summary>
        /// _Sync form of "free_spins".
        /// </summary>
        public void PriceStates_free_spins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PriceStates free_spins");
                ContextMarshaller.Marshal(Game, () => _priceStates.StateMachine.SendEvent(new ParamEvent<string>("free_spins")));
            }
            else
            {
                _priceStates.StateMachine.SendEvent(new ParamEvent<string>("free_spins"));
            }
        }
        /// <summary>
        /// Sends "price" to _priceStates through MarshalAsync.
        /// </summary>
        public void PriceStates_price()
        {
            Log.Info("Sending event PriceStates price");
            ContextMarshaller.MarshalAsync(Game, () => _priceStates.StateMachine.SendEvent(new ParamEvent<string>("price")));
        }
        /// <summary>
        /// _Sync form of "price".
        /// </summary>
        public void PriceStates_price_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PriceStates price");
                ContextMarshaller.Marshal(Game, () => _priceStates.StateMachine.SendEvent(new ParamEvent<string>("price")));
            }
            else
            {
                _priceStates.StateMachine.SendEvent(new ParamEvent<string>("price"));
            }
        }
        /// <summary>
        /// Sends "spins_anim", the plural counterpart of "spin_anim".
        /// </summary>
        public void PriceStates_spins_anim()
        {
            Log.Info("Sending event PriceStates spins_anim");
            ContextMarshaller.MarshalAsync(Game, () => _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spins_anim")));
        }
        /// <summary>
        /// _Sync form of "spins_anim".
        /// </summary>
        public void PriceStates_spins_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PriceStates spins_anim");
                ContextMarshaller.Marshal(Game, () => _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spins_anim")));
            }
            else
            {
                _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spins_anim"));
            }
        }
        /// <summary>
        /// Sends "spins_to_new_spins" to _priceStates.
        /// </summary>
        public void PriceStates_spins_to_new_spins()
        {
            Log.Info("Sending event PriceStates spins_to_new_spins");
            ContextMarshaller.MarshalAsync(Game, () => _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spins_to_new_spins")));
        }
        /// <summary>
        /// _Sync form of "spins_to_new_spins".
        /// </summary>
        public void PriceStates_spins_to_new_spins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PriceStates spins_to_new_spins");
                ContextMarshaller.Marshal(Game, () => _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spins_to_new_spins")));
            }
            else
            {
                _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spins_to_new_spins"));
            }
        }
        /// <summary>
        /// Sends "price_to_spins", the plural form of "price_to_spin".
        /// </summary>
        public void PriceStates_price_to_spins()
        {
            Log.Info("Sending event PriceStates price_to_spins");
            ContextMarshaller.MarshalAsync(Game, () => _priceStates.StateMachine.SendEvent(new ParamEvent<string>("price_to_spins")));
        }
        /// <summary>
        /// _Sync form of "price_to_spins".
        /// </summary>
        public void PriceStates_price_to_spins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PriceStates price_to_spins");
                ContextMarshaller.Marshal(Game, () => _priceStates.StateMachine.SendEvent(new ParamEvent<string>("price_to_spins")));
            }
            else
            {
                _priceStates.StateMachine.SendEvent(new ParamEvent<string>("price_to_spins"));
            }
        }
        /// <summary>
        /// Sends "spin_anim", the singular counterpart of "spins_anim".
        /// </summary>
        public void PriceStates_spin_anim()
        {
            Log.Info("Sending event PriceStates spin_anim");
            ContextMarshaller.MarshalAsync(Game, () => _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spin_anim")));
        }
        /// <summary>
        /// _Sync form of "spin_anim".
        /// </summary>
        public void PriceStates_spin_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PriceStates spin_anim");
                ContextMarshaller.Marshal(Game, () => _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spin_anim")));
            }
            else
            {
                _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spin_anim"));
            }
        }
        /// <summary>
        /// Sends "spin" to _priceStates. This is separate from lamps_spin, which targets _lamps.
        /// </summary>
        public void PriceStates_spin()
        {
            Log.Info("Sending event PriceStates spin");
            ContextMarshaller.MarshalAsync(Game, () => _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spin")));
        }
        /// <summary>
        /// _Sync form of the _priceStates "spin" event.
        /// </summary>
        public void PriceStates_spin_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PriceStates spin");
                ContextMarshaller.Marshal(Game, () => _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spin")));
            }
            else
            {
                _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spin"));
            }
        }
        /// <summary>
        /// Sends "spins", the plural counterpart of "spin".
        /// </summary>
        public void PriceStates_spins()
        {
            Log.Info("Sending event PriceStates spins");
            ContextMarshaller.MarshalAsync(Game, () => _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spins")));
        }
        /// <summary>
        /// _Sync form of "spins".
        /// </summary>
        public void PriceStates_spins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PriceStates spins");
                ContextMarshaller.Marshal(Game, () => _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spins")));
            }
            else
            {
                _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spins"));
            }
        }
        /// <summary>
        /// Sends "free_spin", the singular counterpart of "free_spins". It is the last of the
        /// eleven _priceStates events.
        /// </summary>
        public void PriceStates_free_spin()
        {
            Log.Info("Sending event PriceStates free_spin");
            ContextMarshaller.MarshalAsync(Game, () => _priceStates.StateMachine.SendEvent(new ParamEvent<string>("free_spin")));
        }
        /// <summary>
        /// _Sync form of "free_spin".
        /// </summary>
        public void PriceStates_free_spin_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PriceStates free_spin");
                ContextMarshaller.Marshal(Game, () => _priceStates.StateMachine.SendEvent(new ParamEvent<string>("free_spin")));
            }
            else
            {
                _priceStates.StateMachine.SendEvent(new ParamEvent<string>("free_spin"));
            }
        }
        
        /// <summary>
        /// Sends "win" to _sectorWin. It shares the string with lamps_win but targets a different
        /// machine.
        /// </summary>
        public void sectorWin_win()
        {
            Log.Info("Sending event sectorWin win");
            ContextMarshaller.MarshalAsync(Game, () => _sectorWin.StateMachine.SendEvent(new ParamEvent<string>("win")));
        }
        /// <summary>
        /// _Sync form of the sectorWin "win" event.
        /// </summary>
        public void sectorWin_win_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sectorWin win");
                ContextMarshaller.Marshal(Game, () => _sectorWin.StateMachine.SendEvent(new ParamEvent<string>("win")));
            }
            else
            {
                _sectorWin.StateMachine.SendEvent(new ParamEvent<string>("win"));
            }
        }
        /// <summary>
        /// Sends "no_win" to _sectorWin. "win" and "no_win" are the two events this file defines
        /// for that machine.
        /// </summary>
        public void sectorWin_no_win()
        {
            Log.Info("Sending event sectorWin no_win");
            ContextMarshaller.MarshalAsync(Game, () => _sectorWin.StateMachine.SendEvent(new ParamEvent<string>("no_win")));
        }
        /// <summary>
        /// _Sync form of "no_win"; the direct branch again skips the log.
        /// </summary>
        public void sectorWin_no_win_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sectorWin no_win");
                ContextMarshaller.Marshal(Game, () => _sectorWin.StateMachine.SendEvent(new ParamEvent<string>("no_win")));
            }
            else
            {
                _sectorWin.StateMachine.SendEvent(new ParamEvent<string>("no_win"));
            }
        }
        
        /// <summary>
        /// First of the _fakeSectorValue events. Each one sends a "sector_" string with a fixed
        /// number, and the methods appear out of numeric order (12, 10, 11, 13, 14, 15, 9, 8, 7,
        /// 6). Their order in the file has no effect on behaviour.
        /// </summary>
        public void fakeSectorValue_sector_12()
        {
            Log.Info("Sending event fakeSectorValue sector_12");
            ContextMarshaller.MarshalAsync(Game, () => _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_12")));
        }
        /// <summary>
        /// _Sync form of "sector_12".
        /// </summary>
        public void fakeSectorValue_sector_12_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeSectorValue sector_12");
                ContextMarshaller.Marshal(Game, () => _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_12")));
            }
            else
            {
                _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_12"));
            }
        }
        /// <summary>
        /// Sends "sector_10" to _fakeSectorValue through MarshalAsync.
        /// </summary>
        public void fakeSectorValue_sector_10()
        {
            Log.Info("Sending event fakeSectorValue sector_10");
            ContextMarshaller.MarshalAsync(Game, () => _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_10")));
        }
        /// <summary>
        /// _Sync form of "sector_10".
        /// </summary>
        public void fakeSectorValue_sector_10_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeSectorValue sector_10");
                ContextMarshaller.Marshal(Game, () => _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_10")));
            }
            else
            {
                _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_10"));
            }
        }
        /// <summary>
        /// Sends "sector_11" to _fakeSectorValue.
        /// </summary>
        public void fakeSectorValue_sector_11()
        {
            Log.Info("Sending event fakeSectorValue sector_11");
            ContextMarshaller.MarshalAsync(Game, () => _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_11")));
        }
        /// <summary>
        /// _Sync form of "sector_11".
        /// </summary>
        public void fakeSectorValue_sector_11_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeSectorValue sector_11");
                ContextMarshaller.Marshal(Game, () => _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_11")));
            }
            else
            {
                _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_11"));
            }
        }
        /// <summary>
        /// Sends "sector_13" to _fakeSectorValue.
        /// </summary>
        public void fakeSectorValue_sector_13()
        {
            Log.Info("Sending event fakeSectorValue sector_13");
            ContextMarshaller.MarshalAsync(Game, () => _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_13")));
        }
        /// <summary>
        /// _Sync form of "sector_13".
        /// </summary>
        public void fakeSectorValue_sector_13_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeSectorValue sector_13");
                ContextMarshaller.Marshal(Game, () => _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_13")));
            }
            else
            {
                _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_13"));
            }
        }
        /// <summary>
        /// Sends "sector_14" to _fakeSectorValue.
        /// </summary>
        public void fakeSectorValue_sector_14()
        {
            Log.Info("Sending event fakeSectorValue sector_14");
            ContextMarshaller.MarshalAsync(Game, () => _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_14")));
        }
        /// <summary>
        /// _Sync form of "sector_14".
        /// </summary>
        public void fakeSectorValue_sector_14_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeSectorValue sector_14");
                ContextMarshaller.Marshal(Game, () => _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_14")));
            }
            else
            {
                _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_14"));
            }
        }
        /// <summary>
        /// Sends "sector_15", the highest sector number used in this file.
        /// </summary>
        public void fakeSectorValue_sector_15()
        {
            Log.Info("Sending event fakeSectorValue sector_15");
            ContextMarshaller.MarshalAsync(Game, () => _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_15")));
        }
        /// <summary>
        /// _Sync form of "sector_15".
        /// </summary>
        public void fakeSectorValue_sector_15_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeSectorValue sector_15");
                ContextMarshaller.Marshal(Game, () => _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_15")));
            }
            else
            {
                _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_15"));
            }
        }
        /// <summary>
        /// Sends "sector_9" to _fakeSectorValue.
        /// </summary>
        public void fakeSectorValue_sector_9()
        {
            Log.Info("Sending event fakeSectorValue sector_9");
            ContextMarshaller.MarshalAsync(Game, () => _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_9")));
        }
        /// <summary>
        /// _Sync form of "sector_9".
        /// </summary>
        public void fakeSectorValue_sector_9_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeSectorValue sector_9");
                ContextMarshaller.Marshal(Game, () => _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_9")));
            }
            else
            {
                _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_9"));
            }
        }
        /// <summary>
        /// Sends "sector_8" to _fakeSectorValue.
        /// </summary>
        public void fakeSectorValue_sector_8()
        {
            Log.Info("Sending event fakeSectorValue sector_8");
            ContextMarshaller.MarshalAsync(Game, () => _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_8")));
        }
        /// <summary>
        /// _Sync form of "sector_8".
        /// </summary>
        public void fakeSectorValue_sector_8_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeSectorValue sector_8");
                ContextMarshaller.Marshal(Game, () => _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_8")));
            }
            else
            {
                _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_8"));
            }
        }
        /// <summary>
        /// Sends "sector_7" to _fakeSectorValue.
        /// </summary>
        public void fakeSectorValue_sector_7()
        {
            Log.Info("Sending event fakeSectorValue sector_7");
            ContextMarshaller.MarshalAsync(Game, () => _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_7")));
        }
        /// <summary>
        /// _Sync form of "sector_7".
        /// </summary>
        public void fakeSectorValue_sector_7_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeSectorValue sector_7");
                ContextMarshaller.Marshal(Game, () => _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_7")));
            }
            else
            {
                _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_7"));
            }
        }
        /// <summary>
        /// Sends "sector_6", the lowest sector number here, through MarshalAsync like the other
        /// plain methods. Its log line is written before the send is handed over.
        /// </summary>
        public void fakeSectorValue_sector_6()
        {
            Log.Info("Sending event fakeSectorValue sector_6");
            ContextMarshaller.MarshalAsync(Game, () => _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_6")));
        }
    }
}
