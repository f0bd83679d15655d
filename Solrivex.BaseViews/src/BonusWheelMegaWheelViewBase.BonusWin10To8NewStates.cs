/*
 * Forwards named string events to the state machines of five child nodes of this view.
 * _bonusWin_10_new, _bonusWin_9_new and _bonusWin_8_new receive reward kinds such as jackpot,
 * coins or mega_wheel, while _bonusWin_10_newXPDuration and _bonusWin_9_newXPDuration receive
 * hours or minutes. Each event has a method that logs and queues the send onto this.Game through
 * Pulse.ContextMarshaller.MarshalAsync. Most events also have a _Sync twin that uses Marshal
 * instead, or, when marshal is false, sends straight from the calling thread without logging. No
 * state is kept here; the child state machines hold all of it.
 */
namespace Solrivex.BaseViews
{
    /// <summary>
    /// Node that represents the View which contains some objects related to the bonus wheel winning, stuff for bonus win and bonus wheel winning, and xp_booster are here as well.
    /// </summary>
    public partial class BonusWheelMegaWheelViewBase : Pulse.Scene.Node
    {
        #region Public Methods
        /// <summary>
        /// Queues the "jackpot" event for the _bonusWin_10_new state machine. The lambda captures
        /// this, so the _bonusWin_10_new field is read when the marshalled delegate runs, not when
        /// this method is called. A fresh ParamEvent is built on every call.
        /// </summary>
        public void BonusWin_10_new_jackpot()
        {
            // This log line comes before the marshalling, so it is written even if the queued send
            // fails later.
            Log.Info("Sending event BonusWin_10_new jackpot");
            // The result of MarshalAsync, if any, is neither kept nor awaited, so this method
            // returns without knowing whether the event was handled.
            Pulse.ContextMarshaller.MarshalAsync(this.Game,() => _bonusWin_10_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot")));
        }

        /// <summary>
        /// Same event as BonusWin_10_new_jackpot, but with a choice of route. marshal defaults to
        /// true, so a call with no argument goes through Marshal rather than MarshalAsync.
        /// </summary>
        public void BonusWin_10_new_jackpot_Sync(bool marshal = true)
        {
            // With marshal false, the else branch calls SendEvent directly on the caller's thread
            // and bypasses the Game context entirely.
            if (marshal)
            {
            // The message text matches the one in the async method, so the log alone cannot tell
            // which of the two methods sent the event.
            Log.Info("Sending event BonusWin_10_new jackpot");
            Pulse.ContextMarshaller.Marshal(this.Game, () => _bonusWin_10_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot")));
            }
            else
            {
                // No log is written on this path, so events sent this way leave no "Sending event"
                // entry.
                _bonusWin_10_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
            }
        }

        /// <summary>
        /// Queues "xp_booster" for _bonusWin_10_new. The string must match what that state machine
        /// expects, because nothing here checks it.
        /// </summary>
        public void BonusWin_10_new_xp_booster()
        {
            Log.Info("Sending event BonusWin_10_new xp_booster");
            Pulse.ContextMarshaller.MarshalAsync(this.Game,() => _bonusWin_10_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster")));
        }

        /// <summary>
        /// Synchronous-capable twin of BonusWin_10_new_xp_booster. Passing false skips both the
        /// marshaller and the log line.
        /// </summary>
        public void BonusWin_10_new_xp_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
            Log.Info("Sending event BonusWin_10_new xp_booster");
            Pulse.ContextMarshaller.Marshal(this.Game, () => _bonusWin_10_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster")));
            }
            else
            {
                _bonusWin_10_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
            }
        }

        /// <summary>
        /// Queues "xp_booster_multiplier" for _bonusWin_10_new through MarshalAsync on this.Game.
        /// </summary>
        public void BonusWin_10_new_xp_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_10_new xp_booster_multiplier");
            Pulse.ContextMarshaller.MarshalAsync(this.Game,() => _bonusWin_10_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier")));
        }

        /// <summary>
        /// Sends "xp_booster_multiplier" to _bonusWin_10_new through Marshal, or directly when
        /// marshal is false.
        /// </summary>
        public void BonusWin_10_new_xp_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
            Log.Info("Sending event BonusWin_10_new xp_booster_multiplier");
            Pulse.ContextMarshaller.Marshal(this.Game, () => _bonusWin_10_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier")));
            }
            else
            {
                _bonusWin_10_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
            }
        }

        /// <summary>
        /// Queues "bonus_wheel" for _bonusWin_10_new. The event is requested only when the delegate
        /// runs in the Game context.
        /// </summary>
        public void BonusWin_10_new_bonus_wheel()
        {
            Log.Info("Sending event BonusWin_10_new bonus_wheel");
            Pulse.ContextMarshaller.MarshalAsync(this.Game,() => _bonusWin_10_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel")));
        }

        /// <summary>
        /// Sync form for "bonus_wheel" on _bonusWin_10_new. The logged branch and the direct branch
        /// send an identical event object shape.
        /// </summary>
        public void BonusWin_10_new_bonus_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
            Log.Info("Sending event BonusWin_10_new bonus_wheel");
            Pulse.ContextMarshaller.Marshal(this.Game, () => _bonusWin_10_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel")));
            }
            else
            {
                _bonusWin_10_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
            }
        }

        /// <summary>
        /// Queues "epic_wheel" for _bonusWin_10_new via MarshalAsync.
        /// </summary>
        public void BonusWin_10_new_epic_wheel()
        {
            Log.Info("Sending event BonusWin_10_new epic_wheel");
            Pulse.ContextMarshaller.MarshalAsync(this.Game,() => _bonusWin_10_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel")));
        }

        /// <summary>
        /// Sends "epic_wheel" to _bonusWin_10_new, marshalled with Marshal by default or directly
        /// when marshal is false.
        /// </summary>
        public void BonusWin_10_new_epic_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
            Log.Info("Sending event BonusWin_10_new epic_wheel");
            Pulse.ContextMarshaller.Marshal(this.Game, () => _bonusWin_10_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel")));
            }
            else
            {
                _bonusWin_10_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
            }
        }

        /// <summary>
        /// Queues "contest_booster" for _bonusWin_10_new through the async marshaller.
        /// </summary>
        public void BonusWin_10_new_contest_booster()
        {
            Log.Info("Sending event BonusWin_10_new contest_booster");
            Pulse.ContextMarshaller.MarshalAsync(this.Game,() => _bonusWin_10_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster")));
        }

        /// <summary>
        /// Sync twin for "contest_booster" on _bonusWin_10_new. The log call sits inside the
        /// marshal branch, so only marshalled sends are logged.
        /// </summary>
        public void BonusWin_10_new_contest_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
            Log.Info("Sending event BonusWin_10_new contest_booster");
            Pulse.ContextMarshaller.Marshal(this.Game, () => _bonusWin_10_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster")));
            }
            else
            {
                _bonusWin_10_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
            }
        }

        /// <summary>
        /// Queues "xp_booster_timer" for _bonusWin_10_new. This goes to the reward-kind node, not
        /// to _bonusWin_10_newXPDuration.
        /// </summary>
        public void BonusWin_10_new_xp_booster_timer()
        {
            Log.Info("Sending event BonusWin_10_new xp_booster_timer");
            Pulse.ContextMarshaller.MarshalAsync(this.Game,() => _bonusWin_10_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer")));
        }

        /// <summary>
        /// Sends "xp_booster_timer" to _bonusWin_10_new, via Marshal when marshal is true and
        /// directly otherwise.
        /// </summary>
        public void BonusWin_10_new_xp_booster_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
            Log.Info("Sending event BonusWin_10_new xp_booster_timer");
            Pulse.ContextMarshaller.Marshal(this.Game, () => _bonusWin_10_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer")));
            }
            else
            {
                _bonusWin_10_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
            }
        }

        /// <summary>
        /// Queues "contest_booster_multiplier" for _bonusWin_10_new via MarshalAsync.
        /// </summary>
        public void BonusWin_10_new_contest_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_10_new contest_booster_multiplier");
            Pulse.ContextMarshaller.MarshalAsync(this.Game,() => _bonusWin_10_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier")));
        }

        /// <summary>
        /// Sync form for "contest_booster_multiplier" on _bonusWin_10_new; the default argument
        /// picks the marshalled route.
        /// </summary>
        public void BonusWin_10_new_contest_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
            Log.Info("Sending event BonusWin_10_new contest_booster_multiplier");
            Pulse.ContextMarshaller.Marshal(this.Game, () => _bonusWin_10_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier")));
            }
            else
            {
                _bonusWin_10_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
            }
        }

        /// <summary>
        /// Queues "mega_wheel" for _bonusWin_10_new through MarshalAsync on this.Game.
        /// </summary>
        public void BonusWin_10_new_mega_wheel()
        {
            Log.Info("Sending event BonusWin_10_new mega_wheel");
            Pulse.ContextMarshaller.MarshalAsync(this.Game,() => _bonusWin_10_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel")));
        }

        /// <summary>
        /// Sends "mega_wheel" to _bonusWin_10_new, either marshalled and logged or direct and
        /// unlogged.
        /// </summary>
        public void BonusWin_10_new_mega_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
            Log.Info("Sending event BonusWin_10_new mega_wheel");
            Pulse.ContextMarshaller.Marshal(this.Game, () => _bonusWin_10_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel")));
            }
            else
            {
                _bonusWin_10_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
            }
        }

        /// <summary>
        /// Queues "coins" for _bonusWin_10_new. Like every async method here, it returns before the
        /// event is known to be delivered.
        /// </summary>
        public void BonusWin_10_new_coins()
        {
            Log.Info("Sending event BonusWin_10_new coins");
            Pulse.ContextMarshaller.MarshalAsync(this.Game,() => _bonusWin_10_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")));
        }

        /// <summary>
        /// Sync twin for "coins" on _bonusWin_10_new. A caller on another thread should keep the
        /// default true so the send goes through this.Game.
        /// </summary>
        public void BonusWin_10_new_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
            Log.Info("Sending event BonusWin_10_new coins");
            Pulse.ContextMarshaller.Marshal(this.Game, () => _bonusWin_10_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")));
            }
            else
            {
                _bonusWin_10_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
            }
        }

        /// <summary>
        /// Queues "hours" for the separate _bonusWin_10_newXPDuration node, whose state machine is
        /// distinct from _bonusWin_10_new. Sending "hours" to _bonusWin_10_new instead would reach
        /// the wrong machine.
        /// </summary>
        public void BonusWin_10_newXPDuration_hours()
        {
            // The logged name is "BonusWin_10_newXPDuration", not "BonusWin_10_new", so log
            // searches for one node do not match the other.
            Log.Info("Sending event BonusWin_10_newXPDuration hours");
            Pulse.ContextMarshaller.MarshalAsync(this.Game,() => _bonusWin_10_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours")));
        }

        /// <summary>
        /// Sends "hours" to _bonusWin_10_newXPDuration, marshalled by default or directly when
        /// marshal is false.
        /// </summary>
        public void BonusWin_10_newXPDuration_hours_Sync(bool marshal = true)
        {
            if (marshal)
            {
            Log.Info("Sending event BonusWin_10_newXPDuration hours");
            Pulse.ContextMarshaller.Marshal(this.Game, () => _bonusWin_10_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours")));
            }
            else
            {
                _bonusWin_10_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
            }
        }

        /// <summary>
        /// Queues "minutes" for _bonusWin_10_newXPDuration via MarshalAsync.
        /// </summary>
        public void BonusWin_10_newXPDuration_minutes()
        {
            Log.Info("Sending event BonusWin_10_newXPDuration minutes");
            Pulse.ContextMarshaller.MarshalAsync(this.Game,() => _bonusWin_10_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes")));
        }

        /// <summary>
        /// Sync form for "minutes" on _bonusWin_10_newXPDuration; the direct branch writes no log
        /// line.
        /// </summary>
        public void BonusWin_10_newXPDuration_minutes_Sync(bool marshal = true)
        {
            if (marshal)
            {
            Log.Info("Sending event BonusWin_10_newXPDuration minutes");
            Pulse.ContextMarshaller.Marshal(this.Game, () => _bonusWin_10_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes")));
            }
            else
            {
                _bonusWin_10_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
            }
        }

        /// <summary>
        /// Queues "jackpot" for _bonusWin_9_new. The event strings for the 9 node are the same as
        /// for the 10 node; only the target field and log label differ.
        /// </summary>
        public void BonusWin_9_new_jackpot()
        {
            Log.Info("Sending event BonusWin_9_new jackpot");
            Pulse.ContextMarshaller.MarshalAsync(this.Game,() => _bonusWin_9_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot")));
        }

        /// <summary>
        /// Sends "jackpot" to _bonusWin_9_new through Marshal, or directly when marshal is false.
        /// </summary>
        public void BonusWin_9_new_jackpot_Sync(bool marshal = true)
        {
            if (marshal)
            {
            Log.Info("Sending event BonusWin_9_new jackpot");
            Pulse.ContextMarshaller.Marshal(this.Game, () => _bonusWin_9_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot")));
            }
            else
            {
                _bonusWin_9_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
            }
        }

        /// <summary>
        /// Queues "xp_booster" for _bonusWin_9_new through MarshalAsync on this.Game.
        /// </summary>
        public void BonusWin_9_new_xp_booster()
        {
            Log.Info("Sending event BonusWin_9_new xp_booster");
            Pulse.ContextMarshaller.MarshalAsync(this.Game,() => _bonusWin_9_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster")));
        }

        /// <summary>
        /// Sync twin for "xp_booster" on _bonusWin_9_new.
        /// </summary>
        public void BonusWin_9_new_xp_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
            Log.Info("Sending event BonusWin_9_new xp_booster");
            Pulse.ContextMarshaller.Marshal(this.Game, () => _bonusWin_9_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster")));
            }
            else
            {
                _bonusWin_9_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
            }
        }

        /// <summary>
        /// Queues "xp_booster_multiplier" for _bonusWin_9_new; the field is read inside the lambda
        /// when it runs.
        /// </summary>
        public void BonusWin_9_new_xp_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_9_new xp_booster_multiplier");
            Pulse.ContextMarshaller.MarshalAsync(this.Game,() => _bonusWin_9_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier")));
        }

        /// <summary>
        /// Sends "xp_booster_multiplier" to _bonusWin_9_new, logged only on the marshalled branch.
        /// </summary>
        public void BonusWin_9_new_xp_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
            Log.Info("Sending event BonusWin_9_new xp_booster_multiplier");
            Pulse.ContextMarshaller.Marshal(this.Game, () => _bonusWin_9_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier")));
            }
            else
            {
                _bonusWin_9_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
            }
        }

        /// <summary>
        /// Queues "bonus_wheel" for _bonusWin_9_new via MarshalAsync.
        /// </summary>
        public void BonusWin_9_new_bonus_wheel()
        {
            Log.Info("Sending event BonusWin_9_new bonus_wheel");
            Pulse.ContextMarshaller.MarshalAsync(this.Game,() => _bonusWin_9_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel")));
        }

        /// <summary>
        /// Sync form for "bonus_wheel" on _bonusWin_9_new; calling it with false sends from the
        /// current thread.
        /// </summary>
        public void BonusWin_9_new_bonus_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
            Log.Info("Sending event BonusWin_9_new bonus_wheel");
            Pulse.ContextMarshaller.Marshal(this.Game, () => _bonusWin_9_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel")));
            }
            else
            {
                _bonusWin_9_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
            }
        }

        /// <summary>
        /// Queues "epic_wheel" for _bonusWin_9_new through the async marshaller.
        /// </summary>
        public void BonusWin_9_new_epic_wheel()
        {
            Log.Info("Sending event BonusWin_9_new epic_wheel");
            Pulse.ContextMarshaller.MarshalAsync(this.Game,() => _bonusWin_9_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel")));
        }

        /// <summary>
        /// Sends "epic_wheel" to _bonusWin_9_new, through Marshal when marshal is true.
        /// </summary>
        public void BonusWin_9_new_epic_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
            Log.Info("Sending event BonusWin_9_new epic_wheel");
            Pulse.ContextMarshaller.Marshal(this.Game, () => _bonusWin_9_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel")));
            }
            else
            {
                _bonusWin_9_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
            }
        }

        /// <summary>
        /// Queues "contest_booster" for _bonusWin_9_new via MarshalAsync.
        /// </summary>
        public void BonusWin_9_new_contest_booster()
        {
            Log.Info("Sending event BonusWin_9_new contest_booster");
            Pulse.ContextMarshaller.MarshalAsync(this.Game,() => _bonusWin_9_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster")));
        }

        /// <summary>
        /// Sync twin for "contest_booster" on _bonusWin_9_new; the direct path skips both Game and
        /// the log.
        /// </summary>
        public void BonusWin_9_new_contest_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
            Log.Info("Sending event BonusWin_9_new contest_booster");
            Pulse.ContextMarshaller.Marshal(this.Game, () => _bonusWin_9_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster")));
            }
            else
            {
                _bonusWin_9_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
            }
        }

        /// <summary>
        /// Queues "xp_booster_timer" for _bonusWin_9_new, not for _bonusWin_9_newXPDuration.
        /// </summary>
        public void BonusWin_9_new_xp_booster_timer()
        {
            Log.Info("Sending event BonusWin_9_new xp_booster_timer");
            Pulse.ContextMarshaller.MarshalAsync(this.Game,() => _bonusWin_9_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer")));
        }

        /// <summary>
        /// Sends "xp_booster_timer" to _bonusWin_9_new, marshalled by default or directly when
        /// marshal is false.
        /// </summary>
        public void BonusWin_9_new_xp_booster_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
            Log.Info("Sending event BonusWin_9_new xp_booster_timer");
            Pulse.ContextMarshaller.Marshal(this.Game, () => _bonusWin_9_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer")));
            }
            else
            {
                _bonusWin_9_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
            }
        }

        /// <summary>
        /// Queues "contest_booster_multiplier" for _bonusWin_9_new through MarshalAsync on
        /// this.Game.
        /// </summary>
        public void BonusWin_9_new_contest_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_9_new contest_booster_multiplier");
            Pulse.ContextMarshaller.MarshalAsync(this.Game,() => _bonusWin_9_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier")));
        }

        /// <summary>
        /// Sync form for "contest_booster_multiplier" on _bonusWin_9_new.
        /// </summary>
        public void BonusWin_9_new_contest_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
            Log.Info("Sending event BonusWin_9_new contest_booster_multiplier");
            Pulse.ContextMarshaller.Marshal(this.Game, () => _bonusWin_9_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier")));
            }
            else
            {
                _bonusWin_9_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
            }
        }

        /// <summary>
        /// Queues "mega_wheel" for _bonusWin_9_new via MarshalAsync.
        /// </summary>
        public void BonusWin_9_new_mega_wheel()
        {
            Log.Info("Sending event BonusWin_9_new mega_wheel");
            Pulse.ContextMarshaller.MarshalAsync(this.Game,() => _bonusWin_9_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel")));
        }

        /// <summary>
        /// Sends "mega_wheel" to _bonusWin_9_new, logged and marshalled, or unlogged and direct.
        /// </summary>
        public void BonusWin_9_new_mega_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
            Log.Info("Sending event BonusWin_9_new mega_wheel");
            Pulse.ContextMarshaller.Marshal(this.Game, () => _bonusWin_9_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel")));
            }
            else
            {
                _bonusWin_9_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
            }
        }

        /// <summary>
        /// Queues "coins" for _bonusWin_9_new; nothing from the marshaller is returned to the
        /// caller.
        /// </summary>
        public void BonusWin_9_new_coins()
        {
            Log.Info("Sending event BonusWin_9_new coins");
            Pulse.ContextMarshaller.MarshalAsync(this.Game,() => _bonusWin_9_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")));
        }

        /// <summary>
        /// Sync twin for "coins" on _bonusWin_9_new; the default true keeps the send in the Game
        /// context.
        /// </summary>
        public void BonusWin_9_new_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
            Log.Info("Sending event BonusWin_9_new coins");
            Pulse.ContextMarshaller.Marshal(this.Game, () => _bonusWin_9_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")));
            }
            else
            {
                _bonusWin_9_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
            }
        }

        /// <summary>
        /// Queues "hours" for the _bonusWin_9_newXPDuration node, separate from _bonusWin_9_new.
        /// </summary>
        public void BonusWin_9_newXPDuration_hours()
        {
            Log.Info("Sending event BonusWin_9_newXPDuration hours");
            Pulse.ContextMarshaller.MarshalAsync(this.Game,() => _bonusWin_9_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours")));
        }

        /// <summary>
        /// Sends "hours" to _bonusWin_9_newXPDuration through Marshal, or directly when marshal is
        /// false.
        /// </summary>
        public void BonusWin_9_newXPDuration_hours_Sync(bool marshal = true)
        {
            if (marshal)
            {
            Log.Info("Sending event BonusWin_9_newXPDuration hours");
            Pulse.ContextMarshaller.Marshal(this.Game, () => _bonusWin_9_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours")));
            }
            else
            {
                _bonusWin_9_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
            }
        }

        /// <summary>
        /// Queues "minutes" for _bonusWin_9_newXPDuration via MarshalAsync.
        /// </summary>
        public void BonusWin_9_newXPDuration_minutes()
        {
            Log.Info("Sending event BonusWin_9_newXPDuration minutes");
            Pulse.ContextMarshaller.MarshalAsync(this.Game,() => _bonusWin_9_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes")));
        }

        /// <summary>
        /// Sync form for "minutes" on _bonusWin_9_newXPDuration; only the marshalled branch logs.
        /// </summary>
        public void BonusWin_9_newXPDuration_minutes_Sync(bool marshal = true)
        {
            if (marshal)
            {
            Log.Info("Sending event BonusWin_9_newXPDuration minutes");
            Pulse.ContextMarshaller.Marshal(this.Game, () => _bonusWin_9_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes")));
            }
            else
            {
                _bonusWin_9_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
            }
        }

        /// <summary>
        /// Queues "jackpot" for _bonusWin_8_new, the third reward-kind node, using the same event
        /// strings as the 10 and 9 nodes.
        /// </summary>
        public void BonusWin_8_new_jackpot()
        {
            Log.Info("Sending event BonusWin_8_new jackpot");
            Pulse.ContextMarshaller.MarshalAsync(this.Game,() => _bonusWin_8_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot")));
        }

        /// <summary>
        /// Sends "jackpot" to _bonusWin_8_new, marshalled by default or directly when marshal is
        /// false.
        /// </summary>
        public void BonusWin_8_new_jackpot_Sync(bool marshal = true)
        {
            if (marshal)
            {
            Log.Info("Sending event BonusWin_8_new jackpot");
            Pulse.ContextMarshaller.Marshal(this.Game, () => _bonusWin_8_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot")));
            }
            else
            {
                _bonusWin_8_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
            }
        }

        /// <summary>
        /// Queues "xp_booster" for _bonusWin_8_new through MarshalAsync on this.Game.
        /// </summary>
        public void BonusWin_8_new_xp_booster()
        {
            Log.Info("Sending event BonusWin_8_new xp_booster");
            Pulse.ContextMarshaller.MarshalAsync(this.Game,() => _bonusWin_8_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster")));
        }

        /// <summary>
        /// Sync twin for "xp_booster" on _bonusWin_8_new; the false path writes no log.
        /// </summary>
        public void BonusWin_8_new_xp_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
            Log.Info("Sending event BonusWin_8_new xp_booster");
            Pulse.ContextMarshaller.Marshal(this.Game, () => _bonusWin_8_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster")));
            }
            else
            {
                _bonusWin_8_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
            }
        }

        /// <summary>
        /// Queues "xp_booster_multiplier" for _bonusWin_8_new via the async marshaller.
        /// </summary>
        public void BonusWin_8_new_xp_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_8_new xp_booster_multiplier");
            Pulse.ContextMarshaller.MarshalAsync(this.Game,() => _bonusWin_8_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier")));
        }

        /// <summary>
        /// Sends "xp_booster_multiplier" to _bonusWin_8_new, via Marshal when marshal is true.
        /// </summary>
        public void BonusWin_8_new_xp_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
            Log.Info("Sending event BonusWin_8_new xp_booster_multiplier");
            Pulse.ContextMarshaller.Marshal(this.Game, () => _bonusWin_8_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier")));
            }
            else
            {
                _bonusWin_8_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
            }
        }

        /// <summary>
        /// Queues "bonus_wheel" for _bonusWin_8_new; the field is read when the delegate runs.
        /// </summary>
        public void BonusWin_8_new_bonus_wheel()
        {
            Log.Info("Sending event BonusWin_8_new bonus_wheel");
            Pulse.ContextMarshaller.MarshalAsync(this.Game,() => _bonusWin_8_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel")));
        }

        /// <summary>
        /// Sync form for "bonus_wheel" on _bonusWin_8_new; passing false sends from the caller's
        /// thread.
        /// </summary>
        public void BonusWin_8_new_bonus_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
            Log.Info("Sending event BonusWin_8_new bonus_wheel");
            Pulse.ContextMarshaller.Marshal(this.Game, () => _bonusWin_8_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel")));
            }
            else
            {
                _bonusWin_8_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
            }
        }

        /// <summary>
        /// Queues "epic_wheel" for _bonusWin_8_new through MarshalAsync.
        /// </summary>
        public void BonusWin_8_new_epic_wheel()
        {
            Log.Info("Sending event BonusWin_8_new epic_wheel");
            Pulse.ContextMarshaller.MarshalAsync(this.Game,() => _bonusWin_8_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel")));
        }

        /// <summary>
        /// Sends "epic_wheel" to _bonusWin_8_new, logged and marshalled, or direct and unlogged.
        /// </summary>
        public void BonusWin_8_new_epic_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
            Log.Info("Sending event BonusWin_8_new epic_wheel");
            Pulse.ContextMarshaller.Marshal(this.Game, () => _bonusWin_8_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel")));
            }
            else
            {
                _bonusWin_8_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
            }
        }

        /// <summary>
        /// Queues "contest_booster" for _bonusWin_8_new. The only way to send this event to that
        /// node is through MarshalAsync, so a send here always goes through this.Game
        /// asynchronously.
        /// </summary>
        public void BonusWin_8_new_contest_booster()
        {
            Log.Info("Sending event BonusWin_8_new contest_booster");
            Pulse.ContextMarshaller.MarshalAsync(this.Game,() => _bonusWin_8_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster")));
        }
        #endregion
    }
}
