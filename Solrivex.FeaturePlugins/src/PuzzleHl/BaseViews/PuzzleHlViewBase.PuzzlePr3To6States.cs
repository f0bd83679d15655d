/*
 * Forwards named string events to the state machines held by several puzzle fields, each public
 * method hard-coding one target field and one event name. Names starting with puzzle_ go to the
 * _puzzlePr_N objects, while lock_1 to lock_4 go to the matching _puzzlePr_NlockNumberStates
 * objects, so the two machines of one puzzle are driven by separate calls. Most events come as a
 * pair: a plain method that logs and hands the send to Pulse.ContextMarshaller.MarshalAsync with
 * Game, and a _Sync method that logs and uses Marshal, or skips both logging and the marshaller
 * when marshal is false. No method here returns a result or reads state back, so callers cannot
 * tell from these calls whether an event was accepted.
 */
using MetroLog;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.PuzzleHl.BaseViews
{
    public partial class PuzzleHlViewBase : Node
    {
        /// <summary>
        /// Sends "puzzle_lock_open_static" to _puzzlePr_3's state machine. With the default marshal
        /// = true the send goes through ContextMarshaller.Marshal with Game as the context; passing
        /// false calls SendEvent directly and writes no log line, so that path leaves no trace in
        /// the log.
        /// </summary>
        public void puzzlePr_3_puzzle_lock_open_static_Sync(bool marshal = true)
        {
            // marshal == true is the same test as marshal alone; calling with no argument takes
            // this branch.
            if (marshal == true)
            {
                // The log entry is written before the marshalled call, so it shows the event was
                // requested, not that the state machine handled it.
                Log.Info("Sending event puzzlePr_3 puzzle_lock_open_static");
                // The lambda reads _puzzlePr_3 when it runs, not when it is built, so whatever
                // object the field holds at that moment receives the event.
                Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_3.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_static")));
            } else {
                // Direct path: the ParamEvent is built and sent right here on the caller's thread,
                // with no marshaller and no log.
                _puzzlePr_3.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_static"));
            }
        }

        /// <summary>
        /// Asynchronous variant for "puzzle_green": it logs, then passes the send to MarshalAsync
        /// instead of Marshal, and returns nothing that tells whether the event was delivered.
        /// </summary>
        public void puzzlePr_3_puzzle_green()
        {
            Log.Info("Sending event puzzlePr_3 puzzle_green");
            // Both the field access and the new ParamEvent<string> happen inside the lambda; if
            // _puzzlePr_3 is null when the marshaller invokes it, the NullReferenceException is
            // raised there, not in this method.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_3.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green")));
        }

        /// <summary>
        /// Counterpart of puzzlePr_3_puzzle_green that uses Marshal, or a direct send when marshal
        /// is false; all three routes deliver the identical "puzzle_green" string.
        /// </summary>
        public void puzzlePr_3_puzzle_green_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event puzzlePr_3 puzzle_green");
                Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_3.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green")));
            } else {
                // A misspelt event literal still compiles, since the name is only a string carried
                // by ParamEvent<string>; keep it identical to the one in the marshalled branch
                // above.
                _puzzlePr_3.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green"));
            }
        }

        /// <summary>
        /// Targets _puzzlePr_3lockNumberStates, not _puzzlePr_3; sending "lock_4" here leaves
        /// _puzzlePr_3's own machine untouched, so lock visuals and lock numbers must be sent
        /// separately.
        /// </summary>
        public void puzzlePr_3lockNumberStates_lock_4()
        {
            Log.Info("Sending event puzzlePr_3lockNumberStates lock_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_3lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_4")));
        }

        /// <summary>
        /// Example: puzzlePr_3lockNumberStates_lock_4_Sync() logs "Sending event
        /// puzzlePr_3lockNumberStates lock_4" and marshals the send;
        /// puzzlePr_3lockNumberStates_lock_4_Sync(false) sends "lock_4" at once and logs nothing.
        /// </summary>
        public void puzzlePr_3lockNumberStates_lock_4_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event puzzlePr_3lockNumberStates lock_4");
                Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_3lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_4")));
            } else {
                _puzzlePr_3lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_4"));
            }
        }

        /// <summary>
        /// Same shape as the lock_4 method above, differing only in the event string "lock_2"; the
        /// methods in this file are not ordered by lock number.
        /// </summary>
        public void puzzlePr_3lockNumberStates_lock_2()
        {
            Log.Info("Sending event puzzlePr_3lockNumberStates lock_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_3lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_2")));
        }

        /// <summary>
        /// Choose marshal = false only from code that may call
        /// _puzzlePr_3lockNumberStates.StateMachine directly, because that branch performs the call
        /// itself with no context switch.
        /// </summary>
        public void puzzlePr_3lockNumberStates_lock_2_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event puzzlePr_3lockNumberStates lock_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_3lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_2")));
            } else {
                _puzzlePr_3lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_2"));
            }
        }

        /// <summary>
        /// Queues "lock_3" for _puzzlePr_3lockNumberStates through MarshalAsync; the log message
        /// repeats the field-style name and event so each call can be matched in the log.
        /// </summary>
        public void puzzlePr_3lockNumberStates_lock_3()
        {
            Log.Info("Sending event puzzlePr_3lockNumberStates lock_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_3lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_3")));
        }

        /// <summary>
        /// Blocking-style sibling of puzzlePr_3lockNumberStates_lock_3, selected by the marshal
        /// flag as in the other _Sync methods.
        /// </summary>
        public void puzzlePr_3lockNumberStates_lock_3_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event puzzlePr_3lockNumberStates lock_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_3lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_3")));
            } else {
                _puzzlePr_3lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_3"));
            }
        }

        /// <summary>
        /// Sends "lock_1", the last of the four lock-number events for _puzzlePr_3lockNumberStates;
        /// each number has its own method, so there is no numeric parameter to range-check.
        /// </summary>
        public void puzzlePr_3lockNumberStates_lock_1()
        {
            Log.Info("Sending event puzzlePr_3lockNumberStates lock_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_3lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_1")));
        }

        /// <summary>
        /// Because the event is fixed per method, adding a fifth lock number means adding new
        /// methods rather than passing a value here.
        /// </summary>
        public void puzzlePr_3lockNumberStates_lock_1_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event puzzlePr_3lockNumberStates lock_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_3lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_1")));
            } else {
                _puzzlePr_3lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_1"));
            }
        }

        /// <summary>
        /// Starts the _puzzlePr_4 group, which mirrors the _puzzlePr_3 methods but sends to a
        /// different field and adds "puzzle_lock", "puzzle_lock_open_anim", "puzzle_green_anim" and
        /// "puzzle_lock_anim".
        /// </summary>
        public void puzzlePr_4_puzzle_lock()
        {
            Log.Info("Sending event puzzlePr_4 puzzle_lock");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_4.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock")));
        }

        /// <summary>
        /// Example: puzzlePr_4_puzzle_lock_Sync() with no argument takes the marshal branch, logs
        /// "Sending event puzzlePr_4 puzzle_lock" and hands the send to Marshal with Game.
        /// </summary>
        public void puzzlePr_4_puzzle_lock_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event puzzlePr_4 puzzle_lock");
                Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_4.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock")));
            } else {
                // Unlogged direct send of "puzzle_lock"; if _puzzlePr_4 is null the exception
                // reaches the caller of this method straight away.
                _puzzlePr_4.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock"));
            }
        }

        /// <summary>
        /// Asks _puzzlePr_4's state machine for "puzzle_lock_open_anim" through MarshalAsync; this
        /// method does not wait for or observe whatever the event starts.
        /// </summary>
        public void puzzlePr_4_puzzle_lock_open_anim()
        {
            Log.Info("Sending event puzzlePr_4 puzzle_lock_open_anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_4.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_anim")));
        }

        /// <summary>
        /// Marshalled or direct send of "puzzle_lock_open_anim", matching the asynchronous method
        /// above in both log text and event name.
        /// </summary>
        public void puzzlePr_4_puzzle_lock_open_anim_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event puzzlePr_4 puzzle_lock_open_anim");
                Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_4.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_anim")));
            } else {
                _puzzlePr_4.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_anim"));
            }
        }

        /// <summary>
        /// Queues "puzzle_green_anim" for _puzzlePr_4; "puzzle_green" without _anim is a different
        /// string and is sent by its own method further down.
        /// </summary>
        public void puzzlePr_4_puzzle_green_anim()
        {
            Log.Info("Sending event puzzlePr_4 puzzle_green_anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_4.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green_anim")));
        }

        /// <summary>
        /// The two branches differ only in how SendEvent is invoked; the ParamEvent payload is the
        /// same literal in both.
        /// </summary>
        public void puzzlePr_4_puzzle_green_anim_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event puzzlePr_4 puzzle_green_anim");
                Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_4.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green_anim")));
            } else {
                _puzzlePr_4.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green_anim"));
            }
        }

        /// <summary>
        /// Sends "puzzle_lock_anim" to _puzzlePr_4 asynchronously; distinct from "puzzle_lock",
        /// which has its own pair of methods above.
        /// </summary>
        public void puzzlePr_4_puzzle_lock_anim()
        {
            Log.Info("Sending event puzzlePr_4 puzzle_lock_anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_4.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_anim")));
        }

        /// <summary>
        /// Sync form of puzzlePr_4_puzzle_lock_anim; the marshal flag defaults to true, so existing
        /// callers that omit it keep going through Marshal.
        /// </summary>
        public void puzzlePr_4_puzzle_lock_anim_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event puzzlePr_4 puzzle_lock_anim");
                Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_4.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_anim")));
            } else {
                _puzzlePr_4.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_anim"));
            }
        }

        /// <summary>
        /// Queues "puzzle_lock_open_static" for _puzzlePr_4, the same event name that
        /// puzzlePr_3_puzzle_lock_open_static_Sync sends to _puzzlePr_3.
        /// </summary>
        public void puzzlePr_4_puzzle_lock_open_static()
        {
            Log.Info("Sending event puzzlePr_4 puzzle_lock_open_static");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_4.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_static")));
        }

        /// <summary>
        /// Calls to this and to the asynchronous version can be mixed; this file keeps no shared
        /// flag or queue of its own between them.
        /// </summary>
        public void puzzlePr_4_puzzle_lock_open_static_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event puzzlePr_4 puzzle_lock_open_static");
                Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_4.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_static")));
            } else {
                _puzzlePr_4.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_static"));
            }
        }

        /// <summary>
        /// Queues "puzzle_green" for _puzzlePr_4; calling it twice builds and sends two separate
        /// ParamEvent instances, and this code does nothing to filter the duplicate.
        /// </summary>
        public void puzzlePr_4_puzzle_green()
        {
            Log.Info("Sending event puzzlePr_4 puzzle_green");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_4.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green")));
        }

        /// <summary>
        /// Marshalled or direct send of "puzzle_green" to _puzzlePr_4.
        /// </summary>
        public void puzzlePr_4_puzzle_green_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event puzzlePr_4 puzzle_green");
                Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_4.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green")));
            } else {
                _puzzlePr_4.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green"));
            }
        }

        /// <summary>
        /// Lock-number events for _puzzlePr_4 follow the same lock_4, lock_2, lock_3, lock_1
        /// sequence as the _puzzlePr_3 block, each sent to _puzzlePr_4lockNumberStates.
        /// </summary>
        public void puzzlePr_4lockNumberStates_lock_4()
        {
            Log.Info("Sending event puzzlePr_4lockNumberStates lock_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_4lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_4")));
        }

        /// <summary>
        /// With marshal false, "lock_4" reaches _puzzlePr_4lockNumberStates synchronously on the
        /// calling thread and no log line is written.
        /// </summary>
        public void puzzlePr_4lockNumberStates_lock_4_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event puzzlePr_4lockNumberStates lock_4");
                Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_4lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_4")));
            } else {
                _puzzlePr_4lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_4"));
            }
        }

        /// <summary>
        /// Queues "lock_2" for _puzzlePr_4lockNumberStates through MarshalAsync.
        /// </summary>
        public void puzzlePr_4lockNumberStates_lock_2()
        {
            Log.Info("Sending event puzzlePr_4lockNumberStates lock_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_4lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_2")));
        }

        /// <summary>
        /// Sync form for "lock_2"; the log text is the same as in the asynchronous method, so the
        /// log alone does not show which of the two was used.
        /// </summary>
        public void puzzlePr_4lockNumberStates_lock_2_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event puzzlePr_4lockNumberStates lock_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_4lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_2")));
            } else {
                _puzzlePr_4lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_2"));
            }
        }

        /// <summary>
        /// Queues "lock_3" for _puzzlePr_4lockNumberStates.
        /// </summary>
        public void puzzlePr_4lockNumberStates_lock_3()
        {
            Log.Info("Sending event puzzlePr_4lockNumberStates lock_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_4lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_3")));
        }

        /// <summary>
        /// Sync form for "lock_3"; only the marshal flag decides between Marshal and a direct call.
        /// </summary>
        public void puzzlePr_4lockNumberStates_lock_3_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event puzzlePr_4lockNumberStates lock_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_4lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_3")));
            } else {
                _puzzlePr_4lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_3"));
            }
        }

        /// <summary>
        /// Queues "lock_1" for _puzzlePr_4lockNumberStates.
        /// </summary>
        public void puzzlePr_4lockNumberStates_lock_1()
        {
            Log.Info("Sending event puzzlePr_4lockNumberStates lock_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_4lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_1")));
        }

        /// <summary>
        /// Sync form for "lock_1", closing the _puzzlePr_4 block.
        /// </summary>
        public void puzzlePr_4lockNumberStates_lock_1_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event puzzlePr_4lockNumberStates lock_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_4lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_1")));
            } else {
                _puzzlePr_4lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_1"));
            }
        }

        /// <summary>
        /// Begins the _puzzlePr_5 block, which repeats the _puzzlePr_4 event set and differs only
        /// in the target fields and the log prefix.
        /// </summary>
        public void puzzlePr_5_puzzle_lock()
        {
            Log.Info("Sending event puzzlePr_5 puzzle_lock");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_5.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock")));
        }

        /// <summary>
        /// Example: puzzlePr_5_puzzle_lock_Sync(false) skips Log.Info and the marshaller and calls
        /// _puzzlePr_5.StateMachine.SendEvent with "puzzle_lock" directly.
        /// </summary>
        public void puzzlePr_5_puzzle_lock_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event puzzlePr_5 puzzle_lock");
                Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_5.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock")));
            } else {
                _puzzlePr_5.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock"));
            }
        }

        /// <summary>
        /// Queues "puzzle_lock_open_anim" for _puzzlePr_5.
        /// </summary>
        public void puzzlePr_5_puzzle_lock_open_anim()
        {
            Log.Info("Sending event puzzlePr_5 puzzle_lock_open_anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_5.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_anim")));
        }

        /// <summary>
        /// Sync form of the open animation event; the log line is written only on the marshalled
        /// branch.
        /// </summary>
        public void puzzlePr_5_puzzle_lock_open_anim_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event puzzlePr_5 puzzle_lock_open_anim");
                Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_5.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_anim")));
            } else {
                _puzzlePr_5.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_anim"));
            }
        }

        /// <summary>
        /// Queues "puzzle_green_anim" for _puzzlePr_5.
        /// </summary>
        public void puzzlePr_5_puzzle_green_anim()
        {
            Log.Info("Sending event puzzlePr_5 puzzle_green_anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_5.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green_anim")));
        }

        /// <summary>
        /// Sync form of "puzzle_green_anim" for _puzzlePr_5.
        /// </summary>
        public void puzzlePr_5_puzzle_green_anim_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event puzzlePr_5 puzzle_green_anim");
                Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_5.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green_anim")));
            } else {
                _puzzlePr_5.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green_anim"));
            }
        }

        /// <summary>
        /// Queues "puzzle_lock_anim" for _puzzlePr_5.
        /// </summary>
        public void puzzlePr_5_puzzle_lock_anim()
        {
            Log.Info("Sending event puzzlePr_5 puzzle_lock_anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_5.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_anim")));
        }

        /// <summary>
        /// Sync form of "puzzle_lock_anim"; when copying this pattern for a new event, change the
        /// log text, the target field and both event literals together.
        /// </summary>
        public void puzzlePr_5_puzzle_lock_anim_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event puzzlePr_5 puzzle_lock_anim");
                Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_5.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_anim")));
            } else {
                _puzzlePr_5.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_anim"));
            }
        }

        /// <summary>
        /// Queues "puzzle_lock_open_static" for _puzzlePr_5.
        /// </summary>
        public void puzzlePr_5_puzzle_lock_open_static()
        {
            Log.Info("Sending event puzzlePr_5 puzzle_lock_open_static");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_5.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_static")));
        }

        /// <summary>
        /// Sync form of "puzzle_lock_open_static" for _puzzlePr_5.
        /// </summary>
        public void puzzlePr_5_puzzle_lock_open_static_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event puzzlePr_5 puzzle_lock_open_static");
                Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_5.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_static")));
            } else {
                _puzzlePr_5.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_static"));
            }
        }

        /// <summary>
        /// Queues "puzzle_green" for _puzzlePr_5.
        /// </summary>
        public void puzzlePr_5_puzzle_green()
        {
            Log.Info("Sending event puzzlePr_5 puzzle_green");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_5.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green")));
        }

        /// <summary>
        /// Sync form of "puzzle_green" for _puzzlePr_5.
        /// </summary>
        public void puzzlePr_5_puzzle_green_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event puzzlePr_5 puzzle_green");
                Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_5.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green")));
            } else {
                _puzzlePr_5.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green"));
            }
        }

        /// <summary>
        /// Lock-number events for _puzzlePr_5 go to _puzzlePr_5lockNumberStates, separately from
        /// the puzzle_ events above.
        /// </summary>
        public void puzzlePr_5lockNumberStates_lock_4()
        {
            Log.Info("Sending event puzzlePr_5lockNumberStates lock_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_5lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_4")));
        }

        /// <summary>
        /// Sync form of "lock_4" for _puzzlePr_5lockNumberStates.
        /// </summary>
        public void puzzlePr_5lockNumberStates_lock_4_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event puzzlePr_5lockNumberStates lock_4");
                Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_5lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_4")));
            } else {
                _puzzlePr_5lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_4"));
            }
        }

        /// <summary>
        /// Queues "lock_2" for _puzzlePr_5lockNumberStates.
        /// </summary>
        public void puzzlePr_5lockNumberStates_lock_2()
        {
            Log.Info("Sending event puzzlePr_5lockNumberStates lock_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_5lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_2")));
        }

        /// <summary>
        /// Sync form of "lock_2" for _puzzlePr_5lockNumberStates.
        /// </summary>
        public void puzzlePr_5lockNumberStates_lock_2_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event puzzlePr_5lockNumberStates lock_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_5lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_2")));
            } else {
                _puzzlePr_5lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_2"));
            }
        }

        /// <summary>
        /// Queues "lock_3" for _puzzlePr_5lockNumberStates.
        /// </summary>
        public void puzzlePr_5lockNumberStates_lock_3()
        {
            Log.Info("Sending event puzzlePr_5lockNumberStates lock_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_5lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_3")));
        }

        /// <summary>
        /// Sync form of "lock_3" for _puzzlePr_5lockNumberStates.
        /// </summary>
        public void puzzlePr_5lockNumberStates_lock_3_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event puzzlePr_5lockNumberStates lock_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_5lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_3")));
            } else {
                _puzzlePr_5lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_3"));
            }
        }

        /// <summary>
        /// Queues "lock_1" for _puzzlePr_5lockNumberStates.
        /// </summary>
        public void puzzlePr_5lockNumberStates_lock_1()
        {
            Log.Info("Sending event puzzlePr_5lockNumberStates lock_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_5lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_1")));
        }

        /// <summary>
        /// Sync form of "lock_1", closing the _puzzlePr_5 block.
        /// </summary>
        public void puzzlePr_5lockNumberStates_lock_1_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event puzzlePr_5lockNumberStates lock_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_5lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_1")));
            } else {
                _puzzlePr_5lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_1"));
            }
        }

        /// <summary>
        /// The _puzzlePr_6 methods below send only "puzzle_lock", "puzzle_lock_open_anim",
        /// "puzzle_green_anim" and "puzzle_lock_anim", each to _puzzlePr_6's state machine.
        /// </summary>
        public void puzzlePr_6_puzzle_lock()
        {
            Log.Info("Sending event puzzlePr_6 puzzle_lock");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_6.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock")));
        }

        /// <summary>
        /// Sync form of "puzzle_lock" for _puzzlePr_6.
        /// </summary>
        public void puzzlePr_6_puzzle_lock_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event puzzlePr_6 puzzle_lock");
                Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_6.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock")));
            } else {
                _puzzlePr_6.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock"));
            }
        }

        /// <summary>
        /// Queues "puzzle_lock_open_anim" for _puzzlePr_6.
        /// </summary>
        public void puzzlePr_6_puzzle_lock_open_anim()
        {
            Log.Info("Sending event puzzlePr_6 puzzle_lock_open_anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_6.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_anim")));
        }

        /// <summary>
        /// Sync form of "puzzle_lock_open_anim" for _puzzlePr_6.
        /// </summary>
        public void puzzlePr_6_puzzle_lock_open_anim_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event puzzlePr_6 puzzle_lock_open_anim");
                Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_6.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_anim")));
            } else {
                _puzzlePr_6.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_anim"));
            }
        }

        /// <summary>
        /// Queues "puzzle_green_anim" for _puzzlePr_6.
        /// </summary>
        public void puzzlePr_6_puzzle_green_anim()
        {
            Log.Info("Sending event puzzlePr_6 puzzle_green_anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_6.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green_anim")));
        }

        /// <summary>
        /// Sync form of "puzzle_green_anim" for _puzzlePr_6.
        /// </summary>
        public void puzzlePr_6_puzzle_green_anim_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event puzzlePr_6 puzzle_green_anim");
                Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_6.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green_anim")));
            } else {
                _puzzlePr_6.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green_anim"));
            }
        }

        /// <summary>
        /// Queues "puzzle_lock_anim" for _puzzlePr_6; like every asynchronous method here, it
        /// returns as soon as MarshalAsync accepts the lambda.
        /// </summary>
        public void puzzlePr_6_puzzle_lock_anim()
        {
            Log.Info("Sending event puzzlePr_6 puzzle_lock_anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_6.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_anim")));
        }

        /// <summary>
        /// Sync form of "puzzle_lock_anim" for _puzzlePr_6.
        /// </summary>
        public void puzzlePr_6_puzzle_lock_anim_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event puzzlePr_6 puzzle_lock_anim");
                Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_6.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_anim")));
            } else {
                _puzzlePr_6.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_anim"));
            }
        }

    }
}
