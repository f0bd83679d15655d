/*
 * Sends fixed string events to the state machines of seven bonus-win members. Each method wraps
 * one literal in a new ParamEvent<string> and passes it to SendEvent on the StateMachine of one
 * member: _bonusWin_1 to _bonusWin_4 take reward names such as jackpot, coins or mega_wheel, while
 * the three XPDuration members take only hours or minutes. The plain methods log, then hand the
 * send to ContextMarshaller.MarshalAsync together with Game. The _Sync methods log and use
 * ContextMarshaller.Marshal when marshal is true; when it is false they call SendEvent directly in
 * the caller's frame, with no log. No state is kept here, and each send reads its member at the
 * moment it runs.
 */
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews
{
    public partial class BonusWheelBonusWheelViewBase : Node
    {
        /// <summary>
        /// The marshal parameter defaults to true, so a call with no argument takes the logged path
        /// through ContextMarshaller.Marshal with Game. Passing false skips both the marshaller and
        /// the log, and SendEvent then runs inside this call. Any exception it raises reaches the
        /// caller directly.
        /// </summary>
        public void BonusWin_4_xp_booster_timer_Sync(bool marshal = true)
        {
            // Both branches send the same literal, but only the marshalled branch writes a log
            // line. A trace that lacks this message may therefore still mean the direct branch
            // ran.
            if (marshal)
            {
                // The message is logged before the lambda is handed over, so it records that a
                // send was requested, not that the state machine accepted it.
                Log.Info("Sending event BonusWin_4 xp_booster_timer");
                ContextMarshaller.Marshal(Game, () =>
                {
                    // The lambda reads the _bonusWin_4 field when it runs, not when the method is
                    // called. If the field is reassigned in between, the newer object receives the
                    // event. A null field throws NullReferenceException here, inside the
                    // marshalled work rather than in the caller.
                    _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
                });
            }
            else
            {
                // In the direct branch, a null _bonusWin_4 throws NullReferenceException in the
                // caller's own frame, since nothing wraps this call. Nothing here checks which
                // thread is current, so false is for callers that may call SendEvent themselves.
                _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
            }
        }

        /// <summary>
        /// This is the fire-and-forget form. The method returns void and drops whatever
        /// MarshalAsync returns, so the caller gets nothing to wait on and cannot tell when the
        /// event reaches the state machine.
        /// </summary>
        public void BonusWin_4_contest_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_4 contest_booster_multiplier");
            // It sends the same string as the _Sync method below. The two differ only in calling
            // MarshalAsync rather than Marshal, and in having no direct path.
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // A new ParamEvent is built on every run, so repeated calls hand the state machine
                // separate event objects rather than one shared instance.
                _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
            });
        }

        /// <summary>
        /// This pairs with the async method above and is for callers that need the choice between
        /// marshalling and a direct send. Leaving the argument out keeps the marshalled behaviour.
        /// </summary>
        public void BonusWin_4_contest_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_4 contest_booster_multiplier");
                ContextMarshaller.Marshal(Game, () =>
                {
                    // The literal must match an event name the state machine reacts to. ParamEvent
                    // carries it as a plain string, so a misspelling still compiles without error.
                    _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
                });
            }
            else
            {
                _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
            }
        }

        /// <summary>
        /// The mega_wheel literal is also sent to _bonusWin_3 and _bonusWin_2 further down, each
        /// through its own method. One call therefore reaches only the one member named in the
        /// method.
        /// </summary>
        public void BonusWin_4_mega_wheel()
        {
            Log.Info("Sending event BonusWin_4 mega_wheel");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
            });
        }

        /// <summary>
        /// Here too, only the marshal flag decides the path: BonusWin_4_mega_wheel_Sync() logs and
        /// marshals, and BonusWin_4_mega_wheel_Sync(false) sends at once without logging.
        /// </summary>
        public void BonusWin_4_mega_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_4 mega_wheel");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
                });
            }
            else
            {
                // Building the event here, rather than once before the branch, matches the
                // marshalled path, where the event is created only when the lambda runs.
                _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
            }
        }

        /// <summary>
        /// This method sends the coins literal to _bonusWin_4. It shares the name with the coins
        /// events of the other bonus-win members, but their state machines are separate.
        /// </summary>
        public void BonusWin_4_coins()
        {
            Log.Info("Sending event BonusWin_4 coins");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // Nothing in this class sequences sends. When several async calls are issued back
                // to back, MarshalAsync decides the order in which they reach SendEvent, not this
                // method.
                _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("coins"));
            });
        }

        /// <summary>
        /// The optional marshal flag lets existing argument-free calls keep the logged, marshalled
        /// behaviour while newer code can opt into the direct send.
        /// </summary>
        public void BonusWin_4_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_4 coins");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("coins"));
                });
            }
            else
            {
                // A direct send runs before the method returns, so a following statement in the
                // caller already sees whatever SendEvent changed.
                _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("coins"));
            }
        }

        /// <summary>
        /// The XPDuration members take a separate, two-event set of hours and minutes. None of
        /// these methods sends a reward name to them, nor a duration name to _bonusWin_4.
        /// </summary>
        public void BonusWin_4XPDuration_hours()
        {
            Log.Info("Sending event BonusWin_4XPDuration hours");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // _bonusWin_4XPDuration is a member distinct from _bonusWin_4. Changing one state
                // machine leaves the other as it was, and each needs its own call.
                _bonusWin_4XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
            });
        }

        /// <summary>
        /// The hours and minutes pair follows the same rule as the reward events. With true it logs
        /// and marshals; with false it sends directly and silently.
        /// </summary>
        public void BonusWin_4XPDuration_hours_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_4XPDuration hours");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _bonusWin_4XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
                });
            }
            else
            {
                // A null _bonusWin_4XPDuration throws here, in the caller, before any event object
                // is used.
                _bonusWin_4XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
            }
        }

        /// <summary>
        /// This method sends the minutes literal, the other of the two duration events. Which one
        /// the state machine keeps after both are sent depends on the order in which they reach
        /// SendEvent.
        /// </summary>
        public void BonusWin_4XPDuration_minutes()
        {
            Log.Info("Sending event BonusWin_4XPDuration minutes");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _bonusWin_4XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
            });
        }

        /// <summary>
        /// Mixing this with BonusWin_4XPDuration_hours can reorder the events. A direct send here
        /// can run before an earlier async hours send has been processed by MarshalAsync.
        /// </summary>
        public void BonusWin_4XPDuration_minutes_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_4XPDuration minutes");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _bonusWin_4XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
                });
            }
            else
            {
                _bonusWin_4XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
            }
        }

        /// <summary>
        /// From here _bonusWin_3 gets ten reward events, each with an async and a _Sync method.
        /// They all go to the one _bonusWin_3 state machine, so each call replaces nothing but
        /// sends one more event.
        /// </summary>
        public void BonusWin_3_jackpot()
        {
            Log.Info("Sending event BonusWin_3 jackpot");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
            });
        }

        /// <summary>
        /// The jackpot literal is the same string used for _bonusWin_2 and _bonusWin_1 below. The
        /// field read in the lambda is what selects the member.
        /// </summary>
        public void BonusWin_3_jackpot_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_3 jackpot");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
                });
            }
            else
            {
                _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
            }
        }

        /// <summary>
        /// The xp_booster, xp_booster_multiplier and xp_booster_timer events are three distinct
        /// literals. Sending one does not send the others.
        /// </summary>
        public void BonusWin_3_xp_booster()
        {
            Log.Info("Sending event BonusWin_3 xp_booster");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
            });
        }

        /// <summary>
        /// Like every _Sync method here, the false branch omits Log.Info, so only marshalled sends
        /// leave a trace in the log.
        /// </summary>
        public void BonusWin_3_xp_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_3 xp_booster");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
                });
            }
            else
            {
                _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
            }
        }

        public void BonusWin_3_xp_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_3 xp_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
            });
        }

        public void BonusWin_3_xp_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_3 xp_booster_multiplier");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
                });
            }
            else
            {
                _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
            }
        }

        /// <summary>
        /// The bonus_wheel, epic_wheel and mega_wheel events are separate literals on the same
        /// _bonusWin_3 state machine. What each one selects is decided by that state machine, not
        /// here.
        /// </summary>
        public void BonusWin_3_bonus_wheel()
        {
            Log.Info("Sending event BonusWin_3 bonus_wheel");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
            });
        }

        public void BonusWin_3_bonus_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_3 bonus_wheel");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
                });
            }
            else
            {
                _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
            }
        }

        public void BonusWin_3_epic_wheel()
        {
            Log.Info("Sending event BonusWin_3 epic_wheel");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
            });
        }

        public void BonusWin_3_epic_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_3 epic_wheel");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
                });
            }
            else
            {
                _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
            }
        }

        /// <summary>
        /// The contest_booster and contest_booster_multiplier events are different strings, and
        /// sending one does not imply the other.
        /// </summary>
        public void BonusWin_3_contest_booster()
        {
            Log.Info("Sending event BonusWin_3 contest_booster");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
            });
        }

        public void BonusWin_3_contest_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_3 contest_booster");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
                });
            }
            else
            {
                _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
            }
        }

        /// <summary>
        /// This method queues the event with MarshalAsync and returns at once, without waiting.
        /// </summary>
        public void BonusWin_3_xp_booster_timer()
        {
            Log.Info("Sending event BonusWin_3 xp_booster_timer");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
            });
        }

        public void BonusWin_3_xp_booster_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_3 xp_booster_timer");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
                });
            }
            else
            {
                _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
            }
        }

        /// <summary>
        /// The async method builds its event only when the marshalled lambda runs, not at the call.
        /// </summary>
        public void BonusWin_3_contest_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_3 contest_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
            });
        }

        public void BonusWin_3_contest_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_3 contest_booster_multiplier");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
                });
            }
            else
            {
                _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
            }
        }

        public void BonusWin_3_mega_wheel()
        {
            Log.Info("Sending event BonusWin_3 mega_wheel");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
            });
        }

        public void BonusWin_3_mega_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_3 mega_wheel");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
                });
            }
            else
            {
                _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
            }
        }

        public void BonusWin_3_coins()
        {
            Log.Info("Sending event BonusWin_3 coins");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("coins"));
            });
        }

        /// <summary>
        /// Example: BonusWin_3_coins_Sync(false) skips Log.Info and runs
        /// _bonusWin_3.StateMachine.SendEvent(new ParamEvent&lt;string&gt;("coins")) before
        /// returning. BonusWin_3_coins_Sync() takes the default true, logs "Sending event
        /// BonusWin_3 coins", and hands the same send to ContextMarshaller.Marshal with Game.
        /// </summary>
        public void BonusWin_3_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_3 coins");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("coins"));
                });
            }
            else
            {
                _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("coins"));
            }
        }

        /// <summary>
        /// _bonusWin_3XPDuration takes the same hours and minutes events as the _bonusWin_4
        /// duration member. The two state machines are updated independently.
        /// </summary>
        public void BonusWin_3XPDuration_hours()
        {
            Log.Info("Sending event BonusWin_3XPDuration hours");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _bonusWin_3XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
            });
        }

        public void BonusWin_3XPDuration_hours_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_3XPDuration hours");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _bonusWin_3XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
                });
            }
            else
            {
                _bonusWin_3XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
            }
        }

        public void BonusWin_3XPDuration_minutes()
        {
            Log.Info("Sending event BonusWin_3XPDuration minutes");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _bonusWin_3XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
            });
        }

        /// <summary>
        /// With false, this method sends minutes immediately, and a null _bonusWin_3XPDuration
        /// throws before the method returns.
        /// </summary>
        public void BonusWin_3XPDuration_minutes_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_3XPDuration minutes");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _bonusWin_3XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
                });
            }
            else
            {
                _bonusWin_3XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
            }
        }

        /// <summary>
        /// _bonusWin_2 gets the same ten reward literals, in the same order as _bonusWin_3. An edit
        /// to one member's event name has to be repeated for each member that should accept it.
        /// </summary>
        public void BonusWin_2_jackpot()
        {
            Log.Info("Sending event BonusWin_2 jackpot");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
            });
        }

        /// <summary>
        /// This method takes the same branch choice as the others: marshalled with a log line by
        /// default, direct and silent with false.
        /// </summary>
        public void BonusWin_2_jackpot_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_2 jackpot");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
                });
            }
            else
            {
                _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
            }
        }

        public void BonusWin_2_xp_booster()
        {
            Log.Info("Sending event BonusWin_2 xp_booster");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
            });
        }

        public void BonusWin_2_xp_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_2 xp_booster");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
                });
            }
            else
            {
                _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
            }
        }

        public void BonusWin_2_xp_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_2 xp_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
            });
        }

        public void BonusWin_2_xp_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_2 xp_booster_multiplier");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
                });
            }
            else
            {
                _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
            }
        }

        /// <summary>
        /// The lambda captures this, not the current field value. It reaches _bonusWin_2 only when
        /// MarshalAsync runs it.
        /// </summary>
        public void BonusWin_2_bonus_wheel()
        {
            Log.Info("Sending event BonusWin_2 bonus_wheel");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
            });
        }

        public void BonusWin_2_bonus_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_2 bonus_wheel");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
                });
            }
            else
            {
                _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
            }
        }

        public void BonusWin_2_epic_wheel()
        {
            Log.Info("Sending event BonusWin_2 epic_wheel");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
            });
        }

        public void BonusWin_2_epic_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_2 epic_wheel");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
                });
            }
            else
            {
                _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
            }
        }

        public void BonusWin_2_contest_booster()
        {
            Log.Info("Sending event BonusWin_2 contest_booster");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
            });
        }

        public void BonusWin_2_contest_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_2 contest_booster");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
                });
            }
            else
            {
                _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
            }
        }

        /// <summary>
        /// This method sends xp_booster_timer to _bonusWin_2 only. Each member has its own
        /// xp_booster_timer method.
        /// </summary>
        public void BonusWin_2_xp_booster_timer()
        {
            Log.Info("Sending event BonusWin_2 xp_booster_timer");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
            });
        }

        public void BonusWin_2_xp_booster_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_2 xp_booster_timer");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
                });
            }
            else
            {
                _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
            }
        }

        public void BonusWin_2_contest_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_2 contest_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
            });
        }

        public void BonusWin_2_contest_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_2 contest_booster_multiplier");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
                });
            }
            else
            {
                _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
            }
        }

        public void BonusWin_2_mega_wheel()
        {
            Log.Info("Sending event BonusWin_2 mega_wheel");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
            });
        }

        public void BonusWin_2_mega_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_2 mega_wheel");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
                });
            }
            else
            {
                _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
            }
        }

        /// <summary>
        /// This method logs at the call, while the coins event itself reaches _bonusWin_2 only when
        /// the marshalled work runs.
        /// </summary>
        public void BonusWin_2_coins()
        {
            Log.Info("Sending event BonusWin_2 coins");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("coins"));
            });
        }

        public void BonusWin_2_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_2 coins");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("coins"));
                });
            }
            else
            {
                _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("coins"));
            }
        }

        /// <summary>
        /// _bonusWin_2XPDuration is the third duration member. As with the others, it accepts only
        /// the hours and minutes literals from these methods.
        /// </summary>
        public void BonusWin_2XPDuration_hours()
        {
            Log.Info("Sending event BonusWin_2XPDuration hours");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _bonusWin_2XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
            });
        }

        public void BonusWin_2XPDuration_hours_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_2XPDuration hours");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _bonusWin_2XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
                });
            }
            else
            {
                _bonusWin_2XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
            }
        }

        public void BonusWin_2XPDuration_minutes()
        {
            Log.Info("Sending event BonusWin_2XPDuration minutes");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _bonusWin_2XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
            });
        }

        /// <summary>
        /// The direct branch calls SendEvent in the caller's frame, so it can run before earlier
        /// async sends to this member.
        /// </summary>
        public void BonusWin_2XPDuration_minutes_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_2XPDuration minutes");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _bonusWin_2XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
                });
            }
            else
            {
                _bonusWin_2XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
            }
        }

        /// <summary>
        /// Only the jackpot event is sent to _bonusWin_1 here, through this async method and the
        /// _Sync method below. No other reward literal reaches that member from these methods.
        /// </summary>
        public void BonusWin_1_jackpot()
        {
            Log.Info("Sending event BonusWin_1 jackpot");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
            });
        }

        /// <summary>
        /// With marshal true, this method logs "Sending event BonusWin_1 jackpot" and calls
        /// Marshal. With false, it sends straight to _bonusWin_1.StateMachine without logging.
        /// </summary>
        public void BonusWin_1_jackpot_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_1 jackpot");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
                });
            }
            else
            {
                // A null _bonusWin_1 throws NullReferenceException here, in the caller, since this
                // branch has no marshaller around it.
                _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
            }
        }
    }
}
