/*
 * Drives four state machines of this partial class by sending them named string events:
 * _column_7_states, _column_7_statestierUpStates, _column_7_statesVIPtierStates and
 * _column_8_states. Every call builds a new Pulse.Events.ParamEvent<string> whose payload is the
 * event name and passes it to that machine's SendEvent. Most event names come as a pair. The plain
 * method logs and hands the send to ContextMarshaller.MarshalAsync with Game. The _Sync method
 * logs and uses ContextMarshaller.Marshal, or, when marshal is false, sends at once on the calling
 * thread without logging. Game, Log and the machine fields are shared with the rest of the class.
 */
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Input;
using Pulse.Components;
using Pulse.Events;

namespace Solrivex.BaseViews.Popups
{
    public partial class PopupsProfileProfileViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// Sends golden_tier_4 to the column 7 machine. With the default marshal = true it logs
        /// "Sending event column_7_states golden_tier_4" and passes the send to Marshal with Game.
        /// With false it skips both the log and the marshaller and calls SendEvent directly, so the
        /// choice of thread is left entirely to the caller.
        /// </summary>
        public void column_7_states_golden_tier_4_Sync(bool marshal = true)
        {
            // The flag is tested once per call. Both branches build an identical event, so they
            // differ only in logging and in whether ContextMarshaller is involved.
            if (marshal)
            {
                // The entry is written before the lambda is handed over, so it records that a send
                // was requested, not that the machine accepted the event or changed state.
                Log.Info("Sending event column_7_states golden_tier_4");
                // Game is passed as the marshalling target. The lambda captures this, so
                // _column_7_states is read when the lambda runs, not when Marshal is called.
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _column_7_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_4"));
                });
            }
            else
            {
                // This is the direct path. A fresh ParamEvent is created on every call, so no
                // event object is shared between calls or between branches.
                _column_7_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_4"));
            }
        }
        
        /// <summary>
        /// This is the plain variant for golden_tier_5. It takes no flag, always logs, and always
        /// goes through MarshalAsync. The method is void, so the caller gets no handle for
        /// observing when the event is delivered.
        /// </summary>
        public void column_7_states_golden_tier_5()
        {
            Log.Info("Sending event column_7_states golden_tier_5");
            // MarshalAsync receives the same lambda shape that Marshal receives in the _Sync
            // methods; only the marshaller entry point differs.
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _column_7_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_5"));
            });
        }
        
        /// <summary>
        /// This method behaves like column_7_states_golden_tier_4_Sync, using the name
        /// golden_tier_5. The literal appears in the log text and in both branches, and separately
        /// in the plain method. Nothing ties these copies together, so a rename must change all of
        /// them.
        /// </summary>
        public void column_7_states_golden_tier_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_7_states golden_tier_5");
                // Here the marshalled send goes through Marshal rather than MarshalAsync, which is
                // the only difference from the marshalled path of the plain method above.
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _column_7_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_5"));
                });
            }
            else
            {
                _column_7_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_5"));
            }
        }
        
        /// <summary>
        /// The golden_tier_n methods of column 7 appear out of numeric order (4, 5, 2, 3, 0, 1, 8).
        /// The number exists only in the string payload and the method name, so methods are found
        /// by name, not by position.
        /// </summary>
        public void column_7_states_golden_tier_2()
        {
            Log.Info("Sending event column_7_states golden_tier_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _column_7_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_2"));
            });
        }
        
        /// <summary>
        /// For example, column_7_states_golden_tier_2_Sync(false) writes no log line and
        /// immediately calls SendEvent(new ParamEvent&lt;string&gt;("golden_tier_2")) on the
        /// caller's thread. With true, or with no argument, the same call goes through Marshal
        /// after logging.
        /// </summary>
        public void column_7_states_golden_tier_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_7_states golden_tier_2");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _column_7_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_2"));
                });
            }
            else
            {
                // If SendEvent throws here, the exception reaches the caller, because nothing in
                // this method catches it.
                _column_7_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_2"));
            }
        }
        
        /// <summary>
        /// This method sends golden_tier_3 through MarshalAsync. Calling it twice queues two
        /// separate events; nothing here suppresses a repeat of the same name.
        /// </summary>
        public void column_7_states_golden_tier_3()
        {
            Log.Info("Sending event column_7_states golden_tier_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _column_7_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_3"));
            });
        }
        
        /// <summary>
        /// This is the _Sync twin of the method above. The default argument means that existing
        /// callers passing no value always take the logged, marshalled branch.
        /// </summary>
        public void column_7_states_golden_tier_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_7_states golden_tier_3");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _column_7_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_3"));
                });
            }
            else
            {
                _column_7_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_3"));
            }
        }
        
        /// <summary>
        /// golden_tier_0 goes to the same _column_7_states machine as the tier_n events further
        /// down. Golden and plain tiers are told apart only by the "golden_" prefix of the string.
        /// </summary>
        public void column_7_states_golden_tier_0()
        {
            Log.Info("Sending event column_7_states golden_tier_0");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _column_7_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_0"));
            });
        }
        
        /// <summary>
        /// This is the _Sync form for golden_tier_0. The log text is identical to that of the plain
        /// method, so the log alone does not show which path was taken.
        /// </summary>
        public void column_7_states_golden_tier_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_7_states golden_tier_0");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _column_7_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_0"));
                });
            }
            else
            {
                _column_7_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_0"));
            }
        }
        
        /// <summary>
        /// This method sends golden_tier_1 asynchronously. The string built here is the one the
        /// machine receives; the method name itself plays no part at run time.
        /// </summary>
        public void column_7_states_golden_tier_1()
        {
            Log.Info("Sending event column_7_states golden_tier_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _column_7_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_1"));
            });
        }
        
        /// <summary>
        /// This is the _Sync form for golden_tier_1. Its marshalled branch and its direct branch
        /// send equal payloads, so switching the flag changes only the thread and the logging.
        /// </summary>
        public void column_7_states_golden_tier_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_7_states golden_tier_1");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _column_7_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_1"));
                });
            }
            else
            {
                _column_7_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_1"));
            }
        }
        
        /// <summary>
        /// golden_tier_8 is the highest golden index among column 7's methods. As with every name
        /// here, whether the machine reacts depends on its own definition, which this code does not
        /// check.
        /// </summary>
        public void column_7_states_golden_tier_8()
        {
            Log.Info("Sending event column_7_states golden_tier_8");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _column_7_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_8"));
            });
        }
        
        /// <summary>
        /// This is the _Sync form for golden_tier_8, with the same flag handling as the other _Sync
        /// methods.
        /// </summary>
        public void column_7_states_golden_tier_8_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_7_states golden_tier_8");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _column_7_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_8"));
                });
            }
            else
            {
                _column_7_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_8"));
            }
        }
        
        /// <summary>
        /// From here on, column 7 events drop the golden_ prefix: tier_7 down to tier_0, then
        /// tier_8, then default, all sent to _column_7_states.
        /// </summary>
        public void column_7_states_tier_7()
        {
            Log.Info("Sending event column_7_states tier_7");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _column_7_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_7"));
            });
        }
        
        /// <summary>
        /// This is the _Sync form for tier_7. The logged message is, for example, "Sending event
        /// column_7_states tier_7", which is the field name without its underscore followed by the
        /// event.
        /// </summary>
        public void column_7_states_tier_7_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_7_states tier_7");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _column_7_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_7"));
                });
            }
            else
            {
                _column_7_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_7"));
            }
        }
        
        /// <summary>
        /// This method sends tier_6 through MarshalAsync after logging.
        /// </summary>
        public void column_7_states_tier_6()
        {
            Log.Info("Sending event column_7_states tier_6");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _column_7_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_6"));
            });
        }
        
        /// <summary>
        /// This is the _Sync form for tier_6. With marshal false, no log entry is written, so these
        /// sends leave no trace in the log.
        /// </summary>
        public void column_7_states_tier_6_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_7_states tier_6");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _column_7_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_6"));
                });
            }
            else
            {
                _column_7_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_6"));
            }
        }
        
        /// <summary>
        /// This method sends tier_5 to the column 7 machine through MarshalAsync.
        /// </summary>
        public void column_7_states_tier_5()
        {
            Log.Info("Sending event column_7_states tier_5");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _column_7_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_5"));
            });
        }
        
        /// <summary>
        /// This is the _Sync form for tier_5, using the same marshal/direct split as the other
        /// _Sync methods.
        /// </summary>
        public void column_7_states_tier_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_7_states tier_5");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _column_7_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_5"));
                });
            }
            else
            {
                _column_7_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_5"));
            }
        }
        
        /// <summary>
        /// This method sends tier_4 asynchronously. It is a separate event from golden_tier_4, even
        /// though both go to the same machine.
        /// </summary>
        public void column_7_states_tier_4()
        {
            Log.Info("Sending event column_7_states tier_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _column_7_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_4"));
            });
        }
        
        /// <summary>
        /// This is the _Sync form for tier_4.
        /// </summary>
        public void column_7_states_tier_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_7_states tier_4");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _column_7_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_4"));
                });
            }
            else
            {
                _column_7_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_4"));
            }
        }
        
        /// <summary>
        /// This method sends tier_3 through MarshalAsync.
        /// </summary>
        public void column_7_states_tier_3()
        {
            Log.Info("Sending event column_7_states tier_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _column_7_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_3"));
            });
        }
        
        /// <summary>
        /// This is the _Sync form for tier_3. The flag affects only this call; no state is kept
        /// between calls.
        /// </summary>
        public void column_7_states_tier_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_7_states tier_3");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _column_7_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_3"));
                });
            }
            else
            {
                _column_7_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_3"));
            }
        }
        
        /// <summary>
        /// This method sends tier_2 through MarshalAsync.
        /// </summary>
        public void column_7_states_tier_2()
        {
            Log.Info("Sending event column_7_states tier_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _column_7_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_2"));
            });
        }
        
        /// <summary>
        /// This is the _Sync form for tier_2.
        /// </summary>
        public void column_7_states_tier_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_7_states tier_2");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _column_7_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_2"));
                });
            }
            else
            {
                _column_7_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_2"));
            }
        }
        
        /// <summary>
        /// This method sends tier_1 through MarshalAsync.
        /// </summary>
        public void column_7_states_tier_1()
        {
            Log.Info("Sending event column_7_states tier_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _column_7_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_1"));
            });
        }
        
        /// <summary>
        /// This is the _Sync form for tier_1.
        /// </summary>
        public void column_7_states_tier_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_7_states tier_1");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _column_7_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_1"));
                });
            }
            else
            {
                _column_7_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_1"));
            }
        }
        
        /// <summary>
        /// This method sends tier_0 through MarshalAsync. The index is part of the string, not a
        /// numeric argument, so values are not range-checked; each index has its own method.
        /// </summary>
        public void column_7_states_tier_0()
        {
            Log.Info("Sending event column_7_states tier_0");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _column_7_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_0"));
            });
        }
        
        /// <summary>
        /// This is the _Sync form for tier_0.
        /// </summary>
        public void column_7_states_tier_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_7_states tier_0");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _column_7_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_0"));
                });
            }
            else
            {
                _column_7_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_0"));
            }
        }
        
        /// <summary>
        /// This method sends tier_8, the highest tier index in column 7's plain methods, through
        /// MarshalAsync.
        /// </summary>
        public void column_7_states_tier_8()
        {
            Log.Info("Sending event column_7_states tier_8");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _column_7_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_8"));
            });
        }
        
        /// <summary>
        /// This is the _Sync form for tier_8.
        /// </summary>
        public void column_7_states_tier_8_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_7_states tier_8");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _column_7_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_8"));
                });
            }
            else
            {
                _column_7_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_8"));
            }
        }
        
        /// <summary>
        /// This method sends the literal event name "default" to _column_7_states. To SendEvent it
        /// is just another string, and this code does not link it to any tier number.
        /// </summary>
        public void column_7_states_default()
        {
            Log.Info("Sending event column_7_states default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _column_7_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
            });
        }
        
        /// <summary>
        /// This is the _Sync form for default. With marshal false, it can reset the machine's event
        /// input without any marshalling or logging.
        /// </summary>
        public void column_7_states_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_7_states default");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _column_7_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
                });
            }
            else
            {
                _column_7_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
            }
        }
        
        /// <summary>
        /// This method targets a second machine, _column_7_statestierUpStates, separate from
        /// _column_7_states. Sending tierUp_on here sends nothing to the tier machine, and tier
        /// events sent above send nothing here.
        /// </summary>
        public void column_7_statestierUpStates_tierUp_on()
        {
            Log.Info("Sending event column_7_statestierUpStates tierUp_on");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                // The lambda reads _column_7_statestierUpStates when it runs, so the field must be
                // set by then, not merely when this method is called.
                _column_7_statestierUpStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tierUp_on"));
            });
        }
        
        /// <summary>
        /// This is the _Sync form for tierUp_on. The log text is "Sending event
        /// column_7_statestierUpStates tierUp_on", which differs from the field name only by the
        /// missing underscore.
        /// </summary>
        public void column_7_statestierUpStates_tierUp_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_7_statestierUpStates tierUp_on");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _column_7_statestierUpStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tierUp_on"));
                });
            }
            else
            {
                _column_7_statestierUpStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tierUp_on"));
            }
        }
        
        /// <summary>
        /// This method sends tierUp_off to the same tierUp machine through MarshalAsync. The on and
        /// off methods are independent calls, and nothing here tracks which was sent last.
        /// </summary>
        public void column_7_statestierUpStates_tierUp_off()
        {
            Log.Info("Sending event column_7_statestierUpStates tierUp_off");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _column_7_statestierUpStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tierUp_off"));
            });
        }
        
        /// <summary>
        /// This is the _Sync form for tierUp_off.
        /// </summary>
        public void column_7_statestierUpStates_tierUp_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_7_statestierUpStates tierUp_off");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _column_7_statestierUpStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tierUp_off"));
                });
            }
            else
            {
                _column_7_statestierUpStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tierUp_off"));
            }
        }
        
        /// <summary>
        /// This method targets a third column 7 machine, _column_7_statesVIPtierStates. Its events
        /// are the bare strings "on" and "off", unlike the tierUp_-prefixed names sent to the
        /// tierUp machine.
        /// </summary>
        public void column_7_statesVIPtierStates_on()
        {
            Log.Info("Sending event column_7_statesVIPtierStates on");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _column_7_statesVIPtierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("on"));
            });
        }
        
        /// <summary>
        /// This is the _Sync form for "on". The direct branch sends the same two-letter payload as
        /// the marshalled branch.
        /// </summary>
        public void column_7_statesVIPtierStates_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_7_statesVIPtierStates on");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _column_7_statesVIPtierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("on"));
                });
            }
            else
            {
                _column_7_statesVIPtierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("on"));
            }
        }
        
        /// <summary>
        /// This method sends "off" to the VIP tier machine through MarshalAsync.
        /// </summary>
        public void column_7_statesVIPtierStates_off()
        {
            Log.Info("Sending event column_7_statesVIPtierStates off");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _column_7_statesVIPtierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("off"));
            });
        }
        
        /// <summary>
        /// This is the _Sync form for "off".
        /// </summary>
        public void column_7_statesVIPtierStates_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_7_statesVIPtierStates off");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _column_7_statesVIPtierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("off"));
                });
            }
            else
            {
                _column_7_statesVIPtierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("off"));
            }
        }
        
        /// <summary>
        /// Column 8 methods mirror the column 7 ones but send to _column_8_states. The same string,
        /// such as golden_tier_6, reaches a different machine depending on which method is called.
        /// </summary>
        public void column_8_states_golden_tier_6()
        {
            Log.Info("Sending event column_8_states golden_tier_6");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _column_8_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_6"));
            });
        }
        
        /// <summary>
        /// This is the _Sync form for column 8 golden_tier_6. It reads _column_8_states at send
        /// time, just as the column 7 methods read their own fields.
        /// </summary>
        public void column_8_states_golden_tier_6_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_8_states golden_tier_6");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _column_8_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_6"));
                });
            }
            else
            {
                _column_8_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_6"));
            }
        }
        
        /// <summary>
        /// This method sends golden_tier_7 to the column 8 machine through MarshalAsync.
        /// </summary>
        public void column_8_states_golden_tier_7()
        {
            Log.Info("Sending event column_8_states golden_tier_7");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _column_8_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_7"));
            });
        }
        
        /// <summary>
        /// This is the _Sync form for column 8 golden_tier_7.
        /// </summary>
        public void column_8_states_golden_tier_7_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_8_states golden_tier_7");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _column_8_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_7"));
                });
            }
            else
            {
                _column_8_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_7"));
            }
        }
        
        /// <summary>
        /// column_8_states_golden_tier_4 and column_7_states_golden_tier_4_Sync send equal
        /// ParamEvent payloads; only the receiving field differs.
        /// </summary>
        public void column_8_states_golden_tier_4()
        {
            Log.Info("Sending event column_8_states golden_tier_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _column_8_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_4"));
            });
        }
        
        /// <summary>
        /// This is the _Sync form for column 8 golden_tier_4.
        /// </summary>
        public void column_8_states_golden_tier_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_8_states golden_tier_4");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _column_8_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_4"));
                });
            }
            else
            {
                _column_8_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_4"));
            }
        }
        
        /// <summary>
        /// This method sends golden_tier_5 to the column 8 machine through MarshalAsync.
        /// </summary>
        public void column_8_states_golden_tier_5()
        {
            Log.Info("Sending event column_8_states golden_tier_5");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _column_8_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_5"));
            });
        }
        
        public void column_8_states_golden_tier_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_8_states golden_tier_5");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _column_8_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_5"));
                });
            }
            else
            {
                _column_8_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_5"));
            }
        }
        
        /// <summary>
        /// This method sends golden_tier_2 to the column 8 machine. Column 8's golden methods
        /// follow the order 6, 7, 4, 5, 2, 3, 0, 1, 8.
        /// </summary>
        public void column_8_states_golden_tier_2()
        {
            Log.Info("Sending event column_8_states golden_tier_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _column_8_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_2"));
            });
        }
        
        public void column_8_states_golden_tier_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_8_states golden_tier_2");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _column_8_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_2"));
                });
            }
            else
            {
                _column_8_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_2"));
            }
        }
        
        /// <summary>
        /// This method sends golden_tier_3 to the column 8 machine through MarshalAsync.
        /// </summary>
        public void column_8_states_golden_tier_3()
        {
            Log.Info("Sending event column_8_states golden_tier_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _column_8_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_3"));
            });
        }
        
        public void column_8_states_golden_tier_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_8_states golden_tier_3");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _column_8_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_3"));
                });
            }
            else
            {
                _column_8_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_3"));
            }
        }
        
        /// <summary>
        /// This method sends golden_tier_0 to the column 8 machine through MarshalAsync.
        /// </summary>
        public void column_8_states_golden_tier_0()
        {
            Log.Info("Sending event column_8_states golden_tier_0");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _column_8_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_0"));
            });
        }
        
        public void column_8_states_golden_tier_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_8_states golden_tier_0");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _column_8_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_0"));
                });
            }
            else
            {
                _column_8_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_0"));
            }
        }
        
        /// <summary>
        /// This method sends golden_tier_1 to the column 8 machine through MarshalAsync.
        /// </summary>
        public void column_8_states_golden_tier_1()
        {
            Log.Info("Sending event column_8_states golden_tier_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _column_8_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_1"));
            });
        }
        
        public void column_8_states_golden_tier_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_8_states golden_tier_1");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _column_8_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_1"));
                });
            }
            else
            {
                _column_8_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_1"));
            }
        }
        
        /// <summary>
        /// This method sends golden_tier_8 to the column 8 machine through MarshalAsync.
        /// </summary>
        public void column_8_states_golden_tier_8()
        {
            Log.Info("Sending event column_8_states golden_tier_8");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _column_8_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_8"));
            });
        }
        
        public void column_8_states_golden_tier_8_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_8_states golden_tier_8");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _column_8_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_8"));
                });
            }
            else
            {
                _column_8_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_8"));
            }
        }
        
        /// <summary>
        /// Column 8's plain tier events start here with tier_7, sent through MarshalAsync after
        /// logging "Sending event column_8_states tier_7".
        /// </summary>
        public void column_8_states_tier_7()
        {
            Log.Info("Sending event column_8_states tier_7");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _column_8_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_7"));
            });
        }
        
        public void column_8_states_tier_7_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_8_states tier_7");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _column_8_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_7"));
                });
            }
            else
            {
                _column_8_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_7"));
            }
        }
        
        /// <summary>
        /// This method sends tier_6 to the column 8 machine through MarshalAsync.
        /// </summary>
        public void column_8_states_tier_6()
        {
            Log.Info("Sending event column_8_states tier_6");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _column_8_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_6"));
            });
        }
        
        /// <summary>
        /// This is the _Sync form for column 8 tier_6. With marshal false, an exception from
        /// SendEvent reaches the caller directly, because nothing here catches it. What happens to
        /// one on the marshalled path depends on ContextMarshaller.
        /// </summary>
        public void column_8_states_tier_6_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event column_8_states tier_6");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _column_8_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_6"));
                });
            }
            else
            {
                _column_8_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_6"));
            }
        }
    }
}
