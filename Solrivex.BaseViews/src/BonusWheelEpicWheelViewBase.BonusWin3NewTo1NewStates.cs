/*
 * Lets outside code drive five state machines held by this view (_bonusWin_3_new,
 * _bonusWin_3_newXPDuration, _bonusWin_2_new, _bonusWin_2_newXPDuration and _bonusWin_1_new), with
 * one public trigger per pair of target machine and event name. Every method writes an info log
 * line naming the target and the event, then sends a new ParamEvent<string> with a fixed event
 * name to that field's StateMachine. Methods without a suffix pass the send to
 * ContextMarshaller.MarshalAsync on Game. The _Sync variants call ContextMarshaller.Marshal by
 * default, or call SendEvent directly on the caller's thread when marshal is false. The methods
 * share no state beyond those fields and never call one another, so which calls are valid in which
 * order is decided only by the state machines receiving the events.
 */
using System;
using Solrivex.Common;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;

namespace Solrivex.BaseViews
{
    public partial class BonusWheelEpicWheelViewBase : Node
    {
        /// <summary>
        /// Sends "epic_wheel" to _bonusWin_3_new. With the default marshal true, the send goes
        /// through ContextMarshaller.Marshal, which the inline note calls synchronous, so any state
        /// change from the transition is in place when this returns. With marshal false, the same
        /// event is sent inline.
        /// </summary>
        public void BonusWin_3_new_epic_wheel_Sync(bool marshal = true)
        {
            // The flag only picks the dispatch path. Both branches write identical log text, so
            // the log cannot show which path was taken.
            if (marshal)
            {
                // FormattableString.Invariant with no interpolation holes yields the literal text.
                // Logging runs on the caller's thread before dispatch, so the line records the
                // request, not that the event was accepted or handled.
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_3_new epic_wheel"));
                // The lambda captures this and reads _bonusWin_3_new only when it runs. The event
                // therefore goes to whatever instance the field holds at that moment, not when the
                // call was made.
                ContextMarshaller.Marshal(Game, /// main loop synchronously
                    () => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
            }
            else
            {
                // With marshal false there is no hand-off to Game's context; logging and sending
                // both happen right here on the current thread.
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_3_new epic_wheel"));
                 // SendEvent runs on the calling thread. If that thread is not the one Marshal
                 // would use, the state machine processes the event on that other thread.
                 _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
            }
        }
        /// <summary>
        /// Fire-and-forget trigger for "contest_booster" on _bonusWin_3_new. The send goes to
        /// MarshalAsync, which the inline note calls asynchronous, so the caller cannot assume the
        /// transition has happened when this returns.
        /// </summary>
        public void BonusWin_3_new_contest_booster()
        {
            {
                // The log line is written immediately, even though the event itself may be
                // processed later.
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_3_new contest_booster"));
                // Game is passed as the context to marshal onto. A new ParamEvent is created each
                // time the queued lambda runs, not when this method is called.
                ContextMarshaller.MarshalAsync(Game, /// main loop asynchronously
                    () => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
            }
        }
        /// <summary>
        /// Sync form of "contest_booster" for _bonusWin_3_new. With marshal true it waits on
        /// ContextMarshaller.Marshal; with false it calls SendEvent inline. Use it when following
        /// code depends on the transition.
        /// </summary>
        public void BonusWin_3_new_contest_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_3_new contest_booster"));
                // Unlike the fire-and-forget overload above, Marshal is used here, so the state
                // machine has handled the event by the time control moves past this call.
                ContextMarshaller.Marshal(Game, /// main loop synchronously
                    () => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
            }
            else
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_3_new contest_booster"));
                 // Direct send with no marshalling. It is the only path that never involves
                 // ContextMarshaller.
                 _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
            }
        }
        /// <summary>
        /// Queues "xp_booster_timer" to _bonusWin_3_new through MarshalAsync. Each call creates its
        /// own event, so two quick calls produce two sends; nothing here merges duplicates.
        /// </summary>
        public void BonusWin_3_new_xp_booster_timer()
        {
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_3_new xp_booster_timer"));
                ContextMarshaller.MarshalAsync(Game, /// main loop asynchronously
                    () => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
            }
        }
        /// <summary>
        /// Sync variant for "xp_booster_timer" on _bonusWin_3_new. The default marshal true blocks
        /// through Marshal; false sends inline on the current thread.
        /// </summary>
        public void BonusWin_3_new_xp_booster_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_3_new xp_booster_timer"));
                ContextMarshaller.Marshal(Game, /// main loop synchronously
                    () => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
            }
            else
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_3_new xp_booster_timer"));
                 _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
            }
        }
        /// <summary>
        /// Queues "contest_booster_multiplier" for _bonusWin_3_new. The string must match an event
        /// name that machine knows, and nothing here checks it. The same literal appears in the log
        /// text and in the sync method below, so renaming the event means changing every copy.
        /// </summary>
        public void BonusWin_3_new_contest_booster_multiplier()
        {
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_3_new contest_booster_multiplier"));
                ContextMarshaller.MarshalAsync(Game, /// main loop asynchronously
                    () => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
            }
        }
        /// <summary>
        /// Sync form of "contest_booster_multiplier" for _bonusWin_3_new. The marshal flag chooses
        /// a Marshal call or an inline SendEvent, each preceded by the same log line.
        /// </summary>
        public void BonusWin_3_new_contest_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_3_new contest_booster_multiplier"));
                ContextMarshaller.Marshal(Game, /// main loop synchronously
                    () => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
            }
            else
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_3_new contest_booster_multiplier"));
                 _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
            }
        }
        /// <summary>
        /// Queues "mega_wheel" to _bonusWin_3_new through MarshalAsync and returns without waiting
        /// for the transition.
        /// </summary>
        public void BonusWin_3_new_mega_wheel()
        {
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_3_new mega_wheel"));
                ContextMarshaller.MarshalAsync(Game, /// main loop asynchronously
                    () => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
            }
        }
        /// <summary>
        /// Sync "mega_wheel" trigger for _bonusWin_3_new. With marshal true the send runs through
        /// Marshal on Game's context before returning.
        /// </summary>
        public void BonusWin_3_new_mega_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_3_new mega_wheel"));
                ContextMarshaller.Marshal(Game, /// main loop synchronously
                    () => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
            }
            else
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_3_new mega_wheel"));
                 _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
            }
        }
        /// <summary>
        /// Queues "coins" to _bonusWin_3_new. The event carries only its name string, so any amount
        /// or detail must already be known to the state machine or its handlers.
        /// </summary>
        public void BonusWin_3_new_coins()
        {
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_3_new coins"));
                ContextMarshaller.MarshalAsync(Game, /// main loop asynchronously
                    () => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
            }
        }
        /// <summary>
        /// Sync "coins" trigger for _bonusWin_3_new. Calling it with marshal false from a thread
        /// other than the one Marshal targets runs the transition on that thread.
        /// </summary>
        public void BonusWin_3_new_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_3_new coins"));
                ContextMarshaller.Marshal(Game, /// main loop synchronously
                    () => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
            }
            else
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_3_new coins"));
                 _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
            }
        }
        /// <summary>
        /// Sends "hours" to _bonusWin_3_newXPDuration, a separate state machine from
        /// _bonusWin_3_new. Events sent here do not reach the _bonusWin_3_new machine, and the
        /// reverse also holds.
        /// </summary>
        public void BonusWin_3_newXPDuration_hours()
        {
            {
                // The log names the XPDuration machine, which helps tell these sends apart from
                // _bonusWin_3_new events when reading the log.
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_3_newXPDuration hours"));
                ContextMarshaller.MarshalAsync(Game, /// main loop asynchronously
                    () => _bonusWin_3_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
            }
        }
        /// <summary>
        /// Sync "hours" trigger for _bonusWin_3_newXPDuration: a blocking Marshal by default, or an
        /// inline SendEvent when marshal is false.
        /// </summary>
        public void BonusWin_3_newXPDuration_hours_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_3_newXPDuration hours"));
                ContextMarshaller.Marshal(Game, /// main loop synchronously
                    () => _bonusWin_3_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
            }
            else
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_3_newXPDuration hours"));
                 _bonusWin_3_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
            }
        }
        /// <summary>
        /// Queues "minutes" to _bonusWin_3_newXPDuration. It pairs with the "hours" trigger above,
        /// and which one is valid at a given moment depends on the machine's current state.
        /// </summary>
        public void BonusWin_3_newXPDuration_minutes()
        {
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_3_newXPDuration minutes"));
                ContextMarshaller.MarshalAsync(Game, /// main loop asynchronously
                    () => _bonusWin_3_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
            }
        }
        /// <summary>
        /// Sync "minutes" trigger for _bonusWin_3_newXPDuration, with the same marshal choice as
        /// the other _Sync methods.
        /// </summary>
        public void BonusWin_3_newXPDuration_minutes_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_3_newXPDuration minutes"));
                ContextMarshaller.Marshal(Game, /// main loop synchronously
                    () => _bonusWin_3_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
            }
            else
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_3_newXPDuration minutes"));
                 _bonusWin_3_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
            }
        }
        /// <summary>
        /// From here the triggers target _bonusWin_2_new with the same log-then-send pattern. This
        /// one queues "jackpot" through MarshalAsync on Game.
        /// </summary>
        public void BonusWin_2_new_jackpot()
        {
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_2_new jackpot"));
                ContextMarshaller.MarshalAsync(Game, /// main loop asynchronously
                    () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
            }
        }
        /// <summary>
        /// Sync "jackpot" trigger for _bonusWin_2_new. With marshal true the state machine has
        /// handled the event before the method returns.
        /// </summary>
        public void BonusWin_2_new_jackpot_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_2_new jackpot"));
                ContextMarshaller.Marshal(Game, /// main loop synchronously
                    () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
            }
            else
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_2_new jackpot"));
                 _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
            }
        }
        /// <summary>
        /// Queues "xp_booster" to _bonusWin_2_new. This is a different event from
        /// "xp_booster_multiplier" and "xp_booster_timer", which have their own triggers below.
        /// </summary>
        public void BonusWin_2_new_xp_booster()
        {
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_2_new xp_booster"));
                ContextMarshaller.MarshalAsync(Game, /// main loop asynchronously
                    () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
            }
        }
        /// <summary>
        /// Sync "xp_booster" trigger for _bonusWin_2_new. The marshal flag decides between Marshal
        /// and an inline send.
        /// </summary>
        public void BonusWin_2_new_xp_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_2_new xp_booster"));
                ContextMarshaller.Marshal(Game, /// main loop synchronously
                    () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
            }
            else
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_2_new xp_booster"));
                 _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
            }
        }
        /// <summary>
        /// Queues "xp_booster_multiplier" to _bonusWin_2_new through MarshalAsync. The log line is
        /// written before the event is processed.
        /// </summary>
        public void BonusWin_2_new_xp_booster_multiplier()
        {
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_2_new xp_booster_multiplier"));
                ContextMarshaller.MarshalAsync(Game, /// main loop asynchronously
                    () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
            }
        }
        /// <summary>
        /// Sync "xp_booster_multiplier" trigger for _bonusWin_2_new.
        /// </summary>
        public void BonusWin_2_new_xp_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_2_new xp_booster_multiplier"));
                ContextMarshaller.Marshal(Game, /// main loop synchronously
                    () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
            }
            else
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_2_new xp_booster_multiplier"));
                 _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
            }
        }
        /// <summary>
        /// Queues "bonus_wheel" to _bonusWin_2_new. The lambda reads the field only when
        /// MarshalAsync runs it, so the event goes to whatever instance the field holds at that
        /// point.
        /// </summary>
        public void BonusWin_2_new_bonus_wheel()
        {
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_2_new bonus_wheel"));
                ContextMarshaller.MarshalAsync(Game, /// main loop asynchronously
                    () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
            }
        }
        /// <summary>
        /// Sync "bonus_wheel" trigger for _bonusWin_2_new. Marshal is the default path and an
        /// inline SendEvent is the alternative.
        /// </summary>
        public void BonusWin_2_new_bonus_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_2_new bonus_wheel"));
                ContextMarshaller.Marshal(Game, /// main loop synchronously
                    () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
            }
            else
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_2_new bonus_wheel"));
                 _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
            }
        }
        /// <summary>
        /// Queues "epic_wheel" to _bonusWin_2_new. It uses the same event name as the
        /// _bonusWin_3_new trigger but goes to a different machine.
        /// </summary>
        public void BonusWin_2_new_epic_wheel()
        {
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_2_new epic_wheel"));
                ContextMarshaller.MarshalAsync(Game, /// main loop asynchronously
                    () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
            }
        }
        /// <summary>
        /// Sync "epic_wheel" trigger for _bonusWin_2_new.
        /// </summary>
        public void BonusWin_2_new_epic_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_2_new epic_wheel"));
                ContextMarshaller.Marshal(Game, /// main loop synchronously
                    () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
            }
            else
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_2_new epic_wheel"));
                 _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
            }
        }
        /// <summary>
        /// Queues "contest_booster" to _bonusWin_2_new and returns without waiting for the
        /// transition.
        /// </summary>
        public void BonusWin_2_new_contest_booster()
        {
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_2_new contest_booster"));
                ContextMarshaller.MarshalAsync(Game, /// main loop asynchronously
                    () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
            }
        }
        /// <summary>
        /// Sync "contest_booster" trigger for _bonusWin_2_new. Use the default marshal true when
        /// later code depends on the new state.
        /// </summary>
        public void BonusWin_2_new_contest_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_2_new contest_booster"));
                ContextMarshaller.Marshal(Game, /// main loop synchronously
                    () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
            }
            else
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_2_new contest_booster"));
                 _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
            }
        }
        /// <summary>
        /// Queues "xp_booster_timer" to _bonusWin_2_new through MarshalAsync on Game.
        /// </summary>
        public void BonusWin_2_new_xp_booster_timer()
        {
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_2_new xp_booster_timer"));
                ContextMarshaller.MarshalAsync(Game, /// main loop asynchronously
                    () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
            }
        }
        /// <summary>
        /// Sync "xp_booster_timer" trigger for _bonusWin_2_new, either blocking through Marshal or
        /// sending inline.
        /// </summary>
        public void BonusWin_2_new_xp_booster_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_2_new xp_booster_timer"));
                ContextMarshaller.Marshal(Game, /// main loop synchronously
                    () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
            }
            else
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_2_new xp_booster_timer"));
                 _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
            }
        }
        /// <summary>
        /// Queues "contest_booster_multiplier" to _bonusWin_2_new. The event is only a name string
        /// and carries no multiplier value.
        /// </summary>
        public void BonusWin_2_new_contest_booster_multiplier()
        {
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_2_new contest_booster_multiplier"));
                ContextMarshaller.MarshalAsync(Game, /// main loop asynchronously
                    () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
            }
        }
        /// <summary>
        /// Sync "contest_booster_multiplier" trigger for _bonusWin_2_new.
        /// </summary>
        public void BonusWin_2_new_contest_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_2_new contest_booster_multiplier"));
                ContextMarshaller.Marshal(Game, /// main loop synchronously
                    () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
            }
            else
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_2_new contest_booster_multiplier"));
                 _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
            }
        }
        /// <summary>
        /// Queues "mega_wheel" to _bonusWin_2_new through MarshalAsync.
        /// </summary>
        public void BonusWin_2_new_mega_wheel()
        {
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_2_new mega_wheel"));
                ContextMarshaller.MarshalAsync(Game, /// main loop asynchronously
                    () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
            }
        }
        /// <summary>
        /// Sync "mega_wheel" trigger for _bonusWin_2_new. With marshal false the event is handled
        /// on the caller's thread.
        /// </summary>
        public void BonusWin_2_new_mega_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_2_new mega_wheel"));
                ContextMarshaller.Marshal(Game, /// main loop synchronously
                    () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
            }
            else
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_2_new mega_wheel"));
                 _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
            }
        }
        /// <summary>
        /// Queues "coins" to _bonusWin_2_new. Repeated calls each queue a separate event.
        /// </summary>
        public void BonusWin_2_new_coins()
        {
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_2_new coins"));
                ContextMarshaller.MarshalAsync(Game, /// main loop asynchronously
                    () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
            }
        }
        /// <summary>
        /// Sync "coins" trigger for _bonusWin_2_new.
        /// </summary>
        public void BonusWin_2_new_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_2_new coins"));
                ContextMarshaller.Marshal(Game, /// main loop synchronously
                    () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
            }
            else
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_2_new coins"));
                 _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
            }
        }
        /// <summary>
        /// Sends "hours" to _bonusWin_2_newXPDuration, a separate machine from _bonusWin_2_new and
        /// from the _bonusWin_3_newXPDuration machine above.
        /// </summary>
        public void BonusWin_2_newXPDuration_hours()
        {
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_2_newXPDuration hours"));
                ContextMarshaller.MarshalAsync(Game, /// main loop asynchronously
                    () => _bonusWin_2_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
            }
        }
        /// <summary>
        /// Sync "hours" trigger for _bonusWin_2_newXPDuration, with the usual marshal choice.
        /// </summary>
        public void BonusWin_2_newXPDuration_hours_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_2_newXPDuration hours"));
                ContextMarshaller.Marshal(Game, /// main loop synchronously
                    () => _bonusWin_2_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
            }
            else
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_2_newXPDuration hours"));
                 _bonusWin_2_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
            }
        }
        /// <summary>
        /// Queues "minutes" to _bonusWin_2_newXPDuration through MarshalAsync.
        /// </summary>
        public void BonusWin_2_newXPDuration_minutes()
        {
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_2_newXPDuration minutes"));
                ContextMarshaller.MarshalAsync(Game, /// main loop asynchronously
                    () => _bonusWin_2_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
            }
        }
        /// <summary>
        /// Sync "minutes" trigger for _bonusWin_2_newXPDuration.
        /// </summary>
        public void BonusWin_2_newXPDuration_minutes_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_2_newXPDuration minutes"));
                ContextMarshaller.Marshal(Game, /// main loop synchronously
                    () => _bonusWin_2_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
            }
            else
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_2_newXPDuration minutes"));
                 _bonusWin_2_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
            }
        }
        /// <summary>
        /// The remaining triggers target _bonusWin_1_new. This one queues "jackpot" through
        /// MarshalAsync and returns without waiting.
        /// </summary>
        public void BonusWin_1_new_jackpot()
        {
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_1_new jackpot"));
                ContextMarshaller.MarshalAsync(Game, /// main loop asynchronously
                    () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
            }
        }
        /// <summary>
        /// Sync "jackpot" trigger for _bonusWin_1_new. Marshal is the default and an inline
        /// SendEvent is the alternative.
        /// </summary>
        public void BonusWin_1_new_jackpot_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_1_new jackpot"));
                ContextMarshaller.Marshal(Game, /// main loop synchronously
                    () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
            }
            else
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_1_new jackpot"));
                 _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
            }
        }
        /// <summary>
        /// Queues "xp_booster" to _bonusWin_1_new.
        /// </summary>
        public void BonusWin_1_new_xp_booster()
        {
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_1_new xp_booster"));
                ContextMarshaller.MarshalAsync(Game, /// main loop asynchronously
                    () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
            }
        }
        /// <summary>
        /// Sync "xp_booster" trigger for _bonusWin_1_new.
        /// </summary>
        public void BonusWin_1_new_xp_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_1_new xp_booster"));
                ContextMarshaller.Marshal(Game, /// main loop synchronously
                    () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
            }
            else
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_1_new xp_booster"));
                 _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
            }
        }
        /// <summary>
        /// Queues "xp_booster_multiplier" to _bonusWin_1_new through MarshalAsync on Game.
        /// </summary>
        public void BonusWin_1_new_xp_booster_multiplier()
        {
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_1_new xp_booster_multiplier"));
                ContextMarshaller.MarshalAsync(Game, /// main loop asynchronously
                    () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
            }
        }
        /// <summary>
        /// Sync "xp_booster_multiplier" trigger for _bonusWin_1_new.
        /// </summary>
        public void BonusWin_1_new_xp_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_1_new xp_booster_multiplier"));
                ContextMarshaller.Marshal(Game, /// main loop synchronously
                    () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
            }
            else
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_1_new xp_booster_multiplier"));
                 _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
            }
        }
        /// <summary>
        /// Queues "bonus_wheel" to _bonusWin_1_new.
        /// </summary>
        public void BonusWin_1_new_bonus_wheel()
        {
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_1_new bonus_wheel"));
                ContextMarshaller.MarshalAsync(Game, /// main loop asynchronously
                    () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
            }
        }
        /// <summary>
        /// Sync "bonus_wheel" trigger for _bonusWin_1_new. With marshal true the transition is
        /// complete when this returns.
        /// </summary>
        public void BonusWin_1_new_bonus_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_1_new bonus_wheel"));
                ContextMarshaller.Marshal(Game, /// main loop synchronously
                    () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
            }
            else
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_1_new bonus_wheel"));
                 _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
            }
        }
        /// <summary>
        /// Queues "epic_wheel" to _bonusWin_1_new.
        /// </summary>
        public void BonusWin_1_new_epic_wheel()
        {
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_1_new epic_wheel"));
                ContextMarshaller.MarshalAsync(Game, /// main loop asynchronously
                    () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
            }
        }
        /// <summary>
        /// Sync "epic_wheel" trigger for _bonusWin_1_new.
        /// </summary>
        public void BonusWin_1_new_epic_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_1_new epic_wheel"));
                ContextMarshaller.Marshal(Game, /// main loop synchronously
                    () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
            }
            else
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_1_new epic_wheel"));
                 _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
            }
        }
        /// <summary>
        /// Queues "contest_booster" to _bonusWin_1_new through MarshalAsync.
        /// </summary>
        public void BonusWin_1_new_contest_booster()
        {
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_1_new contest_booster"));
                ContextMarshaller.MarshalAsync(Game, /// main loop asynchronously
                    () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
            }
        }
        /// <summary>
        /// Sync "contest_booster" trigger for _bonusWin_1_new.
        /// </summary>
        public void BonusWin_1_new_contest_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_1_new contest_booster"));
                ContextMarshaller.Marshal(Game, /// main loop synchronously
                    () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
            }
            else
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_1_new contest_booster"));
                 _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
            }
        }
        /// <summary>
        /// Queues "xp_booster_timer" to _bonusWin_1_new.
        /// </summary>
        public void BonusWin_1_new_xp_booster_timer()
        {
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_1_new xp_booster_timer"));
                ContextMarshaller.MarshalAsync(Game, /// main loop asynchronously
                    () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
            }
        }
        /// <summary>
        /// Sync "xp_booster_timer" trigger for _bonusWin_1_new.
        /// </summary>
        public void BonusWin_1_new_xp_booster_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_1_new xp_booster_timer"));
                ContextMarshaller.Marshal(Game, /// main loop synchronously
                    () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
            }
            else
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_1_new xp_booster_timer"));
                 _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
            }
        }
        /// <summary>
        /// Queues "contest_booster_multiplier" to _bonusWin_1_new. The literal must match the name
        /// the state machine expects.
        /// </summary>
        public void BonusWin_1_new_contest_booster_multiplier()
        {
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_1_new contest_booster_multiplier"));
                ContextMarshaller.MarshalAsync(Game, /// main loop asynchronously
                    () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
            }
        }
        /// <summary>
        /// Sync "contest_booster_multiplier" trigger for _bonusWin_1_new.
        /// </summary>
        public void BonusWin_1_new_contest_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_1_new contest_booster_multiplier"));
                ContextMarshaller.Marshal(Game, /// main loop synchronously
                    () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
            }
            else
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_1_new contest_booster_multiplier"));
                 _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
            }
        }
        /// <summary>
        /// Queues "mega_wheel" to _bonusWin_1_new.
        /// </summary>
        public void BonusWin_1_new_mega_wheel()
        {
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_1_new mega_wheel"));
                ContextMarshaller.MarshalAsync(Game, /// main loop asynchronously
                    () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
            }
        }
        /// <summary>
        /// Sync "mega_wheel" trigger for _bonusWin_1_new.
        /// </summary>
        public void BonusWin_1_new_mega_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_1_new mega_wheel"));
                ContextMarshaller.Marshal(Game, /// main loop synchronously
                    () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
            }
            else
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_1_new mega_wheel"));
                 _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
            }
        }
        /// <summary>
        /// Queues "coins" to _bonusWin_1_new through MarshalAsync. The log line is written
        /// immediately and the send happens when the marshalled lambda runs.
        /// </summary>
        public void BonusWin_1_new_coins()
        {
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_1_new coins"));
                ContextMarshaller.MarshalAsync(Game, /// main loop asynchronously
                    () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
            }
        }
        /// <summary>
        /// Sync "coins" trigger for _bonusWin_1_new. The marshal flag picks a blocking Marshal or
        /// an inline SendEvent, and both paths write the same log text first.
        /// </summary>
        public void BonusWin_1_new_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_1_new coins"));
                ContextMarshaller.Marshal(Game, /// main loop synchronously
                    () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
            }
            else
            {
                Log.Info(FormattableString.Invariant($"Sending event BonusWin_1_new coins"));
                 _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
            }
        }
    }
}
