/*
 * Sends fixed string events to node state machines held in fields of this view: seg_20_sector_7,
 * seg_8_sector_6 and seg_12_sector_6, their sectroController nodes, and seg_16_sector_6. Each
 * method wraps one event name in a ParamEvent<String> and passes it to the StateMachine of one
 * field. Methods without a suffix log the event and then hand the send to
 * ContextMarshaller.MarshalAsync with Game. Methods ending in _Sync take a marshal flag: true logs
 * and uses ContextMarshaller.Marshal, while false calls SendEvent inline with no log. The methods
 * share no state beyond the fields they read, and no call order is enforced here.
 */
using System;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Newtonsoft.Json;
namespace Solrivex.FeaturePlugins.WheelOfWinsHRR.BaseViews
{
	public partial class WheelOfWinsViewBase : Pulse.Scene.Node
	{
		/// <summary>
		/// Sends "valueAdd_white" to the seg_20_sector_7 state machine. The marshal flag decides
		/// the route. The default true goes through ContextMarshaller with Game, and false calls
		/// SendEvent directly on the calling thread. Every _Sync method below has this same
		/// two-branch shape and differs only in its target field and event string.
		/// </summary>
		public void seg_20_sector_7_valueAdd_white_Sync(bool marshal = true)
		{
			// Only this branch writes a log line. Calls made with marshal set to false leave no
			// "Sending event" entry, so a missing log line does not prove the event was never
			// sent.
			if(marshal)
			{
				Log.Info("Sending event seg_20_sector_7 valueAdd_white");
				// Uses Marshal, not the MarshalAsync of the suffix-free methods. The lambda
				// captures this and reads _seg_20_sector_7 when it executes, not when this method
				// is called, so a field reassigned before the lambda runs sends the event to the
				// new node.
				ContextMarshaller.Marshal(Game,() => _seg_20_sector_7.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_white")));
			}
			else
			{
				// This is the inline path: SendEvent runs on whatever thread called this method,
				// and ContextMarshaller is skipped entirely. Pass false only from code where
				// calling the state machine directly is already valid.
				_seg_20_sector_7.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_white"));
			}
		}
		/// <summary>
		/// The suffix-free variant takes no parameters. It always logs and always goes through
		/// MarshalAsync with Game, with no inline option. Use the _Sync twin when the caller must
		/// choose the direct path.
		/// </summary>
		public void seg_20_sector_7_value_black()
		{
			// The log is written before the send is handed off. It records that the event was
			// requested, not that the state machine has received or handled it.
			Log.Info("Sending event seg_20_sector_7 value_black");
			// Whatever MarshalAsync returns is discarded, so the caller gets no handle to wait on
			// or to check the outcome. A new ParamEvent is built inside the lambda each time it
			// runs, so calls never share an event object.
			ContextMarshaller.MarshalAsync(Game,() => _seg_20_sector_7.StateMachine.SendEvent(new ParamEvent<String>("value_black")));
		}
		public void seg_20_sector_7_value_black_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_20_sector_7 value_black");
				ContextMarshaller.Marshal(Game,() => _seg_20_sector_7.StateMachine.SendEvent(new ParamEvent<String>("value_black")));
			}
			else
			{
				_seg_20_sector_7.StateMachine.SendEvent(new ParamEvent<String>("value_black"));
			}
		}
		/// <summary>
		/// Targets _seg_20_sector_7sectroController, a different field from _seg_20_sector_7. The
		/// event goes to that node's own state machine, not to the sector node's. The string is
		/// passed verbatim, including its sectroController_ prefix, and nothing here checks it
		/// against the target's event names. A mistyped literal is therefore not caught at compile
		/// time.
		/// </summary>
		public void seg_20_sector_7sectroController_sectroController_increase_prize()
		{
			Log.Info("Sending event seg_20_sector_7sectroController sectroController_increase_prize");
			ContextMarshaller.MarshalAsync(Game,() => _seg_20_sector_7sectroController.StateMachine.SendEvent(new ParamEvent<String>("sectroController_increase_prize")));
		}
		/// <summary>
		/// The _Sync form of the increase_prize send. With marshal true it logs and marshals; with
		/// false it sends inline to the same controller field without logging.
		/// </summary>
		public void seg_20_sector_7sectroController_sectroController_increase_prize_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_20_sector_7sectroController sectroController_increase_prize");
				ContextMarshaller.Marshal(Game,() => _seg_20_sector_7sectroController.StateMachine.SendEvent(new ParamEvent<String>("sectroController_increase_prize")));
			}
			else
			{
				_seg_20_sector_7sectroController.StateMachine.SendEvent(new ParamEvent<String>("sectroController_increase_prize"));
			}
		}
		/// <summary>
		/// Sends "sectroController_default" to the same controller node as the increase_prize pair
		/// above. The two differ only in the string, so what each event does is defined by the
		/// controller's state machine, not by this class.
		/// </summary>
		public void seg_20_sector_7sectroController_sectroController_default()
		{
			Log.Info("Sending event seg_20_sector_7sectroController sectroController_default");
			ContextMarshaller.MarshalAsync(Game,() => _seg_20_sector_7sectroController.StateMachine.SendEvent(new ParamEvent<String>("sectroController_default")));
		}
		/// <summary>
		/// The _Sync form of the default send, with the same branch rules as every other _Sync
		/// method: only the marshaled branch logs.
		/// </summary>
		public void seg_20_sector_7sectroController_sectroController_default_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_20_sector_7sectroController sectroController_default");
				ContextMarshaller.Marshal(Game,() => _seg_20_sector_7sectroController.StateMachine.SendEvent(new ParamEvent<String>("sectroController_default")));
			}
			else
			{
				_seg_20_sector_7sectroController.StateMachine.SendEvent(new ParamEvent<String>("sectroController_default"));
			}
		}
		/// <summary>
		/// Starts the seg_8_sector_6 group. It has twelve event strings: value_, valueAdd_ and
		/// sector_, each paired with red, yellow, white and black. Each string has a suffix-free
		/// method and a _Sync method. All of them target the single _seg_8_sector_6 field, so every
		/// event feeds one state machine.
		/// </summary>
		public void seg_8_sector_6_valueAdd_black()
		{
			Log.Info("Sending event seg_8_sector_6 valueAdd_black");
			ContextMarshaller.MarshalAsync(Game,() => _seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_black")));
		}
		/// <summary>
		/// Example trace of seg_8_sector_6_valueAdd_black_Sync(false): the if is skipped and
		/// nothing is logged. The method then runs _seg_8_sector_6.StateMachine.SendEvent(new
		/// ParamEvent&lt;String&gt;("valueAdd_black")) and returns. With the default true, one log
		/// line is written first, and the same send is wrapped in a lambda and passed to Marshal.
		/// </summary>
		public void seg_8_sector_6_valueAdd_black_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_8_sector_6 valueAdd_black");
				ContextMarshaller.Marshal(Game,() => _seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_black")));
			}
			else
			{
				_seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_black"));
			}
		}
		/// <summary>
		/// "value_white" and "valueAdd_white" are distinct strings and reach the state machine as
		/// separate events. Swapping this method for its valueAdd_ counterpart changes which event
		/// fires.
		/// </summary>
		public void seg_8_sector_6_value_white()
		{
			Log.Info("Sending event seg_8_sector_6 value_white");
			ContextMarshaller.MarshalAsync(Game,() => _seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<String>("value_white")));
		}
		public void seg_8_sector_6_value_white_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_8_sector_6 value_white");
				ContextMarshaller.Marshal(Game,() => _seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<String>("value_white")));
			}
			else
			{
				_seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<String>("value_white"));
			}
		}
		/// <summary>
		/// The method name repeats the event string after the node prefix.
		/// seg_8_sector_6_valueAdd_yellow therefore sends exactly "valueAdd_yellow", and the name
		/// alone shows which literal goes out.
		/// </summary>
		public void seg_8_sector_6_valueAdd_yellow()
		{
			Log.Info("Sending event seg_8_sector_6 valueAdd_yellow");
			ContextMarshaller.MarshalAsync(Game,() => _seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_yellow")));
		}
		public void seg_8_sector_6_valueAdd_yellow_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_8_sector_6 valueAdd_yellow");
				ContextMarshaller.Marshal(Game,() => _seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_yellow")));
			}
			else
			{
				_seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_yellow"));
			}
		}
		public void seg_8_sector_6_value_yellow()
		{
			Log.Info("Sending event seg_8_sector_6 value_yellow");
			ContextMarshaller.MarshalAsync(Game,() => _seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<String>("value_yellow")));
		}
		public void seg_8_sector_6_value_yellow_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_8_sector_6 value_yellow");
				ContextMarshaller.Marshal(Game,() => _seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<String>("value_yellow")));
			}
			else
			{
				_seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<String>("value_yellow"));
			}
		}
		/// <summary>
		/// The red pair follows the same valueAdd_/value_ split as yellow and white. Only the
		/// string literal changes, in the log text and in the event alike.
		/// </summary>
		public void seg_8_sector_6_valueAdd_red()
		{
			Log.Info("Sending event seg_8_sector_6 valueAdd_red");
			ContextMarshaller.MarshalAsync(Game,() => _seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_red")));
		}
		public void seg_8_sector_6_valueAdd_red_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_8_sector_6 valueAdd_red");
				ContextMarshaller.Marshal(Game,() => _seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_red")));
			}
			else
			{
				_seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_red"));
			}
		}
		public void seg_8_sector_6_value_red()
		{
			Log.Info("Sending event seg_8_sector_6 value_red");
			ContextMarshaller.MarshalAsync(Game,() => _seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<String>("value_red")));
		}
		public void seg_8_sector_6_value_red_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_8_sector_6 value_red");
				ContextMarshaller.Marshal(Game,() => _seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<String>("value_red")));
			}
			else
			{
				_seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<String>("value_red"));
			}
		}
		/// <summary>
		/// The log text and the event literal are separate strings in each branch. Editing one
		/// without the other makes the log report an event that was not the one actually sent.
		/// </summary>
		public void seg_8_sector_6_valueAdd_white()
		{
			Log.Info("Sending event seg_8_sector_6 valueAdd_white");
			ContextMarshaller.MarshalAsync(Game,() => _seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_white")));
		}
		public void seg_8_sector_6_valueAdd_white_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_8_sector_6 valueAdd_white");
				ContextMarshaller.Marshal(Game,() => _seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_white")));
			}
			else
			{
				_seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_white"));
			}
		}
		public void seg_8_sector_6_value_black()
		{
			Log.Info("Sending event seg_8_sector_6 value_black");
			ContextMarshaller.MarshalAsync(Game,() => _seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<String>("value_black")));
		}
		public void seg_8_sector_6_value_black_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_8_sector_6 value_black");
				ContextMarshaller.Marshal(Game,() => _seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<String>("value_black")));
			}
			else
			{
				_seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<String>("value_black"));
			}
		}
		/// <summary>
		/// The sector_ events use the same target field as the value_ and valueAdd_ events, so one
		/// state machine receives all three families. Nothing here orders them, and any sequence
		/// the state machine needs must be kept by the callers.
		/// </summary>
		public void seg_8_sector_6_sector_red()
		{
			Log.Info("Sending event seg_8_sector_6 sector_red");
			ContextMarshaller.MarshalAsync(Game,() => _seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<String>("sector_red")));
		}
		/// <summary>
		/// With marshal true this sends "sector_red" via Marshal after logging. With false it sends
		/// inline on the caller's thread.
		/// </summary>
		public void seg_8_sector_6_sector_red_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_8_sector_6 sector_red");
				ContextMarshaller.Marshal(Game,() => _seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<String>("sector_red")));
			}
			else
			{
				_seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<String>("sector_red"));
			}
		}
		public void seg_8_sector_6_sector_yellow()
		{
			Log.Info("Sending event seg_8_sector_6 sector_yellow");
			ContextMarshaller.MarshalAsync(Game,() => _seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<String>("sector_yellow")));
		}
		public void seg_8_sector_6_sector_yellow_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_8_sector_6 sector_yellow");
				ContextMarshaller.Marshal(Game,() => _seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<String>("sector_yellow")));
			}
			else
			{
				_seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<String>("sector_yellow"));
			}
		}
		public void seg_8_sector_6_sector_white()
		{
			Log.Info("Sending event seg_8_sector_6 sector_white");
			ContextMarshaller.MarshalAsync(Game,() => _seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<String>("sector_white")));
		}
		public void seg_8_sector_6_sector_white_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_8_sector_6 sector_white");
				ContextMarshaller.Marshal(Game,() => _seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<String>("sector_white")));
			}
			else
			{
				_seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<String>("sector_white"));
			}
		}
		public void seg_8_sector_6_sector_black()
		{
			Log.Info("Sending event seg_8_sector_6 sector_black");
			ContextMarshaller.MarshalAsync(Game,() => _seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<String>("sector_black")));
		}
		public void seg_8_sector_6_sector_black_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_8_sector_6 sector_black");
				ContextMarshaller.Marshal(Game,() => _seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<String>("sector_black")));
			}
			else
			{
				_seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<String>("sector_black"));
			}
		}
		/// <summary>
		/// This controller pair belongs to seg_8_sector_6 and targets
		/// _seg_8_sector_6sectroController. It has the same shape as the seg_20 controller methods;
		/// only the field and the node name in the log text differ.
		/// </summary>
		public void seg_8_sector_6sectroController_sectroController_increase_prize()
		{
			Log.Info("Sending event seg_8_sector_6sectroController sectroController_increase_prize");
			ContextMarshaller.MarshalAsync(Game,() => _seg_8_sector_6sectroController.StateMachine.SendEvent(new ParamEvent<String>("sectroController_increase_prize")));
		}
		public void seg_8_sector_6sectroController_sectroController_increase_prize_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_8_sector_6sectroController sectroController_increase_prize");
				ContextMarshaller.Marshal(Game,() => _seg_8_sector_6sectroController.StateMachine.SendEvent(new ParamEvent<String>("sectroController_increase_prize")));
			}
			else
			{
				_seg_8_sector_6sectroController.StateMachine.SendEvent(new ParamEvent<String>("sectroController_increase_prize"));
			}
		}
		/// <summary>
		/// Resets through the "sectroController_default" event. The same string is sent to each
		/// controller field in this class, and every controller field is reached only through its
		/// own method.
		/// </summary>
		public void seg_8_sector_6sectroController_sectroController_default()
		{
			Log.Info("Sending event seg_8_sector_6sectroController sectroController_default");
			ContextMarshaller.MarshalAsync(Game,() => _seg_8_sector_6sectroController.StateMachine.SendEvent(new ParamEvent<String>("sectroController_default")));
		}
		public void seg_8_sector_6sectroController_sectroController_default_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_8_sector_6sectroController sectroController_default");
				ContextMarshaller.Marshal(Game,() => _seg_8_sector_6sectroController.StateMachine.SendEvent(new ParamEvent<String>("sectroController_default")));
			}
			else
			{
				_seg_8_sector_6sectroController.StateMachine.SendEvent(new ParamEvent<String>("sectroController_default"));
			}
		}
		/// <summary>
		/// Starts the seg_12_sector_6 group. It has the same twelve event strings as
		/// seg_8_sector_6, in a different order, sent to _seg_12_sector_6. Each lambda names its
		/// field directly, so when a method is copied between groups, both the field and the node
		/// name in the log text must change.
		/// </summary>
		public void seg_12_sector_6_sector_red()
		{
			Log.Info("Sending event seg_12_sector_6 sector_red");
			ContextMarshaller.MarshalAsync(Game,() => _seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<String>("sector_red")));
		}
		public void seg_12_sector_6_sector_red_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_12_sector_6 sector_red");
				ContextMarshaller.Marshal(Game,() => _seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<String>("sector_red")));
			}
			else
			{
				_seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<String>("sector_red"));
			}
		}
		public void seg_12_sector_6_sector_yellow()
		{
			Log.Info("Sending event seg_12_sector_6 sector_yellow");
			ContextMarshaller.MarshalAsync(Game,() => _seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<String>("sector_yellow")));
		}
		public void seg_12_sector_6_sector_yellow_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_12_sector_6 sector_yellow");
				ContextMarshaller.Marshal(Game,() => _seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<String>("sector_yellow")));
			}
			else
			{
				_seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<String>("sector_yellow"));
			}
		}
		public void seg_12_sector_6_sector_white()
		{
			Log.Info("Sending event seg_12_sector_6 sector_white");
			ContextMarshaller.MarshalAsync(Game,() => _seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<String>("sector_white")));
		}
		public void seg_12_sector_6_sector_white_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_12_sector_6 sector_white");
				ContextMarshaller.Marshal(Game,() => _seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<String>("sector_white")));
			}
			else
			{
				_seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<String>("sector_white"));
			}
		}
		public void seg_12_sector_6_sector_black()
		{
			Log.Info("Sending event seg_12_sector_6 sector_black");
			ContextMarshaller.MarshalAsync(Game,() => _seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<String>("sector_black")));
		}
		public void seg_12_sector_6_sector_black_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_12_sector_6 sector_black");
				ContextMarshaller.Marshal(Game,() => _seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<String>("sector_black")));
			}
			else
			{
				_seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<String>("sector_black"));
			}
		}
		/// <summary>
		/// Same valueAdd_black event as in the seg_8 group. Because the target field differs, it
		/// reaches a separate state machine, and sending it here has no effect on seg_8_sector_6 as
		/// far as this code goes.
		/// </summary>
		public void seg_12_sector_6_valueAdd_black()
		{
			Log.Info("Sending event seg_12_sector_6 valueAdd_black");
			ContextMarshaller.MarshalAsync(Game,() => _seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_black")));
		}
		public void seg_12_sector_6_valueAdd_black_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_12_sector_6 valueAdd_black");
				ContextMarshaller.Marshal(Game,() => _seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_black")));
			}
			else
			{
				_seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_black"));
			}
		}
		public void seg_12_sector_6_value_white()
		{
			Log.Info("Sending event seg_12_sector_6 value_white");
			ContextMarshaller.MarshalAsync(Game,() => _seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<String>("value_white")));
		}
		public void seg_12_sector_6_value_white_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_12_sector_6 value_white");
				ContextMarshaller.Marshal(Game,() => _seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<String>("value_white")));
			}
			else
			{
				_seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<String>("value_white"));
			}
		}
		public void seg_12_sector_6_valueAdd_yellow()
		{
			Log.Info("Sending event seg_12_sector_6 valueAdd_yellow");
			ContextMarshaller.MarshalAsync(Game,() => _seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_yellow")));
		}
		public void seg_12_sector_6_valueAdd_yellow_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_12_sector_6 valueAdd_yellow");
				ContextMarshaller.Marshal(Game,() => _seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_yellow")));
			}
			else
			{
				_seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_yellow"));
			}
		}
		public void seg_12_sector_6_value_yellow()
		{
			Log.Info("Sending event seg_12_sector_6 value_yellow");
			ContextMarshaller.MarshalAsync(Game,() => _seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<String>("value_yellow")));
		}
		/// <summary>
		/// The _Sync form of "value_yellow" for seg_12_sector_6. The marshal flag again controls
		/// both the logging and the route.
		/// </summary>
		public void seg_12_sector_6_value_yellow_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_12_sector_6 value_yellow");
				ContextMarshaller.Marshal(Game,() => _seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<String>("value_yellow")));
			}
			else
			{
				_seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<String>("value_yellow"));
			}
		}
		public void seg_12_sector_6_valueAdd_red()
		{
			Log.Info("Sending event seg_12_sector_6 valueAdd_red");
			ContextMarshaller.MarshalAsync(Game,() => _seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_red")));
		}
		public void seg_12_sector_6_valueAdd_red_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_12_sector_6 valueAdd_red");
				ContextMarshaller.Marshal(Game,() => _seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_red")));
			}
			else
			{
				_seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_red"));
			}
		}
		public void seg_12_sector_6_value_red()
		{
			Log.Info("Sending event seg_12_sector_6 value_red");
			ContextMarshaller.MarshalAsync(Game,() => _seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<String>("value_red")));
		}
		/// <summary>
		/// If _seg_12_sector_6 is null when the send executes, reading StateMachine throws a
		/// NullReferenceException. On the inline path that exception reaches this method's caller;
		/// on the marshaled path, where it surfaces depends on ContextMarshaller.
		/// </summary>
		public void seg_12_sector_6_value_red_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_12_sector_6 value_red");
				ContextMarshaller.Marshal(Game,() => _seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<String>("value_red")));
			}
			else
			{
				_seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<String>("value_red"));
			}
		}
		public void seg_12_sector_6_valueAdd_white()
		{
			Log.Info("Sending event seg_12_sector_6 valueAdd_white");
			ContextMarshaller.MarshalAsync(Game,() => _seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_white")));
		}
		public void seg_12_sector_6_valueAdd_white_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_12_sector_6 valueAdd_white");
				ContextMarshaller.Marshal(Game,() => _seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_white")));
			}
			else
			{
				_seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_white"));
			}
		}
		public void seg_12_sector_6_value_black()
		{
			Log.Info("Sending event seg_12_sector_6 value_black");
			ContextMarshaller.MarshalAsync(Game,() => _seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<String>("value_black")));
		}
		public void seg_12_sector_6_value_black_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_12_sector_6 value_black");
				ContextMarshaller.Marshal(Game,() => _seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<String>("value_black")));
			}
			else
			{
				_seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<String>("value_black"));
			}
		}
		/// <summary>
		/// This controller pair belongs to seg_12_sector_6 and sends to
		/// _seg_12_sector_6sectroController, which is separate from both the sector node and the
		/// other segments' controllers.
		/// </summary>
		public void seg_12_sector_6sectroController_sectroController_increase_prize()
		{
			Log.Info("Sending event seg_12_sector_6sectroController sectroController_increase_prize");
			ContextMarshaller.MarshalAsync(Game,() => _seg_12_sector_6sectroController.StateMachine.SendEvent(new ParamEvent<String>("sectroController_increase_prize")));
		}
		public void seg_12_sector_6sectroController_sectroController_increase_prize_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_12_sector_6sectroController sectroController_increase_prize");
				ContextMarshaller.Marshal(Game,() => _seg_12_sector_6sectroController.StateMachine.SendEvent(new ParamEvent<String>("sectroController_increase_prize")));
			}
			else
			{
				_seg_12_sector_6sectroController.StateMachine.SendEvent(new ParamEvent<String>("sectroController_increase_prize"));
			}
		}
		public void seg_12_sector_6sectroController_sectroController_default()
		{
			Log.Info("Sending event seg_12_sector_6sectroController sectroController_default");
			ContextMarshaller.MarshalAsync(Game,() => _seg_12_sector_6sectroController.StateMachine.SendEvent(new ParamEvent<String>("sectroController_default")));
		}
		public void seg_12_sector_6sectroController_sectroController_default_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_12_sector_6sectroController sectroController_default");
				ContextMarshaller.Marshal(Game,() => _seg_12_sector_6sectroController.StateMachine.SendEvent(new ParamEvent<String>("sectroController_default")));
			}
			else
			{
				_seg_12_sector_6sectroController.StateMachine.SendEvent(new ParamEvent<String>("sectroController_default"));
			}
		}
		/// <summary>
		/// Sends "sector_red" to _seg_16_sector_6 through MarshalAsync after logging. The node name
		/// in the log text is the only link between a log entry and the field that received the
		/// event.
		/// </summary>
		public void seg_16_sector_6_sector_red()
		{
			Log.Info("Sending event seg_16_sector_6 sector_red");
			ContextMarshaller.MarshalAsync(Game,() => _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<String>("sector_red")));
		}
	}
}
