/*
 * Turns fixed event names into calls on several state machines held in fields of this partial Node
 * class: each public method builds a ParamEvent<string> with a hard-coded literal and passes it to
 * the matching field's StateMachine.SendEvent. Every event has two entry points. The plain method
 * logs and hands the send to ContextMarshaller.MarshalAsync with Game, ignoring what that call
 * returns. The _Sync method by default logs and goes through ContextMarshaller.Marshal; passed
 * false, it skips both the log and the marshaller and sends on the calling thread. The fields are
 * read only when a send actually runs, so a null field fails at that moment rather than when the
 * method is called.
 */
using Pulse;
using Pulse.Events;
using MetroLog;
using Pulse.Scene;

namespace Solrivex.BaseViews
{
    public partial class BonusWheelEpicWheelViewBase : Node
    {
        /// <summary>
        /// Trigger for the "jackpot" event on _bonusWin_10_new. The log line is written
        /// immediately, but the field is read and the ParamEvent is built only when the marshalled
        /// lambda runs, so if the field is reassigned in between, the new instance receives the
        /// event.
        /// </summary>
        public void BonusWin_10_new_jackpot() {
            Log.Info("Sending event BonusWin_10_new jackpot");
            // The lambda captures this, not the field's current value. Nothing here awaits or
            // inspects what MarshalAsync returns, so this method gives the caller no signal about
            // when or whether SendEvent completed.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
        }
        /// <summary>
        /// Same event as BonusWin_10_new_jackpot, but dispatched through ContextMarshaller.Marshal
        /// instead of MarshalAsync. The default marshal=true keeps callers that pass no argument on
        /// the marshalled path.
        /// </summary>
        public void BonusWin_10_new_jackpot_Sync(bool marshal=true) {
            // Example: BonusWin_10_new_jackpot_Sync() logs "Sending event BonusWin_10_new jackpot"
            // and then marshals the send. BonusWin_10_new_jackpot_Sync(false) skips both and calls
            // SendEvent at once on the caller's thread.
            if (marshal) {
                Log.Info("Sending event BonusWin_10_new jackpot");
                ContextMarshaller.Marshal(Game, () => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
            } else {
                // The unmarshalled branch writes no log line, so events sent this way leave no
                // "Sending event" entry to match against the marshalled sends.
                _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
            }
        }
        /// <summary>
        /// Sends "xp_booster" to _bonusWin_10_new. The 9 and 8 variants send the identical string
        /// and differ only in which machine field the lambda reads.
        /// </summary>
        public void BonusWin_10_new_xp_booster() {
            Log.Info("Sending event BonusWin_10_new xp_booster");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
        }
        /// <summary>
        /// Log.Info runs before Marshal is called, so the message is already written even if the
        /// marshalled send later throws.
        /// </summary>
        public void BonusWin_10_new_xp_booster_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_10_new xp_booster");
                ContextMarshaller.Marshal(Game, () => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
            } else {
                _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
            }
        }
        /// <summary>
        /// "xp_booster_multiplier" is its own event string, separate from "xp_booster". The state
        /// machine can tell the two apart only by these literals, so each must match exactly what
        /// the machine expects.
        /// </summary>
        public void BonusWin_10_new_xp_booster_multiplier() {
            Log.Info("Sending event BonusWin_10_new xp_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
        }
        /// <summary>
        /// With marshal false, this method is equivalent to calling
        /// _bonusWin_10_new.StateMachine.SendEvent directly with the same literal, with no logging
        /// and no ContextMarshaller involvement.
        /// </summary>
        public void BonusWin_10_new_xp_booster_multiplier_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_10_new xp_booster_multiplier");
                ContextMarshaller.Marshal(Game, () => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
            } else {
                _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
            }
        }
        /// <summary>
        /// Sends "bonus_wheel" to _bonusWin_10_new. Log.Info runs on the caller's thread before the
        /// lambda is handed over, so log order follows call order, which need not match the order
        /// of delivery.
        /// </summary>
        public void BonusWin_10_new_bonus_wheel() {
            Log.Info("Sending event BonusWin_10_new bonus_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
        }
        /// <summary>
        /// The event literal appears in the log text and in both branches. Renaming this event
        /// means editing all three, since nothing ties them together.
        /// </summary>
        public void BonusWin_10_new_bonus_wheel_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_10_new bonus_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
            } else {
                _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
            }
        }
        /// <summary>
        /// Sends "epic_wheel" to _bonusWin_10_new. A new ParamEvent is built for each send, so
        /// calls never share an event object.
        /// </summary>
        public void BonusWin_10_new_epic_wheel() {
            Log.Info("Sending event BonusWin_10_new epic_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
        }
        /// <summary>
        /// Both branches construct the same ParamEvent&lt;string&gt;("epic_wheel"). Only the
        /// dispatch route and whether a log line is written differ.
        /// </summary>
        public void BonusWin_10_new_epic_wheel_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_10_new epic_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
            } else {
                _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
            }
        }
        /// <summary>
        /// Sends "contest_booster" to _bonusWin_10_new through MarshalAsync, with Game as the first
        /// argument, as in every asynchronous trigger here.
        /// </summary>
        public void BonusWin_10_new_contest_booster() {
            Log.Info("Sending event BonusWin_10_new contest_booster");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
        }
        /// <summary>
        /// Marshalled or direct send of "contest_booster" to _bonusWin_10_new. The log message is
        /// the only side effect besides the send itself.
        /// </summary>
        public void BonusWin_10_new_contest_booster_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_10_new contest_booster");
                ContextMarshaller.Marshal(Game, () => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
            } else {
                _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
            }
        }
        /// <summary>
        /// "xp_booster_timer" goes to _bonusWin_10_new, not to _bonusWin_10_newXPDuration. In this
        /// file the duration machine receives only "hours" and "minutes".
        /// </summary>
        public void BonusWin_10_new_xp_booster_timer() {
            Log.Info("Sending event BonusWin_10_new xp_booster_timer");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
        }
        /// <summary>
        /// With the default argument, the message "Sending event BonusWin_10_new xp_booster_timer"
        /// is logged before Marshal runs the send. With false, the same event goes out directly
        /// without a log line.
        /// </summary>
        public void BonusWin_10_new_xp_booster_timer_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_10_new xp_booster_timer");
                ContextMarshaller.Marshal(Game, () => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
            } else {
                _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
            }
        }
        /// <summary>
        /// Sends "contest_booster_multiplier" to _bonusWin_10_new. It is distinct from
        /// "contest_booster", just as the two xp_booster strings are distinct.
        /// </summary>
        public void BonusWin_10_new_contest_booster_multiplier() {
            Log.Info("Sending event BonusWin_10_new contest_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
        }
        /// <summary>
        /// The sync variant keeps the same log text as the asynchronous one, so log readers cannot
        /// tell from the message which dispatch path was taken.
        /// </summary>
        public void BonusWin_10_new_contest_booster_multiplier_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_10_new contest_booster_multiplier");
                ContextMarshaller.Marshal(Game, () => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
            } else {
                _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
            }
        }
        /// <summary>
        /// Sends "mega_wheel" to _bonusWin_10_new. This is one of three wheel-named events here,
        /// each a separate literal on the same machine.
        /// </summary>
        public void BonusWin_10_new_mega_wheel() {
            Log.Info("Sending event BonusWin_10_new mega_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
        }
        /// <summary>
        /// Example: BonusWin_10_new_mega_wheel_Sync(true) and BonusWin_10_new_mega_wheel_Sync()
        /// behave identically, since true is the default.
        /// </summary>
        public void BonusWin_10_new_mega_wheel_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_10_new mega_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
            } else {
                _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
            }
        }
        /// <summary>
        /// Sends "coins" to _bonusWin_10_new, the last of the ten literals sent to that machine in
        /// this file.
        /// </summary>
        public void BonusWin_10_new_coins() {
            Log.Info("Sending event BonusWin_10_new coins");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
        }
        /// <summary>
        /// Marshalled or direct "coins" send. As in every _Sync method, the marshal flag changes
        /// only how the send is dispatched, not which event or machine is used.
        /// </summary>
        public void BonusWin_10_new_coins_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_10_new coins");
                ContextMarshaller.Marshal(Game, () => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
            } else {
                _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
            }
        }
        /// <summary>
        /// Aims at a second machine, _bonusWin_10_newXPDuration, which is a separate field. Events
        /// sent here never reach _bonusWin_10_new, and vice versa.
        /// </summary>
        public void BonusWin_10_newXPDuration_hours() {
            Log.Info("Sending event BonusWin_10_newXPDuration hours");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
        }
        /// <summary>
        /// Sends "hours" to _bonusWin_10_newXPDuration, by default logged and marshalled, or
        /// directly when marshal is false.
        /// </summary>
        public void BonusWin_10_newXPDuration_hours_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_10_newXPDuration hours");
                ContextMarshaller.Marshal(Game, () => _bonusWin_10_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
            } else {
                _bonusWin_10_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
            }
        }
        /// <summary>
        /// Sends "minutes" to the same duration machine as the "hours" trigger. The two literals
        /// are its only events here.
        /// </summary>
        public void BonusWin_10_newXPDuration_minutes() {
            Log.Info("Sending event BonusWin_10_newXPDuration minutes");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
        }
        /// <summary>
        /// Direct or marshalled "minutes" send. If _bonusWin_10_newXPDuration is null, the failure
        /// occurs wherever the send actually executes.
        /// </summary>
        public void BonusWin_10_newXPDuration_minutes_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_10_newXPDuration minutes");
                ContextMarshaller.Marshal(Game, () => _bonusWin_10_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
            } else {
                _bonusWin_10_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
            }
        }
        /// <summary>
        /// Starts the set for _bonusWin_9_new: the same ten event strings and the same two-method
        /// pattern as the 10 set. The field named inside the lambda is what decides the receiving
        /// machine.
        /// </summary>
        public void BonusWin_9_new_jackpot() {
            Log.Info("Sending event BonusWin_9_new jackpot");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
        }
        /// <summary>
        /// Example: BonusWin_9_new_jackpot_Sync(false) sends ParamEvent&lt;string&gt;("jackpot")
        /// straight to _bonusWin_9_new, while _bonusWin_10_new is untouched.
        /// </summary>
        public void BonusWin_9_new_jackpot_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_9_new jackpot");
                ContextMarshaller.Marshal(Game, () => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
            } else {
                _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
            }
        }
        /// <summary>
        /// Sends "xp_booster" to _bonusWin_9_new through MarshalAsync.
        /// </summary>
        public void BonusWin_9_new_xp_booster() {
            Log.Info("Sending event BonusWin_9_new xp_booster");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
        }
        public void BonusWin_9_new_xp_booster_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_9_new xp_booster");
                ContextMarshaller.Marshal(Game, () => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
            } else {
                _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
            }
        }
        /// <summary>
        /// Sends "xp_booster_multiplier" to _bonusWin_9_new. The log text names the machine and
        /// event, matching the lambda's target.
        /// </summary>
        public void BonusWin_9_new_xp_booster_multiplier() {
            Log.Info("Sending event BonusWin_9_new xp_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
        }
        /// <summary>
        /// The log message must be kept in step with the field and literal by hand. A mismatch
        /// would make the log misreport which machine received the event.
        /// </summary>
        public void BonusWin_9_new_xp_booster_multiplier_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_9_new xp_booster_multiplier");
                ContextMarshaller.Marshal(Game, () => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
            } else {
                _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
            }
        }
        /// <summary>
        /// Sends "bonus_wheel" to _bonusWin_9_new asynchronously, with the result of MarshalAsync
        /// discarded.
        /// </summary>
        public void BonusWin_9_new_bonus_wheel() {
            Log.Info("Sending event BonusWin_9_new bonus_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
        }
        public void BonusWin_9_new_bonus_wheel_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_9_new bonus_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
            } else {
                _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
            }
        }
        /// <summary>
        /// Sends "epic_wheel" to _bonusWin_9_new. The field is read at execution time, not when
        /// this method is called.
        /// </summary>
        public void BonusWin_9_new_epic_wheel() {
            Log.Info("Sending event BonusWin_9_new epic_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
        }
        public void BonusWin_9_new_epic_wheel_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_9_new epic_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
            } else {
                _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
            }
        }
        /// <summary>
        /// Sends "contest_booster" to _bonusWin_9_new.
        /// </summary>
        public void BonusWin_9_new_contest_booster() {
            Log.Info("Sending event BonusWin_9_new contest_booster");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
        }
        public void BonusWin_9_new_contest_booster_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_9_new contest_booster");
                ContextMarshaller.Marshal(Game, () => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
            } else {
                _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
            }
        }
        /// <summary>
        /// Sends "xp_booster_timer" to _bonusWin_9_new rather than to its XP duration machine.
        /// </summary>
        public void BonusWin_9_new_xp_booster_timer() {
            Log.Info("Sending event BonusWin_9_new xp_booster_timer");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
        }
        public void BonusWin_9_new_xp_booster_timer_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_9_new xp_booster_timer");
                ContextMarshaller.Marshal(Game, () => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
            } else {
                _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
            }
        }
        /// <summary>
        /// Sends "contest_booster_multiplier" to _bonusWin_9_new.
        /// </summary>
        public void BonusWin_9_new_contest_booster_multiplier() {
            Log.Info("Sending event BonusWin_9_new contest_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
        }
        public void BonusWin_9_new_contest_booster_multiplier_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_9_new contest_booster_multiplier");
                ContextMarshaller.Marshal(Game, () => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
            } else {
                _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
            }
        }
        /// <summary>
        /// Sends "mega_wheel" to _bonusWin_9_new.
        /// </summary>
        public void BonusWin_9_new_mega_wheel() {
            Log.Info("Sending event BonusWin_9_new mega_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
        }
        public void BonusWin_9_new_mega_wheel_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_9_new mega_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
            } else {
                _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
            }
        }
        /// <summary>
        /// Sends "coins" to _bonusWin_9_new, the last of its ten event triggers.
        /// </summary>
        public void BonusWin_9_new_coins() {
            Log.Info("Sending event BonusWin_9_new coins");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
        }
        public void BonusWin_9_new_coins_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_9_new coins");
                ContextMarshaller.Marshal(Game, () => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
            } else {
                _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
            }
        }
        /// <summary>
        /// Sends "hours" to _bonusWin_9_newXPDuration, the duration machine paired with the 9 set
        /// and separate from the 10 set's duration field.
        /// </summary>
        public void BonusWin_9_newXPDuration_hours() {
            Log.Info("Sending event BonusWin_9_newXPDuration hours");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_9_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
        }
        public void BonusWin_9_newXPDuration_hours_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_9_newXPDuration hours");
                ContextMarshaller.Marshal(Game, () => _bonusWin_9_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
            } else {
                _bonusWin_9_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
            }
        }
        /// <summary>
        /// Sends "minutes" to _bonusWin_9_newXPDuration.
        /// </summary>
        public void BonusWin_9_newXPDuration_minutes() {
            Log.Info("Sending event BonusWin_9_newXPDuration minutes");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_9_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
        }
        /// <summary>
        /// With marshal false, no log line is written and SendEvent runs before this method
        /// returns.
        /// </summary>
        public void BonusWin_9_newXPDuration_minutes_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_9_newXPDuration minutes");
                ContextMarshaller.Marshal(Game, () => _bonusWin_9_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
            } else {
                _bonusWin_9_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
            }
        }
        /// <summary>
        /// Starts the set for _bonusWin_8_new, following the same literals and two-method pattern
        /// as the 10 and 9 sets.
        /// </summary>
        public void BonusWin_8_new_jackpot() {
            Log.Info("Sending event BonusWin_8_new jackpot");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
        }
        public void BonusWin_8_new_jackpot_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_8_new jackpot");
                ContextMarshaller.Marshal(Game, () => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
            } else {
                _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
            }
        }
        /// <summary>
        /// Sends "xp_booster" to _bonusWin_8_new.
        /// </summary>
        public void BonusWin_8_new_xp_booster() {
            Log.Info("Sending event BonusWin_8_new xp_booster");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
        }
        public void BonusWin_8_new_xp_booster_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_8_new xp_booster");
                ContextMarshaller.Marshal(Game, () => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
            } else {
                _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
            }
        }
        /// <summary>
        /// Sends "xp_booster_multiplier" to _bonusWin_8_new.
        /// </summary>
        public void BonusWin_8_new_xp_booster_multiplier() {
            Log.Info("Sending event BonusWin_8_new xp_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
        }
        public void BonusWin_8_new_xp_booster_multiplier_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_8_new xp_booster_multiplier");
                ContextMarshaller.Marshal(Game, () => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
            } else {
                _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
            }
        }
        /// <summary>
        /// Sends "bonus_wheel" to _bonusWin_8_new.
        /// </summary>
        public void BonusWin_8_new_bonus_wheel() {
            Log.Info("Sending event BonusWin_8_new bonus_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
        }
        public void BonusWin_8_new_bonus_wheel_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_8_new bonus_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
            } else {
                _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
            }
        }
        /// <summary>
        /// Sends "epic_wheel" to _bonusWin_8_new.
        /// </summary>
        public void BonusWin_8_new_epic_wheel() {
            Log.Info("Sending event BonusWin_8_new epic_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
        }
        public void BonusWin_8_new_epic_wheel_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_8_new epic_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
            } else {
                _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
            }
        }
        /// <summary>
        /// Sends "contest_booster" to _bonusWin_8_new through MarshalAsync, ignoring its result
        /// like every asynchronous trigger in the class.
        /// </summary>
        public void BonusWin_8_new_contest_booster() {
            Log.Info("Sending event BonusWin_8_new contest_booster");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
        }
    }
}
