/*
 * Forwards named string events to the state machines of five child nodes: _fakeSector, _sectors,
 * _bonusWin_0_new, _bonusWin_0_newXPDuration and _bonusWin_15_new. Most events have two entry
 * points. The plain method logs and queues the send through ContextMarshaller.MarshalAsync against
 * Game. The _Sync method uses a marshal flag to choose between a logged ContextMarshaller.Marshal
 * call and an unlogged SendEvent on the calling thread. Every send builds a new ParamEvent<string>
 * whose payload is the event name, so the method name and its literal are the only link between a
 * caller and a state-machine event. The methods share only the node fields and Game, and need no
 * call order among themselves.
 */
namespace Solrivex.BaseViews
{
    using global::System;
    using global::MetroLog;
    using global::Pulse;
    using global::Pulse.Components;
    using global::Pulse.Events;
    using global::Pulse.Scene;
    using global::Pulse.Text;
    using global::System.Collections.Generic;

    public partial class BonusWheelFreeWheelViewBase : Node
    {
        #region Events propagation to state machines

        // fakeSector
        public void fakeSector_sector_12_Sync(bool marshal = true)
        {
            // The marshal flag defaults to true, so calling fakeSector_sector_12_Sync() with no
            // argument goes through the marshaller. Only an explicit false takes the direct branch
            // below.
            if (marshal)
            {
                // Logging happens only on this marshalled branch. The else branch sends the same
                // event silently, so the log does not show every sector_12 send.
                Log.Info("Sending event fakeSector sector_12");
                // The lambda reads _fakeSector through this when it runs, not when this method is
                // called. If the field is reassigned in between, the event reaches whatever node
                // the field holds at that moment. The ParamEvent is also built inside the lambda,
                // so each run creates its own instance.
                ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_12")));
            }
            else
            {
                // With marshal set to false, SendEvent runs here on the caller's thread before the
                // method returns. This path goes around ContextMarshaller and Game completely and
                // writes no log line.
                _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_12"));
            }
        }

        /// <summary>
        /// The non-Sync form has no flag. It always logs and always hands the send to MarshalAsync,
        /// so it has no path that calls SendEvent directly on the caller's thread.
        /// </summary>
        public void fakeSector_sector_10()
        {
            Log.Info("Sending event fakeSector sector_10");
            // This is the same Game context and the same lambda shape as the Marshal call in the
            // _Sync twin below. The two forms differ only in which ContextMarshaller method
            // receives the work, plus the _Sync form's optional direct path.
            ContextMarshaller.MarshalAsync(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_10")));
        }

        public void fakeSector_sector_10_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeSector sector_10");
                // For example, fakeSector_sector_10_Sync() logs "Sending event fakeSector
                // sector_10" and passes the send to Marshal. fakeSector_sector_10_Sync(false)
                // skips both and calls SendEvent at once with the payload "sector_10".
                ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_10")));
            }
            else
            {
                // A maintainer changing the event name must edit three literals in this method
                // (two sends and one log) plus two in the async twin above. Otherwise the log and
                // the payload drift apart.
                _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_10"));
            }
        }

        /// <summary>
        /// The payload is the literal "sector_11", matching the method-name suffix. Renaming one
        /// without the other changes the event the state machine receives while call sites still
        /// read correctly.
        /// </summary>
        public void fakeSector_sector_11()
        {
            Log.Info("Sending event fakeSector sector_11");
            // The sector events are plain strings. Nothing here turns a number into a name, so a
            // caller picks a sector only by choosing which of these methods to call.
            ContextMarshaller.MarshalAsync(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_11")));
        }

        public void fakeSector_sector_11_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeSector sector_11");
                // The log text carries both the target node and the event name. That is what
                // separates this line from the sector_10 and sector_12 sends in the output.
                ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_11")));
            }
            else
            {
                _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_11"));
            }
        }

        public void fakeSector_sector_13()
        {
            Log.Info("Sending event fakeSector sector_13");
            // Every sector method targets the same _fakeSector field, so all of these sends act on
            // one state machine and compete for its current state.
            ContextMarshaller.MarshalAsync(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_13")));
        }

        public void fakeSector_sector_13_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeSector sector_13");
                // Marshal takes the same Game argument as MarshalAsync. Both forms therefore run
                // the send against the same context, and only the dispatch call differs.
                ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_13")));
            }
            else
            {
                _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_13"));
            }
        }

        public void fakeSector_sector_14()
        {
            Log.Info("Sending event fakeSector sector_14");
            // The async form returns as soon as MarshalAsync has been called; the method produces
            // no value of its own. Any result of SendEvent is discarded inside the lambda.
            ContextMarshaller.MarshalAsync(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_14")));
        }

        public void fakeSector_sector_14_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeSector sector_14");
                ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_14")));
            }
            else
            {
                // Direct path for sector_14: no marshalling, no log. It is the only variant where
                // the event is sent before this method returns, as seen from this code.
                _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_14"));
            }
        }

        public void fakeSector_sector_15()
        {
            Log.Info("Sending event fakeSector sector_15");
            // Same pattern as the other sectors: log first, then queue. The log line is written on
            // the caller's thread even though the send itself is handed to the marshaller.
            ContextMarshaller.MarshalAsync(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_15")));
        }

        public void fakeSector_sector_15_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeSector sector_15");
                ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_15")));
            }
            else
            {
                // Each unmarshalled branch reads _fakeSector at call time on the calling thread,
                // rather than inside a deferred lambda.
                _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_15"));
            }
        }

        public void fakeSector_sector_9()
        {
            Log.Info("Sending event fakeSector sector_9");
            // The sector methods are not listed in numeric order. That has no effect, because each
            // method is independent and chooses its event only by its own literal.
            ContextMarshaller.MarshalAsync(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_9")));
        }

        public void fakeSector_sector_9_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeSector sector_9");
                // The Sync form with marshal set to true writes the same log line as the async
                // form.
                ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_9")));
            }
            else
            {
                _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_9"));
            }
        }

        public void fakeSector_sector_8()
        {
            Log.Info("Sending event fakeSector sector_8");
            // Calling both fakeSector_sector_8 and fakeSector_sector_8_Sync() sends the "sector_8"
            // event twice: once queued through MarshalAsync and once through Marshal. The two
            // calls keep no record of each other.
            ContextMarshaller.MarshalAsync(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_8")));
        }

        public void fakeSector_sector_8_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeSector sector_8");
                ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_8")));
            }
            else
            {
                // Without marshalling, repeated calls send one event per call, in the order the
                // calls are made on this thread.
                _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_8"));
            }
        }

        public void fakeSector_sector_7()
        {
            Log.Info("Sending event fakeSector sector_7");
            // The closure captures this, not the _fakeSector value, so the lambda keeps this view
            // object alive until the marshaller has run it.
            ContextMarshaller.MarshalAsync(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_7")));
        }

        public void fakeSector_sector_7_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeSector sector_7");
                ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_7")));
            }
            else
            {
                // The direct send for sector_7 takes the same form as every other unmarshalled
                // branch.
                _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_7"));
            }
        }

        public void fakeSector_sector_6()
        {
            Log.Info("Sending event fakeSector sector_6");
            // The payload is "sector_6". The method name is the only place the sector number
            // appears outside the strings.
            ContextMarshaller.MarshalAsync(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_6")));
        }

        public void fakeSector_sector_6_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeSector sector_6");
                ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_6")));
            }
            else
            {
                // The direct path for sector_6 writes no log line.
                _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_6"));
            }
        }

        public void fakeSector_sector_5()
        {
            Log.Info("Sending event fakeSector sector_5");
            // This follows the same log-then-MarshalAsync order as the other async sends.
            ContextMarshaller.MarshalAsync(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_5")));
        }

        public void fakeSector_sector_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeSector sector_5");
                ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_5")));
            }
            else
            {
                // With marshal set to false the event is sent immediately, with no log.
                _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_5"));
            }
        }

        public void fakeSector_sector_4()
        {
            Log.Info("Sending event fakeSector sector_4");
            // Sends "sector_4" asynchronously. This is the same shape as the other sector methods.
            ContextMarshaller.MarshalAsync(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_4")));
        }

        public void fakeSector_sector_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeSector sector_4");
                ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_4")));
            }
            else
            {
                // The direct path sends "sector_4" without logging.
                _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_4"));
            }
        }

        public void fakeSector_sector_3()
        {
            Log.Info("Sending event fakeSector sector_3");
            // The log line and payload both name sector_3, and they must be kept in step by hand.
            ContextMarshaller.MarshalAsync(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_3")));
        }

        public void fakeSector_sector_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeSector sector_3");
                ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_3")));
            }
            else
            {
                // Synchronous send with no marshalling for sector_3.
                _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_3"));
            }
        }

        public void fakeSector_sector_2()
        {
            Log.Info("Sending event fakeSector sector_2");
            // Async send of "sector_2" through MarshalAsync against Game.
            ContextMarshaller.MarshalAsync(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_2")));
        }

        public void fakeSector_sector_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeSector sector_2");
                ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_2")));
            }
            else
            {
                // Direct send of "sector_2" on the caller's thread.
                _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_2"));
            }
        }

        public void fakeSector_sector_1()
        {
            Log.Info("Sending event fakeSector sector_1");
            // Async send of "sector_1".
            ContextMarshaller.MarshalAsync(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_1")));
        }

        public void fakeSector_sector_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeSector sector_1");
                ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_1")));
            }
            else
            {
                // Direct send of "sector_1" with no log.
                _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_1"));
            }
        }

        public void fakeSector_sector_0()
        {
            Log.Info("Sending event fakeSector sector_0");
            // "sector_0" is the lowest-numbered sector literal sent here.
            ContextMarshaller.MarshalAsync(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_0")));
        }

        public void fakeSector_sector_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeSector sector_0");
                ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_0")));
            }
            else
            {
                // Direct send of "sector_0"; this is the last sector method before the default
                // event.
                _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_0"));
            }
        }

        /// <summary>
        /// "default" goes to the same _fakeSector machine as the sector events. It is just another
        /// string the machine must recognise, and nothing here maps it to a sector number.
        /// </summary>
        public void fakeSector_default()
        {
            Log.Info("Sending event fakeSector default");
            // The default event uses the same logging and MarshalAsync pattern as the sector
            // sends.
            ContextMarshaller.MarshalAsync(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        public void fakeSector_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeSector default");
                ContextMarshaller.Marshal(Game, () => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                // The unmarshalled default send writes no log line, the same as the sector
                // branches.
                _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }


        // sectors
        public void sectors_multiplier()
        {
            // _sectors is a separate node with its own state machine. Events sent here never reach
            // _fakeSector, because each method addresses exactly one node field.
            Log.Info("Sending event sectors multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _sectors.StateMachine.SendEvent(new ParamEvent<string>("multiplier")));
        }

        public void sectors_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sectors multiplier");
                ContextMarshaller.Marshal(Game, () => _sectors.StateMachine.SendEvent(new ParamEvent<string>("multiplier")));
            }
            else
            {
                // Direct send of "multiplier" to _sectors on the caller's thread.
                _sectors.StateMachine.SendEvent(new ParamEvent<string>("multiplier"));
            }
        }

        public void sectors_regular()
        {
            Log.Info("Sending event sectors regular");
            // "regular" and "multiplier" are the two events sent to _sectors, and each one is sent
            // whole as its own literal.
            ContextMarshaller.MarshalAsync(Game, () => _sectors.StateMachine.SendEvent(new ParamEvent<string>("regular")));
        }

        public void sectors_regular_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sectors regular");
                ContextMarshaller.Marshal(Game, () => _sectors.StateMachine.SendEvent(new ParamEvent<string>("regular")));
            }
            else
            {
                // The unmarshalled "regular" send writes no log line.
                _sectors.StateMachine.SendEvent(new ParamEvent<string>("regular"));
            }
        }


        // BonusWin_0_new
        public void BonusWin_0_new_jackpot()
        {
            Log.Info("Sending event BonusWin_0_new jackpot");
            // The ten events sent to _bonusWin_0_new are distinct whole strings. For example,
            // "xp_booster" and "xp_booster_multiplier" are separate payloads, and this code does
            // not combine or split them.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
        }

        public void BonusWin_0_new_jackpot_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_0_new jackpot");
                ContextMarshaller.Marshal(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
            }
            else
            {
                // Direct send of "jackpot" to _bonusWin_0_new.
                _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
            }
        }

        public void BonusWin_0_new_xp_booster()
        {
            Log.Info("Sending event BonusWin_0_new xp_booster");
            // Async send of "xp_booster" to _bonusWin_0_new.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
        }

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

        public void BonusWin_0_new_xp_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_0_new xp_booster_multiplier");
            // Async send of the longer "xp_booster_multiplier" literal; the log line names the
            // same event.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
        }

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

        public void BonusWin_0_new_bonus_wheel()
        {
            Log.Info("Sending event BonusWin_0_new bonus_wheel");
            // Async send of "bonus_wheel".
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
        }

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

        public void BonusWin_0_new_epic_wheel()
        {
            Log.Info("Sending event BonusWin_0_new epic_wheel");
            // Async send of "epic_wheel".
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
        }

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

        public void BonusWin_0_new_contest_booster()
        {
            Log.Info("Sending event BonusWin_0_new contest_booster");
            // Async send of "contest_booster".
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
        }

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

        public void BonusWin_0_new_xp_booster_timer()
        {
            Log.Info("Sending event BonusWin_0_new xp_booster_timer");
            // Async send of "xp_booster_timer".
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
        }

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

        public void BonusWin_0_new_contest_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_0_new contest_booster_multiplier");
            // Async send of "contest_booster_multiplier".
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
        }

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

        public void BonusWin_0_new_mega_wheel()
        {
            Log.Info("Sending event BonusWin_0_new mega_wheel");
            // Async send of "mega_wheel".
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
        }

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

        public void BonusWin_0_new_coins()
        {
            Log.Info("Sending event BonusWin_0_new coins");
            // "coins" is the last event sent to _bonusWin_0_new and follows the same
            // log-then-queue order.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
        }

        public void BonusWin_0_new_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_0_new coins");
                ContextMarshaller.Marshal(Game, () => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
            }
            else
            {
                // Direct send of "coins" with no log.
                _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
            }
        }


        // BonusWin_0_newXPDuration
        public void BonusWin_0_newXPDuration_hours()
        {
            Log.Info("Sending event BonusWin_0_newXPDuration hours");
            // _bonusWin_0_newXPDuration takes only "hours" and "minutes". It is a node separate
            // from _bonusWin_0_new, so these sends do not affect the events sent to that node.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
        }

        public void BonusWin_0_newXPDuration_hours_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_0_newXPDuration hours");
                ContextMarshaller.Marshal(Game, () => _bonusWin_0_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
            }
            else
            {
                // Direct send of "hours".
                _bonusWin_0_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
            }
        }

        public void BonusWin_0_newXPDuration_minutes()
        {
            Log.Info("Sending event BonusWin_0_newXPDuration minutes");
            // Async send of "minutes".
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
        }

        public void BonusWin_0_newXPDuration_minutes_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_0_newXPDuration minutes");
                ContextMarshaller.Marshal(Game, () => _bonusWin_0_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
            }
            else
            {
                // Direct send of "minutes" with no log.
                _bonusWin_0_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
            }
        }


        // BonusWin_15_new
        public void BonusWin_15_new_jackpot()
        {
            Log.Info("Sending event BonusWin_15_new jackpot");
            // The payload "jackpot" is the same string BonusWin_0_new_jackpot sends. Which machine
            // receives it is decided only by the field, here _bonusWin_15_new.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
        }

        public void BonusWin_15_new_jackpot_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_15_new jackpot");
                ContextMarshaller.Marshal(Game, () => _bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
            }
            else
            {
                // With marshal set to false, "jackpot" reaches _bonusWin_15_new immediately on the
                // calling thread and no log line is written.
                _bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
            }
        }

        #endregion // Events propagation to state machines
    }
}
