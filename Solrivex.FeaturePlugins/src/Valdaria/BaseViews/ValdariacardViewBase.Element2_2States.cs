/*
 * Sends named events to the state machines of four scene nodes of the card view: _element_0_0,
 * _element_2_2 and their colour nodes _element_0_0elementlColor and _element_2_2elementlColor.
 * Each sender wraps a fixed string in a new ParamEvent<string> and passes it to that node's
 * StateMachine.SendEvent. A plain sender always logs and hands the send to
 * ContextMarshaller.MarshalAsync with Game. A _Sync sender either logs and uses
 * ContextMarshaller.Marshal, or, when marshal is false, sends directly with no log. No state is
 * kept between calls, but the node fields must be set before any sender's lambda runs.
 */
using Solrivex.Common;
using Solrivex.Common.View;
using MetroLog;
using Pulse.Scene;
using Pulse.Events;
namespace Solrivex.FeaturePlugins.Valdaria.BaseViews
{
	public partial class ValdariacardViewBase : Node
	{
		/// <summary>
		/// With marshal true (the default), the send is logged and handed to
		/// ContextMarshaller.Marshal with Game. With false, it runs directly on the calling thread
		/// and skips the log line, so a caller already on the right context can avoid the
		/// marshalling step.
		/// </summary>
		public void element_0_0_hit_static_number_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event element_0_0 hit_static_number");
				// The lambda captures this, so _element_0_0 is read when the marshaller runs the
				// lambda, not when this method is called; reassigning the field in between changes
				// which node receives the event.
				Pulse.ContextMarshaller.Marshal(Game, () => _element_0_0.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number")));
			}
			else
			{
				// On this unmarshalled path no Info log is written, and a null _element_0_0 throws
				// a NullReferenceException straight back to the caller.
				_element_0_0.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number"));
			}
		}

		/// <summary>
		/// Unlike element_0_0_default_number_Sync, this sender always logs and always goes through
		/// MarshalAsync, with no option to send directly.
		/// </summary>
		public void element_0_0_default_number()
		{
			Log.Info("Sending event element_0_0 default_number");
			// A fresh ParamEvent is built inside the lambda each time it runs, carrying the
			// literal default_number; that string alone ties this method to a state-machine event,
			// so editing it changes the event sent.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_0_0.StateMachine.SendEvent(new ParamEvent<string>("default_number")));
		}

		public void element_0_0_default_number_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event element_0_0 default_number");
				Pulse.ContextMarshaller.Marshal(Game, () => _element_0_0.StateMachine.SendEvent(new ParamEvent<string>("default_number")));
			}
			else
			{
				_element_0_0.StateMachine.SendEvent(new ParamEvent<string>("default_number"));
			}
		}

		/// <summary>
		/// Targets the colour node _element_0_0elementlColor rather than _element_0_0, so colour
		/// events and number events go to two separate state machines.
		/// </summary>
		public void element_0_0elementlColor_elementColor_yellow()
		{
			Log.Info("Sending event element_0_0elementlColor elementColor_yellow");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_0_0elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow")));
		}

		/// <summary>
		/// Same shape as the number senders: log plus Marshal by default, or a direct, unlogged
		/// send when marshal is false.
		/// </summary>
		public void element_0_0elementlColor_elementColor_yellow_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event element_0_0elementlColor elementColor_yellow");
				Pulse.ContextMarshaller.Marshal(Game, () => _element_0_0elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow")));
			}
			else
			{
				_element_0_0elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow"));
			}
		}

		/// <summary>
		/// Sends elementColor_default to the same colour node that elementColor_yellow targets; the
		/// colour senders here use just these two event strings.
		/// </summary>
		public void element_0_0elementlColor_elementColor_default()
		{
			Log.Info("Sending event element_0_0elementlColor elementColor_default");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_0_0elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default")));
		}

		public void element_0_0elementlColor_elementColor_default_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event element_0_0elementlColor elementColor_default");
				Pulse.ContextMarshaller.Marshal(Game, () => _element_0_0elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default")));
			}
			else
			{
				_element_0_0elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default"));
			}
		}

		/// <summary>
		/// From here the senders address _element_2_2, which is given a wider set of events here
		/// than _element_0_0: hit, present, anticipating, hide and default variants.
		/// </summary>
		public void element_2_2_hit_bingo()
		{
			Log.Info("Sending event element_2_2 hit_bingo");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_2_2.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo")));
		}

		public void element_2_2_hit_bingo_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event element_2_2 hit_bingo");
				Pulse.ContextMarshaller.Marshal(Game, () => _element_2_2.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo")));
			}
			else
			{
				_element_2_2.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo"));
			}
		}

		/// <summary>
		/// hit_number and hit_bingo are separate literals sent to the same node; nothing here
		/// checks the node's current state before either is sent.
		/// </summary>
		public void element_2_2_hit_number()
		{
			Log.Info("Sending event element_2_2 hit_number");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_2_2.StateMachine.SendEvent(new ParamEvent<string>("hit_number")));
		}

		public void element_2_2_hit_number_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event element_2_2 hit_number");
				Pulse.ContextMarshaller.Marshal(Game, () => _element_2_2.StateMachine.SendEvent(new ParamEvent<string>("hit_number")));
			}
			else
			{
				_element_2_2.StateMachine.SendEvent(new ParamEvent<string>("hit_number"));
			}
		}

		/// <summary>
		/// present_hit_number_big and present_hit_number are distinct strings; each method sends
		/// exactly its own literal and adds no logic of its own.
		/// </summary>
		public void element_2_2_present_hit_number_big()
		{
			Log.Info("Sending event element_2_2 present_hit_number_big");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_2_2.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big")));
		}

		public void element_2_2_present_hit_number_big_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event element_2_2 present_hit_number_big");
				Pulse.ContextMarshaller.Marshal(Game, () => _element_2_2.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big")));
			}
			else
			{
				_element_2_2.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big"));
			}
		}

		/// <summary>
		/// anticipating_number_last, anticipating_number and anticipating_number_last_present are
		/// three separate events; no code here orders them or prevents sending them in any
		/// sequence.
		/// </summary>
		public void element_2_2_anticipating_number_last()
		{
			Log.Info("Sending event element_2_2 anticipating_number_last");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_2_2.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last")));
		}

		public void element_2_2_anticipating_number_last_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event element_2_2 anticipating_number_last");
				Pulse.ContextMarshaller.Marshal(Game, () => _element_2_2.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last")));
			}
			else
			{
				_element_2_2.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last"));
			}
		}

		public void element_2_2_present_static_number()
		{
			Log.Info("Sending event element_2_2 present_static_number");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_2_2.StateMachine.SendEvent(new ParamEvent<string>("present_static_number")));
		}

		public void element_2_2_present_static_number_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event element_2_2 present_static_number");
				Pulse.ContextMarshaller.Marshal(Game, () => _element_2_2.StateMachine.SendEvent(new ParamEvent<string>("present_static_number")));
			}
			else
			{
				_element_2_2.StateMachine.SendEvent(new ParamEvent<string>("present_static_number"));
			}
		}

		public void element_2_2_anticipating_number()
		{
			Log.Info("Sending event element_2_2 anticipating_number");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_2_2.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number")));
		}

		public void element_2_2_anticipating_number_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event element_2_2 anticipating_number");
				Pulse.ContextMarshaller.Marshal(Game, () => _element_2_2.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number")));
			}
			else
			{
				_element_2_2.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number"));
			}
		}

		public void element_2_2_present_hit_number()
		{
			Log.Info("Sending event element_2_2 present_hit_number");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_2_2.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number")));
		}

		public void element_2_2_present_hit_number_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event element_2_2 present_hit_number");
				Pulse.ContextMarshaller.Marshal(Game, () => _element_2_2.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number")));
			}
			else
			{
				_element_2_2.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number"));
			}
		}

		/// <summary>
		/// Returns void and does not look at the outcome of SendEvent, so the caller learns nothing
		/// about how the node handled present_number.
		/// </summary>
		public void element_2_2_present_number()
		{
			Log.Info("Sending event element_2_2 present_number");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_2_2.StateMachine.SendEvent(new ParamEvent<string>("present_number")));
		}

		public void element_2_2_present_number_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event element_2_2 present_number");
				Pulse.ContextMarshaller.Marshal(Game, () => _element_2_2.StateMachine.SendEvent(new ParamEvent<string>("present_number")));
			}
			else
			{
				_element_2_2.StateMachine.SendEvent(new ParamEvent<string>("present_number"));
			}
		}

		public void element_2_2_anticipating_number_last_present()
		{
			Log.Info("Sending event element_2_2 anticipating_number_last_present");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_2_2.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present")));
		}

		public void element_2_2_anticipating_number_last_present_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event element_2_2 anticipating_number_last_present");
				Pulse.ContextMarshaller.Marshal(Game, () => _element_2_2.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present")));
			}
			else
			{
				_element_2_2.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present"));
			}
		}

		/// <summary>
		/// hide_number is sent like any other event; no field or flag here records that the number
		/// was hidden, so callers that need to know must track it themselves.
		/// </summary>
		public void element_2_2_hide_number()
		{
			Log.Info("Sending event element_2_2 hide_number");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_2_2.StateMachine.SendEvent(new ParamEvent<string>("hide_number")));
		}

		public void element_2_2_hide_number_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event element_2_2 hide_number");
				Pulse.ContextMarshaller.Marshal(Game, () => _element_2_2.StateMachine.SendEvent(new ParamEvent<string>("hide_number")));
			}
			else
			{
				_element_2_2.StateMachine.SendEvent(new ParamEvent<string>("hide_number"));
			}
		}

		/// <summary>
		/// Sends the same hit_static_number string that element_0_0_hit_static_number_Sync sends,
		/// but to _element_2_2's state machine.
		/// </summary>
		public void element_2_2_hit_static_number()
		{
			Log.Info("Sending event element_2_2 hit_static_number");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_2_2.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number")));
		}

		public void element_2_2_hit_static_number_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event element_2_2 hit_static_number");
				Pulse.ContextMarshaller.Marshal(Game, () => _element_2_2.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number")));
			}
			else
			{
				_element_2_2.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number"));
			}
		}

		public void element_2_2_default_number()
		{
			Log.Info("Sending event element_2_2 default_number");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_2_2.StateMachine.SendEvent(new ParamEvent<string>("default_number")));
		}

		public void element_2_2_default_number_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event element_2_2 default_number");
				Pulse.ContextMarshaller.Marshal(Game, () => _element_2_2.StateMachine.SendEvent(new ParamEvent<string>("default_number")));
			}
			else
			{
				_element_2_2.StateMachine.SendEvent(new ParamEvent<string>("default_number"));
			}
		}

		/// <summary>
		/// The element 2_2 colour senders repeat the element 0_0 pair against
		/// _element_2_2elementlColor.
		/// </summary>
		public void element_2_2elementlColor_elementColor_yellow()
		{
			Log.Info("Sending event element_2_2elementlColor elementColor_yellow");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_2_2elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow")));
		}

		public void element_2_2elementlColor_elementColor_yellow_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event element_2_2elementlColor elementColor_yellow");
				Pulse.ContextMarshaller.Marshal(Game, () => _element_2_2elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow")));
			}
			else
			{
				_element_2_2elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow"));
			}
		}

		public void element_2_2elementlColor_elementColor_default()
		{
			Log.Info("Sending event element_2_2elementlColor elementColor_default");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_2_2elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default")));
		}

		/// <summary>
		/// With marshal false no Info line is written, so the log shows no record of colour changes
		/// made that way.
		/// </summary>
		public void element_2_2elementlColor_elementColor_default_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event element_2_2elementlColor elementColor_default");
				Pulse.ContextMarshaller.Marshal(Game, () => _element_2_2elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default")));
			}
			else
			{
				_element_2_2elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default"));
			}
		}
		/// <summary>
		/// Logger named after ValdariacardViewBase and used by every sender here at Info level,
		/// only on the marshalled paths.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<ValdariacardViewBase>();
	}
}
