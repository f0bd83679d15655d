/*
 * Forwards named string events to the state machines of six child elements of a card view: three
 * number elements and their three colour elements. Most events have two entry points. The plain
 * one logs and hands the send to ContextMarshaller.MarshalAsync bound to base.Game. The _Sync one
 * takes a marshal flag: true logs and goes through ContextMarshaller.Marshal, while false sends at
 * once on the calling thread with no log line. State lives entirely in the child elements' state
 * machines; this class only picks the target field and the event string, so the order of calls is
 * the order the caller chooses.
 */
namespace Solrivex.FeaturePlugins.Valdaria.BaseViews
{
	using System;
	using Pulse.Scene;
	using Pulse;
	using Pulse.Events;
	using MetroLog;

	public partial class ValdariacardViewBase : Node
	{
		/// <summary>
		/// With the default marshal = true, the log line is written and the send goes through
		/// ContextMarshaller.Marshal. With marshal = false, the log is skipped and SendEvent runs
		/// directly before the method returns.
		/// </summary>
		public void element_1_2_present_hit_number_Sync(bool marshal = true)
		{
			// This flag is the only difference between the two paths. Both paths send the same
			// event string to the same field, so a change to the string must be made in both
			// places.
			if (marshal)
			{
				// Logging happens only on the marshalled path. A Sync(false) call therefore leaves
				// no "Sending event" entry, and the log undercounts events sent that way.
				Log.Info("Sending event element_1_2 present_hit_number", null);
				// This path uses Marshal, where the plain variant uses MarshalAsync. The _Sync
				// name and this choice are the only things that separate the two entry points.
				// Whatever timing guarantee Marshal gives is the marshaller's, not this method's.
				ContextMarshaller.Marshal(base.Game, delegate
				{
					// The lambda captures this, not the element, so _element_1_2 is read when the
					// delegate runs. If the field were reassigned between the call and the run,
					// the new element would receive the event.
					_element_1_2.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number"));
				});
			}
			else
			{
				// Unmarshalled send on the caller's thread. Any thread affinity the state machine
				// has is left to the caller here.
				_element_1_2.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number"));
			}
		}

		/// <summary>
		/// Fire-and-forget entry point for the present_number event on element_1_2. The log line is
		/// written unconditionally before the hand-off.
		/// </summary>
		public void element_1_2_present_number()
		{
			Log.Info("Sending event element_1_2 present_number", null);
			// Nothing MarshalAsync might return is kept, so the caller has no handle to wait on
			// the send or to see an exception thrown inside it.
			ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				// The string literal is the whole identity of the event. It is wrapped in a
				// ParamEvent<string> and must match a name the element's state machine reacts to.
				_element_1_2.StateMachine.SendEvent(new ParamEvent<string>("present_number"));
			});
		}

		/// <summary>
		/// Same two-path shape as element_1_2_present_hit_number_Sync, with the event string
		/// present_number.
		/// </summary>
		public void element_1_2_present_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_1_2 present_number", null);
				ContextMarshaller.Marshal(base.Game, delegate
				{
					_element_1_2.StateMachine.SendEvent(new ParamEvent<string>("present_number"));
				});
			}
			else
			{
				// Direct send, without the log line written on the marshalled path.
				_element_1_2.StateMachine.SendEvent(new ParamEvent<string>("present_number"));
			}
		}

		/// <summary>
		/// Sends anticipating_number_last_present to element_1_2 through the asynchronous
		/// marshaller, after logging the target and event name.
		/// </summary>
		public void element_1_2_anticipating_number_last_present()
		{
			Log.Info("Sending event element_1_2 anticipating_number_last_present", null);
			ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_element_1_2.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present"));
			});
		}

		/// <summary>
		/// Synchronous counterpart for anticipating_number_last_present. Calling it with false
		/// right after the async variant may let this send reach the state machine first, since
		/// only the async one is deferred through the marshaller.
		/// </summary>
		public void element_1_2_anticipating_number_last_present_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_1_2 anticipating_number_last_present", null);
				ContextMarshaller.Marshal(base.Game, delegate
				{
					_element_1_2.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present"));
				});
			}
			else
			{
				_element_1_2.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present"));
			}
		}

		/// <summary>
		/// Sends hide_number to element_1_2. The event only goes to the number element's state
		/// machine, and _element_1_2elementlColor is not touched.
		/// </summary>
		public void element_1_2_hide_number()
		{
			Log.Info("Sending event element_1_2 hide_number", null);
			ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_element_1_2.StateMachine.SendEvent(new ParamEvent<string>("hide_number"));
			});
		}

		/// <summary>
		/// hide_number with the optional marshal bypass. The log text matches the async variant, so
		/// the log alone cannot tell which entry point produced it.
		/// </summary>
		public void element_1_2_hide_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_1_2 hide_number", null);
				ContextMarshaller.Marshal(base.Game, delegate
				{
					_element_1_2.StateMachine.SendEvent(new ParamEvent<string>("hide_number"));
				});
			}
			else
			{
				_element_1_2.StateMachine.SendEvent(new ParamEvent<string>("hide_number"));
			}
		}

		/// <summary>
		/// Sends hit_static_number to element_1_2 by way of MarshalAsync.
		/// </summary>
		public void element_1_2_hit_static_number()
		{
			Log.Info("Sending event element_1_2 hit_static_number", null);
			ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_element_1_2.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number"));
			});
		}

		/// <summary>
		/// Synchronous hit_static_number for element_1_2, with the same true/false branching as the
		/// other _Sync methods.
		/// </summary>
		public void element_1_2_hit_static_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_1_2 hit_static_number", null);
				ContextMarshaller.Marshal(base.Game, delegate
				{
					_element_1_2.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number"));
				});
			}
			else
			{
				_element_1_2.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number"));
			}
		}

		/// <summary>
		/// Sends default_number to element_1_2 asynchronously.
		/// </summary>
		public void element_1_2_default_number()
		{
			Log.Info("Sending event element_1_2 default_number", null);
			ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_element_1_2.StateMachine.SendEvent(new ParamEvent<string>("default_number"));
			});
		}

		/// <summary>
		/// Synchronous default_number for element_1_2. The marshal flag defaults to true, so a call
		/// with no argument still goes through the marshaller.
		/// </summary>
		public void element_1_2_default_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_1_2 default_number", null);
				ContextMarshaller.Marshal(base.Game, delegate
				{
					_element_1_2.StateMachine.SendEvent(new ParamEvent<string>("default_number"));
				});
			}
			else
			{
				_element_1_2.StateMachine.SendEvent(new ParamEvent<string>("default_number"));
			}
		}

		/// <summary>
		/// Targets the separate colour element _element_1_2elementlColor. It has its own state
		/// machine, so a colour event never changes the number element's state, and the caller must
		/// send colour and number events separately.
		/// </summary>
		public void element_1_2elementlColor_elementColor_yellow()
		{
			Log.Info("Sending event element_1_2elementlColor elementColor_yellow", null);
			ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				// elementColor_yellow is routed to the colour element's state machine, not to
				// _element_1_2.
				_element_1_2elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow"));
			});
		}

		/// <summary>
		/// Synchronous elementColor_yellow for the colour element of element_1_2.
		/// </summary>
		public void element_1_2elementlColor_elementColor_yellow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_1_2elementlColor elementColor_yellow", null);
				ContextMarshaller.Marshal(base.Game, delegate
				{
					_element_1_2elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow"));
				});
			}
			else
			{
				// Direct send to the colour state machine on the calling thread, without logging.
				_element_1_2elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow"));
			}
		}

		/// <summary>
		/// Sends elementColor_default to the colour element of element_1_2 asynchronously.
		/// </summary>
		public void element_1_2elementlColor_elementColor_default()
		{
			Log.Info("Sending event element_1_2elementlColor elementColor_default", null);
			ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_element_1_2elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default"));
			});
		}

		/// <summary>
		/// Synchronous elementColor_default for element_1_2's colour element.
		/// </summary>
		public void element_1_2elementlColor_elementColor_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_1_2elementlColor elementColor_default", null);
				ContextMarshaller.Marshal(base.Game, delegate
				{
					_element_1_2elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default"));
				});
			}
			else
			{
				_element_1_2elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default"));
			}
		}

		/// <summary>
		/// Start of the element_1_1 group. It accepts the number events used by element_1_2 plus
		/// hit_bingo, hit_number, present_hit_number_big, anticipating_number_last,
		/// present_static_number and anticipating_number. Each is sent to _element_1_1's state
		/// machine.
		/// </summary>
		public void element_1_1_hit_bingo()
		{
			Log.Info("Sending event element_1_1 hit_bingo", null);
			ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_element_1_1.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo"));
			});
		}

		/// <summary>
		/// Worked trace: element_1_1_hit_bingo_Sync(false) sends hit_bingo immediately and logs
		/// nothing. element_1_1_hit_bingo_Sync() logs "Sending event element_1_1 hit_bingo" and
		/// then calls Marshal.
		/// </summary>
		public void element_1_1_hit_bingo_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_1_1 hit_bingo", null);
				ContextMarshaller.Marshal(base.Game, delegate
				{
					_element_1_1.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo"));
				});
			}
			else
			{
				_element_1_1.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo"));
			}
		}

		/// <summary>
		/// Sends hit_number to element_1_1 through MarshalAsync.
		/// </summary>
		public void element_1_1_hit_number()
		{
			Log.Info("Sending event element_1_1 hit_number", null);
			ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_element_1_1.StateMachine.SendEvent(new ParamEvent<string>("hit_number"));
			});
		}

		/// <summary>
		/// Synchronous hit_number for element_1_1. A Sync(false) call followed by the async variant
		/// gives one log line for two sends.
		/// </summary>
		public void element_1_1_hit_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_1_1 hit_number", null);
				ContextMarshaller.Marshal(base.Game, delegate
				{
					_element_1_1.StateMachine.SendEvent(new ParamEvent<string>("hit_number"));
				});
			}
			else
			{
				_element_1_1.StateMachine.SendEvent(new ParamEvent<string>("hit_number"));
			}
		}

		/// <summary>
		/// Sends present_hit_number_big to element_1_1 asynchronously.
		/// </summary>
		public void element_1_1_present_hit_number_big()
		{
			Log.Info("Sending event element_1_1 present_hit_number_big", null);
			ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_element_1_1.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big"));
			});
		}

		/// <summary>
		/// Synchronous present_hit_number_big for element_1_1.
		/// </summary>
		public void element_1_1_present_hit_number_big_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_1_1 present_hit_number_big", null);
				ContextMarshaller.Marshal(base.Game, delegate
				{
					_element_1_1.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big"));
				});
			}
			else
			{
				_element_1_1.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big"));
			}
		}

		/// <summary>
		/// Sends anticipating_number_last to element_1_1. This is a distinct string from
		/// anticipating_number and anticipating_number_last_present, and the three are not
		/// interchangeable.
		/// </summary>
		public void element_1_1_anticipating_number_last()
		{
			Log.Info("Sending event element_1_1 anticipating_number_last", null);
			ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_element_1_1.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last"));
			});
		}

		/// <summary>
		/// Synchronous anticipating_number_last for element_1_1.
		/// </summary>
		public void element_1_1_anticipating_number_last_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_1_1 anticipating_number_last", null);
				ContextMarshaller.Marshal(base.Game, delegate
				{
					_element_1_1.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last"));
				});
			}
			else
			{
				_element_1_1.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last"));
			}
		}

		/// <summary>
		/// Sends present_static_number to element_1_1 asynchronously.
		/// </summary>
		public void element_1_1_present_static_number()
		{
			Log.Info("Sending event element_1_1 present_static_number", null);
			ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_element_1_1.StateMachine.SendEvent(new ParamEvent<string>("present_static_number"));
			});
		}

		/// <summary>
		/// Synchronous present_static_number for element_1_1.
		/// </summary>
		public void element_1_1_present_static_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_1_1 present_static_number", null);
				ContextMarshaller.Marshal(base.Game, delegate
				{
					_element_1_1.StateMachine.SendEvent(new ParamEvent<string>("present_static_number"));
				});
			}
			else
			{
				_element_1_1.StateMachine.SendEvent(new ParamEvent<string>("present_static_number"));
			}
		}

		/// <summary>
		/// Sends anticipating_number to element_1_1 asynchronously.
		/// </summary>
		public void element_1_1_anticipating_number()
		{
			Log.Info("Sending event element_1_1 anticipating_number", null);
			ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_element_1_1.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number"));
			});
		}

		/// <summary>
		/// Synchronous anticipating_number for element_1_1.
		/// </summary>
		public void element_1_1_anticipating_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_1_1 anticipating_number", null);
				ContextMarshaller.Marshal(base.Game, delegate
				{
					_element_1_1.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number"));
				});
			}
			else
			{
				_element_1_1.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number"));
			}
		}

		/// <summary>
		/// Sends present_hit_number to element_1_1 asynchronously.
		/// </summary>
		public void element_1_1_present_hit_number()
		{
			Log.Info("Sending event element_1_1 present_hit_number", null);
			ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_element_1_1.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number"));
			});
		}

		/// <summary>
		/// Synchronous present_hit_number for element_1_1.
		/// </summary>
		public void element_1_1_present_hit_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_1_1 present_hit_number", null);
				ContextMarshaller.Marshal(base.Game, delegate
				{
					_element_1_1.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number"));
				});
			}
			else
			{
				_element_1_1.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number"));
			}
		}

		/// <summary>
		/// Sends present_number to element_1_1 asynchronously.
		/// </summary>
		public void element_1_1_present_number()
		{
			Log.Info("Sending event element_1_1 present_number", null);
			ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_element_1_1.StateMachine.SendEvent(new ParamEvent<string>("present_number"));
			});
		}

		/// <summary>
		/// Synchronous present_number for element_1_1.
		/// </summary>
		public void element_1_1_present_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_1_1 present_number", null);
				ContextMarshaller.Marshal(base.Game, delegate
				{
					_element_1_1.StateMachine.SendEvent(new ParamEvent<string>("present_number"));
				});
			}
			else
			{
				_element_1_1.StateMachine.SendEvent(new ParamEvent<string>("present_number"));
			}
		}

		/// <summary>
		/// Sends anticipating_number_last_present to element_1_1 asynchronously.
		/// </summary>
		public void element_1_1_anticipating_number_last_present()
		{
			Log.Info("Sending event element_1_1 anticipating_number_last_present", null);
			ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_element_1_1.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present"));
			});
		}

		/// <summary>
		/// Synchronous anticipating_number_last_present for element_1_1.
		/// </summary>
		public void element_1_1_anticipating_number_last_present_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_1_1 anticipating_number_last_present", null);
				ContextMarshaller.Marshal(base.Game, delegate
				{
					_element_1_1.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present"));
				});
			}
			else
			{
				_element_1_1.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present"));
			}
		}

		/// <summary>
		/// Sends hide_number to element_1_1 asynchronously. Only the number state machine receives
		/// it.
		/// </summary>
		public void element_1_1_hide_number()
		{
			Log.Info("Sending event element_1_1 hide_number", null);
			ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_element_1_1.StateMachine.SendEvent(new ParamEvent<string>("hide_number"));
			});
		}

		/// <summary>
		/// Synchronous hide_number for element_1_1.
		/// </summary>
		public void element_1_1_hide_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_1_1 hide_number", null);
				ContextMarshaller.Marshal(base.Game, delegate
				{
					_element_1_1.StateMachine.SendEvent(new ParamEvent<string>("hide_number"));
				});
			}
			else
			{
				_element_1_1.StateMachine.SendEvent(new ParamEvent<string>("hide_number"));
			}
		}

		/// <summary>
		/// Sends hit_static_number to element_1_1 asynchronously.
		/// </summary>
		public void element_1_1_hit_static_number()
		{
			Log.Info("Sending event element_1_1 hit_static_number", null);
			ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_element_1_1.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number"));
			});
		}

		/// <summary>
		/// Synchronous hit_static_number for element_1_1.
		/// </summary>
		public void element_1_1_hit_static_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_1_1 hit_static_number", null);
				ContextMarshaller.Marshal(base.Game, delegate
				{
					_element_1_1.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number"));
				});
			}
			else
			{
				_element_1_1.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number"));
			}
		}

		/// <summary>
		/// Sends default_number to element_1_1 asynchronously.
		/// </summary>
		public void element_1_1_default_number()
		{
			Log.Info("Sending event element_1_1 default_number", null);
			ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_element_1_1.StateMachine.SendEvent(new ParamEvent<string>("default_number"));
			});
		}

		/// <summary>
		/// Synchronous default_number for element_1_1.
		/// </summary>
		public void element_1_1_default_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_1_1 default_number", null);
				ContextMarshaller.Marshal(base.Game, delegate
				{
					_element_1_1.StateMachine.SendEvent(new ParamEvent<string>("default_number"));
				});
			}
			else
			{
				_element_1_1.StateMachine.SendEvent(new ParamEvent<string>("default_number"));
			}
		}

		/// <summary>
		/// Colour element of element_1_1. Yellow and default are the only colour events sent to it
		/// here.
		/// </summary>
		public void element_1_1elementlColor_elementColor_yellow()
		{
			Log.Info("Sending event element_1_1elementlColor elementColor_yellow", null);
			ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_element_1_1elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow"));
			});
		}

		/// <summary>
		/// Synchronous elementColor_yellow for element_1_1's colour element.
		/// </summary>
		public void element_1_1elementlColor_elementColor_yellow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_1_1elementlColor elementColor_yellow", null);
				ContextMarshaller.Marshal(base.Game, delegate
				{
					_element_1_1elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow"));
				});
			}
			else
			{
				_element_1_1elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow"));
			}
		}

		/// <summary>
		/// Sends elementColor_default to element_1_1's colour element asynchronously.
		/// </summary>
		public void element_1_1elementlColor_elementColor_default()
		{
			Log.Info("Sending event element_1_1elementlColor elementColor_default", null);
			ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_element_1_1elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default"));
			});
		}

		/// <summary>
		/// Synchronous elementColor_default for element_1_1's colour element.
		/// </summary>
		public void element_1_1elementlColor_elementColor_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_1_1elementlColor elementColor_default", null);
				ContextMarshaller.Marshal(base.Game, delegate
				{
					_element_1_1elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default"));
				});
			}
			else
			{
				_element_1_1elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default"));
			}
		}

		/// <summary>
		/// Start of the element_1_0 group. It uses the same event strings as element_1_1, sent to
		/// _element_1_0's state machine instead.
		/// </summary>
		public void element_1_0_hit_bingo()
		{
			Log.Info("Sending event element_1_0 hit_bingo", null);
			ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_element_1_0.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo"));
			});
		}

		/// <summary>
		/// Synchronous hit_bingo for element_1_0.
		/// </summary>
		public void element_1_0_hit_bingo_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_1_0 hit_bingo", null);
				ContextMarshaller.Marshal(base.Game, delegate
				{
					_element_1_0.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo"));
				});
			}
			else
			{
				_element_1_0.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo"));
			}
		}

		/// <summary>
		/// Sends hit_number to element_1_0 asynchronously.
		/// </summary>
		public void element_1_0_hit_number()
		{
			Log.Info("Sending event element_1_0 hit_number", null);
			ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_element_1_0.StateMachine.SendEvent(new ParamEvent<string>("hit_number"));
			});
		}

		/// <summary>
		/// Synchronous hit_number for element_1_0.
		/// </summary>
		public void element_1_0_hit_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_1_0 hit_number", null);
				ContextMarshaller.Marshal(base.Game, delegate
				{
					_element_1_0.StateMachine.SendEvent(new ParamEvent<string>("hit_number"));
				});
			}
			else
			{
				_element_1_0.StateMachine.SendEvent(new ParamEvent<string>("hit_number"));
			}
		}

		/// <summary>
		/// Sends present_hit_number_big to element_1_0 asynchronously.
		/// </summary>
		public void element_1_0_present_hit_number_big()
		{
			Log.Info("Sending event element_1_0 present_hit_number_big", null);
			ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_element_1_0.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big"));
			});
		}

		/// <summary>
		/// Synchronous present_hit_number_big for element_1_0.
		/// </summary>
		public void element_1_0_present_hit_number_big_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_1_0 present_hit_number_big", null);
				ContextMarshaller.Marshal(base.Game, delegate
				{
					_element_1_0.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big"));
				});
			}
			else
			{
				_element_1_0.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big"));
			}
		}

		/// <summary>
		/// Sends anticipating_number_last to element_1_0 asynchronously.
		/// </summary>
		public void element_1_0_anticipating_number_last()
		{
			Log.Info("Sending event element_1_0 anticipating_number_last", null);
			ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_element_1_0.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last"));
			});
		}

		/// <summary>
		/// Synchronous anticipating_number_last for element_1_0.
		/// </summary>
		public void element_1_0_anticipating_number_last_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_1_0 anticipating_number_last", null);
				ContextMarshaller.Marshal(base.Game, delegate
				{
					_element_1_0.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last"));
				});
			}
			else
			{
				_element_1_0.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last"));
			}
		}

		/// <summary>
		/// Sends present_static_number to element_1_0 asynchronously.
		/// </summary>
		public void element_1_0_present_static_number()
		{
			Log.Info("Sending event element_1_0 present_static_number", null);
			ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_element_1_0.StateMachine.SendEvent(new ParamEvent<string>("present_static_number"));
			});
		}

		/// <summary>
		/// Synchronous present_static_number for element_1_0.
		/// </summary>
		public void element_1_0_present_static_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_1_0 present_static_number", null);
				ContextMarshaller.Marshal(base.Game, delegate
				{
					_element_1_0.StateMachine.SendEvent(new ParamEvent<string>("present_static_number"));
				});
			}
			else
			{
				_element_1_0.StateMachine.SendEvent(new ParamEvent<string>("present_static_number"));
			}
		}

		/// <summary>
		/// Sends anticipating_number to element_1_0 asynchronously.
		/// </summary>
		public void element_1_0_anticipating_number()
		{
			Log.Info("Sending event element_1_0 anticipating_number", null);
			ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_element_1_0.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number"));
			});
		}

		/// <summary>
		/// Synchronous anticipating_number for element_1_0.
		/// </summary>
		public void element_1_0_anticipating_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_1_0 anticipating_number", null);
				ContextMarshaller.Marshal(base.Game, delegate
				{
					_element_1_0.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number"));
				});
			}
			else
			{
				_element_1_0.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number"));
			}
		}

		/// <summary>
		/// Sends present_hit_number to element_1_0 asynchronously.
		/// </summary>
		public void element_1_0_present_hit_number()
		{
			Log.Info("Sending event element_1_0 present_hit_number", null);
			ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_element_1_0.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number"));
			});
		}

		/// <summary>
		/// Synchronous present_hit_number for element_1_0.
		/// </summary>
		public void element_1_0_present_hit_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_1_0 present_hit_number", null);
				ContextMarshaller.Marshal(base.Game, delegate
				{
					_element_1_0.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number"));
				});
			}
			else
			{
				_element_1_0.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number"));
			}
		}

		/// <summary>
		/// Sends present_number to element_1_0 asynchronously.
		/// </summary>
		public void element_1_0_present_number()
		{
			Log.Info("Sending event element_1_0 present_number", null);
			ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_element_1_0.StateMachine.SendEvent(new ParamEvent<string>("present_number"));
			});
		}

		/// <summary>
		/// Synchronous present_number for element_1_0.
		/// </summary>
		public void element_1_0_present_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_1_0 present_number", null);
				ContextMarshaller.Marshal(base.Game, delegate
				{
					_element_1_0.StateMachine.SendEvent(new ParamEvent<string>("present_number"));
				});
			}
			else
			{
				_element_1_0.StateMachine.SendEvent(new ParamEvent<string>("present_number"));
			}
		}

		/// <summary>
		/// Sends anticipating_number_last_present to element_1_0 asynchronously.
		/// </summary>
		public void element_1_0_anticipating_number_last_present()
		{
			Log.Info("Sending event element_1_0 anticipating_number_last_present", null);
			ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_element_1_0.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present"));
			});
		}

		/// <summary>
		/// Synchronous anticipating_number_last_present for element_1_0.
		/// </summary>
		public void element_1_0_anticipating_number_last_present_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_1_0 anticipating_number_last_present", null);
				ContextMarshaller.Marshal(base.Game, delegate
				{
					_element_1_0.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present"));
				});
			}
			else
			{
				_element_1_0.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present"));
			}
		}

		/// <summary>
		/// Sends hide_number to element_1_0 asynchronously.
		/// </summary>
		public void element_1_0_hide_number()
		{
			Log.Info("Sending event element_1_0 hide_number", null);
			ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_element_1_0.StateMachine.SendEvent(new ParamEvent<string>("hide_number"));
			});
		}

		/// <summary>
		/// Synchronous hide_number for element_1_0.
		/// </summary>
		public void element_1_0_hide_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_1_0 hide_number", null);
				ContextMarshaller.Marshal(base.Game, delegate
				{
					_element_1_0.StateMachine.SendEvent(new ParamEvent<string>("hide_number"));
				});
			}
			else
			{
				_element_1_0.StateMachine.SendEvent(new ParamEvent<string>("hide_number"));
			}
		}

		/// <summary>
		/// Sends hit_static_number to element_1_0 asynchronously.
		/// </summary>
		public void element_1_0_hit_static_number()
		{
			Log.Info("Sending event element_1_0 hit_static_number", null);
			ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_element_1_0.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number"));
			});
		}

		/// <summary>
		/// Synchronous hit_static_number for element_1_0.
		/// </summary>
		public void element_1_0_hit_static_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_1_0 hit_static_number", null);
				ContextMarshaller.Marshal(base.Game, delegate
				{
					_element_1_0.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number"));
				});
			}
			else
			{
				_element_1_0.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number"));
			}
		}

		/// <summary>
		/// Sends default_number to element_1_0 asynchronously.
		/// </summary>
		public void element_1_0_default_number()
		{
			Log.Info("Sending event element_1_0 default_number", null);
			ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_element_1_0.StateMachine.SendEvent(new ParamEvent<string>("default_number"));
			});
		}

		/// <summary>
		/// Synchronous default_number for element_1_0.
		/// </summary>
		public void element_1_0_default_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_1_0 default_number", null);
				ContextMarshaller.Marshal(base.Game, delegate
				{
					_element_1_0.StateMachine.SendEvent(new ParamEvent<string>("default_number"));
				});
			}
			else
			{
				_element_1_0.StateMachine.SendEvent(new ParamEvent<string>("default_number"));
			}
		}

		/// <summary>
		/// Sends elementColor_yellow to element_1_0's colour element through MarshalAsync. Only
		/// this asynchronous entry point is shown for it, so a caller needing the marshal bypass
		/// has no _Sync form to use.
		/// </summary>
		public void element_1_0elementlColor_elementColor_yellow()
		{
			Log.Info("Sending event element_1_0elementlColor elementColor_yellow", null);
			ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_element_1_0elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow"));
			});
		}
	}
}
