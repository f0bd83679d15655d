/*
 * Lets callers drive the bonus-wheel view by pushing named string events into the state machines
 * of five child objects: _fakeSector, _sectors, _bonusWin_0_new, _bonusWin_0_newXPDuration and
 * _bonusWin_15_new. Most events come in two forms. The plain method logs and passes a send lambda
 * to ContextMarshaller.MarshalAsync along with Game. The _Sync method's marshal flag picks between
 * ContextMarshaller.Marshal and a direct SendEvent on the caller's thread. Nothing is stored here;
 * the lambdas read Game's companion fields when they run, not when the method is called, and the
 * string literal is the only thing the receiving state machine gets.
 */
namespace Solrivex.BaseViews
{
    using Solrivex.Common;
    using MetroLog;
    using Pulse;
    using Pulse.Components;
    using Pulse.Events;
    using Pulse.Scene;

    public partial class BonusWheelMegaWheelViewBase : Node
    {
        /// <summary>
        /// With the default marshal = true, the send goes through ContextMarshaller.Marshal with
        /// Game. Passing false calls SendEvent directly from the current thread and also skips
        /// Log.Info. Only marshalled sends leave a log entry.
        /// </summary>
        public void fakeSector_sector_12_Sync(bool marshal = true)
        {
            // The flag is checked once per call. There is no fallback, so a false value never
            // reaches the marshaller, even if the caller is on another thread.
            if (marshal)
            {
                // The log text and the event string are separate literals. Renaming the event
                // means editing both, or logs will name an event that was never sent.
                Log.Info("Sending event fakeSector sector_12");
                // The lambda captures this, so _fakeSector is read when the marshaller invokes it,
                // not here. If the field is null at that moment, the NullReferenceException is
                // raised inside the marshalled call. A fresh ParamEvent<string> is built on each
                // invocation.
                ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_12")));
            }
            else
            {
                // Direct path: SendEvent finishes inside this call, before the method returns, and
                // nothing is logged. Because the field is read immediately, a null _fakeSector
                // throws straight back to the caller.
                _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_12"));
            }
        }

        /// <summary>
        /// Fire-and-forget form: the method is void and ignores anything MarshalAsync might return.
        /// The caller gets no handle on completion or on an exception thrown by SendEvent.
        /// </summary>
        public void fakeSector_sector_10()
        {
            // Logged before the send is handed off. A log line therefore records that the event
            // was requested, not that the state machine processed it.
            Log.Info("Sending event fakeSector sector_10");
            // Mixing this method with fakeSector_sector_10_Sync(false) gives no ordering from this
            // code, because the direct send does not wait for anything passed to MarshalAsync.
            ContextMarshaller.MarshalAsync(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_10")));
        }

        /// <summary>
        /// Worked trace: fakeSector_sector_10_Sync() uses marshal = true. It logs "Sending event
        /// fakeSector sector_10", then Marshal runs SendEvent(new
        /// ParamEvent&lt;string&gt;("sector_10")). fakeSector_sector_10_Sync(false) goes straight
        /// to the else branch and logs nothing.
        /// </summary>
        public void fakeSector_sector_10_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeSector sector_10");
                ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_10")));
            }
            else
            {
                // Same target and payload as the marshalled branch above. The two branches differ
                // only in the calling context and the missing log line.
                _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_10"));
            }
        }

        /// <summary>
        /// Sends "sector_11" to _fakeSector through MarshalAsync. The sector methods differ only in
        /// the number in the literal, which is the sole way the state machine tells them apart.
        /// </summary>
        public void fakeSector_sector_11()
        {
            Log.Info("Sending event fakeSector sector_11");
            ContextMarshaller.MarshalAsync(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_11")));
        }

        /// <summary>
        /// Synchronous counterpart for "sector_11". Prefer the default marshal = true unless the
        /// caller is already where Game's work is meant to run, since false bypasses
        /// ContextMarshaller completely.
        /// </summary>
        public void fakeSector_sector_11_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeSector sector_11");
                ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_11")));
            }
            else
            {
                _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_11"));
            }
        }

        /// <summary>
        /// "sector_13" goes to _fakeSector asynchronously. The method reads no argument, so its
        /// outcome depends only on the state machine's current state when the lambda runs.
        /// </summary>
        public void fakeSector_sector_13()
        {
            Log.Info("Sending event fakeSector sector_13");
            ContextMarshaller.MarshalAsync(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_13")));
        }

        /// <summary>
        /// Sync form for "sector_13". When marshal is true, the Log.Info call runs on the caller's
        /// thread before Marshal, so the entry is written even if the later send fails.
        /// </summary>
        public void fakeSector_sector_13_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeSector sector_13");
                ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_13")));
            }
            else
            {
                _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_13"));
            }
        }

        /// <summary>
        /// Asynchronous "sector_14" trigger. Each call creates its own lambda and event object, so
        /// two quick calls queue two separate sends rather than merging into one.
        /// </summary>
        public void fakeSector_sector_14()
        {
            Log.Info("Sending event fakeSector sector_14");
            ContextMarshaller.MarshalAsync(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_14")));
        }

        /// <summary>
        /// Sync form for "sector_14". This branch shape repeats for every _Sync method in the file,
        /// so a change to the flag's meaning must be made in each method individually.
        /// </summary>
        public void fakeSector_sector_14_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeSector sector_14");
                ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_14")));
            }
            else
            {
                _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_14"));
            }
        }

        /// <summary>
        /// Asynchronous "sector_15" trigger. In this file it is the highest sector number sent to
        /// _fakeSector; the literals run from sector_0 to sector_15 plus "default".
        /// </summary>
        public void fakeSector_sector_15()
        {
            Log.Info("Sending event fakeSector sector_15");
            ContextMarshaller.MarshalAsync(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_15")));
        }

        /// <summary>
        /// Sync form for "sector_15". Calling it with false from outside the marshalled context
        /// still sends, because nothing here checks which thread is running.
        /// </summary>
        public void fakeSector_sector_15_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeSector sector_15");
                ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_15")));
            }
            else
            {
                _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_15"));
            }
        }

        /// <summary>
        /// Asynchronous "sector_9". The sector methods are not grouped by number; after sector_15,
        /// the file counts down from sector_9 to sector_0.
        /// </summary>
        public void fakeSector_sector_9()
        {
            Log.Info("Sending event fakeSector sector_9");
            ContextMarshaller.MarshalAsync(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_9")));
        }

        /// <summary>
        /// Sync form for "sector_9". Only the marshal = true path passes through
        /// ContextMarshaller.Marshal; everything else about the send is identical.
        /// </summary>
        public void fakeSector_sector_9_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeSector sector_9");
                ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_9")));
            }
            else
            {
                _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_9"));
            }
        }

        /// <summary>
        /// Asynchronous "sector_8" trigger for _fakeSector, logged before hand-off.
        /// </summary>
        public void fakeSector_sector_8()
        {
            Log.Info("Sending event fakeSector sector_8");
            ContextMarshaller.MarshalAsync(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_8")));
        }

        /// <summary>
        /// Sync form for "sector_8". The else branch calls SendEvent exactly once and does not log.
        /// </summary>
        public void fakeSector_sector_8_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeSector sector_8");
                ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_8")));
            }
            else
            {
                _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_8"));
            }
        }

        /// <summary>
        /// Asynchronous "sector_7". The literal is built inside the lambda, so the string is fixed
        /// at compile time and no caller value can change it.
        /// </summary>
        public void fakeSector_sector_7()
        {
            Log.Info("Sending event fakeSector sector_7");
            ContextMarshaller.MarshalAsync(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_7")));
        }

        /// <summary>
        /// Worked trace: fakeSector_sector_7_Sync(false) skips the log and runs
        /// _fakeSector.StateMachine.SendEvent(new ParamEvent&lt;string&gt;("sector_7")) before
        /// returning. The default call logs first and then marshals the same send.
        /// </summary>
        public void fakeSector_sector_7_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeSector sector_7");
                ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_7")));
            }
            else
            {
                _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_7"));
            }
        }

        /// <summary>
        /// Asynchronous "sector_6" trigger.
        /// </summary>
        public void fakeSector_sector_6()
        {
            Log.Info("Sending event fakeSector sector_6");
            ContextMarshaller.MarshalAsync(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_6")));
        }

        /// <summary>
        /// Sync form for "sector_6"; the default argument makes the marshalled path the usual one.
        /// </summary>
        public void fakeSector_sector_6_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeSector sector_6");
                ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_6")));
            }
            else
            {
                _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_6"));
            }
        }

        /// <summary>
        /// Asynchronous "sector_5". Game is passed as the marshaller's first argument in every
        /// call, so Game must be usable when this method runs.
        /// </summary>
        public void fakeSector_sector_5()
        {
            Log.Info("Sending event fakeSector sector_5");
            ContextMarshaller.MarshalAsync(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_5")));
        }

        /// <summary>
        /// Sync form for "sector_5"; the direct branch touches neither Game nor ContextMarshaller.
        /// </summary>
        public void fakeSector_sector_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeSector sector_5");
                ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_5")));
            }
            else
            {
                _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_5"));
            }
        }

        /// <summary>
        /// Asynchronous "sector_4" trigger.
        /// </summary>
        public void fakeSector_sector_4()
        {
            Log.Info("Sending event fakeSector sector_4");
            ContextMarshaller.MarshalAsync(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_4")));
        }

        /// <summary>
        /// Sync form for "sector_4".
        /// </summary>
        public void fakeSector_sector_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeSector sector_4");
                ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_4")));
            }
            else
            {
                _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_4"));
            }
        }

        /// <summary>
        /// Asynchronous "sector_3" trigger.
        /// </summary>
        public void fakeSector_sector_3()
        {
            Log.Info("Sending event fakeSector sector_3");
            ContextMarshaller.MarshalAsync(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_3")));
        }

        /// <summary>
        /// Sync form for "sector_3".
        /// </summary>
        public void fakeSector_sector_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeSector sector_3");
                ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_3")));
            }
            else
            {
                _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_3"));
            }
        }

        /// <summary>
        /// Asynchronous "sector_2" trigger.
        /// </summary>
        public void fakeSector_sector_2()
        {
            Log.Info("Sending event fakeSector sector_2");
            ContextMarshaller.MarshalAsync(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_2")));
        }

        /// <summary>
        /// Sync form for "sector_2".
        /// </summary>
        public void fakeSector_sector_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeSector sector_2");
                ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_2")));
            }
            else
            {
                _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_2"));
            }
        }

        /// <summary>
        /// Asynchronous "sector_1" trigger.
        /// </summary>
        public void fakeSector_sector_1()
        {
            Log.Info("Sending event fakeSector sector_1");
            ContextMarshaller.MarshalAsync(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_1")));
        }

        /// <summary>
        /// Sync form for "sector_1".
        /// </summary>
        public void fakeSector_sector_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeSector sector_1");
                ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_1")));
            }
            else
            {
                _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_1"));
            }
        }

        /// <summary>
        /// Asynchronous "sector_0", the lowest number in the series. Zero is just part of the event
        /// name, not an index that is checked anywhere here.
        /// </summary>
        public void fakeSector_sector_0()
        {
            Log.Info("Sending event fakeSector sector_0");
            ContextMarshaller.MarshalAsync(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_0")));
        }

        /// <summary>
        /// Sync form for "sector_0".
        /// </summary>
        public void fakeSector_sector_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeSector sector_0");
                ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_0")));
            }
            else
            {
                _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_0"));
            }
        }

        /// <summary>
        /// Sends the literal "default" to _fakeSector. To the code here it is an ordinary event
        /// string like the sector names, with no special handling.
        /// </summary>
        public void fakeSector_default()
        {
            Log.Info("Sending event fakeSector default");
            ContextMarshaller.MarshalAsync(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        /// <summary>
        /// Sync form for "default"; the same flag rules apply as for the numbered sectors.
        /// </summary>
        public void fakeSector_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeSector default");
                ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// Switches to a different child, _sectors. In this file it receives two events,
        /// "multiplier" and "regular". Its state machine is reached through the same marshalling
        /// pattern, but its event names do not overlap with _fakeSector's.
        /// </summary>
        public void sectors_multiplier()
        {
            Log.Info("Sending event sectors multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _sectors.StateMachine.SendEvent(new ParamEvent<string>("multiplier")));
        }

        /// <summary>
        /// Sync form for "multiplier". With marshal = false the send happens at once and nothing is
        /// logged.
        /// </summary>
        public void sectors_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sectors multiplier");
                ContextMarshaller.Marshal(Game, () => _sectors.StateMachine.SendEvent(new ParamEvent<string>("multiplier")));
            }
            else
            {
                _sectors.StateMachine.SendEvent(new ParamEvent<string>("multiplier"));
            }
        }

        /// <summary>
        /// Asynchronous "regular" event for _sectors, the second of its two triggers here.
        /// </summary>
        public void sectors_regular()
        {
            Log.Info("Sending event sectors regular");
            ContextMarshaller.MarshalAsync(Game, () => _sectors.StateMachine.SendEvent(new ParamEvent<string>("regular")));
        }

        /// <summary>
        /// Sync form for "regular"; the branch structure matches the "multiplier" version above.
        /// </summary>
        public void sectors_regular_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sectors regular");
                ContextMarshaller.Marshal(Game, () => _sectors.StateMachine.SendEvent(new ParamEvent<string>("regular")));
            }
            else
            {
                _sectors.StateMachine.SendEvent(new ParamEvent<string>("regular"));
            }
        }

        /// <summary>
        /// Starts the _bonusWin_0_new group, which has ten events in this file: jackpot,
        /// xp_booster, xp_booster_multiplier, bonus_wheel, epic_wheel, contest_booster,
        /// xp_booster_timer, contest_booster_multiplier, mega_wheel and coins. The log prefix is
        /// "BonusWin_0_new", not the field name.
        /// </summary>
        public void BonusWin_0_new_jackpot()
        {
            Log.Info("Sending event BonusWin_0_new jackpot");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
        }

        /// <summary>
        /// Sync form for "jackpot" on _bonusWin_0_new. The same literal is also sent to
        /// _bonusWin_15_new further down, so choosing the method is what selects the target.
        /// </summary>
        public void BonusWin_0_new_jackpot_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_0_new jackpot");
                ContextMarshaller.Marshal(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
            }
            else
            {
                _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
            }
        }

        /// <summary>
        /// Asynchronous "xp_booster". Related names such as xp_booster_multiplier and
        /// xp_booster_timer are separate literals. Sending one does not send the others.
        /// </summary>
        public void BonusWin_0_new_xp_booster()
        {
            Log.Info("Sending event BonusWin_0_new xp_booster");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
        }

        /// <summary>
        /// Sync form for "xp_booster".
        /// </summary>
        public void BonusWin_0_new_xp_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_0_new xp_booster");
                ContextMarshaller.Marshal(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
            }
            else
            {
                _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
            }
        }

        /// <summary>
        /// Asynchronous "xp_booster_multiplier" trigger for _bonusWin_0_new.
        /// </summary>
        public void BonusWin_0_new_xp_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_0_new xp_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
        }

        /// <summary>
        /// Sync form for "xp_booster_multiplier".
        /// </summary>
        public void BonusWin_0_new_xp_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_0_new xp_booster_multiplier");
                ContextMarshaller.Marshal(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
            }
            else
            {
                _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
            }
        }

        /// <summary>
        /// Asynchronous "bonus_wheel". Only an event string is sent; nothing in this method starts
        /// or changes another wheel object directly.
        /// </summary>
        public void BonusWin_0_new_bonus_wheel()
        {
            Log.Info("Sending event BonusWin_0_new bonus_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
        }

        /// <summary>
        /// Sync form for "bonus_wheel".
        /// </summary>
        public void BonusWin_0_new_bonus_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_0_new bonus_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
            }
            else
            {
                _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
            }
        }

        /// <summary>
        /// Asynchronous "epic_wheel" trigger.
        /// </summary>
        public void BonusWin_0_new_epic_wheel()
        {
            Log.Info("Sending event BonusWin_0_new epic_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
        }

        /// <summary>
        /// Sync form for "epic_wheel".
        /// </summary>
        public void BonusWin_0_new_epic_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_0_new epic_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
            }
            else
            {
                _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
            }
        }

        /// <summary>
        /// Asynchronous "contest_booster" trigger.
        /// </summary>
        public void BonusWin_0_new_contest_booster()
        {
            Log.Info("Sending event BonusWin_0_new contest_booster");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
        }

        /// <summary>
        /// Sync form for "contest_booster".
        /// </summary>
        public void BonusWin_0_new_contest_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_0_new contest_booster");
                ContextMarshaller.Marshal(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
            }
            else
            {
                _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
            }
        }

        /// <summary>
        /// Asynchronous "xp_booster_timer". This event goes to _bonusWin_0_new, while the
        /// hours/minutes events below go to the separate _bonusWin_0_newXPDuration object.
        /// </summary>
        public void BonusWin_0_new_xp_booster_timer()
        {
            Log.Info("Sending event BonusWin_0_new xp_booster_timer");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
        }

        /// <summary>
        /// Sync form for "xp_booster_timer".
        /// </summary>
        public void BonusWin_0_new_xp_booster_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_0_new xp_booster_timer");
                ContextMarshaller.Marshal(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
            }
            else
            {
                _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
            }
        }

        /// <summary>
        /// Asynchronous "contest_booster_multiplier" trigger.
        /// </summary>
        public void BonusWin_0_new_contest_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_0_new contest_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
        }

        /// <summary>
        /// Sync form for "contest_booster_multiplier".
        /// </summary>
        public void BonusWin_0_new_contest_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_0_new contest_booster_multiplier");
                ContextMarshaller.Marshal(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
            }
            else
            {
                _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
            }
        }

        /// <summary>
        /// Asynchronous "mega_wheel" trigger for _bonusWin_0_new.
        /// </summary>
        public void BonusWin_0_new_mega_wheel()
        {
            Log.Info("Sending event BonusWin_0_new mega_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
        }

        /// <summary>
        /// Sync form for "mega_wheel".
        /// </summary>
        public void BonusWin_0_new_mega_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_0_new mega_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
            }
            else
            {
                _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
            }
        }

        /// <summary>
        /// Asynchronous "coins", the last _bonusWin_0_new event in this file.
        /// </summary>
        public void BonusWin_0_new_coins()
        {
            Log.Info("Sending event BonusWin_0_new coins");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
        }

        /// <summary>
        /// Sync form for "coins".
        /// </summary>
        public void BonusWin_0_new_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_0_new coins");
                ContextMarshaller.Marshal(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
            }
            else
            {
                _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
            }
        }

        /// <summary>
        /// Targets _bonusWin_0_newXPDuration, which has its own state machine and two events here,
        /// "hours" and "minutes". A caller that needs both this and a _bonusWin_0_new event must
        /// make two separate calls, with no ordering between them beyond what the caller enforces.
        /// </summary>
        public void BonusWin_0_newXPDuration_hours()
        {
            Log.Info("Sending event BonusWin_0_newXPDuration hours");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
        }

        /// <summary>
        /// Sync form for "hours"; with marshal = false the duration object's state machine gets the
        /// event immediately.
        /// </summary>
        public void BonusWin_0_newXPDuration_hours_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_0_newXPDuration hours");
                ContextMarshaller.Marshal(Game, () => _bonusWin_0_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
            }
            else
            {
                _bonusWin_0_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
            }
        }

        /// <summary>
        /// Asynchronous "minutes" trigger for the duration object.
        /// </summary>
        public void BonusWin_0_newXPDuration_minutes()
        {
            Log.Info("Sending event BonusWin_0_newXPDuration minutes");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
        }

        /// <summary>
        /// Sync form for "minutes".
        /// </summary>
        public void BonusWin_0_newXPDuration_minutes_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_0_newXPDuration minutes");
                ContextMarshaller.Marshal(Game, () => _bonusWin_0_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
            }
            else
            {
                _bonusWin_0_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
            }
        }

        /// <summary>
        /// Sends "jackpot" to _bonusWin_15_new. The payload matches the _bonusWin_0_new jackpot
        /// methods, so the field used is the only difference between them.
        /// </summary>
        public void BonusWin_15_new_jackpot()
        {
            Log.Info("Sending event BonusWin_15_new jackpot");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
        }

        /// <summary>
        /// Sync form for _bonusWin_15_new "jackpot". The direct branch reads _bonusWin_15_new at
        /// call time, and the marshalled branch reads it when Marshal runs the lambda.
        /// </summary>
        public void BonusWin_15_new_jackpot_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_15_new jackpot");
                ContextMarshaller.Marshal(Game, () => _bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
            }
            else
            {
                _bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
            }
        }

    }
}
