/*
 * Sends named string events to the state machines of five child fields: _element_2_1,
 * _element_2_0, _element_4_3 and the two elementlColor fields. Each ParamEvent<string> carries the
 * event name as its payload. Most events have two methods. The plain one logs, then hands a lambda
 * and Game to ContextMarshaller.MarshalAsync and keeps nothing it returns. The _Sync one takes
 * marshal, which defaults to true: true logs and goes through ContextMarshaller.Marshal, while
 * false skips both the log and the marshaller and calls SendEvent on the caller's thread. No state
 * is kept here, and every send reads the element field when it runs, so those fields must be
 * assigned before any of these methods are used.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using ReelEngine;
namespace Solrivex.FeaturePlugins.Valdaria.BaseViews
{
	public partial class ValdariacardViewBase 
		: Node
	{
		/// <summary>
		/// The lambda captures this rather than the current value of _element_2_1, so the field is
		/// read when the marshaller runs the lambda, not when this method is called. A field that
		/// is null or reassigned in between affects the marshalled work, not this call. The log
		/// line is written before the hand-off, so it records that the event was requested, not
		/// that it reached the state machine.
		/// </summary>
		public void element_2_1_present_static_number()
		{
			Log.Info("Sending event element_2_1 present_static_number");
			// The ParamEvent is built inside the lambda, so a fresh event object is created each
			// time the work runs, never shared between calls.
			ContextMarshaller.MarshalAsync(Game,() => _element_2_1.StateMachine.SendEvent(new ParamEvent<string>("present_static_number")));
		}
		
		/// <summary>
		/// With marshal left at true, this differs from the plain method only in calling
		/// ContextMarshaller.Marshal instead of MarshalAsync. With marshal false, the event is sent
		/// directly on the calling thread, nothing is logged, and any exception thrown by SendEvent
		/// or by a null _element_2_1 reaches this caller.
		/// </summary>
		public void element_2_1_present_static_number_Sync(bool marshal= true)
		{
			if (marshal)
			{
			Log.Info("Sending event element_2_1 present_static_number");
			// This branch is the only one in the method that logs, and the log line comes before
			// the hand-off to Marshal.
			ContextMarshaller.Marshal(Game,() => _element_2_1.StateMachine.SendEvent(new ParamEvent<string>("present_static_number")));
			}
			else
			{
			// Unmarshalled sends write nothing to the log, unlike both marshalled paths, so a
			// trace of events taken from the log will leave these calls out.
			_element_2_1.StateMachine.SendEvent(new ParamEvent<string>("present_static_number"));
			}
		}
		/// <summary>
		/// Only the string differs from the other element_2_1 methods. It travels unchanged as the
		/// ParamEvent payload, so it must match the event name the state machine reacts to,
		/// character for character.
		/// </summary>
		public void element_2_1_anticipating_number()
		{
			Log.Info("Sending event element_2_1 anticipating_number");
			ContextMarshaller.MarshalAsync(Game,() => _element_2_1.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number")));
		}
		
		/// <summary>
		/// As with every _Sync method here, a caller who omits the argument gets the logged,
		/// marshalled path, because marshal defaults to true.
		/// </summary>
		public void element_2_1_anticipating_number_Sync(bool marshal= true)
		{
			if (marshal)
			{
			Log.Info("Sending event element_2_1 anticipating_number");
			ContextMarshaller.Marshal(Game,() => _element_2_1.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number")));
			}
			else
			{
			_element_2_1.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number"));
			}
		}
		/// <summary>
		/// The current state is not checked before sending. Two calls send the event twice, and
		/// whether the second has any effect is decided by the state machine, not here.
		/// </summary>
		public void element_2_1_present_hit_number()
		{
			Log.Info("Sending event element_2_1 present_hit_number");
			ContextMarshaller.MarshalAsync(Game,() => _element_2_1.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number")));
		}
		
		public void element_2_1_present_hit_number_Sync(bool marshal= true)
		{
			if (marshal)
			{
			Log.Info("Sending event element_2_1 present_hit_number");
			ContextMarshaller.Marshal(Game,() => _element_2_1.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number")));
			}
			else
			{
			_element_2_1.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number"));
			}
		}
		/// <summary>
		/// The event name present_number is also sent to _element_2_0 and _element_4_3 by their own
		/// methods. Each method reaches only the one field named in its body.
		/// </summary>
		public void element_2_1_present_number()
		{
			Log.Info("Sending event element_2_1 present_number");
			ContextMarshaller.MarshalAsync(Game,() => _element_2_1.StateMachine.SendEvent(new ParamEvent<string>("present_number")));
		}
		
		public void element_2_1_present_number_Sync(bool marshal= true)
		{
			if (marshal)
			{
			Log.Info("Sending event element_2_1 present_number");
			ContextMarshaller.Marshal(Game,() => _element_2_1.StateMachine.SendEvent(new ParamEvent<string>("present_number")));
			}
			else
			{
			_element_2_1.StateMachine.SendEvent(new ParamEvent<string>("present_number"));
			}
		}
		/// <summary>
		/// Among the methods here, anticipating_number_last_present goes to all three numbered
		/// elements, while plain anticipating_number_last goes only to _element_2_0 and
		/// _element_4_3.
		/// </summary>
		public void element_2_1_anticipating_number_last_present()
		{
			Log.Info("Sending event element_2_1 anticipating_number_last_present");
			ContextMarshaller.MarshalAsync(Game,() => _element_2_1.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present")));
		}
		
		public void element_2_1_anticipating_number_last_present_Sync(bool marshal= true)
		{
			if (marshal)
			{
			Log.Info("Sending event element_2_1 anticipating_number_last_present");
			ContextMarshaller.Marshal(Game,() => _element_2_1.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present")));
			}
			else
			{
			_element_2_1.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present"));
			}
		}
		/// <summary>
		/// The log text and the event string are separate literals. Changing one without the other
		/// makes the log name an event that was not sent.
		/// </summary>
		public void element_2_1_hide_number()
		{
			Log.Info("Sending event element_2_1 hide_number");
			ContextMarshaller.MarshalAsync(Game,() => _element_2_1.StateMachine.SendEvent(new ParamEvent<string>("hide_number")));
		}
		
		/// <summary>
		/// With marshal false, hide_number reaches _element_2_1 straight away on the calling
		/// thread, and no log line records it.
		/// </summary>
		public void element_2_1_hide_number_Sync(bool marshal= true)
		{
			if (marshal)
			{
			Log.Info("Sending event element_2_1 hide_number");
			ContextMarshaller.Marshal(Game,() => _element_2_1.StateMachine.SendEvent(new ParamEvent<string>("hide_number")));
			}
			else
			{
			_element_2_1.StateMachine.SendEvent(new ParamEvent<string>("hide_number"));
			}
		}
		/// <summary>
		/// This follows the same shape as present_static_number above: log, then MarshalAsync with
		/// a lambda that sends to _element_2_1. Only the payload string differs.
		/// </summary>
		public void element_2_1_hit_static_number()
		{
			Log.Info("Sending event element_2_1 hit_static_number");
			ContextMarshaller.MarshalAsync(Game,() => _element_2_1.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number")));
		}
		
		public void element_2_1_hit_static_number_Sync(bool marshal= true)
		{
			if (marshal)
			{
			Log.Info("Sending event element_2_1 hit_static_number");
			ContextMarshaller.Marshal(Game,() => _element_2_1.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number")));
			}
			else
			{
			_element_2_1.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number"));
			}
		}
		/// <summary>
		/// The event is sent unconditionally, even when the element is already in the state this
		/// name refers to. Any idempotence has to come from the state machine.
		/// </summary>
		public void element_2_1_default_number()
		{
			Log.Info("Sending event element_2_1 default_number");
			ContextMarshaller.MarshalAsync(Game,() => _element_2_1.StateMachine.SendEvent(new ParamEvent<string>("default_number")));
		}
		
		public void element_2_1_default_number_Sync(bool marshal= true)
		{
			if (marshal)
			{
			Log.Info("Sending event element_2_1 default_number");
			ContextMarshaller.Marshal(Game,() => _element_2_1.StateMachine.SendEvent(new ParamEvent<string>("default_number")));
			}
			else
			{
			_element_2_1.StateMachine.SendEvent(new ParamEvent<string>("default_number"));
			}
		}
		/// <summary>
		/// This sends to _element_2_1elementlColor, a different field from _element_2_1. Colour
		/// events and number events for the same element are issued by separate calls, and nothing
		/// here links them.
		/// </summary>
		public void element_2_1elementlColor_elementColor_yellow()
		{
			Log.Info("Sending event element_2_1elementlColor elementColor_yellow");
			ContextMarshaller.MarshalAsync(Game,() => _element_2_1elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow")));
		}
		
		/// <summary>
		/// With marshal false, the colour change is applied through SendEvent on the caller's
		/// thread before the method returns, with no log entry.
		/// </summary>
		public void element_2_1elementlColor_elementColor_yellow_Sync(bool marshal= true)
		{
			if (marshal)
			{
			Log.Info("Sending event element_2_1elementlColor elementColor_yellow");
			ContextMarshaller.Marshal(Game,() => _element_2_1elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow")));
			}
			else
			{
			_element_2_1elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow"));
			}
		}
		/// <summary>
		/// Nothing here tracks which colour was last sent, so sending elementColor_default when it
		/// is already the default still sends the event.
		/// </summary>
		public void element_2_1elementlColor_elementColor_default()
		{
			Log.Info("Sending event element_2_1elementlColor elementColor_default");
			ContextMarshaller.MarshalAsync(Game,() => _element_2_1elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default")));
		}
		
		public void element_2_1elementlColor_elementColor_default_Sync(bool marshal= true)
		{
			if (marshal)
			{
			Log.Info("Sending event element_2_1elementlColor elementColor_default");
			ContextMarshaller.Marshal(Game,() => _element_2_1elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default")));
			}
			else
			{
			_element_2_1elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default"));
			}
		}
		/// <summary>
		/// hit_bingo is sent only to _element_2_0 and _element_4_3 by the methods here, not to
		/// _element_2_1.
		/// </summary>
		public void element_2_0_hit_bingo()
		{
			Log.Info("Sending event element_2_0 hit_bingo");
			ContextMarshaller.MarshalAsync(Game,() => _element_2_0.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo")));
		}
		
		/// <summary>
		/// Same three-way pattern as the other _Sync methods: the marshalled path logs and calls
		/// Marshal, while the direct path calls SendEvent with no log entry.
		/// </summary>
		public void element_2_0_hit_bingo_Sync(bool marshal= true)
		{
			if (marshal)
			{
			Log.Info("Sending event element_2_0 hit_bingo");
			ContextMarshaller.Marshal(Game,() => _element_2_0.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo")));
			}
			else
			{
			_element_2_0.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo"));
			}
		}
		/// <summary>
		/// hit_number differs from hit_static_number only in its payload string. Which animation or
		/// state each one selects is decided by the _element_2_0 state machine.
		/// </summary>
		public void element_2_0_hit_number()
		{
			Log.Info("Sending event element_2_0 hit_number");
			ContextMarshaller.MarshalAsync(Game,() => _element_2_0.StateMachine.SendEvent(new ParamEvent<string>("hit_number")));
		}
		
		public void element_2_0_hit_number_Sync(bool marshal= true)
		{
			if (marshal)
			{
			Log.Info("Sending event element_2_0 hit_number");
			ContextMarshaller.Marshal(Game,() => _element_2_0.StateMachine.SendEvent(new ParamEvent<string>("hit_number")));
			}
			else
			{
			_element_2_0.StateMachine.SendEvent(new ParamEvent<string>("hit_number"));
			}
		}
		/// <summary>
		/// present_hit_number_big is sent only to _element_2_0 and _element_4_3 among the methods
		/// here. Its name must match that state machine's event exactly.
		/// </summary>
		public void element_2_0_present_hit_number_big()
		{
			Log.Info("Sending event element_2_0 present_hit_number_big");
			ContextMarshaller.MarshalAsync(Game,() => _element_2_0.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big")));
		}
		
		public void element_2_0_present_hit_number_big_Sync(bool marshal= true)
		{
			if (marshal)
			{
			Log.Info("Sending event element_2_0 present_hit_number_big");
			ContextMarshaller.Marshal(Game,() => _element_2_0.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big")));
			}
			else
			{
			_element_2_0.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big"));
			}
		}
		/// <summary>
		/// This sends anticipating_number_last, a separate event from
		/// anticipating_number_last_present further down. Only the string distinguishes the two.
		/// </summary>
		public void element_2_0_anticipating_number_last()
		{
			Log.Info("Sending event element_2_0 anticipating_number_last");
			ContextMarshaller.MarshalAsync(Game,() => _element_2_0.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last")));
		}
		
		public void element_2_0_anticipating_number_last_Sync(bool marshal= true)
		{
			if (marshal)
			{
			Log.Info("Sending event element_2_0 anticipating_number_last");
			ContextMarshaller.Marshal(Game,() => _element_2_0.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last")));
			}
			else
			{
			_element_2_0.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last"));
			}
		}
		/// <summary>
		/// The _element_2_0 methods from here to hit_static_number repeat the _element_2_1 event
		/// names and differ from them only in the target field.
		/// </summary>
		public void element_2_0_present_static_number()
		{
			Log.Info("Sending event element_2_0 present_static_number");
			ContextMarshaller.MarshalAsync(Game,() => _element_2_0.StateMachine.SendEvent(new ParamEvent<string>("present_static_number")));
		}
		
		public void element_2_0_present_static_number_Sync(bool marshal= true)
		{
			if (marshal)
			{
			Log.Info("Sending event element_2_0 present_static_number");
			ContextMarshaller.Marshal(Game,() => _element_2_0.StateMachine.SendEvent(new ParamEvent<string>("present_static_number")));
			}
			else
			{
			_element_2_0.StateMachine.SendEvent(new ParamEvent<string>("present_static_number"));
			}
		}
		public void element_2_0_anticipating_number()
		{
			Log.Info("Sending event element_2_0 anticipating_number");
			ContextMarshaller.MarshalAsync(Game,() => _element_2_0.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number")));
		}
		
		public void element_2_0_anticipating_number_Sync(bool marshal= true)
		{
			if (marshal)
			{
			Log.Info("Sending event element_2_0 anticipating_number");
			ContextMarshaller.Marshal(Game,() => _element_2_0.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number")));
			}
			else
			{
			_element_2_0.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number"));
			}
		}
		/// <summary>
		/// The lambda reads _element_2_0 when it runs. If it is replaced before then, the
		/// replacement receives the event instead.
		/// </summary>
		public void element_2_0_present_hit_number()
		{
			Log.Info("Sending event element_2_0 present_hit_number");
			ContextMarshaller.MarshalAsync(Game,() => _element_2_0.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number")));
		}
		
		public void element_2_0_present_hit_number_Sync(bool marshal= true)
		{
			if (marshal)
			{
			Log.Info("Sending event element_2_0 present_hit_number");
			ContextMarshaller.Marshal(Game,() => _element_2_0.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number")));
			}
			else
			{
			_element_2_0.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number"));
			}
		}
		public void element_2_0_present_number()
		{
			Log.Info("Sending event element_2_0 present_number");
			ContextMarshaller.MarshalAsync(Game,() => _element_2_0.StateMachine.SendEvent(new ParamEvent<string>("present_number")));
		}
		
		public void element_2_0_present_number_Sync(bool marshal= true)
		{
			if (marshal)
			{
			Log.Info("Sending event element_2_0 present_number");
			ContextMarshaller.Marshal(Game,() => _element_2_0.StateMachine.SendEvent(new ParamEvent<string>("present_number")));
			}
			else
			{
			_element_2_0.StateMachine.SendEvent(new ParamEvent<string>("present_number"));
			}
		}
		public void element_2_0_anticipating_number_last_present()
		{
			Log.Info("Sending event element_2_0 anticipating_number_last_present");
			ContextMarshaller.MarshalAsync(Game,() => _element_2_0.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present")));
		}
		
		public void element_2_0_anticipating_number_last_present_Sync(bool marshal= true)
		{
			if (marshal)
			{
			Log.Info("Sending event element_2_0 anticipating_number_last_present");
			ContextMarshaller.Marshal(Game,() => _element_2_0.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present")));
			}
			else
			{
			_element_2_0.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present"));
			}
		}
		/// <summary>
		/// The log is written whether or not the send later succeeds, because Log.Info runs before
		/// the work is handed to MarshalAsync.
		/// </summary>
		public void element_2_0_hide_number()
		{
			Log.Info("Sending event element_2_0 hide_number");
			ContextMarshaller.MarshalAsync(Game,() => _element_2_0.StateMachine.SendEvent(new ParamEvent<string>("hide_number")));
		}
		
		public void element_2_0_hide_number_Sync(bool marshal= true)
		{
			if (marshal)
			{
			Log.Info("Sending event element_2_0 hide_number");
			ContextMarshaller.Marshal(Game,() => _element_2_0.StateMachine.SendEvent(new ParamEvent<string>("hide_number")));
			}
			else
			{
			_element_2_0.StateMachine.SendEvent(new ParamEvent<string>("hide_number"));
			}
		}
		public void element_2_0_hit_static_number()
		{
			Log.Info("Sending event element_2_0 hit_static_number");
			ContextMarshaller.MarshalAsync(Game,() => _element_2_0.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number")));
		}
		
		public void element_2_0_hit_static_number_Sync(bool marshal= true)
		{
			if (marshal)
			{
			Log.Info("Sending event element_2_0 hit_static_number");
			ContextMarshaller.Marshal(Game,() => _element_2_0.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number")));
			}
			else
			{
			_element_2_0.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number"));
			}
		}
		/// <summary>
		/// This mirrors element_2_1_default_number. Resetting both elements takes two separate
		/// calls, and each one marshals its own lambda.
		/// </summary>
		public void element_2_0_default_number()
		{
			Log.Info("Sending event element_2_0 default_number");
			ContextMarshaller.MarshalAsync(Game,() => _element_2_0.StateMachine.SendEvent(new ParamEvent<string>("default_number")));
		}
		
		public void element_2_0_default_number_Sync(bool marshal= true)
		{
			if (marshal)
			{
			Log.Info("Sending event element_2_0 default_number");
			ContextMarshaller.Marshal(Game,() => _element_2_0.StateMachine.SendEvent(new ParamEvent<string>("default_number")));
			}
			else
			{
			_element_2_0.StateMachine.SendEvent(new ParamEvent<string>("default_number"));
			}
		}
		/// <summary>
		/// This targets _element_2_0elementlColor, separate from _element_2_0, so number events do
		/// not change it through this code.
		/// </summary>
		public void element_2_0elementlColor_elementColor_yellow()
		{
			Log.Info("Sending event element_2_0elementlColor elementColor_yellow");
			ContextMarshaller.MarshalAsync(Game,() => _element_2_0elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow")));
		}
		
		public void element_2_0elementlColor_elementColor_yellow_Sync(bool marshal= true)
		{
			if (marshal)
			{
			Log.Info("Sending event element_2_0elementlColor elementColor_yellow");
			ContextMarshaller.Marshal(Game,() => _element_2_0elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow")));
			}
			else
			{
			_element_2_0elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow"));
			}
		}
		/// <summary>
		/// As with the _element_2_1 colour pair, no colour is remembered here. Yellow and default
		/// can be sent in any order and any number of times.
		/// </summary>
		public void element_2_0elementlColor_elementColor_default()
		{
			Log.Info("Sending event element_2_0elementlColor elementColor_default");
			ContextMarshaller.MarshalAsync(Game,() => _element_2_0elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default")));
		}
		
		public void element_2_0elementlColor_elementColor_default_Sync(bool marshal= true)
		{
			if (marshal)
			{
			Log.Info("Sending event element_2_0elementlColor elementColor_default");
			ContextMarshaller.Marshal(Game,() => _element_2_0elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default")));
			}
			else
			{
			_element_2_0elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default"));
			}
		}
		/// <summary>
		/// The _element_4_3 methods below send the same event names as _element_2_0, down to
		/// hit_static_number, and differ only in the field they target.
		/// </summary>
		public void element_4_3_hit_bingo()
		{
			Log.Info("Sending event element_4_3 hit_bingo");
			ContextMarshaller.MarshalAsync(Game,() => _element_4_3.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo")));
		}
		
		public void element_4_3_hit_bingo_Sync(bool marshal= true)
		{
			if (marshal)
			{
			Log.Info("Sending event element_4_3 hit_bingo");
			ContextMarshaller.Marshal(Game,() => _element_4_3.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo")));
			}
			else
			{
			_element_4_3.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo"));
			}
		}
		public void element_4_3_hit_number()
		{
			Log.Info("Sending event element_4_3 hit_number");
			ContextMarshaller.MarshalAsync(Game,() => _element_4_3.StateMachine.SendEvent(new ParamEvent<string>("hit_number")));
		}
		
		/// <summary>
		/// Passing false skips ContextMarshaller and the log. SendEvent then runs on whatever
		/// thread calls this method.
		/// </summary>
		public void element_4_3_hit_number_Sync(bool marshal= true)
		{
			if (marshal)
			{
			Log.Info("Sending event element_4_3 hit_number");
			ContextMarshaller.Marshal(Game,() => _element_4_3.StateMachine.SendEvent(new ParamEvent<string>("hit_number")));
			}
			else
			{
			_element_4_3.StateMachine.SendEvent(new ParamEvent<string>("hit_number"));
			}
		}
		public void element_4_3_present_hit_number_big()
		{
			Log.Info("Sending event element_4_3 present_hit_number_big");
			ContextMarshaller.MarshalAsync(Game,() => _element_4_3.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big")));
		}
		
		public void element_4_3_present_hit_number_big_Sync(bool marshal= true)
		{
			if (marshal)
			{
			Log.Info("Sending event element_4_3 present_hit_number_big");
			ContextMarshaller.Marshal(Game,() => _element_4_3.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big")));
			}
			else
			{
			_element_4_3.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big"));
			}
		}
		/// <summary>
		/// anticipating_number_last is one of the four events that, among the methods here, are
		/// sent to _element_2_0 and _element_4_3 only.
		/// </summary>
		public void element_4_3_anticipating_number_last()
		{
			Log.Info("Sending event element_4_3 anticipating_number_last");
			ContextMarshaller.MarshalAsync(Game,() => _element_4_3.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last")));
		}
		
		public void element_4_3_anticipating_number_last_Sync(bool marshal= true)
		{
			if (marshal)
			{
			Log.Info("Sending event element_4_3 anticipating_number_last");
			ContextMarshaller.Marshal(Game,() => _element_4_3.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last")));
			}
			else
			{
			_element_4_3.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last"));
			}
		}
		public void element_4_3_present_static_number()
		{
			Log.Info("Sending event element_4_3 present_static_number");
			ContextMarshaller.MarshalAsync(Game,() => _element_4_3.StateMachine.SendEvent(new ParamEvent<string>("present_static_number")));
		}
		
		public void element_4_3_present_static_number_Sync(bool marshal= true)
		{
			if (marshal)
			{
			Log.Info("Sending event element_4_3 present_static_number");
			ContextMarshaller.Marshal(Game,() => _element_4_3.StateMachine.SendEvent(new ParamEvent<string>("present_static_number")));
			}
			else
			{
			_element_4_3.StateMachine.SendEvent(new ParamEvent<string>("present_static_number"));
			}
		}
		public void element_4_3_anticipating_number()
		{
			Log.Info("Sending event element_4_3 anticipating_number");
			ContextMarshaller.MarshalAsync(Game,() => _element_4_3.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number")));
		}
		
		/// <summary>
		/// A null _element_4_3 throws a NullReferenceException here on the direct path. On the
		/// marshalled path it throws inside the lambda wherever ContextMarshaller runs it.
		/// </summary>
		public void element_4_3_anticipating_number_Sync(bool marshal= true)
		{
			if (marshal)
			{
			Log.Info("Sending event element_4_3 anticipating_number");
			ContextMarshaller.Marshal(Game,() => _element_4_3.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number")));
			}
			else
			{
			_element_4_3.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number"));
			}
		}
		public void element_4_3_present_hit_number()
		{
			Log.Info("Sending event element_4_3 present_hit_number");
			ContextMarshaller.MarshalAsync(Game,() => _element_4_3.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number")));
		}
		
		public void element_4_3_present_hit_number_Sync(bool marshal= true)
		{
			if (marshal)
			{
			Log.Info("Sending event element_4_3 present_hit_number");
			ContextMarshaller.Marshal(Game,() => _element_4_3.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number")));
			}
			else
			{
			_element_4_3.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number"));
			}
		}
		public void element_4_3_present_number()
		{
			Log.Info("Sending event element_4_3 present_number");
			ContextMarshaller.MarshalAsync(Game,() => _element_4_3.StateMachine.SendEvent(new ParamEvent<string>("present_number")));
		}
		
		public void element_4_3_present_number_Sync(bool marshal= true)
		{
			if (marshal)
			{
			Log.Info("Sending event element_4_3 present_number");
			ContextMarshaller.Marshal(Game,() => _element_4_3.StateMachine.SendEvent(new ParamEvent<string>("present_number")));
			}
			else
			{
			_element_4_3.StateMachine.SendEvent(new ParamEvent<string>("present_number"));
			}
		}
		/// <summary>
		/// The payload differs from anticipating_number_last by its _present suffix. Mixing up the
		/// two sends a different event, with nothing here to warn of it.
		/// </summary>
		public void element_4_3_anticipating_number_last_present()
		{
			Log.Info("Sending event element_4_3 anticipating_number_last_present");
			ContextMarshaller.MarshalAsync(Game,() => _element_4_3.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present")));
		}
		
		public void element_4_3_anticipating_number_last_present_Sync(bool marshal= true)
		{
			if (marshal)
			{
			Log.Info("Sending event element_4_3 anticipating_number_last_present");
			ContextMarshaller.Marshal(Game,() => _element_4_3.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present")));
			}
			else
			{
			_element_4_3.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present"));
			}
		}
		/// <summary>
		/// Calls to this method and its _Sync form do not coordinate. Each one sends hide_number
		/// again, whatever was sent before.
		/// </summary>
		public void element_4_3_hide_number()
		{
			Log.Info("Sending event element_4_3 hide_number");
			ContextMarshaller.MarshalAsync(Game,() => _element_4_3.StateMachine.SendEvent(new ParamEvent<string>("hide_number")));
		}
		
		public void element_4_3_hide_number_Sync(bool marshal= true)
		{
			if (marshal)
			{
			Log.Info("Sending event element_4_3 hide_number");
			ContextMarshaller.Marshal(Game,() => _element_4_3.StateMachine.SendEvent(new ParamEvent<string>("hide_number")));
			}
			else
			{
			_element_4_3.StateMachine.SendEvent(new ParamEvent<string>("hide_number"));
			}
		}
		/// <summary>
		/// This is fire-and-forget like the other plain methods. Whatever MarshalAsync returns is
		/// not kept, so the caller has no way to wait on or observe the send to _element_4_3.
		/// </summary>
		public void element_4_3_hit_static_number()
		{
			Log.Info("Sending event element_4_3 hit_static_number");
			ContextMarshaller.MarshalAsync(Game,() => _element_4_3.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number")));
		}

	}

}
