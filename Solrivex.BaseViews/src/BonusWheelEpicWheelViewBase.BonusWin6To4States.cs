/*
 * Sends named string events to the state machines held by _bonusWin_6, _bonusWin_6XPDuration,
 * _bonusWin_5, _bonusWin_5XPDuration and _bonusWin_4, with one public method per target and event
 * name. The plain methods log the request and pass a closure to ContextMarshaller.MarshalAsync
 * with Game as the context. Most also have a _Sync counterpart, which logs and goes through
 * ContextMarshaller.Marshal by default, or calls SendEvent directly on the caller's thread, with
 * no log line, when marshal is false. The methods share no state of their own: they only read Game
 * and the target field, and they can be called in any order.
 */
using System;
using System.Runtime;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Components;
using MetroLog;

namespace Solrivex.BaseViews
{
    public partial class BonusWheelEpicWheelViewBase : Node
    {
        /// <summary>
        /// Sends the "jackpot" event to _bonusWin_6 as a fire-and-forget request. It logs first,
        /// then hands a closure to ContextMarshaller.MarshalAsync with Game as the context.
        /// Whatever MarshalAsync returns is neither kept nor awaited, so on return the caller has
        /// nothing here that tells it when, or whether, the state machine received the event.
        /// </summary>
        public void BonusWin_6_jackpot()
        {
            // This is written on the caller's thread before the hand-off, so the log records the
            // request, not the moment the state machine receives the event.
            Log.Info("Sending event BonusWin_6 jackpot");
            // The closure captures this, not the current value of _bonusWin_6. The field and its
            // StateMachine are read only when the closure runs, so if _bonusWin_6 is reassigned
            // between the call and the run, the newer object receives the event.
            ContextMarshaller.MarshalAsync(Game, () => {
                // A fresh ParamEvent<String> is built for every send. The string literal is the
                // only thing that separates this event from its siblings, so renaming it changes
                // which event the state machine sees.
                _bonusWin_6.StateMachine.SendEvent(new ParamEvent<String>("jackpot"));
            });
        }


        /// <summary>
        /// Counterpart of BonusWin_6_jackpot that uses ContextMarshaller.Marshal instead of
        /// MarshalAsync. With the default marshal = true, it logs and then marshals through Game.
        /// Example: BonusWin_6_jackpot_Sync(false) skips both and delivers "jackpot" straight to
        /// _bonusWin_6.StateMachine, with no log line and no trip through Game's context.
        /// </summary>
        public void BonusWin_6_jackpot_Sync(bool marshal = true)
        {
            // The flag controls both the route and the logging. Only the true branch writes to
            // Log, so direct sends leave no entry in the log.
            if (marshal) {
                Log.Info("Sending event BonusWin_6 jackpot");
                // Game is the context here as well, so both variants target the same context and
                // differ only in which ContextMarshaller method is called.
                ContextMarshaller.Marshal(Game, () => {
                    _bonusWin_6.StateMachine.SendEvent(new ParamEvent<String>("jackpot"));
                });
            }
            else {
                // Runs on whatever thread called this method. Nothing here checks which thread
                // that is before SendEvent touches the state machine.
                _bonusWin_6.StateMachine.SendEvent(new ParamEvent<String>("jackpot"));
            }
        }

        /// <summary>
        /// Sends "xp_booster" to _bonusWin_6 in the same way as BonusWin_6_jackpot. Every
        /// _bonusWin_6 method below repeats this shape; only the literal changes, in both the log
        /// text and the event.
        /// </summary>
        public void BonusWin_6_xp_booster()
        {
            // The log text and the event literal are separate strings, so renaming an event means
            // editing both, or the log will name a different event from the one that was sent.
            Log.Info("Sending event BonusWin_6 xp_booster");
            ContextMarshaller.MarshalAsync(Game, () => {
                _bonusWin_6.StateMachine.SendEvent(new ParamEvent<String>("xp_booster"));
            });
        }


        /// <summary>
        /// Trace: BonusWin_6_xp_booster_Sync() takes the default true, logs "Sending event
        /// BonusWin_6 xp_booster", and passes the send to ContextMarshaller.Marshal with Game.
        /// </summary>
        public void BonusWin_6_xp_booster_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_6 xp_booster");
                ContextMarshaller.Marshal(Game, () => {
                    _bonusWin_6.StateMachine.SendEvent(new ParamEvent<String>("xp_booster"));
                });
            }
            else {
                // Same event object and target as the marshalled branch; only the thread and the
                // missing log line differ.
                _bonusWin_6.StateMachine.SendEvent(new ParamEvent<String>("xp_booster"));
            }
        }

        /// <summary>
        /// "xp_booster_multiplier" is its own event name, not a variant of "xp_booster". The state
        /// machine receives the whole literal, so the shared prefix means nothing to this code.
        /// </summary>
        public void BonusWin_6_xp_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_6 xp_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => {
                _bonusWin_6.StateMachine.SendEvent(new ParamEvent<String>("xp_booster_multiplier"));
            });
        }


        /// <summary>
        /// With marshal false, "xp_booster_multiplier" reaches _bonusWin_6 directly; with true, it
        /// goes through Marshal after a log line.
        /// </summary>
        public void BonusWin_6_xp_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_6 xp_booster_multiplier");
                ContextMarshaller.Marshal(Game, () => {
                    _bonusWin_6.StateMachine.SendEvent(new ParamEvent<String>("xp_booster_multiplier"));
                });
            }
            else {
                _bonusWin_6.StateMachine.SendEvent(new ParamEvent<String>("xp_booster_multiplier"));
            }
        }

        /// <summary>
        /// Sends "bonus_wheel" to _bonusWin_6 through MarshalAsync. Calling it twice queues two
        /// separate closures, each with its own new ParamEvent, because nothing here merges
        /// repeated requests.
        /// </summary>
        public void BonusWin_6_bonus_wheel()
        {
            Log.Info("Sending event BonusWin_6 bonus_wheel");
            ContextMarshaller.MarshalAsync(Game, () => {
                _bonusWin_6.StateMachine.SendEvent(new ParamEvent<String>("bonus_wheel"));
            });
        }


        /// <summary>
        /// The synchronous or direct path for "bonus_wheel" on _bonusWin_6, with the same branch
        /// rules as BonusWin_6_jackpot_Sync.
        /// </summary>
        public void BonusWin_6_bonus_wheel_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_6 bonus_wheel");
                ContextMarshaller.Marshal(Game, () => {
                    _bonusWin_6.StateMachine.SendEvent(new ParamEvent<String>("bonus_wheel"));
                });
            }
            else {
                _bonusWin_6.StateMachine.SendEvent(new ParamEvent<String>("bonus_wheel"));
            }
        }

        /// <summary>
        /// Sends "epic_wheel" to _bonusWin_6 through MarshalAsync, after logging.
        /// </summary>
        public void BonusWin_6_epic_wheel()
        {
            Log.Info("Sending event BonusWin_6 epic_wheel");
            ContextMarshaller.MarshalAsync(Game, () => {
                _bonusWin_6.StateMachine.SendEvent(new ParamEvent<String>("epic_wheel"));
            });
        }


        /// <summary>
        /// With marshal true, logs and marshals "epic_wheel" through Game; with false, sends it at
        /// once without logging.
        /// </summary>
        public void BonusWin_6_epic_wheel_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_6 epic_wheel");
                ContextMarshaller.Marshal(Game, () => {
                    _bonusWin_6.StateMachine.SendEvent(new ParamEvent<String>("epic_wheel"));
                });
            }
            else {
                _bonusWin_6.StateMachine.SendEvent(new ParamEvent<String>("epic_wheel"));
            }
        }

        /// <summary>
        /// Sends "contest_booster" to _bonusWin_6. It differs from "contest_booster_multiplier"
        /// further down in the literal alone.
        /// </summary>
        public void BonusWin_6_contest_booster()
        {
            Log.Info("Sending event BonusWin_6 contest_booster");
            ContextMarshaller.MarshalAsync(Game, () => {
                _bonusWin_6.StateMachine.SendEvent(new ParamEvent<String>("contest_booster"));
            });
        }


        public void BonusWin_6_contest_booster_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_6 contest_booster");
                ContextMarshaller.Marshal(Game, () => {
                    _bonusWin_6.StateMachine.SendEvent(new ParamEvent<String>("contest_booster"));
                });
            }
            else {
                _bonusWin_6.StateMachine.SendEvent(new ParamEvent<String>("contest_booster"));
            }
        }

        /// <summary>
        /// Sends "xp_booster_timer" to _bonusWin_6 through MarshalAsync.
        /// </summary>
        public void BonusWin_6_xp_booster_timer()
        {
            Log.Info("Sending event BonusWin_6 xp_booster_timer");
            ContextMarshaller.MarshalAsync(Game, () => {
                _bonusWin_6.StateMachine.SendEvent(new ParamEvent<String>("xp_booster_timer"));
            });
        }


        /// <summary>
        /// Example: BonusWin_6_xp_booster_timer_Sync(true) gives the same log line as
        /// BonusWin_6_xp_booster_timer, but uses Marshal instead of MarshalAsync.
        /// </summary>
        public void BonusWin_6_xp_booster_timer_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_6 xp_booster_timer");
                ContextMarshaller.Marshal(Game, () => {
                    _bonusWin_6.StateMachine.SendEvent(new ParamEvent<String>("xp_booster_timer"));
                });
            }
            else {
                _bonusWin_6.StateMachine.SendEvent(new ParamEvent<String>("xp_booster_timer"));
            }
        }

        /// <summary>
        /// Sends "contest_booster_multiplier" to _bonusWin_6 through MarshalAsync.
        /// </summary>
        public void BonusWin_6_contest_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_6 contest_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => {
                _bonusWin_6.StateMachine.SendEvent(new ParamEvent<String>("contest_booster_multiplier"));
            });
        }


        public void BonusWin_6_contest_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_6 contest_booster_multiplier");
                ContextMarshaller.Marshal(Game, () => {
                    _bonusWin_6.StateMachine.SendEvent(new ParamEvent<String>("contest_booster_multiplier"));
                });
            }
            else {
                _bonusWin_6.StateMachine.SendEvent(new ParamEvent<String>("contest_booster_multiplier"));
            }
        }

        /// <summary>
        /// Sends "mega_wheel" to _bonusWin_6 through MarshalAsync.
        /// </summary>
        public void BonusWin_6_mega_wheel()
        {
            Log.Info("Sending event BonusWin_6 mega_wheel");
            ContextMarshaller.MarshalAsync(Game, () => {
                _bonusWin_6.StateMachine.SendEvent(new ParamEvent<String>("mega_wheel"));
            });
        }


        public void BonusWin_6_mega_wheel_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_6 mega_wheel");
                ContextMarshaller.Marshal(Game, () => {
                    _bonusWin_6.StateMachine.SendEvent(new ParamEvent<String>("mega_wheel"));
                });
            }
            else {
                _bonusWin_6.StateMachine.SendEvent(new ParamEvent<String>("mega_wheel"));
            }
        }

        /// <summary>
        /// Sends "coins", the last of the ten event names sent to _bonusWin_6. The same ten names
        /// are sent to _bonusWin_5 further down.
        /// </summary>
        public void BonusWin_6_coins()
        {
            Log.Info("Sending event BonusWin_6 coins");
            ContextMarshaller.MarshalAsync(Game, () => {
                _bonusWin_6.StateMachine.SendEvent(new ParamEvent<String>("coins"));
            });
        }


        /// <summary>
        /// Direct or marshalled "coins" send to _bonusWin_6, chosen by the marshal flag.
        /// </summary>
        public void BonusWin_6_coins_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_6 coins");
                ContextMarshaller.Marshal(Game, () => {
                    _bonusWin_6.StateMachine.SendEvent(new ParamEvent<String>("coins"));
                });
            }
            else {
                _bonusWin_6.StateMachine.SendEvent(new ParamEvent<String>("coins"));
            }
        }

        /// <summary>
        /// Targets a different field, _bonusWin_6XPDuration, which receives only "hours" and
        /// "minutes". Its log prefix names that field, so its entries can be told apart from
        /// _bonusWin_6's.
        /// </summary>
        public void BonusWin_6XPDuration_hours()
        {
            Log.Info("Sending event BonusWin_6XPDuration hours");
            ContextMarshaller.MarshalAsync(Game, () => {
                // The closure reads _bonusWin_6XPDuration when it runs, so the event goes to
                // whatever object the field holds at that time.
                _bonusWin_6XPDuration.StateMachine.SendEvent(new ParamEvent<String>("hours"));
            });
        }


        /// <summary>
        /// Example: BonusWin_6XPDuration_hours_Sync(false) passes "hours" to
        /// _bonusWin_6XPDuration.StateMachine on the calling thread, with no log line.
        /// </summary>
        public void BonusWin_6XPDuration_hours_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_6XPDuration hours");
                ContextMarshaller.Marshal(Game, () => {
                    _bonusWin_6XPDuration.StateMachine.SendEvent(new ParamEvent<String>("hours"));
                });
            }
            else {
                _bonusWin_6XPDuration.StateMachine.SendEvent(new ParamEvent<String>("hours"));
            }
        }

        /// <summary>
        /// Sends "minutes" to _bonusWin_6XPDuration through MarshalAsync, in the same way as the
        /// "hours" method above.
        /// </summary>
        public void BonusWin_6XPDuration_minutes()
        {
            Log.Info("Sending event BonusWin_6XPDuration minutes");
            ContextMarshaller.MarshalAsync(Game, () => {
                _bonusWin_6XPDuration.StateMachine.SendEvent(new ParamEvent<String>("minutes"));
            });
        }


        /// <summary>
        /// Marshalled or direct "minutes" send to _bonusWin_6XPDuration, depending on marshal.
        /// </summary>
        public void BonusWin_6XPDuration_minutes_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_6XPDuration minutes");
                ContextMarshaller.Marshal(Game, () => {
                    _bonusWin_6XPDuration.StateMachine.SendEvent(new ParamEvent<String>("minutes"));
                });
            }
            else {
                _bonusWin_6XPDuration.StateMachine.SendEvent(new ParamEvent<String>("minutes"));
            }
        }

        /// <summary>
        /// Starts the _bonusWin_5 group, which uses the same ten event literals as _bonusWin_6.
        /// Each method names its target field directly, so a call for _bonusWin_5 never reaches
        /// _bonusWin_6, even though the event strings match.
        /// </summary>
        public void BonusWin_5_jackpot()
        {
            // The "BonusWin_5" prefix is the only thing in the log that tells this send apart from
            // the matching _bonusWin_6 one.
            Log.Info("Sending event BonusWin_5 jackpot");
            ContextMarshaller.MarshalAsync(Game, () => {
                _bonusWin_5.StateMachine.SendEvent(new ParamEvent<String>("jackpot"));
            });
        }


        /// <summary>
        /// Same branching as BonusWin_6_jackpot_Sync, aimed at _bonusWin_5.
        /// </summary>
        public void BonusWin_5_jackpot_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_5 jackpot");
                ContextMarshaller.Marshal(Game, () => {
                    _bonusWin_5.StateMachine.SendEvent(new ParamEvent<String>("jackpot"));
                });
            }
            else {
                // Direct send to _bonusWin_5 on the caller's thread, without logging.
                _bonusWin_5.StateMachine.SendEvent(new ParamEvent<String>("jackpot"));
            }
        }

        public void BonusWin_5_xp_booster()
        {
            Log.Info("Sending event BonusWin_5 xp_booster");
            ContextMarshaller.MarshalAsync(Game, () => {
                _bonusWin_5.StateMachine.SendEvent(new ParamEvent<String>("xp_booster"));
            });
        }


        public void BonusWin_5_xp_booster_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_5 xp_booster");
                ContextMarshaller.Marshal(Game, () => {
                    _bonusWin_5.StateMachine.SendEvent(new ParamEvent<String>("xp_booster"));
                });
            }
            else {
                _bonusWin_5.StateMachine.SendEvent(new ParamEvent<String>("xp_booster"));
            }
        }

        /// <summary>
        /// Sends "xp_booster_multiplier" to _bonusWin_5 through MarshalAsync.
        /// </summary>
        public void BonusWin_5_xp_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_5 xp_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => {
                _bonusWin_5.StateMachine.SendEvent(new ParamEvent<String>("xp_booster_multiplier"));
            });
        }


        public void BonusWin_5_xp_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_5 xp_booster_multiplier");
                ContextMarshaller.Marshal(Game, () => {
                    _bonusWin_5.StateMachine.SendEvent(new ParamEvent<String>("xp_booster_multiplier"));
                });
            }
            else {
                _bonusWin_5.StateMachine.SendEvent(new ParamEvent<String>("xp_booster_multiplier"));
            }
        }

        public void BonusWin_5_bonus_wheel()
        {
            Log.Info("Sending event BonusWin_5 bonus_wheel");
            ContextMarshaller.MarshalAsync(Game, () => {
                _bonusWin_5.StateMachine.SendEvent(new ParamEvent<String>("bonus_wheel"));
            });
        }


        public void BonusWin_5_bonus_wheel_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_5 bonus_wheel");
                ContextMarshaller.Marshal(Game, () => {
                    _bonusWin_5.StateMachine.SendEvent(new ParamEvent<String>("bonus_wheel"));
                });
            }
            else {
                _bonusWin_5.StateMachine.SendEvent(new ParamEvent<String>("bonus_wheel"));
            }
        }

        /// <summary>
        /// Sends "epic_wheel" to _bonusWin_5 through MarshalAsync.
        /// </summary>
        public void BonusWin_5_epic_wheel()
        {
            Log.Info("Sending event BonusWin_5 epic_wheel");
            ContextMarshaller.MarshalAsync(Game, () => {
                _bonusWin_5.StateMachine.SendEvent(new ParamEvent<String>("epic_wheel"));
            });
        }


        public void BonusWin_5_epic_wheel_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_5 epic_wheel");
                ContextMarshaller.Marshal(Game, () => {
                    _bonusWin_5.StateMachine.SendEvent(new ParamEvent<String>("epic_wheel"));
                });
            }
            else {
                _bonusWin_5.StateMachine.SendEvent(new ParamEvent<String>("epic_wheel"));
            }
        }

        public void BonusWin_5_contest_booster()
        {
            Log.Info("Sending event BonusWin_5 contest_booster");
            ContextMarshaller.MarshalAsync(Game, () => {
                _bonusWin_5.StateMachine.SendEvent(new ParamEvent<String>("contest_booster"));
            });
        }


        public void BonusWin_5_contest_booster_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_5 contest_booster");
                ContextMarshaller.Marshal(Game, () => {
                    _bonusWin_5.StateMachine.SendEvent(new ParamEvent<String>("contest_booster"));
                });
            }
            else {
                _bonusWin_5.StateMachine.SendEvent(new ParamEvent<String>("contest_booster"));
            }
        }

        /// <summary>
        /// Sends "xp_booster_timer" to _bonusWin_5 through MarshalAsync.
        /// </summary>
        public void BonusWin_5_xp_booster_timer()
        {
            Log.Info("Sending event BonusWin_5 xp_booster_timer");
            ContextMarshaller.MarshalAsync(Game, () => {
                _bonusWin_5.StateMachine.SendEvent(new ParamEvent<String>("xp_booster_timer"));
            });
        }


        public void BonusWin_5_xp_booster_timer_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_5 xp_booster_timer");
                ContextMarshaller.Marshal(Game, () => {
                    _bonusWin_5.StateMachine.SendEvent(new ParamEvent<String>("xp_booster_timer"));
                });
            }
            else {
                _bonusWin_5.StateMachine.SendEvent(new ParamEvent<String>("xp_booster_timer"));
            }
        }

        public void BonusWin_5_contest_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_5 contest_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => {
                _bonusWin_5.StateMachine.SendEvent(new ParamEvent<String>("contest_booster_multiplier"));
            });
        }


        public void BonusWin_5_contest_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_5 contest_booster_multiplier");
                ContextMarshaller.Marshal(Game, () => {
                    _bonusWin_5.StateMachine.SendEvent(new ParamEvent<String>("contest_booster_multiplier"));
                });
            }
            else {
                _bonusWin_5.StateMachine.SendEvent(new ParamEvent<String>("contest_booster_multiplier"));
            }
        }

        public void BonusWin_5_mega_wheel()
        {
            Log.Info("Sending event BonusWin_5 mega_wheel");
            ContextMarshaller.MarshalAsync(Game, () => {
                _bonusWin_5.StateMachine.SendEvent(new ParamEvent<String>("mega_wheel"));
            });
        }


        public void BonusWin_5_mega_wheel_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_5 mega_wheel");
                ContextMarshaller.Marshal(Game, () => {
                    _bonusWin_5.StateMachine.SendEvent(new ParamEvent<String>("mega_wheel"));
                });
            }
            else {
                _bonusWin_5.StateMachine.SendEvent(new ParamEvent<String>("mega_wheel"));
            }
        }

        /// <summary>
        /// Sends "coins" to _bonusWin_5, the last of its ten event names.
        /// </summary>
        public void BonusWin_5_coins()
        {
            Log.Info("Sending event BonusWin_5 coins");
            ContextMarshaller.MarshalAsync(Game, () => {
                _bonusWin_5.StateMachine.SendEvent(new ParamEvent<String>("coins"));
            });
        }


        public void BonusWin_5_coins_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_5 coins");
                ContextMarshaller.Marshal(Game, () => {
                    _bonusWin_5.StateMachine.SendEvent(new ParamEvent<String>("coins"));
                });
            }
            else {
                _bonusWin_5.StateMachine.SendEvent(new ParamEvent<String>("coins"));
            }
        }

        /// <summary>
        /// Sends "hours" to _bonusWin_5XPDuration, which is separate from _bonusWin_6XPDuration
        /// even though the event literals are the same.
        /// </summary>
        public void BonusWin_5XPDuration_hours()
        {
            Log.Info("Sending event BonusWin_5XPDuration hours");
            ContextMarshaller.MarshalAsync(Game, () => {
                _bonusWin_5XPDuration.StateMachine.SendEvent(new ParamEvent<String>("hours"));
            });
        }


        /// <summary>
        /// Example: BonusWin_5XPDuration_hours_Sync() takes the default true, logs "Sending event
        /// BonusWin_5XPDuration hours", and marshals the send through Game.
        /// </summary>
        public void BonusWin_5XPDuration_hours_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_5XPDuration hours");
                ContextMarshaller.Marshal(Game, () => {
                    _bonusWin_5XPDuration.StateMachine.SendEvent(new ParamEvent<String>("hours"));
                });
            }
            else {
                _bonusWin_5XPDuration.StateMachine.SendEvent(new ParamEvent<String>("hours"));
            }
        }

        /// <summary>
        /// Sends "minutes" to _bonusWin_5XPDuration through MarshalAsync.
        /// </summary>
        public void BonusWin_5XPDuration_minutes()
        {
            Log.Info("Sending event BonusWin_5XPDuration minutes");
            ContextMarshaller.MarshalAsync(Game, () => {
                _bonusWin_5XPDuration.StateMachine.SendEvent(new ParamEvent<String>("minutes"));
            });
        }


        public void BonusWin_5XPDuration_minutes_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_5XPDuration minutes");
                ContextMarshaller.Marshal(Game, () => {
                    _bonusWin_5XPDuration.StateMachine.SendEvent(new ParamEvent<String>("minutes"));
                });
            }
            else {
                _bonusWin_5XPDuration.StateMachine.SendEvent(new ParamEvent<String>("minutes"));
            }
        }

        /// <summary>
        /// Starts the _bonusWin_4 group, which sends the same event literals to _bonusWin_4 using
        /// the same plain and _Sync pattern.
        /// </summary>
        public void BonusWin_4_jackpot()
        {
            Log.Info("Sending event BonusWin_4 jackpot");
            ContextMarshaller.MarshalAsync(Game, () => {
                _bonusWin_4.StateMachine.SendEvent(new ParamEvent<String>("jackpot"));
            });
        }


        /// <summary>
        /// With marshal true, logs and marshals "jackpot" to _bonusWin_4; with false, sends it
        /// directly.
        /// </summary>
        public void BonusWin_4_jackpot_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_4 jackpot");
                ContextMarshaller.Marshal(Game, () => {
                    _bonusWin_4.StateMachine.SendEvent(new ParamEvent<String>("jackpot"));
                });
            }
            else {
                _bonusWin_4.StateMachine.SendEvent(new ParamEvent<String>("jackpot"));
            }
        }

        public void BonusWin_4_xp_booster()
        {
            Log.Info("Sending event BonusWin_4 xp_booster");
            ContextMarshaller.MarshalAsync(Game, () => {
                _bonusWin_4.StateMachine.SendEvent(new ParamEvent<String>("xp_booster"));
            });
        }


        public void BonusWin_4_xp_booster_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_4 xp_booster");
                ContextMarshaller.Marshal(Game, () => {
                    _bonusWin_4.StateMachine.SendEvent(new ParamEvent<String>("xp_booster"));
                });
            }
            else {
                _bonusWin_4.StateMachine.SendEvent(new ParamEvent<String>("xp_booster"));
            }
        }

        /// <summary>
        /// Sends "xp_booster_multiplier" to _bonusWin_4 through MarshalAsync.
        /// </summary>
        public void BonusWin_4_xp_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_4 xp_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => {
                _bonusWin_4.StateMachine.SendEvent(new ParamEvent<String>("xp_booster_multiplier"));
            });
        }


        public void BonusWin_4_xp_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_4 xp_booster_multiplier");
                ContextMarshaller.Marshal(Game, () => {
                    _bonusWin_4.StateMachine.SendEvent(new ParamEvent<String>("xp_booster_multiplier"));
                });
            }
            else {
                _bonusWin_4.StateMachine.SendEvent(new ParamEvent<String>("xp_booster_multiplier"));
            }
        }

        public void BonusWin_4_bonus_wheel()
        {
            Log.Info("Sending event BonusWin_4 bonus_wheel");
            ContextMarshaller.MarshalAsync(Game, () => {
                _bonusWin_4.StateMachine.SendEvent(new ParamEvent<String>("bonus_wheel"));
            });
        }


        public void BonusWin_4_bonus_wheel_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_4 bonus_wheel");
                ContextMarshaller.Marshal(Game, () => {
                    _bonusWin_4.StateMachine.SendEvent(new ParamEvent<String>("bonus_wheel"));
                });
            }
            else {
                _bonusWin_4.StateMachine.SendEvent(new ParamEvent<String>("bonus_wheel"));
            }
        }

        /// <summary>
        /// Sends "epic_wheel" to _bonusWin_4 through MarshalAsync.
        /// </summary>
        public void BonusWin_4_epic_wheel()
        {
            Log.Info("Sending event BonusWin_4 epic_wheel");
            ContextMarshaller.MarshalAsync(Game, () => {
                _bonusWin_4.StateMachine.SendEvent(new ParamEvent<String>("epic_wheel"));
            });
        }


        public void BonusWin_4_epic_wheel_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_4 epic_wheel");
                ContextMarshaller.Marshal(Game, () => {
                    _bonusWin_4.StateMachine.SendEvent(new ParamEvent<String>("epic_wheel"));
                });
            }
            else {
                _bonusWin_4.StateMachine.SendEvent(new ParamEvent<String>("epic_wheel"));
            }
        }

        /// <summary>
        /// Sends "contest_booster" to _bonusWin_4 through MarshalAsync.
        /// </summary>
        public void BonusWin_4_contest_booster()
        {
            Log.Info("Sending event BonusWin_4 contest_booster");
            ContextMarshaller.MarshalAsync(Game, () => {
                _bonusWin_4.StateMachine.SendEvent(new ParamEvent<String>("contest_booster"));
            });
        }


        public void BonusWin_4_contest_booster_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_4 contest_booster");
                ContextMarshaller.Marshal(Game, () => {
                    _bonusWin_4.StateMachine.SendEvent(new ParamEvent<String>("contest_booster"));
                });
            }
            else {
                _bonusWin_4.StateMachine.SendEvent(new ParamEvent<String>("contest_booster"));
            }
        }

        /// <summary>
        /// Sends "xp_booster_timer" to _bonusWin_4. Like the other plain methods, it logs on the
        /// caller's thread and leaves delivery to MarshalAsync with Game.
        /// </summary>
        public void BonusWin_4_xp_booster_timer()
        {
            Log.Info("Sending event BonusWin_4 xp_booster_timer");
            ContextMarshaller.MarshalAsync(Game, () => {
                // The field is read when the closure runs, so _bonusWin_4 must hold a usable
                // object with a StateMachine at that point, not only at the time of the call.
                _bonusWin_4.StateMachine.SendEvent(new ParamEvent<String>("xp_booster_timer"));
            });
        }
    }
}
