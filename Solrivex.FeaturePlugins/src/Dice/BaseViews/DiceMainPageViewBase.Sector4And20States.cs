/*
 * Sends fixed string events to five state machines held in this view's fields: three for sector 4
 * and two for sector 20. Every method builds a new ParamEvent<string> with one hard-coded event
 * name and passes it to the StateMachine of one field. Methods without a suffix log, then hand the
 * send to ContextMarshaller.MarshalAsync together with Game. The _Sync methods take a marshal
 * flag: true logs and uses ContextMarshaller.Marshal, while false calls SendEvent at once on the
 * calling thread without logging. No state is kept here beyond reading those fields.
 */
using Autofac;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
    public partial class DiceMainPageViewBase : Node
    {

        /// <summary>
        /// Sync form for the prize_dice event on the sector 20 prize machine. The default marshal =
        /// true routes the send through ContextMarshaller.Marshal, and false calls SendEvent
        /// directly. Every _Sync method in this file has this same two-branch body, so a change to
        /// the branching here has to be repeated in each of them.
        /// </summary>
        public void sector_20sectorPrizeStatesprizeStates_prize_dice_Sync(bool marshal = true)
        {
            // Example: calling sector_20sectorPrizeStatesprizeStates_prize_dice_Sync() with no
            // argument takes this branch, since marshal defaults to true. Calling it with false
            // skips both the log line and the marshaller.
            if (marshal) {
                // The log text matches the one the unsuffixed methods write, so the log alone does
                // not show whether an event went out through Marshal or MarshalAsync.
                Log.Info("Sending event sector_20sectorPrizeStatesprizeStates prize_dice");
                // The lambda reads this._sector_20sectorPrizeStatesprizeStates when the marshaller
                // invokes it, not when this method is entered. A field reassigned in between is
                // therefore the one that receives the event, and a null field raises its
                // NullReferenceException inside the lambda rather than here.
                ContextMarshaller.Marshal(Game, () => 
                    this._sector_20sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice"))
                );
            } else {
                // Direct path: SendEvent has run on the calling thread by the time this method
                // returns. Any exception from the state machine, or from a null field, propagates
                // straight to the caller.
                this._sector_20sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice"));
            }
        }

        /// <summary>
        /// Unsuffixed form: logs, then hands the send to ContextMarshaller.MarshalAsync. The method
        /// is void and discards whatever MarshalAsync returns, so the caller gets nothing to wait
        /// on and cannot observe a failed send from this call.
        /// </summary>
        public void sector_20sectorPrizeStatesprizeStates_prize_cake()
        {
            // Logged before the send is handed off, so this line shows that the event was
            // requested, not that the state machine received it.
            Log.Info("Sending event sector_20sectorPrizeStatesprizeStates prize_cake");
            // A new ParamEvent<string> is built on every call, so two calls in a row hand off two
            // separate prize_cake events; nothing here merges or drops duplicates.
            ContextMarshaller.MarshalAsync(Game, () => 
                this._sector_20sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake"))
            );
        }

        /// <summary>
        /// With marshal left at true, this behaves like the unsuffixed prize_cake method above
        /// except that it calls Marshal instead of MarshalAsync. The logged text and the event sent
        /// are the same.
        /// </summary>
        public void sector_20sectorPrizeStatesprizeStates_prize_cake_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event sector_20sectorPrizeStatesprizeStates prize_cake");
                ContextMarshaller.Marshal(Game, () => 
                    this._sector_20sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake"))
                );
            } else {
                // With marshal false, prize_cake has been passed to SendEvent before this method
                // returns, and no log entry is written for it.
                this._sector_20sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake"));
            }
        }

        /// <summary>
        /// prize_cake_upgrade is a string of its own, not a modifier of prize_cake. Sending it does
        /// not also send prize_cake, so a caller wanting both effects has to call both methods.
        /// </summary>
        public void sector_20sectorPrizeStatesprizeStates_prize_cake_upgrade()
        {
            Log.Info("Sending event sector_20sectorPrizeStatesprizeStates prize_cake_upgrade");
            // Game is evaluated as this line runs and is passed to the marshaller, while the field
            // inside the lambda is only read later, when the marshaller invokes the lambda.
            ContextMarshaller.MarshalAsync(Game, () => 
                this._sector_20sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade"))
            );
        }

        public void sector_20sectorPrizeStatesprizeStates_prize_cake_upgrade_Sync(bool marshal = true)
        {
            // Only this branch logs; a caller that passes false leaves no trace in the log of
            // prize_cake_upgrade being sent.
            if (marshal) {
                Log.Info("Sending event sector_20sectorPrizeStatesprizeStates prize_cake_upgrade");
                ContextMarshaller.Marshal(Game, () => 
                    this._sector_20sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade"))
                );
            } else {
                this._sector_20sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade"));
            }
        }

        /// <summary>
        /// The string literal inside ParamEvent, not the method name, is what reaches the state
        /// machine. Renaming this method leaves the event unchanged, while editing the literal
        /// changes the event for every caller of it.
        /// </summary>
        public void sector_20sectorPrizeStatesprizeStates_prize_doubleCharge()
        {
            Log.Info("Sending event sector_20sectorPrizeStatesprizeStates prize_doubleCharge");
            ContextMarshaller.MarshalAsync(Game, () => 
                this._sector_20sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge"))
            );
        }

        /// <summary>
        /// The literal prize_doubleCharge appears three times in this method (log text, marshalled
        /// send, direct send), so changing the event name means changing all three together.
        /// </summary>
        public void sector_20sectorPrizeStatesprizeStates_prize_doubleCharge_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event sector_20sectorPrizeStatesprizeStates prize_doubleCharge");
                ContextMarshaller.Marshal(Game, () => 
                    this._sector_20sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge"))
                );
            } else {
                this._sector_20sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge"));
            }
        }

        /// <summary>
        /// Sends prize_dice_upgrade to the sector 20 prize machine; like the other upgrade events,
        /// it is distinct from its base name, here prize_dice.
        /// </summary>
        public void sector_20sectorPrizeStatesprizeStates_prize_dice_upgrade()
        {
            Log.Info("Sending event sector_20sectorPrizeStatesprizeStates prize_dice_upgrade");
            ContextMarshaller.MarshalAsync(Game, () => 
                this._sector_20sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade"))
            );
        }

        public void sector_20sectorPrizeStatesprizeStates_prize_dice_upgrade_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event sector_20sectorPrizeStatesprizeStates prize_dice_upgrade");
                ContextMarshaller.Marshal(Game, () => 
                    this._sector_20sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade"))
                );
            } else {
                this._sector_20sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade"));
            }
        }

        /// <summary>
        /// prize_flask for sector 20. The sector 4 prize machine has its own prize_flask method
        /// further down, and the two target different fields.
        /// </summary>
        public void sector_20sectorPrizeStatesprizeStates_prize_flask()
        {
            Log.Info("Sending event sector_20sectorPrizeStatesprizeStates prize_flask");
            ContextMarshaller.MarshalAsync(Game, () => 
                this._sector_20sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask"))
            );
        }

        public void sector_20sectorPrizeStatesprizeStates_prize_flask_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event sector_20sectorPrizeStatesprizeStates prize_flask");
                ContextMarshaller.Marshal(Game, () => 
                    this._sector_20sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask"))
                );
            } else {
                this._sector_20sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask"));
            }
        }

        /// <summary>
        /// prize_wheel for sector 20 is queued through MarshalAsync like the other unsuffixed
        /// methods, so this call reports nothing about whether the machine accepted it.
        /// </summary>
        public void sector_20sectorPrizeStatesprizeStates_prize_wheel()
        {
            Log.Info("Sending event sector_20sectorPrizeStatesprizeStates prize_wheel");
            ContextMarshaller.MarshalAsync(Game, () => 
                this._sector_20sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_wheel"))
            );
        }

        public void sector_20sectorPrizeStatesprizeStates_prize_wheel_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event sector_20sectorPrizeStatesprizeStates prize_wheel");
                ContextMarshaller.Marshal(Game, () => 
                    this._sector_20sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_wheel"))
                );
            } else {
                this._sector_20sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_wheel"));
            }
        }

        /// <summary>
        /// prize_flask_upgrade pairs with prize_flask the same way the cake and dice upgrade events
        /// pair with their base events: separate strings, sent by separate calls.
        /// </summary>
        public void sector_20sectorPrizeStatesprizeStates_prize_flask_upgrade()
        {
            Log.Info("Sending event sector_20sectorPrizeStatesprizeStates prize_flask_upgrade");
            ContextMarshaller.MarshalAsync(Game, () => 
                this._sector_20sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask_upgrade"))
            );
        }

        public void sector_20sectorPrizeStatesprizeStates_prize_flask_upgrade_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event sector_20sectorPrizeStatesprizeStates prize_flask_upgrade");
                ContextMarshaller.Marshal(Game, () => 
                    this._sector_20sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask_upgrade"))
                );
            } else {
                this._sector_20sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask_upgrade"));
            }
        }

        /// <summary>
        /// prize_coins is the last event in this file for the sector 20 prize machine; the methods
        /// after it switch to the sector 20 colour machine.
        /// </summary>
        public void sector_20sectorPrizeStatesprizeStates_prize_coins()
        {
            Log.Info("Sending event sector_20sectorPrizeStatesprizeStates prize_coins");
            ContextMarshaller.MarshalAsync(Game, () => 
                this._sector_20sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins"))
            );
        }

        public void sector_20sectorPrizeStatesprizeStates_prize_coins_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event sector_20sectorPrizeStatesprizeStates prize_coins");
                ContextMarshaller.Marshal(Game, () => 
                    this._sector_20sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins"))
                );
            } else {
                this._sector_20sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins"));
            }
        }

        /// <summary>
        /// Colour events go to _sector_20sectorColorStates, a different field from the sector 20
        /// prize machine. A sector's colour and its prize are therefore set by separate calls, and
        /// either can be sent without the other.
        /// </summary>
        public void sector_20sectorColorStates_sectorColor_2()
        {
            Log.Info("Sending event sector_20sectorColorStates sectorColor_2");
            ContextMarshaller.MarshalAsync(Game, () => 
                this._sector_20sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_2"))
            );
        }

        /// <summary>
        /// sectorColor_2, sectorColor_1 and sectorColor_0 are three fixed strings. Nothing here
        /// builds the name from a number, so choosing a colour means choosing the matching method,
        /// and no range check exists because there is no numeric input.
        /// </summary>
        public void sector_20sectorColorStates_sectorColor_2_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event sector_20sectorColorStates sectorColor_2");
                ContextMarshaller.Marshal(Game, () => 
                    this._sector_20sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_2"))
                );
            } else {
                this._sector_20sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_2"));
            }
        }

        public void sector_20sectorColorStates_sectorColor_1()
        {
            Log.Info("Sending event sector_20sectorColorStates sectorColor_1");
            ContextMarshaller.MarshalAsync(Game, () => 
                this._sector_20sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_1"))
            );
        }

        /// <summary>
        /// sectorColor_1 in _Sync form. The flag decides only the route to the colour machine,
        /// never which colour is sent, since the event name is fixed in the method.
        /// </summary>
        public void sector_20sectorColorStates_sectorColor_1_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event sector_20sectorColorStates sectorColor_1");
                ContextMarshaller.Marshal(Game, () => 
                    this._sector_20sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_1"))
                );
            } else {
                this._sector_20sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_1"));
            }
        }

        public void sector_20sectorColorStates_sectorColor_0()
        {
            Log.Info("Sending event sector_20sectorColorStates sectorColor_0");
            ContextMarshaller.MarshalAsync(Game, () => 
                this._sector_20sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_0"))
            );
        }

        public void sector_20sectorColorStates_sectorColor_0_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event sector_20sectorColorStates sectorColor_0");
                ContextMarshaller.Marshal(Game, () => 
                    this._sector_20sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_0"))
                );
            } else {
                this._sector_20sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_0"));
            }
        }

        /// <summary>
        /// The next four event pairs target _sector_4 itself, which is separate from the two sector
        /// 4 prize machines (_sector_4sectorPrizeStates and _sector_4sectorPrizeStatesprizeStates)
        /// further down.
        /// </summary>
        public void sector_4_sector_win_anim()
        {
            Log.Info("Sending event sector_4 sector_win_anim");
            ContextMarshaller.MarshalAsync(Game, () => 
                this._sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim"))
            );
        }

        /// <summary>
        /// sector_win_anim in _Sync form. With the default flag it is logged and marshalled; with
        /// false, the _sector_4 machine gets it on the calling thread before the method returns.
        /// </summary>
        public void sector_4_sector_win_anim_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event sector_4 sector_win_anim");
                ContextMarshaller.Marshal(Game, () => 
                    this._sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim"))
                );
            } else {
                this._sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim"));
            }
        }

        /// <summary>
        /// sector_change_start and sector_change_end are independent calls. Nothing here pairs them
        /// or checks their order, so code running a sector change sends each one itself.
        /// </summary>
        public void sector_4_sector_change_start()
        {
            Log.Info("Sending event sector_4 sector_change_start");
            ContextMarshaller.MarshalAsync(Game, () => 
                this._sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start"))
            );
        }

        public void sector_4_sector_change_start_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event sector_4 sector_change_start");
                ContextMarshaller.Marshal(Game, () => 
                    this._sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start"))
                );
            } else {
                this._sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start"));
            }
        }

        /// <summary>
        /// This method sends the string whether or not sector_change_start was sent before; this
        /// code keeps no record of it.
        /// </summary>
        public void sector_4_sector_change_end()
        {
            Log.Info("Sending event sector_4 sector_change_end");
            ContextMarshaller.MarshalAsync(Game, () => 
                this._sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end"))
            );
        }

        public void sector_4_sector_change_end_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event sector_4 sector_change_end");
                ContextMarshaller.Marshal(Game, () => 
                    this._sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end"))
                );
            } else {
                this._sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end"));
            }
        }

        /// <summary>
        /// sector_static is one more plain string event for _sector_4; like the others, it carries
        /// no data beyond its name.
        /// </summary>
        public void sector_4_sector_static()
        {
            Log.Info("Sending event sector_4 sector_static");
            ContextMarshaller.MarshalAsync(Game, () => 
                this._sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_static"))
            );
        }

        public void sector_4_sector_static_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event sector_4 sector_static");
                ContextMarshaller.Marshal(Game, () => 
                    this._sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_static"))
                );
            } else {
                this._sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_static"));
            }
        }

        /// <summary>
        /// Events for _sector_4sectorPrizeStates, a machine distinct from _sector_4 and from
        /// _sector_4sectorPrizeStatesprizeStates. An event sent to one of them is not forwarded to
        /// the others by this code.
        /// </summary>
        public void sector_4sectorPrizeStates_sectorPrize_hide()
        {
            Log.Info("Sending event sector_4sectorPrizeStates sectorPrize_hide");
            ContextMarshaller.MarshalAsync(Game, () => 
                this._sector_4sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide"))
            );
        }

        public void sector_4sectorPrizeStates_sectorPrize_hide_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event sector_4sectorPrizeStates sectorPrize_hide");
                ContextMarshaller.Marshal(Game, () => 
                    this._sector_4sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide"))
                );
            } else {
                this._sector_4sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide"));
            }
        }

        /// <summary>
        /// sectorPrize_empty and sectorPrize_hide are different strings sent to the same machine;
        /// this code treats them alike apart from the literal.
        /// </summary>
        public void sector_4sectorPrizeStates_sectorPrize_empty()
        {
            Log.Info("Sending event sector_4sectorPrizeStates sectorPrize_empty");
            ContextMarshaller.MarshalAsync(Game, () => 
                this._sector_4sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty"))
            );
        }

        public void sector_4sectorPrizeStates_sectorPrize_empty_Sync(bool marshal = true)
        {
            // Marshalled branch for sectorPrize_empty; Game is passed unchanged to Marshal, as in
            // every marshalled call in this file.
            if (marshal) {
                Log.Info("Sending event sector_4sectorPrizeStates sectorPrize_empty");
                ContextMarshaller.Marshal(Game, () => 
                    this._sector_4sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty"))
                );
            } else {
                this._sector_4sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty"));
            }
        }

        public void sector_4sectorPrizeStates_sectorPrize_show()
        {
            Log.Info("Sending event sector_4sectorPrizeStates sectorPrize_show");
            ContextMarshaller.MarshalAsync(Game, () => 
                this._sector_4sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show"))
            );
        }

        public void sector_4sectorPrizeStates_sectorPrize_show_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event sector_4sectorPrizeStates sectorPrize_show");
                ContextMarshaller.Marshal(Game, () => 
                    this._sector_4sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show"))
                );
            } else {
                this._sector_4sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show"));
            }
        }

        /// <summary>
        /// The sectorPrize_ prefix keeps these change events distinct from sector_change_start and
        /// sector_change_end on _sector_4, even though the method names look alike; they also go to
        /// a different field.
        /// </summary>
        public void sector_4sectorPrizeStates_sectorPrize_change_start()
        {
            Log.Info("Sending event sector_4sectorPrizeStates sectorPrize_change_start");
            ContextMarshaller.MarshalAsync(Game, () => 
                this._sector_4sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start"))
            );
        }

        public void sector_4sectorPrizeStates_sectorPrize_change_start_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event sector_4sectorPrizeStates sectorPrize_change_start");
                ContextMarshaller.Marshal(Game, () => 
                    this._sector_4sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start"))
                );
            } else {
                this._sector_4sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start"));
            }
        }

        /// <summary>
        /// As with the sector change events, start and end are separate calls here, with no
        /// ordering check between them.
        /// </summary>
        public void sector_4sectorPrizeStates_sectorPrize_change_end()
        {
            Log.Info("Sending event sector_4sectorPrizeStates sectorPrize_change_end");
            ContextMarshaller.MarshalAsync(Game, () => 
                this._sector_4sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_end"))
            );
        }

        public void sector_4sectorPrizeStates_sectorPrize_change_end_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event sector_4sectorPrizeStates sectorPrize_change_end");
                ContextMarshaller.Marshal(Game, () => 
                    this._sector_4sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_end"))
                );
            } else {
                this._sector_4sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_end"));
            }
        }

        public void sector_4sectorPrizeStates_sectorPrize_static()
        {
            Log.Info("Sending event sector_4sectorPrizeStates sectorPrize_static");
            ContextMarshaller.MarshalAsync(Game, () => 
                this._sector_4sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_static"))
            );
        }

        public void sector_4sectorPrizeStates_sectorPrize_static_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event sector_4sectorPrizeStates sectorPrize_static");
                ContextMarshaller.Marshal(Game, () => 
                    this._sector_4sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_static"))
                );
            } else {
                this._sector_4sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_static"));
            }
        }

        /// <summary>
        /// The sector 4 prize machine receives the same event names as the sector 20 one
        /// (prize_dice, prize_cake and so on). Only the field differs, so the method's prefix alone
        /// decides which sector's machine changes.
        /// </summary>
        public void sector_4sectorPrizeStatesprizeStates_prize_dice()
        {
            Log.Info("Sending event sector_4sectorPrizeStatesprizeStates prize_dice");
            ContextMarshaller.MarshalAsync(Game, () => 
                this._sector_4sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice"))
            );
        }

        /// <summary>
        /// Example: sector_4sectorPrizeStatesprizeStates_prize_dice_Sync(false) sends prize_dice to
        /// the sector 4 prize machine immediately and logs nothing; the sector 20 machine is
        /// untouched.
        /// </summary>
        public void sector_4sectorPrizeStatesprizeStates_prize_dice_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event sector_4sectorPrizeStatesprizeStates prize_dice");
                ContextMarshaller.Marshal(Game, () => 
                    this._sector_4sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice"))
                );
            } else {
                this._sector_4sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice"));
            }
        }

        public void sector_4sectorPrizeStatesprizeStates_prize_cake()
        {
            Log.Info("Sending event sector_4sectorPrizeStatesprizeStates prize_cake");
            ContextMarshaller.MarshalAsync(Game, () => 
                this._sector_4sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake"))
            );
        }

        public void sector_4sectorPrizeStatesprizeStates_prize_cake_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event sector_4sectorPrizeStatesprizeStates prize_cake");
                ContextMarshaller.Marshal(Game, () => 
                    this._sector_4sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake"))
                );
            } else {
                this._sector_4sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake"));
            }
        }

        public void sector_4sectorPrizeStatesprizeStates_prize_cake_upgrade()
        {
            Log.Info("Sending event sector_4sectorPrizeStatesprizeStates prize_cake_upgrade");
            ContextMarshaller.MarshalAsync(Game, () => 
                this._sector_4sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade"))
            );
        }

        public void sector_4sectorPrizeStatesprizeStates_prize_cake_upgrade_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event sector_4sectorPrizeStatesprizeStates prize_cake_upgrade");
                ContextMarshaller.Marshal(Game, () => 
                    this._sector_4sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade"))
                );
            } else {
                this._sector_4sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade"));
            }
        }

        /// <summary>
        /// prize_doubleCharge for sector 4 uses the same literal as the sector 20 method; changing
        /// the literal in one of them does not change the other.
        /// </summary>
        public void sector_4sectorPrizeStatesprizeStates_prize_doubleCharge()
        {
            Log.Info("Sending event sector_4sectorPrizeStatesprizeStates prize_doubleCharge");
            ContextMarshaller.MarshalAsync(Game, () => 
                this._sector_4sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge"))
            );
        }

        public void sector_4sectorPrizeStatesprizeStates_prize_doubleCharge_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event sector_4sectorPrizeStatesprizeStates prize_doubleCharge");
                ContextMarshaller.Marshal(Game, () => 
                    this._sector_4sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge"))
                );
            } else {
                this._sector_4sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge"));
            }
        }

        /// <summary>
        /// prize_dice_upgrade for sector 4 goes to _sector_4sectorPrizeStatesprizeStates, while the
        /// sector 20 method with the same suffix targets _sector_20sectorPrizeStatesprizeStates
        /// instead.
        /// </summary>
        public void sector_4sectorPrizeStatesprizeStates_prize_dice_upgrade()
        {
            Log.Info("Sending event sector_4sectorPrizeStatesprizeStates prize_dice_upgrade");
            ContextMarshaller.MarshalAsync(Game, () => 
                this._sector_4sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade"))
            );
        }

        public void sector_4sectorPrizeStatesprizeStates_prize_dice_upgrade_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event sector_4sectorPrizeStatesprizeStates prize_dice_upgrade");
                ContextMarshaller.Marshal(Game, () => 
                    this._sector_4sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade"))
                );
            } else {
                this._sector_4sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade"));
            }
        }

        public void sector_4sectorPrizeStatesprizeStates_prize_flask()
        {
            Log.Info("Sending event sector_4sectorPrizeStatesprizeStates prize_flask");
            ContextMarshaller.MarshalAsync(Game, () => 
                this._sector_4sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask"))
            );
        }

        public void sector_4sectorPrizeStatesprizeStates_prize_flask_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event sector_4sectorPrizeStatesprizeStates prize_flask");
                ContextMarshaller.Marshal(Game, () => 
                    this._sector_4sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask"))
                );
            } else {
                this._sector_4sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask"));
            }
        }

        /// <summary>
        /// prize_wheel is the last sector 4 prize event here; the unsuffixed form queues it through
        /// MarshalAsync and returns nothing the caller can wait on.
        /// </summary>
        public void sector_4sectorPrizeStatesprizeStates_prize_wheel()
        {
            Log.Info("Sending event sector_4sectorPrizeStatesprizeStates prize_wheel");
            ContextMarshaller.MarshalAsync(Game, () => 
                this._sector_4sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_wheel"))
            );
        }

        /// <summary>
        /// Final _Sync method: marshal true logs and goes through Marshal, while false sends
        /// prize_wheel to the sector 4 prize machine directly on the calling thread.
        /// </summary>
        public void sector_4sectorPrizeStatesprizeStates_prize_wheel_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event sector_4sectorPrizeStatesprizeStates prize_wheel");
                ContextMarshaller.Marshal(Game, () => 
                    this._sector_4sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_wheel"))
                );
            } else {
                // Direct send at the end of the file. Like every direct branch, it bypasses Game
                // and ContextMarshaller entirely, so it is only reached when the caller passes
                // false.
                this._sector_4sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_wheel"));
            }
        }
    }
}
