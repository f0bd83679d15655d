/*
 * Drives the visual state of several named card elements by sending string events to each
 * element's StateMachine. Every event gets a pair of public methods. One logs and hands the send
 * to ContextMarshaller.MarshalAsync with Game, keeping nothing that call returns. The other lets
 * the caller choose between ContextMarshaller.Marshal and a direct call on the current thread. The
 * only state involved is the per-element fields such as _element_2_4, which are read but never
 * written here, and each send builds a fresh ParamEvent<string> whose payload is the event name.
 */
namespace Solrivex.FeaturePlugins.Valdaria.BaseViews
{
	using System.Collections.Generic;
	using Pulse;
	using Pulse.Scene;
	using Pulse.Events;
	using UI;
	using Solrivex.Shared;
	using Solrivex.Features;
	using Solrivex.Common;
	
	public partial class ValdariacardViewBase : Node
	{
	
		/// <summary>
		/// Asynchronous form of the yellow colour event for _element_4_0elementlColor. It logs,
		/// then passes a lambda to ContextMarshaller.MarshalAsync together with Game. Nothing from
		/// that call is stored or awaited, so this method has no way to report whether the event
		/// was delivered.
		/// </summary>
		public void element_4_0elementlColor_elementColor_yellow()
		{
			// The log entry is written on the calling thread before any marshalling, so it records
			// that a send was requested, not that the state machine received it.
			Log.Info("Sending event element_4_0elementlColor elementColor_yellow", null);
			// The lambda captures this rather than the field's current value, so
			// _element_4_0elementlColor is read only when the delegate runs. A reassignment made
			// in between is the one used, and a null field throws inside the delegate, not in this
			// method.
			ContextMarshaller.MarshalAsync(Game, () => _element_4_0elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow")));
		}

		/// <summary>
		/// Same target and event as the method above, but the caller picks the path. With marshal
		/// true (the default) the send goes through ContextMarshaller.Marshal with Game; with false
		/// it runs directly on the caller's thread.
		/// </summary>
		public void element_4_0elementlColor_elementColor_yellow_Sync(bool marshal = true)
		{
			// Passing false skips the log line as well as the marshal, so callers that rely on the
			// log entry must keep the default.
			if (marshal)
			{
				Log.Info("Sending event element_4_0elementlColor elementColor_yellow", null);
				// Uses the same target and event string as the asynchronous variant. If the event
				// is renamed in the state machine, both methods must be changed together.
				ContextMarshaller.Marshal(Game, () => _element_4_0elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow")));
			}
			else
			{
				// Direct path: SendEvent runs immediately on the current thread, and any exception
				// it throws reaches this caller unchanged.
				_element_4_0elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow"));
			}
		}
		
		/// <summary>
		/// Sends "elementColor_default" to the same colour element. Together with the yellow event,
		/// these are the only two events this file sends to _element_4_0elementlColor.
		/// </summary>
		public void element_4_0elementlColor_elementColor_default()
		{
			Log.Info("Sending event element_4_0elementlColor elementColor_default", null);
			// Same log-then-MarshalAsync pattern as the yellow event. Only the string literal
			// differs, so the two methods are told apart solely by that text.
			ContextMarshaller.MarshalAsync(Game, () => _element_4_0elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default")));
		}

		/// <summary>
		/// Example: element_4_0elementlColor_elementColor_default_Sync() logs and marshals through
		/// Marshal. element_4_0elementlColor_elementColor_default_Sync(false) sends at once and
		/// logs nothing.
		/// </summary>
		public void element_4_0elementlColor_elementColor_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_4_0elementlColor elementColor_default", null);
				ContextMarshaller.Marshal(Game, () => _element_4_0elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default")));
			}
			else
			{
				// No logging on this branch, so direct sends leave no trace in the log.
				_element_4_0elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default"));
			}
		}
		
		/// <summary>
		/// First of the _element_2_4 events. The literal "hit_bingo" must match an event name in
		/// that element's state machine exactly, including case, because the compiler cannot check
		/// a string.
		/// </summary>
		public void element_2_4_hit_bingo()
		{
			// The log text repeats the field name without its underscore, then a space, then the
			// event name, which keeps log entries searchable by element and event.
			Log.Info("Sending event element_2_4 hit_bingo", null);
			// Each call allocates a new ParamEvent<string>, so no event object is shared between
			// sends or between elements.
			ContextMarshaller.MarshalAsync(Game, () => _element_2_4.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo")));
		}

		/// <summary>
		/// Example: element_2_4_hit_bingo_Sync() logs and marshals through Marshal.
		/// element_2_4_hit_bingo_Sync(false) calls SendEvent immediately with no log entry.
		/// </summary>
		public void element_2_4_hit_bingo_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_2_4 hit_bingo", null);
				ContextMarshaller.Marshal(Game, () => _element_2_4.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo")));
			}
			else
			{
				_element_2_4.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo"));
			}
		}
		
		/// <summary>
		/// Sends "hit_number", a separate string from "hit_bingo" and "hit_static_number". Calling
		/// one of these methods never sends the others.
		/// </summary>
		public void element_2_4_hit_number()
		{
			Log.Info("Sending event element_2_4 hit_number", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_2_4.StateMachine.SendEvent(new ParamEvent<string>("hit_number")));
		}

		/// <summary>
		/// Same marshal choice as the other _Sync methods; the default true keeps the log and the
		/// marshalled path.
		/// </summary>
		public void element_2_4_hit_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_2_4 hit_number", null);
				ContextMarshaller.Marshal(Game, () => _element_2_4.StateMachine.SendEvent(new ParamEvent<string>("hit_number")));
			}
			else
			{
				_element_2_4.StateMachine.SendEvent(new ParamEvent<string>("hit_number"));
			}
		}
		
		/// <summary>
		/// "present_hit_number_big" and "present_hit_number" are distinct literals with their own
		/// method pairs. Choosing the wrong pair sends a different event, not a variant of the same
		/// one.
		/// </summary>
		public void element_2_4_present_hit_number_big()
		{
			Log.Info("Sending event element_2_4 present_hit_number_big", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_2_4.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big")));
		}

		/// <summary>
		/// The bool parameter only selects between Marshal and a direct SendEvent; it has no effect
		/// on which event string is sent.
		/// </summary>
		public void element_2_4_present_hit_number_big_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_2_4 present_hit_number_big", null);
				ContextMarshaller.Marshal(Game, () => _element_2_4.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big")));
			}
			else
			{
				_element_2_4.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big"));
			}
		}
		
		/// <summary>
		/// Sends "anticipating_number_last". The longer "anticipating_number_last_present" and the
		/// shorter "anticipating_number" have their own methods.
		/// </summary>
		public void element_2_4_anticipating_number_last()
		{
			Log.Info("Sending event element_2_4 anticipating_number_last", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_2_4.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last")));
		}

		/// <summary>
		/// Like every _Sync method here, it returns nothing, so the caller cannot tell from this
		/// method whether the state machine accepted the event.
		/// </summary>
		public void element_2_4_anticipating_number_last_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_2_4 anticipating_number_last", null);
				ContextMarshaller.Marshal(Game, () => _element_2_4.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last")));
			}
			else
			{
				_element_2_4.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last"));
			}
		}
		
		/// <summary>
		/// Sends "present_static_number" to _element_2_4. The literal is duplicated in the log, the
		/// marshalled lambda and the direct call, so all three must be kept in step.
		/// </summary>
		public void element_2_4_present_static_number()
		{
			Log.Info("Sending event element_2_4 present_static_number", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_2_4.StateMachine.SendEvent(new ParamEvent<string>("present_static_number")));
		}

		/// <summary>
		/// The log line sits inside the marshal branch only, matching the other _Sync methods.
		/// </summary>
		public void element_2_4_present_static_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_2_4 present_static_number", null);
				ContextMarshaller.Marshal(Game, () => _element_2_4.StateMachine.SendEvent(new ParamEvent<string>("present_static_number")));
			}
			else
			{
				_element_2_4.StateMachine.SendEvent(new ParamEvent<string>("present_static_number"));
			}
		}
		
		/// <summary>
		/// Sends "anticipating_number"; see the _last and _last_present methods for the related
		/// event strings.
		/// </summary>
		public void element_2_4_anticipating_number()
		{
			Log.Info("Sending event element_2_4 anticipating_number", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_2_4.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number")));
		}

		public void element_2_4_anticipating_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_2_4 anticipating_number", null);
				ContextMarshaller.Marshal(Game, () => _element_2_4.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number")));
			}
			else
			{
				_element_2_4.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number"));
			}
		}
		
		/// <summary>
		/// Sends "present_hit_number", the shorter sibling of "present_hit_number_big".
		/// </summary>
		public void element_2_4_present_hit_number()
		{
			Log.Info("Sending event element_2_4 present_hit_number", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_2_4.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number")));
		}

		public void element_2_4_present_hit_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_2_4 present_hit_number", null);
				ContextMarshaller.Marshal(Game, () => _element_2_4.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number")));
			}
			else
			{
				_element_2_4.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number"));
			}
		}
		
		/// <summary>
		/// Sends "present_number" through the same asynchronous log-then-MarshalAsync pattern.
		/// </summary>
		public void element_2_4_present_number()
		{
			Log.Info("Sending event element_2_4 present_number", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_2_4.StateMachine.SendEvent(new ParamEvent<string>("present_number")));
		}

		public void element_2_4_present_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_2_4 present_number", null);
				ContextMarshaller.Marshal(Game, () => _element_2_4.StateMachine.SendEvent(new ParamEvent<string>("present_number")));
			}
			else
			{
				_element_2_4.StateMachine.SendEvent(new ParamEvent<string>("present_number"));
			}
		}
		
		/// <summary>
		/// Sends "anticipating_number_last_present", which differs from "anticipating_number_last"
		/// only by its suffix. A typo that drops the suffix would silently send the other event.
		/// </summary>
		public void element_2_4_anticipating_number_last_present()
		{
			Log.Info("Sending event element_2_4 anticipating_number_last_present", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_2_4.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present")));
		}

		public void element_2_4_anticipating_number_last_present_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_2_4 anticipating_number_last_present", null);
				ContextMarshaller.Marshal(Game, () => _element_2_4.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present")));
			}
			else
			{
				_element_2_4.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present"));
			}
		}
		
		/// <summary>
		/// Sends "hide_number" to _element_2_4. Only the event string distinguishes it from the
		/// present_ methods; none of them check the element's current state first.
		/// </summary>
		public void element_2_4_hide_number()
		{
			Log.Info("Sending event element_2_4 hide_number", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_2_4.StateMachine.SendEvent(new ParamEvent<string>("hide_number")));
		}

		public void element_2_4_hide_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_2_4 hide_number", null);
				ContextMarshaller.Marshal(Game, () => _element_2_4.StateMachine.SendEvent(new ParamEvent<string>("hide_number")));
			}
			else
			{
				_element_2_4.StateMachine.SendEvent(new ParamEvent<string>("hide_number"));
			}
		}
		
		/// <summary>
		/// Sends "hit_static_number", separate from "hit_number" and "present_static_number".
		/// </summary>
		public void element_2_4_hit_static_number()
		{
			Log.Info("Sending event element_2_4 hit_static_number", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_2_4.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number")));
		}

		public void element_2_4_hit_static_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_2_4 hit_static_number", null);
				ContextMarshaller.Marshal(Game, () => _element_2_4.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number")));
			}
			else
			{
				_element_2_4.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number"));
			}
		}
		
		/// <summary>
		/// Sends "default_number", the last _element_2_4 event in this file.
		/// </summary>
		public void element_2_4_default_number()
		{
			Log.Info("Sending event element_2_4 default_number", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_2_4.StateMachine.SendEvent(new ParamEvent<string>("default_number")));
		}

		public void element_2_4_default_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_2_4 default_number", null);
				ContextMarshaller.Marshal(Game, () => _element_2_4.StateMachine.SendEvent(new ParamEvent<string>("default_number")));
			}
			else
			{
				_element_2_4.StateMachine.SendEvent(new ParamEvent<string>("default_number"));
			}
		}
		
		/// <summary>
		/// _element_2_4elementlColor is a separate field from _element_2_4, with its own
		/// StateMachine. Colour events therefore never reach the number element, and number events
		/// never reach the colour one.
		/// </summary>
		public void element_2_4elementlColor_elementColor_yellow()
		{
			Log.Info("Sending event element_2_4elementlColor elementColor_yellow", null);
			// Same yellow event string as the _element_4_0elementlColor methods, sent to a
			// different target.
			ContextMarshaller.MarshalAsync(Game, () => _element_2_4elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow")));
		}

		/// <summary>
		/// With marshal false the colour change is applied on the caller's thread with no log
		/// entry.
		/// </summary>
		public void element_2_4elementlColor_elementColor_yellow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_2_4elementlColor elementColor_yellow", null);
				ContextMarshaller.Marshal(Game, () => _element_2_4elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow")));
			}
			else
			{
				_element_2_4elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow"));
			}
		}
		
		/// <summary>
		/// Sends "elementColor_default" to _element_2_4elementlColor. Calling this after the yellow
		/// method does not undo anything here; whatever the reset does is left to that state
		/// machine.
		/// </summary>
		public void element_2_4elementlColor_elementColor_default()
		{
			Log.Info("Sending event element_2_4elementlColor elementColor_default", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_2_4elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default")));
		}

		public void element_2_4elementlColor_elementColor_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_2_4elementlColor elementColor_default", null);
				ContextMarshaller.Marshal(Game, () => _element_2_4elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default")));
			}
			else
			{
				_element_2_4elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default"));
			}
		}
		
		/// <summary>
		/// Start of the _element_2_3 events. Apart from the field name and log text, each method
		/// mirrors its _element_2_4 counterpart, so a change to one group usually needs the same
		/// change to the other.
		/// </summary>
		public void element_2_3_hit_bingo()
		{
			Log.Info("Sending event element_2_3 hit_bingo", null);
			// The lambda reads _element_2_3 when it runs, so the field must be assigned by then or
			// the delegate throws a NullReferenceException.
			ContextMarshaller.MarshalAsync(Game, () => _element_2_3.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo")));
		}

		/// <summary>
		/// Example: element_2_3_hit_bingo_Sync(false) sends "hit_bingo" to _element_2_3
		/// immediately, with no marshal and no log.
		/// </summary>
		public void element_2_3_hit_bingo_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_2_3 hit_bingo", null);
				ContextMarshaller.Marshal(Game, () => _element_2_3.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo")));
			}
			else
			{
				_element_2_3.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo"));
			}
		}
		
		/// <summary>
		/// Sends "hit_number" to _element_2_3, the same string used for _element_2_4.
		/// </summary>
		public void element_2_3_hit_number()
		{
			Log.Info("Sending event element_2_3 hit_number", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_2_3.StateMachine.SendEvent(new ParamEvent<string>("hit_number")));
		}

		public void element_2_3_hit_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_2_3 hit_number", null);
				ContextMarshaller.Marshal(Game, () => _element_2_3.StateMachine.SendEvent(new ParamEvent<string>("hit_number")));
			}
			else
			{
				_element_2_3.StateMachine.SendEvent(new ParamEvent<string>("hit_number"));
			}
		}
		
		/// <summary>
		/// Sends "present_hit_number_big" to _element_2_3.
		/// </summary>
		public void element_2_3_present_hit_number_big()
		{
			Log.Info("Sending event element_2_3 present_hit_number_big", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_2_3.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big")));
		}

		public void element_2_3_present_hit_number_big_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_2_3 present_hit_number_big", null);
				ContextMarshaller.Marshal(Game, () => _element_2_3.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big")));
			}
			else
			{
				_element_2_3.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big"));
			}
		}
		
		/// <summary>
		/// Sends "anticipating_number_last" to _element_2_3.
		/// </summary>
		public void element_2_3_anticipating_number_last()
		{
			Log.Info("Sending event element_2_3 anticipating_number_last", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_2_3.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last")));
		}

		public void element_2_3_anticipating_number_last_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_2_3 anticipating_number_last", null);
				ContextMarshaller.Marshal(Game, () => _element_2_3.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last")));
			}
			else
			{
				_element_2_3.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last"));
			}
		}
		
		/// <summary>
		/// Sends "present_static_number" to _element_2_3.
		/// </summary>
		public void element_2_3_present_static_number()
		{
			Log.Info("Sending event element_2_3 present_static_number", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_2_3.StateMachine.SendEvent(new ParamEvent<string>("present_static_number")));
		}

		public void element_2_3_present_static_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_2_3 present_static_number", null);
				ContextMarshaller.Marshal(Game, () => _element_2_3.StateMachine.SendEvent(new ParamEvent<string>("present_static_number")));
			}
			else
			{
				_element_2_3.StateMachine.SendEvent(new ParamEvent<string>("present_static_number"));
			}
		}
		
		/// <summary>
		/// Sends "anticipating_number" to _element_2_3.
		/// </summary>
		public void element_2_3_anticipating_number()
		{
			Log.Info("Sending event element_2_3 anticipating_number", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_2_3.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number")));
		}

		public void element_2_3_anticipating_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_2_3 anticipating_number", null);
				ContextMarshaller.Marshal(Game, () => _element_2_3.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number")));
			}
			else
			{
				_element_2_3.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number"));
			}
		}
		
		/// <summary>
		/// Sends "present_hit_number" to _element_2_3.
		/// </summary>
		public void element_2_3_present_hit_number()
		{
			Log.Info("Sending event element_2_3 present_hit_number", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_2_3.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number")));
		}

		public void element_2_3_present_hit_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_2_3 present_hit_number", null);
				ContextMarshaller.Marshal(Game, () => _element_2_3.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number")));
			}
			else
			{
				_element_2_3.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number"));
			}
		}
		
		/// <summary>
		/// Sends "present_number" to _element_2_3.
		/// </summary>
		public void element_2_3_present_number()
		{
			Log.Info("Sending event element_2_3 present_number", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_2_3.StateMachine.SendEvent(new ParamEvent<string>("present_number")));
		}

		public void element_2_3_present_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_2_3 present_number", null);
				ContextMarshaller.Marshal(Game, () => _element_2_3.StateMachine.SendEvent(new ParamEvent<string>("present_number")));
			}
			else
			{
				_element_2_3.StateMachine.SendEvent(new ParamEvent<string>("present_number"));
			}
		}
		
		/// <summary>
		/// Sends "anticipating_number_last_present" to _element_2_3. Keep the full suffix to avoid
		/// sending "anticipating_number_last" instead.
		/// </summary>
		public void element_2_3_anticipating_number_last_present()
		{
			Log.Info("Sending event element_2_3 anticipating_number_last_present", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_2_3.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present")));
		}

		public void element_2_3_anticipating_number_last_present_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_2_3 anticipating_number_last_present", null);
				ContextMarshaller.Marshal(Game, () => _element_2_3.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present")));
			}
			else
			{
				_element_2_3.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present"));
			}
		}
		
		/// <summary>
		/// Sends "hide_number" to _element_2_3.
		/// </summary>
		public void element_2_3_hide_number()
		{
			Log.Info("Sending event element_2_3 hide_number", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_2_3.StateMachine.SendEvent(new ParamEvent<string>("hide_number")));
		}

		public void element_2_3_hide_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_2_3 hide_number", null);
				ContextMarshaller.Marshal(Game, () => _element_2_3.StateMachine.SendEvent(new ParamEvent<string>("hide_number")));
			}
			else
			{
				_element_2_3.StateMachine.SendEvent(new ParamEvent<string>("hide_number"));
			}
		}
		
		/// <summary>
		/// Sends "hit_static_number" to _element_2_3.
		/// </summary>
		public void element_2_3_hit_static_number()
		{
			Log.Info("Sending event element_2_3 hit_static_number", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_2_3.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number")));
		}

		public void element_2_3_hit_static_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_2_3 hit_static_number", null);
				ContextMarshaller.Marshal(Game, () => _element_2_3.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number")));
			}
			else
			{
				_element_2_3.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number"));
			}
		}
		
		/// <summary>
		/// Sends "default_number" to _element_2_3.
		/// </summary>
		public void element_2_3_default_number()
		{
			Log.Info("Sending event element_2_3 default_number", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_2_3.StateMachine.SendEvent(new ParamEvent<string>("default_number")));
		}

		public void element_2_3_default_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_2_3 default_number", null);
				ContextMarshaller.Marshal(Game, () => _element_2_3.StateMachine.SendEvent(new ParamEvent<string>("default_number")));
			}
			else
			{
				_element_2_3.StateMachine.SendEvent(new ParamEvent<string>("default_number"));
			}
		}
		
		/// <summary>
		/// Yellow colour event for _element_2_3elementlColor, which is a separate target from
		/// _element_2_3.
		/// </summary>
		public void element_2_3elementlColor_elementColor_yellow()
		{
			Log.Info("Sending event element_2_3elementlColor elementColor_yellow", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_2_3elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow")));
		}

		public void element_2_3elementlColor_elementColor_yellow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_2_3elementlColor elementColor_yellow", null);
				ContextMarshaller.Marshal(Game, () => _element_2_3elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow")));
			}
			else
			{
				_element_2_3elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow"));
			}
		}
		
		/// <summary>
		/// Default colour event for _element_2_3elementlColor.
		/// </summary>
		public void element_2_3elementlColor_elementColor_default()
		{
			Log.Info("Sending event element_2_3elementlColor elementColor_default", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_2_3elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default")));
		}

		/// <summary>
		/// Same marshal choice as the other _Sync methods. The default marshals and logs; false
		/// sends directly.
		/// </summary>
		public void element_2_3elementlColor_elementColor_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_2_3elementlColor elementColor_default", null);
				ContextMarshaller.Marshal(Game, () => _element_2_3elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default")));
			}
			else
			{
				_element_2_3elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default"));
			}
		}
		
		/// <summary>
		/// Start of the _element_2_1 events, using the same strings and the same asynchronous and
		/// _Sync pattern as the other number elements.
		/// </summary>
		public void element_2_1_hit_bingo()
		{
			Log.Info("Sending event element_2_1 hit_bingo", null);
			// Like every asynchronous method here, the field is read only when the marshalled
			// lambda executes.
			ContextMarshaller.MarshalAsync(Game, () => _element_2_1.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo")));
		}

		public void element_2_1_hit_bingo_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_2_1 hit_bingo", null);
				ContextMarshaller.Marshal(Game, () => _element_2_1.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo")));
			}
			else
			{
				_element_2_1.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo"));
			}
		}
		
		/// <summary>
		/// Sends "hit_number" to _element_2_1.
		/// </summary>
		public void element_2_1_hit_number()
		{
			Log.Info("Sending event element_2_1 hit_number", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_2_1.StateMachine.SendEvent(new ParamEvent<string>("hit_number")));
		}

		public void element_2_1_hit_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_2_1 hit_number", null);
				ContextMarshaller.Marshal(Game, () => _element_2_1.StateMachine.SendEvent(new ParamEvent<string>("hit_number")));
			}
			else
			{
				_element_2_1.StateMachine.SendEvent(new ParamEvent<string>("hit_number"));
			}
		}
		
		/// <summary>
		/// Sends "present_hit_number_big" to _element_2_1.
		/// </summary>
		public void element_2_1_present_hit_number_big()
		{
			Log.Info("Sending event element_2_1 present_hit_number_big", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_2_1.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big")));
		}

		public void element_2_1_present_hit_number_big_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_2_1 present_hit_number_big", null);
				ContextMarshaller.Marshal(Game, () => _element_2_1.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big")));
			}
			else
			{
				_element_2_1.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big"));
			}
		}
		
		/// <summary>
		/// Sends "anticipating_number_last" to _element_2_1.
		/// </summary>
		public void element_2_1_anticipating_number_last()
		{
			Log.Info("Sending event element_2_1 anticipating_number_last", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_2_1.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last")));
		}

		/// <summary>
		/// The final _Sync method follows the same rule as all the others: marshal true logs and
		/// goes through Marshal, while false calls SendEvent at once without logging.
		/// </summary>
		public void element_2_1_anticipating_number_last_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_2_1 anticipating_number_last", null);
				ContextMarshaller.Marshal(Game, () => _element_2_1.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last")));
			}
			else
			{
				_element_2_1.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last"));
			}
		}
	}
}
