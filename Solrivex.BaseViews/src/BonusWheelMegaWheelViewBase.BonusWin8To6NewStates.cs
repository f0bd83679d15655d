/*
 * Forwards fixed string events to the state machines of six child fields, grouped by the numbers
 * 8, 7 and 6, with a *_new field and a *_newXPDuration field for each number. Each event is a
 * fresh Pulse.Events.ParamEvent<string>, and its string is the only thing that tells one event
 * from another. Methods without the _Sync suffix log the event and then pass a delegate to
 * Pulse.ContextMarshaller.MarshalAsync with this.Game. The _Sync methods take a marshal flag that
 * defaults to true: when it is true they log and pass the delegate to
 * Pulse.ContextMarshaller.Marshal, and when it is false they call SendEvent directly without
 * logging. Nothing here keeps state; the methods only read the child fields and this.Game.
 */
namespace Solrivex.BaseViews
{
    using MetroLog;

    public partial class BonusWheelMegaWheelViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// The marshal parameter defaults to true, so a call with no argument goes through
        /// Pulse.ContextMarshaller.Marshal. Passing false sends "contest_booster" to
        /// _bonusWin_8_new's state machine on the calling thread instead.
        /// </summary>
        public void BonusWin_8_new_contest_booster_Sync(bool marshal = true)
        {
            // The flag is checked once per call. Only this branch writes the Log.Info line, so an
            // event sent with marshal false leaves no entry in the log.
            if (marshal) {
                Log.Info("Sending event BonusWin_8_new contest_booster");
                // The anonymous delegate captures this, not the field's value, so _bonusWin_8_new
                // is read when the delegate runs rather than when this method is entered. If the
                // field is replaced in between, the new object receives the event.
                Pulse.ContextMarshaller.Marshal(this.Game, delegate () {
                    this._bonusWin_8_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
                });
            }
            else {
                // No marshalling happens here: SendEvent runs before this method returns, on
                // whatever thread called it. If _bonusWin_8_new is null, the
                // NullReferenceException reaches the caller directly instead of being raised
                // inside a delegate.
                this._bonusWin_8_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
            }
        }
        
        /// <summary>
        /// This is the asynchronous form for "xp_booster_timer". It logs, hands the delegate to
        /// MarshalAsync and returns void, so the caller gets nothing back that says when, or
        /// whether, the state machine received the event.
        /// </summary>
        public void BonusWin_8_new_xp_booster_timer()
        {
            // The log line is written before the delegate is handed over, so the entry exists even
            // if the delegate later fails when it runs.
            Log.Info("Sending event BonusWin_8_new xp_booster_timer");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, delegate () {
                // A new ParamEvent<string> is built each time the delegate runs. This literal must
                // match the one in the _Sync variant below, or the two ways of sending this event
                // would diverge.
                this._bonusWin_8_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
            });
        }

        /// <summary>
        /// This sends the same event as the method above. The marshalled branch uses Marshal where
        /// the method above uses MarshalAsync, and marshal false bypasses both.
        /// </summary>
        public void BonusWin_8_new_xp_booster_timer_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_8_new xp_booster_timer");
                Pulse.ContextMarshaller.Marshal(this.Game, delegate () {
                    // This literal is the same as the one in the unmarshalled branch below.
                    // Changing one without the other would make the two branches of one method
                    // send different events.
                    this._bonusWin_8_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
                });
            }
            else {
                // The direct send skips both Log.Info and the marshaller. A null _bonusWin_8_new
                // throws here, on the caller's thread.
                this._bonusWin_8_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
            }
        }
        
        /// <summary>
        /// This method pairs with the _Sync method after it. The two differ only in MarshalAsync
        /// versus Marshal, and in the _Sync option to skip marshalling.
        /// </summary>
        public void BonusWin_8_new_contest_booster_multiplier()
        {
            // The logged text and the event string are separate literals. Renaming the event means
            // editing the ParamEvent argument, the log text, and their copies in the _Sync
            // variant.
            Log.Info("Sending event BonusWin_8_new contest_booster_multiplier");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, delegate () {
                // "contest_booster_multiplier" is a string of its own, separate from
                // "contest_booster". Each reaches the state machine only through its own method.
                this._bonusWin_8_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
            });
        }

        /// <summary>
        /// With marshal true the event goes through Marshal; with marshal false it goes straight to
        /// SendEvent.
        /// </summary>
        public void BonusWin_8_new_contest_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_8_new contest_booster_multiplier");
                Pulse.ContextMarshaller.Marshal(this.Game, delegate () {
                    this._bonusWin_8_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
                });
            }
            else {
                // This runs without any logging, so a trace of the log for
                // contest_booster_multiplier shows only the marshalled sends.
                this._bonusWin_8_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
            }
        }
        
        /// <summary>
        /// "mega_wheel" is sent to _bonusWin_8_new, the same field that receives the booster and
        /// coins events, not to the XPDuration field.
        /// </summary>
        public void BonusWin_8_new_mega_wheel()
        {
            Log.Info("Sending event BonusWin_8_new mega_wheel");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, delegate () {
                // The delegate body has a single statement, so the only work done inside the
                // marshalled context is building the event and calling SendEvent.
                this._bonusWin_8_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
            });
        }

        /// <summary>
        /// The Sync form of mega_wheel. A caller that passes false takes on whatever thread context
        /// it is already in, because the call to SendEvent is not wrapped.
        /// </summary>
        public void BonusWin_8_new_mega_wheel_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_8_new mega_wheel");
                Pulse.ContextMarshaller.Marshal(this.Game, delegate () {
                    this._bonusWin_8_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
                });
            }
            else {
                this._bonusWin_8_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
            }
        }
        
        /// <summary>
        /// The asynchronous "coins" event for _bonusWin_8_new follows the same
        /// log-then-MarshalAsync order as the other methods without the suffix.
        /// </summary>
        public void BonusWin_8_new_coins()
        {
            Log.Info("Sending event BonusWin_8_new coins");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, delegate () {
                this._bonusWin_8_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
            });
        }

        /// <summary>
        /// When marshal is true, logging, then Marshal, then SendEvent inside the delegate happen
        /// in that order. When it is false, only SendEvent runs.
        /// </summary>
        public void BonusWin_8_new_coins_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_8_new coins");
                Pulse.ContextMarshaller.Marshal(this.Game, delegate () {
                    this._bonusWin_8_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
                });
            }
            else {
                // A direct call raises any exception from SendEvent in the caller's stack, because
                // no delegate or marshaller stands in between.
                this._bonusWin_8_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
            }
        }
        
        /// <summary>
        /// This method targets _bonusWin_8_newXPDuration, not _bonusWin_8_new, so "hours" goes to a
        /// different state machine from the booster, wheel and coins events above.
        /// </summary>
        public void BonusWin_8_newXPDuration_hours()
        {
            Log.Info("Sending event BonusWin_8_newXPDuration hours");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, delegate () {
                // The field is read inside the delegate, as in the other methods. A null
                // _bonusWin_8_newXPDuration therefore fails only when the delegate executes.
                this._bonusWin_8_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
            });
        }

        /// <summary>
        /// This is the Sync counterpart for "hours". The default marshal true keeps the call routed
        /// through this.Game.
        /// </summary>
        public void BonusWin_8_newXPDuration_hours_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_8_newXPDuration hours");
                Pulse.ContextMarshaller.Marshal(this.Game, delegate () {
                    this._bonusWin_8_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
                });
            }
            else {
                // The direct path skips logging, so the hours event sent here does not appear in
                // the log.
                this._bonusWin_8_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
            }
        }
        
        /// <summary>
        /// "minutes" goes to the same _bonusWin_8_newXPDuration state machine as "hours" but is a
        /// separate event string, sent through a separate method.
        /// </summary>
        public void BonusWin_8_newXPDuration_minutes()
        {
            Log.Info("Sending event BonusWin_8_newXPDuration minutes");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, delegate () {
                this._bonusWin_8_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
            });
        }

        /// <summary>
        /// The Sync form of "minutes". The two branches differ only in logging and marshalling, and
        /// both pass the same literal.
        /// </summary>
        public void BonusWin_8_newXPDuration_minutes_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_8_newXPDuration minutes");
                Pulse.ContextMarshaller.Marshal(this.Game, delegate () {
                    this._bonusWin_8_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
                });
            }
            else {
                this._bonusWin_8_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
            }
        }
        
        /// <summary>
        /// From here on the methods repeat the pattern above, but with _bonusWin_7_new as the
        /// target. Only the field and the log prefix change between the 8 and 7 groups.
        /// </summary>
        public void BonusWin_7_new_jackpot()
        {
            Log.Info("Sending event BonusWin_7_new jackpot");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, delegate () {
                // "jackpot" is wrapped the same way as every other event here: a new
                // ParamEvent<string> built inside the delegate.
                this._bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
            });
        }

        /// <summary>
        /// The Sync variant of jackpot. With the default marshal true, it logs "BonusWin_7_new
        /// jackpot" before calling Marshal.
        /// </summary>
        public void BonusWin_7_new_jackpot_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_7_new jackpot");
                Pulse.ContextMarshaller.Marshal(this.Game, delegate () {
                    this._bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
                });
            }
            else {
                // The unmarshalled jackpot send reads _bonusWin_7_new immediately, at the moment
                // of the call.
                this._bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
            }
        }
        
        /// <summary>
        /// "xp_booster" is a distinct string from "xp_booster_timer" and "xp_booster_multiplier".
        /// Each of the three has its own pair of methods below.
        /// </summary>
        public void BonusWin_7_new_xp_booster()
        {
            Log.Info("Sending event BonusWin_7_new xp_booster");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, delegate () {
                this._bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
            });
        }

        /// <summary>
        /// The Sync form of xp_booster. Pass false only from code that can call SendEvent on its
        /// own thread, because no marshalling is done.
        /// </summary>
        public void BonusWin_7_new_xp_booster_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_7_new xp_booster");
                Pulse.ContextMarshaller.Marshal(this.Game, delegate () {
                    this._bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
                });
            }
            else {
                this._bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
            }
        }
        
        /// <summary>
        /// This sends "xp_booster_multiplier" asynchronously. Because the method returns as soon as
        /// MarshalAsync returns, it cannot report whether the state machine handled the event.
        /// </summary>
        public void BonusWin_7_new_xp_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_7_new xp_booster_multiplier");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, delegate () {
                this._bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
            });
        }

        /// <summary>
        /// With marshal false, this method's Log.Info call is skipped along with the marshaller.
        /// </summary>
        public void BonusWin_7_new_xp_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_7_new xp_booster_multiplier");
                Pulse.ContextMarshaller.Marshal(this.Game, delegate () {
                    this._bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
                });
            }
            else {
                this._bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
            }
        }
        
        /// <summary>
        /// "bonus_wheel" is sent to _bonusWin_7_new through MarshalAsync with this.Game.
        /// </summary>
        public void BonusWin_7_new_bonus_wheel()
        {
            Log.Info("Sending event BonusWin_7_new bonus_wheel");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, delegate () {
                this._bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
            });
        }

        /// <summary>
        /// The Sync variant of bonus_wheel. Its structure matches the other Sync methods, with the
        /// literal repeated in both branches.
        /// </summary>
        public void BonusWin_7_new_bonus_wheel_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_7_new bonus_wheel");
                Pulse.ContextMarshaller.Marshal(this.Game, delegate () {
                    this._bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
                });
            }
            else {
                this._bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
            }
        }
        
        /// <summary>
        /// The asynchronous "epic_wheel" event for _bonusWin_7_new.
        /// </summary>
        public void BonusWin_7_new_epic_wheel()
        {
            Log.Info("Sending event BonusWin_7_new epic_wheel");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, delegate () {
                this._bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
            });
        }

        /// <summary>
        /// The Sync variant of epic_wheel. The marshal flag selects Marshal or a direct SendEvent.
        /// </summary>
        public void BonusWin_7_new_epic_wheel_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_7_new epic_wheel");
                Pulse.ContextMarshaller.Marshal(this.Game, delegate () {
                    this._bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
                });
            }
            else {
                this._bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
            }
        }
        
        /// <summary>
        /// "contest_booster" for _bonusWin_7_new. It uses the same literal that the 8 group's
        /// contest_booster_Sync sends to _bonusWin_8_new.
        /// </summary>
        public void BonusWin_7_new_contest_booster()
        {
            Log.Info("Sending event BonusWin_7_new contest_booster");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, delegate () {
                this._bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
            });
        }

        /// <summary>
        /// This method and BonusWin_8_new_contest_booster_Sync at the top differ only in the field
        /// and the log prefix.
        /// </summary>
        public void BonusWin_7_new_contest_booster_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_7_new contest_booster");
                Pulse.ContextMarshaller.Marshal(this.Game, delegate () {
                    this._bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
                });
            }
            else {
                this._bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
            }
        }
        
        /// <summary>
        /// "xp_booster_timer" is sent asynchronously to _bonusWin_7_new, in the same form as the 8
        /// group's method of the same name.
        /// </summary>
        public void BonusWin_7_new_xp_booster_timer()
        {
            Log.Info("Sending event BonusWin_7_new xp_booster_timer");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, delegate () {
                this._bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
            });
        }

        /// <summary>
        /// The Sync form of xp_booster_timer for _bonusWin_7_new.
        /// </summary>
        public void BonusWin_7_new_xp_booster_timer_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_7_new xp_booster_timer");
                Pulse.ContextMarshaller.Marshal(this.Game, delegate () {
                    this._bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
                });
            }
            else {
                this._bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
            }
        }
        
        /// <summary>
        /// The asynchronous "contest_booster_multiplier" event for _bonusWin_7_new.
        /// </summary>
        public void BonusWin_7_new_contest_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_7_new contest_booster_multiplier");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, delegate () {
                this._bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
            });
        }

        /// <summary>
        /// The Sync form. Callers relying on the log should leave marshal at its default true.
        /// </summary>
        public void BonusWin_7_new_contest_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_7_new contest_booster_multiplier");
                Pulse.ContextMarshaller.Marshal(this.Game, delegate () {
                    this._bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
                });
            }
            else {
                this._bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
            }
        }
        
        /// <summary>
        /// The asynchronous "mega_wheel" event for _bonusWin_7_new.
        /// </summary>
        public void BonusWin_7_new_mega_wheel()
        {
            Log.Info("Sending event BonusWin_7_new mega_wheel");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, delegate () {
                this._bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
            });
        }

        /// <summary>
        /// The Sync form of mega_wheel. A null _bonusWin_7_new fails inside the delegate when
        /// marshal is true, and at the call when marshal is false.
        /// </summary>
        public void BonusWin_7_new_mega_wheel_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_7_new mega_wheel");
                Pulse.ContextMarshaller.Marshal(this.Game, delegate () {
                    this._bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
                });
            }
            else {
                this._bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
            }
        }
        
        /// <summary>
        /// The asynchronous "coins" event for _bonusWin_7_new.
        /// </summary>
        public void BonusWin_7_new_coins()
        {
            Log.Info("Sending event BonusWin_7_new coins");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, delegate () {
                this._bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
            });
        }

        /// <summary>
        /// The Sync form of coins for _bonusWin_7_new.
        /// </summary>
        public void BonusWin_7_new_coins_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_7_new coins");
                Pulse.ContextMarshaller.Marshal(this.Game, delegate () {
                    this._bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
                });
            }
            else {
                this._bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
            }
        }
        
        /// <summary>
        /// This targets _bonusWin_7_newXPDuration, keeping the "hours" and "minutes" events apart
        /// from _bonusWin_7_new's state machine, as in the 8 group.
        /// </summary>
        public void BonusWin_7_newXPDuration_hours()
        {
            Log.Info("Sending event BonusWin_7_newXPDuration hours");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, delegate () {
                this._bonusWin_7_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
            });
        }

        /// <summary>
        /// The Sync form of "hours" for _bonusWin_7_newXPDuration.
        /// </summary>
        public void BonusWin_7_newXPDuration_hours_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_7_newXPDuration hours");
                Pulse.ContextMarshaller.Marshal(this.Game, delegate () {
                    this._bonusWin_7_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
                });
            }
            else {
                this._bonusWin_7_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
            }
        }
        
        /// <summary>
        /// The asynchronous "minutes" event for _bonusWin_7_newXPDuration.
        /// </summary>
        public void BonusWin_7_newXPDuration_minutes()
        {
            Log.Info("Sending event BonusWin_7_newXPDuration minutes");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, delegate () {
                this._bonusWin_7_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
            });
        }

        /// <summary>
        /// The Sync form of "minutes". Both branches send the same literal.
        /// </summary>
        public void BonusWin_7_newXPDuration_minutes_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_7_newXPDuration minutes");
                Pulse.ContextMarshaller.Marshal(this.Game, delegate () {
                    this._bonusWin_7_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
                });
            }
            else {
                this._bonusWin_7_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
            }
        }
        
        /// <summary>
        /// The 6 group starts here, with the same methods and strings as the 7 group but with
        /// _bonusWin_6_new as the target.
        /// </summary>
        public void BonusWin_6_new_jackpot()
        {
            Log.Info("Sending event BonusWin_6_new jackpot");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, delegate () {
                this._bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
            });
        }

        /// <summary>
        /// The Sync form of jackpot for _bonusWin_6_new. Marshal defaults to true.
        /// </summary>
        public void BonusWin_6_new_jackpot_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_6_new jackpot");
                Pulse.ContextMarshaller.Marshal(this.Game, delegate () {
                    this._bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
                });
            }
            else {
                this._bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
            }
        }
        
        /// <summary>
        /// "xp_booster" is sent asynchronously to _bonusWin_6_new.
        /// </summary>
        public void BonusWin_6_new_xp_booster()
        {
            Log.Info("Sending event BonusWin_6_new xp_booster");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, delegate () {
                this._bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
            });
        }

        /// <summary>
        /// The Sync form of xp_booster for _bonusWin_6_new.
        /// </summary>
        public void BonusWin_6_new_xp_booster_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_6_new xp_booster");
                Pulse.ContextMarshaller.Marshal(this.Game, delegate () {
                    this._bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
                });
            }
            else {
                this._bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
            }
        }
        
        /// <summary>
        /// "xp_booster_multiplier" is sent asynchronously to _bonusWin_6_new.
        /// </summary>
        public void BonusWin_6_new_xp_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_6_new xp_booster_multiplier");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, delegate () {
                this._bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
            });
        }

        public void BonusWin_6_new_xp_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_6_new xp_booster_multiplier");
                Pulse.ContextMarshaller.Marshal(this.Game, delegate () {
                    this._bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
                });
            }
            else {
                this._bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
            }
        }
        
        /// <summary>
        /// "bonus_wheel" is sent asynchronously to _bonusWin_6_new.
        /// </summary>
        public void BonusWin_6_new_bonus_wheel()
        {
            Log.Info("Sending event BonusWin_6_new bonus_wheel");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, delegate () {
                this._bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
            });
        }

        public void BonusWin_6_new_bonus_wheel_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_6_new bonus_wheel");
                Pulse.ContextMarshaller.Marshal(this.Game, delegate () {
                    this._bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
                });
            }
            else {
                this._bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
            }
        }
        
        /// <summary>
        /// "epic_wheel" is sent asynchronously to _bonusWin_6_new.
        /// </summary>
        public void BonusWin_6_new_epic_wheel()
        {
            Log.Info("Sending event BonusWin_6_new epic_wheel");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, delegate () {
                this._bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
            });
        }

        public void BonusWin_6_new_epic_wheel_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_6_new epic_wheel");
                Pulse.ContextMarshaller.Marshal(this.Game, delegate () {
                    this._bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
                });
            }
            else {
                this._bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
            }
        }
        
        /// <summary>
        /// "contest_booster" is sent asynchronously to _bonusWin_6_new.
        /// </summary>
        public void BonusWin_6_new_contest_booster()
        {
            Log.Info("Sending event BonusWin_6_new contest_booster");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, delegate () {
                this._bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
            });
        }

        public void BonusWin_6_new_contest_booster_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_6_new contest_booster");
                Pulse.ContextMarshaller.Marshal(this.Game, delegate () {
                    this._bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
                });
            }
            else {
                this._bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
            }
        }
        
        /// <summary>
        /// "xp_booster_timer" is sent asynchronously to _bonusWin_6_new.
        /// </summary>
        public void BonusWin_6_new_xp_booster_timer()
        {
            Log.Info("Sending event BonusWin_6_new xp_booster_timer");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, delegate () {
                this._bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
            });
        }

        public void BonusWin_6_new_xp_booster_timer_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_6_new xp_booster_timer");
                Pulse.ContextMarshaller.Marshal(this.Game, delegate () {
                    this._bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
                });
            }
            else {
                this._bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
            }
        }
        
        /// <summary>
        /// "contest_booster_multiplier" is sent asynchronously to _bonusWin_6_new.
        /// </summary>
        public void BonusWin_6_new_contest_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_6_new contest_booster_multiplier");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, delegate () {
                this._bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
            });
        }

        public void BonusWin_6_new_contest_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_6_new contest_booster_multiplier");
                Pulse.ContextMarshaller.Marshal(this.Game, delegate () {
                    this._bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
                });
            }
            else {
                this._bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
            }
        }
        
        /// <summary>
        /// "mega_wheel" is sent asynchronously to _bonusWin_6_new.
        /// </summary>
        public void BonusWin_6_new_mega_wheel()
        {
            Log.Info("Sending event BonusWin_6_new mega_wheel");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, delegate () {
                this._bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
            });
        }

        public void BonusWin_6_new_mega_wheel_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_6_new mega_wheel");
                Pulse.ContextMarshaller.Marshal(this.Game, delegate () {
                    this._bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
                });
            }
            else {
                this._bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
            }
        }
        
        /// <summary>
        /// "coins" is sent asynchronously to _bonusWin_6_new.
        /// </summary>
        public void BonusWin_6_new_coins()
        {
            Log.Info("Sending event BonusWin_6_new coins");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, delegate () {
                this._bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
            });
        }

        public void BonusWin_6_new_coins_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_6_new coins");
                Pulse.ContextMarshaller.Marshal(this.Game, delegate () {
                    this._bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
                });
            }
            else {
                this._bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
            }
        }
        
        /// <summary>
        /// "hours" goes to _bonusWin_6_newXPDuration, the duration state machine for the 6 group,
        /// through MarshalAsync.
        /// </summary>
        public void BonusWin_6_newXPDuration_hours()
        {
            Log.Info("Sending event BonusWin_6_newXPDuration hours");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, delegate () {
                this._bonusWin_6_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
            });
        }

        /// <summary>
        /// The Sync form of "hours" for _bonusWin_6_newXPDuration. Marshal true logs and uses
        /// Marshal; false calls SendEvent directly.
        /// </summary>
        public void BonusWin_6_newXPDuration_hours_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_6_newXPDuration hours");
                Pulse.ContextMarshaller.Marshal(this.Game, delegate () {
                    this._bonusWin_6_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
                });
            }
            else {
                // The direct send reads _bonusWin_6_newXPDuration at call time, on the caller's
                // thread, without logging.
                this._bonusWin_6_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
            }
        }
    }
}
