/*
 * Sends fixed string events to the state machines held by the fields _bonusWin_12XPDuration,
 * _bonusWin_11, _bonusWin_11XPDuration, _bonusWin_10, _bonusWin_10XPDuration and _bonusWin_9. Each
 * field's StateMachine gets a new ParamEvent<String> whose payload names the event. Most events
 * have two entry points. The plain form logs and hands the send to ContextMarshaller.MarshalAsync
 * with Game. The _Sync form either logs and uses ContextMarshaller.Marshal, or, when marshal is
 * false, calls SendEvent directly on the caller's thread with no log. The methods keep no state of
 * their own; they share only the target fields, Game and the log.
 */
using System;

using Pulse;
using Pulse.Scene;
using Pulse.Components;
using Pulse.Events;

using Solrivex.Common;

namespace Solrivex.BaseViews
{
    public partial class BonusWheelFreeWheelViewBase : Node
    {
        #region Events 

        /// <summary>
        /// Sends "minutes" to _bonusWin_12XPDuration, the only event this region sends to that
        /// field. The field is read inside the lambda, so its value is taken when the marshaller
        /// runs the lambda, not when this method is called. If the field is reassigned in between,
        /// the newer object gets the event.
        /// </summary>
        public void BonusWin_12XPDuration_minutes()
        {
            // The log line is written before the send is handed off, so it records that the send
            // was requested, not that the state machine has taken the event.
            Log.Info("Sending event BonusWin_12XPDuration minutes");

            // The method returns void and keeps nothing MarshalAsync returns. The caller therefore
            // has no handle on when SendEvent runs, and must not assume the state has changed when
            // this call returns.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_12XPDuration.StateMachine.SendEvent(new ParamEvent<String>("minutes")));
        }

        /// <summary>
        /// marshal defaults to true, so a bare call takes the Marshal path. Passing false runs
        /// SendEvent at once on whatever thread the caller is on. Only that direct path is certain
        /// to have delivered the event by the time the method returns.
        /// </summary>
        public void BonusWin_12XPDuration_minutes_Sync(bool marshal = true)
        {
            // Trace: BonusWin_12XPDuration_minutes_Sync() logs and calls Marshal.
            // BonusWin_12XPDuration_minutes_Sync(false) skips both the log and the marshaller and
            // sends "minutes" straight away.
            if (marshal)
            {
                Log.Info("Sending event BonusWin_12XPDuration minutes");

                // Uses the same lambda and payload as the plain form and differs only in calling
                // Marshal instead of MarshalAsync. Keep these two copies in step when editing.
                ContextMarshaller.Marshal(Game, () => _bonusWin_12XPDuration.StateMachine.SendEvent(new ParamEvent<String>("minutes")));
            }
            else
            {
                // No log is written on this branch, so sends made with marshal false leave no
                // trace in the log.
                _bonusWin_12XPDuration.StateMachine.SendEvent(new ParamEvent<String>("minutes"));
            }
        }

        /// <summary>
        /// _bonusWin_11 gets ten distinct payloads in this region, each with its own plain/_Sync
        /// pair: jackpot, xp_booster, xp_booster_multiplier, bonus_wheel, epic_wheel,
        /// contest_booster, xp_booster_timer, contest_booster_multiplier, mega_wheel and coins.
        /// </summary>
        public void BonusWin_11_jackpot()
        {
            // The field and payload names in this message are typed by hand, separately from the
            // ParamEvent argument. When renaming a payload, change every copy, or the log will
            // name an event that was not the one sent.
            Log.Info("Sending event BonusWin_11 jackpot");

            // The ParamEvent is constructed inside the lambda, so each run creates a fresh event
            // object. Two calls send two events, because nothing here checks for a repeat.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<String>("jackpot")));
        }

        /// <summary>
        /// Same pattern as BonusWin_11_jackpot. The payload "jackpot" appears three times in this
        /// method and must stay identical in all of them.
        /// </summary>
        public void BonusWin_11_jackpot_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_11 jackpot");

                ContextMarshaller.Marshal(Game, () => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<String>("jackpot")));
            }
            else
            {
                // Unlike the marshalled branch, this call shares the caller's stack. Anything
                // SendEvent throws comes straight back to the caller of this method.
                _bonusWin_11.StateMachine.SendEvent(new ParamEvent<String>("jackpot"));
            }
        }

        /// <summary>
        /// "xp_booster", "xp_booster_multiplier" and "xp_booster_timer" are three separate
        /// literals. Nothing in this code links them, so each one reaches the state machine only
        /// through its own method.
        /// </summary>
        public void BonusWin_11_xp_booster()
        {
            Log.Info("Sending event BonusWin_11 xp_booster");

            // Same hand-off as the other plain forms. Payload and target are fixed, so this method
            // takes no arguments and has no branches.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<String>("xp_booster")));
        }

        /// <summary>
        /// Use the default marshal = true unless the caller already runs where SendEvent may be
        /// called directly. With false, the send happens before this method returns.
        /// </summary>
        public void BonusWin_11_xp_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_11 xp_booster");

                ContextMarshaller.Marshal(Game, () => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<String>("xp_booster")));
            }
            else
            {
                _bonusWin_11.StateMachine.SendEvent(new ParamEvent<String>("xp_booster"));
            }
        }

        /// <summary>
        /// Sends "xp_booster_multiplier". Its payload begins with the same text as "xp_booster",
        /// but it is a separate string and a separate event object.
        /// </summary>
        public void BonusWin_11_xp_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_11 xp_booster_multiplier");

            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<String>("xp_booster_multiplier")));
        }

        /// <summary>
        /// Example: BonusWin_11_xp_booster_multiplier_Sync(false) delivers the event immediately.
        /// Calling BonusWin_11_xp_booster_multiplier() just before it does not ensure the queued
        /// copy is delivered first. The order between the two is up to the marshaller.
        /// </summary>
        public void BonusWin_11_xp_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_11 xp_booster_multiplier");

                ContextMarshaller.Marshal(Game, () => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<String>("xp_booster_multiplier")));
            }
            else
            {
                _bonusWin_11.StateMachine.SendEvent(new ParamEvent<String>("xp_booster_multiplier"));
            }
        }

        /// <summary>
        /// Sends "bonus_wheel". This is one of three wheel payloads for _bonusWin_11, alongside
        /// "epic_wheel" and "mega_wheel", each with its own method pair.
        /// </summary>
        public void BonusWin_11_bonus_wheel()
        {
            Log.Info("Sending event BonusWin_11 bonus_wheel");

            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<String>("bonus_wheel")));
        }

        /// <summary>
        /// The marshal flag only chooses how the send is made. The payload and the target field are
        /// the same on both branches.
        /// </summary>
        public void BonusWin_11_bonus_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_11 bonus_wheel");

                ContextMarshaller.Marshal(Game, () => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<String>("bonus_wheel")));
            }
            else
            {
                _bonusWin_11.StateMachine.SendEvent(new ParamEvent<String>("bonus_wheel"));
            }
        }

        /// <summary>
        /// Sends "epic_wheel" through the asynchronous path. It follows the same structure as the
        /// other wheel events.
        /// </summary>
        public void BonusWin_11_epic_wheel()
        {
            Log.Info("Sending event BonusWin_11 epic_wheel");

            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<String>("epic_wheel")));
        }

        /// <summary>
        /// With marshal true this logs and goes through Marshal. With false it sends "epic_wheel"
        /// directly and logs nothing.
        /// </summary>
        public void BonusWin_11_epic_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_11 epic_wheel");

                ContextMarshaller.Marshal(Game, () => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<String>("epic_wheel")));
            }
            else
            {
                _bonusWin_11.StateMachine.SendEvent(new ParamEvent<String>("epic_wheel"));
            }
        }

        /// <summary>
        /// Sends "contest_booster". Its multiplier counterpart, "contest_booster_multiplier", is a
        /// separate method pair further down.
        /// </summary>
        public void BonusWin_11_contest_booster()
        {
            Log.Info("Sending event BonusWin_11 contest_booster");

            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<String>("contest_booster")));
        }

        /// <summary>
        /// Follows the same two-branch rule as every other _Sync method here: log plus Marshal when
        /// marshal is true, a silent direct send when it is false.
        /// </summary>
        public void BonusWin_11_contest_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_11 contest_booster");

                ContextMarshaller.Marshal(Game, () => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<String>("contest_booster")));
            }
            else
            {
                _bonusWin_11.StateMachine.SendEvent(new ParamEvent<String>("contest_booster"));
            }
        }

        /// <summary>
        /// Sends "xp_booster_timer", the third of the xp_booster family of payloads for
        /// _bonusWin_11.
        /// </summary>
        public void BonusWin_11_xp_booster_timer()
        {
            Log.Info("Sending event BonusWin_11 xp_booster_timer");

            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<String>("xp_booster_timer")));
        }

        public void BonusWin_11_xp_booster_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_11 xp_booster_timer");

                ContextMarshaller.Marshal(Game, () => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<String>("xp_booster_timer")));
            }
            else
            {
                _bonusWin_11.StateMachine.SendEvent(new ParamEvent<String>("xp_booster_timer"));
            }
        }

        /// <summary>
        /// Sends "contest_booster_multiplier". The string is passed through unchanged, so its
        /// spelling must match what the state machine was built to accept.
        /// </summary>
        public void BonusWin_11_contest_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_11 contest_booster_multiplier");

            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<String>("contest_booster_multiplier")));
        }

        /// <summary>
        /// The direct branch is meant for callers that need the state change in place before their
        /// next line runs.
        /// </summary>
        public void BonusWin_11_contest_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_11 contest_booster_multiplier");

                ContextMarshaller.Marshal(Game, () => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<String>("contest_booster_multiplier")));
            }
            else
            {
                _bonusWin_11.StateMachine.SendEvent(new ParamEvent<String>("contest_booster_multiplier"));
            }
        }

        /// <summary>
        /// Sends "mega_wheel", the last of the wheel payloads for _bonusWin_11.
        /// </summary>
        public void BonusWin_11_mega_wheel()
        {
            Log.Info("Sending event BonusWin_11 mega_wheel");

            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<String>("mega_wheel")));
        }

        public void BonusWin_11_mega_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_11 mega_wheel");

                ContextMarshaller.Marshal(Game, () => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<String>("mega_wheel")));
            }
            else
            {
                _bonusWin_11.StateMachine.SendEvent(new ParamEvent<String>("mega_wheel"));
            }
        }

        /// <summary>
        /// Sends "coins", the last _bonusWin_11 payload in this region. The next pairs switch to
        /// the _bonusWin_11XPDuration field.
        /// </summary>
        public void BonusWin_11_coins()
        {
            Log.Info("Sending event BonusWin_11 coins");

            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<String>("coins")));
        }

        /// <summary>
        /// Example: calling BonusWin_11_coins() and then BonusWin_11_coins_Sync(false) sends
        /// "coins" twice. The direct send happens immediately, and the queued one happens whenever
        /// the marshaller runs it.
        /// </summary>
        public void BonusWin_11_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_11 coins");

                ContextMarshaller.Marshal(Game, () => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<String>("coins")));
            }
            else
            {
                _bonusWin_11.StateMachine.SendEvent(new ParamEvent<String>("coins"));
            }
        }


        /// <summary>
        /// _bonusWin_11XPDuration has two payloads here, "hours" and "minutes". This is a different
        /// field from _bonusWin_11, so its events go to a separate state machine.
        /// </summary>
        public void BonusWin_11XPDuration_hours()
        {
            Log.Info("Sending event BonusWin_11XPDuration hours");

            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11XPDuration.StateMachine.SendEvent(new ParamEvent<String>("hours")));
        }

        /// <summary>
        /// Same branch structure as the _bonusWin_11 methods, only aimed at _bonusWin_11XPDuration.
        /// </summary>
        public void BonusWin_11XPDuration_hours_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_11XPDuration hours");

                ContextMarshaller.Marshal(Game, () => _bonusWin_11XPDuration.StateMachine.SendEvent(new ParamEvent<String>("hours")));
            }
            else
            {
                _bonusWin_11XPDuration.StateMachine.SendEvent(new ParamEvent<String>("hours"));
            }
        }

        /// <summary>
        /// Sends "minutes" to _bonusWin_11XPDuration. This is the same payload string that
        /// BonusWin_12XPDuration_minutes sends, but to a different field.
        /// </summary>
        public void BonusWin_11XPDuration_minutes()
        {
            Log.Info("Sending event BonusWin_11XPDuration minutes");

            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11XPDuration.StateMachine.SendEvent(new ParamEvent<String>("minutes")));
        }

        /// <summary>
        /// The field name _bonusWin_11XPDuration appears in the log text and in both send calls.
        /// Change all three together when editing.
        /// </summary>
        public void BonusWin_11XPDuration_minutes_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_11XPDuration minutes");

                ContextMarshaller.Marshal(Game, () => _bonusWin_11XPDuration.StateMachine.SendEvent(new ParamEvent<String>("minutes")));
            }
            else
            {
                _bonusWin_11XPDuration.StateMachine.SendEvent(new ParamEvent<String>("minutes"));
            }
        }

        /// <summary>
        /// _bonusWin_10 gets the same ten payloads as _bonusWin_11, in the same order, starting
        /// with "jackpot". Only the target field and the log text differ.
        /// </summary>
        public void BonusWin_10_jackpot()
        {
            Log.Info("Sending event BonusWin_10 jackpot");

            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<String>("jackpot")));
        }

        /// <summary>
        /// With marshal false, "jackpot" is delivered to _bonusWin_10 before this method returns.
        /// With true, delivery depends on Marshal.
        /// </summary>
        public void BonusWin_10_jackpot_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_10 jackpot");

                ContextMarshaller.Marshal(Game, () => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<String>("jackpot")));
            }
            else
            {
                _bonusWin_10.StateMachine.SendEvent(new ParamEvent<String>("jackpot"));
            }
        }

        /// <summary>
        /// Sends "xp_booster" to _bonusWin_10. The field is read when the lambda runs, the same as
        /// for every marshalled send in this region.
        /// </summary>
        public void BonusWin_10_xp_booster()
        {
            Log.Info("Sending event BonusWin_10 xp_booster");

            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<String>("xp_booster")));
        }

        public void BonusWin_10_xp_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_10 xp_booster");

                ContextMarshaller.Marshal(Game, () => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<String>("xp_booster")));
            }
            else
            {
                _bonusWin_10.StateMachine.SendEvent(new ParamEvent<String>("xp_booster"));
            }
        }

        /// <summary>
        /// Sends "xp_booster_multiplier" to _bonusWin_10 and mirrors the _bonusWin_11 version.
        /// </summary>
        public void BonusWin_10_xp_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_10 xp_booster_multiplier");

            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<String>("xp_booster_multiplier")));
        }

        public void BonusWin_10_xp_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_10 xp_booster_multiplier");

                ContextMarshaller.Marshal(Game, () => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<String>("xp_booster_multiplier")));
            }
            else
            {
                _bonusWin_10.StateMachine.SendEvent(new ParamEvent<String>("xp_booster_multiplier"));
            }
        }

        /// <summary>
        /// Sends "bonus_wheel" to _bonusWin_10. It is the first of that field's three wheel
        /// payloads.
        /// </summary>
        public void BonusWin_10_bonus_wheel()
        {
            Log.Info("Sending event BonusWin_10 bonus_wheel");

            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<String>("bonus_wheel")));
        }

        public void BonusWin_10_bonus_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_10 bonus_wheel");

                ContextMarshaller.Marshal(Game, () => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<String>("bonus_wheel")));
            }
            else
            {
                _bonusWin_10.StateMachine.SendEvent(new ParamEvent<String>("bonus_wheel"));
            }
        }

        /// <summary>
        /// Sends "epic_wheel" to _bonusWin_10.
        /// </summary>
        public void BonusWin_10_epic_wheel()
        {
            Log.Info("Sending event BonusWin_10 epic_wheel");

            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<String>("epic_wheel")));
        }

        public void BonusWin_10_epic_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_10 epic_wheel");

                ContextMarshaller.Marshal(Game, () => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<String>("epic_wheel")));
            }
            else
            {
                _bonusWin_10.StateMachine.SendEvent(new ParamEvent<String>("epic_wheel"));
            }
        }

        /// <summary>
        /// Sends "contest_booster" to _bonusWin_10. The multiplier variant comes two pairs later.
        /// </summary>
        public void BonusWin_10_contest_booster()
        {
            Log.Info("Sending event BonusWin_10 contest_booster");

            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<String>("contest_booster")));
        }

        public void BonusWin_10_contest_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_10 contest_booster");

                ContextMarshaller.Marshal(Game, () => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<String>("contest_booster")));
            }
            else
            {
                _bonusWin_10.StateMachine.SendEvent(new ParamEvent<String>("contest_booster"));
            }
        }

        /// <summary>
        /// Sends "xp_booster_timer" to _bonusWin_10.
        /// </summary>
        public void BonusWin_10_xp_booster_timer()
        {
            Log.Info("Sending event BonusWin_10 xp_booster_timer");

            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<String>("xp_booster_timer")));
        }

        public void BonusWin_10_xp_booster_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_10 xp_booster_timer");

                ContextMarshaller.Marshal(Game, () => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<String>("xp_booster_timer")));
            }
            else
            {
                _bonusWin_10.StateMachine.SendEvent(new ParamEvent<String>("xp_booster_timer"));
            }
        }

        /// <summary>
        /// Sends "contest_booster_multiplier" to _bonusWin_10.
        /// </summary>
        public void BonusWin_10_contest_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_10 contest_booster_multiplier");

            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<String>("contest_booster_multiplier")));
        }

        public void BonusWin_10_contest_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_10 contest_booster_multiplier");

                ContextMarshaller.Marshal(Game, () => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<String>("contest_booster_multiplier")));
            }
            else
            {
                _bonusWin_10.StateMachine.SendEvent(new ParamEvent<String>("contest_booster_multiplier"));
            }
        }

        /// <summary>
        /// Sends "mega_wheel" to _bonusWin_10.
        /// </summary>
        public void BonusWin_10_mega_wheel()
        {
            Log.Info("Sending event BonusWin_10 mega_wheel");

            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<String>("mega_wheel")));
        }

        public void BonusWin_10_mega_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_10 mega_wheel");

                ContextMarshaller.Marshal(Game, () => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<String>("mega_wheel")));
            }
            else
            {
                _bonusWin_10.StateMachine.SendEvent(new ParamEvent<String>("mega_wheel"));
            }
        }

        /// <summary>
        /// Sends "coins" to _bonusWin_10. After this, the methods move on to
        /// _bonusWin_10XPDuration.
        /// </summary>
        public void BonusWin_10_coins()
        {
            Log.Info("Sending event BonusWin_10 coins");

            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<String>("coins")));
        }

        public void BonusWin_10_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_10 coins");

                ContextMarshaller.Marshal(Game, () => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<String>("coins")));
            }
            else
            {
                _bonusWin_10.StateMachine.SendEvent(new ParamEvent<String>("coins"));
            }
        }


        /// <summary>
        /// _bonusWin_10XPDuration takes "hours" and "minutes", matching the pair sent to
        /// _bonusWin_11XPDuration.
        /// </summary>
        public void BonusWin_10XPDuration_hours()
        {
            Log.Info("Sending event BonusWin_10XPDuration hours");

            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10XPDuration.StateMachine.SendEvent(new ParamEvent<String>("hours")));
        }

        /// <summary>
        /// The default marshal = true logs and marshals. Pass false for an immediate send without a
        /// log line.
        /// </summary>
        public void BonusWin_10XPDuration_hours_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_10XPDuration hours");

                ContextMarshaller.Marshal(Game, () => _bonusWin_10XPDuration.StateMachine.SendEvent(new ParamEvent<String>("hours")));
            }
            else
            {
                _bonusWin_10XPDuration.StateMachine.SendEvent(new ParamEvent<String>("hours"));
            }
        }

        /// <summary>
        /// Sends "minutes" to _bonusWin_10XPDuration.
        /// </summary>
        public void BonusWin_10XPDuration_minutes()
        {
            Log.Info("Sending event BonusWin_10XPDuration minutes");

            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10XPDuration.StateMachine.SendEvent(new ParamEvent<String>("minutes")));
        }

        public void BonusWin_10XPDuration_minutes_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_10XPDuration minutes");

                ContextMarshaller.Marshal(Game, () => _bonusWin_10XPDuration.StateMachine.SendEvent(new ParamEvent<String>("minutes")));
            }
            else
            {
                _bonusWin_10XPDuration.StateMachine.SendEvent(new ParamEvent<String>("minutes"));
            }
        }

        /// <summary>
        /// _bonusWin_9 follows the same pattern and starts with "jackpot". Its payloads here run
        /// from "jackpot" through "contest_booster".
        /// </summary>
        public void BonusWin_9_jackpot()
        {
            Log.Info("Sending event BonusWin_9 jackpot");

            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_9.StateMachine.SendEvent(new ParamEvent<String>("jackpot")));
        }

        public void BonusWin_9_jackpot_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_9 jackpot");

                ContextMarshaller.Marshal(Game, () => _bonusWin_9.StateMachine.SendEvent(new ParamEvent<String>("jackpot")));
            }
            else
            {
                _bonusWin_9.StateMachine.SendEvent(new ParamEvent<String>("jackpot"));
            }
        }

        /// <summary>
        /// Sends "xp_booster" to _bonusWin_9.
        /// </summary>
        public void BonusWin_9_xp_booster()
        {
            Log.Info("Sending event BonusWin_9 xp_booster");

            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_9.StateMachine.SendEvent(new ParamEvent<String>("xp_booster")));
        }

        public void BonusWin_9_xp_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_9 xp_booster");

                ContextMarshaller.Marshal(Game, () => _bonusWin_9.StateMachine.SendEvent(new ParamEvent<String>("xp_booster")));
            }
            else
            {
                _bonusWin_9.StateMachine.SendEvent(new ParamEvent<String>("xp_booster"));
            }
        }

        /// <summary>
        /// Sends "xp_booster_multiplier" to _bonusWin_9.
        /// </summary>
        public void BonusWin_9_xp_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_9 xp_booster_multiplier");

            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_9.StateMachine.SendEvent(new ParamEvent<String>("xp_booster_multiplier")));
        }

        public void BonusWin_9_xp_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_9 xp_booster_multiplier");

                ContextMarshaller.Marshal(Game, () => _bonusWin_9.StateMachine.SendEvent(new ParamEvent<String>("xp_booster_multiplier")));
            }
            else
            {
                _bonusWin_9.StateMachine.SendEvent(new ParamEvent<String>("xp_booster_multiplier"));
            }
        }

        /// <summary>
        /// Sends "bonus_wheel" to _bonusWin_9.
        /// </summary>
        public void BonusWin_9_bonus_wheel()
        {
            Log.Info("Sending event BonusWin_9 bonus_wheel");

            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_9.StateMachine.SendEvent(new ParamEvent<String>("bonus_wheel")));
        }

        public void BonusWin_9_bonus_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_9 bonus_wheel");

                ContextMarshaller.Marshal(Game, () => _bonusWin_9.StateMachine.SendEvent(new ParamEvent<String>("bonus_wheel")));
            }
            else
            {
                _bonusWin_9.StateMachine.SendEvent(new ParamEvent<String>("bonus_wheel"));
            }
        }

        /// <summary>
        /// Sends "epic_wheel" to _bonusWin_9.
        /// </summary>
        public void BonusWin_9_epic_wheel()
        {
            Log.Info("Sending event BonusWin_9 epic_wheel");

            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_9.StateMachine.SendEvent(new ParamEvent<String>("epic_wheel")));
        }

        public void BonusWin_9_epic_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_9 epic_wheel");

                ContextMarshaller.Marshal(Game, () => _bonusWin_9.StateMachine.SendEvent(new ParamEvent<String>("epic_wheel")));
            }
            else
            {
                _bonusWin_9.StateMachine.SendEvent(new ParamEvent<String>("epic_wheel"));
            }
        }

        /// <summary>
        /// Sends "contest_booster" to _bonusWin_9. This is the only form shown for that payload on
        /// this field, so every call goes through MarshalAsync and gets the log line.
        /// </summary>
        public void BonusWin_9_contest_booster()
        {
            Log.Info("Sending event BonusWin_9 contest_booster");

            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_9.StateMachine.SendEvent(new ParamEvent<String>("contest_booster")));
        }

        #endregion 
    }
}
