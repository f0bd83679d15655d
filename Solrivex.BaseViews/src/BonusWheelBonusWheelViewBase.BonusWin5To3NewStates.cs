/*
 * Sends named events to several state machines held in the _bonusWin_… fields, mostly as a pair of
 * public methods for each machine and event. The plain method logs the event, then hands a lambda
 * that calls StateMachine.SendEvent to Game.MarshalAsync and ignores what that call returns. The
 * _Sync method takes a marshal flag: true logs and routes the same lambda through Game.Marshal,
 * false calls SendEvent at once and logs nothing. Event names are passed as string literals, so a
 * caller reaches a machine and an event only through the method name. The methods keep no state of
 * their own; the lambdas read the machine fields only when they run.
 */
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;

namespace Solrivex.BaseViews
{
    public partial class BonusWheelBonusWheelViewBase : Node
    {
        /// <summary>
        /// Plain variant for the minutes event on the _bonusWin_6_newXPDuration machine: the log
        /// line runs on the calling thread, and only the send itself goes through
        /// Game.MarshalAsync.
        /// </summary>
        public void BonusWin_6_newXPDuration_minutes()
        {
            Log.Info("Sending event BonusWin_6_newXPDuration minutes");
            // The lambda captures this, so the field is read when Game runs the lambda, not here;
            // if the field is replaced in between, the new machine receives the event. The value
            // MarshalAsync returns is dropped, so this method returns without waiting for the
            // send.
            this.Game.MarshalAsync(() => _bonusWin_6_newXPDuration.StateMachine.SendEvent("minutes"));
        }
        
        /// <summary>
        /// marshal defaults to true, so a call with no argument takes the Game.Marshal path rather
        /// than MarshalAsync; both marshalled paths send the same event string.
        /// </summary>
        public void BonusWin_6_newXPDuration_minutes_Sync(bool marshal = true)
        {
            // The flag decides two things together: whether Game.Marshal is used and whether a log
            // line is written.
            if (marshal)
            {
                Log.Info("Sending event BonusWin_6_newXPDuration minutes");
                // Unlike the plain variant, this goes through Game.Marshal, and any value it
                // returns is not kept either.
                this.Game.Marshal(() => _bonusWin_6_newXPDuration.StateMachine.SendEvent("minutes"));
            }
            else
            {
                // This branch calls SendEvent from whatever thread the caller is on and writes no
                // log line, so events sent with marshal false leave no trace in the log.
                _bonusWin_6_newXPDuration.StateMachine.SendEvent("minutes");
            }
        }
        /// <summary>
        /// Start of the _bonusWin_5_new group, which takes ten event names: jackpot, xp_booster,
        /// xp_booster_multiplier, bonus_wheel, epic_wheel, contest_booster, xp_booster_timer,
        /// contest_booster_multiplier, mega_wheel and coins.
        /// </summary>
        public void BonusWin_5_new_jackpot()
        {
            Log.Info("Sending event BonusWin_5_new jackpot");
            // The event name is a bare string, so the compiler cannot check that the machine
            // expects "jackpot"; renaming a state machine event means editing every literal that
            // sends it.
            this.Game.MarshalAsync(() => _bonusWin_5_new.StateMachine.SendEvent("jackpot"));
        }
        
        /// <summary>
        /// Same flag logic as the other _Sync methods; for example, jackpot_Sync(false) sends
        /// "jackpot" at once and logs nothing.
        /// </summary>
        public void BonusWin_5_new_jackpot_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_5_new jackpot");
                this.Game.Marshal(() => _bonusWin_5_new.StateMachine.SendEvent("jackpot"));
            }
            else
            {
                // The direct send skips Game entirely, so it reaches _bonusWin_5_new before any
                // sends still waiting inside MarshalAsync.
                _bonusWin_5_new.StateMachine.SendEvent("jackpot");
            }
        }
        /// <summary>
        /// xp_booster, xp_booster_multiplier and xp_booster_timer are three separate strings; the
        /// shared prefix means nothing to SendEvent.
        /// </summary>
        public void BonusWin_5_new_xp_booster()
        {
            Log.Info("Sending event BonusWin_5_new xp_booster");
            this.Game.MarshalAsync(() => _bonusWin_5_new.StateMachine.SendEvent("xp_booster"));
        }
        
        /// <summary>
        /// With marshal true, logging comes first and then the marshalled send, so the log line can
        /// appear before the machine reacts.
        /// </summary>
        public void BonusWin_5_new_xp_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_5_new xp_booster");
                this.Game.Marshal(() => _bonusWin_5_new.StateMachine.SendEvent("xp_booster"));
            }
            else
            {
                _bonusWin_5_new.StateMachine.SendEvent("xp_booster");
            }
        }
        /// <summary>
        /// Sends xp_booster_multiplier to _bonusWin_5_new through MarshalAsync and does not wait
        /// for it.
        /// </summary>
        public void BonusWin_5_new_xp_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_5_new xp_booster_multiplier");
            this.Game.MarshalAsync(() => _bonusWin_5_new.StateMachine.SendEvent("xp_booster_multiplier"));
        }
        
        /// <summary>
        /// Passing false here is the only way in this group to send xp_booster_multiplier without
        /// going through Game.
        /// </summary>
        public void BonusWin_5_new_xp_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_5_new xp_booster_multiplier");
                this.Game.Marshal(() => _bonusWin_5_new.StateMachine.SendEvent("xp_booster_multiplier"));
            }
            else
            {
                _bonusWin_5_new.StateMachine.SendEvent("xp_booster_multiplier");
            }
        }
        /// <summary>
        /// bonus_wheel, epic_wheel and mega_wheel go to the same _bonusWin_5_new machine; only the
        /// string chooses the reaction.
        /// </summary>
        public void BonusWin_5_new_bonus_wheel()
        {
            Log.Info("Sending event BonusWin_5_new bonus_wheel");
            this.Game.MarshalAsync(() => _bonusWin_5_new.StateMachine.SendEvent("bonus_wheel"));
        }
        
        /// <summary>
        /// The log text names the machine and the event, and it matches what the plain bonus_wheel
        /// method writes.
        /// </summary>
        public void BonusWin_5_new_bonus_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_5_new bonus_wheel");
                this.Game.Marshal(() => _bonusWin_5_new.StateMachine.SendEvent("bonus_wheel"));
            }
            else
            {
                _bonusWin_5_new.StateMachine.SendEvent("bonus_wheel");
            }
        }
        /// <summary>
        /// Sends epic_wheel asynchronously through Game to _bonusWin_5_new.
        /// </summary>
        public void BonusWin_5_new_epic_wheel()
        {
            Log.Info("Sending event BonusWin_5_new epic_wheel");
            this.Game.MarshalAsync(() => _bonusWin_5_new.StateMachine.SendEvent("epic_wheel"));
        }
        
        /// <summary>
        /// Marshalled or direct delivery of epic_wheel, chosen by the flag in the same way as its
        /// neighbours.
        /// </summary>
        public void BonusWin_5_new_epic_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_5_new epic_wheel");
                this.Game.Marshal(() => _bonusWin_5_new.StateMachine.SendEvent("epic_wheel"));
            }
            else
            {
                _bonusWin_5_new.StateMachine.SendEvent("epic_wheel");
            }
        }
        /// <summary>
        /// contest_booster and contest_booster_multiplier are different events on _bonusWin_5_new,
        /// sent by separate methods.
        /// </summary>
        public void BonusWin_5_new_contest_booster()
        {
            Log.Info("Sending event BonusWin_5_new contest_booster");
            this.Game.MarshalAsync(() => _bonusWin_5_new.StateMachine.SendEvent("contest_booster"));
        }
        
        /// <summary>
        /// With marshal false the send runs inline, so the caller sees any effects of the event as
        /// soon as this returns.
        /// </summary>
        public void BonusWin_5_new_contest_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_5_new contest_booster");
                this.Game.Marshal(() => _bonusWin_5_new.StateMachine.SendEvent("contest_booster"));
            }
            else
            {
                _bonusWin_5_new.StateMachine.SendEvent("contest_booster");
            }
        }
        /// <summary>
        /// Sends xp_booster_timer through MarshalAsync; the log line is written even if the send
        /// has not run yet.
        /// </summary>
        public void BonusWin_5_new_xp_booster_timer()
        {
            Log.Info("Sending event BonusWin_5_new xp_booster_timer");
            this.Game.MarshalAsync(() => _bonusWin_5_new.StateMachine.SendEvent("xp_booster_timer"));
        }
        
        /// <summary>
        /// Flag-driven variant for xp_booster_timer, following the same rules as the other _Sync
        /// methods.
        /// </summary>
        public void BonusWin_5_new_xp_booster_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_5_new xp_booster_timer");
                this.Game.Marshal(() => _bonusWin_5_new.StateMachine.SendEvent("xp_booster_timer"));
            }
            else
            {
                _bonusWin_5_new.StateMachine.SendEvent("xp_booster_timer");
            }
        }
        /// <summary>
        /// Sends contest_booster_multiplier asynchronously to _bonusWin_5_new.
        /// </summary>
        public void BonusWin_5_new_contest_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_5_new contest_booster_multiplier");
            this.Game.MarshalAsync(() => _bonusWin_5_new.StateMachine.SendEvent("contest_booster_multiplier"));
        }
        
        /// <summary>
        /// Only the true branch logs; the false branch still sends the same
        /// contest_booster_multiplier string.
        /// </summary>
        public void BonusWin_5_new_contest_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_5_new contest_booster_multiplier");
                this.Game.Marshal(() => _bonusWin_5_new.StateMachine.SendEvent("contest_booster_multiplier"));
            }
            else
            {
                _bonusWin_5_new.StateMachine.SendEvent("contest_booster_multiplier");
            }
        }
        /// <summary>
        /// Sends mega_wheel to _bonusWin_5_new without waiting.
        /// </summary>
        public void BonusWin_5_new_mega_wheel()
        {
            Log.Info("Sending event BonusWin_5_new mega_wheel");
            this.Game.MarshalAsync(() => _bonusWin_5_new.StateMachine.SendEvent("mega_wheel"));
        }
        
        /// <summary>
        /// Flag-driven mega_wheel send; true goes through Game.Marshal, false sends directly.
        /// </summary>
        public void BonusWin_5_new_mega_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_5_new mega_wheel");
                this.Game.Marshal(() => _bonusWin_5_new.StateMachine.SendEvent("mega_wheel"));
            }
            else
            {
                _bonusWin_5_new.StateMachine.SendEvent("mega_wheel");
            }
        }
        /// <summary>
        /// coins is the last of the ten _bonusWin_5_new events; it is sent through MarshalAsync
        /// like the others.
        /// </summary>
        public void BonusWin_5_new_coins()
        {
            Log.Info("Sending event BonusWin_5_new coins");
            this.Game.MarshalAsync(() => _bonusWin_5_new.StateMachine.SendEvent("coins"));
        }
        
        /// <summary>
        /// Flag-driven coins send, logged only when marshalled.
        /// </summary>
        public void BonusWin_5_new_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_5_new coins");
                this.Game.Marshal(() => _bonusWin_5_new.StateMachine.SendEvent("coins"));
            }
            else
            {
                _bonusWin_5_new.StateMachine.SendEvent("coins");
            }
        }
        /// <summary>
        /// The _bonusWin_5_newXPDuration machine takes only hours and minutes; it is a different
        /// field from _bonusWin_5_new, so these events never reach that machine.
        /// </summary>
        public void BonusWin_5_newXPDuration_hours()
        {
            Log.Info("Sending event BonusWin_5_newXPDuration hours");
            this.Game.MarshalAsync(() => _bonusWin_5_newXPDuration.StateMachine.SendEvent("hours"));
        }
        
        /// <summary>
        /// Flag-driven hours send to _bonusWin_5_newXPDuration.
        /// </summary>
        public void BonusWin_5_newXPDuration_hours_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_5_newXPDuration hours");
                this.Game.Marshal(() => _bonusWin_5_newXPDuration.StateMachine.SendEvent("hours"));
            }
            else
            {
                // A direct send here affects only _bonusWin_5_newXPDuration, not the duration
                // machines of the other groups that also accept hours.
                _bonusWin_5_newXPDuration.StateMachine.SendEvent("hours");
            }
        }
        /// <summary>
        /// The same "minutes" string as the _bonusWin_6_newXPDuration method at the top, but sent
        /// to _bonusWin_5_newXPDuration; the field, not the string, picks the machine.
        /// </summary>
        public void BonusWin_5_newXPDuration_minutes()
        {
            Log.Info("Sending event BonusWin_5_newXPDuration minutes");
            this.Game.MarshalAsync(() => _bonusWin_5_newXPDuration.StateMachine.SendEvent("minutes"));
        }
        
        /// <summary>
        /// Flag-driven minutes send to _bonusWin_5_newXPDuration.
        /// </summary>
        public void BonusWin_5_newXPDuration_minutes_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_5_newXPDuration minutes");
                this.Game.Marshal(() => _bonusWin_5_newXPDuration.StateMachine.SendEvent("minutes"));
            }
            else
            {
                _bonusWin_5_newXPDuration.StateMachine.SendEvent("minutes");
            }
        }
        /// <summary>
        /// The _bonusWin_4_new group repeats the ten event names of _bonusWin_5_new on its own
        /// machine field, so sending jackpot here leaves _bonusWin_5_new unchanged.
        /// </summary>
        public void BonusWin_4_new_jackpot()
        {
            Log.Info("Sending event BonusWin_4_new jackpot");
            this.Game.MarshalAsync(() => _bonusWin_4_new.StateMachine.SendEvent("jackpot"));
        }
        
        /// <summary>
        /// Flag-driven jackpot send to _bonusWin_4_new.
        /// </summary>
        public void BonusWin_4_new_jackpot_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_4_new jackpot");
                this.Game.Marshal(() => _bonusWin_4_new.StateMachine.SendEvent("jackpot"));
            }
            else
            {
                _bonusWin_4_new.StateMachine.SendEvent("jackpot");
            }
        }
        /// <summary>
        /// Sends xp_booster to _bonusWin_4_new through MarshalAsync.
        /// </summary>
        public void BonusWin_4_new_xp_booster()
        {
            Log.Info("Sending event BonusWin_4_new xp_booster");
            this.Game.MarshalAsync(() => _bonusWin_4_new.StateMachine.SendEvent("xp_booster"));
        }
        
        public void BonusWin_4_new_xp_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_4_new xp_booster");
                this.Game.Marshal(() => _bonusWin_4_new.StateMachine.SendEvent("xp_booster"));
            }
            else
            {
                _bonusWin_4_new.StateMachine.SendEvent("xp_booster");
            }
        }
        /// <summary>
        /// Sends xp_booster_multiplier to _bonusWin_4_new without waiting.
        /// </summary>
        public void BonusWin_4_new_xp_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_4_new xp_booster_multiplier");
            this.Game.MarshalAsync(() => _bonusWin_4_new.StateMachine.SendEvent("xp_booster_multiplier"));
        }
        
        public void BonusWin_4_new_xp_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_4_new xp_booster_multiplier");
                this.Game.Marshal(() => _bonusWin_4_new.StateMachine.SendEvent("xp_booster_multiplier"));
            }
            else
            {
                _bonusWin_4_new.StateMachine.SendEvent("xp_booster_multiplier");
            }
        }
        /// <summary>
        /// Sends bonus_wheel to _bonusWin_4_new without waiting.
        /// </summary>
        public void BonusWin_4_new_bonus_wheel()
        {
            Log.Info("Sending event BonusWin_4_new bonus_wheel");
            this.Game.MarshalAsync(() => _bonusWin_4_new.StateMachine.SendEvent("bonus_wheel"));
        }
        
        public void BonusWin_4_new_bonus_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_4_new bonus_wheel");
                this.Game.Marshal(() => _bonusWin_4_new.StateMachine.SendEvent("bonus_wheel"));
            }
            else
            {
                _bonusWin_4_new.StateMachine.SendEvent("bonus_wheel");
            }
        }
        /// <summary>
        /// Sends epic_wheel to _bonusWin_4_new without waiting.
        /// </summary>
        public void BonusWin_4_new_epic_wheel()
        {
            Log.Info("Sending event BonusWin_4_new epic_wheel");
            this.Game.MarshalAsync(() => _bonusWin_4_new.StateMachine.SendEvent("epic_wheel"));
        }
        
        public void BonusWin_4_new_epic_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_4_new epic_wheel");
                this.Game.Marshal(() => _bonusWin_4_new.StateMachine.SendEvent("epic_wheel"));
            }
            else
            {
                _bonusWin_4_new.StateMachine.SendEvent("epic_wheel");
            }
        }
        /// <summary>
        /// Sends contest_booster to _bonusWin_4_new without waiting.
        /// </summary>
        public void BonusWin_4_new_contest_booster()
        {
            Log.Info("Sending event BonusWin_4_new contest_booster");
            this.Game.MarshalAsync(() => _bonusWin_4_new.StateMachine.SendEvent("contest_booster"));
        }
        
        public void BonusWin_4_new_contest_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_4_new contest_booster");
                this.Game.Marshal(() => _bonusWin_4_new.StateMachine.SendEvent("contest_booster"));
            }
            else
            {
                _bonusWin_4_new.StateMachine.SendEvent("contest_booster");
            }
        }
        /// <summary>
        /// Sends xp_booster_timer to _bonusWin_4_new without waiting.
        /// </summary>
        public void BonusWin_4_new_xp_booster_timer()
        {
            Log.Info("Sending event BonusWin_4_new xp_booster_timer");
            this.Game.MarshalAsync(() => _bonusWin_4_new.StateMachine.SendEvent("xp_booster_timer"));
        }
        
        public void BonusWin_4_new_xp_booster_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_4_new xp_booster_timer");
                this.Game.Marshal(() => _bonusWin_4_new.StateMachine.SendEvent("xp_booster_timer"));
            }
            else
            {
                _bonusWin_4_new.StateMachine.SendEvent("xp_booster_timer");
            }
        }
        /// <summary>
        /// Sends contest_booster_multiplier to _bonusWin_4_new without waiting.
        /// </summary>
        public void BonusWin_4_new_contest_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_4_new contest_booster_multiplier");
            this.Game.MarshalAsync(() => _bonusWin_4_new.StateMachine.SendEvent("contest_booster_multiplier"));
        }
        
        public void BonusWin_4_new_contest_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_4_new contest_booster_multiplier");
                this.Game.Marshal(() => _bonusWin_4_new.StateMachine.SendEvent("contest_booster_multiplier"));
            }
            else
            {
                _bonusWin_4_new.StateMachine.SendEvent("contest_booster_multiplier");
            }
        }
        /// <summary>
        /// Sends mega_wheel to _bonusWin_4_new without waiting.
        /// </summary>
        public void BonusWin_4_new_mega_wheel()
        {
            Log.Info("Sending event BonusWin_4_new mega_wheel");
            this.Game.MarshalAsync(() => _bonusWin_4_new.StateMachine.SendEvent("mega_wheel"));
        }
        
        public void BonusWin_4_new_mega_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_4_new mega_wheel");
                this.Game.Marshal(() => _bonusWin_4_new.StateMachine.SendEvent("mega_wheel"));
            }
            else
            {
                _bonusWin_4_new.StateMachine.SendEvent("mega_wheel");
            }
        }
        /// <summary>
        /// Sends coins to _bonusWin_4_new without waiting; its _Sync partner below follows the
        /// usual flag rules.
        /// </summary>
        public void BonusWin_4_new_coins()
        {
            Log.Info("Sending event BonusWin_4_new coins");
            this.Game.MarshalAsync(() => _bonusWin_4_new.StateMachine.SendEvent("coins"));
        }
        
        public void BonusWin_4_new_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_4_new coins");
                this.Game.Marshal(() => _bonusWin_4_new.StateMachine.SendEvent("coins"));
            }
            else
            {
                _bonusWin_4_new.StateMachine.SendEvent("coins");
            }
        }
        /// <summary>
        /// hours and minutes for _bonusWin_4_newXPDuration work like the matching pair on
        /// _bonusWin_5_newXPDuration, on a separate machine.
        /// </summary>
        public void BonusWin_4_newXPDuration_hours()
        {
            Log.Info("Sending event BonusWin_4_newXPDuration hours");
            this.Game.MarshalAsync(() => _bonusWin_4_newXPDuration.StateMachine.SendEvent("hours"));
        }
        
        public void BonusWin_4_newXPDuration_hours_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_4_newXPDuration hours");
                this.Game.Marshal(() => _bonusWin_4_newXPDuration.StateMachine.SendEvent("hours"));
            }
            else
            {
                _bonusWin_4_newXPDuration.StateMachine.SendEvent("hours");
            }
        }
        /// <summary>
        /// Sends minutes to _bonusWin_4_newXPDuration through MarshalAsync.
        /// </summary>
        public void BonusWin_4_newXPDuration_minutes()
        {
            Log.Info("Sending event BonusWin_4_newXPDuration minutes");
            this.Game.MarshalAsync(() => _bonusWin_4_newXPDuration.StateMachine.SendEvent("minutes"));
        }
        
        public void BonusWin_4_newXPDuration_minutes_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_4_newXPDuration minutes");
                this.Game.Marshal(() => _bonusWin_4_newXPDuration.StateMachine.SendEvent("minutes"));
            }
            else
            {
                _bonusWin_4_newXPDuration.StateMachine.SendEvent("minutes");
            }
        }
        /// <summary>
        /// The _bonusWin_3_new group uses the same event strings as the groups above, again on its
        /// own machine field.
        /// </summary>
        public void BonusWin_3_new_jackpot()
        {
            Log.Info("Sending event BonusWin_3_new jackpot");
            this.Game.MarshalAsync(() => _bonusWin_3_new.StateMachine.SendEvent("jackpot"));
        }
        
        public void BonusWin_3_new_jackpot_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_3_new jackpot");
                this.Game.Marshal(() => _bonusWin_3_new.StateMachine.SendEvent("jackpot"));
            }
            else
            {
                _bonusWin_3_new.StateMachine.SendEvent("jackpot");
            }
        }
        /// <summary>
        /// Sends xp_booster to _bonusWin_3_new without waiting.
        /// </summary>
        public void BonusWin_3_new_xp_booster()
        {
            Log.Info("Sending event BonusWin_3_new xp_booster");
            this.Game.MarshalAsync(() => _bonusWin_3_new.StateMachine.SendEvent("xp_booster"));
        }
        
        public void BonusWin_3_new_xp_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_3_new xp_booster");
                this.Game.Marshal(() => _bonusWin_3_new.StateMachine.SendEvent("xp_booster"));
            }
            else
            {
                _bonusWin_3_new.StateMachine.SendEvent("xp_booster");
            }
        }
        /// <summary>
        /// Sends xp_booster_multiplier to _bonusWin_3_new without waiting.
        /// </summary>
        public void BonusWin_3_new_xp_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_3_new xp_booster_multiplier");
            this.Game.MarshalAsync(() => _bonusWin_3_new.StateMachine.SendEvent("xp_booster_multiplier"));
        }
        
        public void BonusWin_3_new_xp_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_3_new xp_booster_multiplier");
                this.Game.Marshal(() => _bonusWin_3_new.StateMachine.SendEvent("xp_booster_multiplier"));
            }
            else
            {
                _bonusWin_3_new.StateMachine.SendEvent("xp_booster_multiplier");
            }
        }
        /// <summary>
        /// Sends bonus_wheel to _bonusWin_3_new without waiting.
        /// </summary>
        public void BonusWin_3_new_bonus_wheel()
        {
            Log.Info("Sending event BonusWin_3_new bonus_wheel");
            this.Game.MarshalAsync(() => _bonusWin_3_new.StateMachine.SendEvent("bonus_wheel"));
        }
        
        public void BonusWin_3_new_bonus_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_3_new bonus_wheel");
                this.Game.Marshal(() => _bonusWin_3_new.StateMachine.SendEvent("bonus_wheel"));
            }
            else
            {
                _bonusWin_3_new.StateMachine.SendEvent("bonus_wheel");
            }
        }
        /// <summary>
        /// Sends epic_wheel to _bonusWin_3_new through Game.MarshalAsync, writing the log line
        /// first.
        /// </summary>
        public void BonusWin_3_new_epic_wheel()
        {
            Log.Info("Sending event BonusWin_3_new epic_wheel");
            this.Game.MarshalAsync(() => _bonusWin_3_new.StateMachine.SendEvent("epic_wheel"));
        }
    }
}
