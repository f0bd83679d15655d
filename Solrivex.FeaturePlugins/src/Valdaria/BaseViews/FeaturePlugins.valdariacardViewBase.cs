/*
 * Sends fixed string events to the StateMachine of several scene-node members
 * (_element_1_0elementlColor, _element_0_4, _element_0_4elementlColor, _element_0_3,
 * _element_0_3elementlColor and _element_0_2), with one public method per member-and-event pair.
 * Each plain method logs the event and passes a lambda, together with Game, to
 * ContextMarshaller.MarshalAsync. Each _Sync variant takes a marshal flag. When the flag is true
 * it logs and hands the same kind of lambda to ContextMarshaller.Marshal. When it is false it
 * calls SendEvent directly on the calling thread and writes no log line. The methods keep no state
 * of their own and need no particular call order among themselves.
 */
using Autofac;
using MetroLog;
using Pulse.Scene;
using Pulse.Events;
using Pulse;
using Solrivex.Features;

namespace Solrivex.FeaturePlugins.Valdaria.BaseViews
{
	public partial class ValdariacardViewBase : Pulse.Scene.Node
	{
		/// <summary>
		/// Sends "elementColor_yellow" to _element_1_0elementlColor. The marshal parameter defaults
		/// to true, so a bare call element_1_0elementlColor_elementColor_yellow_Sync() takes the
		/// logged, marshalled branch.
		/// </summary>
		public void element_1_0elementlColor_elementColor_yellow_Sync(bool marshal = true)
		{
			// The flag alone chooses the route; the event string and the target member are the
			// same in both branches.
			if (marshal)
			{
				// Only the marshalled branch logs, so a send made with marshal set to false leaves
				// no entry in this log.
				Log.Info("Sending event element_1_0elementlColor elementColor_yellow");
				// The lambda captures this, so _element_1_0elementlColor is read and the
				// ParamEvent is built only when the marshaller runs the lambda, not at this point.
				// This branch uses Marshal, where the plain methods use MarshalAsync.
				ContextMarshaller.Marshal(Game, () => _element_1_0elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow")));
			}
			else
			{
				// Bypasses ContextMarshaller entirely, so SendEvent runs on whatever thread called
				// this method; the caller alone decides which thread the state machine sees.
				_element_1_0elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow"));
			}
		}

		/// <summary>
		/// Sends "elementColor_default" to the same member through MarshalAsync. The method returns
		/// void, so the caller gets no result and no completion signal for the event.
		/// </summary>
		public void element_1_0elementlColor_elementColor_default()
		{
			Log.Info("Sending event element_1_0elementlColor elementColor_default");
			// A new ParamEvent<string> is created each time the lambda runs, so repeated calls
			// never share one event object.
			ContextMarshaller.MarshalAsync(Game, () => _element_1_0elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default")));
		}

		/// <summary>
		/// Same two-way choice as the yellow _Sync method, with "elementColor_default" as the event
		/// string.
		/// </summary>
		public void element_1_0elementlColor_elementColor_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_1_0elementlColor elementColor_default");
				// Marshalled path: Game is passed as the first argument, just as in the
				// MarshalAsync calls, and Marshal then runs the lambda.
				ContextMarshaller.Marshal(Game, () => _element_1_0elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default")));
			}
			else
			{
				// Direct path: no log and no marshaller.
				_element_1_0elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default"));
			}
		}

		/// <summary>
		/// First of _element_0_4's methods. Each method name is the member prefix followed by the
		/// exact event string, so element_0_4_hit_bingo sends "hit_bingo".
		/// </summary>
		public void element_0_4_hit_bingo()
		{
			Log.Info("Sending event element_0_4 hit_bingo");
			// The log text is written with the event name literally, so keep it in step with the
			// string inside the lambda if either is changed.
			ContextMarshaller.MarshalAsync(Game, () => _element_0_4.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo")));
		}

		/// <summary>
		/// Worked case: element_0_4_hit_bingo_Sync() with the default true logs once and passes the
		/// send to Marshal. element_0_4_hit_bingo_Sync(false) sends "hit_bingo" to _element_0_4
		/// immediately, without a log entry.
		/// </summary>
		public void element_0_4_hit_bingo_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_0_4 hit_bingo");
				ContextMarshaller.Marshal(Game, () => _element_0_4.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo")));
			}
			else
			{
				_element_0_4.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo"));
			}
		}

		/// <summary>
		/// Sends "hit_number" to _element_0_4 through MarshalAsync.
		/// </summary>
		public void element_0_4_hit_number()
		{
			Log.Info("Sending event element_0_4 hit_number");
			ContextMarshaller.MarshalAsync(Game, () => _element_0_4.StateMachine.SendEvent(new ParamEvent<string>("hit_number")));
		}

		/// <summary>
		/// With marshal false, ParamEvent&lt;string&gt;("hit_number") reaches
		/// _element_0_4.StateMachine inside this call, before the method returns.
		/// </summary>
		public void element_0_4_hit_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_0_4 hit_number");
				ContextMarshaller.Marshal(Game, () => _element_0_4.StateMachine.SendEvent(new ParamEvent<string>("hit_number")));
			}
			else
			{
				_element_0_4.StateMachine.SendEvent(new ParamEvent<string>("hit_number"));
			}
		}

		/// <summary>
		/// Sends "present_hit_number_big". This is a separate string from "present_hit_number", and
		/// the two are sent by separate methods.
		/// </summary>
		public void element_0_4_present_hit_number_big()
		{
			Log.Info("Sending event element_0_4 present_hit_number_big");
			ContextMarshaller.MarshalAsync(Game, () => _element_0_4.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big")));
		}

		/// <summary>
		/// Marshal variant of the present_hit_number_big send; branch behaviour matches every other
		/// _Sync method here.
		/// </summary>
		public void element_0_4_present_hit_number_big_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_0_4 present_hit_number_big");
				ContextMarshaller.Marshal(Game, () => _element_0_4.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big")));
			}
			else
			{
				_element_0_4.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big"));
			}
		}

		/// <summary>
		/// Sends "anticipating_number_last". The methods for "anticipating_number" and
		/// "anticipating_number_last_present" send different strings, so each needs its own call.
		/// </summary>
		public void element_0_4_anticipating_number_last()
		{
			Log.Info("Sending event element_0_4 anticipating_number_last");
			ContextMarshaller.MarshalAsync(Game, () => _element_0_4.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last")));
		}

		/// <summary>
		/// The default marshal true means callers that omit the argument always go through the
		/// marshaller and are logged.
		/// </summary>
		public void element_0_4_anticipating_number_last_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_0_4 anticipating_number_last");
				ContextMarshaller.Marshal(Game, () => _element_0_4.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last")));
			}
			else
			{
				_element_0_4.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last"));
			}
		}

		/// <summary>
		/// Sends "present_static_number" to _element_0_4 through MarshalAsync.
		/// </summary>
		public void element_0_4_present_static_number()
		{
			Log.Info("Sending event element_0_4 present_static_number");
			ContextMarshaller.MarshalAsync(Game, () => _element_0_4.StateMachine.SendEvent(new ParamEvent<string>("present_static_number")));
		}

		/// <summary>
		/// Synchronous form of present_static_number; the false branch sends without the log line.
		/// </summary>
		public void element_0_4_present_static_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_0_4 present_static_number");
				ContextMarshaller.Marshal(Game, () => _element_0_4.StateMachine.SendEvent(new ParamEvent<string>("present_static_number")));
			}
			else
			{
				_element_0_4.StateMachine.SendEvent(new ParamEvent<string>("present_static_number"));
			}
		}

		/// <summary>
		/// Sends "anticipating_number" to _element_0_4 through MarshalAsync.
		/// </summary>
		public void element_0_4_anticipating_number()
		{
			Log.Info("Sending event element_0_4 anticipating_number");
			ContextMarshaller.MarshalAsync(Game, () => _element_0_4.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number")));
		}

		/// <summary>
		/// _Sync form of anticipating_number, with the usual marshalled and direct routes.
		/// </summary>
		public void element_0_4_anticipating_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_0_4 anticipating_number");
				ContextMarshaller.Marshal(Game, () => _element_0_4.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number")));
			}
			else
			{
				_element_0_4.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number"));
			}
		}

		/// <summary>
		/// Sends "present_hit_number", which is distinct from the "_big" variant above.
		/// </summary>
		public void element_0_4_present_hit_number()
		{
			Log.Info("Sending event element_0_4 present_hit_number");
			ContextMarshaller.MarshalAsync(Game, () => _element_0_4.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number")));
		}

		/// <summary>
		/// The marshalled branch logs and sends through Marshal; the direct branch sends only.
		/// </summary>
		public void element_0_4_present_hit_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_0_4 present_hit_number");
				ContextMarshaller.Marshal(Game, () => _element_0_4.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number")));
			}
			else
			{
				_element_0_4.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number"));
			}
		}

		/// <summary>
		/// Sends "present_number" to _element_0_4 through MarshalAsync.
		/// </summary>
		public void element_0_4_present_number()
		{
			Log.Info("Sending event element_0_4 present_number");
			ContextMarshaller.MarshalAsync(Game, () => _element_0_4.StateMachine.SendEvent(new ParamEvent<string>("present_number")));
		}

		/// <summary>
		/// _Sync form of present_number.
		/// </summary>
		public void element_0_4_present_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_0_4 present_number");
				ContextMarshaller.Marshal(Game, () => _element_0_4.StateMachine.SendEvent(new ParamEvent<string>("present_number")));
			}
			else
			{
				_element_0_4.StateMachine.SendEvent(new ParamEvent<string>("present_number"));
			}
		}

		/// <summary>
		/// Sends "anticipating_number_last_present", the longest of _element_0_4's event strings.
		/// </summary>
		public void element_0_4_anticipating_number_last_present()
		{
			Log.Info("Sending event element_0_4 anticipating_number_last_present");
			ContextMarshaller.MarshalAsync(Game, () => _element_0_4.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present")));
		}

		/// <summary>
		/// _Sync form of anticipating_number_last_present.
		/// </summary>
		public void element_0_4_anticipating_number_last_present_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_0_4 anticipating_number_last_present");
				ContextMarshaller.Marshal(Game, () => _element_0_4.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present")));
			}
			else
			{
				_element_0_4.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present"));
			}
		}

		/// <summary>
		/// Sends "hide_number" to _element_0_4 through MarshalAsync.
		/// </summary>
		public void element_0_4_hide_number()
		{
			Log.Info("Sending event element_0_4 hide_number");
			ContextMarshaller.MarshalAsync(Game, () => _element_0_4.StateMachine.SendEvent(new ParamEvent<string>("hide_number")));
		}

		/// <summary>
		/// _Sync form of hide_number; the direct branch sends on the caller's thread.
		/// </summary>
		public void element_0_4_hide_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_0_4 hide_number");
				ContextMarshaller.Marshal(Game, () => _element_0_4.StateMachine.SendEvent(new ParamEvent<string>("hide_number")));
			}
			else
			{
				_element_0_4.StateMachine.SendEvent(new ParamEvent<string>("hide_number"));
			}
		}

		/// <summary>
		/// Sends "hit_static_number" to _element_0_4 through MarshalAsync.
		/// </summary>
		public void element_0_4_hit_static_number()
		{
			Log.Info("Sending event element_0_4 hit_static_number");
			ContextMarshaller.MarshalAsync(Game, () => _element_0_4.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number")));
		}

		/// <summary>
		/// _Sync form of hit_static_number.
		/// </summary>
		public void element_0_4_hit_static_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_0_4 hit_static_number");
				ContextMarshaller.Marshal(Game, () => _element_0_4.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number")));
			}
			else
			{
				_element_0_4.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number"));
			}
		}

		/// <summary>
		/// Sends "default_number" to _element_0_4 through MarshalAsync.
		/// </summary>
		public void element_0_4_default_number()
		{
			Log.Info("Sending event element_0_4 default_number");
			ContextMarshaller.MarshalAsync(Game, () => _element_0_4.StateMachine.SendEvent(new ParamEvent<string>("default_number")));
		}

		/// <summary>
		/// _Sync form of default_number.
		/// </summary>
		public void element_0_4_default_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_0_4 default_number");
				ContextMarshaller.Marshal(Game, () => _element_0_4.StateMachine.SendEvent(new ParamEvent<string>("default_number")));
			}
			else
			{
				_element_0_4.StateMachine.SendEvent(new ParamEvent<string>("default_number"));
			}
		}

		/// <summary>
		/// Colour events go to _element_0_4elementlColor, a separate member from _element_0_4, so
		/// number events and colour events reach different state machines.
		/// </summary>
		public void element_0_4elementlColor_elementColor_yellow()
		{
			Log.Info("Sending event element_0_4elementlColor elementColor_yellow");
			// The target here is _element_0_4elementlColor; only the member differs from the
			// element_1_0 colour methods, and the event strings are the same.
			ContextMarshaller.MarshalAsync(Game, () => _element_0_4elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow")));
		}

		/// <summary>
		/// _Sync form of the yellow colour send for _element_0_4elementlColor.
		/// </summary>
		public void element_0_4elementlColor_elementColor_yellow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_0_4elementlColor elementColor_yellow");
				ContextMarshaller.Marshal(Game, () => _element_0_4elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow")));
			}
			else
			{
				_element_0_4elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow"));
			}
		}

		/// <summary>
		/// Sends "elementColor_default" to _element_0_4elementlColor through MarshalAsync.
		/// </summary>
		public void element_0_4elementlColor_elementColor_default()
		{
			Log.Info("Sending event element_0_4elementlColor elementColor_default");
			ContextMarshaller.MarshalAsync(Game, () => _element_0_4elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default")));
		}

		/// <summary>
		/// _Sync form of the default colour send for _element_0_4elementlColor.
		/// </summary>
		public void element_0_4elementlColor_elementColor_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_0_4elementlColor elementColor_default");
				ContextMarshaller.Marshal(Game, () => _element_0_4elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default")));
			}
			else
			{
				_element_0_4elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default"));
			}
		}

		/// <summary>
		/// Start of _element_0_3's set. It matches _element_0_4's event for event, with only the
		/// target member changed.
		/// </summary>
		public void element_0_3_hit_bingo()
		{
			Log.Info("Sending event element_0_3 hit_bingo");
			// Captures this, so _element_0_3 is read when the marshaller runs the lambda.
			ContextMarshaller.MarshalAsync(Game, () => _element_0_3.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo")));
		}

		/// <summary>
		/// Worked case: element_0_3_hit_bingo_Sync(false) sends
		/// ParamEvent&lt;string&gt;("hit_bingo") straight to _element_0_3.StateMachine, with no log
		/// entry.
		/// </summary>
		public void element_0_3_hit_bingo_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_0_3 hit_bingo");
				ContextMarshaller.Marshal(Game, () => _element_0_3.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo")));
			}
			else
			{
				_element_0_3.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo"));
			}
		}

		/// <summary>
		/// Sends "hit_number" to _element_0_3 through MarshalAsync.
		/// </summary>
		public void element_0_3_hit_number()
		{
			Log.Info("Sending event element_0_3 hit_number");
			ContextMarshaller.MarshalAsync(Game, () => _element_0_3.StateMachine.SendEvent(new ParamEvent<string>("hit_number")));
		}

		/// <summary>
		/// _Sync form of hit_number for _element_0_3.
		/// </summary>
		public void element_0_3_hit_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_0_3 hit_number");
				ContextMarshaller.Marshal(Game, () => _element_0_3.StateMachine.SendEvent(new ParamEvent<string>("hit_number")));
			}
			else
			{
				_element_0_3.StateMachine.SendEvent(new ParamEvent<string>("hit_number"));
			}
		}

		/// <summary>
		/// Sends "present_hit_number_big" to _element_0_3.
		/// </summary>
		public void element_0_3_present_hit_number_big()
		{
			Log.Info("Sending event element_0_3 present_hit_number_big");
			ContextMarshaller.MarshalAsync(Game, () => _element_0_3.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big")));
		}

		/// <summary>
		/// _Sync form of present_hit_number_big for _element_0_3.
		/// </summary>
		public void element_0_3_present_hit_number_big_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_0_3 present_hit_number_big");
				ContextMarshaller.Marshal(Game, () => _element_0_3.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big")));
			}
			else
			{
				_element_0_3.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big"));
			}
		}

		/// <summary>
		/// Sends "anticipating_number_last" to _element_0_3.
		/// </summary>
		public void element_0_3_anticipating_number_last()
		{
			Log.Info("Sending event element_0_3 anticipating_number_last");
			ContextMarshaller.MarshalAsync(Game, () => _element_0_3.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last")));
		}

		/// <summary>
		/// _Sync form of anticipating_number_last for _element_0_3.
		/// </summary>
		public void element_0_3_anticipating_number_last_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_0_3 anticipating_number_last");
				ContextMarshaller.Marshal(Game, () => _element_0_3.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last")));
			}
			else
			{
				_element_0_3.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last"));
			}
		}

		/// <summary>
		/// Sends "present_static_number" to _element_0_3.
		/// </summary>
		public void element_0_3_present_static_number()
		{
			Log.Info("Sending event element_0_3 present_static_number");
			ContextMarshaller.MarshalAsync(Game, () => _element_0_3.StateMachine.SendEvent(new ParamEvent<string>("present_static_number")));
		}

		/// <summary>
		/// _Sync form of present_static_number for _element_0_3.
		/// </summary>
		public void element_0_3_present_static_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_0_3 present_static_number");
				ContextMarshaller.Marshal(Game, () => _element_0_3.StateMachine.SendEvent(new ParamEvent<string>("present_static_number")));
			}
			else
			{
				_element_0_3.StateMachine.SendEvent(new ParamEvent<string>("present_static_number"));
			}
		}

		/// <summary>
		/// Sends "anticipating_number" to _element_0_3.
		/// </summary>
		public void element_0_3_anticipating_number()
		{
			Log.Info("Sending event element_0_3 anticipating_number");
			ContextMarshaller.MarshalAsync(Game, () => _element_0_3.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number")));
		}

		/// <summary>
		/// _Sync form of anticipating_number for _element_0_3.
		/// </summary>
		public void element_0_3_anticipating_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_0_3 anticipating_number");
				ContextMarshaller.Marshal(Game, () => _element_0_3.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number")));
			}
			else
			{
				_element_0_3.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number"));
			}
		}

		/// <summary>
		/// Sends "present_hit_number" to _element_0_3.
		/// </summary>
		public void element_0_3_present_hit_number()
		{
			Log.Info("Sending event element_0_3 present_hit_number");
			ContextMarshaller.MarshalAsync(Game, () => _element_0_3.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number")));
		}

		/// <summary>
		/// _Sync form of present_hit_number for _element_0_3.
		/// </summary>
		public void element_0_3_present_hit_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_0_3 present_hit_number");
				ContextMarshaller.Marshal(Game, () => _element_0_3.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number")));
			}
			else
			{
				_element_0_3.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number"));
			}
		}

		/// <summary>
		/// Sends "present_number" to _element_0_3.
		/// </summary>
		public void element_0_3_present_number()
		{
			Log.Info("Sending event element_0_3 present_number");
			ContextMarshaller.MarshalAsync(Game, () => _element_0_3.StateMachine.SendEvent(new ParamEvent<string>("present_number")));
		}

		/// <summary>
		/// _Sync form of present_number for _element_0_3.
		/// </summary>
		public void element_0_3_present_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_0_3 present_number");
				ContextMarshaller.Marshal(Game, () => _element_0_3.StateMachine.SendEvent(new ParamEvent<string>("present_number")));
			}
			else
			{
				_element_0_3.StateMachine.SendEvent(new ParamEvent<string>("present_number"));
			}
		}

		/// <summary>
		/// Sends "anticipating_number_last_present" to _element_0_3.
		/// </summary>
		public void element_0_3_anticipating_number_last_present()
		{
			Log.Info("Sending event element_0_3 anticipating_number_last_present");
			ContextMarshaller.MarshalAsync(Game, () => _element_0_3.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present")));
		}

		/// <summary>
		/// _Sync form of anticipating_number_last_present for _element_0_3.
		/// </summary>
		public void element_0_3_anticipating_number_last_present_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_0_3 anticipating_number_last_present");
				ContextMarshaller.Marshal(Game, () => _element_0_3.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present")));
			}
			else
			{
				_element_0_3.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present"));
			}
		}

		/// <summary>
		/// Sends "hide_number" to _element_0_3.
		/// </summary>
		public void element_0_3_hide_number()
		{
			Log.Info("Sending event element_0_3 hide_number");
			ContextMarshaller.MarshalAsync(Game, () => _element_0_3.StateMachine.SendEvent(new ParamEvent<string>("hide_number")));
		}

		/// <summary>
		/// _Sync form of hide_number for _element_0_3.
		/// </summary>
		public void element_0_3_hide_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_0_3 hide_number");
				ContextMarshaller.Marshal(Game, () => _element_0_3.StateMachine.SendEvent(new ParamEvent<string>("hide_number")));
			}
			else
			{
				_element_0_3.StateMachine.SendEvent(new ParamEvent<string>("hide_number"));
			}
		}

		/// <summary>
		/// Sends "hit_static_number" to _element_0_3.
		/// </summary>
		public void element_0_3_hit_static_number()
		{
			Log.Info("Sending event element_0_3 hit_static_number");
			ContextMarshaller.MarshalAsync(Game, () => _element_0_3.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number")));
		}

		/// <summary>
		/// _Sync form of hit_static_number for _element_0_3.
		/// </summary>
		public void element_0_3_hit_static_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_0_3 hit_static_number");
				ContextMarshaller.Marshal(Game, () => _element_0_3.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number")));
			}
			else
			{
				_element_0_3.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number"));
			}
		}

		/// <summary>
		/// Sends "default_number" to _element_0_3.
		/// </summary>
		public void element_0_3_default_number()
		{
			Log.Info("Sending event element_0_3 default_number");
			ContextMarshaller.MarshalAsync(Game, () => _element_0_3.StateMachine.SendEvent(new ParamEvent<string>("default_number")));
		}

		/// <summary>
		/// _Sync form of default_number for _element_0_3.
		/// </summary>
		public void element_0_3_default_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_0_3 default_number");
				ContextMarshaller.Marshal(Game, () => _element_0_3.StateMachine.SendEvent(new ParamEvent<string>("default_number")));
			}
			else
			{
				_element_0_3.StateMachine.SendEvent(new ParamEvent<string>("default_number"));
			}
		}

		/// <summary>
		/// Colour events for _element_0_3 go to _element_0_3elementlColor, not to _element_0_3
		/// itself.
		/// </summary>
		public void element_0_3elementlColor_elementColor_yellow()
		{
			Log.Info("Sending event element_0_3elementlColor elementColor_yellow");
			ContextMarshaller.MarshalAsync(Game, () => _element_0_3elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow")));
		}

		/// <summary>
		/// _Sync form of the yellow colour send for _element_0_3elementlColor.
		/// </summary>
		public void element_0_3elementlColor_elementColor_yellow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_0_3elementlColor elementColor_yellow");
				ContextMarshaller.Marshal(Game, () => _element_0_3elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow")));
			}
			else
			{
				_element_0_3elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow"));
			}
		}

		/// <summary>
		/// Sends "elementColor_default" to _element_0_3elementlColor.
		/// </summary>
		public void element_0_3elementlColor_elementColor_default()
		{
			Log.Info("Sending event element_0_3elementlColor elementColor_default");
			ContextMarshaller.MarshalAsync(Game, () => _element_0_3elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default")));
		}

		/// <summary>
		/// _Sync form of the default colour send for _element_0_3elementlColor.
		/// </summary>
		public void element_0_3elementlColor_elementColor_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_0_3elementlColor elementColor_default");
				ContextMarshaller.Marshal(Game, () => _element_0_3elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default")));
			}
			else
			{
				_element_0_3elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default"));
			}
		}

		/// <summary>
		/// Start of _element_0_2's set, following the same naming and event-string pattern as
		/// _element_0_4 and _element_0_3.
		/// </summary>
		public void element_0_2_hit_bingo()
		{
			Log.Info("Sending event element_0_2 hit_bingo");
			ContextMarshaller.MarshalAsync(Game, () => _element_0_2.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo")));
		}

		/// <summary>
		/// _Sync form of hit_bingo for _element_0_2; the flag defaults to true.
		/// </summary>
		public void element_0_2_hit_bingo_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_0_2 hit_bingo");
				ContextMarshaller.Marshal(Game, () => _element_0_2.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo")));
			}
			else
			{
				_element_0_2.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo"));
			}
		}

		/// <summary>
		/// Sends "hit_number" to _element_0_2 through MarshalAsync.
		/// </summary>
		public void element_0_2_hit_number()
		{
			Log.Info("Sending event element_0_2 hit_number");
			ContextMarshaller.MarshalAsync(Game, () => _element_0_2.StateMachine.SendEvent(new ParamEvent<string>("hit_number")));
		}

		/// <summary>
		/// _Sync form of hit_number for _element_0_2.
		/// </summary>
		public void element_0_2_hit_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_0_2 hit_number");
				ContextMarshaller.Marshal(Game, () => _element_0_2.StateMachine.SendEvent(new ParamEvent<string>("hit_number")));
			}
			else
			{
				_element_0_2.StateMachine.SendEvent(new ParamEvent<string>("hit_number"));
			}
		}

		/// <summary>
		/// Sends "present_hit_number_big" to _element_0_2.
		/// </summary>
		public void element_0_2_present_hit_number_big()
		{
			Log.Info("Sending event element_0_2 present_hit_number_big");
			ContextMarshaller.MarshalAsync(Game, () => _element_0_2.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big")));
		}

		/// <summary>
		/// _Sync form of present_hit_number_big for _element_0_2.
		/// </summary>
		public void element_0_2_present_hit_number_big_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_0_2 present_hit_number_big");
				ContextMarshaller.Marshal(Game, () => _element_0_2.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big")));
			}
			else
			{
				_element_0_2.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big"));
			}
		}

		/// <summary>
		/// Sends "anticipating_number_last" to _element_0_2.
		/// </summary>
		public void element_0_2_anticipating_number_last()
		{
			Log.Info("Sending event element_0_2 anticipating_number_last");
			ContextMarshaller.MarshalAsync(Game, () => _element_0_2.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last")));
		}

		/// <summary>
		/// _Sync form of anticipating_number_last for _element_0_2.
		/// </summary>
		public void element_0_2_anticipating_number_last_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_0_2 anticipating_number_last");
				ContextMarshaller.Marshal(Game, () => _element_0_2.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last")));
			}
			else
			{
				_element_0_2.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last"));
			}
		}

		/// <summary>
		/// Sends "present_static_number" to _element_0_2 through MarshalAsync, logging first like
		/// every plain method in this class.
		/// </summary>
		public void element_0_2_present_static_number()
		{
			Log.Info("Sending event element_0_2 present_static_number");
			ContextMarshaller.MarshalAsync(Game, () => _element_0_2.StateMachine.SendEvent(new ParamEvent<string>("present_static_number")));
		}
	}
}
