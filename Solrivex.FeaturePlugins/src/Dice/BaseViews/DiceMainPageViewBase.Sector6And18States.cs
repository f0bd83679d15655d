/*
 * Forwards named string events to the state machines behind five fields of DiceMainPageViewBase:
 * _sector_18sectorPrizeStatesprizeStates, _sector_18sectorColorStates, _sector_6,
 * _sector_6sectorPrizeStates and _sector_6sectorPrizeStatesprizeStates. Each event has a plain
 * method that logs the event and then hands a send to Pulse.ContextMarshaller.MarshalAsync with
 * Game as the context. For most events there is also a _Sync counterpart that uses Marshal, or
 * sends directly when its marshal flag is false. Every send wraps the event name in a new
 * ParamEvent<string> and calls StateMachine.SendEvent on the target field. The methods share no
 * state beyond those fields and Game, impose no call order among themselves, and return nothing.
 */
namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
    using Solrivex.BaseViews;
    using Pulse.Scene;
    using Pulse.Events;
    using MetroLog;

    public partial class DiceMainPageViewBase : Node
    {
        /// <summary>
        /// Queues prize_dice for the _sector_18sectorPrizeStatesprizeStates state machine by
        /// passing a lambda to MarshalAsync with Game as the context; the log entry is written on
        /// the caller's thread before that hand-off.
        /// </summary>
        public void sector_18sectorPrizeStatesprizeStates_prize_dice()
        {
            // The logged text is a separate literal from the one sent below, so renaming an event
            // means editing both, or the log will name an event that was never sent.
            Log.Info("Sending event sector_18sectorPrizeStatesprizeStates prize_dice");
            // Nothing MarshalAsync gives back is kept or awaited, so this method returns without
            // any handle the caller could use to wait on or check the send.
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                // The lambda captures this and reads the field only when it executes, and it
                // builds a new ParamEvent<string> on every call rather than reusing one.
                this._sector_18sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice"));
            });
        }

        /// <summary>
        /// Sends the same prize_dice event through Marshal instead of MarshalAsync; a call with no
        /// argument takes the marshalled branch because marshal defaults to true.
        /// </summary>
        public void sector_18sectorPrizeStatesprizeStates_prize_dice_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_18sectorPrizeStatesprizeStates prize_dice");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    this._sector_18sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice"));
                });
            }
            else
            {
                // With marshal false, both the log entry and the marshaller are skipped, so
                // SendEvent runs directly on whatever thread made the call.
                this._sector_18sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice"));
            }
        }

        /// <summary>
        /// Queues prize_cake for the sector 18 prize machine in the same way as prize_dice; the
        /// method name, log text and sent literal repeat the same event name three times.
        /// </summary>
        public void sector_18sectorPrizeStatesprizeStates_prize_cake()
        {
            Log.Info("Sending event sector_18sectorPrizeStatesprizeStates prize_cake");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                this._sector_18sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake"));
            });
        }

        /// <summary>
        /// The _Sync counterpart of prize_cake; passing false sends without going through Game's
        /// context, and in that case no log line records the event.
        /// </summary>
        public void sector_18sectorPrizeStatesprizeStates_prize_cake_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_18sectorPrizeStatesprizeStates prize_cake");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    // The marshalled and direct branches use the same field and a fresh
                    // ParamEvent<string>, so they differ only in logging and in whether the
                    // marshaller is involved.
                    this._sector_18sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake"));
                });
            }
            else
            {
                this._sector_18sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake"));
            }
        }

        /// <summary>
        /// Queues prize_cake_upgrade, a literal distinct from prize_cake, to the same sector 18
        /// prize machine.
        /// </summary>
        public void sector_18sectorPrizeStatesprizeStates_prize_cake_upgrade()
        {
            Log.Info("Sending event sector_18sectorPrizeStatesprizeStates prize_cake_upgrade");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                this._sector_18sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade"));
            });
        }

        /// <summary>
        /// Sends prize_cake_upgrade either marshalled or directly, chosen by the marshal flag as in
        /// every other _Sync method in this class part.
        /// </summary>
        public void sector_18sectorPrizeStatesprizeStates_prize_cake_upgrade_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_18sectorPrizeStatesprizeStates prize_cake_upgrade");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    this._sector_18sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade"));
                });
            }
            else
            {
                this._sector_18sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade"));
            }
        }

        /// <summary>
        /// Queues prize_doubleCharge for _sector_18sectorPrizeStatesprizeStates; this literal is
        /// camel-cased, unlike the others, so a search for prize_double_charge would not find it.
        /// </summary>
        public void sector_18sectorPrizeStatesprizeStates_prize_doubleCharge()
        {
            Log.Info("Sending event sector_18sectorPrizeStatesprizeStates prize_doubleCharge");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                this._sector_18sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge"));
            });
        }

        /// <summary>
        /// The _Sync counterpart of prize_doubleCharge; with marshal left at true, Marshal receives
        /// the same lambda shape that the queued variant gives MarshalAsync.
        /// </summary>
        public void sector_18sectorPrizeStatesprizeStates_prize_doubleCharge_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_18sectorPrizeStatesprizeStates prize_doubleCharge");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    this._sector_18sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge"));
                });
            }
            else
            {
                this._sector_18sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge"));
            }
        }

        /// <summary>
        /// Queues prize_dice_upgrade; the sector_6 prize methods further down send the same literal
        /// to _sector_6sectorPrizeStatesprizeStates, so renaming an event in one group does not
        /// carry over to the other.
        /// </summary>
        public void sector_18sectorPrizeStatesprizeStates_prize_dice_upgrade()
        {
            Log.Info("Sending event sector_18sectorPrizeStatesprizeStates prize_dice_upgrade");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                this._sector_18sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade"));
            });
        }

        /// <summary>
        /// The _Sync counterpart of prize_dice_upgrade; the false branch dereferences the field
        /// right away, so the field must already be set at call time, not merely by the time a
        /// queued lambda would run.
        /// </summary>
        public void sector_18sectorPrizeStatesprizeStates_prize_dice_upgrade_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_18sectorPrizeStatesprizeStates prize_dice_upgrade");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    this._sector_18sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade"));
                });
            }
            else
            {
                this._sector_18sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade"));
            }
        }

        /// <summary>
        /// Queues prize_flask to the sector 18 prize machine; because every queued method here
        /// dereferences the field inside the lambda, a null field is only met when the lambda runs,
        /// not at this call.
        /// </summary>
        public void sector_18sectorPrizeStatesprizeStates_prize_flask()
        {
            Log.Info("Sending event sector_18sectorPrizeStatesprizeStates prize_flask");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                this._sector_18sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask"));
            });
        }

        /// <summary>
        /// The _Sync counterpart of prize_flask; marshal selects between Marshal with a logged
        /// entry and an unlogged direct SendEvent.
        /// </summary>
        public void sector_18sectorPrizeStatesprizeStates_prize_flask_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_18sectorPrizeStatesprizeStates prize_flask");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    this._sector_18sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask"));
                });
            }
            else
            {
                this._sector_18sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask"));
            }
        }

        /// <summary>
        /// Queues prize_wheel for _sector_18sectorPrizeStatesprizeStates through MarshalAsync,
        /// first logging the same event name that it sends.
        /// </summary>
        public void sector_18sectorPrizeStatesprizeStates_prize_wheel()
        {
            Log.Info("Sending event sector_18sectorPrizeStatesprizeStates prize_wheel");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                this._sector_18sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_wheel"));
            });
        }

        /// <summary>
        /// The _Sync counterpart of prize_wheel; choosing between this and the queued method
        /// changes only Marshal versus MarshalAsync, while the target and the event string stay the
        /// same.
        /// </summary>
        public void sector_18sectorPrizeStatesprizeStates_prize_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_18sectorPrizeStatesprizeStates prize_wheel");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    this._sector_18sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_wheel"));
                });
            }
            else
            {
                this._sector_18sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_wheel"));
            }
        }

        /// <summary>
        /// Queues prize_flask_upgrade, a literal distinct from prize_flask, for the sector 18 prize
        /// machine.
        /// </summary>
        public void sector_18sectorPrizeStatesprizeStates_prize_flask_upgrade()
        {
            Log.Info("Sending event sector_18sectorPrizeStatesprizeStates prize_flask_upgrade");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                this._sector_18sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask_upgrade"));
            });
        }

        /// <summary>
        /// The _Sync counterpart of prize_flask_upgrade; with marshal true it logs and marshals,
        /// and with false it only sends.
        /// </summary>
        public void sector_18sectorPrizeStatesprizeStates_prize_flask_upgrade_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_18sectorPrizeStatesprizeStates prize_flask_upgrade");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    this._sector_18sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask_upgrade"));
                });
            }
            else
            {
                this._sector_18sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask_upgrade"));
            }
        }

        /// <summary>
        /// Queues prize_coins, the last prize literal sent to
        /// _sector_18sectorPrizeStatesprizeStates in this file; most of these prize names are
        /// repeated below for the sector_6 prize machine.
        /// </summary>
        public void sector_18sectorPrizeStatesprizeStates_prize_coins()
        {
            Log.Info("Sending event sector_18sectorPrizeStatesprizeStates prize_coins");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                this._sector_18sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins"));
            });
        }

        /// <summary>
        /// The _Sync counterpart of prize_coins; its direct branch is the only path in it that
        /// neither logs nor uses the marshaller.
        /// </summary>
        public void sector_18sectorPrizeStatesprizeStates_prize_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_18sectorPrizeStatesprizeStates prize_coins");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    this._sector_18sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins"));
                });
            }
            else
            {
                this._sector_18sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins"));
            }
        }

        /// <summary>
        /// Switches to a different target, _sector_18sectorColorStates, and queues sectorColor_2;
        /// the trailing digit is part of the string, so each colour index has its own method
        /// instead of a parameter.
        /// </summary>
        public void sector_18sectorColorStates_sectorColor_2()
        {
            Log.Info("Sending event sector_18sectorColorStates sectorColor_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                this._sector_18sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_2"));
            });
        }

        /// <summary>
        /// The _Sync counterpart of sectorColor_2 for the colour machine; marshal=false sends from
        /// the calling thread with no log entry.
        /// </summary>
        public void sector_18sectorColorStates_sectorColor_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_18sectorColorStates sectorColor_2");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    this._sector_18sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_2"));
                });
            }
            else
            {
                this._sector_18sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_2"));
            }
        }

        /// <summary>
        /// Queues sectorColor_1; none of these methods take the index as input, so sending another
        /// index would need a new method pair with its own literal.
        /// </summary>
        public void sector_18sectorColorStates_sectorColor_1()
        {
            Log.Info("Sending event sector_18sectorColorStates sectorColor_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                this._sector_18sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_1"));
            });
        }

        /// <summary>
        /// The _Sync counterpart of sectorColor_1, with the same branch structure as the other
        /// _Sync methods.
        /// </summary>
        public void sector_18sectorColorStates_sectorColor_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_18sectorColorStates sectorColor_1");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    this._sector_18sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_1"));
                });
            }
            else
            {
                this._sector_18sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_1"));
            }
        }

        /// <summary>
        /// Queues sectorColor_0 for _sector_18sectorColorStates; together with sectorColor_1 and
        /// sectorColor_2, this makes three colour literals sent from this file.
        /// </summary>
        public void sector_18sectorColorStates_sectorColor_0()
        {
            Log.Info("Sending event sector_18sectorColorStates sectorColor_0");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                this._sector_18sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_0"));
            });
        }

        /// <summary>
        /// The _Sync counterpart of sectorColor_0; the marshalled branch logs before it calls
        /// Marshal, so the log entry comes before the send.
        /// </summary>
        public void sector_18sectorColorStates_sectorColor_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_18sectorColorStates sectorColor_0");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    this._sector_18sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_0"));
                });
            }
            else
            {
                this._sector_18sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_0"));
            }
        }

        /// <summary>
        /// Moves to the _sector_6 field and queues sector_win_anim; this machine receives names
        /// prefixed with sector_, while the sector 6 prize machines receive sectorPrize_ and prize_
        /// names.
        /// </summary>
        public void sector_6_sector_win_anim()
        {
            Log.Info("Sending event sector_6 sector_win_anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                this._sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim"));
            });
        }

        /// <summary>
        /// The _Sync counterpart of sector_win_anim; how Marshal relates to the caller is decided
        /// inside Pulse, and this method adds no waiting of its own.
        /// </summary>
        public void sector_6_sector_win_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_6 sector_win_anim");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    this._sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim"));
                });
            }
            else
            {
                this._sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim"));
            }
        }

        /// <summary>
        /// Queues sector_change_start on _sector_6; no code here pairs it with sector_change_end,
        /// so any required order between the two is left to the callers.
        /// </summary>
        public void sector_6_sector_change_start()
        {
            Log.Info("Sending event sector_6 sector_change_start");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                this._sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start"));
            });
        }

        /// <summary>
        /// The _Sync counterpart of sector_change_start, using the usual marshal switch.
        /// </summary>
        public void sector_6_sector_change_start_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_6 sector_change_start");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    this._sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start"));
                });
            }
            else
            {
                this._sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start"));
            }
        }

        /// <summary>
        /// Queues sector_change_end on _sector_6; calling it twice sends two separate events,
        /// because nothing here tracks what was sent before.
        /// </summary>
        public void sector_6_sector_change_end()
        {
            Log.Info("Sending event sector_6 sector_change_end");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                this._sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end"));
            });
        }

        /// <summary>
        /// The _Sync counterpart of sector_change_end; with marshal false, SendEvent is called and
        /// returns before this method does.
        /// </summary>
        public void sector_6_sector_change_end_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_6 sector_change_end");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    this._sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end"));
                });
            }
            else
            {
                this._sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end"));
            }
        }

        /// <summary>
        /// Queues sector_static for _sector_6 through MarshalAsync, after logging it.
        /// </summary>
        public void sector_6_sector_static()
        {
            Log.Info("Sending event sector_6 sector_static");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                this._sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_static"));
            });
        }

        /// <summary>
        /// The _Sync counterpart of sector_static, again with logging only on the marshalled
        /// branch.
        /// </summary>
        public void sector_6_sector_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_6 sector_static");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    this._sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_static"));
                });
            }
            else
            {
                this._sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_static"));
            }
        }

        /// <summary>
        /// Targets a third field, _sector_6sectorPrizeStates, and queues sectorPrize_hide; despite
        /// the shared prefix, this field and _sector_6sectorPrizeStatesprizeStates below are
        /// separate targets.
        /// </summary>
        public void sector_6sectorPrizeStates_sectorPrize_hide()
        {
            Log.Info("Sending event sector_6sectorPrizeStates sectorPrize_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                this._sector_6sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide"));
            });
        }

        /// <summary>
        /// The _Sync counterpart of sectorPrize_hide; both of its branches send to
        /// _sector_6sectorPrizeStates.
        /// </summary>
        public void sector_6sectorPrizeStates_sectorPrize_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_6sectorPrizeStates sectorPrize_hide");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    this._sector_6sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide"));
                });
            }
            else
            {
                this._sector_6sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide"));
            }
        }

        /// <summary>
        /// Queues sectorPrize_empty for _sector_6sectorPrizeStates through MarshalAsync.
        /// </summary>
        public void sector_6sectorPrizeStates_sectorPrize_empty()
        {
            Log.Info("Sending event sector_6sectorPrizeStates sectorPrize_empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                this._sector_6sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty"));
            });
        }

        /// <summary>
        /// The _Sync counterpart of sectorPrize_empty, choosing Marshal or a direct send by the
        /// marshal flag.
        /// </summary>
        public void sector_6sectorPrizeStates_sectorPrize_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_6sectorPrizeStates sectorPrize_empty");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    this._sector_6sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty"));
                });
            }
            else
            {
                this._sector_6sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty"));
            }
        }

        /// <summary>
        /// Queues sectorPrize_show; no method here sends hide and show together, so each change of
        /// this kind takes one call per event.
        /// </summary>
        public void sector_6sectorPrizeStates_sectorPrize_show()
        {
            Log.Info("Sending event sector_6sectorPrizeStates sectorPrize_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                this._sector_6sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show"));
            });
        }

        /// <summary>
        /// The _Sync counterpart of sectorPrize_show; with marshal true, the log line is already
        /// written before Marshal is invoked, whatever the send then does.
        /// </summary>
        public void sector_6sectorPrizeStates_sectorPrize_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_6sectorPrizeStates sectorPrize_show");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    this._sector_6sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show"));
                });
            }
            else
            {
                this._sector_6sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show"));
            }
        }

        /// <summary>
        /// Queues sectorPrize_change_start, whose sectorPrize_ prefix makes it a different literal
        /// from the sector_change_start sent to _sector_6.
        /// </summary>
        public void sector_6sectorPrizeStates_sectorPrize_change_start()
        {
            Log.Info("Sending event sector_6sectorPrizeStates sectorPrize_change_start");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                this._sector_6sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start"));
            });
        }

        /// <summary>
        /// The _Sync counterpart of sectorPrize_change_start for _sector_6sectorPrizeStates.
        /// </summary>
        public void sector_6sectorPrizeStates_sectorPrize_change_start_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_6sectorPrizeStates sectorPrize_change_start");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    this._sector_6sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start"));
                });
            }
            else
            {
                this._sector_6sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start"));
            }
        }

        /// <summary>
        /// Queues sectorPrize_change_end for _sector_6sectorPrizeStates; as with the sector_6 pair,
        /// nothing here enforces that it follows a change_start.
        /// </summary>
        public void sector_6sectorPrizeStates_sectorPrize_change_end()
        {
            Log.Info("Sending event sector_6sectorPrizeStates sectorPrize_change_end");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                this._sector_6sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_end"));
            });
        }

        /// <summary>
        /// The _Sync counterpart of sectorPrize_change_end.
        /// </summary>
        public void sector_6sectorPrizeStates_sectorPrize_change_end_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_6sectorPrizeStates sectorPrize_change_end");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    this._sector_6sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_end"));
                });
            }
            else
            {
                this._sector_6sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_end"));
            }
        }

        /// <summary>
        /// Queues sectorPrize_static for _sector_6sectorPrizeStates, the name used on this field
        /// where _sector_6 receives sector_static.
        /// </summary>
        public void sector_6sectorPrizeStates_sectorPrize_static()
        {
            Log.Info("Sending event sector_6sectorPrizeStates sectorPrize_static");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                this._sector_6sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_static"));
            });
        }

        /// <summary>
        /// The _Sync counterpart of sectorPrize_static; the false branch neither logs nor marshals.
        /// </summary>
        public void sector_6sectorPrizeStates_sectorPrize_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_6sectorPrizeStates sectorPrize_static");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    this._sector_6sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_static"));
                });
            }
            else
            {
                this._sector_6sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_static"));
            }
        }

        /// <summary>
        /// Starts the methods for _sector_6sectorPrizeStatesprizeStates, which receives the same
        /// prize_ literals used for the sector 18 prize machine; prize_dice here goes only to the
        /// sector 6 field.
        /// </summary>
        public void sector_6sectorPrizeStatesprizeStates_prize_dice()
        {
            Log.Info("Sending event sector_6sectorPrizeStatesprizeStates prize_dice");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                this._sector_6sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice"));
            });
        }

        /// <summary>
        /// The _Sync counterpart of prize_dice for the sector 6 prize machine.
        /// </summary>
        public void sector_6sectorPrizeStatesprizeStates_prize_dice_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_6sectorPrizeStatesprizeStates prize_dice");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    this._sector_6sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice"));
                });
            }
            else
            {
                this._sector_6sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice"));
            }
        }

        /// <summary>
        /// Queues prize_cake for _sector_6sectorPrizeStatesprizeStates, logging first under the
        /// same name.
        /// </summary>
        public void sector_6sectorPrizeStatesprizeStates_prize_cake()
        {
            Log.Info("Sending event sector_6sectorPrizeStatesprizeStates prize_cake");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                this._sector_6sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake"));
            });
        }

        /// <summary>
        /// The _Sync counterpart of prize_cake for sector 6; marshal=false skips the log entry.
        /// </summary>
        public void sector_6sectorPrizeStatesprizeStates_prize_cake_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_6sectorPrizeStatesprizeStates prize_cake");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    this._sector_6sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake"));
                });
            }
            else
            {
                this._sector_6sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake"));
            }
        }

        /// <summary>
        /// Queues prize_cake_upgrade for the sector 6 prize machine through MarshalAsync.
        /// </summary>
        public void sector_6sectorPrizeStatesprizeStates_prize_cake_upgrade()
        {
            Log.Info("Sending event sector_6sectorPrizeStatesprizeStates prize_cake_upgrade");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                this._sector_6sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade"));
            });
        }

        /// <summary>
        /// The _Sync counterpart of prize_cake_upgrade for sector 6, using the same flag-driven
        /// branch.
        /// </summary>
        public void sector_6sectorPrizeStatesprizeStates_prize_cake_upgrade_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_6sectorPrizeStatesprizeStates prize_cake_upgrade");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    this._sector_6sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade"));
                });
            }
            else
            {
                this._sector_6sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade"));
            }
        }

        /// <summary>
        /// Queues the camel-cased prize_doubleCharge literal for the sector 6 prize machine.
        /// </summary>
        public void sector_6sectorPrizeStatesprizeStates_prize_doubleCharge()
        {
            Log.Info("Sending event sector_6sectorPrizeStatesprizeStates prize_doubleCharge");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                this._sector_6sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge"));
            });
        }

        /// <summary>
        /// The _Sync counterpart of prize_doubleCharge for sector 6; a call with no argument logs
        /// and goes through Marshal.
        /// </summary>
        public void sector_6sectorPrizeStatesprizeStates_prize_doubleCharge_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_6sectorPrizeStatesprizeStates prize_doubleCharge");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    this._sector_6sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge"));
                });
            }
            else
            {
                this._sector_6sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge"));
            }
        }

        /// <summary>
        /// Queues prize_dice_upgrade for _sector_6sectorPrizeStatesprizeStates.
        /// </summary>
        public void sector_6sectorPrizeStatesprizeStates_prize_dice_upgrade()
        {
            Log.Info("Sending event sector_6sectorPrizeStatesprizeStates prize_dice_upgrade");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                this._sector_6sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade"));
            });
        }

        /// <summary>
        /// The _Sync counterpart of prize_dice_upgrade for sector 6; the direct branch needs the
        /// field to be set at call time.
        /// </summary>
        public void sector_6sectorPrizeStatesprizeStates_prize_dice_upgrade_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_6sectorPrizeStatesprizeStates prize_dice_upgrade");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    this._sector_6sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade"));
                });
            }
            else
            {
                this._sector_6sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade"));
            }
        }

        /// <summary>
        /// Queues prize_flask for the sector 6 prize machine, reading the field only when the
        /// lambda runs.
        /// </summary>
        public void sector_6sectorPrizeStatesprizeStates_prize_flask()
        {
            Log.Info("Sending event sector_6sectorPrizeStatesprizeStates prize_flask");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                this._sector_6sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask"));
            });
        }

        /// <summary>
        /// The _Sync counterpart of prize_flask for sector 6, with logging only on the marshalled
        /// branch.
        /// </summary>
        public void sector_6sectorPrizeStatesprizeStates_prize_flask_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_6sectorPrizeStatesprizeStates prize_flask");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    this._sector_6sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask"));
                });
            }
            else
            {
                this._sector_6sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask"));
            }
        }

        /// <summary>
        /// Queues prize_wheel for _sector_6sectorPrizeStatesprizeStates through MarshalAsync, after
        /// logging the event name.
        /// </summary>
        public void sector_6sectorPrizeStatesprizeStates_prize_wheel()
        {
            Log.Info("Sending event sector_6sectorPrizeStatesprizeStates prize_wheel");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                this._sector_6sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_wheel"));
            });
        }
    }
}
