/*
 * Forwards named string events to the state machines of the sector nodes on the dice main page,
 * with one public method per target node and event name. Each send wraps the event name in a new
 * ParamEvent<string> and passes it to StateMachine.SendEvent on a node field such as _sector_11,
 * its prize, prize-type and color state nodes, or the matching _sector_12 nodes. Methods without
 * the _Sync suffix write a log line and then hand the send to ContextMarshaller.MarshalAsync, with
 * Game as the context. The _Sync methods take a marshal flag that defaults to true: when it is
 * true they log and route the send through ContextMarshaller.Marshal, and when it is false they
 * call SendEvent directly on the caller's thread without logging. The methods keep no state of
 * their own and only read the node fields and Game.
 */
using Pulse;
using Pulse.Events;
using Pulse.Scene;

using MetroLog;

namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
    public partial class DiceMainPageViewBase : Node
    {
        /// <summary>
        /// Sends sector_win_anim to the state machine of _sector_11. With the default marshal =
        /// true, the send goes through ContextMarshaller.Marshal with Game. Passing false skips
        /// both the log line and the marshaller, so the event is delivered in whatever context the
        /// caller happens to be running.
        /// </summary>
        public void sector_11_sector_win_anim_Sync(bool marshal = true)
        {
            // The flag chooses exactly one of two paths. Each call sends the event once, either
            // inside the marshalled lambda or directly below, never both.
            if (marshal)
            {
                // The log line is written only on the marshalled path. It names the node without
                // the field's leading underscore, followed by the event, e.g. "Sending event
                // sector_11 sector_win_anim".
                Log.Info("Sending event sector_11 sector_win_anim");
                // The lambda captures this, so it reads _sector_11 and builds the ParamEvent only
                // when it is invoked. Whatever node the field holds at that moment receives the
                // event.
                ContextMarshaller.Marshal(Game, () => _sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim")));
                // This return is what stops the direct send below from also running. Without it,
                // the state machine would receive sector_win_anim twice.
                return;
            }
            // This is the unmarshalled path. It runs synchronously on the caller's thread and
            // writes no log entry, so sends made with marshal = false do not show up in the log.
            _sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim"));
        }

        /// <summary>
        /// The asynchronous variant logs first and then hands the send to
        /// ContextMarshaller.MarshalAsync with Game. Any value MarshalAsync returns is discarded,
        /// so the caller cannot wait on or observe the send through this method.
        /// </summary>
        public void sector_11_sector_change_start()
        {
            Log.Info("Sending event sector_11 sector_change_start");
            // The event name is a string literal shared with the _Sync twin below. A spelling
            // difference between the two would still compile, and each method would then send a
            // different event.
            ContextMarshaller.MarshalAsync(Game, () => _sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start")));
        }

        /// <summary>
        /// Works like the win_anim _Sync method. Trace: sector_11_sector_change_start_Sync(false)
        /// skips the if block and calls _sector_11.StateMachine.SendEvent with
        /// "sector_change_start" directly, logging nothing.
        /// </summary>
        public void sector_11_sector_change_start_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_11 sector_change_start");
                ContextMarshaller.Marshal(Game, () => _sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start")));
                // Returning here keeps the marshalled path from falling through to the direct
                // send.
                return;
            }
            _sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start"));
        }

        /// <summary>
        /// Ends the change that sector_change_start begins on the same _sector_11 machine. The two
        /// are independent calls, so pairing start with end and ordering them is up to the caller.
        /// </summary>
        public void sector_11_sector_change_end()
        {
            Log.Info("Sending event sector_11 sector_change_end");
            ContextMarshaller.MarshalAsync(Game, () => _sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end")));
        }

        /// <summary>
        /// With marshal = true the log and the Marshal call happen here. With false, only the
        /// direct SendEvent at the end runs.
        /// </summary>
        public void sector_11_sector_change_end_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_11 sector_change_end");
                ContextMarshaller.Marshal(Game, () => _sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end")));
                return;
            }
            _sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end"));
        }

        /// <summary>
        /// sector_static takes the same asynchronous path. Calling it repeatedly queues one send
        /// per call, because nothing here checks the current state or filters duplicates.
        /// </summary>
        public void sector_11_sector_static()
        {
            Log.Info("Sending event sector_11 sector_static");
            ContextMarshaller.MarshalAsync(Game, () => _sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_static")));
        }

        /// <summary>
        /// This _Sync twin of sector_static has the same marshal default and the same silent direct
        /// path when the flag is false.
        /// </summary>
        public void sector_11_sector_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_11 sector_static");
                ContextMarshaller.Marshal(Game, () => _sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_static")));
                return;
            }
            _sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_static"));
        }

        /// <summary>
        /// From here on, the target is _sector_11sectorPrizeStates, a separate state machine from
        /// _sector_11's. These methods send only to that node and not to its parent sector.
        /// </summary>
        public void sector_11sectorPrizeStates_sectorPrize_hide()
        {
            Log.Info("Sending event sector_11sectorPrizeStates sectorPrize_hide");
            ContextMarshaller.MarshalAsync(Game, () => _sector_11sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide")));
        }

        /// <summary>
        /// Sends sectorPrize_hide to the prize-state node. With marshal = true the call goes
        /// through Marshal; otherwise it goes straight to SendEvent.
        /// </summary>
        public void sector_11sectorPrizeStates_sectorPrize_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_11sectorPrizeStates sectorPrize_hide");
                ContextMarshaller.Marshal(Game, () => _sector_11sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide")));
                return;
            }
            _sector_11sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide"));
        }

        /// <summary>
        /// sectorPrize_empty is its own event name, separate from hide. This method sends only that
        /// string and nothing else.
        /// </summary>
        public void sector_11sectorPrizeStates_sectorPrize_empty()
        {
            Log.Info("Sending event sector_11sectorPrizeStates sectorPrize_empty");
            ContextMarshaller.MarshalAsync(Game, () => _sector_11sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty")));
        }

        /// <summary>
        /// Same branching as the other _Sync methods: marshal = true logs and marshals, and false
        /// sends directly.
        /// </summary>
        public void sector_11sectorPrizeStates_sectorPrize_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_11sectorPrizeStates sectorPrize_empty");
                ContextMarshaller.Marshal(Game, () => _sector_11sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty")));
                return;
            }
            _sector_11sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty"));
        }

        /// <summary>
        /// sectorPrize_show is queued asynchronously like hide and empty. Which of these events the
        /// machine accepts from its current state is decided by the state machine, not here.
        /// </summary>
        public void sector_11sectorPrizeStates_sectorPrize_show()
        {
            Log.Info("Sending event sector_11sectorPrizeStates sectorPrize_show");
            ContextMarshaller.MarshalAsync(Game, () => _sector_11sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show")));
        }

        /// <summary>
        /// Calling the show and hide _Sync methods with marshal = true in sequence routes both
        /// through Marshal in that call order.
        /// </summary>
        public void sector_11sectorPrizeStates_sectorPrize_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_11sectorPrizeStates sectorPrize_show");
                ContextMarshaller.Marshal(Game, () => _sector_11sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show")));
                return;
            }
            _sector_11sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show"));
        }

        /// <summary>
        /// Begins a prize change on _sector_11sectorPrizeStates. The prize-state node has its own
        /// change_start and change_end events, separate from the sector-level ones on _sector_11.
        /// </summary>
        public void sector_11sectorPrizeStates_sectorPrize_change_start()
        {
            Log.Info("Sending event sector_11sectorPrizeStates sectorPrize_change_start");
            ContextMarshaller.MarshalAsync(Game, () => _sector_11sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start")));
        }

        /// <summary>
        /// _Sync counterpart of the prize change_start: the log and Marshal run when marshal is
        /// true, and the direct send runs when it is false.
        /// </summary>
        public void sector_11sectorPrizeStates_sectorPrize_change_start_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_11sectorPrizeStates sectorPrize_change_start");
                ContextMarshaller.Marshal(Game, () => _sector_11sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start")));
                return;
            }
            _sector_11sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start"));
        }

        /// <summary>
        /// Ends the prize change on the prize-state node. Like every asynchronous method here, it
        /// logs before calling MarshalAsync, so the log line does not confirm delivery.
        /// </summary>
        public void sector_11sectorPrizeStates_sectorPrize_change_end()
        {
            Log.Info("Sending event sector_11sectorPrizeStates sectorPrize_change_end");
            ContextMarshaller.MarshalAsync(Game, () => _sector_11sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_end")));
        }

        /// <summary>
        /// Same two-path pattern. Only the marshalled branch writes to the log.
        /// </summary>
        public void sector_11sectorPrizeStates_sectorPrize_change_end_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_11sectorPrizeStates sectorPrize_change_end");
                ContextMarshaller.Marshal(Game, () => _sector_11sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_end")));
                return;
            }
            _sector_11sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_end"));
        }

        /// <summary>
        /// Queues sectorPrize_static for the prize-state node. This is a different event name and
        /// target from sector_static on _sector_11.
        /// </summary>
        public void sector_11sectorPrizeStates_sectorPrize_static()
        {
            Log.Info("Sending event sector_11sectorPrizeStates sectorPrize_static");
            ContextMarshaller.MarshalAsync(Game, () => _sector_11sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_static")));
        }

        /// <summary>
        /// This _Sync twin reaches _sector_11sectorPrizeStates in the same way as the methods above
        /// it.
        /// </summary>
        public void sector_11sectorPrizeStates_sectorPrize_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_11sectorPrizeStates sectorPrize_static");
                ContextMarshaller.Marshal(Game, () => _sector_11sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_static")));
                return;
            }
            _sector_11sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_static"));
        }

        /// <summary>
        /// The prize_* events go to the third-level node _sector_11sectorPrizeStatesprizeStates.
        /// Nine prize names are exposed for it here, each with an asynchronous method and a _Sync
        /// method.
        /// </summary>
        public void sector_11sectorPrizeStatesprizeStates_prize_dice()
        {
            Log.Info("Sending event sector_11sectorPrizeStatesprizeStates prize_dice");
            ContextMarshaller.MarshalAsync(Game, () => _sector_11sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice")));
        }

        /// <summary>
        /// Sends prize_dice, using Marshal or a direct send depending on the flag.
        /// </summary>
        public void sector_11sectorPrizeStatesprizeStates_prize_dice_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_11sectorPrizeStatesprizeStates prize_dice");
                ContextMarshaller.Marshal(Game, () => _sector_11sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice")));
                return;
            }
            _sector_11sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice"));
        }

        /// <summary>
        /// prize_cake is sent only as its name. Nothing in these methods carries a count or amount
        /// alongside the event string.
        /// </summary>
        public void sector_11sectorPrizeStatesprizeStates_prize_cake()
        {
            Log.Info("Sending event sector_11sectorPrizeStatesprizeStates prize_cake");
            ContextMarshaller.MarshalAsync(Game, () => _sector_11sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake")));
        }

        /// <summary>
        /// Same branching as the other _Sync methods. The literal must stay identical to the one in
        /// the asynchronous twin above.
        /// </summary>
        public void sector_11sectorPrizeStatesprizeStates_prize_cake_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_11sectorPrizeStatesprizeStates prize_cake");
                ContextMarshaller.Marshal(Game, () => _sector_11sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake")));
                return;
            }
            _sector_11sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake"));
        }

        /// <summary>
        /// Each _upgrade event is a separate name from its base prize. Sending prize_cake_upgrade
        /// does not also send prize_cake.
        /// </summary>
        public void sector_11sectorPrizeStatesprizeStates_prize_cake_upgrade()
        {
            Log.Info("Sending event sector_11sectorPrizeStatesprizeStates prize_cake_upgrade");
            ContextMarshaller.MarshalAsync(Game, () => _sector_11sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade")));
        }

        /// <summary>
        /// The direct path at the end runs only when marshal is false.
        /// </summary>
        public void sector_11sectorPrizeStatesprizeStates_prize_cake_upgrade_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_11sectorPrizeStatesprizeStates prize_cake_upgrade");
                ContextMarshaller.Marshal(Game, () => _sector_11sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade")));
                return;
            }
            _sector_11sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade"));
        }

        /// <summary>
        /// Queues prize_doubleCharge to the prize-type node through MarshalAsync with Game.
        /// </summary>
        public void sector_11sectorPrizeStatesprizeStates_prize_doubleCharge()
        {
            Log.Info("Sending event sector_11sectorPrizeStatesprizeStates prize_doubleCharge");
            ContextMarshaller.MarshalAsync(Game, () => _sector_11sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge")));
        }

        /// <summary>
        /// With marshal = true, the Marshal call and its return keep the direct send from also
        /// firing.
        /// </summary>
        public void sector_11sectorPrizeStatesprizeStates_prize_doubleCharge_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_11sectorPrizeStatesprizeStates prize_doubleCharge");
                ContextMarshaller.Marshal(Game, () => _sector_11sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge")));
                return;
            }
            _sector_11sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge"));
        }

        /// <summary>
        /// prize_dice_upgrade follows the same pattern as prize_cake_upgrade and is independent of
        /// prize_dice.
        /// </summary>
        public void sector_11sectorPrizeStatesprizeStates_prize_dice_upgrade()
        {
            Log.Info("Sending event sector_11sectorPrizeStatesprizeStates prize_dice_upgrade");
            ContextMarshaller.MarshalAsync(Game, () => _sector_11sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade")));
        }

        /// <summary>
        /// Same branching as the other _Sync methods, sending prize_dice_upgrade.
        /// </summary>
        public void sector_11sectorPrizeStatesprizeStates_prize_dice_upgrade_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_11sectorPrizeStatesprizeStates prize_dice_upgrade");
                ContextMarshaller.Marshal(Game, () => _sector_11sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade")));
                return;
            }
            _sector_11sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade"));
        }

        /// <summary>
        /// Queues prize_flask. Its upgrade variant has its own method pair further down.
        /// </summary>
        public void sector_11sectorPrizeStatesprizeStates_prize_flask()
        {
            Log.Info("Sending event sector_11sectorPrizeStatesprizeStates prize_flask");
            ContextMarshaller.MarshalAsync(Game, () => _sector_11sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask")));
        }

        /// <summary>
        /// Same two-path logic as the other _Sync methods. Only the flag decides whether the log
        /// line is written.
        /// </summary>
        public void sector_11sectorPrizeStatesprizeStates_prize_flask_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_11sectorPrizeStatesprizeStates prize_flask");
                ContextMarshaller.Marshal(Game, () => _sector_11sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask")));
                return;
            }
            _sector_11sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask"));
        }

        /// <summary>
        /// Queues prize_wheel for _sector_11sectorPrizeStatesprizeStates.
        /// </summary>
        public void sector_11sectorPrizeStatesprizeStates_prize_wheel()
        {
            Log.Info("Sending event sector_11sectorPrizeStatesprizeStates prize_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _sector_11sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_wheel")));
        }

        /// <summary>
        /// With marshal = false, prize_wheel reaches the state machine synchronously on the
        /// caller's thread.
        /// </summary>
        public void sector_11sectorPrizeStatesprizeStates_prize_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_11sectorPrizeStatesprizeStates prize_wheel");
                ContextMarshaller.Marshal(Game, () => _sector_11sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_wheel")));
                return;
            }
            _sector_11sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_wheel"));
        }

        /// <summary>
        /// Sends prize_flask_upgrade, which is separate from prize_flask.
        /// </summary>
        public void sector_11sectorPrizeStatesprizeStates_prize_flask_upgrade()
        {
            Log.Info("Sending event sector_11sectorPrizeStatesprizeStates prize_flask_upgrade");
            ContextMarshaller.MarshalAsync(Game, () => _sector_11sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask_upgrade")));
        }

        /// <summary>
        /// Same pattern as the other _Sync methods, with prize_flask_upgrade as the literal.
        /// </summary>
        public void sector_11sectorPrizeStatesprizeStates_prize_flask_upgrade_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_11sectorPrizeStatesprizeStates prize_flask_upgrade");
                ContextMarshaller.Marshal(Game, () => _sector_11sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask_upgrade")));
                return;
            }
            _sector_11sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask_upgrade"));
        }

        /// <summary>
        /// prize_coins is the last prize-type event for sector_11 and uses the same MarshalAsync
        /// path.
        /// </summary>
        public void sector_11sectorPrizeStatesprizeStates_prize_coins()
        {
            Log.Info("Sending event sector_11sectorPrizeStatesprizeStates prize_coins");
            ContextMarshaller.MarshalAsync(Game, () => _sector_11sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins")));
        }

        /// <summary>
        /// Same two-path pattern as the other _Sync methods; the direct path writes no log.
        /// </summary>
        public void sector_11sectorPrizeStatesprizeStates_prize_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_11sectorPrizeStatesprizeStates prize_coins");
                ContextMarshaller.Marshal(Game, () => _sector_11sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins")));
                return;
            }
            _sector_11sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins"));
        }

        /// <summary>
        /// sectorColor_2, sectorColor_1 and sectorColor_0 go to _sector_11sectorColorStates. The
        /// digit is fixed in the event name rather than computed, so supporting another color means
        /// adding another method pair.
        /// </summary>
        public void sector_11sectorColorStates_sectorColor_2()
        {
            Log.Info("Sending event sector_11sectorColorStates sectorColor_2");
            ContextMarshaller.MarshalAsync(Game, () => _sector_11sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_2")));
        }

        /// <summary>
        /// Marshals or sends directly depending on the flag, like the prize methods.
        /// </summary>
        public void sector_11sectorColorStates_sectorColor_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_11sectorColorStates sectorColor_2");
                ContextMarshaller.Marshal(Game, () => _sector_11sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_2")));
                return;
            }
            _sector_11sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_2"));
        }

        /// <summary>
        /// Queues sectorColor_1. The methods for the three colors share no code, so each literal
        /// has to be kept correct on its own.
        /// </summary>
        public void sector_11sectorColorStates_sectorColor_1()
        {
            Log.Info("Sending event sector_11sectorColorStates sectorColor_1");
            ContextMarshaller.MarshalAsync(Game, () => _sector_11sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_1")));
        }

        /// <summary>
        /// Same branching as the other _Sync methods, with sectorColor_1 as the literal.
        /// </summary>
        public void sector_11sectorColorStates_sectorColor_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_11sectorColorStates sectorColor_1");
                ContextMarshaller.Marshal(Game, () => _sector_11sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_1")));
                return;
            }
            _sector_11sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_1"));
        }

        /// <summary>
        /// Queues sectorColor_0 to the color-state node.
        /// </summary>
        public void sector_11sectorColorStates_sectorColor_0()
        {
            Log.Info("Sending event sector_11sectorColorStates sectorColor_0");
            ContextMarshaller.MarshalAsync(Game, () => _sector_11sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_0")));
        }

        /// <summary>
        /// With marshal = false, sectorColor_0 is sent directly and does not appear in the log.
        /// </summary>
        public void sector_11sectorColorStates_sectorColor_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_11sectorColorStates sectorColor_0");
                ContextMarshaller.Marshal(Game, () => _sector_11sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_0")));
                return;
            }
            _sector_11sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_0"));
        }

        /// <summary>
        /// The sector_12 methods repeat the sector_11 set against the _sector_12 fields, and their
        /// log prefix reads sector_12. Unlike sector_11, win_anim has an asynchronous method here.
        /// </summary>
        public void sector_12_sector_win_anim()
        {
            Log.Info("Sending event sector_12 sector_win_anim");
            ContextMarshaller.MarshalAsync(Game, () => _sector_12.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim")));
        }

        /// <summary>
        /// Same branching as the sector_11 _Sync methods, sending to _sector_12. Trace: with
        /// marshal = true it logs "Sending event sector_12 sector_win_anim" and then calls Marshal.
        /// </summary>
        public void sector_12_sector_win_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_12 sector_win_anim");
                ContextMarshaller.Marshal(Game, () => _sector_12.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim")));
                return;
            }
            _sector_12.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim"));
        }

        /// <summary>
        /// Starts a sector-level change on _sector_12's machine. It is independent of any sector_11
        /// call.
        /// </summary>
        public void sector_12_sector_change_start()
        {
            Log.Info("Sending event sector_12 sector_change_start");
            ContextMarshaller.MarshalAsync(Game, () => _sector_12.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start")));
        }

        /// <summary>
        /// The direct path runs only when marshal is false.
        /// </summary>
        public void sector_12_sector_change_start_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_12 sector_change_start");
                ContextMarshaller.Marshal(Game, () => _sector_12.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start")));
                return;
            }
            _sector_12.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start"));
        }

        /// <summary>
        /// Ends the sector-level change on _sector_12. Ordering it after change_start is up to the
        /// caller.
        /// </summary>
        public void sector_12_sector_change_end()
        {
            Log.Info("Sending event sector_12 sector_change_end");
            ContextMarshaller.MarshalAsync(Game, () => _sector_12.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end")));
        }

        /// <summary>
        /// Same pattern as the other _Sync methods. The return inside the marshalled branch keeps
        /// the event from being sent twice.
        /// </summary>
        public void sector_12_sector_change_end_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_12 sector_change_end");
                ContextMarshaller.Marshal(Game, () => _sector_12.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end")));
                return;
            }
            _sector_12.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end"));
        }

        /// <summary>
        /// Queues sector_static for _sector_12 through MarshalAsync with Game.
        /// </summary>
        public void sector_12_sector_static()
        {
            Log.Info("Sending event sector_12 sector_static");
            ContextMarshaller.MarshalAsync(Game, () => _sector_12.StateMachine.SendEvent(new ParamEvent<string>("sector_static")));
        }

        /// <summary>
        /// Same two-path logic as the other _Sync methods, targeting _sector_12.
        /// </summary>
        public void sector_12_sector_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_12 sector_static");
                ContextMarshaller.Marshal(Game, () => _sector_12.StateMachine.SendEvent(new ParamEvent<string>("sector_static")));
                return;
            }
            _sector_12.StateMachine.SendEvent(new ParamEvent<string>("sector_static"));
        }

        /// <summary>
        /// The following methods target _sector_12sectorPrizeStates, which mirrors the sector_11
        /// prize-state node.
        /// </summary>
        public void sector_12sectorPrizeStates_sectorPrize_hide()
        {
            Log.Info("Sending event sector_12sectorPrizeStates sectorPrize_hide");
            ContextMarshaller.MarshalAsync(Game, () => _sector_12sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide")));
        }

        /// <summary>
        /// Marshals or sends sectorPrize_hide directly depending on the flag.
        /// </summary>
        public void sector_12sectorPrizeStates_sectorPrize_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_12sectorPrizeStates sectorPrize_hide");
                ContextMarshaller.Marshal(Game, () => _sector_12sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide")));
                return;
            }
            _sector_12sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide"));
        }

        /// <summary>
        /// Queues sectorPrize_empty for _sector_12's prize-state node.
        /// </summary>
        public void sector_12sectorPrizeStates_sectorPrize_empty()
        {
            Log.Info("Sending event sector_12sectorPrizeStates sectorPrize_empty");
            ContextMarshaller.MarshalAsync(Game, () => _sector_12sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty")));
        }

        /// <summary>
        /// Same pattern as the other _Sync methods, with sectorPrize_empty as the literal.
        /// </summary>
        public void sector_12sectorPrizeStates_sectorPrize_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_12sectorPrizeStates sectorPrize_empty");
                ContextMarshaller.Marshal(Game, () => _sector_12sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty")));
                return;
            }
            _sector_12sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty"));
        }

        /// <summary>
        /// Queues sectorPrize_show for _sector_12's prize-state node.
        /// </summary>
        public void sector_12sectorPrizeStates_sectorPrize_show()
        {
            Log.Info("Sending event sector_12sectorPrizeStates sectorPrize_show");
            ContextMarshaller.MarshalAsync(Game, () => _sector_12sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show")));
        }

        /// <summary>
        /// With the default flag, the log and Marshal run and the method returns before the direct
        /// send.
        /// </summary>
        public void sector_12sectorPrizeStates_sectorPrize_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_12sectorPrizeStates sectorPrize_show");
                ContextMarshaller.Marshal(Game, () => _sector_12sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show")));
                return;
            }
            _sector_12sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show"));
        }

        /// <summary>
        /// Begins a prize change on _sector_12sectorPrizeStates, separate from the sector-level
        /// change on _sector_12.
        /// </summary>
        public void sector_12sectorPrizeStates_sectorPrize_change_start()
        {
            Log.Info("Sending event sector_12sectorPrizeStates sectorPrize_change_start");
            ContextMarshaller.MarshalAsync(Game, () => _sector_12sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start")));
        }

        /// <summary>
        /// Same branching as the other _Sync methods; only the marshalled path writes to the log.
        /// </summary>
        public void sector_12sectorPrizeStates_sectorPrize_change_start_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_12sectorPrizeStates sectorPrize_change_start");
                ContextMarshaller.Marshal(Game, () => _sector_12sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start")));
                return;
            }
            _sector_12sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start"));
        }

        /// <summary>
        /// Queues the prize change_end for _sector_12. The log line is written before MarshalAsync
        /// is called, so it does not show that the event has been handled.
        /// </summary>
        public void sector_12sectorPrizeStates_sectorPrize_change_end()
        {
            Log.Info("Sending event sector_12sectorPrizeStates sectorPrize_change_end");
            ContextMarshaller.MarshalAsync(Game, () => _sector_12sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_end")));
        }
    }
}
