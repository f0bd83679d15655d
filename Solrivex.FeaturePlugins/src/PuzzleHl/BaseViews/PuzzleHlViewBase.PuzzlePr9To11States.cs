/*
 * Forwards named string events into several state machines held in fields of this partial view
 * class, with each public method wrapping one fixed event name for one target. Two call shapes
 * recur. A parameterless method logs and hands the send to Pulse.ContextMarshaller.MarshalAsync. A
 * _Sync method takes a marshal flag: true logs and goes through ContextMarshaller.Marshal, false
 * calls SendEvent directly on the caller's thread with no log. The targets are the puzzlePr_9
 * through puzzlePr_12 machines and the lockNumberStates machines paired with 9, 10 and 11. No
 * state is kept here; each call builds a fresh ParamEvent<string>, and the machines decide which
 * transition follows.
 */
using MetroLog;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common;


namespace Solrivex.FeaturePlugins.PuzzleHl.BaseViews
{
	public partial class PuzzleHlViewBase : Node
    {
        /// <summary>
        /// Sends "puzzle_lock_anim" to the puzzlePr_9 machine. With marshal left at its default of
        /// true, the send goes through Marshal against Game. Passing false skips both the
        /// marshaller and the log line, so the event is sent from whatever thread called this
        /// method.
        /// </summary>
        public void puzzlePr_9_puzzle_lock_anim_Sync(bool marshal = true)
		{
			// The flag decides both the route and whether anything is logged; for example,
			// puzzlePr_9_puzzle_lock_anim_Sync(false) writes no log entry at all.
			if (marshal)
			{
				// The log line is written before marshalling, on the calling thread, so it records
				// the request rather than confirming that the state machine handled the event.
				Log.Info("Sending event puzzlePr_9 puzzle_lock_anim");
				// _puzzlePr_9 is read inside the lambda, so the send uses the field's value when
				// the delegate runs, not its value when this method was entered; a null field
				// fails at that point.
				Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_9.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_anim")));
			}
			else
			{
				// Direct path: the event reaches the machine synchronously on the current thread,
				// with no marshalling and no logging.
				_puzzlePr_9.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_anim"));
			}
		}

        /// <summary>
        /// Counterpart of the _Sync method below that is always marshalled; it has no flag for
        /// bypassing the marshaller, and it always logs.
        /// </summary>
        public void puzzlePr_9_puzzle_lock_open_static()
		{
			Log.Info("Sending event puzzlePr_9 puzzle_lock_open_static");
			// Whatever MarshalAsync returns is not kept or awaited here, so the caller gets no
			// handle on the send's completion or failure.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_9.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_static")));
		}

        /// <summary>
        /// Same flag contract as puzzlePr_9_puzzle_lock_anim_Sync: true logs and sends through
        /// Marshal, while false sends directly and logs nothing.
        /// </summary>
        public void puzzlePr_9_puzzle_lock_open_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event puzzlePr_9 puzzle_lock_open_static");
				Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_9.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_static")));
			}
			else
			{
				// Unmarshalled send of "puzzle_lock_open_static". Nothing here checks the string,
				// so it must match the event name the puzzlePr_9 machine reacts to.
				_puzzlePr_9.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_static"));
			}
		}

        /// <summary>
        /// Logs, then queues "puzzle_green" for puzzlePr_9 through MarshalAsync; the method returns
        /// nothing, whether or not the machine acts on the event.
        /// </summary>
        public void puzzlePr_9_puzzle_green()
		{
			Log.Info("Sending event puzzlePr_9 puzzle_green");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_9.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green")));
		}

        /// <summary>
        /// Uses Marshal rather than MarshalAsync when marshal is true, and sends in place when it
        /// is false.
        /// </summary>
        public void puzzlePr_9_puzzle_green_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event puzzlePr_9 puzzle_green");
				Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_9.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green")));
			}
			else
			{
				_puzzlePr_9.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green"));
			}
		}

        /// <summary>
        /// Targets a separate machine, _puzzlePr_9lockNumberStates, not _puzzlePr_9. Lock-number
        /// events and the puzzle_* events above therefore go to different state machines, and this
        /// class does not order them relative to each other.
        /// </summary>
        public void puzzlePr_9lockNumberStates_lock_4()
		{
			Log.Info("Sending event puzzlePr_9lockNumberStates lock_4");
			// Event names in this group run from lock_1 to lock_4. The methods are declared in the
			// order 4, 2, 3, 1, and that order has no effect on which event is sent.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_9lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_4")));
		}

        /// <summary>
        /// marshal defaults to true, so a bare call logs and marshals; the else branch is the only
        /// unlogged path in this pair.
        /// </summary>
        public void puzzlePr_9lockNumberStates_lock_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event puzzlePr_9lockNumberStates lock_4");
				Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_9lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_4")));
			}
			else
			{
				// Direct send of "lock_4" to the lock-number machine on the calling thread.
				_puzzlePr_9lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_4"));
			}
		}

        /// <summary>
        /// Same shape as the lock_4 wrapper, with the event name "lock_2". Renaming an event means
        /// editing both the log text and the ParamEvent argument, because they are separate
        /// literals.
        /// </summary>
        public void puzzlePr_9lockNumberStates_lock_2()
		{
			Log.Info("Sending event puzzlePr_9lockNumberStates lock_2");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_9lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_2")));
		}

        public void puzzlePr_9lockNumberStates_lock_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event puzzlePr_9lockNumberStates lock_2");
				Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_9lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_2")));
			}
			else
			{
				_puzzlePr_9lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_2"));
			}
		}

        /// <summary>
        /// Sends "lock_3" through MarshalAsync. The log message names both the target and the
        /// event, so entries for the 9, 10 and 11 lock-number machines can be told apart.
        /// </summary>
        public void puzzlePr_9lockNumberStates_lock_3()
		{
			Log.Info("Sending event puzzlePr_9lockNumberStates lock_3");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_9lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_3")));
		}

        public void puzzlePr_9lockNumberStates_lock_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event puzzlePr_9lockNumberStates lock_3");
				Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_9lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_3")));
			}
			else
			{
				_puzzlePr_9lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_3"));
			}
		}

        /// <summary>
        /// The "lock_1" wrapper for puzzlePr_9lockNumberStates. Like the others, it builds a new
        /// ParamEvent&lt;string&gt; on every call, so repeated calls send repeated events rather
        /// than reusing one instance.
        /// </summary>
        public void puzzlePr_9lockNumberStates_lock_1()
		{
			Log.Info("Sending event puzzlePr_9lockNumberStates lock_1");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_9lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_1")));
		}

        public void puzzlePr_9lockNumberStates_lock_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event puzzlePr_9lockNumberStates lock_1");
				Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_9lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_1")));
			}
			else
			{
				_puzzlePr_9lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_1"));
			}
		}

        /// <summary>
        /// First of the puzzlePr_10 wrappers. This target is sent puzzle_lock,
        /// puzzle_lock_open_anim, puzzle_green_anim, puzzle_lock_anim, puzzle_lock_open_static and
        /// puzzle_green, each through an async method and a _Sync method.
        /// </summary>
        public void puzzlePr_10_puzzle_lock()
		{
			Log.Info("Sending event puzzlePr_10 puzzle_lock");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_10.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock")));
		}

        /// <summary>
        /// With marshal true, the log and the Marshal call both run. With false, only SendEvent
        /// runs, so a null _puzzlePr_10 throws straight into this caller.
        /// </summary>
        public void puzzlePr_10_puzzle_lock_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event puzzlePr_10 puzzle_lock");
				Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_10.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock")));
			}
			else
			{
				_puzzlePr_10.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock"));
			}
		}

        /// <summary>
        /// Async send of "puzzle_lock_open_anim"; the marshaller, not this class, decides how it is
        /// ordered against _Sync sends to the same machine.
        /// </summary>
        public void puzzlePr_10_puzzle_lock_open_anim()
		{
			Log.Info("Sending event puzzlePr_10 puzzle_lock_open_anim");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_10.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_anim")));
		}

        public void puzzlePr_10_puzzle_lock_open_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event puzzlePr_10 puzzle_lock_open_anim");
				Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_10.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_anim")));
			}
			else
			{
				_puzzlePr_10.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_anim"));
			}
		}

        /// <summary>
        /// "puzzle_green_anim" and "puzzle_green" are distinct event names sent by distinct
        /// methods; the machine, not this wrapper, decides how they differ.
        /// </summary>
        public void puzzlePr_10_puzzle_green_anim()
		{
			Log.Info("Sending event puzzlePr_10 puzzle_green_anim");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_10.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green_anim")));
		}

        public void puzzlePr_10_puzzle_green_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event puzzlePr_10 puzzle_green_anim");
				Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_10.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green_anim")));
			}
			else
			{
				_puzzlePr_10.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green_anim"));
			}
		}

        /// <summary>
        /// Sends "puzzle_lock_anim" to puzzlePr_10 through MarshalAsync. It uses the same event
        /// name as the puzzlePr_9 _Sync method at the top, but against a different field.
        /// </summary>
        public void puzzlePr_10_puzzle_lock_anim()
		{
			Log.Info("Sending event puzzlePr_10 puzzle_lock_anim");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_10.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_anim")));
		}

        public void puzzlePr_10_puzzle_lock_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event puzzlePr_10 puzzle_lock_anim");
				Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_10.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_anim")));
			}
			else
			{
				_puzzlePr_10.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_anim"));
			}
		}

        /// <summary>
        /// The "puzzle_lock_open_static" wrapper for puzzlePr_10; like the other parameterless
        /// methods here, it always logs before marshalling.
        /// </summary>
        public void puzzlePr_10_puzzle_lock_open_static()
		{
			Log.Info("Sending event puzzlePr_10 puzzle_lock_open_static");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_10.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_static")));
		}

        /// <summary>
        /// With marshal false, the send happens inline on the caller's thread.
        /// </summary>
        public void puzzlePr_10_puzzle_lock_open_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event puzzlePr_10 puzzle_lock_open_static");
				Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_10.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_static")));
			}
			else
			{
				_puzzlePr_10.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_static"));
			}
		}

        /// <summary>
        /// Async "puzzle_green" for puzzlePr_10, logged first.
        /// </summary>
        public void puzzlePr_10_puzzle_green()
		{
			Log.Info("Sending event puzzlePr_10 puzzle_green");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_10.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green")));
		}

        public void puzzlePr_10_puzzle_green_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event puzzlePr_10 puzzle_green");
				Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_10.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green")));
			}
			else
			{
				_puzzlePr_10.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green"));
			}
		}

        /// <summary>
        /// Lock-number events for puzzlePr_10 go to _puzzlePr_10lockNumberStates, a different
        /// machine from _puzzlePr_10.
        /// </summary>
        public void puzzlePr_10lockNumberStates_lock_4()
		{
			Log.Info("Sending event puzzlePr_10lockNumberStates lock_4");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_10lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_4")));
		}

        /// <summary>
        /// Same true/false split as the other _Sync wrappers: logged and marshalled, or direct and
        /// silent.
        /// </summary>
        public void puzzlePr_10lockNumberStates_lock_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event puzzlePr_10lockNumberStates lock_4");
				Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_10lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_4")));
			}
			else
			{
				_puzzlePr_10lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_4"));
			}
		}

        /// <summary>
        /// The "lock_2" wrapper; the string passed to ParamEvent is the only thing that sets it
        /// apart from its siblings.
        /// </summary>
        public void puzzlePr_10lockNumberStates_lock_2()
		{
			Log.Info("Sending event puzzlePr_10lockNumberStates lock_2");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_10lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_2")));
		}

        public void puzzlePr_10lockNumberStates_lock_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event puzzlePr_10lockNumberStates lock_2");
				Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_10lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_2")));
			}
			else
			{
				_puzzlePr_10lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_2"));
			}
		}

        /// <summary>
        /// Sends "lock_3" to the puzzlePr_10 lock-number machine through MarshalAsync.
        /// </summary>
        public void puzzlePr_10lockNumberStates_lock_3()
		{
			Log.Info("Sending event puzzlePr_10lockNumberStates lock_3");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_10lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_3")));
		}

        public void puzzlePr_10lockNumberStates_lock_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event puzzlePr_10lockNumberStates lock_3");
				Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_10lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_3")));
			}
			else
			{
				_puzzlePr_10lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_3"));
			}
		}

        /// <summary>
        /// The "lock_1" wrapper for puzzlePr_10lockNumberStates.
        /// </summary>
        public void puzzlePr_10lockNumberStates_lock_1()
		{
			Log.Info("Sending event puzzlePr_10lockNumberStates lock_1");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_10lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_1")));
		}

        public void puzzlePr_10lockNumberStates_lock_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event puzzlePr_10lockNumberStates lock_1");
				Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_10lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_1")));
			}
			else
			{
				_puzzlePr_10lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_1"));
			}
		}

        /// <summary>
        /// The puzzlePr_11 wrappers start here and repeat the puzzlePr_10 set, event for event,
        /// against _puzzlePr_11.
        /// </summary>
        public void puzzlePr_11_puzzle_lock()
		{
			Log.Info("Sending event puzzlePr_11 puzzle_lock");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_11.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock")));
		}

        public void puzzlePr_11_puzzle_lock_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event puzzlePr_11 puzzle_lock");
				Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_11.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock")));
			}
			else
			{
				_puzzlePr_11.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock"));
			}
		}

        /// <summary>
        /// Async "puzzle_lock_open_anim" for puzzlePr_11.
        /// </summary>
        public void puzzlePr_11_puzzle_lock_open_anim()
		{
			Log.Info("Sending event puzzlePr_11 puzzle_lock_open_anim");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_11.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_anim")));
		}

        public void puzzlePr_11_puzzle_lock_open_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event puzzlePr_11 puzzle_lock_open_anim");
				Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_11.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_anim")));
			}
			else
			{
				_puzzlePr_11.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_anim"));
			}
		}

        /// <summary>
        /// Async "puzzle_green_anim" for puzzlePr_11; it is separate from puzzle_green further
        /// down.
        /// </summary>
        public void puzzlePr_11_puzzle_green_anim()
		{
			Log.Info("Sending event puzzlePr_11 puzzle_green_anim");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_11.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green_anim")));
		}

        public void puzzlePr_11_puzzle_green_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event puzzlePr_11 puzzle_green_anim");
				Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_11.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green_anim")));
			}
			else
			{
				_puzzlePr_11.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green_anim"));
			}
		}

        /// <summary>
        /// Async "puzzle_lock_anim" for puzzlePr_11.
        /// </summary>
        public void puzzlePr_11_puzzle_lock_anim()
		{
			Log.Info("Sending event puzzlePr_11 puzzle_lock_anim");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_11.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_anim")));
		}

        public void puzzlePr_11_puzzle_lock_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event puzzlePr_11 puzzle_lock_anim");
				Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_11.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_anim")));
			}
			else
			{
				_puzzlePr_11.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_anim"));
			}
		}

        /// <summary>
        /// Async "puzzle_lock_open_static" for puzzlePr_11.
        /// </summary>
        public void puzzlePr_11_puzzle_lock_open_static()
		{
			Log.Info("Sending event puzzlePr_11 puzzle_lock_open_static");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_11.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_static")));
		}

        public void puzzlePr_11_puzzle_lock_open_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event puzzlePr_11 puzzle_lock_open_static");
				Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_11.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_static")));
			}
			else
			{
				_puzzlePr_11.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_static"));
			}
		}

        /// <summary>
        /// Async "puzzle_green" for puzzlePr_11.
        /// </summary>
        public void puzzlePr_11_puzzle_green()
		{
			Log.Info("Sending event puzzlePr_11 puzzle_green");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_11.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green")));
		}

        public void puzzlePr_11_puzzle_green_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event puzzlePr_11 puzzle_green");
				Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_11.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green")));
			}
			else
			{
				_puzzlePr_11.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green"));
			}
		}

        /// <summary>
        /// Lock-number events for puzzlePr_11 target _puzzlePr_11lockNumberStates, separate from
        /// _puzzlePr_11.
        /// </summary>
        public void puzzlePr_11lockNumberStates_lock_4()
		{
			Log.Info("Sending event puzzlePr_11lockNumberStates lock_4");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_11lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_4")));
		}

        public void puzzlePr_11lockNumberStates_lock_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event puzzlePr_11lockNumberStates lock_4");
				Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_11lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_4")));
			}
			else
			{
				_puzzlePr_11lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_4"));
			}
		}

        /// <summary>
        /// The "lock_2" wrapper for the puzzlePr_11 lock-number machine.
        /// </summary>
        public void puzzlePr_11lockNumberStates_lock_2()
		{
			Log.Info("Sending event puzzlePr_11lockNumberStates lock_2");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_11lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_2")));
		}

        public void puzzlePr_11lockNumberStates_lock_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event puzzlePr_11lockNumberStates lock_2");
				Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_11lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_2")));
			}
			else
			{
				_puzzlePr_11lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_2"));
			}
		}

        /// <summary>
        /// The "lock_3" wrapper for the puzzlePr_11 lock-number machine.
        /// </summary>
        public void puzzlePr_11lockNumberStates_lock_3()
		{
			Log.Info("Sending event puzzlePr_11lockNumberStates lock_3");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_11lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_3")));
		}

        public void puzzlePr_11lockNumberStates_lock_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event puzzlePr_11lockNumberStates lock_3");
				Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_11lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_3")));
			}
			else
			{
				_puzzlePr_11lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_3"));
			}
		}

        /// <summary>
        /// The "lock_1" wrapper for the puzzlePr_11 lock-number machine.
        /// </summary>
        public void puzzlePr_11lockNumberStates_lock_1()
		{
			Log.Info("Sending event puzzlePr_11lockNumberStates lock_1");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_11lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_1")));
		}

        public void puzzlePr_11lockNumberStates_lock_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event puzzlePr_11lockNumberStates lock_1");
				Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_11lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_1")));
			}
			else
			{
				_puzzlePr_11lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_1"));
			}
		}

        /// <summary>
        /// In this class part, _puzzlePr_12 is sent only puzzle_lock, puzzle_lock_open_anim and
        /// puzzle_green_anim, and no lock-number machine for it is used.
        /// </summary>
        public void puzzlePr_12_puzzle_lock()
		{
			Log.Info("Sending event puzzlePr_12 puzzle_lock");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_12.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock")));
		}

        public void puzzlePr_12_puzzle_lock_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event puzzlePr_12 puzzle_lock");
				Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_12.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock")));
			}
			else
			{
				_puzzlePr_12.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock"));
			}
		}

        /// <summary>
        /// Async "puzzle_lock_open_anim" for puzzlePr_12.
        /// </summary>
        public void puzzlePr_12_puzzle_lock_open_anim()
		{
			Log.Info("Sending event puzzlePr_12 puzzle_lock_open_anim");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_12.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_anim")));
		}

        public void puzzlePr_12_puzzle_lock_open_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event puzzlePr_12 puzzle_lock_open_anim");
				Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_12.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_anim")));
			}
			else
			{
				_puzzlePr_12.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_anim"));
			}
		}

        /// <summary>
        /// Async "puzzle_green_anim" for puzzlePr_12.
        /// </summary>
        public void puzzlePr_12_puzzle_green_anim()
		{
			Log.Info("Sending event puzzlePr_12 puzzle_green_anim");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_12.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green_anim")));
		}

        /// <summary>
        /// Last _Sync wrapper: true logs and marshals through Marshal against Game, while false
        /// sends directly.
        /// </summary>
        public void puzzlePr_12_puzzle_green_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event puzzlePr_12 puzzle_green_anim");
				Pulse.ContextMarshaller.Marshal(Game, () => _puzzlePr_12.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green_anim")));
			}
			else
			{
				// Direct, unlogged send of "puzzle_green_anim" to _puzzlePr_12 on the calling
				// thread.
				_puzzlePr_12.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green_anim"));
			}
		}
	}
}
