/*
 * Sends fixed, named string events to the state machines held by seven sector fields, with one
 * fixed event per method. Most events have two forms. The plain method logs the event and hands
 * the send to ContextMarshaller.MarshalAsync with Game. The matching _Sync method uses its marshal
 * flag to choose between ContextMarshaller.Marshal and calling SendEvent directly on the calling
 * thread. Each send builds a new ParamEvent<string> holding a literal event name, and only that
 * literal and the target field change from one method to the next.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;
namespace Solrivex.FeaturePlugins.Dice.BaseViews {
    public partial class DiceMainPageViewBase : Node {

        /// <summary>
        /// Starts the prize_wheel send for the _sector_8sectorPrizeStatesprizeStates machine
        /// through ContextMarshaller.MarshalAsync, with Game as the first argument. This method
        /// returns void, so whatever MarshalAsync returns is dropped. The caller gets nothing to
        /// await and no way to see a failure in the send.
        /// </summary>
        public void sector_8sectorPrizeStatesprizeStates_prize_wheel() {
            // The log entry is written when the method is called, before the queued lambda runs.
            // An entry in the log therefore shows that the event was requested, not that the state
            // machine accepted it.
            Log.Info("Sending event sector_8sectorPrizeStatesprizeStates prize_wheel");
            // The lambda reads the field and builds the ParamEvent only when it runs, not when it
            // is queued. If the field is reassigned in the meantime, the machine assigned at run
            // time receives the event.
            ContextMarshaller.MarshalAsync(Game, () => _sector_8sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_wheel")));
        }

        /// <summary>
        /// _Sync form of the prize_wheel send, with marshal defaulting to true. A call with no
        /// argument logs and then goes through ContextMarshaller.Marshal. A call with false skips
        /// both the log and the marshaller.
        /// </summary>
        public void sector_8sectorPrizeStatesprizeStates_prize_wheel_Sync(bool marshal = true) {
            // Only the true branch logs. Every _Sync method below uses this same split, so a
            // direct call never leaves a "Sending event" line.
            if (marshal) 
            {
                Log.Info("Sending event sector_8sectorPrizeStatesprizeStates prize_wheel");
                // Marshal is used here, where the plain method uses MarshalAsync. This choice of
                // call is the only thing that separates the marshalled _Sync path from the plain
                // method.
                ContextMarshaller.Marshal(Game, () => _sector_8sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_wheel")));
            } else {
                // Nothing on this branch changes thread or context, so SendEvent runs on whichever
                // thread called this method. For example, prize_wheel_Sync(false) sends
                // "prize_wheel" at once and writes no log.
                _sector_8sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_wheel"));
            }
        }

        /// <summary>
        /// Queues prize_flask_upgrade for the same machine that receives prize_wheel above. The two
        /// methods differ only in the string literal inside the new ParamEvent.
        /// </summary>
        public void sector_8sectorPrizeStatesprizeStates_prize_flask_upgrade() {
            Log.Info("Sending event sector_8sectorPrizeStatesprizeStates prize_flask_upgrade");
            ContextMarshaller.MarshalAsync(Game, () => _sector_8sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask_upgrade")));
        }

        /// <summary>
        /// With marshal true this logs and goes through Marshal; with false it sends
        /// prize_flask_upgrade directly with no log.
        /// </summary>
        public void sector_8sectorPrizeStatesprizeStates_prize_flask_upgrade_Sync(bool marshal = true) {
            if (marshal) 
            {
                Log.Info("Sending event sector_8sectorPrizeStatesprizeStates prize_flask_upgrade");
                ContextMarshaller.Marshal(Game, () => _sector_8sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask_upgrade")));
            } else {
                _sector_8sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask_upgrade"));
            }
        }

        /// <summary>
        /// Queues the prize_coins event for _sector_8sectorPrizeStatesprizeStates through
        /// MarshalAsync. As in the other plain methods, nothing from the send comes back to the
        /// caller.
        /// </summary>
        public void sector_8sectorPrizeStatesprizeStates_prize_coins() {
            Log.Info("Sending event sector_8sectorPrizeStatesprizeStates prize_coins");
            ContextMarshaller.MarshalAsync(Game, () => _sector_8sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins")));
        }

        /// <summary>
        /// _Sync form of prize_coins: the default true marshals and logs, and false sends straight
        /// away without logging.
        /// </summary>
        public void sector_8sectorPrizeStatesprizeStates_prize_coins_Sync(bool marshal = true) {
            if (marshal) 
            {
                Log.Info("Sending event sector_8sectorPrizeStatesprizeStates prize_coins");
                ContextMarshaller.Marshal(Game, () => _sector_8sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins")));
            } else {
                _sector_8sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins"));
            }
        }

        /// <summary>
        /// Queues sectorColor_2 for _sector_8sectorColorStates. The three colour methods that
        /// follow, for 2, 1 and 0, all target this one machine and differ only in the final digit
        /// of the literal.
        /// </summary>
        public void sector_8sectorColorStates_sectorColor_2() {
            Log.Info("Sending event sector_8sectorColorStates sectorColor_2");
            ContextMarshaller.MarshalAsync(Game, () => _sector_8sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_2")));
        }

        /// <summary>
        /// _Sync form of sectorColor_2. The marshal flag decides between the logged Marshal path
        /// and a direct, unlogged SendEvent.
        /// </summary>
        public void sector_8sectorColorStates_sectorColor_2_Sync(bool marshal = true) {
            if (marshal) 
            {
                Log.Info("Sending event sector_8sectorColorStates sectorColor_2");
                ContextMarshaller.Marshal(Game, () => _sector_8sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_2")));
            } else {
                _sector_8sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_2"));
            }
        }

        /// <summary>
        /// Queues sectorColor_1 for the same colour machine through MarshalAsync.
        /// </summary>
        public void sector_8sectorColorStates_sectorColor_1() {
            Log.Info("Sending event sector_8sectorColorStates sectorColor_1");
            ContextMarshaller.MarshalAsync(Game, () => _sector_8sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_1")));
        }

        /// <summary>
        /// _Sync form of sectorColor_1, with the same true/false split as the other _Sync methods.
        /// </summary>
        public void sector_8sectorColorStates_sectorColor_1_Sync(bool marshal = true) {
            if (marshal) 
            {
                Log.Info("Sending event sector_8sectorColorStates sectorColor_1");
                ContextMarshaller.Marshal(Game, () => _sector_8sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_1")));
            } else {
                _sector_8sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_1"));
            }
        }

        /// <summary>
        /// Queues sectorColor_0 for _sector_8sectorColorStates through MarshalAsync.
        /// </summary>
        public void sector_8sectorColorStates_sectorColor_0() {
            Log.Info("Sending event sector_8sectorColorStates sectorColor_0");
            ContextMarshaller.MarshalAsync(Game, () => _sector_8sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_0")));
        }

        /// <summary>
        /// _Sync form of sectorColor_0. Passing false sends "sectorColor_0" directly on the calling
        /// thread.
        /// </summary>
        public void sector_8sectorColorStates_sectorColor_0_Sync(bool marshal = true) {
            if (marshal) 
            {
                Log.Info("Sending event sector_8sectorColorStates sectorColor_0");
                ContextMarshaller.Marshal(Game, () => _sector_8sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_0")));
            } else {
                _sector_8sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_0"));
            }
        }

        /// <summary>
        /// Queues sector_win_anim for _sector_15 itself. This method sends only to that field, so
        /// the _sector_15sectorPrizeStates and _sector_15sectorColorStates machines do not receive
        /// the event from here.
        /// </summary>
        public void sector_15_sector_win_anim() {
            Log.Info("Sending event sector_15 sector_win_anim");
            ContextMarshaller.MarshalAsync(Game, () => _sector_15.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim")));
        }

        /// <summary>
        /// _Sync form of sector_win_anim for _sector_15. The default path logs "Sending event
        /// sector_15 sector_win_anim" and then calls Marshal.
        /// </summary>
        public void sector_15_sector_win_anim_Sync(bool marshal = true) {
            if (marshal) 
            {
                Log.Info("Sending event sector_15 sector_win_anim");
                ContextMarshaller.Marshal(Game, () => _sector_15.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim")));
            } else {
                _sector_15.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim"));
            }
        }

        /// <summary>
        /// Queues sector_change_start for _sector_15. Its partner, sector_change_end, is a separate
        /// call, and no code here enforces that the two come in pairs or in any order.
        /// </summary>
        public void sector_15_sector_change_start() {
            Log.Info("Sending event sector_15 sector_change_start");
            ContextMarshaller.MarshalAsync(Game, () => _sector_15.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start")));
        }

        /// <summary>
        /// _Sync form of sector_change_start. With false, the event reaches the machine before this
        /// method returns, because SendEvent is called inline.
        /// </summary>
        public void sector_15_sector_change_start_Sync(bool marshal = true) {
            if (marshal) 
            {
                Log.Info("Sending event sector_15 sector_change_start");
                ContextMarshaller.Marshal(Game, () => _sector_15.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start")));
            } else {
                _sector_15.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start"));
            }
        }

        /// <summary>
        /// Queues sector_change_end for _sector_15 through MarshalAsync. Whether it arrives after a
        /// prior change_start depends on how the marshaller orders queued work.
        /// </summary>
        public void sector_15_sector_change_end() {
            Log.Info("Sending event sector_15 sector_change_end");
            ContextMarshaller.MarshalAsync(Game, () => _sector_15.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end")));
        }

        /// <summary>
        /// _Sync form of sector_change_end, with the same marshal split as every other _Sync
        /// method.
        /// </summary>
        public void sector_15_sector_change_end_Sync(bool marshal = true) {
            if (marshal) 
            {
                Log.Info("Sending event sector_15 sector_change_end");
                ContextMarshaller.Marshal(Game, () => _sector_15.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end")));
            } else {
                _sector_15.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end"));
            }
        }

        /// <summary>
        /// Queues sector_static for _sector_15 through MarshalAsync.
        /// </summary>
        public void sector_15_sector_static() {
            Log.Info("Sending event sector_15 sector_static");
            ContextMarshaller.MarshalAsync(Game, () => _sector_15.StateMachine.SendEvent(new ParamEvent<string>("sector_static")));
        }

        /// <summary>
        /// _Sync form of sector_static. For example, a call with no argument logs "Sending event
        /// sector_15 sector_static" and then calls Marshal with Game.
        /// </summary>
        public void sector_15_sector_static_Sync(bool marshal = true) {
            if (marshal) 
            {
                Log.Info("Sending event sector_15 sector_static");
                ContextMarshaller.Marshal(Game, () => _sector_15.StateMachine.SendEvent(new ParamEvent<string>("sector_static")));
            } else {
                _sector_15.StateMachine.SendEvent(new ParamEvent<string>("sector_static"));
            }
        }

        /// <summary>
        /// Queues sectorPrize_hide for the _sector_15sectorPrizeStates machine. The six
        /// sectorPrize_* methods that follow (hide, empty, show, change_start, change_end, static)
        /// all share this target.
        /// </summary>
        public void sector_15sectorPrizeStates_sectorPrize_hide() {
            Log.Info("Sending event sector_15sectorPrizeStates sectorPrize_hide");
            ContextMarshaller.MarshalAsync(Game, () => _sector_15sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide")));
        }

        /// <summary>
        /// _Sync form of sectorPrize_hide. False sends directly and leaves no log entry.
        /// </summary>
        public void sector_15sectorPrizeStates_sectorPrize_hide_Sync(bool marshal = true) {
            if (marshal) 
            {
                Log.Info("Sending event sector_15sectorPrizeStates sectorPrize_hide");
                ContextMarshaller.Marshal(Game, () => _sector_15sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide")));
            } else {
                _sector_15sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide"));
            }
        }

        /// <summary>
        /// Queues sectorPrize_empty for _sector_15sectorPrizeStates through MarshalAsync.
        /// </summary>
        public void sector_15sectorPrizeStates_sectorPrize_empty() {
            Log.Info("Sending event sector_15sectorPrizeStates sectorPrize_empty");
            ContextMarshaller.MarshalAsync(Game, () => _sector_15sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty")));
        }

        /// <summary>
        /// _Sync form of sectorPrize_empty, with marshal choosing between Marshal and a direct
        /// send.
        /// </summary>
        public void sector_15sectorPrizeStates_sectorPrize_empty_Sync(bool marshal = true) {
            if (marshal) 
            {
                Log.Info("Sending event sector_15sectorPrizeStates sectorPrize_empty");
                ContextMarshaller.Marshal(Game, () => _sector_15sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty")));
            } else {
                _sector_15sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty"));
            }
        }

        /// <summary>
        /// Queues sectorPrize_show for _sector_15sectorPrizeStates through MarshalAsync.
        /// </summary>
        public void sector_15sectorPrizeStates_sectorPrize_show() {
            Log.Info("Sending event sector_15sectorPrizeStates sectorPrize_show");
            ContextMarshaller.MarshalAsync(Game, () => _sector_15sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show")));
        }

        /// <summary>
        /// _Sync form of sectorPrize_show, with the same logged and unlogged branches as the other
        /// _Sync methods.
        /// </summary>
        public void sector_15sectorPrizeStates_sectorPrize_show_Sync(bool marshal = true) {
            if (marshal) 
            {
                Log.Info("Sending event sector_15sectorPrizeStates sectorPrize_show");
                ContextMarshaller.Marshal(Game, () => _sector_15sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show")));
            } else {
                _sector_15sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show"));
            }
        }

        /// <summary>
        /// Queues sectorPrize_change_start. As with the sector-level pair, nothing here links it to
        /// sectorPrize_change_end.
        /// </summary>
        public void sector_15sectorPrizeStates_sectorPrize_change_start() {
            Log.Info("Sending event sector_15sectorPrizeStates sectorPrize_change_start");
            ContextMarshaller.MarshalAsync(Game, () => _sector_15sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start")));
        }

        /// <summary>
        /// _Sync form of sectorPrize_change_start.
        /// </summary>
        public void sector_15sectorPrizeStates_sectorPrize_change_start_Sync(bool marshal = true) {
            if (marshal) 
            {
                Log.Info("Sending event sector_15sectorPrizeStates sectorPrize_change_start");
                ContextMarshaller.Marshal(Game, () => _sector_15sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start")));
            } else {
                _sector_15sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start"));
            }
        }

        /// <summary>
        /// Queues sectorPrize_change_end for _sector_15sectorPrizeStates through MarshalAsync.
        /// </summary>
        public void sector_15sectorPrizeStates_sectorPrize_change_end() {
            Log.Info("Sending event sector_15sectorPrizeStates sectorPrize_change_end");
            ContextMarshaller.MarshalAsync(Game, () => _sector_15sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_end")));
        }

        /// <summary>
        /// _Sync form of sectorPrize_change_end.
        /// </summary>
        public void sector_15sectorPrizeStates_sectorPrize_change_end_Sync(bool marshal = true) {
            if (marshal) 
            {
                Log.Info("Sending event sector_15sectorPrizeStates sectorPrize_change_end");
                ContextMarshaller.Marshal(Game, () => _sector_15sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_end")));
            } else {
                _sector_15sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_end"));
            }
        }

        /// <summary>
        /// Queues sectorPrize_static for _sector_15sectorPrizeStates through MarshalAsync.
        /// </summary>
        public void sector_15sectorPrizeStates_sectorPrize_static() {
            Log.Info("Sending event sector_15sectorPrizeStates sectorPrize_static");
            ContextMarshaller.MarshalAsync(Game, () => _sector_15sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_static")));
        }

        /// <summary>
        /// _Sync form of sectorPrize_static; false skips both the marshaller and the log.
        /// </summary>
        public void sector_15sectorPrizeStates_sectorPrize_static_Sync(bool marshal = true) {
            if (marshal) 
            {
                Log.Info("Sending event sector_15sectorPrizeStates sectorPrize_static");
                ContextMarshaller.Marshal(Game, () => _sector_15sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_static")));
            } else {
                _sector_15sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_static"));
            }
        }

        /// <summary>
        /// Queues prize_dice for _sector_15sectorPrizeStatesprizeStates. That field is a different
        /// machine from _sector_15sectorPrizeStates, so the sectorPrize_* events above do not reach
        /// it.
        /// </summary>
        public void sector_15sectorPrizeStatesprizeStates_prize_dice() {
            Log.Info("Sending event sector_15sectorPrizeStatesprizeStates prize_dice");
            ContextMarshaller.MarshalAsync(Game, () => _sector_15sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice")));
        }

        /// <summary>
        /// _Sync form of prize_dice, with the usual marshal flag defaulting to true.
        /// </summary>
        public void sector_15sectorPrizeStatesprizeStates_prize_dice_Sync(bool marshal = true) {
            if (marshal) 
            {
                Log.Info("Sending event sector_15sectorPrizeStatesprizeStates prize_dice");
                ContextMarshaller.Marshal(Game, () => _sector_15sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice")));
            } else {
                _sector_15sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice"));
            }
        }

        /// <summary>
        /// Queues prize_cake for _sector_15sectorPrizeStatesprizeStates through MarshalAsync.
        /// </summary>
        public void sector_15sectorPrizeStatesprizeStates_prize_cake() {
            Log.Info("Sending event sector_15sectorPrizeStatesprizeStates prize_cake");
            ContextMarshaller.MarshalAsync(Game, () => _sector_15sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake")));
        }

        /// <summary>
        /// _Sync form of prize_cake.
        /// </summary>
        public void sector_15sectorPrizeStatesprizeStates_prize_cake_Sync(bool marshal = true) {
            if (marshal) 
            {
                Log.Info("Sending event sector_15sectorPrizeStatesprizeStates prize_cake");
                ContextMarshaller.Marshal(Game, () => _sector_15sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake")));
            } else {
                _sector_15sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake"));
            }
        }

        /// <summary>
        /// Queues prize_cake_upgrade, a separate literal from prize_cake. Each one is its own
        /// event, and this method does not send prize_cake.
        /// </summary>
        public void sector_15sectorPrizeStatesprizeStates_prize_cake_upgrade() {
            Log.Info("Sending event sector_15sectorPrizeStatesprizeStates prize_cake_upgrade");
            ContextMarshaller.MarshalAsync(Game, () => _sector_15sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade")));
        }

        /// <summary>
        /// _Sync form of prize_cake_upgrade.
        /// </summary>
        public void sector_15sectorPrizeStatesprizeStates_prize_cake_upgrade_Sync(bool marshal = true) {
            if (marshal) 
            {
                Log.Info("Sending event sector_15sectorPrizeStatesprizeStates prize_cake_upgrade");
                ContextMarshaller.Marshal(Game, () => _sector_15sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade")));
            } else {
                _sector_15sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade"));
            }
        }

        /// <summary>
        /// Queues prize_doubleCharge for _sector_15sectorPrizeStatesprizeStates through
        /// MarshalAsync.
        /// </summary>
        public void sector_15sectorPrizeStatesprizeStates_prize_doubleCharge() {
            Log.Info("Sending event sector_15sectorPrizeStatesprizeStates prize_doubleCharge");
            ContextMarshaller.MarshalAsync(Game, () => _sector_15sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge")));
        }

        /// <summary>
        /// _Sync form of prize_doubleCharge.
        /// </summary>
        public void sector_15sectorPrizeStatesprizeStates_prize_doubleCharge_Sync(bool marshal = true) {
            if (marshal) 
            {
                Log.Info("Sending event sector_15sectorPrizeStatesprizeStates prize_doubleCharge");
                ContextMarshaller.Marshal(Game, () => _sector_15sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge")));
            } else {
                _sector_15sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge"));
            }
        }

        /// <summary>
        /// Queues prize_dice_upgrade, a separate literal from prize_dice, for the same machine.
        /// </summary>
        public void sector_15sectorPrizeStatesprizeStates_prize_dice_upgrade() {
            Log.Info("Sending event sector_15sectorPrizeStatesprizeStates prize_dice_upgrade");
            ContextMarshaller.MarshalAsync(Game, () => _sector_15sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade")));
        }

        /// <summary>
        /// _Sync form of prize_dice_upgrade.
        /// </summary>
        public void sector_15sectorPrizeStatesprizeStates_prize_dice_upgrade_Sync(bool marshal = true) {
            if (marshal) 
            {
                Log.Info("Sending event sector_15sectorPrizeStatesprizeStates prize_dice_upgrade");
                ContextMarshaller.Marshal(Game, () => _sector_15sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade")));
            } else {
                _sector_15sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade"));
            }
        }

        /// <summary>
        /// Queues prize_flask for _sector_15sectorPrizeStatesprizeStates through MarshalAsync.
        /// </summary>
        public void sector_15sectorPrizeStatesprizeStates_prize_flask() {
            Log.Info("Sending event sector_15sectorPrizeStatesprizeStates prize_flask");
            ContextMarshaller.MarshalAsync(Game, () => _sector_15sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask")));
        }

        /// <summary>
        /// _Sync form of prize_flask.
        /// </summary>
        public void sector_15sectorPrizeStatesprizeStates_prize_flask_Sync(bool marshal = true) {
            if (marshal) 
            {
                Log.Info("Sending event sector_15sectorPrizeStatesprizeStates prize_flask");
                ContextMarshaller.Marshal(Game, () => _sector_15sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask")));
            } else {
                _sector_15sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask"));
            }
        }

        /// <summary>
        /// Queues prize_wheel. This is the same literal the sector_8 methods send, but here the
        /// target is _sector_15sectorPrizeStatesprizeStates. The target field, not the string,
        /// decides which machine reacts.
        /// </summary>
        public void sector_15sectorPrizeStatesprizeStates_prize_wheel() {
            Log.Info("Sending event sector_15sectorPrizeStatesprizeStates prize_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _sector_15sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_wheel")));
        }

        /// <summary>
        /// _Sync form of prize_wheel for the sector_15 prize machine.
        /// </summary>
        public void sector_15sectorPrizeStatesprizeStates_prize_wheel_Sync(bool marshal = true) {
            if (marshal) 
            {
                Log.Info("Sending event sector_15sectorPrizeStatesprizeStates prize_wheel");
                ContextMarshaller.Marshal(Game, () => _sector_15sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_wheel")));
            } else {
                _sector_15sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_wheel"));
            }
        }

        /// <summary>
        /// Queues prize_flask_upgrade for _sector_15sectorPrizeStatesprizeStates through
        /// MarshalAsync.
        /// </summary>
        public void sector_15sectorPrizeStatesprizeStates_prize_flask_upgrade() {
            Log.Info("Sending event sector_15sectorPrizeStatesprizeStates prize_flask_upgrade");
            ContextMarshaller.MarshalAsync(Game, () => _sector_15sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask_upgrade")));
        }

        /// <summary>
        /// _Sync form of prize_flask_upgrade.
        /// </summary>
        public void sector_15sectorPrizeStatesprizeStates_prize_flask_upgrade_Sync(bool marshal = true) {
            if (marshal) 
            {
                Log.Info("Sending event sector_15sectorPrizeStatesprizeStates prize_flask_upgrade");
                ContextMarshaller.Marshal(Game, () => _sector_15sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask_upgrade")));
            } else {
                _sector_15sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask_upgrade"));
            }
        }

        /// <summary>
        /// Queues prize_coins for _sector_15sectorPrizeStatesprizeStates through MarshalAsync.
        /// </summary>
        public void sector_15sectorPrizeStatesprizeStates_prize_coins() {
            Log.Info("Sending event sector_15sectorPrizeStatesprizeStates prize_coins");
            ContextMarshaller.MarshalAsync(Game, () => _sector_15sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins")));
        }

        /// <summary>
        /// _Sync form of prize_coins.
        /// </summary>
        public void sector_15sectorPrizeStatesprizeStates_prize_coins_Sync(bool marshal = true) {
            if (marshal) 
            {
                Log.Info("Sending event sector_15sectorPrizeStatesprizeStates prize_coins");
                ContextMarshaller.Marshal(Game, () => _sector_15sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins")));
            } else {
                _sector_15sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins"));
            }
        }

        /// <summary>
        /// Queues sectorColor_2 for _sector_15sectorColorStates. The literal is the same as the
        /// sector_8 colour event, but it goes to a different machine.
        /// </summary>
        public void sector_15sectorColorStates_sectorColor_2() {
            Log.Info("Sending event sector_15sectorColorStates sectorColor_2");
            ContextMarshaller.MarshalAsync(Game, () => _sector_15sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_2")));
        }

        /// <summary>
        /// _Sync form of sectorColor_2 for the sector_15 colour machine.
        /// </summary>
        public void sector_15sectorColorStates_sectorColor_2_Sync(bool marshal = true) {
            if (marshal) 
            {
                Log.Info("Sending event sector_15sectorColorStates sectorColor_2");
                ContextMarshaller.Marshal(Game, () => _sector_15sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_2")));
            } else {
                _sector_15sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_2"));
            }
        }

        /// <summary>
        /// Queues sectorColor_1 for _sector_15sectorColorStates through MarshalAsync.
        /// </summary>
        public void sector_15sectorColorStates_sectorColor_1() {
            Log.Info("Sending event sector_15sectorColorStates sectorColor_1");
            ContextMarshaller.MarshalAsync(Game, () => _sector_15sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_1")));
        }

        /// <summary>
        /// _Sync form of sectorColor_1.
        /// </summary>
        public void sector_15sectorColorStates_sectorColor_1_Sync(bool marshal = true) {
            if (marshal) 
            {
                Log.Info("Sending event sector_15sectorColorStates sectorColor_1");
                ContextMarshaller.Marshal(Game, () => _sector_15sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_1")));
            } else {
                _sector_15sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_1"));
            }
        }

        /// <summary>
        /// Queues sectorColor_0 for _sector_15sectorColorStates through MarshalAsync.
        /// </summary>
        public void sector_15sectorColorStates_sectorColor_0() {
            Log.Info("Sending event sector_15sectorColorStates sectorColor_0");
            ContextMarshaller.MarshalAsync(Game, () => _sector_15sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_0")));
        }

        /// <summary>
        /// _Sync form of sectorColor_0; false sends inline without logging.
        /// </summary>
        public void sector_15sectorColorStates_sectorColor_0_Sync(bool marshal = true) {
            if (marshal) 
            {
                Log.Info("Sending event sector_15sectorColorStates sectorColor_0");
                ContextMarshaller.Marshal(Game, () => _sector_15sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_0")));
            } else {
                _sector_15sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_0"));
            }
        }

        /// <summary>
        /// Queues sector_win_anim for _sector_9, following the same pattern as the _sector_15
        /// methods but with a different target field.
        /// </summary>
        public void sector_9_sector_win_anim() {
            Log.Info("Sending event sector_9 sector_win_anim");
            ContextMarshaller.MarshalAsync(Game, () => _sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim")));
        }

        /// <summary>
        /// _Sync form of sector_win_anim for _sector_9. The default path logs "Sending event
        /// sector_9 sector_win_anim" and then calls Marshal.
        /// </summary>
        public void sector_9_sector_win_anim_Sync(bool marshal = true) {
            if (marshal) 
            {
                Log.Info("Sending event sector_9 sector_win_anim");
                ContextMarshaller.Marshal(Game, () => _sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim")));
            } else {
                _sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim"));
            }
        }

        /// <summary>
        /// Queues sector_change_start for _sector_9 through MarshalAsync. Like every plain method
        /// here, it logs at call time and discards anything MarshalAsync returns.
        /// </summary>
        public void sector_9_sector_change_start() {
            Log.Info("Sending event sector_9 sector_change_start");
            ContextMarshaller.MarshalAsync(Game, () => _sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start")));
        }
    }
}
