/*
 * Sends named string events to several state machines held in fields of the bonus wheel view, with
 * one public method per field and event name, usually paired with a _Sync twin. Each plain method
 * writes a log entry and passes a delegate to ContextMarshaller.MarshalAsync together with
 * this.Game. Each _Sync method does the same through ContextMarshaller.Marshal, or, when marshal
 * is false, calls SendEvent directly and writes no log entry. The delegates capture this, read the
 * target field only when they run, and build a fresh ParamEvent<string> each time. The BonusWin_N
 * fields take prize-kind names such as jackpot or coins, while the XPDuration fields take only
 * hours or minutes.
 */
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews
{
    public partial class BonusWheelMegaWheelViewBase : Node
    {
        /// <summary>
        /// Queues "hours" for _bonusWin_1_newXPDuration. The method returns void and discards
        /// whatever MarshalAsync returns, so a caller cannot wait for the send or observe its
        /// outcome.
        /// </summary>
        public void BonusWin_1_newXPDuration_hours()
        {
            // The log line is written before the delegate is handed over, so it records that a
            // send was requested, not that the machine handled it. The null second argument
            // attaches no exception to the entry.
            Log.Info("Sending event BonusWin_1_newXPDuration hours", null);
            // The lambda captures this, not the field's value, so _bonusWin_1_newXPDuration is
            // read when the delegate runs. If the field is reassigned in between, the newer
            // instance gets the event, and a null field fails inside the delegate rather than
            // here.
            Pulse.ContextMarshaller.MarshalAsync(
                this.Game,
                () => _bonusWin_1_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
        }

        /// <summary>
        /// Sends the same event as the method above, but marshal selects the route. True, the
        /// default, logs and goes through ContextMarshaller.Marshal; false skips both the
        /// marshaller and the log entry.
        /// </summary>
        public void BonusWin_1_newXPDuration_hours_Sync(bool marshal = true)
        {
            // Example: BonusWin_1_newXPDuration_hours_Sync() takes this branch because marshal
            // defaults to true, while BonusWin_1_newXPDuration_hours_Sync(false) falls through to
            // the else branch.
            if (marshal)
            {
                Log.Info("Sending event BonusWin_1_newXPDuration hours", null);
                Pulse.ContextMarshaller.Marshal(
                    this.Game,
                    () => _bonusWin_1_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
            }
            else
            {
                // This is a plain call on the caller's thread. Any exception from SendEvent,
                // including one caused by a null field, propagates straight back to the caller.
                _bonusWin_1_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
            }
        }

        /// <summary>
        /// Sends "minutes" to the machine that receives "hours" above. Hours and minutes are the
        /// only event names this file sends to any XPDuration field, and they leave the matching
        /// BonusWin field untouched.
        /// </summary>
        public void BonusWin_1_newXPDuration_minutes()
        {
            Log.Info("Sending event BonusWin_1_newXPDuration minutes", null);
            Pulse.ContextMarshaller.MarshalAsync(
                this.Game,
                () => _bonusWin_1_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
        }

        /// <summary>
        /// The event literal appears three times here and again in the async twin. A rename must
        /// update every copy, because the method name plays no part in what is actually sent.
        /// </summary>
        public void BonusWin_1_newXPDuration_minutes_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_1_newXPDuration minutes", null);
                Pulse.ContextMarshaller.Marshal(
                    this.Game,
                    () => _bonusWin_1_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
            }
            else
            {
                _bonusWin_1_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
            }
        }

        /// <summary>
        /// Starts the _bonusWin_0 methods. In this file that field receives ten distinct event
        /// names, from jackpot through coins, each with an async method and a _Sync twin.
        /// </summary>
        public void BonusWin_0_jackpot()
        {
            Log.Info("Sending event BonusWin_0 jackpot", null);
            // ParamEvent is constructed inside the lambda, so the event object is created when the
            // delegate runs, not when this method is called.
            Pulse.ContextMarshaller.MarshalAsync(
                this.Game,
                () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
        }

        /// <summary>
        /// Calling with marshal: false is the only way here to send "jackpot" to _bonusWin_0
        /// without going through ContextMarshaller. The SendEvent call then runs on whatever thread
        /// the caller is on.
        /// </summary>
        public void BonusWin_0_jackpot_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_0 jackpot", null);
                Pulse.ContextMarshaller.Marshal(
                    this.Game,
                    () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
            }
            else
            {
                // Unlike the marshalled branch, this one logs nothing, so a trace of sent events
                // rebuilt from the log leaves out every call made with marshal set to false.
                _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
            }
        }

        /// <summary>
        /// "xp_booster" is a different name from "xp_booster_multiplier" and "xp_booster_timer",
        /// and each is sent by its own method. Calling the wrong method sends a different event to
        /// the same machine.
        /// </summary>
        public void BonusWin_0_xp_booster()
        {
            Log.Info("Sending event BonusWin_0 xp_booster", null);
            Pulse.ContextMarshaller.MarshalAsync(
                this.Game,
                () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
        }

        /// <summary>
        /// Example: BonusWin_0_xp_booster_Sync(false) followed by BonusWin_0_coins_Sync(false)
        /// reaches _bonusWin_0 in that order, because both are plain calls on the same thread.
        /// </summary>
        public void BonusWin_0_xp_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_0 xp_booster", null);
                Pulse.ContextMarshaller.Marshal(
                    this.Game,
                    () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
            }
            else
            {
                _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
            }
        }

        public void BonusWin_0_xp_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_0 xp_booster_multiplier", null);
            Pulse.ContextMarshaller.MarshalAsync(
                this.Game,
                () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
        }

        /// <summary>
        /// If _bonusWin_0 or its StateMachine is null, the marshalled route throws inside the
        /// delegate, while the unmarshalled route throws here, in the caller's frame.
        /// </summary>
        public void BonusWin_0_xp_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_0 xp_booster_multiplier", null);
                Pulse.ContextMarshaller.Marshal(
                    this.Game,
                    () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
            }
            else
            {
                _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
            }
        }

        /// <summary>
        /// Sends "bonus_wheel" to _bonusWin_0. this.Game is evaluated at call time as an argument,
        /// whereas _bonusWin_0 is read later, inside the delegate.
        /// </summary>
        public void BonusWin_0_bonus_wheel()
        {
            Log.Info("Sending event BonusWin_0 bonus_wheel", null);
            Pulse.ContextMarshaller.MarshalAsync(
                this.Game,
                () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
        }

        /// <summary>
        /// Passing marshal: true explicitly behaves exactly like omitting it; only a literal false
        /// changes the route.
        /// </summary>
        public void BonusWin_0_bonus_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_0 bonus_wheel", null);
                Pulse.ContextMarshaller.Marshal(
                    this.Game,
                    () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
            }
            else
            {
                // "bonus_wheel", "epic_wheel" and "mega_wheel" are three separate events for the
                // same machine, and each is reached only through its own pair of methods.
                _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
            }
        }

        /// <summary>
        /// Nothing here orders a MarshalAsync delegate against a later direct SendEvent on the same
        /// field. Mixing this method with a _Sync(false) call therefore leaves their relative order
        /// to the marshaller.
        /// </summary>
        public void BonusWin_0_epic_wheel()
        {
            Log.Info("Sending event BonusWin_0 epic_wheel", null);
            Pulse.ContextMarshaller.MarshalAsync(
                this.Game,
                () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
        }

        /// <summary>
        /// Both branches send the identical event string; the flag changes only how the call is
        /// delivered and whether it is logged.
        /// </summary>
        public void BonusWin_0_epic_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_0 epic_wheel", null);
                Pulse.ContextMarshaller.Marshal(
                    this.Game,
                    () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
            }
            else
            {
                _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
            }
        }

        /// <summary>
        /// Sends only "contest_booster", not "contest_booster_multiplier". Repeated calls send it
        /// again each time, since nothing here tracks what was already sent.
        /// </summary>
        public void BonusWin_0_contest_booster()
        {
            Log.Info("Sending event BonusWin_0 contest_booster", null);
            Pulse.ContextMarshaller.MarshalAsync(
                this.Game,
                () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
        }

        /// <summary>
        /// Example: BonusWin_0_contest_booster_Sync(false) runs SendEvent before it returns, on the
        /// caller's own thread.
        /// </summary>
        public void BonusWin_0_contest_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_0 contest_booster", null);
                Pulse.ContextMarshaller.Marshal(
                    this.Game,
                    () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
            }
            else
            {
                _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
            }
        }

        /// <summary>
        /// "xp_booster_timer" goes to _bonusWin_0, not to _bonusWin_0XPDuration. The hours and
        /// minutes events for that second machine come from their own methods further down.
        /// </summary>
        public void BonusWin_0_xp_booster_timer()
        {
            Log.Info("Sending event BonusWin_0 xp_booster_timer", null);
            Pulse.ContextMarshaller.MarshalAsync(
                this.Game,
                () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
        }

        /// <summary>
        /// Both variants write exactly the same log text, so an entry cannot tell you whether it
        /// came from the async method or its _Sync twin.
        /// </summary>
        public void BonusWin_0_xp_booster_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_0 xp_booster_timer", null);
                Pulse.ContextMarshaller.Marshal(
                    this.Game,
                    () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
            }
            else
            {
                _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
            }
        }

        /// <summary>
        /// Sends "contest_booster_multiplier" to _bonusWin_0 and returns as soon as MarshalAsync
        /// returns.
        /// </summary>
        public void BonusWin_0_contest_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_0 contest_booster_multiplier", null);
            Pulse.ContextMarshaller.MarshalAsync(
                this.Game,
                () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
        }

        /// <summary>
        /// Trace with marshal true: the method logs "Sending event BonusWin_0
        /// contest_booster_multiplier", then Marshal receives this.Game and the delegate, which
        /// sends ParamEvent&lt;string&gt;("contest_booster_multiplier") to
        /// _bonusWin_0.StateMachine.
        /// </summary>
        public void BonusWin_0_contest_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_0 contest_booster_multiplier", null);
                Pulse.ContextMarshaller.Marshal(
                    this.Game,
                    () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
            }
            else
            {
                _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
            }
        }

        /// <summary>
        /// Each method name is the target field's name, without its leading underscore and
        /// capitalised, followed by the event literal, and that pattern holds for every machine in
        /// this file.
        /// </summary>
        public void BonusWin_0_mega_wheel()
        {
            Log.Info("Sending event BonusWin_0 mega_wheel", null);
            Pulse.ContextMarshaller.MarshalAsync(
                this.Game,
                () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
        }

        /// <summary>
        /// Log.Info runs before Marshal, so if Marshal throws, the log still holds a "Sending
        /// event" entry for mega_wheel.
        /// </summary>
        public void BonusWin_0_mega_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_0 mega_wheel", null);
                Pulse.ContextMarshaller.Marshal(
                    this.Game,
                    () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
            }
            else
            {
                _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
            }
        }

        /// <summary>
        /// Sends "coins", the last of the ten _bonusWin_0 event names.
        /// </summary>
        public void BonusWin_0_coins()
        {
            Log.Info("Sending event BonusWin_0 coins", null);
            Pulse.ContextMarshaller.MarshalAsync(
                this.Game,
                () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("coins")));
        }

        /// <summary>
        /// Three copies of "coins" must stay in step here, in the log text and both sends, along
        /// with the one in the async twin above.
        /// </summary>
        public void BonusWin_0_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_0 coins", null);
                Pulse.ContextMarshaller.Marshal(
                    this.Game,
                    () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("coins")));
            }
            else
            {
                _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("coins"));
            }
        }

        /// <summary>
        /// _bonusWin_0XPDuration is a separate machine from _bonusWin_0. Sending "hours" here
        /// leaves _bonusWin_0 untouched, and no method in this file sends prize-kind names to this
        /// field.
        /// </summary>
        public void BonusWin_0XPDuration_hours()
        {
            Log.Info("Sending event BonusWin_0XPDuration hours", null);
            Pulse.ContextMarshaller.MarshalAsync(
                this.Game,
                () => _bonusWin_0XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
        }

        /// <summary>
        /// Works like BonusWin_1_newXPDuration_hours_Sync but targets a different field. The two
        /// share an event literal but not a target, so calling the wrong one changes a different
        /// machine.
        /// </summary>
        public void BonusWin_0XPDuration_hours_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_0XPDuration hours", null);
                Pulse.ContextMarshaller.Marshal(
                    this.Game,
                    () => _bonusWin_0XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
            }
            else
            {
                _bonusWin_0XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
            }
        }

        /// <summary>
        /// Sends "minutes" to _bonusWin_0XPDuration. As with every async method here, the caller
        /// gets no result and no completion signal.
        /// </summary>
        public void BonusWin_0XPDuration_minutes()
        {
            Log.Info("Sending event BonusWin_0XPDuration minutes", null);
            Pulse.ContextMarshaller.MarshalAsync(
                this.Game,
                () => _bonusWin_0XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
        }

        public void BonusWin_0XPDuration_minutes_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_0XPDuration minutes", null);
                Pulse.ContextMarshaller.Marshal(
                    this.Game,
                    () => _bonusWin_0XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
            }
            else
            {
                _bonusWin_0XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
            }
        }

        /// <summary>
        /// _bonusWin_15 receives the same ten event names as _bonusWin_0, through methods of
        /// identical shape; only the target field and the log text differ.
        /// </summary>
        public void BonusWin_15_jackpot()
        {
            Log.Info("Sending event BonusWin_15 jackpot", null);
            Pulse.ContextMarshaller.MarshalAsync(
                this.Game,
                () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
        }

        /// <summary>
        /// Example: BonusWin_15_jackpot_Sync() logs "Sending event BonusWin_15 jackpot" and then
        /// marshals, while BonusWin_15_jackpot_Sync(false) only calls SendEvent.
        /// </summary>
        public void BonusWin_15_jackpot_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_15 jackpot", null);
                Pulse.ContextMarshaller.Marshal(
                    this.Game,
                    () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
            }
            else
            {
                _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
            }
        }

        /// <summary>
        /// The same literal sent by BonusWin_0_xp_booster reaches _bonusWin_0 instead of this
        /// field, so it is the method, not the event string, that chooses the machine.
        /// </summary>
        public void BonusWin_15_xp_booster()
        {
            Log.Info("Sending event BonusWin_15 xp_booster", null);
            Pulse.ContextMarshaller.MarshalAsync(
                this.Game,
                () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
        }

        public void BonusWin_15_xp_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_15 xp_booster", null);
                Pulse.ContextMarshaller.Marshal(
                    this.Game,
                    () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
            }
            else
            {
                _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
            }
        }

        /// <summary>
        /// Each call builds its own closure over this, so calling this method twice queues two
        /// delegates and sends the event twice.
        /// </summary>
        public void BonusWin_15_xp_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_15 xp_booster_multiplier", null);
            Pulse.ContextMarshaller.MarshalAsync(
                this.Game,
                () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
        }

        public void BonusWin_15_xp_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_15 xp_booster_multiplier", null);
                Pulse.ContextMarshaller.Marshal(
                    this.Game,
                    () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
            }
            else
            {
                _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
            }
        }

        /// <summary>
        /// Sends "bonus_wheel" to _bonusWin_15 only; _bonusWin_0 and _bonusWin_14 have their own
        /// bonus_wheel methods.
        /// </summary>
        public void BonusWin_15_bonus_wheel()
        {
            Log.Info("Sending event BonusWin_15 bonus_wheel", null);
            Pulse.ContextMarshaller.MarshalAsync(
                this.Game,
                () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
        }

        public void BonusWin_15_bonus_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_15 bonus_wheel", null);
                Pulse.ContextMarshaller.Marshal(
                    this.Game,
                    () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
            }
            else
            {
                _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
            }
        }

        public void BonusWin_15_epic_wheel()
        {
            Log.Info("Sending event BonusWin_15 epic_wheel", null);
            Pulse.ContextMarshaller.MarshalAsync(
                this.Game,
                () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
        }

        /// <summary>
        /// With marshal false, a failure inside SendEvent reaches this method's caller directly,
        /// instead of surfacing wherever the marshaller runs the delegate.
        /// </summary>
        public void BonusWin_15_epic_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_15 epic_wheel", null);
                Pulse.ContextMarshaller.Marshal(
                    this.Game,
                    () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
            }
            else
            {
                _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
            }
        }

        /// <summary>
        /// Sends "contest_booster" to _bonusWin_15 through the async marshaller.
        /// </summary>
        public void BonusWin_15_contest_booster()
        {
            Log.Info("Sending event BonusWin_15 contest_booster", null);
            Pulse.ContextMarshaller.MarshalAsync(
                this.Game,
                () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
        }

        public void BonusWin_15_contest_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_15 contest_booster", null);
                Pulse.ContextMarshaller.Marshal(
                    this.Game,
                    () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
            }
            else
            {
                _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
            }
        }

        /// <summary>
        /// "xp_booster_timer" for _bonusWin_15 is independent of _bonusWin_15XPDuration, whose
        /// hours and minutes methods follow the _bonusWin_15 group.
        /// </summary>
        public void BonusWin_15_xp_booster_timer()
        {
            Log.Info("Sending event BonusWin_15 xp_booster_timer", null);
            Pulse.ContextMarshaller.MarshalAsync(
                this.Game,
                () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
        }

        public void BonusWin_15_xp_booster_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_15 xp_booster_timer", null);
                Pulse.ContextMarshaller.Marshal(
                    this.Game,
                    () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
            }
            else
            {
                _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
            }
        }

        public void BonusWin_15_contest_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_15 contest_booster_multiplier", null);
            Pulse.ContextMarshaller.MarshalAsync(
                this.Game,
                () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
        }

        /// <summary>
        /// The marshalled branch is both logged and passed through Marshal, while the else branch
        /// is neither, so no call reaches the machine while logging and skipping the marshaller.
        /// </summary>
        public void BonusWin_15_contest_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_15 contest_booster_multiplier", null);
                Pulse.ContextMarshaller.Marshal(
                    this.Game,
                    () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
            }
            else
            {
                _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
            }
        }

        /// <summary>
        /// Sends "mega_wheel" to _bonusWin_15. The target is read when the delegate runs, as in the
        /// other async methods.
        /// </summary>
        public void BonusWin_15_mega_wheel()
        {
            Log.Info("Sending event BonusWin_15 mega_wheel", null);
            Pulse.ContextMarshaller.MarshalAsync(
                this.Game,
                () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
        }

        public void BonusWin_15_mega_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_15 mega_wheel", null);
                Pulse.ContextMarshaller.Marshal(
                    this.Game,
                    () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
            }
            else
            {
                _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
            }
        }

        /// <summary>
        /// Sends "coins", the last of the ten _bonusWin_15 event names.
        /// </summary>
        public void BonusWin_15_coins()
        {
            Log.Info("Sending event BonusWin_15 coins", null);
            Pulse.ContextMarshaller.MarshalAsync(
                this.Game,
                () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("coins")));
        }

        public void BonusWin_15_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_15 coins", null);
                Pulse.ContextMarshaller.Marshal(
                    this.Game,
                    () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("coins")));
            }
            else
            {
                _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("coins"));
            }
        }

        /// <summary>
        /// _bonusWin_15XPDuration takes "hours" and "minutes" like the other XPDuration fields, as
        /// a machine separate from _bonusWin_15.
        /// </summary>
        public void BonusWin_15XPDuration_hours()
        {
            Log.Info("Sending event BonusWin_15XPDuration hours", null);
            Pulse.ContextMarshaller.MarshalAsync(
                this.Game,
                () => _bonusWin_15XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
        }

        public void BonusWin_15XPDuration_hours_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_15XPDuration hours", null);
                Pulse.ContextMarshaller.Marshal(
                    this.Game,
                    () => _bonusWin_15XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
            }
            else
            {
                _bonusWin_15XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
            }
        }

        public void BonusWin_15XPDuration_minutes()
        {
            Log.Info("Sending event BonusWin_15XPDuration minutes", null);
            Pulse.ContextMarshaller.MarshalAsync(
                this.Game,
                () => _bonusWin_15XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
        }

        /// <summary>
        /// Example: BonusWin_15XPDuration_minutes_Sync(false) sends "minutes" to
        /// _bonusWin_15XPDuration at once and writes no log entry.
        /// </summary>
        public void BonusWin_15XPDuration_minutes_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_15XPDuration minutes", null);
                Pulse.ContextMarshaller.Marshal(
                    this.Game,
                    () => _bonusWin_15XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
            }
            else
            {
                _bonusWin_15XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
            }
        }

        /// <summary>
        /// Starts the _bonusWin_14 methods. In this file that field receives jackpot, xp_booster,
        /// xp_booster_multiplier, bonus_wheel and epic_wheel.
        /// </summary>
        public void BonusWin_14_jackpot()
        {
            Log.Info("Sending event BonusWin_14 jackpot", null);
            Pulse.ContextMarshaller.MarshalAsync(
                this.Game,
                () => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
        }

        /// <summary>
        /// Sends the same literal as BonusWin_0_jackpot_Sync and BonusWin_15_jackpot_Sync, but to
        /// _bonusWin_14, with the same default of marshal true.
        /// </summary>
        public void BonusWin_14_jackpot_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_14 jackpot", null);
                Pulse.ContextMarshaller.Marshal(
                    this.Game,
                    () => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
            }
            else
            {
                _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
            }
        }

        public void BonusWin_14_xp_booster()
        {
            Log.Info("Sending event BonusWin_14 xp_booster", null);
            Pulse.ContextMarshaller.MarshalAsync(
                this.Game,
                () => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
        }

        /// <summary>
        /// Delivers "xp_booster" to _bonusWin_14 either through Marshal with a log entry or
        /// directly without one, depending on marshal.
        /// </summary>
        public void BonusWin_14_xp_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_14 xp_booster", null);
                Pulse.ContextMarshaller.Marshal(
                    this.Game,
                    () => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
            }
            else
            {
                _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
            }
        }

        public void BonusWin_14_xp_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_14 xp_booster_multiplier", null);
            Pulse.ContextMarshaller.MarshalAsync(
                this.Game,
                () => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
        }

        /// <summary>
        /// The log text names BonusWin_14 so entries can be told apart from the other machines that
        /// take "xp_booster_multiplier", but not from this method's async twin.
        /// </summary>
        public void BonusWin_14_xp_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_14 xp_booster_multiplier", null);
                Pulse.ContextMarshaller.Marshal(
                    this.Game,
                    () => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
            }
            else
            {
                _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
            }
        }

        public void BonusWin_14_bonus_wheel()
        {
            Log.Info("Sending event BonusWin_14 bonus_wheel", null);
            Pulse.ContextMarshaller.MarshalAsync(
                this.Game,
                () => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
        }

        /// <summary>
        /// An explicit false delivers "bonus_wheel" to _bonusWin_14 synchronously, without
        /// ContextMarshaller.
        /// </summary>
        public void BonusWin_14_bonus_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_14 bonus_wheel", null);
                Pulse.ContextMarshaller.Marshal(
                    this.Game,
                    () => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
            }
            else
            {
                _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
            }
        }

        /// <summary>
        /// Sends "epic_wheel" to _bonusWin_14 through MarshalAsync, with this.Game read now and
        /// _bonusWin_14 read when the delegate runs.
        /// </summary>
        public void BonusWin_14_epic_wheel()
        {
            Log.Info("Sending event BonusWin_14 epic_wheel", null);
            Pulse.ContextMarshaller.MarshalAsync(
                this.Game,
                () => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
        }
    }
}
