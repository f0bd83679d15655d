/*
 * Sends string-named ParamEvent triggers to the state machines held by _bonusWin_6, _bonusWin_5
 * and _bonusWin_4, and to their companions _bonusWin_6XPDuration and _bonusWin_5XPDuration. Each
 * trigger has a method that logs and hands the send to ContextMarshaller.MarshalAsync with Game.
 * Most triggers also have a _Sync form that uses ContextMarshaller.Marshal, or that sends directly
 * from the calling code without logging when marshal is false. No state is kept here. Each lambda
 * reads its field only when the marshaller runs it, so that field must be non-null at that moment,
 * or the .StateMachine access throws.
 */
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;

namespace Solrivex.BaseViews
{
    public partial class BonusWheelFreeWheelViewBase : Node
    {
        /// <summary>
        /// Queues the jackpot trigger for _bonusWin_6. The log entry is written first, then a
        /// lambda doing the send is passed to ContextMarshaller.MarshalAsync together with Game.
        /// The method returns void and does not await, so the send is not waited on here. Because
        /// the lambda reads _bonusWin_6 when it runs rather than when this method is called,
        /// reassigning that field in between changes which machine receives the event.
        /// </summary>
        public void BonusWin_6_jackpot()
        {
            // The logged text repeats the event string sent below. Rename both together, or the
            // log will name a trigger that was never sent.
            Log.Info("Sending event BonusWin_6 jackpot");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
        }
        
        /// <summary>
        /// Blocking counterpart of BonusWin_6_jackpot. With the default marshal = true, the send
        /// goes through ContextMarshaller.Marshal with Game. Passing false skips both the
        /// marshaller and the log line, which suits callers that may already drive the state
        /// machine directly.
        /// </summary>
        public void BonusWin_6_jackpot_Sync(bool marshal = true)
        {
            // Example: BonusWin_6_jackpot_Sync() takes this branch and logs once, while
            // BonusWin_6_jackpot_Sync(false) takes the else branch and writes no log entry at all.
            if (marshal) {
                Log.Info("Sending event BonusWin_6 jackpot");
                ContextMarshaller.Marshal(Game, () => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
            } else {
                // Direct send on the calling thread. Any exception from SendEvent reaches the
                // caller here without passing through the marshaller.
                _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
            }
        }
    
        /// <summary>
        /// Queues xp_booster for _bonusWin_6. Like every non-Sync method here it takes no flag, so
        /// neither logging nor marshalling can be turned off through it.
        /// </summary>
        public void BonusWin_6_xp_booster()
        {
            Log.Info("Sending event BonusWin_6 xp_booster");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
        }
        
        /// <summary>
        /// Same branch layout as the other _Sync methods: logged and marshalled by default, direct
        /// and silent when marshal is false.
        /// </summary>
        public void BonusWin_6_xp_booster_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_6 xp_booster");
                ContextMarshaller.Marshal(Game, () => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
            } else {
                _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
            }
        }
    
        /// <summary>
        /// xp_booster_multiplier is its own event string, separate from xp_booster. The two methods
        /// share no code, and calling one never sends the other.
        /// </summary>
        public void BonusWin_6_xp_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_6 xp_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
        }
        
        /// <summary>
        /// Sync form of the multiplier trigger. The ParamEvent is built inside the lambda, so the
        /// marshalled path creates it only when Marshal runs the lambda.
        /// </summary>
        public void BonusWin_6_xp_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_6 xp_booster_multiplier");
                ContextMarshaller.Marshal(Game, () => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
            } else {
                _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
            }
        }
    
        /// <summary>
        /// Sends bonus_wheel to _bonusWin_6 via MarshalAsync. Each call builds a fresh
        /// ParamEvent&lt;string&gt;, so repeated calls deliver separate event objects.
        /// </summary>
        public void BonusWin_6_bonus_wheel()
        {
            Log.Info("Sending event BonusWin_6 bonus_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
        }
        
        /// <summary>
        /// The log call sits inside the marshal branch, so only marshalled bonus_wheel sends leave
        /// a trace in the log.
        /// </summary>
        public void BonusWin_6_bonus_wheel_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_6 bonus_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
            } else {
                _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
            }
        }
    
        /// <summary>
        /// Queues epic_wheel for _bonusWin_6 through the marshaller tied to Game.
        /// </summary>
        public void BonusWin_6_epic_wheel()
        {
            Log.Info("Sending event BonusWin_6 epic_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
        }
        
        /// <summary>
        /// With marshal true, Marshal is used instead of MarshalAsync. Otherwise the event string
        /// and target are the same as in BonusWin_6_epic_wheel.
        /// </summary>
        public void BonusWin_6_epic_wheel_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_6 epic_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
            } else {
                _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
            }
        }
    
        /// <summary>
        /// Queues contest_booster for _bonusWin_6. As with the other async methods, the value
        /// MarshalAsync returns, if any, is dropped.
        /// </summary>
        public void BonusWin_6_contest_booster()
        {
            Log.Info("Sending event BonusWin_6 contest_booster");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
        }
        
        /// <summary>
        /// Setting marshal to false bypasses ContextMarshaller entirely. The caller then carries
        /// the duty of being somewhere the state machine may be driven from.
        /// </summary>
        public void BonusWin_6_contest_booster_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_6 contest_booster");
                ContextMarshaller.Marshal(Game, () => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
            } else {
                _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
            }
        }
    
        /// <summary>
        /// Queues xp_booster_timer for _bonusWin_6. This is a distinct event string from both
        /// xp_booster and xp_booster_multiplier.
        /// </summary>
        public void BonusWin_6_xp_booster_timer()
        {
            Log.Info("Sending event BonusWin_6 xp_booster_timer");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
        }
        
        /// <summary>
        /// Sync form of xp_booster_timer for _bonusWin_6. The marshal flag picks between the logged
        /// Marshal path and an unlogged direct send.
        /// </summary>
        public void BonusWin_6_xp_booster_timer_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_6 xp_booster_timer");
                ContextMarshaller.Marshal(Game, () => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
            } else {
                _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
            }
        }
    
        /// <summary>
        /// Queues contest_booster_multiplier, which is separate from contest_booster. Sending one
        /// does not imply the other.
        /// </summary>
        public void BonusWin_6_contest_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_6 contest_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
        }
        
        /// <summary>
        /// Sync contest_booster_multiplier for _bonusWin_6. With the default argument it both logs
        /// and marshals.
        /// </summary>
        public void BonusWin_6_contest_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_6 contest_booster_multiplier");
                ContextMarshaller.Marshal(Game, () => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
            } else {
                _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
            }
        }
    
        /// <summary>
        /// Queues mega_wheel for _bonusWin_6 through MarshalAsync with Game.
        /// </summary>
        public void BonusWin_6_mega_wheel()
        {
            Log.Info("Sending event BonusWin_6 mega_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
        }
        
        /// <summary>
        /// Sync mega_wheel for _bonusWin_6. A false flag sends directly, so the field is read
        /// immediately instead of inside a marshalled lambda.
        /// </summary>
        public void BonusWin_6_mega_wheel_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_6 mega_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
            } else {
                _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
            }
        }
    
        /// <summary>
        /// Queues coins for _bonusWin_6. The event string is the same plain word used in the log
        /// text.
        /// </summary>
        public void BonusWin_6_coins()
        {
            Log.Info("Sending event BonusWin_6 coins");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("coins")));
        }
        
        /// <summary>
        /// Sync coins for _bonusWin_6, following the same marshal/direct split as the methods
        /// above.
        /// </summary>
        public void BonusWin_6_coins_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_6 coins");
                ContextMarshaller.Marshal(Game, () => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("coins")));
            } else {
                _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("coins"));
            }
        }

        /// <summary>
        /// Targets a second machine, _bonusWin_6XPDuration, which receives the unit events hours
        /// and minutes instead of reward names. The log prefix names this field, so its entries can
        /// be told apart from _bonusWin_6 ones.
        /// </summary>
        public void BonusWin_6XPDuration_hours()
        {
            Log.Info("Sending event BonusWin_6XPDuration hours");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_6XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
        }
        
        /// <summary>
        /// Sync hours for _bonusWin_6XPDuration. Only the marshalled branch logs.
        /// </summary>
        public void BonusWin_6XPDuration_hours_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_6XPDuration hours");
                ContextMarshaller.Marshal(Game, () => _bonusWin_6XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
            } else {
                _bonusWin_6XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
            }
        }
    
        /// <summary>
        /// Queues minutes for _bonusWin_6XPDuration. Between this and hours, the event string is
        /// the only difference.
        /// </summary>
        public void BonusWin_6XPDuration_minutes()
        {
            Log.Info("Sending event BonusWin_6XPDuration minutes");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_6XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
        }
        
        /// <summary>
        /// Sync minutes for _bonusWin_6XPDuration. A false flag sends straight to the field's state
        /// machine.
        /// </summary>
        public void BonusWin_6XPDuration_minutes_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_6XPDuration minutes");
                ContextMarshaller.Marshal(Game, () => _bonusWin_6XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
            } else {
                _bonusWin_6XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
            }
        }

        /// <summary>
        /// Starts the _bonusWin_5 set, which uses the same event strings as the _bonusWin_6 set.
        /// Only the target field and the log prefix differ, so calling a _6 method by mistake would
        /// drive the other machine without any error from this code.
        /// </summary>
        public void BonusWin_5_jackpot()
        {
            Log.Info("Sending event BonusWin_5 jackpot");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
        }
        
        /// <summary>
        /// Sync jackpot for _bonusWin_5. The default marshal = true routes through
        /// ContextMarshaller.Marshal with Game.
        /// </summary>
        public void BonusWin_5_jackpot_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_5 jackpot");
                ContextMarshaller.Marshal(Game, () => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
            } else {
                _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
            }
        }
    
        /// <summary>
        /// Queues xp_booster for _bonusWin_5.
        /// </summary>
        public void BonusWin_5_xp_booster()
        {
            Log.Info("Sending event BonusWin_5 xp_booster");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
        }
        
        /// <summary>
        /// Sync xp_booster for _bonusWin_5, with a logged marshalled branch and a silent direct
        /// one.
        /// </summary>
        public void BonusWin_5_xp_booster_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_5 xp_booster");
                ContextMarshaller.Marshal(Game, () => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
            } else {
                _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
            }
        }
    
        /// <summary>
        /// Queues xp_booster_multiplier for _bonusWin_5, independent of the plain xp_booster
        /// trigger.
        /// </summary>
        public void BonusWin_5_xp_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_5 xp_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
        }
        
        /// <summary>
        /// Sync xp_booster_multiplier for _bonusWin_5.
        /// </summary>
        public void BonusWin_5_xp_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_5 xp_booster_multiplier");
                ContextMarshaller.Marshal(Game, () => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
            } else {
                _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
            }
        }
    
        /// <summary>
        /// Queues bonus_wheel for _bonusWin_5. The field is read when the marshaller runs the
        /// lambda.
        /// </summary>
        public void BonusWin_5_bonus_wheel()
        {
            Log.Info("Sending event BonusWin_5 bonus_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
        }
        
        /// <summary>
        /// Sync bonus_wheel for _bonusWin_5.
        /// </summary>
        public void BonusWin_5_bonus_wheel_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_5 bonus_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
            } else {
                _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
            }
        }
    
        /// <summary>
        /// Queues epic_wheel for _bonusWin_5.
        /// </summary>
        public void BonusWin_5_epic_wheel()
        {
            Log.Info("Sending event BonusWin_5 epic_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
        }
        
        /// <summary>
        /// Sync epic_wheel for _bonusWin_5. Passing false avoids the marshaller and the log.
        /// </summary>
        public void BonusWin_5_epic_wheel_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_5 epic_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
            } else {
                _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
            }
        }
    
        /// <summary>
        /// Queues contest_booster for _bonusWin_5.
        /// </summary>
        public void BonusWin_5_contest_booster()
        {
            Log.Info("Sending event BonusWin_5 contest_booster");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
        }
        
        /// <summary>
        /// Sync contest_booster for _bonusWin_5.
        /// </summary>
        public void BonusWin_5_contest_booster_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_5 contest_booster");
                ContextMarshaller.Marshal(Game, () => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
            } else {
                _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
            }
        }
    
        /// <summary>
        /// Queues xp_booster_timer for _bonusWin_5.
        /// </summary>
        public void BonusWin_5_xp_booster_timer()
        {
            Log.Info("Sending event BonusWin_5 xp_booster_timer");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
        }
        
        /// <summary>
        /// Sync xp_booster_timer for _bonusWin_5.
        /// </summary>
        public void BonusWin_5_xp_booster_timer_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_5 xp_booster_timer");
                ContextMarshaller.Marshal(Game, () => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
            } else {
                _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
            }
        }
    
        /// <summary>
        /// Queues contest_booster_multiplier for _bonusWin_5, a separate string from
        /// contest_booster.
        /// </summary>
        public void BonusWin_5_contest_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_5 contest_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
        }
        
        /// <summary>
        /// Sync contest_booster_multiplier for _bonusWin_5.
        /// </summary>
        public void BonusWin_5_contest_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_5 contest_booster_multiplier");
                ContextMarshaller.Marshal(Game, () => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
            } else {
                _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
            }
        }
    
        /// <summary>
        /// Queues mega_wheel for _bonusWin_5.
        /// </summary>
        public void BonusWin_5_mega_wheel()
        {
            Log.Info("Sending event BonusWin_5 mega_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
        }
        
        /// <summary>
        /// Sync mega_wheel for _bonusWin_5.
        /// </summary>
        public void BonusWin_5_mega_wheel_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_5 mega_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
            } else {
                _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
            }
        }
    
        /// <summary>
        /// Queues coins for _bonusWin_5.
        /// </summary>
        public void BonusWin_5_coins()
        {
            Log.Info("Sending event BonusWin_5 coins");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("coins")));
        }
        
        /// <summary>
        /// Sync coins for _bonusWin_5. Exceptions from a direct send propagate to the caller.
        /// </summary>
        public void BonusWin_5_coins_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_5 coins");
                ContextMarshaller.Marshal(Game, () => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("coins")));
            } else {
                _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("coins"));
            }
        }

        /// <summary>
        /// Sends hours to _bonusWin_5XPDuration, the duration companion of _bonusWin_5, mirroring
        /// the _bonusWin_6XPDuration methods.
        /// </summary>
        public void BonusWin_5XPDuration_hours()
        {
            Log.Info("Sending event BonusWin_5XPDuration hours");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_5XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
        }
        
        /// <summary>
        /// Sync hours for _bonusWin_5XPDuration.
        /// </summary>
        public void BonusWin_5XPDuration_hours_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_5XPDuration hours");
                ContextMarshaller.Marshal(Game, () => _bonusWin_5XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
            } else {
                _bonusWin_5XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
            }
        }
    
        /// <summary>
        /// Queues minutes for _bonusWin_5XPDuration.
        /// </summary>
        public void BonusWin_5XPDuration_minutes()
        {
            Log.Info("Sending event BonusWin_5XPDuration minutes");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_5XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
        }
        
        /// <summary>
        /// Sync minutes for _bonusWin_5XPDuration.
        /// </summary>
        public void BonusWin_5XPDuration_minutes_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_5XPDuration minutes");
                ContextMarshaller.Marshal(Game, () => _bonusWin_5XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
            } else {
                _bonusWin_5XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
            }
        }

        /// <summary>
        /// Starts the _bonusWin_4 set with the same jackpot string and the same async pattern as
        /// the other sets.
        /// </summary>
        public void BonusWin_4_jackpot()
        {
            Log.Info("Sending event BonusWin_4 jackpot");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
        }
        
        /// <summary>
        /// Sync jackpot for _bonusWin_4. Only the marshalled branch writes a log entry.
        /// </summary>
        public void BonusWin_4_jackpot_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_4 jackpot");
                ContextMarshaller.Marshal(Game, () => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
            } else {
                _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
            }
        }
    
        /// <summary>
        /// Queues xp_booster for _bonusWin_4.
        /// </summary>
        public void BonusWin_4_xp_booster()
        {
            Log.Info("Sending event BonusWin_4 xp_booster");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
        }
        
        /// <summary>
        /// Sync xp_booster for _bonusWin_4.
        /// </summary>
        public void BonusWin_4_xp_booster_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_4 xp_booster");
                ContextMarshaller.Marshal(Game, () => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
            } else {
                _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
            }
        }
    
        /// <summary>
        /// Queues xp_booster_multiplier for _bonusWin_4.
        /// </summary>
        public void BonusWin_4_xp_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_4 xp_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
        }
        
        /// <summary>
        /// Sync xp_booster_multiplier for _bonusWin_4.
        /// </summary>
        public void BonusWin_4_xp_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_4 xp_booster_multiplier");
                ContextMarshaller.Marshal(Game, () => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
            } else {
                _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
            }
        }
    
        /// <summary>
        /// Queues bonus_wheel for _bonusWin_4.
        /// </summary>
        public void BonusWin_4_bonus_wheel()
        {
            Log.Info("Sending event BonusWin_4 bonus_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
        }
        
        /// <summary>
        /// Sync bonus_wheel for _bonusWin_4.
        /// </summary>
        public void BonusWin_4_bonus_wheel_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_4 bonus_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
            } else {
                _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
            }
        }
    
        /// <summary>
        /// Queues epic_wheel for _bonusWin_4.
        /// </summary>
        public void BonusWin_4_epic_wheel()
        {
            Log.Info("Sending event BonusWin_4 epic_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
        }
        
        /// <summary>
        /// Sync epic_wheel for _bonusWin_4.
        /// </summary>
        public void BonusWin_4_epic_wheel_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_4 epic_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
            } else {
                _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
            }
        }
    
        /// <summary>
        /// Queues contest_booster for _bonusWin_4.
        /// </summary>
        public void BonusWin_4_contest_booster()
        {
            Log.Info("Sending event BonusWin_4 contest_booster");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
        }
        
        /// <summary>
        /// Sync contest_booster for _bonusWin_4.
        /// </summary>
        public void BonusWin_4_contest_booster_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_4 contest_booster");
                ContextMarshaller.Marshal(Game, () => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
            } else {
                _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
            }
        }
    
        /// <summary>
        /// Sends xp_booster_timer to _bonusWin_4 through MarshalAsync. This method takes no marshal
        /// flag, so it offers no direct, unlogged path.
        /// </summary>
        public void BonusWin_4_xp_booster_timer()
        {
            Log.Info("Sending event BonusWin_4 xp_booster_timer");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
        }
    }
}
