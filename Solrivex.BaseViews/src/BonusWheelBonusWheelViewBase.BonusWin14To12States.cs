/*
 * Forwards named string events to several state machines, each held in a field of this partial
 * view class. The fields are the BonusWin_14, 13 and 12 groups and their XPDuration companions.
 * Each public method picks one target field and one literal event name, wraps the name in a
 * ParamEvent<string>, and passes it to that field's StateMachine.SendEvent. Methods without a
 * suffix log and then hand the send to ContextMarshaller.MarshalAsync with this.Game. The _Sync
 * methods let the caller choose: go through ContextMarshaller.Marshal with this.Game, or send
 * straight away on the calling thread. No state is kept here beyond the fields that are read.
 */
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Json;
using MetroLog;
using Solrivex.Common;

namespace Solrivex.BaseViews
{
    public partial class BonusWheelBonusWheelViewBase : Node
    {
        /// <summary>
        /// The _Sync form takes an optional flag that defaults to true, so a bare call such as
        /// BonusWin_14_epic_wheel_Sync() goes through ContextMarshaller.Marshal. Passing false
        /// sends the event directly and writes no log entry. The target is _bonusWin_14 and the
        /// event name is "epic_wheel".
        /// </summary>
        public void BonusWin_14_epic_wheel_Sync(bool marshal = true)
        {
            // The flag decides who runs SendEvent. When true, the send is given to
            // ContextMarshaller together with this.Game. When false, this method runs SendEvent
            // itself, so the caller must already be somewhere the state machine may be touched.
            if (marshal)
            {
                // Logging happens only in the marshalled branch, so the log shows a line for each
                // marshalled send but nothing for a direct send with marshal set to false.
                Log.Info("Sending event BonusWin_14 epic_wheel");
                // The lambda captures this, not the current field value. _bonusWin_14 is therefore
                // read when the lambda runs, and whatever the field holds at that moment gets the
                // event. A null field at that moment throws inside the marshalled call, not at
                // this line.
                ContextMarshaller.Marshal(this.Game, () => { _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")); });
            }
            else
            {
                // A direct send runs synchronously in the caller's own frame. Any exception thrown
                // by SendEvent here propagates straight back to the caller of this method.
                _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
            }
        }
        
        /// <summary>
        /// The form without a suffix has no flag: it always logs and always uses MarshalAsync. The
        /// target is _bonusWin_14 and the event name is "contest_booster".
        /// </summary>
        public void BonusWin_14_contest_booster()
        {
            Log.Info("Sending event BonusWin_14 contest_booster");
            // Anything MarshalAsync returns is discarded because this method returns void. A
            // caller therefore cannot use this method to wait for, or learn about, the state
            // machine handling the event.
            ContextMarshaller.MarshalAsync(this.Game, () => { _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")); });
        }
        /// <summary>
        /// Sends the same "contest_booster" event to _bonusWin_14 as the method above, but uses
        /// Marshal instead of MarshalAsync when marshal is true, or a direct send when it is false.
        /// </summary>
        public void BonusWin_14_contest_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_14 contest_booster");
                // The log text and the event literal are written out separately in each branch and
                // each method. Renaming an event means changing the literal in every line that
                // sends it, not just the log message.
                ContextMarshaller.Marshal(this.Game, () => { _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")); });
            }
            else
            {
                // With marshal false, for example BonusWin_14_contest_booster_Sync(false), the
                // call reduces to this single SendEvent with "contest_booster", with no logging.
                _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
            }
        }
        
        /// <summary>
        /// Queues "xp_booster_timer" to _bonusWin_14 through MarshalAsync after logging.
        /// </summary>
        public void BonusWin_14_xp_booster_timer()
        {
            Log.Info("Sending event BonusWin_14 xp_booster_timer");
            // A new ParamEvent<string> is built inside the lambda on every call, so two calls send
            // two separate event objects carrying the same text.
            ContextMarshaller.MarshalAsync(this.Game, () => { _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")); });
        }
        /// <summary>
        /// The _Sync counterpart for "xp_booster_timer" on _bonusWin_14, branching on marshal as
        /// the other _Sync methods do.
        /// </summary>
        public void BonusWin_14_xp_booster_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_14 xp_booster_timer");
                ContextMarshaller.Marshal(this.Game, () => { _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")); });
            }
            else
            {
                // Direct path: no log, no ContextMarshaller, the event goes to _bonusWin_14
                // straight away.
                _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
            }
        }
        
        /// <summary>
        /// Sends "contest_booster_multiplier" to _bonusWin_14 through MarshalAsync. The state
        /// machine receives the full literal, underscores included.
        /// </summary>
        public void BonusWin_14_contest_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_14 contest_booster_multiplier");
            ContextMarshaller.MarshalAsync(this.Game, () => { _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")); });
        }
        /// <summary>
        /// The _Sync counterpart for "contest_booster_multiplier".
        /// BonusWin_14_contest_booster_multiplier_Sync() logs and marshals, and
        /// BonusWin_14_contest_booster_multiplier_Sync(false) sends at once.
        /// </summary>
        public void BonusWin_14_contest_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_14 contest_booster_multiplier");
                // Marshal is handed this.Game together with the lambda. Only the lambda body
                // touches the state machine.
                ContextMarshaller.Marshal(this.Game, () => { _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")); });
            }
            else
            {
                _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
            }
        }
        
        /// <summary>
        /// Sends "mega_wheel" to _bonusWin_14 through MarshalAsync.
        /// </summary>
        public void BonusWin_14_mega_wheel()
        {
            Log.Info("Sending event BonusWin_14 mega_wheel");
            ContextMarshaller.MarshalAsync(this.Game, () => { _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")); });
        }
        /// <summary>
        /// The _Sync counterpart for "mega_wheel" on _bonusWin_14.
        /// </summary>
        public void BonusWin_14_mega_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_14 mega_wheel");
                ContextMarshaller.Marshal(this.Game, () => { _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")); });
            }
            else
            {
                // Direct send of "mega_wheel". The caller owns thread placement here.
                _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
            }
        }
        
        /// <summary>
        /// Sends "coins" to _bonusWin_14 through MarshalAsync. The name carries no amount, and the
        /// only payload is the string "coins".
        /// </summary>
        public void BonusWin_14_coins()
        {
            Log.Info("Sending event BonusWin_14 coins");
            ContextMarshaller.MarshalAsync(this.Game, () => { _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("coins")); });
        }
        /// <summary>
        /// The _Sync counterpart for "coins" on _bonusWin_14. It defaults to marshalling through
        /// ContextMarshaller.Marshal.
        /// </summary>
        public void BonusWin_14_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_14 coins");
                ContextMarshaller.Marshal(this.Game, () => { _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("coins")); });
            }
            else
            {
                // Direct send of "coins" to _bonusWin_14, with no log entry.
                _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("coins"));
            }
        }
        
        /// <summary>
        /// Targets _bonusWin_14XPDuration, a separate field from _bonusWin_14, so events sent here
        /// do not reach _bonusWin_14's state machine. The event name is "hours".
        /// </summary>
        public void BonusWin_14XPDuration_hours()
        {
            Log.Info("Sending event BonusWin_14XPDuration hours");
            // Same async marshalling shape as the _bonusWin_14 methods. Only the field read inside
            // the lambda differs.
            ContextMarshaller.MarshalAsync(this.Game, () => { _bonusWin_14XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")); });
        }
        /// <summary>
        /// The _Sync counterpart for "hours" on _bonusWin_14XPDuration.
        /// </summary>
        public void BonusWin_14XPDuration_hours_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_14XPDuration hours");
                // The log line names the field group "BonusWin_14XPDuration" and the event
                // "hours", separated by a space, matching the pattern the other log lines use.
                ContextMarshaller.Marshal(this.Game, () => { _bonusWin_14XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")); });
            }
            else
            {
                _bonusWin_14XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
            }
        }
        
        /// <summary>
        /// Sends "minutes" to _bonusWin_14XPDuration through MarshalAsync. "hours" and "minutes"
        /// are the two event names this file sends to _bonusWin_14XPDuration.
        /// </summary>
        public void BonusWin_14XPDuration_minutes()
        {
            Log.Info("Sending event BonusWin_14XPDuration minutes");
            ContextMarshaller.MarshalAsync(this.Game, () => { _bonusWin_14XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")); });
        }
        /// <summary>
        /// The _Sync counterpart for "minutes" on _bonusWin_14XPDuration.
        /// </summary>
        public void BonusWin_14XPDuration_minutes_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_14XPDuration minutes");
                ContextMarshaller.Marshal(this.Game, () => { _bonusWin_14XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")); });
            }
            else
            {
                // Direct send of "minutes", with no logging.
                _bonusWin_14XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
            }
        }
        
        /// <summary>
        /// Starts the BonusWin_13 group. It targets _bonusWin_13, and alongside the six names used
        /// for the 14 group it also sends "jackpot", "xp_booster", "xp_booster_multiplier" and
        /// "bonus_wheel". Here "jackpot" goes through MarshalAsync.
        /// </summary>
        public void BonusWin_13_jackpot()
        {
            Log.Info("Sending event BonusWin_13 jackpot");
            ContextMarshaller.MarshalAsync(this.Game, () => { _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("jackpot")); });
        }
        /// <summary>
        /// The _Sync counterpart for "jackpot" on _bonusWin_13.
        /// </summary>
        public void BonusWin_13_jackpot_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_13 jackpot");
                ContextMarshaller.Marshal(this.Game, () => { _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("jackpot")); });
            }
            else
            {
                // Direct send of "jackpot" to _bonusWin_13.
                _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
            }
        }
        
        /// <summary>
        /// Sends "xp_booster" to _bonusWin_13 through MarshalAsync. This is a different literal
        /// from "xp_booster_timer" and "xp_booster_multiplier", which have their own methods.
        /// </summary>
        public void BonusWin_13_xp_booster()
        {
            Log.Info("Sending event BonusWin_13 xp_booster");
            ContextMarshaller.MarshalAsync(this.Game, () => { _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")); });
        }
        /// <summary>
        /// The _Sync counterpart for "xp_booster" on _bonusWin_13.
        /// </summary>
        public void BonusWin_13_xp_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_13 xp_booster");
                ContextMarshaller.Marshal(this.Game, () => { _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")); });
            }
            else
            {
                _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
            }
        }
        
        /// <summary>
        /// Sends "xp_booster_multiplier" to _bonusWin_13 through MarshalAsync.
        /// </summary>
        public void BonusWin_13_xp_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_13 xp_booster_multiplier");
            ContextMarshaller.MarshalAsync(this.Game, () => { _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")); });
        }
        /// <summary>
        /// The _Sync counterpart for "xp_booster_multiplier" on _bonusWin_13.
        /// </summary>
        public void BonusWin_13_xp_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_13 xp_booster_multiplier");
                ContextMarshaller.Marshal(this.Game, () => { _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")); });
            }
            else
            {
                _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
            }
        }
        
        /// <summary>
        /// Sends "bonus_wheel" to _bonusWin_13 through MarshalAsync.
        /// </summary>
        public void BonusWin_13_bonus_wheel()
        {
            Log.Info("Sending event BonusWin_13 bonus_wheel");
            ContextMarshaller.MarshalAsync(this.Game, () => { _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")); });
        }
        /// <summary>
        /// The _Sync counterpart for "bonus_wheel" on _bonusWin_13.
        /// </summary>
        public void BonusWin_13_bonus_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_13 bonus_wheel");
                ContextMarshaller.Marshal(this.Game, () => { _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")); });
            }
            else
            {
                _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
            }
        }
        
        /// <summary>
        /// Sends "epic_wheel" to _bonusWin_13 through MarshalAsync. It is the same event text as
        /// BonusWin_14_epic_wheel_Sync, but a different target field.
        /// </summary>
        public void BonusWin_13_epic_wheel()
        {
            Log.Info("Sending event BonusWin_13 epic_wheel");
            ContextMarshaller.MarshalAsync(this.Game, () => { _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")); });
        }
        /// <summary>
        /// The _Sync counterpart for "epic_wheel" on _bonusWin_13.
        /// </summary>
        public void BonusWin_13_epic_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_13 epic_wheel");
                ContextMarshaller.Marshal(this.Game, () => { _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")); });
            }
            else
            {
                _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
            }
        }
        
        /// <summary>
        /// Sends "contest_booster" to _bonusWin_13 through MarshalAsync.
        /// </summary>
        public void BonusWin_13_contest_booster()
        {
            Log.Info("Sending event BonusWin_13 contest_booster");
            ContextMarshaller.MarshalAsync(this.Game, () => { _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")); });
        }
        /// <summary>
        /// The _Sync counterpart for "contest_booster" on _bonusWin_13.
        /// </summary>
        public void BonusWin_13_contest_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_13 contest_booster");
                ContextMarshaller.Marshal(this.Game, () => { _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")); });
            }
            else
            {
                _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
            }
        }
        
        /// <summary>
        /// Sends "xp_booster_timer" to _bonusWin_13 through MarshalAsync.
        /// </summary>
        public void BonusWin_13_xp_booster_timer()
        {
            Log.Info("Sending event BonusWin_13 xp_booster_timer");
            ContextMarshaller.MarshalAsync(this.Game, () => { _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")); });
        }
        /// <summary>
        /// The _Sync counterpart for "xp_booster_timer" on _bonusWin_13.
        /// </summary>
        public void BonusWin_13_xp_booster_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_13 xp_booster_timer");
                ContextMarshaller.Marshal(this.Game, () => { _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")); });
            }
            else
            {
                _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
            }
        }
        
        /// <summary>
        /// Sends "contest_booster_multiplier" to _bonusWin_13 through MarshalAsync.
        /// </summary>
        public void BonusWin_13_contest_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_13 contest_booster_multiplier");
            ContextMarshaller.MarshalAsync(this.Game, () => { _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")); });
        }
        /// <summary>
        /// The _Sync counterpart for "contest_booster_multiplier" on _bonusWin_13.
        /// </summary>
        public void BonusWin_13_contest_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_13 contest_booster_multiplier");
                ContextMarshaller.Marshal(this.Game, () => { _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")); });
            }
            else
            {
                _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
            }
        }
        
        /// <summary>
        /// Sends "mega_wheel" to _bonusWin_13 through MarshalAsync.
        /// </summary>
        public void BonusWin_13_mega_wheel()
        {
            Log.Info("Sending event BonusWin_13 mega_wheel");
            ContextMarshaller.MarshalAsync(this.Game, () => { _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")); });
        }
        /// <summary>
        /// The _Sync counterpart for "mega_wheel" on _bonusWin_13.
        /// </summary>
        public void BonusWin_13_mega_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_13 mega_wheel");
                ContextMarshaller.Marshal(this.Game, () => { _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")); });
            }
            else
            {
                _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
            }
        }
        
        /// <summary>
        /// Sends "coins" to _bonusWin_13 through MarshalAsync.
        /// </summary>
        public void BonusWin_13_coins()
        {
            Log.Info("Sending event BonusWin_13 coins");
            ContextMarshaller.MarshalAsync(this.Game, () => { _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("coins")); });
        }
        /// <summary>
        /// The _Sync counterpart for "coins" on _bonusWin_13. For example, BonusWin_13_coins_Sync()
        /// logs "Sending event BonusWin_13 coins" and then calls Marshal, while
        /// BonusWin_13_coins_Sync(false) skips both and calls SendEvent directly.
        /// </summary>
        public void BonusWin_13_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_13 coins");
                ContextMarshaller.Marshal(this.Game, () => { _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("coins")); });
            }
            else
            {
                _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("coins"));
            }
        }
        
        /// <summary>
        /// Sends "hours" to _bonusWin_13XPDuration through MarshalAsync. This field is separate
        /// from _bonusWin_13 and from the 14 group's duration field.
        /// </summary>
        public void BonusWin_13XPDuration_hours()
        {
            Log.Info("Sending event BonusWin_13XPDuration hours");
            ContextMarshaller.MarshalAsync(this.Game, () => { _bonusWin_13XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")); });
        }
        /// <summary>
        /// The _Sync counterpart for "hours" on _bonusWin_13XPDuration.
        /// </summary>
        public void BonusWin_13XPDuration_hours_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_13XPDuration hours");
                ContextMarshaller.Marshal(this.Game, () => { _bonusWin_13XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")); });
            }
            else
            {
                _bonusWin_13XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
            }
        }
        
        /// <summary>
        /// Sends "minutes" to _bonusWin_13XPDuration through MarshalAsync.
        /// </summary>
        public void BonusWin_13XPDuration_minutes()
        {
            Log.Info("Sending event BonusWin_13XPDuration minutes");
            ContextMarshaller.MarshalAsync(this.Game, () => { _bonusWin_13XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")); });
        }
        /// <summary>
        /// The _Sync counterpart for "minutes" on _bonusWin_13XPDuration.
        /// </summary>
        public void BonusWin_13XPDuration_minutes_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_13XPDuration minutes");
                ContextMarshaller.Marshal(this.Game, () => { _bonusWin_13XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")); });
            }
            else
            {
                _bonusWin_13XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
            }
        }
        
        /// <summary>
        /// Starts the BonusWin_12 group, which targets _bonusWin_12 with the same ten event names
        /// as the 13 group. Here "jackpot" goes through MarshalAsync.
        /// </summary>
        public void BonusWin_12_jackpot()
        {
            Log.Info("Sending event BonusWin_12 jackpot");
            ContextMarshaller.MarshalAsync(this.Game, () => { _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("jackpot")); });
        }
        /// <summary>
        /// The _Sync counterpart for "jackpot" on _bonusWin_12.
        /// </summary>
        public void BonusWin_12_jackpot_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_12 jackpot");
                ContextMarshaller.Marshal(this.Game, () => { _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("jackpot")); });
            }
            else
            {
                _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
            }
        }
        
        /// <summary>
        /// Sends "xp_booster" to _bonusWin_12 through MarshalAsync.
        /// </summary>
        public void BonusWin_12_xp_booster()
        {
            Log.Info("Sending event BonusWin_12 xp_booster");
            ContextMarshaller.MarshalAsync(this.Game, () => { _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")); });
        }
        /// <summary>
        /// The _Sync counterpart for "xp_booster" on _bonusWin_12.
        /// </summary>
        public void BonusWin_12_xp_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_12 xp_booster");
                ContextMarshaller.Marshal(this.Game, () => { _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")); });
            }
            else
            {
                _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
            }
        }
        
        /// <summary>
        /// Sends "xp_booster_multiplier" to _bonusWin_12 through MarshalAsync.
        /// </summary>
        public void BonusWin_12_xp_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_12 xp_booster_multiplier");
            ContextMarshaller.MarshalAsync(this.Game, () => { _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")); });
        }
        /// <summary>
        /// The _Sync counterpart for "xp_booster_multiplier" on _bonusWin_12.
        /// </summary>
        public void BonusWin_12_xp_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_12 xp_booster_multiplier");
                ContextMarshaller.Marshal(this.Game, () => { _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")); });
            }
            else
            {
                _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
            }
        }
        
        /// <summary>
        /// Sends "bonus_wheel" to _bonusWin_12 through MarshalAsync.
        /// </summary>
        public void BonusWin_12_bonus_wheel()
        {
            Log.Info("Sending event BonusWin_12 bonus_wheel");
            ContextMarshaller.MarshalAsync(this.Game, () => { _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")); });
        }
        /// <summary>
        /// The _Sync counterpart for "bonus_wheel" on _bonusWin_12.
        /// </summary>
        public void BonusWin_12_bonus_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_12 bonus_wheel");
                ContextMarshaller.Marshal(this.Game, () => { _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")); });
            }
            else
            {
                _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
            }
        }
        
        /// <summary>
        /// Sends "epic_wheel" to _bonusWin_12 through MarshalAsync.
        /// </summary>
        public void BonusWin_12_epic_wheel()
        {
            Log.Info("Sending event BonusWin_12 epic_wheel");
            ContextMarshaller.MarshalAsync(this.Game, () => { _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")); });
        }
        /// <summary>
        /// The _Sync counterpart for "epic_wheel" on _bonusWin_12.
        /// </summary>
        public void BonusWin_12_epic_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_12 epic_wheel");
                ContextMarshaller.Marshal(this.Game, () => { _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")); });
            }
            else
            {
                _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
            }
        }
        
        /// <summary>
        /// Sends "contest_booster" to _bonusWin_12 through MarshalAsync.
        /// </summary>
        public void BonusWin_12_contest_booster()
        {
            Log.Info("Sending event BonusWin_12 contest_booster");
            ContextMarshaller.MarshalAsync(this.Game, () => { _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")); });
        }
        /// <summary>
        /// The _Sync counterpart for "contest_booster" on _bonusWin_12.
        /// </summary>
        public void BonusWin_12_contest_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_12 contest_booster");
                ContextMarshaller.Marshal(this.Game, () => { _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")); });
            }
            else
            {
                _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
            }
        }
        
        /// <summary>
        /// Sends "xp_booster_timer" to _bonusWin_12 through MarshalAsync.
        /// </summary>
        public void BonusWin_12_xp_booster_timer()
        {
            Log.Info("Sending event BonusWin_12 xp_booster_timer");
            ContextMarshaller.MarshalAsync(this.Game, () => { _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")); });
        }
        /// <summary>
        /// The _Sync counterpart for "xp_booster_timer" on _bonusWin_12.
        /// </summary>
        public void BonusWin_12_xp_booster_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_12 xp_booster_timer");
                ContextMarshaller.Marshal(this.Game, () => { _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")); });
            }
            else
            {
                _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
            }
        }
        
        /// <summary>
        /// Sends "contest_booster_multiplier" to _bonusWin_12 through MarshalAsync.
        /// </summary>
        public void BonusWin_12_contest_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_12 contest_booster_multiplier");
            ContextMarshaller.MarshalAsync(this.Game, () => { _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")); });
        }
        /// <summary>
        /// The _Sync counterpart for "contest_booster_multiplier" on _bonusWin_12.
        /// </summary>
        public void BonusWin_12_contest_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_12 contest_booster_multiplier");
                ContextMarshaller.Marshal(this.Game, () => { _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")); });
            }
            else
            {
                _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
            }
        }
        
        /// <summary>
        /// Sends "mega_wheel" to _bonusWin_12 through MarshalAsync.
        /// </summary>
        public void BonusWin_12_mega_wheel()
        {
            Log.Info("Sending event BonusWin_12 mega_wheel");
            ContextMarshaller.MarshalAsync(this.Game, () => { _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")); });
        }
        /// <summary>
        /// The _Sync counterpart for "mega_wheel" on _bonusWin_12.
        /// </summary>
        public void BonusWin_12_mega_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_12 mega_wheel");
                ContextMarshaller.Marshal(this.Game, () => { _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")); });
            }
            else
            {
                _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
            }
        }
        
        /// <summary>
        /// Sends "coins" to _bonusWin_12 through MarshalAsync.
        /// </summary>
        public void BonusWin_12_coins()
        {
            Log.Info("Sending event BonusWin_12 coins");
            ContextMarshaller.MarshalAsync(this.Game, () => { _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("coins")); });
        }
        /// <summary>
        /// The _Sync counterpart for "coins" on _bonusWin_12.
        /// </summary>
        public void BonusWin_12_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_12 coins");
                ContextMarshaller.Marshal(this.Game, () => { _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("coins")); });
            }
            else
            {
                _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("coins"));
            }
        }
        
        /// <summary>
        /// Sends "hours" to _bonusWin_12XPDuration through MarshalAsync. As with the other duration
        /// fields, the event reaches only that field's state machine.
        /// </summary>
        public void BonusWin_12XPDuration_hours()
        {
            Log.Info("Sending event BonusWin_12XPDuration hours");
            ContextMarshaller.MarshalAsync(this.Game, () => { _bonusWin_12XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")); });
        }
        /// <summary>
        /// The _Sync counterpart for "hours" on _bonusWin_12XPDuration. With the default flag it
        /// logs and marshals; with false it sends directly.
        /// </summary>
        public void BonusWin_12XPDuration_hours_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_12XPDuration hours");
                ContextMarshaller.Marshal(this.Game, () => { _bonusWin_12XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")); });
            }
            else
            {
                // Direct send of "hours" to _bonusWin_12XPDuration. It runs on the caller's
                // thread, and any exception from SendEvent reaches the caller.
                _bonusWin_12XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
            }
        }
    }
}
