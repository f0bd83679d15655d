/*
 * Forwards fixed string events to the state machines behind the fields _bonusWin_12XPDuration,
 * _bonusWin_11, _bonusWin_11XPDuration, _bonusWin_10, _bonusWin_10XPDuration and _bonusWin_9. Each
 * one wraps a string literal in a ParamEvent<string> and passes it to that field's
 * StateMachine.SendEvent. Most events come as a pair of methods. The plain method logs and hands a
 * delegate to ContextMarshaller.MarshalAsync with Game. The _Sync method either logs and uses
 * ContextMarshaller.Marshal, or calls SendEvent directly when marshal is false. The only state
 * these methods share is Game and the state machine fields, which they read but never assign.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Components;
using MetroLog;

namespace Solrivex.BaseViews
{
    public partial class BonusWheelEpicWheelViewBase : Node
    {
        /// <summary>
        /// Hands the send to the marshaller and returns without waiting for it. Whatever
        /// MarshalAsync returns is discarded, so the caller has no way to know when or whether the
        /// event reached the state machine.
        /// </summary>
        public void BonusWin_12XPDuration_minutes()
        {
            // Logs when the event is requested, not when it is delivered, so this entry appears
            // even if the send later fails inside the delegate.
            Log.Info("Sending event BonusWin_12XPDuration minutes");
            // The lambda captures this, so _bonusWin_12XPDuration is read when the delegate runs,
            // not when this method is called. If the field is reassigned in between, the new
            // object gets the event. A null field throws NullReferenceException inside the
            // delegate, not here. The ParamEvent is also created at run time, so each delivery
            // gets a fresh instance.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_12XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
        }

        /// <summary>
        /// marshal defaults to true, so BonusWin_12XPDuration_minutes_Sync() takes the first branch
        /// through ContextMarshaller.Marshal, while BonusWin_12XPDuration_minutes_Sync(false) takes
        /// the second and sends the event directly.
        /// </summary>
        public void BonusWin_12XPDuration_minutes_Sync(bool marshal = true)
        {
            // The flag is the only input. The event name and target are fixed, so the two branches
            // differ only in how the send is dispatched and whether it is logged.
            if(marshal)
            {
                // The same log text as the async method, so the log alone cannot tell whether
                // Marshal or MarshalAsync carried the event.
                Log.Info("Sending event BonusWin_12XPDuration minutes");
                // Apart from the called method, Marshal instead of MarshalAsync, this matches the
                // async variant. Any difference in timing or threading comes from
                // ContextMarshaller, not from this class.
                ContextMarshaller.Marshal(Game, () => _bonusWin_12XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
            }
            else
            {
                // Skips both the log and the marshaller, so SendEvent runs on whatever thread
                // called this method. If _bonusWin_12XPDuration is null, the
                // NullReferenceException reaches the caller directly.
                _bonusWin_12XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
            }
        }

        /// <summary>
        /// _bonusWin_11 receives ten distinct event names through these methods. Nothing here
        /// checks that its state machine handles a given name, so the literal must match exactly
        /// what that machine expects.
        /// </summary>
        public void BonusWin_11_jackpot()
        {
            // The log message text and the event literal are separate strings. Renaming one does
            // not change the other.
            Log.Info("Sending event BonusWin_11 jackpot");
            // Each call sends its own event. Calling this twice queues two jackpot sends, and
            // nothing in this class suppresses duplicates.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
        }

        /// <summary>
        /// Calling the async and _Sync forms one after the other sends the event twice. Their
        /// relative delivery order is set by ContextMarshaller, not by this code.
        /// </summary>
        public void BonusWin_11_jackpot_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_11 jackpot");
                ContextMarshaller.Marshal(Game, () => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
            }
            else
            {
                // A direct send like this one can run before an earlier MarshalAsync request for
                // the same machine, because that request may not have run yet when this line
                // executes.
                _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
            }
        }

        /// <summary>
        /// xp_booster and xp_booster_multiplier are separate literals. Any prefix relation between
        /// them means nothing here, and each method sends only its own exact string.
        /// </summary>
        public void BonusWin_11_xp_booster()
        {
            Log.Info("Sending event BonusWin_11 xp_booster");
            // Same dispatch as the other async senders. Only the literal differs, so changing the
            // target field means editing the lambda, not the log call.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
        }

        /// <summary>
        /// With marshal left at true, the send goes through ContextMarshaller.Marshal with the same
        /// Game object as the async path, so both forms route through one context.
        /// </summary>
        public void BonusWin_11_xp_booster_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_11 xp_booster");
                ContextMarshaller.Marshal(Game, () => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
            }
            else
            {
                // The unmarshalled path sends the same literal to the same field as the marshalled
                // path. Only logging and dispatch are skipped.
                _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
            }
        }

        /// <summary>
        /// Sends xp_booster_multiplier. This string is independent of xp_booster, so sending one
        /// never implies the other.
        /// </summary>
        public void BonusWin_11_xp_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_11 xp_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
        }

        /// <summary>
        /// The pattern matches every other _Sync method: true marshals and logs, false sends
        /// directly without logging.
        /// </summary>
        public void BonusWin_11_xp_booster_multiplier_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_11 xp_booster_multiplier");
                ContextMarshaller.Marshal(Game, () => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
            }
            else
            {
                _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
            }
        }

        /// <summary>
        /// bonus_wheel, epic_wheel and mega_wheel are three unrelated literals for the same
        /// _bonusWin_11 machine. Each method sends exactly one of them.
        /// </summary>
        public void BonusWin_11_bonus_wheel()
        {
            Log.Info("Sending event BonusWin_11 bonus_wheel");
            // Captures this rather than a copy of _bonusWin_11, so the event goes to whichever
            // object the field holds when the delegate runs.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
        }

        /// <summary>
        /// Defaults to marshalling. Pass false only when the caller itself should run SendEvent
        /// synchronously.
        /// </summary>
        public void BonusWin_11_bonus_wheel_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_11 bonus_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
            }
            else
            {
                _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
            }
        }

        /// <summary>
        /// Sends epic_wheel. In this class it is only a string passed through, with no logic
        /// attached.
        /// </summary>
        public void BonusWin_11_epic_wheel()
        {
            Log.Info("Sending event BonusWin_11 epic_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
        }

        /// <summary>
        /// Same two-branch pattern. The flag decides dispatch only, never which event is sent.
        /// </summary>
        public void BonusWin_11_epic_wheel_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_11 epic_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
            }
            else
            {
                _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
            }
        }

        /// <summary>
        /// contest_booster and contest_booster_multiplier go to the same machine as separate
        /// literals, mirroring the xp_booster pair.
        /// </summary>
        public void BonusWin_11_contest_booster()
        {
            Log.Info("Sending event BonusWin_11 contest_booster");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
        }

        /// <summary>
        /// Logging happens only in the marshalled branch, so the log cannot trace calls made with
        /// marshal false.
        /// </summary>
        public void BonusWin_11_contest_booster_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_11 contest_booster");
                ContextMarshaller.Marshal(Game, () => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
            }
            else
            {
                _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
            }
        }

        /// <summary>
        /// Sends xp_booster_timer to _bonusWin_11, not to _bonusWin_11XPDuration. The timer-related
        /// hours and minutes events go to that other field.
        /// </summary>
        public void BonusWin_11_xp_booster_timer()
        {
            Log.Info("Sending event BonusWin_11 xp_booster_timer");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
        }

        /// <summary>
        /// Like every _Sync method, it returns nothing. With marshal false, it returns after
        /// SendEvent itself returns.
        /// </summary>
        public void BonusWin_11_xp_booster_timer_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_11 xp_booster_timer");
                ContextMarshaller.Marshal(Game, () => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
            }
            else
            {
                _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
            }
        }

        /// <summary>
        /// The fourth booster-related literal on _bonusWin_11, alongside xp_booster,
        /// xp_booster_multiplier and contest_booster. All four are distinct strings.
        /// </summary>
        public void BonusWin_11_contest_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_11 contest_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
        }

        /// <summary>
        /// Default true keeps callers that pass no argument on the marshalled path.
        /// </summary>
        public void BonusWin_11_contest_booster_multiplier_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_11 contest_booster_multiplier");
                ContextMarshaller.Marshal(Game, () => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
            }
            else
            {
                _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
            }
        }

        /// <summary>
        /// Sends mega_wheel. It is dispatched the same way as bonus_wheel and epic_wheel, and only
        /// the literal differs.
        /// </summary>
        public void BonusWin_11_mega_wheel()
        {
            Log.Info("Sending event BonusWin_11 mega_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
        }

        /// <summary>
        /// The marshalled branch logs the request before Marshal is called, so the entry precedes
        /// any work the delegate does.
        /// </summary>
        public void BonusWin_11_mega_wheel_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_11 mega_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
            }
            else
            {
                _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
            }
        }

        /// <summary>
        /// coins is the last of the ten names sent to _bonusWin_11. The _bonusWin_10 group repeats
        /// the same ten literals further down.
        /// </summary>
        public void BonusWin_11_coins()
        {
            Log.Info("Sending event BonusWin_11 coins");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("coins")));
        }

        /// <summary>
        /// The direct branch reads _bonusWin_11 immediately, unlike the marshalled branches, which
        /// read it inside the delegate.
        /// </summary>
        public void BonusWin_11_coins_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_11 coins");
                ContextMarshaller.Marshal(Game, () => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("coins")));
            }
            else
            {
                _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("coins"));
            }
        }

        /// <summary>
        /// _bonusWin_11XPDuration is a separate field from _bonusWin_11. Events sent here reach
        /// only its state machine and never _bonusWin_11's.
        /// </summary>
        public void BonusWin_11XPDuration_hours()
        {
            Log.Info("Sending event BonusWin_11XPDuration hours");
            // Sends hours. Its companion sends minutes, and the two literals are the only events
            // this class sends to _bonusWin_11XPDuration.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
        }

        /// <summary>
        /// Same marshal flag semantics as the other _Sync methods, applied to the
        /// _bonusWin_11XPDuration machine.
        /// </summary>
        public void BonusWin_11XPDuration_hours_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_11XPDuration hours");
                ContextMarshaller.Marshal(Game, () => _bonusWin_11XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
            }
            else
            {
                _bonusWin_11XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
            }
        }

        /// <summary>
        /// minutes is also sent to _bonusWin_12XPDuration and _bonusWin_10XPDuration. Each method
        /// targets only its own field, so one call updates only one machine.
        /// </summary>
        public void BonusWin_11XPDuration_minutes()
        {
            Log.Info("Sending event BonusWin_11XPDuration minutes");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
        }

        /// <summary>
        /// Because each XPDuration field is separate, changing the minutes of several machines
        /// needs one call per field.
        /// </summary>
        public void BonusWin_11XPDuration_minutes_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_11XPDuration minutes");
                ContextMarshaller.Marshal(Game, () => _bonusWin_11XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
            }
            else
            {
                _bonusWin_11XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
            }
        }

        /// <summary>
        /// The _bonusWin_10 group sends the same ten literals as _bonusWin_11, in the same order,
        /// but to its own state machine.
        /// </summary>
        public void BonusWin_10_jackpot()
        {
            Log.Info("Sending event BonusWin_10 jackpot");
            // Reads _bonusWin_10 inside the delegate. A jackpot sent here never reaches
            // _bonusWin_11 or _bonusWin_9, even though the string is the same.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
        }

        /// <summary>
        /// Mirrors BonusWin_11_jackpot_Sync, with only the target field changed.
        /// </summary>
        public void BonusWin_10_jackpot_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_10 jackpot");
                ContextMarshaller.Marshal(Game, () => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
            }
            else
            {
                _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
            }
        }

        /// <summary>
        /// Sends xp_booster to _bonusWin_10. Which of the near-identical methods is called is the
        /// only thing that picks the target machine.
        /// </summary>
        public void BonusWin_10_xp_booster()
        {
            Log.Info("Sending event BonusWin_10 xp_booster");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
        }

        public void BonusWin_10_xp_booster_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_10 xp_booster");
                ContextMarshaller.Marshal(Game, () => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
            }
            else
            {
                _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
            }
        }

        /// <summary>
        /// Sends xp_booster_multiplier. The literal is identical to the one used for _bonusWin_11,
        /// so a mismatch would show up in both groups.
        /// </summary>
        public void BonusWin_10_xp_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_10 xp_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
        }

        public void BonusWin_10_xp_booster_multiplier_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_10 xp_booster_multiplier");
                ContextMarshaller.Marshal(Game, () => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
            }
            else
            {
                _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
            }
        }

        /// <summary>
        /// Sends bonus_wheel to _bonusWin_10, dispatched through ContextMarshaller.MarshalAsync
        /// with Game.
        /// </summary>
        public void BonusWin_10_bonus_wheel()
        {
            Log.Info("Sending event BonusWin_10 bonus_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
        }

        public void BonusWin_10_bonus_wheel_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_10 bonus_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
            }
            else
            {
                _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
            }
        }

        /// <summary>
        /// Sends epic_wheel. It follows the same async pattern, with no return value and the log
        /// written before dispatch.
        /// </summary>
        public void BonusWin_10_epic_wheel()
        {
            Log.Info("Sending event BonusWin_10 epic_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
        }

        public void BonusWin_10_epic_wheel_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_10 epic_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
            }
            else
            {
                _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
            }
        }

        /// <summary>
        /// Sends contest_booster to _bonusWin_10. Its _Sync twin follows the same flag rules.
        /// </summary>
        public void BonusWin_10_contest_booster()
        {
            Log.Info("Sending event BonusWin_10 contest_booster");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
        }

        public void BonusWin_10_contest_booster_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_10 contest_booster");
                ContextMarshaller.Marshal(Game, () => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
            }
            else
            {
                _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
            }
        }

        /// <summary>
        /// Sends xp_booster_timer to _bonusWin_10, not to _bonusWin_10XPDuration.
        /// </summary>
        public void BonusWin_10_xp_booster_timer()
        {
            Log.Info("Sending event BonusWin_10 xp_booster_timer");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
        }

        public void BonusWin_10_xp_booster_timer_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_10 xp_booster_timer");
                ContextMarshaller.Marshal(Game, () => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
            }
            else
            {
                _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
            }
        }

        /// <summary>
        /// Sends contest_booster_multiplier. It is independent of contest_booster, as in the
        /// _bonusWin_11 group.
        /// </summary>
        public void BonusWin_10_contest_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_10 contest_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
        }

        public void BonusWin_10_contest_booster_multiplier_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_10 contest_booster_multiplier");
                ContextMarshaller.Marshal(Game, () => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
            }
            else
            {
                _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
            }
        }

        /// <summary>
        /// Sends mega_wheel to _bonusWin_10 through the async marshaller.
        /// </summary>
        public void BonusWin_10_mega_wheel()
        {
            Log.Info("Sending event BonusWin_10 mega_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
        }

        public void BonusWin_10_mega_wheel_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_10 mega_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
            }
            else
            {
                _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
            }
        }

        /// <summary>
        /// Sends coins, the tenth literal in the _bonusWin_10 group.
        /// </summary>
        public void BonusWin_10_coins()
        {
            Log.Info("Sending event BonusWin_10 coins");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("coins")));
        }

        public void BonusWin_10_coins_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_10 coins");
                ContextMarshaller.Marshal(Game, () => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("coins")));
            }
            else
            {
                _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("coins"));
            }
        }

        /// <summary>
        /// Targets _bonusWin_10XPDuration, which receives only hours and minutes here, as
        /// _bonusWin_11XPDuration does.
        /// </summary>
        public void BonusWin_10XPDuration_hours()
        {
            Log.Info("Sending event BonusWin_10XPDuration hours");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
        }

        public void BonusWin_10XPDuration_hours_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_10XPDuration hours");
                ContextMarshaller.Marshal(Game, () => _bonusWin_10XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
            }
            else
            {
                _bonusWin_10XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
            }
        }

        /// <summary>
        /// Sends minutes to _bonusWin_10XPDuration. The same literal sent to the other XPDuration
        /// fields has no effect on this one.
        /// </summary>
        public void BonusWin_10XPDuration_minutes()
        {
            Log.Info("Sending event BonusWin_10XPDuration minutes");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
        }

        /// <summary>
        /// With marshal false, this skips logging and runs SendEvent on the caller's thread, like
        /// every other _Sync method.
        /// </summary>
        public void BonusWin_10XPDuration_minutes_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_10XPDuration minutes");
                ContextMarshaller.Marshal(Game, () => _bonusWin_10XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
            }
            else
            {
                _bonusWin_10XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
            }
        }

        /// <summary>
        /// The _bonusWin_9 group starts with the same literal order as the _bonusWin_10 and
        /// _bonusWin_11 groups: jackpot, xp_booster, xp_booster_multiplier, and so on.
        /// </summary>
        public void BonusWin_9_jackpot()
        {
            Log.Info("Sending event BonusWin_9 jackpot");
            // Reads _bonusWin_9 when the delegate runs. If that field is null at that moment, the
            // delegate throws inside the marshaller's execution, not in this method.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
        }

        public void BonusWin_9_jackpot_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_9 jackpot");
                ContextMarshaller.Marshal(Game, () => _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
            }
            else
            {
                _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
            }
        }

        /// <summary>
        /// Sends xp_booster to _bonusWin_9, logging the request first and then dispatching
        /// asynchronously.
        /// </summary>
        public void BonusWin_9_xp_booster()
        {
            Log.Info("Sending event BonusWin_9 xp_booster");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
        }

        public void BonusWin_9_xp_booster_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_9 xp_booster");
                ContextMarshaller.Marshal(Game, () => _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
            }
            else
            {
                _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
            }
        }

        /// <summary>
        /// Sends xp_booster_multiplier to _bonusWin_9. Each call produces one event, and nothing
        /// here merges repeated calls.
        /// </summary>
        public void BonusWin_9_xp_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_9 xp_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
        }

        public void BonusWin_9_xp_booster_multiplier_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_9 xp_booster_multiplier");
                ContextMarshaller.Marshal(Game, () => _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
            }
            else
            {
                _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
            }
        }

        /// <summary>
        /// Sends bonus_wheel to _bonusWin_9 through ContextMarshaller.MarshalAsync.
        /// </summary>
        public void BonusWin_9_bonus_wheel()
        {
            Log.Info("Sending event BonusWin_9 bonus_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
        }

        public void BonusWin_9_bonus_wheel_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_9 bonus_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
            }
            else
            {
                _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
            }
        }

        /// <summary>
        /// Sends epic_wheel to _bonusWin_9. Delivery timing is left to ContextMarshaller.
        /// </summary>
        public void BonusWin_9_epic_wheel()
        {
            Log.Info("Sending event BonusWin_9 epic_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
        }

        public void BonusWin_9_epic_wheel_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_9 epic_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
            }
            else
            {
                _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
            }
        }

        /// <summary>
        /// Sends contest_booster to _bonusWin_9 through the same async dispatch as the other plain
        /// methods. Only a matching _Sync method would allow a direct send.
        /// </summary>
        public void BonusWin_9_contest_booster()
        {
            Log.Info("Sending event BonusWin_9 contest_booster");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
        }
    }
}
