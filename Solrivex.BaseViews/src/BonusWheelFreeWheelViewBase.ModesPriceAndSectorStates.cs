/*
 * Forwards named string events to the state machines of six child nodes held in fields: modes,
 * lamps, spin button, price states, sector win and fake sector value. Each event has a
 * fire-and-forget method and a `_Sync` method. The fire-and-forget method logs, then hands a send
 * lambda to `Game.MarshalAsync`. The `_Sync` method either logs and routes the same lambda through
 * `Game.Marshal`, or, when `marshal` is false, sends on the calling thread with no log line. No
 * state is kept here. Only the field's `StateMachine` and the string event name differ between
 * methods, so a typo in a name yields a different event.
 */
using Pulse;
using Pulse.Scene;
using Solrivex.Common;

namespace Solrivex.BaseViews
{
    public partial class BonusWheelFreeWheelViewBase : Node
    {
        /// <summary>
        /// Queues the "hide" event for the modes node's state machine and returns without sending
        /// it itself. When the send actually runs is up to `Game.MarshalAsync`, not to this method.
        /// </summary>
        public void Modes_hide()
        {
            // The log line is written at call time, before the queued send has run, so it records
            // the request rather than the state change.
            Log.Info("Sending event Modes hide");
            // The lambda reads `_modes` when it executes, not when it is queued. If the field is
            // reassigned in between, the new node receives the event. A null field or state
            // machine then throws inside the marshalled call, not in the caller.
            Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
        }

        /// <summary>
        /// With the default `marshal = true`, the send is routed through `Game.Marshal` instead of
        /// `Game.MarshalAsync`. With false, it skips marshalling entirely. Every `_Sync` method
        /// below follows this same two-branch shape.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes hide");
                Game.Marshal(() => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
            }
            else
            {
                // The direct branch writes no log line and calls the state machine on whatever
                // thread called this method. Any exception from `SendEvent` surfaces straight to
                // the caller. For example, `Modes_hide_Sync(false)` sends "hide" immediately and
                // silently.
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Counterpart of `Modes_hide`; the only difference is the event string "show". The code
        /// does not stop a caller from queueing both, so the final modes state depends on the order
        /// in which the sends run.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
        }

        /// <summary>
        /// Same branching as `Modes_hide_Sync`, with the event "show". A caller that already runs
        /// where the state machine may be touched directly can pass false to avoid a marshalling
        /// round trip.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes show");
                Game.Marshal(() => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Queues "win" for the lamps node. The sector win node also accepts a "win" event, but
        /// through its own field and state machine, so the two do not affect each other.
        /// </summary>
        public void lamps_win()
        {
            Log.Info("Sending event lamps win");
            Game.MarshalAsync(() => _lamps.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("win")));
        }

        /// <summary>
        /// Example: `lamps_win_Sync()` logs "Sending event lamps win" and passes the send to
        /// `Game.Marshal`. `lamps_win_Sync(false)` calls `_lamps.StateMachine.SendEvent` at once
        /// and logs nothing.
        /// </summary>
        public void lamps_win_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event lamps win");
                Game.Marshal(() => _lamps.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("win")));
            }
            else
            {
                // Each call builds a new `ParamEvent<string>` whose parameter is the literal event
                // name; nothing is reused between calls.
                _lamps.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("win"));
            }
        }

        /// <summary>
        /// Queues "spin" for the lamps node. It differs from `PriceStates_spin` only in the target
        /// field, so picking the wrong method sends the same name to another machine.
        /// </summary>
        public void lamps_spin()
        {
            Log.Info("Sending event lamps spin");
            Game.MarshalAsync(() => _lamps.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spin")));
        }

        /// <summary>
        /// If `lamps_spin()` was queued earlier, a later `lamps_spin_Sync(false)` sends immediately
        /// and may reach the state machine before the queued send does.
        /// </summary>
        public void lamps_spin_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event lamps spin");
                Game.Marshal(() => _lamps.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spin")));
            }
            else
            {
                _lamps.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spin"));
            }
        }

        /// <summary>
        /// Queues "dis" for the lamps node. The spin button accepts an event with the same name
        /// through `spinBtn_dis`.
        /// </summary>
        public void lamps_dis()
        {
            Log.Info("Sending event lamps dis");
            Game.MarshalAsync(() => _lamps.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
        }

        /// <summary>
        /// Same two-branch send of "dis" to the lamps node; only the `true` branch logs.
        /// </summary>
        public void lamps_dis_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event lamps dis");
                Game.Marshal(() => _lamps.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
            }
            else
            {
                _lamps.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Queues the "default" event for the lamps node.
        /// </summary>
        public void lamps_default()
        {
            Log.Info("Sending event lamps default");
            Game.MarshalAsync(() => _lamps.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
        }

        /// <summary>
        /// Synchronous or direct variant of `lamps_default`; the event string is identical in all
        /// three paths.
        /// </summary>
        public void lamps_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event lamps default");
                Game.Marshal(() => _lamps.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
            }
            else
            {
                _lamps.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// Queues "dis" for the spin button node. The string matches the lamps event, but the
        /// target is `_spinBtn`, so the lamps are untouched.
        /// </summary>
        public void spinBtn_dis()
        {
            Log.Info("Sending event spinBtn dis");
            Game.MarshalAsync(() => _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
        }

        /// <summary>
        /// With `marshal` false, "dis" goes straight to the spin button's state machine on the
        /// calling thread, unlogged.
        /// </summary>
        public void spinBtn_dis_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event spinBtn dis");
                Game.Marshal(() => _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
            }
            else
            {
                _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Queues "up" for the spin button node.
        /// </summary>
        public void spinBtn_up()
        {
            Log.Info("Sending event spinBtn up");
            Game.MarshalAsync(() => _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
        }

        /// <summary>
        /// Marshalled or direct send of "up" to the spin button, chosen by the flag; only the
        /// marshalled path logs.
        /// </summary>
        public void spinBtn_up_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event spinBtn up");
                Game.Marshal(() => _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
            }
            else
            {
                _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Queues "click_sound_play" on the spin button's state machine. It shares that machine
        /// with the "up" and "dis" events above.
        /// </summary>
        public void spinBtn_click_sound_play()
        {
            Log.Info("Sending event spinBtn click_sound_play");
            Game.MarshalAsync(() => _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// Same pattern for "click_sound_play". The name must match the state machine's event
        /// string exactly, underscores included.
        /// </summary>
        public void spinBtn_click_sound_play_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event spinBtn click_sound_play");
                Game.Marshal(() => _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Queues "click_sound_default" on the spin button's state machine.
        /// </summary>
        public void spinBtn_click_sound_default()
        {
            Log.Info("Sending event spinBtn click_sound_default");
            Game.MarshalAsync(() => _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }

        /// <summary>
        /// Marshalled or direct send of "click_sound_default"; the direct path neither logs nor
        /// goes through `Game`.
        /// </summary>
        public void spinBtn_click_sound_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event spinBtn click_sound_default");
                Game.Marshal(() => _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Starts the price-states group of events, all sent to `_priceStates`. Several names
        /// differ by a single letter ("spin" vs "spins", "spin_anim" vs "spins_anim"), so calling
        /// the wrong method is easy and nothing here checks it.
        /// </summary>
        public void PriceStates_spin_to_spins()
        {
            Log.Info("Sending event PriceStates spin_to_spins");
            Game.MarshalAsync(() => _priceStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spin_to_spins")));
        }

        /// <summary>
        /// Sync variant for "spin_to_spins". When true, it logs before calling `Game.Marshal`.
        /// </summary>
        public void PriceStates_spin_to_spins_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event PriceStates spin_to_spins");
                Game.Marshal(() => _priceStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spin_to_spins")));
            }
            else
            {
                _priceStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spin_to_spins"));
            }
        }

        /// <summary>
        /// Queues "price_to_spin" for the price states node. The distinct event "price_to_spins" is
        /// sent by `PriceStates_price_to_spins`.
        /// </summary>
        public void PriceStates_price_to_spin()
        {
            Log.Info("Sending event PriceStates price_to_spin");
            Game.MarshalAsync(() => _priceStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("price_to_spin")));
        }

        /// <summary>
        /// Marshalled or direct send of "price_to_spin".
        /// </summary>
        public void PriceStates_price_to_spin_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event PriceStates price_to_spin");
                Game.Marshal(() => _priceStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("price_to_spin")));
            }
            else
            {
                _priceStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("price_to_spin"));
            }
        }

        /// <summary>
        /// Queues "free_spins" for the price states node. "free_spin", without the trailing s, is a
        /// separate event sent by `PriceStates_free_spin`.
        /// </summary>
        public void PriceStates_free_spins()
        {
            Log.Info("Sending event PriceStates free_spins");
            Game.MarshalAsync(() => _priceStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("free_spins")));
        }

        /// <summary>
        /// Same two-branch send for "free_spins".
        /// </summary>
        public void PriceStates_free_spins_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event PriceStates free_spins");
                Game.Marshal(() => _priceStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("free_spins")));
            }
            else
            {
                _priceStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("free_spins"));
            }
        }

        /// <summary>
        /// Queues the plain "price" event for the price states node.
        /// </summary>
        public void PriceStates_price()
        {
            Log.Info("Sending event PriceStates price");
            Game.MarshalAsync(() => _priceStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("price")));
        }

        /// <summary>
        /// Marshalled or direct send of "price"; only the marshalled branch writes the log line.
        /// </summary>
        public void PriceStates_price_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event PriceStates price");
                Game.Marshal(() => _priceStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("price")));
            }
            else
            {
                _priceStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("price"));
            }
        }

        /// <summary>
        /// Queues "spins_anim" for the price states node; `PriceStates_spin_anim` sends the
        /// singular form.
        /// </summary>
        public void PriceStates_spins_anim()
        {
            Log.Info("Sending event PriceStates spins_anim");
            Game.MarshalAsync(() => _priceStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spins_anim")));
        }

        /// <summary>
        /// Marshalled or direct send of "spins_anim".
        /// </summary>
        public void PriceStates_spins_anim_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event PriceStates spins_anim");
                Game.Marshal(() => _priceStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spins_anim")));
            }
            else
            {
                _priceStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spins_anim"));
            }
        }

        /// <summary>
        /// Queues "spins_to_new_spins" for the price states node.
        /// </summary>
        public void PriceStates_spins_to_new_spins()
        {
            Log.Info("Sending event PriceStates spins_to_new_spins");
            Game.MarshalAsync(() => _priceStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spins_to_new_spins")));
        }

        /// <summary>
        /// Marshalled or direct send of "spins_to_new_spins".
        /// </summary>
        public void PriceStates_spins_to_new_spins_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event PriceStates spins_to_new_spins");
                Game.Marshal(() => _priceStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spins_to_new_spins")));
            }
            else
            {
                _priceStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spins_to_new_spins"));
            }
        }

        /// <summary>
        /// Queues "price_to_spins", the plural counterpart of "price_to_spin".
        /// </summary>
        public void PriceStates_price_to_spins()
        {
            Log.Info("Sending event PriceStates price_to_spins");
            Game.MarshalAsync(() => _priceStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("price_to_spins")));
        }

        /// <summary>
        /// Marshalled or direct send of "price_to_spins".
        /// </summary>
        public void PriceStates_price_to_spins_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event PriceStates price_to_spins");
                Game.Marshal(() => _priceStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("price_to_spins")));
            }
            else
            {
                _priceStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("price_to_spins"));
            }
        }

        /// <summary>
        /// Queues "spin_anim" for the price states node.
        /// </summary>
        public void PriceStates_spin_anim()
        {
            Log.Info("Sending event PriceStates spin_anim");
            Game.MarshalAsync(() => _priceStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spin_anim")));
        }

        /// <summary>
        /// Marshalled or direct send of "spin_anim".
        /// </summary>
        public void PriceStates_spin_anim_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event PriceStates spin_anim");
                Game.Marshal(() => _priceStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spin_anim")));
            }
            else
            {
                _priceStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spin_anim"));
            }
        }

        /// <summary>
        /// Queues the plain "spin" event for the price states node. The lamps node has its own
        /// "spin" event through `lamps_spin`.
        /// </summary>
        public void PriceStates_spin()
        {
            Log.Info("Sending event PriceStates spin");
            Game.MarshalAsync(() => _priceStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spin")));
        }

        /// <summary>
        /// Marshalled or direct send of "spin" to the price states node.
        /// </summary>
        public void PriceStates_spin_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event PriceStates spin");
                Game.Marshal(() => _priceStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spin")));
            }
            else
            {
                _priceStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spin"));
            }
        }

        /// <summary>
        /// Queues "spins" for the price states node.
        /// </summary>
        public void PriceStates_spins()
        {
            Log.Info("Sending event PriceStates spins");
            Game.MarshalAsync(() => _priceStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spins")));
        }

        /// <summary>
        /// Marshalled or direct send of "spins".
        /// </summary>
        public void PriceStates_spins_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event PriceStates spins");
                Game.Marshal(() => _priceStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spins")));
            }
            else
            {
                _priceStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spins"));
            }
        }

        /// <summary>
        /// Queues "free_spin" for the price states node.
        /// </summary>
        public void PriceStates_free_spin()
        {
            Log.Info("Sending event PriceStates free_spin");
            Game.MarshalAsync(() => _priceStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("free_spin")));
        }

        /// <summary>
        /// Marshalled or direct send of "free_spin"; the last price-states event in this group.
        /// </summary>
        public void PriceStates_free_spin_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event PriceStates free_spin");
                Game.Marshal(() => _priceStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("free_spin")));
            }
            else
            {
                _priceStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("free_spin"));
            }
        }

        /// <summary>
        /// Queues "win" for the sector win node's state machine, independent of the lamps' "win".
        /// </summary>
        public void sectorWin_win()
        {
            Log.Info("Sending event sectorWin win");
            Game.MarshalAsync(() => _sectorWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("win")));
        }

        /// <summary>
        /// Marshalled or direct send of "win" to `_sectorWin`.
        /// </summary>
        public void sectorWin_win_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sectorWin win");
                Game.Marshal(() => _sectorWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("win")));
            }
            else
            {
                _sectorWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("win"));
            }
        }

        /// <summary>
        /// Queues "no_win" for the sector win node. Whether a following "win" undoes it is decided
        /// by that state machine, not here.
        /// </summary>
        public void sectorWin_no_win()
        {
            Log.Info("Sending event sectorWin no_win");
            Game.MarshalAsync(() => _sectorWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("no_win")));
        }

        /// <summary>
        /// Marshalled or direct send of "no_win".
        /// </summary>
        public void sectorWin_no_win_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sectorWin no_win");
                Game.Marshal(() => _sectorWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("no_win")));
            }
            else
            {
                _sectorWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("no_win"));
            }
        }

        /// <summary>
        /// Starts the fake sector value events. Each sends a literal "sector_N" string to
        /// `_fakeSectorValue`, and the number is part of the name, not a parameter. The methods are
        /// not in numeric order, so search by name rather than by position.
        /// </summary>
        public void fakeSectorValue_sector_12()
        {
            Log.Info("Sending event fakeSectorValue sector_12");
            Game.MarshalAsync(() => _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_12")));
        }

        /// <summary>
        /// Marshalled or direct send of "sector_12".
        /// </summary>
        public void fakeSectorValue_sector_12_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event fakeSectorValue sector_12");
                Game.Marshal(() => _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_12")));
            }
            else
            {
                _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_12"));
            }
        }

        /// <summary>
        /// Queues "sector_10" for the fake sector value node.
        /// </summary>
        public void fakeSectorValue_sector_10()
        {
            Log.Info("Sending event fakeSectorValue sector_10");
            Game.MarshalAsync(() => _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_10")));
        }

        /// <summary>
        /// Marshalled or direct send of "sector_10".
        /// </summary>
        public void fakeSectorValue_sector_10_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event fakeSectorValue sector_10");
                Game.Marshal(() => _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_10")));
            }
            else
            {
                _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_10"));
            }
        }

        /// <summary>
        /// Queues "sector_11" for the fake sector value node.
        /// </summary>
        public void fakeSectorValue_sector_11()
        {
            Log.Info("Sending event fakeSectorValue sector_11");
            Game.MarshalAsync(() => _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_11")));
        }

        /// <summary>
        /// Marshalled or direct send of "sector_11".
        /// </summary>
        public void fakeSectorValue_sector_11_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event fakeSectorValue sector_11");
                Game.Marshal(() => _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_11")));
            }
            else
            {
                _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_11"));
            }
        }

        /// <summary>
        /// Queues "sector_13" for the fake sector value node.
        /// </summary>
        public void fakeSectorValue_sector_13()
        {
            Log.Info("Sending event fakeSectorValue sector_13");
            Game.MarshalAsync(() => _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_13")));
        }

        /// <summary>
        /// Marshalled or direct send of "sector_13".
        /// </summary>
        public void fakeSectorValue_sector_13_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event fakeSectorValue sector_13");
                Game.Marshal(() => _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_13")));
            }
            else
            {
                _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_13"));
            }
        }

        /// <summary>
        /// Queues "sector_14" for the fake sector value node.
        /// </summary>
        public void fakeSectorValue_sector_14()
        {
            Log.Info("Sending event fakeSectorValue sector_14");
            Game.MarshalAsync(() => _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_14")));
        }

        /// <summary>
        /// Marshalled or direct send of "sector_14".
        /// </summary>
        public void fakeSectorValue_sector_14_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event fakeSectorValue sector_14");
                Game.Marshal(() => _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_14")));
            }
            else
            {
                _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_14"));
            }
        }

        /// <summary>
        /// Queues "sector_15" for the fake sector value node.
        /// </summary>
        public void fakeSectorValue_sector_15()
        {
            Log.Info("Sending event fakeSectorValue sector_15");
            Game.MarshalAsync(() => _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_15")));
        }

        /// <summary>
        /// Marshalled or direct send of "sector_15".
        /// </summary>
        public void fakeSectorValue_sector_15_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event fakeSectorValue sector_15");
                Game.Marshal(() => _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_15")));
            }
            else
            {
                _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_15"));
            }
        }

        /// <summary>
        /// Queues "sector_9" for the fake sector value node.
        /// </summary>
        public void fakeSectorValue_sector_9()
        {
            Log.Info("Sending event fakeSectorValue sector_9");
            Game.MarshalAsync(() => _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_9")));
        }

        /// <summary>
        /// Marshalled or direct send of "sector_9".
        /// </summary>
        public void fakeSectorValue_sector_9_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event fakeSectorValue sector_9");
                Game.Marshal(() => _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_9")));
            }
            else
            {
                _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_9"));
            }
        }

        /// <summary>
        /// Queues "sector_8" for the fake sector value node.
        /// </summary>
        public void fakeSectorValue_sector_8()
        {
            Log.Info("Sending event fakeSectorValue sector_8");
            Game.MarshalAsync(() => _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_8")));
        }

        /// <summary>
        /// Marshalled or direct send of "sector_8".
        /// </summary>
        public void fakeSectorValue_sector_8_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event fakeSectorValue sector_8");
                Game.Marshal(() => _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_8")));
            }
            else
            {
                _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_8"));
            }
        }

        /// <summary>
        /// Queues "sector_7" for the fake sector value node.
        /// </summary>
        public void fakeSectorValue_sector_7()
        {
            Log.Info("Sending event fakeSectorValue sector_7");
            Game.MarshalAsync(() => _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_7")));
        }

        /// <summary>
        /// Marshalled or direct send of "sector_7".
        /// </summary>
        public void fakeSectorValue_sector_7_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event fakeSectorValue sector_7");
                Game.Marshal(() => _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_7")));
            }
            else
            {
                _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_7"));
            }
        }

        /// <summary>
        /// Queues "sector_6" for the fake sector value node. Like the other queued sends, it
        /// returns before the event reaches the state machine.
        /// </summary>
        public void fakeSectorValue_sector_6()
        {
            Log.Info("Sending event fakeSectorValue sector_6");
            Game.MarshalAsync(() => _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_6")));
        }
    }
}
