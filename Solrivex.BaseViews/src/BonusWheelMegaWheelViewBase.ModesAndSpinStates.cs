/*
 * Forwards named string events to the state machines of the scene nodes held in the fields _modes,
 * _lamps, _spinBtn, _priceStates, _sectorWin and _fakeSectorValue. Most events have a pair of
 * methods. The plain form logs, then passes a lambda to ContextMarshaller.MarshalAsync with Game,
 * and discards whatever that call returns. The _Sync form by default logs and passes the same
 * lambda to ContextMarshaller.Marshal; with marshal set to false it calls SendEvent directly and
 * writes no log. No method returns anything or checks the target's current state, so whether an
 * event changes anything is left to the node's state machine.
 */
using MetroLog;
using Pulse.Scene;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using System;
using Solrivex.Common;
using Pulse.Utils;
#pragma warning disable CS0105


namespace Solrivex.BaseViews
{
    public partial class BonusWheelMegaWheelViewBase : Node
    {
        #region Node modes
        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void Modes_hide()
        {
            // The log line is written on the calling thread before the lambda is handed over, so
            // it records that the event was requested, not that the state machine received it.
            Log.Info("Sending event Modes hide");
            // Whatever MarshalAsync returns is dropped, and the method returns void. The caller
            // therefore has nothing to await and cannot see the outcome of SendEvent through this
            // method.
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // _modes is read when the lambda runs, not when Modes_hide is called, so a
                // different value assigned in between is the one that gets the event. A new
                // ParamEvent<string> is built for each call, and the literal is passed unchecked.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            });
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            // marshal defaults to true, so Modes_hide_Sync() with no argument logs and goes
            // through Marshal. Only an explicit false takes the direct branch below.
            if(marshal)
            {
                // This is the same text Modes_hide logs, so the log alone does not show whether
                // the async or the Sync path sent the event.
                Log.Info("Sending event Modes hide");
                // Unlike Modes_hide, this path uses Marshal rather than MarshalAsync, and it does
                // not discard a returned handle because Marshal's result is not used either way.
                // Any difference in timing lies inside ContextMarshaller.
                ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                });
            }
            else
            {
                // This branch skips both the log and ContextMarshaller, so SendEvent runs on
                // whichever thread called Modes_hide_Sync. Nothing is written to the log for these
                // calls.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void Modes_show()
        {
            // This is the counterpart of Modes_hide. The two differ only in the event string sent
            // to the same _modes state machine.
            Log.Info("Sending event Modes show");
            // This is a fire-and-forget hand-off: the lambda is given to MarshalAsync together
            // with Game, and control returns to the caller straight away.
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // The lambda sends "show" to _modes. This method does not check whether the modes
                // node is already showing, so repeats are passed straight through.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            });
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            // Worked case: Modes_show_Sync() takes marshal = true, logs "Sending event Modes
            // show", then calls Marshal(Game, lambda), and the lambda sends "show" to _modes.
            // Modes_show_Sync(false) sends the same event with no log.
            if(marshal)
            {
                Log.Info("Sending event Modes show");
                // The lambda captures this, and _modes is read inside it only when
                // ContextMarshaller runs it.
                ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
                });
            }
            else
            {
                // This is the unlogged direct send, with the same event and target as the
                // marshalled branch above.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }
        #endregion
        #region Node lamps
        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void lamps_win()
        {
            // The _lamps node takes four events in this region: "win", "spin", "dis" and
            // "default". Each is sent by its own method pair.
            Log.Info("Sending event lamps win");
            // As with every plain variant, only the hand-off to MarshalAsync happens here; the
            // event itself is sent inside the lambda.
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // sectorWin_win sends the same literal "win", but to _sectorWin. Which node reacts
                // depends only on the field the lambda uses.
                _lamps.StateMachine.SendEvent(new ParamEvent<string>("win"));
            });
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void lamps_win_Sync(bool marshal = true)
        {
            // When marshal is true the log and Marshal both run. When it is false neither does,
            // and only the direct SendEvent below executes.
            if(marshal)
            {
                Log.Info("Sending event lamps win");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _lamps.StateMachine.SendEvent(new ParamEvent<string>("win"));
                });
            }
            else
            {
                // This direct send bypasses Game's marshaller and writes no log entry for the
                // "win" event.
                _lamps.StateMachine.SendEvent(new ParamEvent<string>("win"));
            }
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void lamps_spin()
        {
            // The log text is built from the node name and the event name, so it matches the
            // literal sent to _lamps below.
            Log.Info("Sending event lamps spin");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // The method name ends in the same word as the event string it sends, spin. That
                // pattern holds for every method in this region.
                _lamps.StateMachine.SendEvent(new ParamEvent<string>("spin"));
            });
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void lamps_spin_Sync(bool marshal = true)
        {
            // This follows the same marshal switch as the other _Sync methods. The default true
            // keeps a log trail, and false trades it for a direct call.
            if(marshal)
            {
                Log.Info("Sending event lamps spin");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _lamps.StateMachine.SendEvent(new ParamEvent<string>("spin"));
                });
            }
            else
            {
                // The direct call sends "spin" to _lamps on the current thread, with no
                // marshalling and no log.
                _lamps.StateMachine.SendEvent(new ParamEvent<string>("spin"));
            }
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void lamps_dis()
        {
            // This is the "dis" event for the lamps node. spinBtn_dis sends the same word to
            // _spinBtn, which is a separate field.
            Log.Info("Sending event lamps dis");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // No value other than the event name is passed. ParamEvent<string> carries only
                // the string "dis".
                _lamps.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            });
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void lamps_dis_Sync(bool marshal = true)
        {
            // The Sync variant lets a caller choose between Marshal through Game and an immediate,
            // unlogged send.
            if(marshal)
            {
                Log.Info("Sending event lamps dis");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _lamps.StateMachine.SendEvent(new ParamEvent<string>("dis"));
                });
            }
            else
            {
                // This branch sends "dis" directly, and the log line above is skipped.
                _lamps.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void lamps_default()
        {
            // "default" is sent as an ordinary event name like the others. This class gives it no
            // special handling.
            Log.Info("Sending event lamps default");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // This sends "default" to _lamps once MarshalAsync runs the lambda. Because the
                // result of MarshalAsync is not kept, the caller cannot wait for it.
                _lamps.StateMachine.SendEvent(new ParamEvent<string>("default"));
            });
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void lamps_default_Sync(bool marshal = true)
        {
            // marshal = true (the default) routes through Marshal with a log line, and false sends
            // directly without one.
            if(marshal)
            {
                Log.Info("Sending event lamps default");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _lamps.StateMachine.SendEvent(new ParamEvent<string>("default"));
                });
            }
            else
            {
                // This is the unlogged direct send of "default" to _lamps.
                _lamps.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        #endregion
        #region Node spinBtn
        ///<summary>
        ///Type: ButtonNode
        ///</summary>
        public void spinBtn_dis()
        {
            // _spinBtn is a ButtonNode according to the doc comments, yet it is driven the same
            // way as the ScriptNode fields, through StateMachine.SendEvent with a string event.
            Log.Info("Sending event spinBtn dis");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // "dis" goes to the button's state machine, not to _lamps, even though both
                // receive an event with this name.
                _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            });
        }

        ///<summary>
        ///Type: ButtonNode
        ///</summary>
        public void spinBtn_dis_Sync(bool marshal = true)
        {
            // Same switch as the other Sync methods: true logs and marshals through Game, false
            // calls SendEvent inline.
            if(marshal)
            {
                Log.Info("Sending event spinBtn dis");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
                });
            }
            else
            {
                // This direct path writes nothing to the log, so a "dis" sent this way leaves no
                // trace from this class.
                _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        ///<summary>
        ///Type: ButtonNode
        ///</summary>
        public void spinBtn_up()
        {
            // This sends "up" to the button node. No other node in this file receives an event
            // with that name.
            Log.Info("Sending event spinBtn up");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // The lambda runs whenever ContextMarshaller executes it. _spinBtn is read at that
                // time.
                _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            });
        }

        ///<summary>
        ///Type: ButtonNode
        ///</summary>
        public void spinBtn_up_Sync(bool marshal = true)
        {
            // With marshal false the log is skipped as well as the marshalling, not only the
            // marshalling.
            if(marshal)
            {
                Log.Info("Sending event spinBtn up");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
                });
            }
            else
            {
                // This sends "up" to _spinBtn immediately on the calling thread.
                _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        ///<summary>
        ///Type: ButtonNode
        ///</summary>
        public void spinBtn_click_sound_play()
        {
            // click_sound_play and click_sound_default are sent as ordinary state machine events
            // to _spinBtn. This class plays no sound itself.
            Log.Info("Sending event spinBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // The event name contains underscores and is passed exactly as written. The method
                // name repeats it after the node prefix.
                _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            });
        }

        ///<summary>
        ///Type: ButtonNode
        ///</summary>
        public void spinBtn_click_sound_play_Sync(bool marshal = true)
        {
            // A call with no argument uses Marshal and logs. Passing false sends inline with no
            // log.
            if(marshal)
            {
                Log.Info("Sending event spinBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
                });
            }
            else
            {
                // This is the direct send of "click_sound_play", with no log and no marshalling.
                _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        ///<summary>
        ///Type: ButtonNode
        ///</summary>
        public void spinBtn_click_sound_default()
        {
            // This is the pair partner of spinBtn_click_sound_play. The two differ only in the
            // event string sent to _spinBtn.
            Log.Info("Sending event spinBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // A fresh ParamEvent<string> is created on each call, so repeated calls never
                // share an event object.
                _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            });
        }

        ///<summary>
        ///Type: ButtonNode
        ///</summary>
        public void spinBtn_click_sound_default_Sync(bool marshal = true)
        {
            // This follows the same marshal rule as every other _Sync method in this class.
            if(marshal)
            {
                Log.Info("Sending event spinBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
                });
            }
            else
            {
                // This sends "click_sound_default" inline, without the log line the marshalled
                // branch writes.
                _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        #endregion
        #region Node priceStates
        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void PriceStates_spin_to_spins()
        {
            // _priceStates takes the most events in this file: eleven names, each with a plain and
            // a Sync method. Some are transition-style names such as spin_to_spins, others single
            // states such as price.
            Log.Info("Sending event PriceStates spin_to_spins");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // The method does not look at which state _priceStates is in before sending.
                // Whether spin_to_spins applies from the current state is decided by the state
                // machine.
                _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spin_to_spins"));
            });
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void PriceStates_spin_to_spins_Sync(bool marshal = true)
        {
            // The default true logs and marshals. Passing false sends straight to _priceStates.
            if(marshal)
            {
                Log.Info("Sending event PriceStates spin_to_spins");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spin_to_spins"));
                });
            }
            else
            {
                // This sends "spin_to_spins" inline, without the log line.
                _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spin_to_spins"));
            }
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void PriceStates_price_to_spin()
        {
            // price_to_spin and price_to_spins are separate methods with separate literals that
            // differ by one letter. Picking the wrong one sends a different event name.
            Log.Info("Sending event PriceStates price_to_spin");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // The literal is passed to the state machine unchanged. Nothing in this class maps
                // or validates event names.
                _priceStates.StateMachine.SendEvent(new ParamEvent<string>("price_to_spin"));
            });
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void PriceStates_price_to_spin_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event PriceStates price_to_spin");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _priceStates.StateMachine.SendEvent(new ParamEvent<string>("price_to_spin"));
                });
            }
            else
            {
                // This is the direct, unlogged send of "price_to_spin".
                _priceStates.StateMachine.SendEvent(new ParamEvent<string>("price_to_spin"));
            }
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void PriceStates_free_spins()
        {
            // free_spins here and free_spin further down are distinct events, sent by distinct
            // methods to the same _priceStates field.
            Log.Info("Sending event PriceStates free_spins");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // This sends "free_spins" through the lambda once MarshalAsync runs it.
                _priceStates.StateMachine.SendEvent(new ParamEvent<string>("free_spins"));
            });
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void PriceStates_free_spins_Sync(bool marshal = true)
        {
            // This follows the same marshal switch, so only true produces a log entry.
            if(marshal)
            {
                Log.Info("Sending event PriceStates free_spins");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _priceStates.StateMachine.SendEvent(new ParamEvent<string>("free_spins"));
                });
            }
            else
            {
                _priceStates.StateMachine.SendEvent(new ParamEvent<string>("free_spins"));
            }
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void PriceStates_price()
        {
            // This sends the single-word event "price". Paired with the transition events above,
            // it gives callers both direct and transitional names.
            Log.Info("Sending event PriceStates price");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _priceStates.StateMachine.SendEvent(new ParamEvent<string>("price"));
            });
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void PriceStates_price_Sync(bool marshal = true)
        {
            // Worked case: PriceStates_price_Sync(false) skips the log and Marshal and calls
            // _priceStates.StateMachine.SendEvent with "price" at once.
            if(marshal)
            {
                Log.Info("Sending event PriceStates price");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _priceStates.StateMachine.SendEvent(new ParamEvent<string>("price"));
                });
            }
            else
            {
                _priceStates.StateMachine.SendEvent(new ParamEvent<string>("price"));
            }
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void PriceStates_spins_anim()
        {
            // spins_anim and spin_anim, further down, are separate events that differ by one
            // letter, sent to the same node.
            Log.Info("Sending event PriceStates spins_anim");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // This sends "spins_anim" once MarshalAsync runs the lambda.
                _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spins_anim"));
            });
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void PriceStates_spins_anim_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event PriceStates spins_anim");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spins_anim"));
                });
            }
            else
            {
                _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spins_anim"));
            }
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void PriceStates_spins_to_new_spins()
        {
            // This sends the transition-style event spins_to_new_spins to _priceStates, with the
            // same logging and marshalling as the other plain methods.
            Log.Info("Sending event PriceStates spins_to_new_spins");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spins_to_new_spins"));
            });
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void PriceStates_spins_to_new_spins_Sync(bool marshal = true)
        {
            // As elsewhere, false bypasses both the log and ContextMarshaller.
            if(marshal)
            {
                Log.Info("Sending event PriceStates spins_to_new_spins");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spins_to_new_spins"));
                });
            }
            else
            {
                _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spins_to_new_spins"));
            }
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void PriceStates_price_to_spins()
        {
            // price_to_spins is distinct from price_to_spin above. Each method sends exactly the
            // literal in its name.
            Log.Info("Sending event PriceStates price_to_spins");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _priceStates.StateMachine.SendEvent(new ParamEvent<string>("price_to_spins"));
            });
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void PriceStates_price_to_spins_Sync(bool marshal = true)
        {
            if(marshal)
            {
                // This is the same log text as the plain variant, so the log does not show which
                // of the two sent the event.
                Log.Info("Sending event PriceStates price_to_spins");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _priceStates.StateMachine.SendEvent(new ParamEvent<string>("price_to_spins"));
                });
            }
            else
            {
                _priceStates.StateMachine.SendEvent(new ParamEvent<string>("price_to_spins"));
            }
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void PriceStates_spin_anim()
        {
            // This sends "spin_anim". Compare PriceStates_spins_anim, which sends "spins_anim".
            Log.Info("Sending event PriceStates spin_anim");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spin_anim"));
            });
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void PriceStates_spin_anim_Sync(bool marshal = true)
        {
            // This uses the usual Sync switch: log plus Marshal when true, and an inline send when
            // false.
            if(marshal)
            {
                Log.Info("Sending event PriceStates spin_anim");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spin_anim"));
                });
            }
            else
            {
                _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spin_anim"));
            }
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void PriceStates_spin()
        {
            // spin and spins are two events with separate methods, both targeting _priceStates.
            Log.Info("Sending event PriceStates spin");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // This sends "spin" to _priceStates, not to _lamps, which also has a "spin" event
                // sent by lamps_spin.
                _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spin"));
            });
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void PriceStates_spin_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event PriceStates spin");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spin"));
                });
            }
            else
            {
                _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spin"));
            }
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void PriceStates_spins()
        {
            // This sends "spins" through the same fire-and-forget hand-off as the other plain
            // methods.
            Log.Info("Sending event PriceStates spins");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spins"));
            });
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void PriceStates_spins_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event PriceStates spins");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spins"));
                });
            }
            else
            {
                _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spins"));
            }
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void PriceStates_free_spin()
        {
            // free_spin is singular, unlike PriceStates_free_spins. The two literals reach the
            // state machine as different events.
            Log.Info("Sending event PriceStates free_spin");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _priceStates.StateMachine.SendEvent(new ParamEvent<string>("free_spin"));
            });
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void PriceStates_free_spin_Sync(bool marshal = true)
        {
            // The default marshal = true gives a logged, marshalled send; false gives a direct
            // one.
            if(marshal)
            {
                Log.Info("Sending event PriceStates free_spin");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _priceStates.StateMachine.SendEvent(new ParamEvent<string>("free_spin"));
                });
            }
            else
            {
                _priceStates.StateMachine.SendEvent(new ParamEvent<string>("free_spin"));
            }
        }
        #endregion
        #region Node sectorWin
        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void sectorWin_win()
        {
            // _sectorWin receives only two events in this file: "win" and "no_win".
            Log.Info("Sending event sectorWin win");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // This sends "win" to _sectorWin. The lamps node is not touched here even though
                // lamps_win uses the same word.
                _sectorWin.StateMachine.SendEvent(new ParamEvent<string>("win"));
            });
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void sectorWin_win_Sync(bool marshal = true)
        {
            // This follows the same marshal rule as the other Sync methods, and only true writes
            // the log line.
            if(marshal)
            {
                Log.Info("Sending event sectorWin win");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _sectorWin.StateMachine.SendEvent(new ParamEvent<string>("win"));
                });
            }
            else
            {
                _sectorWin.StateMachine.SendEvent(new ParamEvent<string>("win"));
            }
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void sectorWin_no_win()
        {
            // no_win is the other sectorWin event. Calling sectorWin_win and then sectorWin_no_win
            // sends both events, and what the node shows afterwards is up to its state machine.
            Log.Info("Sending event sectorWin no_win");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // The string "no_win" is passed unchanged, and nothing here checks it.
                _sectorWin.StateMachine.SendEvent(new ParamEvent<string>("no_win"));
            });
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void sectorWin_no_win_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sectorWin no_win");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _sectorWin.StateMachine.SendEvent(new ParamEvent<string>("no_win"));
                });
            }
            else
            {
                _sectorWin.StateMachine.SendEvent(new ParamEvent<string>("no_win"));
            }
        }
        #endregion
        #region Node fakeSectorValue
        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void fakeSectorValue_sector_12()
        {
            // Each sector_N event for _fakeSectorValue has its own method. The methods are not in
            // numeric order, and N appears in both the method name and the literal, for example
            // fakeSectorValue_sector_12 sends "sector_12".
            Log.Info("Sending event fakeSectorValue sector_12");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // No number is passed as data: the sector is encoded only in the event string, so
                // choosing a sector means choosing which method to call.
                _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_12"));
            });
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void fakeSectorValue_sector_12_Sync(bool marshal = true)
        {
            // This follows the same marshal switch: true logs and goes through Marshal, false
            // sends inline.
            if(marshal)
            {
                Log.Info("Sending event fakeSectorValue sector_12");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_12"));
                });
            }
            else
            {
                _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_12"));
            }
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void fakeSectorValue_sector_10()
        {
            // This sends sector_10. Like every sector method, it goes to the same _fakeSectorValue
            // state machine.
            Log.Info("Sending event fakeSectorValue sector_10");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_10"));
            });
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void fakeSectorValue_sector_10_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event fakeSectorValue sector_10");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_10"));
                });
            }
            else
            {
                _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_10"));
            }
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void fakeSectorValue_sector_11()
        {
            // This sends sector_11 and follows the same pattern as its neighbours.
            Log.Info("Sending event fakeSectorValue sector_11");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_11"));
            });
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void fakeSectorValue_sector_11_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event fakeSectorValue sector_11");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_11"));
                });
            }
            else
            {
                _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_11"));
            }
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void fakeSectorValue_sector_13()
        {
            // This sends sector_13 and follows the same pattern.
            Log.Info("Sending event fakeSectorValue sector_13");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_13"));
            });
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void fakeSectorValue_sector_13_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event fakeSectorValue sector_13");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_13"));
                });
            }
            else
            {
                _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_13"));
            }
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void fakeSectorValue_sector_14()
        {
            // This sends sector_14 and follows the same pattern.
            Log.Info("Sending event fakeSectorValue sector_14");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_14"));
            });
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void fakeSectorValue_sector_14_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event fakeSectorValue sector_14");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_14"));
                });
            }
            else
            {
                _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_14"));
            }
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void fakeSectorValue_sector_15()
        {
            // This sends sector_15 and follows the same pattern.
            Log.Info("Sending event fakeSectorValue sector_15");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_15"));
            });
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void fakeSectorValue_sector_15_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event fakeSectorValue sector_15");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_15"));
                });
            }
            else
            {
                _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_15"));
            }
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void fakeSectorValue_sector_9()
        {
            // This sends sector_9. The method names have no zero padding, so sector_9 and
            // sector_10 differ in length.
            Log.Info("Sending event fakeSectorValue sector_9");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_9"));
            });
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void fakeSectorValue_sector_9_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event fakeSectorValue sector_9");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_9"));
                });
            }
            else
            {
                _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_9"));
            }
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void fakeSectorValue_sector_8()
        {
            // This sends sector_8 and follows the same pattern.
            Log.Info("Sending event fakeSectorValue sector_8");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_8"));
            });
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void fakeSectorValue_sector_8_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event fakeSectorValue sector_8");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_8"));
                });
            }
            else
            {
                _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_8"));
            }
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void fakeSectorValue_sector_7()
        {
            // This sends sector_7 and follows the same pattern.
            Log.Info("Sending event fakeSectorValue sector_7");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_7"));
            });
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void fakeSectorValue_sector_7_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event fakeSectorValue sector_7");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_7"));
                });
            }
            else
            {
                _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_7"));
            }
        }

        ///<summary>
        ///Type: ScriptNode
        ///</summary>
        public void fakeSectorValue_sector_6()
        {
            // This sends sector_6, and this method has no _Sync counterpart, so the MarshalAsync
            // path is the only way this class sends sector_6.
            Log.Info("Sending event fakeSectorValue sector_6");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // This sends "sector_6" to _fakeSectorValue once ContextMarshaller runs the lambda
                // for Game.
                _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_6"));
            });
        }
        #endregion
    }
}
