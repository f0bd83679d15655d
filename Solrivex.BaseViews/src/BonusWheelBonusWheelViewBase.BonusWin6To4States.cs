/*
 * Sends named string events to the state machines of three bonus-win slots (_bonusWin_6,
 * _bonusWin_5, _bonusWin_4) and to the XP-duration machines of slots 6 and 5, with one public
 * method per slot and event name. Most events come in two forms. The plain form logs and queues
 * the send through ContextMarshaller.MarshalAsync against Game. The _Sync form's marshal flag
 * chooses between ContextMarshaller.Marshal, with the same log line, and a direct SendEvent on the
 * calling thread with no log. The event name travels as the payload of a ParamEvent<string>, so it
 * has to match a trigger the target machine knows, and the compiler cannot check these string
 * literals.
 */
using System.Runtime.CompilerServices;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews {
    public partial class BonusWheelBonusWheelViewBase : Node {
        /// <summary>
        /// Fire-and-forget form: the log line is written when the call is made, but the event is
        /// only sent once ContextMarshaller runs the lambda for Game.
        /// </summary>
        public void BonusWin_6_jackpot() {
            Log.Info("Sending event BonusWin_6 jackpot", null);
            // The lambda captures this, not the current value of _bonusWin_6, so the field is read
            // and the ParamEvent is built only when the marshalled call runs. If the field is
            // reassigned in between, the new state machine receives the event.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
        }
        /// <summary>
        /// The marshal flag defaults to true, so calling BonusWin_6_jackpot_Sync() with no
        /// arguments still goes through ContextMarshaller and still logs.
        /// </summary>
        public void BonusWin_6_jackpot_Sync(bool marshal = true) {
            // With marshal true, execution ends at the early return below, so the direct send at
            // the bottom never runs as well and the event is not sent twice.
            if (marshal) {
                Log.Info("Sending event BonusWin_6 jackpot", null);
                // Marshal is used here instead of MarshalAsync. That is the only thing separating
                // this branch from BonusWin_6_jackpot; the log text and the event are identical.
                ContextMarshaller.Marshal(Game, () => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
                return;
            }
            // With marshal false, both the log and ContextMarshaller are skipped. SendEvent runs
            // on whichever thread called this method, and nothing records that the event was sent.
            _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }
        /// <summary>
        /// Same pattern as the jackpot pair. Only the payload string differs, and "xp_booster" must
        /// match the name the slot-6 machine expects.
        /// </summary>
        public void BonusWin_6_xp_booster() {
            Log.Info("Sending event BonusWin_6 xp_booster", null);
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
        }
        /// <summary>
        /// Passing false sends "xp_booster" straight to _bonusWin_6 with no log entry. Passing
        /// true, or nothing, routes it through ContextMarshaller.Marshal.
        /// </summary>
        public void BonusWin_6_xp_booster_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_6 xp_booster", null);
                ContextMarshaller.Marshal(Game, () => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
                return;
            }
            _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }
        /// <summary>
        /// "xp_booster_multiplier" is a separate literal, not a combination of "xp_booster" with
        /// anything else. The state machine sees one string and nothing more.
        /// </summary>
        public void BonusWin_6_xp_booster_multiplier() {
            Log.Info("Sending event BonusWin_6 xp_booster_multiplier", null);
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
        }
        /// <summary>
        /// Synchronous counterpart of the multiplier event. The branch logic is copied from the
        /// jackpot pair, so a change to the logging or the marshal rule has to be repeated in every
        /// _Sync method.
        /// </summary>
        public void BonusWin_6_xp_booster_multiplier_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_6 xp_booster_multiplier", null);
                ContextMarshaller.Marshal(Game, () => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
                return;
            }
            _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }
        /// <summary>
        /// Queues "bonus_wheel" for the slot-6 machine. A call to this method returns before the
        /// event has necessarily been delivered.
        /// </summary>
        public void BonusWin_6_bonus_wheel() {
            Log.Info("Sending event BonusWin_6 bonus_wheel", null);
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
        }
        /// <summary>
        /// When marshal is true, the log line and the send both happen inside the marshalled path.
        /// When it is false, only the send happens.
        /// </summary>
        public void BonusWin_6_bonus_wheel_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_6 bonus_wheel", null);
                ContextMarshaller.Marshal(Game, () => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
                return;
            }
            _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }
        /// <summary>
        /// Sends "epic_wheel" to slot 6 through MarshalAsync. The string is passed as the event
        /// parameter and is not checked here.
        /// </summary>
        public void BonusWin_6_epic_wheel() {
            Log.Info("Sending event BonusWin_6 epic_wheel", null);
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
        }
        /// <summary>
        /// The flag picks the dispatch route only; the event string is the same on both routes.
        /// </summary>
        public void BonusWin_6_epic_wheel_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_6 epic_wheel", null);
                ContextMarshaller.Marshal(Game, () => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
                return;
            }
            _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }
        /// <summary>
        /// Queues "contest_booster" for slot 6, logging before the hand-off to ContextMarshaller.
        /// </summary>
        public void BonusWin_6_contest_booster() {
            Log.Info("Sending event BonusWin_6 contest_booster", null);
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
        }
        /// <summary>
        /// For example, BonusWin_6_contest_booster_Sync(false) calls
        /// _bonusWin_6.StateMachine.SendEvent directly with "contest_booster" and writes no log
        /// line.
        /// </summary>
        public void BonusWin_6_contest_booster_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_6 contest_booster", null);
                ContextMarshaller.Marshal(Game, () => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
                return;
            }
            _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }
        /// <summary>
        /// "xp_booster_timer" goes to the main slot-6 machine, not to _bonusWin_6XPDuration, even
        /// though both concern the XP booster.
        /// </summary>
        public void BonusWin_6_xp_booster_timer() {
            Log.Info("Sending event BonusWin_6 xp_booster_timer", null);
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
        }
        /// <summary>
        /// Synchronous form of the timer event. Its log text is the same as the async form's, so
        /// the log alone does not show which route was taken.
        /// </summary>
        public void BonusWin_6_xp_booster_timer_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_6 xp_booster_timer", null);
                ContextMarshaller.Marshal(Game, () => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
                return;
            }
            _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }
        /// <summary>
        /// "contest_booster_multiplier" is a distinct literal. Sending "contest_booster" instead
        /// would reach a different trigger, or none.
        /// </summary>
        public void BonusWin_6_contest_booster_multiplier() {
            Log.Info("Sending event BonusWin_6 contest_booster_multiplier", null);
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
        }
        /// <summary>
        /// With the default flag, this behaves like the method above except that it uses
        /// ContextMarshaller.Marshal in place of MarshalAsync.
        /// </summary>
        public void BonusWin_6_contest_booster_multiplier_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_6 contest_booster_multiplier", null);
                ContextMarshaller.Marshal(Game, () => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
                return;
            }
            _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }
        /// <summary>
        /// Queues "mega_wheel" for slot 6 through MarshalAsync on Game.
        /// </summary>
        public void BonusWin_6_mega_wheel() {
            Log.Info("Sending event BonusWin_6 mega_wheel", null);
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
        }
        /// <summary>
        /// On the direct branch, any exception thrown by SendEvent reaches the caller of this
        /// method, because nothing here catches it.
        /// </summary>
        public void BonusWin_6_mega_wheel_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_6 mega_wheel", null);
                ContextMarshaller.Marshal(Game, () => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
                return;
            }
            _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }
        /// <summary>
        /// "coins" is the last event in this file sent to the main slot-6 machine. The methods
        /// after it address the slot-6 duration machine.
        /// </summary>
        public void BonusWin_6_coins() {
            Log.Info("Sending event BonusWin_6 coins", null);
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("coins")));
        }
        /// <summary>
        /// Both branches target _bonusWin_6, so the flag changes only the thread and the logging,
        /// never the receiver.
        /// </summary>
        public void BonusWin_6_coins_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_6 coins", null);
                ContextMarshaller.Marshal(Game, () => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("coins")));
                return;
            }
            _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }
        /// <summary>
        /// Addresses _bonusWin_6XPDuration, a separate state machine from _bonusWin_6. The log
        /// names the duration machine so the two can be told apart in the log.
        /// </summary>
        public void BonusWin_6XPDuration_hours() {
            Log.Info("Sending event BonusWin_6XPDuration hours", null);
            // Only "hours" and "minutes" are sent to this machine in this file. The wheel and
            // booster events never reach it from here.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_6XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
        }
        /// <summary>
        /// Synchronous "hours" event for the slot-6 duration machine, following the same marshal
        /// rules as the main-slot methods.
        /// </summary>
        public void BonusWin_6XPDuration_hours_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_6XPDuration hours", null);
                ContextMarshaller.Marshal(Game, () => _bonusWin_6XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
                return;
            }
            // Direct send with no log, made on the caller's thread to the duration machine.
            _bonusWin_6XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }
        /// <summary>
        /// Queues "minutes" for _bonusWin_6XPDuration. The choice between hours and minutes is made
        /// by whichever caller picks this method over the hours one.
        /// </summary>
        public void BonusWin_6XPDuration_minutes() {
            Log.Info("Sending event BonusWin_6XPDuration minutes", null);
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_6XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
        }
        /// <summary>
        /// If marshal is true, the minutes event is logged and passed to ContextMarshaller.Marshal.
        /// If it is false, it is sent directly with no log.
        /// </summary>
        public void BonusWin_6XPDuration_minutes_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_6XPDuration minutes", null);
                ContextMarshaller.Marshal(Game, () => _bonusWin_6XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
                return;
            }
            _bonusWin_6XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }
        /// <summary>
        /// Slot 5 starts here. Its methods mirror slot 6 with the same literals, sent to
        /// _bonusWin_5 instead.
        /// </summary>
        public void BonusWin_5_jackpot() {
            Log.Info("Sending event BonusWin_5 jackpot", null);
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
        }
        /// <summary>
        /// Synchronous jackpot for slot 5. The default flag routes through
        /// ContextMarshaller.Marshal.
        /// </summary>
        public void BonusWin_5_jackpot_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_5 jackpot", null);
                ContextMarshaller.Marshal(Game, () => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
                return;
            }
            _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }
        /// <summary>
        /// Queues "xp_booster" for _bonusWin_5. The log prefix "BonusWin_5" is the only place in
        /// the log that identifies the slot.
        /// </summary>
        public void BonusWin_5_xp_booster() {
            Log.Info("Sending event BonusWin_5 xp_booster", null);
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
        }
        /// <summary>
        /// With false, the slot-5 machine receives "xp_booster" on the calling thread.
        /// </summary>
        public void BonusWin_5_xp_booster_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_5 xp_booster", null);
                ContextMarshaller.Marshal(Game, () => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
                return;
            }
            _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }
        /// <summary>
        /// Sends the multiplier event to slot 5 through MarshalAsync, so the caller does not wait
        /// for delivery.
        /// </summary>
        public void BonusWin_5_xp_booster_multiplier() {
            Log.Info("Sending event BonusWin_5 xp_booster_multiplier", null);
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
        }
        /// <summary>
        /// The early return keeps the marshalled and direct sends mutually exclusive, so exactly
        /// one of them runs for slot 5.
        /// </summary>
        public void BonusWin_5_xp_booster_multiplier_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_5 xp_booster_multiplier", null);
                ContextMarshaller.Marshal(Game, () => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
                return;
            }
            _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }
        /// <summary>
        /// Queues "bonus_wheel" for the slot-5 machine.
        /// </summary>
        public void BonusWin_5_bonus_wheel() {
            Log.Info("Sending event BonusWin_5 bonus_wheel", null);
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
        }
        /// <summary>
        /// Synchronous bonus_wheel for slot 5. It has the same two routes as the slot-6 version.
        /// </summary>
        public void BonusWin_5_bonus_wheel_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_5 bonus_wheel", null);
                ContextMarshaller.Marshal(Game, () => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
                return;
            }
            _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }
        /// <summary>
        /// Queues "epic_wheel" for _bonusWin_5, reading the field when the marshalled lambda runs.
        /// </summary>
        public void BonusWin_5_epic_wheel() {
            Log.Info("Sending event BonusWin_5 epic_wheel", null);
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
        }
        /// <summary>
        /// Direct or marshalled epic_wheel for slot 5, as the flag decides.
        /// </summary>
        public void BonusWin_5_epic_wheel_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_5 epic_wheel", null);
                ContextMarshaller.Marshal(Game, () => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
                return;
            }
            _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }
        /// <summary>
        /// Queues "contest_booster" for slot 5.
        /// </summary>
        public void BonusWin_5_contest_booster() {
            Log.Info("Sending event BonusWin_5 contest_booster", null);
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
        }
        /// <summary>
        /// With false, no log entry is written, so a direct send leaves no trace in the log.
        /// </summary>
        public void BonusWin_5_contest_booster_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_5 contest_booster", null);
                ContextMarshaller.Marshal(Game, () => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
                return;
            }
            _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }
        /// <summary>
        /// Sends the timer event to the main slot-5 machine, not to _bonusWin_5XPDuration.
        /// </summary>
        public void BonusWin_5_xp_booster_timer() {
            Log.Info("Sending event BonusWin_5 xp_booster_timer", null);
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
        }
        /// <summary>
        /// Synchronous timer event for slot 5.
        /// </summary>
        public void BonusWin_5_xp_booster_timer_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_5 xp_booster_timer", null);
                ContextMarshaller.Marshal(Game, () => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
                return;
            }
            _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }
        /// <summary>
        /// Queues "contest_booster_multiplier" for slot 5.
        /// </summary>
        public void BonusWin_5_contest_booster_multiplier() {
            Log.Info("Sending event BonusWin_5 contest_booster_multiplier", null);
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
        }
        /// <summary>
        /// Both branches build a new ParamEvent each time, so repeated calls send separate event
        /// objects.
        /// </summary>
        public void BonusWin_5_contest_booster_multiplier_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_5 contest_booster_multiplier", null);
                ContextMarshaller.Marshal(Game, () => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
                return;
            }
            _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }
        /// <summary>
        /// Queues "mega_wheel" for _bonusWin_5.
        /// </summary>
        public void BonusWin_5_mega_wheel() {
            Log.Info("Sending event BonusWin_5 mega_wheel", null);
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
        }
        /// <summary>
        /// The synchronous mega_wheel for slot 5 follows the same routing as the other _Sync
        /// methods.
        /// </summary>
        public void BonusWin_5_mega_wheel_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_5 mega_wheel", null);
                ContextMarshaller.Marshal(Game, () => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
                return;
            }
            _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }
        /// <summary>
        /// Queues "coins" for slot 5, the last main-machine event for that slot in this file.
        /// </summary>
        public void BonusWin_5_coins() {
            Log.Info("Sending event BonusWin_5 coins", null);
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("coins")));
        }
        /// <summary>
        /// Sends "coins" to _bonusWin_5 either through ContextMarshaller.Marshal or directly.
        /// </summary>
        public void BonusWin_5_coins_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_5 coins", null);
                ContextMarshaller.Marshal(Game, () => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("coins")));
                return;
            }
            _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }
        /// <summary>
        /// Queues "hours" for the slot-5 duration machine, which is separate from _bonusWin_5.
        /// </summary>
        public void BonusWin_5XPDuration_hours() {
            Log.Info("Sending event BonusWin_5XPDuration hours", null);
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_5XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
        }
        /// <summary>
        /// Synchronous "hours" for _bonusWin_5XPDuration.
        /// </summary>
        public void BonusWin_5XPDuration_hours_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_5XPDuration hours", null);
                ContextMarshaller.Marshal(Game, () => _bonusWin_5XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
                return;
            }
            _bonusWin_5XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }
        /// <summary>
        /// Queues "minutes" for the slot-5 duration machine.
        /// </summary>
        public void BonusWin_5XPDuration_minutes() {
            Log.Info("Sending event BonusWin_5XPDuration minutes", null);
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_5XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
        }
        /// <summary>
        /// The direct branch sends "minutes" to _bonusWin_5XPDuration with no log line.
        /// </summary>
        public void BonusWin_5XPDuration_minutes_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_5XPDuration minutes", null);
                ContextMarshaller.Marshal(Game, () => _bonusWin_5XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
                return;
            }
            _bonusWin_5XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }
        /// <summary>
        /// Slot 4 starts here, using the same literals as slots 6 and 5 but targeting _bonusWin_4.
        /// </summary>
        public void BonusWin_4_jackpot() {
            Log.Info("Sending event BonusWin_4 jackpot", null);
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
        }
        /// <summary>
        /// Synchronous jackpot for slot 4. The default flag marshals the call through
        /// ContextMarshaller.
        /// </summary>
        public void BonusWin_4_jackpot_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_4 jackpot", null);
                ContextMarshaller.Marshal(Game, () => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
                return;
            }
            _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }
        /// <summary>
        /// Queues "xp_booster" for _bonusWin_4.
        /// </summary>
        public void BonusWin_4_xp_booster() {
            Log.Info("Sending event BonusWin_4 xp_booster", null);
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
        }
        /// <summary>
        /// With false, slot 4 receives "xp_booster" on the caller's thread.
        /// </summary>
        public void BonusWin_4_xp_booster_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_4 xp_booster", null);
                ContextMarshaller.Marshal(Game, () => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
                return;
            }
            _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }
        /// <summary>
        /// Queues the multiplier event for slot 4.
        /// </summary>
        public void BonusWin_4_xp_booster_multiplier() {
            Log.Info("Sending event BonusWin_4 xp_booster_multiplier", null);
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
        }
        /// <summary>
        /// Synchronous multiplier event for slot 4, with the same two routes as the other _Sync
        /// methods.
        /// </summary>
        public void BonusWin_4_xp_booster_multiplier_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_4 xp_booster_multiplier", null);
                ContextMarshaller.Marshal(Game, () => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
                return;
            }
            _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }
        /// <summary>
        /// Queues "bonus_wheel" for _bonusWin_4.
        /// </summary>
        public void BonusWin_4_bonus_wheel() {
            Log.Info("Sending event BonusWin_4 bonus_wheel", null);
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
        }
        /// <summary>
        /// Marshals or sends "bonus_wheel" directly, according to the flag.
        /// </summary>
        public void BonusWin_4_bonus_wheel_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_4 bonus_wheel", null);
                ContextMarshaller.Marshal(Game, () => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
                return;
            }
            _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }
        /// <summary>
        /// Queues "epic_wheel" for slot 4.
        /// </summary>
        public void BonusWin_4_epic_wheel() {
            Log.Info("Sending event BonusWin_4 epic_wheel", null);
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
        }
        /// <summary>
        /// Synchronous epic_wheel for _bonusWin_4.
        /// </summary>
        public void BonusWin_4_epic_wheel_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_4 epic_wheel", null);
                ContextMarshaller.Marshal(Game, () => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
                return;
            }
            _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }
        /// <summary>
        /// Queues "contest_booster" for slot 4.
        /// </summary>
        public void BonusWin_4_contest_booster() {
            Log.Info("Sending event BonusWin_4 contest_booster", null);
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
        }
        /// <summary>
        /// Sends "contest_booster" to slot 4 with or without ContextMarshaller, as the flag
        /// decides.
        /// </summary>
        public void BonusWin_4_contest_booster_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_4 contest_booster", null);
                ContextMarshaller.Marshal(Game, () => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
                return;
            }
            _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }
        /// <summary>
        /// Queues "xp_booster_timer" for the main slot-4 machine through MarshalAsync, returning
        /// before the event is handled.
        /// </summary>
        public void BonusWin_4_xp_booster_timer() {
            Log.Info("Sending event BonusWin_4 xp_booster_timer", null);
            // As in the methods above, _bonusWin_4 is read inside the lambda, so the field's value
            // at the time the marshalled call runs is the one that receives the event.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
        }
    }
}
