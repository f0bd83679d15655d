/*
 * Turns named requests into events on the state machines of several sector nodes of the dice main
 * page. Each public method sends one fixed string event, wrapped in a ParamEvent<string>, to the
 * StateMachine of one field. Methods come in pairs for each event. The plain form logs the send
 * and hands it to ContextMarshaller.MarshalAsync with Game. The _Sync form either logs and hands
 * it to ContextMarshaller.Marshal, or, when marshal is false, sends it at once on the calling
 * thread without logging. No method returns a value or keeps state of its own, and the targets are
 * all sector fields of the class.
 */
using System;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
    public partial class DiceMainPageViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// Sends prize_flask to the StateMachine of _sector_10sectorPrizeStatesprizeStates. With
        /// marshal true, the default, it logs and routes the send through ContextMarshaller.Marshal
        /// with Game. With false it skips both the log and the marshaller and calls SendEvent
        /// directly, so the event is sent on the calling thread before the method returns.
        /// </summary>
        public void sector_10sectorPrizeStatesprizeStates_prize_flask_Sync(bool marshal = true) { 
            if (marshal) {
                // The log is written on the caller's thread before the send is handed off. It
                // records the request, not that the state machine accepted or handled it.
                Log.Info("Sending event sector_10sectorPrizeStatesprizeStates prize_flask", null); 
                // The lambda captures this and reads _sector_10sectorPrizeStatesprizeStates only
                // when it runs, so whichever node the field holds at that moment gets the event.
                // If the field is null then, the NullReferenceException arises wherever the lambda
                // is run.
                global::Pulse.ContextMarshaller.Marshal(Game, () => _sector_10sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask"))); 
            } else {
                // The direct path neither logs nor involves ContextMarshaller. A null field, or
                // any exception from SendEvent, goes straight back to the caller.
                _sector_10sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask"));
            }
        }

        /// <summary>
        /// Plain form for prize_wheel. It takes no flag, so every call logs and goes through
        /// MarshalAsync, never the direct path.
        /// </summary>
        public void sector_10sectorPrizeStatesprizeStates_prize_wheel() { 
            Log.Info("Sending event sector_10sectorPrizeStatesprizeStates prize_wheel", null); 
            // A new ParamEvent is built inside the lambda each time it runs, so two calls send two
            // separate prize_wheel events rather than sharing one object.
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_10sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_wheel"))); 
        }

        /// <summary>
        /// With the default argument, a call with no arguments takes the logged Marshal path. Pass
        /// false only where calling SendEvent straight from the current thread is intended.
        /// </summary>
        public void sector_10sectorPrizeStatesprizeStates_prize_wheel_Sync(bool marshal = true) { 
            if (marshal) {
                // This log text is the same as in
                // sector_10sectorPrizeStatesprizeStates_prize_wheel, so the log alone cannot tell
                // whether Marshal or MarshalAsync carried the event.
                Log.Info("Sending event sector_10sectorPrizeStatesprizeStates prize_wheel", null); 
                global::Pulse.ContextMarshaller.Marshal(Game, () => _sector_10sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_wheel"))); 
            } else {
                // The event name is a plain string, so the compiler does not check it against the
                // state machine. It has to match the event name defined on that machine.
                _sector_10sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_wheel"));
            }
        }

        /// <summary>
        /// Sends prize_flask_upgrade, an event string separate from prize_flask; neither method
        /// sends the other's event.
        /// </summary>
        public void sector_10sectorPrizeStatesprizeStates_prize_flask_upgrade() { 
            Log.Info("Sending event sector_10sectorPrizeStatesprizeStates prize_flask_upgrade", null); 
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_10sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask_upgrade"))); 
        }

        /// <summary>
        /// Synchronous counterpart of sector_10sectorPrizeStatesprizeStates_prize_flask_upgrade,
        /// with the same target and event string and Marshal in place of MarshalAsync when marshal
        /// is true.
        /// </summary>
        public void sector_10sectorPrizeStatesprizeStates_prize_flask_upgrade_Sync(bool marshal = true) { 
            if (marshal) {
                Log.Info("Sending event sector_10sectorPrizeStatesprizeStates prize_flask_upgrade", null); 
                global::Pulse.ContextMarshaller.Marshal(Game, () => _sector_10sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask_upgrade"))); 
            } else {
                _sector_10sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask_upgrade"));
            }
        }

        /// <summary>
        /// Sends prize_coins to the same _sector_10sectorPrizeStatesprizeStates machine as the
        /// prize_ methods above. What the event changes is decided by that machine, not by this
        /// class.
        /// </summary>
        public void sector_10sectorPrizeStatesprizeStates_prize_coins() { 
            Log.Info("Sending event sector_10sectorPrizeStatesprizeStates prize_coins", null); 
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_10sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins"))); 
        }

        /// <summary>
        /// Example: calling with false skips the log and the marshaller and runs only the direct
        /// SendEvent of prize_coins. Calling with no argument logs "Sending event
        /// sector_10sectorPrizeStatesprizeStates prize_coins" and then goes through Marshal.
        /// </summary>
        public void sector_10sectorPrizeStatesprizeStates_prize_coins_Sync(bool marshal = true) { 
            if (marshal) {
                Log.Info("Sending event sector_10sectorPrizeStatesprizeStates prize_coins", null); 
                global::Pulse.ContextMarshaller.Marshal(Game, () => _sector_10sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins"))); 
            } else {
                _sector_10sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins"));
            }
        }

        /// <summary>
        /// The target changes here to _sector_10sectorColorStates, a different field from the
        /// prize-state ones. It takes three events: sectorColor_2, sectorColor_1 and sectorColor_0.
        /// </summary>
        public void sector_10sectorColorStates_sectorColor_2() { 
            Log.Info("Sending event sector_10sectorColorStates sectorColor_2", null); 
            // The second argument to Log.Info is null in every method here; only the message text
            // is passed.
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_10sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_2"))); 
        }

        /// <summary>
        /// Synchronous sectorColor_2 for _sector_10sectorColorStates. The flag only chooses between
        /// marshalled-and-logged and direct-and-silent; the event sent is the same either way.
        /// </summary>
        public void sector_10sectorColorStates_sectorColor_2_Sync(bool marshal = true) { 
            if (marshal) {
                Log.Info("Sending event sector_10sectorColorStates sectorColor_2", null); 
                global::Pulse.ContextMarshaller.Marshal(Game, () => _sector_10sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_2"))); 
            } else {
                // Nothing here checks the machine's current state first. Whether sectorColor_2 is
                // accepted in that state is left entirely to the state machine.
                _sector_10sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_2"));
            }
        }

        /// <summary>
        /// Sends sectorColor_1. The digit is part of the literal event string and is not computed,
        /// so each color has its own fixed method.
        /// </summary>
        public void sector_10sectorColorStates_sectorColor_1() { 
            Log.Info("Sending event sector_10sectorColorStates sectorColor_1", null); 
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_10sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_1"))); 
        }

        public void sector_10sectorColorStates_sectorColor_1_Sync(bool marshal = true) { 
            if (marshal) {
                Log.Info("Sending event sector_10sectorColorStates sectorColor_1", null); 
                global::Pulse.ContextMarshaller.Marshal(Game, () => _sector_10sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_1"))); 
            } else {
                _sector_10sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_1"));
            }
        }

        /// <summary>
        /// Sends sectorColor_0 to _sector_10sectorColorStates through MarshalAsync. Like every
        /// plain form it returns void, so the caller gets nothing back about the outcome of the
        /// send.
        /// </summary>
        public void sector_10sectorColorStates_sectorColor_0() { 
            Log.Info("Sending event sector_10sectorColorStates sectorColor_0", null); 
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_10sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_0"))); 
        }

        /// <summary>
        /// Direct or marshalled sectorColor_0 for _sector_10sectorColorStates. The same three color
        /// methods appear further down for _sector_13sectorColorStates, with a different target
        /// field.
        /// </summary>
        public void sector_10sectorColorStates_sectorColor_0_Sync(bool marshal = true) { 
            if (marshal) {
                Log.Info("Sending event sector_10sectorColorStates sectorColor_0", null); 
                global::Pulse.ContextMarshaller.Marshal(Game, () => _sector_10sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_0"))); 
            } else {
                _sector_10sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_0"));
            }
        }

        /// <summary>
        /// The following methods target _sector_13 itself. It is a separate field from
        /// _sector_13sectorPrizeStates and _sector_13sectorPrizeStatesprizeStates, so through this
        /// code its events reach only that node's StateMachine.
        /// </summary>
        public void sector_13_sector_win_anim() { 
            Log.Info("Sending event sector_13 sector_win_anim", null); 
            // sector_win_anim is sent to _sector_13 here, and the same string goes to _sector_11
            // in sector_11_sector_win_anim. The field, not the event name, picks which machine
            // receives it.
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim"))); 
        }

        /// <summary>
        /// Synchronous sector_win_anim for _sector_13. With marshal false nothing is logged, so
        /// only the marshalled calls leave a trace in the log.
        /// </summary>
        public void sector_13_sector_win_anim_Sync(bool marshal = true) { 
            if (marshal) {
                Log.Info("Sending event sector_13 sector_win_anim", null); 
                global::Pulse.ContextMarshaller.Marshal(Game, () => _sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim"))); 
            } else {
                _sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim"));
            }
        }

        /// <summary>
        /// Sends sector_change_start. Neither this method nor sector_13_sector_change_end checks
        /// whether the other was called; any order between the two rests with the callers and the
        /// state machine.
        /// </summary>
        public void sector_13_sector_change_start() { 
            Log.Info("Sending event sector_13 sector_change_start", null); 
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start"))); 
        }

        /// <summary>
        /// Marshalled or direct sector_change_start for _sector_13, logged only on the marshalled
        /// path.
        /// </summary>
        public void sector_13_sector_change_start_Sync(bool marshal = true) { 
            if (marshal) {
                Log.Info("Sending event sector_13 sector_change_start", null); 
                global::Pulse.ContextMarshaller.Marshal(Game, () => _sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start"))); 
            } else {
                _sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start"));
            }
        }

        public void sector_13_sector_change_end() { 
            Log.Info("Sending event sector_13 sector_change_end", null); 
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end"))); 
        }

        /// <summary>
        /// Synchronous sector_change_end. Calling it twice sends the event twice, since no state is
        /// kept here to drop duplicates.
        /// </summary>
        public void sector_13_sector_change_end_Sync(bool marshal = true) { 
            if (marshal) {
                Log.Info("Sending event sector_13 sector_change_end", null); 
                global::Pulse.ContextMarshaller.Marshal(Game, () => _sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end"))); 
            } else {
                _sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end"));
            }
        }

        /// <summary>
        /// sector_static goes to _sector_13, while the similarly named sectorPrize_static below
        /// goes to _sector_13sectorPrizeStates. They are different event strings sent to different
        /// machines.
        /// </summary>
        public void sector_13_sector_static() { 
            Log.Info("Sending event sector_13 sector_static", null); 
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_static"))); 
        }

        /// <summary>
        /// Direct or marshalled sector_static for _sector_13. The default true puts it on the same
        /// logged Marshal path as the other _Sync methods.
        /// </summary>
        public void sector_13_sector_static_Sync(bool marshal = true) { 
            if (marshal) {
                Log.Info("Sending event sector_13 sector_static", null); 
                global::Pulse.ContextMarshaller.Marshal(Game, () => _sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_static"))); 
            } else {
                _sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_static"));
            }
        }

        /// <summary>
        /// The target here is _sector_13sectorPrizeStates, which takes six events:
        /// sectorPrize_hide, sectorPrize_empty, sectorPrize_show, sectorPrize_change_start,
        /// sectorPrize_change_end and sectorPrize_static.
        /// </summary>
        public void sector_13sectorPrizeStates_sectorPrize_hide() { 
            Log.Info("Sending event sector_13sectorPrizeStates sectorPrize_hide", null); 
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_13sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide"))); 
        }

        /// <summary>
        /// Synchronous sectorPrize_hide. With false, any exception from SendEvent propagates to the
        /// caller, including one caused by a null _sector_13sectorPrizeStates.
        /// </summary>
        public void sector_13sectorPrizeStates_sectorPrize_hide_Sync(bool marshal = true) { 
            if (marshal) {
                Log.Info("Sending event sector_13sectorPrizeStates sectorPrize_hide", null); 
                global::Pulse.ContextMarshaller.Marshal(Game, () => _sector_13sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide"))); 
            } else {
                _sector_13sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide"));
            }
        }

        /// <summary>
        /// Sends sectorPrize_empty, which is a separate event from sectorPrize_hide; both go to the
        /// same machine.
        /// </summary>
        public void sector_13sectorPrizeStates_sectorPrize_empty() { 
            Log.Info("Sending event sector_13sectorPrizeStates sectorPrize_empty", null); 
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_13sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty"))); 
        }

        public void sector_13sectorPrizeStates_sectorPrize_empty_Sync(bool marshal = true) { 
            if (marshal) {
                Log.Info("Sending event sector_13sectorPrizeStates sectorPrize_empty", null); 
                global::Pulse.ContextMarshaller.Marshal(Game, () => _sector_13sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty"))); 
            } else {
                _sector_13sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty"));
            }
        }

        /// <summary>
        /// Sends sectorPrize_show through MarshalAsync. The log line comes first and is written
        /// even if the send later throws.
        /// </summary>
        public void sector_13sectorPrizeStates_sectorPrize_show() { 
            Log.Info("Sending event sector_13sectorPrizeStates sectorPrize_show", null); 
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_13sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show"))); 
        }

        public void sector_13sectorPrizeStates_sectorPrize_show_Sync(bool marshal = true) { 
            if (marshal) {
                Log.Info("Sending event sector_13sectorPrizeStates sectorPrize_show", null); 
                global::Pulse.ContextMarshaller.Marshal(Game, () => _sector_13sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show"))); 
            } else {
                _sector_13sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show"));
            }
        }

        /// <summary>
        /// sectorPrize_change_start and sectorPrize_change_end mirror sector_change_start and
        /// sector_change_end, but they target _sector_13sectorPrizeStates instead of _sector_13.
        /// </summary>
        public void sector_13sectorPrizeStates_sectorPrize_change_start() { 
            Log.Info("Sending event sector_13sectorPrizeStates sectorPrize_change_start", null); 
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_13sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start"))); 
        }

        public void sector_13sectorPrizeStates_sectorPrize_change_start_Sync(bool marshal = true) { 
            if (marshal) {
                Log.Info("Sending event sector_13sectorPrizeStates sectorPrize_change_start", null); 
                global::Pulse.ContextMarshaller.Marshal(Game, () => _sector_13sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start"))); 
            } else {
                _sector_13sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start"));
            }
        }

        public void sector_13sectorPrizeStates_sectorPrize_change_end() { 
            Log.Info("Sending event sector_13sectorPrizeStates sectorPrize_change_end", null); 
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_13sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_end"))); 
        }

        /// <summary>
        /// Synchronous sectorPrize_change_end. The lambda passed to Marshal holds the same call as
        /// the direct branch, only run through ContextMarshaller with Game.
        /// </summary>
        public void sector_13sectorPrizeStates_sectorPrize_change_end_Sync(bool marshal = true) { 
            if (marshal) {
                Log.Info("Sending event sector_13sectorPrizeStates sectorPrize_change_end", null); 
                global::Pulse.ContextMarshaller.Marshal(Game, () => _sector_13sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_end"))); 
            } else {
                _sector_13sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_end"));
            }
        }

        /// <summary>
        /// Sends sectorPrize_static to _sector_13sectorPrizeStates; it is the last event for that
        /// field here.
        /// </summary>
        public void sector_13sectorPrizeStates_sectorPrize_static() { 
            Log.Info("Sending event sector_13sectorPrizeStates sectorPrize_static", null); 
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_13sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_static"))); 
        }

        public void sector_13sectorPrizeStates_sectorPrize_static_Sync(bool marshal = true) { 
            if (marshal) {
                Log.Info("Sending event sector_13sectorPrizeStates sectorPrize_static", null); 
                global::Pulse.ContextMarshaller.Marshal(Game, () => _sector_13sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_static"))); 
            } else {
                _sector_13sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_static"));
            }
        }

        /// <summary>
        /// The target here is _sector_13sectorPrizeStatesprizeStates, which takes nine events:
        /// prize_dice, prize_cake, prize_cake_upgrade, prize_doubleCharge, prize_dice_upgrade,
        /// prize_flask, prize_wheel, prize_flask_upgrade and prize_coins.
        /// </summary>
        public void sector_13sectorPrizeStatesprizeStates_prize_dice() { 
            Log.Info("Sending event sector_13sectorPrizeStatesprizeStates prize_dice", null); 
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_13sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice"))); 
        }

        /// <summary>
        /// Synchronous prize_dice for _sector_13sectorPrizeStatesprizeStates, with the same branch
        /// structure as every other _Sync method.
        /// </summary>
        public void sector_13sectorPrizeStatesprizeStates_prize_dice_Sync(bool marshal = true) { 
            if (marshal) {
                Log.Info("Sending event sector_13sectorPrizeStatesprizeStates prize_dice", null); 
                global::Pulse.ContextMarshaller.Marshal(Game, () => _sector_13sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice"))); 
            } else {
                _sector_13sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice"));
            }
        }

        /// <summary>
        /// Sends prize_cake. The log message names the field without its leading underscore, as
        /// "sector_13sectorPrizeStatesprizeStates prize_cake", which is the text to search for in
        /// logs.
        /// </summary>
        public void sector_13sectorPrizeStatesprizeStates_prize_cake() { 
            Log.Info("Sending event sector_13sectorPrizeStatesprizeStates prize_cake", null); 
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_13sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake"))); 
        }

        public void sector_13sectorPrizeStatesprizeStates_prize_cake_Sync(bool marshal = true) { 
            if (marshal) {
                Log.Info("Sending event sector_13sectorPrizeStatesprizeStates prize_cake", null); 
                global::Pulse.ContextMarshaller.Marshal(Game, () => _sector_13sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake"))); 
            } else {
                _sector_13sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake"));
            }
        }

        public void sector_13sectorPrizeStatesprizeStates_prize_cake_upgrade() { 
            Log.Info("Sending event sector_13sectorPrizeStatesprizeStates prize_cake_upgrade", null); 
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_13sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade"))); 
        }

        public void sector_13sectorPrizeStatesprizeStates_prize_cake_upgrade_Sync(bool marshal = true) { 
            if (marshal) {
                Log.Info("Sending event sector_13sectorPrizeStatesprizeStates prize_cake_upgrade", null); 
                global::Pulse.ContextMarshaller.Marshal(Game, () => _sector_13sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade"))); 
            } else {
                _sector_13sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade"));
            }
        }

        public void sector_13sectorPrizeStatesprizeStates_prize_doubleCharge() { 
            Log.Info("Sending event sector_13sectorPrizeStatesprizeStates prize_doubleCharge", null); 
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_13sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge"))); 
        }

        public void sector_13sectorPrizeStatesprizeStates_prize_doubleCharge_Sync(bool marshal = true) { 
            if (marshal) {
                Log.Info("Sending event sector_13sectorPrizeStatesprizeStates prize_doubleCharge", null); 
                global::Pulse.ContextMarshaller.Marshal(Game, () => _sector_13sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge"))); 
            } else {
                _sector_13sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge"));
            }
        }

        /// <summary>
        /// prize_dice_upgrade and prize_dice are distinct strings, sent by distinct methods to the
        /// same field.
        /// </summary>
        public void sector_13sectorPrizeStatesprizeStates_prize_dice_upgrade() { 
            Log.Info("Sending event sector_13sectorPrizeStatesprizeStates prize_dice_upgrade", null); 
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_13sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade"))); 
        }

        public void sector_13sectorPrizeStatesprizeStates_prize_dice_upgrade_Sync(bool marshal = true) { 
            if (marshal) {
                Log.Info("Sending event sector_13sectorPrizeStatesprizeStates prize_dice_upgrade", null); 
                global::Pulse.ContextMarshaller.Marshal(Game, () => _sector_13sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade"))); 
            } else {
                _sector_13sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade"));
            }
        }

        /// <summary>
        /// prize_flask, prize_wheel, prize_flask_upgrade and prize_coins are sent here to
        /// _sector_13sectorPrizeStatesprizeStates. The same four names are sent to
        /// _sector_10sectorPrizeStatesprizeStates by the methods near the top.
        /// </summary>
        public void sector_13sectorPrizeStatesprizeStates_prize_flask() { 
            Log.Info("Sending event sector_13sectorPrizeStatesprizeStates prize_flask", null); 
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_13sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask"))); 
        }

        public void sector_13sectorPrizeStatesprizeStates_prize_flask_Sync(bool marshal = true) { 
            if (marshal) {
                Log.Info("Sending event sector_13sectorPrizeStatesprizeStates prize_flask", null); 
                global::Pulse.ContextMarshaller.Marshal(Game, () => _sector_13sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask"))); 
            } else {
                _sector_13sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask"));
            }
        }

        public void sector_13sectorPrizeStatesprizeStates_prize_wheel() { 
            Log.Info("Sending event sector_13sectorPrizeStatesprizeStates prize_wheel", null); 
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_13sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_wheel"))); 
        }

        public void sector_13sectorPrizeStatesprizeStates_prize_wheel_Sync(bool marshal = true) { 
            if (marshal) {
                Log.Info("Sending event sector_13sectorPrizeStatesprizeStates prize_wheel", null); 
                global::Pulse.ContextMarshaller.Marshal(Game, () => _sector_13sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_wheel"))); 
            } else {
                _sector_13sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_wheel"));
            }
        }

        public void sector_13sectorPrizeStatesprizeStates_prize_flask_upgrade() { 
            Log.Info("Sending event sector_13sectorPrizeStatesprizeStates prize_flask_upgrade", null); 
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_13sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask_upgrade"))); 
        }

        public void sector_13sectorPrizeStatesprizeStates_prize_flask_upgrade_Sync(bool marshal = true) { 
            if (marshal) {
                Log.Info("Sending event sector_13sectorPrizeStatesprizeStates prize_flask_upgrade", null); 
                global::Pulse.ContextMarshaller.Marshal(Game, () => _sector_13sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask_upgrade"))); 
            } else {
                _sector_13sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask_upgrade"));
            }
        }

        /// <summary>
        /// Sends prize_coins to _sector_13sectorPrizeStatesprizeStates. The sector_10 method for
        /// the same event name targets a different field, so a caller chooses the sector by
        /// choosing the method.
        /// </summary>
        public void sector_13sectorPrizeStatesprizeStates_prize_coins() { 
            Log.Info("Sending event sector_13sectorPrizeStatesprizeStates prize_coins", null); 
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_13sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins"))); 
        }

        public void sector_13sectorPrizeStatesprizeStates_prize_coins_Sync(bool marshal = true) { 
            if (marshal) {
                Log.Info("Sending event sector_13sectorPrizeStatesprizeStates prize_coins", null); 
                global::Pulse.ContextMarshaller.Marshal(Game, () => _sector_13sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins"))); 
            } else {
                _sector_13sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins"));
            }
        }

        /// <summary>
        /// The target here is _sector_13sectorColorStates, with the same sectorColor_2,
        /// sectorColor_1 and sectorColor_0 events as the sector_10 color methods.
        /// </summary>
        public void sector_13sectorColorStates_sectorColor_2() { 
            Log.Info("Sending event sector_13sectorColorStates sectorColor_2", null); 
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_13sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_2"))); 
        }

        public void sector_13sectorColorStates_sectorColor_2_Sync(bool marshal = true) { 
            if (marshal) {
                Log.Info("Sending event sector_13sectorColorStates sectorColor_2", null); 
                global::Pulse.ContextMarshaller.Marshal(Game, () => _sector_13sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_2"))); 
            } else {
                _sector_13sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_2"));
            }
        }

        public void sector_13sectorColorStates_sectorColor_1() { 
            Log.Info("Sending event sector_13sectorColorStates sectorColor_1", null); 
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_13sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_1"))); 
        }

        public void sector_13sectorColorStates_sectorColor_1_Sync(bool marshal = true) { 
            if (marshal) {
                Log.Info("Sending event sector_13sectorColorStates sectorColor_1", null); 
                global::Pulse.ContextMarshaller.Marshal(Game, () => _sector_13sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_1"))); 
            } else {
                _sector_13sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_1"));
            }
        }

        public void sector_13sectorColorStates_sectorColor_0() { 
            Log.Info("Sending event sector_13sectorColorStates sectorColor_0", null); 
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_13sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_0"))); 
        }

        /// <summary>
        /// Synchronous sectorColor_0 for _sector_13sectorColorStates. Because the default is true,
        /// omitting the argument logs and marshals.
        /// </summary>
        public void sector_13sectorColorStates_sectorColor_0_Sync(bool marshal = true) { 
            if (marshal) {
                Log.Info("Sending event sector_13sectorColorStates sectorColor_0", null); 
                global::Pulse.ContextMarshaller.Marshal(Game, () => _sector_13sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_0"))); 
            } else {
                _sector_13sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_0"));
            }
        }

        /// <summary>
        /// Sends sector_win_anim to _sector_11 through MarshalAsync, logged as "Sending event
        /// sector_11 sector_win_anim".
        /// </summary>
        public void sector_11_sector_win_anim() { 
            Log.Info("Sending event sector_11 sector_win_anim", null); 
            // As in every plain form, _sector_11 is read inside the lambda, so its value when the
            // lambda runs, not when this method is called, decides where the event goes.
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim"))); 
        }
    }
}
