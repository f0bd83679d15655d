/*
 * Forwards named triggers to the state machines of the view's _bonusWin_14, _bonusWin_13 and
 * _bonusWin_12 fields and their XPDuration companions. Every method sends one fixed string,
 * wrapped in a new Pulse ParamEvent<string>, to one field's StateMachine. Methods come in pairs.
 * The plain form logs and queues the send with ContextMarshaller.MarshalAsync against base.Game.
 * The _Sync form either logs and goes through ContextMarshaller.Marshal, or, with marshal false,
 * calls SendEvent directly without logging. The lambdas read the field through this when they run,
 * so the target is whatever instance the field holds at that moment.
 */
namespace Solrivex.BaseViews
{
    using Solrivex;
    
    
    public partial class BonusWheelFreeWheelViewBase : global::Pulse.Scene.Node
    {
        
        /// <summary>
        /// Sends "epic_wheel" to _bonusWin_14's machine by one of two routes chosen by marshal; a
        /// caller that passes no argument gets the default true, the logged and marshalled route.
        /// </summary>
        public void BonusWin_14_epic_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_14 epic_wheel", null);
                // The lambda reads this._bonusWin_14 when ContextMarshaller runs it, not when the
                // lambda is built, so if the field is replaced before then, the newer instance
                // receives the event.
                global::Pulse.ContextMarshaller.Marshal(base.Game, () => this._bonusWin_14.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("epic_wheel")));
            }
            else
            {
                // With marshal false nothing is logged and ContextMarshaller is skipped, so
                // SendEvent runs on the calling thread, and a null _bonusWin_14 throws
                // NullReferenceException straight back to the caller.
                this._bonusWin_14.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("epic_wheel"));
            }
        }
        
        /// <summary>
        /// Fire-and-forget form: it returns void and hands the send to MarshalAsync, so the caller
        /// gets no signal of when the machine handled "contest_booster".
        /// </summary>
        public void BonusWin_14_contest_booster()
        {
            // The log line is written before the send is handed off, so it records the request
            // rather than the transition and can appear before the event is processed.
            Log.Info("Sending event BonusWin_14 contest_booster", null);
            global::Pulse.ContextMarshaller.MarshalAsync(base.Game, () => this._bonusWin_14.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("contest_booster")));
        }
        
        /// <summary>
        /// Counterpart of BonusWin_14_contest_booster with the same field and event literal, but
        /// routed through Marshal instead of MarshalAsync, or sent inline when marshal is false.
        /// </summary>
        public void BonusWin_14_contest_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_14 contest_booster", null);
                global::Pulse.ContextMarshaller.Marshal(base.Game, () => this._bonusWin_14.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("contest_booster")));
            }
            else
            {
                // Example: BonusWin_14_contest_booster_Sync(false) writes no "Sending event" line,
                // so a log trace does not show sends made through this branch.
                this._bonusWin_14.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("contest_booster"));
            }
        }
        
        /// <summary>
        /// Sends "xp_booster_timer" to _bonusWin_14. The log text and the event literal are
        /// separate strings, so renaming the event means editing both to keep the logs accurate.
        /// </summary>
        public void BonusWin_14_xp_booster_timer()
        {
            Log.Info("Sending event BonusWin_14 xp_booster_timer", null);
            // A new ParamEvent is built inside the lambda on every call, so repeated or
            // overlapping sends never share an event object.
            global::Pulse.ContextMarshaller.MarshalAsync(base.Game, () => this._bonusWin_14.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("xp_booster_timer")));
        }
        
        /// <summary>
        /// Calling this twice sends "xp_booster_timer" twice; nothing here checks the machine's
        /// current state or suppresses duplicates.
        /// </summary>
        public void BonusWin_14_xp_booster_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_14 xp_booster_timer", null);
                global::Pulse.ContextMarshaller.Marshal(base.Game, () => this._bonusWin_14.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("xp_booster_timer")));
            }
            else
            {
                // Inline send: correct only where calling SendEvent from the current thread is
                // acceptable, since no marshalling happens on this path.
                this._bonusWin_14.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("xp_booster_timer"));
            }
        }
        
        /// <summary>
        /// "contest_booster_multiplier" is a different literal from "contest_booster". Each is
        /// passed whole to ParamEvent, so the two stay separate events for the machine.
        /// </summary>
        public void BonusWin_14_contest_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_14 contest_booster_multiplier", null);
            global::Pulse.ContextMarshaller.MarshalAsync(base.Game, () => this._bonusWin_14.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("contest_booster_multiplier")));
        }
        
        /// <summary>
        /// Both branches build an identical event and target the same field; marshal changes only
        /// the route and whether a log line is written.
        /// </summary>
        public void BonusWin_14_contest_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_14 contest_booster_multiplier", null);
                // Marshal receives base.Game as its context argument, the same one the async forms
                // pass to MarshalAsync.
                global::Pulse.ContextMarshaller.Marshal(base.Game, () => this._bonusWin_14.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("contest_booster_multiplier")));
            }
            else
            {
                this._bonusWin_14.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
            }
        }
        
        /// <summary>
        /// Queues "mega_wheel" for _bonusWin_14 through MarshalAsync after logging; the method
        /// returns without waiting for the send.
        /// </summary>
        public void BonusWin_14_mega_wheel()
        {
            Log.Info("Sending event BonusWin_14 mega_wheel", null);
            global::Pulse.ContextMarshaller.MarshalAsync(base.Game, () => this._bonusWin_14.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mega_wheel")));
        }
        
        /// <summary>
        /// Same field and event as BonusWin_14_mega_wheel. Pass false only when the caller wants
        /// the send done immediately and without the log line.
        /// </summary>
        public void BonusWin_14_mega_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_14 mega_wheel", null);
                global::Pulse.ContextMarshaller.Marshal(base.Game, () => this._bonusWin_14.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mega_wheel")));
            }
            else
            {
                // The event string must match the name the target machine expects, because it is
                // handed over as-is and is the only thing identifying the event.
                this._bonusWin_14.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mega_wheel"));
            }
        }
        
        /// <summary>
        /// Sends "coins" to _bonusWin_14. Like the others, it carries no amount; the ParamEvent's
        /// only parameter is the event name.
        /// </summary>
        public void BonusWin_14_coins()
        {
            Log.Info("Sending event BonusWin_14 coins", null);
            global::Pulse.ContextMarshaller.MarshalAsync(base.Game, () => this._bonusWin_14.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("coins")));
        }
        
        /// <summary>
        /// Example: BonusWin_14_coins_Sync() logs "Sending event BonusWin_14 coins" and then calls
        /// Marshal with a lambda that sends ParamEvent&lt;string&gt;("coins") to
        /// _bonusWin_14.StateMachine.
        /// </summary>
        public void BonusWin_14_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_14 coins", null);
                global::Pulse.ContextMarshaller.Marshal(base.Game, () => this._bonusWin_14.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("coins")));
            }
            else
            {
                // A null _bonusWin_14 here fails synchronously inside this method, unlike the
                // marshalled branch, where the field is dereferenced only when the lambda
                // executes.
                this._bonusWin_14.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("coins"));
            }
        }
        
        /// <summary>
        /// Targets _bonusWin_14XPDuration, not _bonusWin_14. Calling it sends "hours" to the
        /// companion field's machine and leaves _bonusWin_14's machine untouched.
        /// </summary>
        public void BonusWin_14XPDuration_hours()
        {
            Log.Info("Sending event BonusWin_14XPDuration hours", null);
            // The log label uses the companion's name, so "BonusWin_14XPDuration hours" lines can
            // be told apart from events sent to _bonusWin_14.
            global::Pulse.ContextMarshaller.MarshalAsync(base.Game, () => this._bonusWin_14XPDuration.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("hours")));
        }
        
        /// <summary>
        /// Synchronous counterpart for "hours" on _bonusWin_14XPDuration; with the default marshal
        /// true it logs, then goes through Marshal.
        /// </summary>
        public void BonusWin_14XPDuration_hours_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_14XPDuration hours", null);
                global::Pulse.ContextMarshaller.Marshal(base.Game, () => this._bonusWin_14XPDuration.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("hours")));
            }
            else
            {
                // Unmarshalled send to the companion field, with no log line; a null
                // _bonusWin_14XPDuration throws to the caller.
                this._bonusWin_14XPDuration.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("hours"));
            }
        }
        
        /// <summary>
        /// Sends "minutes" to _bonusWin_14XPDuration. "hours" and "minutes" are separate events,
        /// and neither method sends the other.
        /// </summary>
        public void BonusWin_14XPDuration_minutes()
        {
            Log.Info("Sending event BonusWin_14XPDuration minutes", null);
            global::Pulse.ContextMarshaller.MarshalAsync(base.Game, () => this._bonusWin_14XPDuration.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("minutes")));
        }
        
        /// <summary>
        /// Example: BonusWin_14XPDuration_minutes_Sync(false) calls
        /// _bonusWin_14XPDuration.StateMachine.SendEvent with "minutes" on the current thread and
        /// returns after it.
        /// </summary>
        public void BonusWin_14XPDuration_minutes_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_14XPDuration minutes", null);
                global::Pulse.ContextMarshaller.Marshal(base.Game, () => this._bonusWin_14XPDuration.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("minutes")));
            }
            else
            {
                this._bonusWin_14XPDuration.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("minutes"));
            }
        }
        
        /// <summary>
        /// Starts the _bonusWin_13 group, which uses the same event names as _bonusWin_14. Copying
        /// a method between groups means changing the field, the log text and the method name
        /// together.
        /// </summary>
        public void BonusWin_13_jackpot()
        {
            Log.Info("Sending event BonusWin_13 jackpot", null);
            // The lambda reads this._bonusWin_13 when it runs, so a replacement assigned after
            // this call but before execution is the one that receives "jackpot".
            global::Pulse.ContextMarshaller.MarshalAsync(base.Game, () => this._bonusWin_13.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("jackpot")));
        }
        
        /// <summary>
        /// Synchronous form of BonusWin_13_jackpot; marshal defaults to true, so omitting the
        /// argument keeps logging and marshalling.
        /// </summary>
        public void BonusWin_13_jackpot_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_13 jackpot", null);
                global::Pulse.ContextMarshaller.Marshal(base.Game, () => this._bonusWin_13.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("jackpot")));
            }
            else
            {
                // No log or marshalling on this path. The event reaches _bonusWin_13's machine
                // before this method returns, as far as SendEvent itself is synchronous.
                this._bonusWin_13.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("jackpot"));
            }
        }
        
        /// <summary>
        /// Sends "xp_booster" to _bonusWin_13. It is distinct from "xp_booster_multiplier" and
        /// "xp_booster_timer", which have their own methods.
        /// </summary>
        public void BonusWin_13_xp_booster()
        {
            Log.Info("Sending event BonusWin_13 xp_booster", null);
            global::Pulse.ContextMarshaller.MarshalAsync(base.Game, () => this._bonusWin_13.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("xp_booster")));
        }
        
        /// <summary>
        /// Same target and literal as BonusWin_13_xp_booster, routed by marshal.
        /// </summary>
        public void BonusWin_13_xp_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_13 xp_booster", null);
                global::Pulse.ContextMarshaller.Marshal(base.Game, () => this._bonusWin_13.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("xp_booster")));
            }
            else
            {
                this._bonusWin_13.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("xp_booster"));
            }
        }
        
        /// <summary>
        /// Queues "xp_booster_multiplier" for _bonusWin_13 and returns at once, so callers cannot
        /// rely on the machine having changed when this returns.
        /// </summary>
        public void BonusWin_13_xp_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_13 xp_booster_multiplier", null);
            global::Pulse.ContextMarshaller.MarshalAsync(base.Game, () => this._bonusWin_13.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("xp_booster_multiplier")));
        }
        
        /// <summary>
        /// Repeated calls each send another "xp_booster_multiplier" event; any de-duplication would
        /// have to happen in the state machine.
        /// </summary>
        public void BonusWin_13_xp_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_13 xp_booster_multiplier", null);
                global::Pulse.ContextMarshaller.Marshal(base.Game, () => this._bonusWin_13.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("xp_booster_multiplier")));
            }
            else
            {
                this._bonusWin_13.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
            }
        }
        
        /// <summary>
        /// Sends "bonus_wheel" to _bonusWin_13 through MarshalAsync after writing the log line.
        /// </summary>
        public void BonusWin_13_bonus_wheel()
        {
            Log.Info("Sending event BonusWin_13 bonus_wheel", null);
            global::Pulse.ContextMarshaller.MarshalAsync(base.Game, () => this._bonusWin_13.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("bonus_wheel")));
        }
        
        /// <summary>
        /// Marshal false sends "bonus_wheel" inline and unlogged; true logs first and then hands
        /// the send to Marshal with base.Game.
        /// </summary>
        public void BonusWin_13_bonus_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_13 bonus_wheel", null);
                global::Pulse.ContextMarshaller.Marshal(base.Game, () => this._bonusWin_13.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("bonus_wheel")));
            }
            else
            {
                this._bonusWin_13.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("bonus_wheel"));
            }
        }
        
        /// <summary>
        /// Sends "epic_wheel" to _bonusWin_13, the same literal that BonusWin_14_epic_wheel_Sync
        /// sends to _bonusWin_14.
        /// </summary>
        public void BonusWin_13_epic_wheel()
        {
            Log.Info("Sending event BonusWin_13 epic_wheel", null);
            global::Pulse.ContextMarshaller.MarshalAsync(base.Game, () => this._bonusWin_13.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("epic_wheel")));
        }
        
        /// <summary>
        /// Only the field differs from BonusWin_14_epic_wheel_Sync; the routing rules and log
        /// format are identical.
        /// </summary>
        public void BonusWin_13_epic_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_13 epic_wheel", null);
                global::Pulse.ContextMarshaller.Marshal(base.Game, () => this._bonusWin_13.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("epic_wheel")));
            }
            else
            {
                this._bonusWin_13.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("epic_wheel"));
            }
        }
        
        /// <summary>
        /// Queued send of "contest_booster" to _bonusWin_13; the log is written immediately, even
        /// though the event may be handled later.
        /// </summary>
        public void BonusWin_13_contest_booster()
        {
            Log.Info("Sending event BonusWin_13 contest_booster", null);
            global::Pulse.ContextMarshaller.MarshalAsync(base.Game, () => this._bonusWin_13.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("contest_booster")));
        }
        
        /// <summary>
        /// Synchronous form of BonusWin_13_contest_booster. False skips both logging and
        /// ContextMarshaller.
        /// </summary>
        public void BonusWin_13_contest_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_13 contest_booster", null);
                global::Pulse.ContextMarshaller.Marshal(base.Game, () => this._bonusWin_13.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("contest_booster")));
            }
            else
            {
                this._bonusWin_13.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("contest_booster"));
            }
        }
        
        /// <summary>
        /// Sends "xp_booster_timer" to _bonusWin_13 asynchronously; nothing is returned to await or
        /// inspect.
        /// </summary>
        public void BonusWin_13_xp_booster_timer()
        {
            Log.Info("Sending event BonusWin_13 xp_booster_timer", null);
            global::Pulse.ContextMarshaller.MarshalAsync(base.Game, () => this._bonusWin_13.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("xp_booster_timer")));
        }
        
        /// <summary>
        /// Example: BonusWin_13_xp_booster_timer_Sync(true) logs "Sending event BonusWin_13
        /// xp_booster_timer", then passes Marshal a lambda that builds
        /// ParamEvent&lt;string&gt;("xp_booster_timer").
        /// </summary>
        public void BonusWin_13_xp_booster_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_13 xp_booster_timer", null);
                global::Pulse.ContextMarshaller.Marshal(base.Game, () => this._bonusWin_13.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("xp_booster_timer")));
            }
            else
            {
                this._bonusWin_13.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("xp_booster_timer"));
            }
        }
        
        /// <summary>
        /// Sends the full "contest_booster_multiplier" literal to _bonusWin_13, separate from the
        /// plain "contest_booster" event.
        /// </summary>
        public void BonusWin_13_contest_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_13 contest_booster_multiplier", null);
            global::Pulse.ContextMarshaller.MarshalAsync(base.Game, () => this._bonusWin_13.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("contest_booster_multiplier")));
        }
        
        /// <summary>
        /// Both branches target _bonusWin_13 with the same event; only routing and logging differ.
        /// </summary>
        public void BonusWin_13_contest_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_13 contest_booster_multiplier", null);
                global::Pulse.ContextMarshaller.Marshal(base.Game, () => this._bonusWin_13.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("contest_booster_multiplier")));
            }
            else
            {
                this._bonusWin_13.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
            }
        }
        
        /// <summary>
        /// Queues "mega_wheel" for _bonusWin_13 after logging.
        /// </summary>
        public void BonusWin_13_mega_wheel()
        {
            Log.Info("Sending event BonusWin_13 mega_wheel", null);
            global::Pulse.ContextMarshaller.MarshalAsync(base.Game, () => this._bonusWin_13.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mega_wheel")));
        }
        
        /// <summary>
        /// Marshal false is the only path that runs SendEvent on the caller's thread.
        /// </summary>
        public void BonusWin_13_mega_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_13 mega_wheel", null);
                global::Pulse.ContextMarshaller.Marshal(base.Game, () => this._bonusWin_13.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mega_wheel")));
            }
            else
            {
                this._bonusWin_13.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mega_wheel"));
            }
        }
        
        /// <summary>
        /// Sends "coins" to _bonusWin_13. A fresh ParamEvent is built for each call.
        /// </summary>
        public void BonusWin_13_coins()
        {
            Log.Info("Sending event BonusWin_13 coins", null);
            global::Pulse.ContextMarshaller.MarshalAsync(base.Game, () => this._bonusWin_13.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("coins")));
        }
        
        /// <summary>
        /// Counterpart of BonusWin_13_coins; with marshal true the log line comes before the
        /// marshalled send is handed off.
        /// </summary>
        public void BonusWin_13_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_13 coins", null);
                global::Pulse.ContextMarshaller.Marshal(base.Game, () => this._bonusWin_13.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("coins")));
            }
            else
            {
                this._bonusWin_13.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("coins"));
            }
        }
        
        /// <summary>
        /// Targets _bonusWin_13XPDuration. "hours" goes to the companion's machine and never to
        /// _bonusWin_13's.
        /// </summary>
        public void BonusWin_13XPDuration_hours()
        {
            Log.Info("Sending event BonusWin_13XPDuration hours", null);
            global::Pulse.ContextMarshaller.MarshalAsync(base.Game, () => this._bonusWin_13XPDuration.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("hours")));
        }
        
        /// <summary>
        /// Synchronous "hours" for _bonusWin_13XPDuration; the default marshal true logs and goes
        /// through Marshal.
        /// </summary>
        public void BonusWin_13XPDuration_hours_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_13XPDuration hours", null);
                global::Pulse.ContextMarshaller.Marshal(base.Game, () => this._bonusWin_13XPDuration.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("hours")));
            }
            else
            {
                this._bonusWin_13XPDuration.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("hours"));
            }
        }
        
        /// <summary>
        /// Queues "minutes" for _bonusWin_13XPDuration. It is sent independently of "hours", and
        /// neither implies the other.
        /// </summary>
        public void BonusWin_13XPDuration_minutes()
        {
            Log.Info("Sending event BonusWin_13XPDuration minutes", null);
            global::Pulse.ContextMarshaller.MarshalAsync(base.Game, () => this._bonusWin_13XPDuration.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("minutes")));
        }
        
        /// <summary>
        /// Example: BonusWin_13XPDuration_minutes_Sync(false) sends "minutes" to
        /// _bonusWin_13XPDuration.StateMachine inline and writes no log line.
        /// </summary>
        public void BonusWin_13XPDuration_minutes_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_13XPDuration minutes", null);
                global::Pulse.ContextMarshaller.Marshal(base.Game, () => this._bonusWin_13XPDuration.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("minutes")));
            }
            else
            {
                this._bonusWin_13XPDuration.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("minutes"));
            }
        }
        
        /// <summary>
        /// Starts the _bonusWin_12 group. The event names are unchanged, and every lambda here
        /// reads this._bonusWin_12 when it executes.
        /// </summary>
        public void BonusWin_12_jackpot()
        {
            Log.Info("Sending event BonusWin_12 jackpot", null);
            global::Pulse.ContextMarshaller.MarshalAsync(base.Game, () => this._bonusWin_12.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("jackpot")));
        }
        
        /// <summary>
        /// Synchronous "jackpot" for _bonusWin_12. False skips logging, so log traces miss these
        /// sends.
        /// </summary>
        public void BonusWin_12_jackpot_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_12 jackpot", null);
                global::Pulse.ContextMarshaller.Marshal(base.Game, () => this._bonusWin_12.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("jackpot")));
            }
            else
            {
                this._bonusWin_12.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("jackpot"));
            }
        }
        
        /// <summary>
        /// Sends "xp_booster" to _bonusWin_12 through MarshalAsync once the log line is written.
        /// </summary>
        public void BonusWin_12_xp_booster()
        {
            Log.Info("Sending event BonusWin_12 xp_booster", null);
            global::Pulse.ContextMarshaller.MarshalAsync(base.Game, () => this._bonusWin_12.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("xp_booster")));
        }
        
        /// <summary>
        /// Same target and literal as BonusWin_12_xp_booster; marshal only selects the route.
        /// </summary>
        public void BonusWin_12_xp_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_12 xp_booster", null);
                global::Pulse.ContextMarshaller.Marshal(base.Game, () => this._bonusWin_12.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("xp_booster")));
            }
            else
            {
                this._bonusWin_12.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("xp_booster"));
            }
        }
        
        /// <summary>
        /// Queues "xp_booster_multiplier" for _bonusWin_12 and returns before it is processed.
        /// </summary>
        public void BonusWin_12_xp_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_12 xp_booster_multiplier", null);
            global::Pulse.ContextMarshaller.MarshalAsync(base.Game, () => this._bonusWin_12.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("xp_booster_multiplier")));
        }
        
        /// <summary>
        /// A null _bonusWin_12 throws in the caller on the false branch, and only when the lambda
        /// runs on the true branch.
        /// </summary>
        public void BonusWin_12_xp_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_12 xp_booster_multiplier", null);
                global::Pulse.ContextMarshaller.Marshal(base.Game, () => this._bonusWin_12.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("xp_booster_multiplier")));
            }
            else
            {
                this._bonusWin_12.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
            }
        }
        
        /// <summary>
        /// Sends "bonus_wheel" to _bonusWin_12; the log label and the event literal must be edited
        /// together to stay in step.
        /// </summary>
        public void BonusWin_12_bonus_wheel()
        {
            Log.Info("Sending event BonusWin_12 bonus_wheel", null);
            global::Pulse.ContextMarshaller.MarshalAsync(base.Game, () => this._bonusWin_12.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("bonus_wheel")));
        }
        
        /// <summary>
        /// Marshal defaults to true, so BonusWin_12_bonus_wheel_Sync() logs and then uses Marshal.
        /// </summary>
        public void BonusWin_12_bonus_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_12 bonus_wheel", null);
                global::Pulse.ContextMarshaller.Marshal(base.Game, () => this._bonusWin_12.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("bonus_wheel")));
            }
            else
            {
                this._bonusWin_12.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("bonus_wheel"));
            }
        }
        
        /// <summary>
        /// Queues "epic_wheel" for _bonusWin_12, mirroring the _bonusWin_13 and _bonusWin_14
        /// methods of the same name.
        /// </summary>
        public void BonusWin_12_epic_wheel()
        {
            Log.Info("Sending event BonusWin_12 epic_wheel", null);
            global::Pulse.ContextMarshaller.MarshalAsync(base.Game, () => this._bonusWin_12.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("epic_wheel")));
        }
        
        /// <summary>
        /// Routing matches every other _Sync method: marshal true logs and uses Marshal, false
        /// sends inline.
        /// </summary>
        public void BonusWin_12_epic_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_12 epic_wheel", null);
                global::Pulse.ContextMarshaller.Marshal(base.Game, () => this._bonusWin_12.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("epic_wheel")));
            }
            else
            {
                this._bonusWin_12.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("epic_wheel"));
            }
        }
        
        /// <summary>
        /// Sends "contest_booster" to _bonusWin_12 asynchronously, with no completion signal.
        /// </summary>
        public void BonusWin_12_contest_booster()
        {
            Log.Info("Sending event BonusWin_12 contest_booster", null);
            global::Pulse.ContextMarshaller.MarshalAsync(base.Game, () => this._bonusWin_12.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("contest_booster")));
        }
        
        /// <summary>
        /// Synchronous counterpart for "contest_booster" on _bonusWin_12.
        /// </summary>
        public void BonusWin_12_contest_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_12 contest_booster", null);
                global::Pulse.ContextMarshaller.Marshal(base.Game, () => this._bonusWin_12.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("contest_booster")));
            }
            else
            {
                this._bonusWin_12.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("contest_booster"));
            }
        }
        
        /// <summary>
        /// Queues "xp_booster_timer" for _bonusWin_12. The log line marks the request, not its
        /// handling.
        /// </summary>
        public void BonusWin_12_xp_booster_timer()
        {
            Log.Info("Sending event BonusWin_12 xp_booster_timer", null);
            global::Pulse.ContextMarshaller.MarshalAsync(base.Game, () => this._bonusWin_12.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("xp_booster_timer")));
        }
        
        /// <summary>
        /// Example: BonusWin_12_xp_booster_timer_Sync(false) calls SendEvent with
        /// "xp_booster_timer" on _bonusWin_12 directly.
        /// </summary>
        public void BonusWin_12_xp_booster_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_12 xp_booster_timer", null);
                global::Pulse.ContextMarshaller.Marshal(base.Game, () => this._bonusWin_12.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("xp_booster_timer")));
            }
            else
            {
                this._bonusWin_12.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("xp_booster_timer"));
            }
        }
        
        /// <summary>
        /// Sends the whole "contest_booster_multiplier" literal to _bonusWin_12, separate from
        /// "contest_booster".
        /// </summary>
        public void BonusWin_12_contest_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_12 contest_booster_multiplier", null);
            global::Pulse.ContextMarshaller.MarshalAsync(base.Game, () => this._bonusWin_12.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("contest_booster_multiplier")));
        }
        
        /// <summary>
        /// Both branches build the same event for _bonusWin_12; they differ only in marshalling and
        /// logging.
        /// </summary>
        public void BonusWin_12_contest_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_12 contest_booster_multiplier", null);
                global::Pulse.ContextMarshaller.Marshal(base.Game, () => this._bonusWin_12.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("contest_booster_multiplier")));
            }
            else
            {
                this._bonusWin_12.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
            }
        }
        
        /// <summary>
        /// Queues "mega_wheel" for _bonusWin_12 after logging.
        /// </summary>
        public void BonusWin_12_mega_wheel()
        {
            Log.Info("Sending event BonusWin_12 mega_wheel", null);
            global::Pulse.ContextMarshaller.MarshalAsync(base.Game, () => this._bonusWin_12.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mega_wheel")));
        }
        
        /// <summary>
        /// Synchronous "mega_wheel" for _bonusWin_12; false runs on the calling thread.
        /// </summary>
        public void BonusWin_12_mega_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_12 mega_wheel", null);
                global::Pulse.ContextMarshaller.Marshal(base.Game, () => this._bonusWin_12.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mega_wheel")));
            }
            else
            {
                this._bonusWin_12.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mega_wheel"));
            }
        }
        
        /// <summary>
        /// Sends "coins" to _bonusWin_12 through MarshalAsync. Example: this logs "Sending event
        /// BonusWin_12 coins" before the send is queued.
        /// </summary>
        public void BonusWin_12_coins()
        {
            Log.Info("Sending event BonusWin_12 coins", null);
            global::Pulse.ContextMarshaller.MarshalAsync(base.Game, () => this._bonusWin_12.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("coins")));
        }
        
        /// <summary>
        /// Counterpart of BonusWin_12_coins, routed by marshal with the same field and literal.
        /// </summary>
        public void BonusWin_12_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_12 coins", null);
                global::Pulse.ContextMarshaller.Marshal(base.Game, () => this._bonusWin_12.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("coins")));
            }
            else
            {
                this._bonusWin_12.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("coins"));
            }
        }
        
        /// <summary>
        /// Targets _bonusWin_12XPDuration, not _bonusWin_12, and queues "hours" for its machine.
        /// </summary>
        public void BonusWin_12XPDuration_hours()
        {
            Log.Info("Sending event BonusWin_12XPDuration hours", null);
            global::Pulse.ContextMarshaller.MarshalAsync(base.Game, () => this._bonusWin_12XPDuration.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("hours")));
        }
        
        /// <summary>
        /// Synchronous "hours" for _bonusWin_12XPDuration. False skips logging and
        /// ContextMarshaller, so a null companion field throws here to the caller.
        /// </summary>
        public void BonusWin_12XPDuration_hours_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_12XPDuration hours", null);
                global::Pulse.ContextMarshaller.Marshal(base.Game, () => this._bonusWin_12XPDuration.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("hours")));
            }
            else
            {
                this._bonusWin_12XPDuration.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("hours"));
            }
        }
    }
}
