/*
 * Raises named string events on the state machines of wheel-sector nodes and their
 * sectroController nodes, all held in fields of this partial class. Most events have two entry
 * points. A parameterless method logs and passes a lambda to ContextMarshaller.MarshalAsync
 * together with Game. A _Sync method's marshal flag chooses between logging plus
 * ContextMarshaller.Marshal and a direct SendEvent on the caller's thread. Every send wraps the
 * event name in a new Pulse.Events.ParamEvent<string>, so that literal is the only data passed. No
 * method reads or changes other state here, and none depends on another having been called first.
 */
using System;
using Pulse;
using MetroLog;

namespace Solrivex.FeaturePlugins.WheelOfWinsHRR.BaseViews
{
	public partial class WheelOfWinsViewBase : Pulse.Scene.Node
	{
		/// <summary>
		/// Sends valueAdd_white to _seg_20_sector_12. With the default marshal = true, the call
		/// logs and goes through ContextMarshaller.Marshal. Passing false skips both the log and
		/// the marshaller and invokes SendEvent directly, so any thread or context requirement of
		/// the state machine falls on the caller.
		/// </summary>
		public void seg_20_sector_12_valueAdd_white_Sync(bool marshal = true)
		{
			// The flag only chooses the route. Both branches send the same literal, so an edit to
			// the event name in one branch must be repeated in the other.
			if (marshal)
			{ 
				Log.Info("Sending event seg_20_sector_12 valueAdd_white");
				// The lambda captures this, so _seg_20_sector_12 is read when the marshaller runs
				// the delegate, not when this line executes. If the field is reassigned in
				// between, the newer node receives the event.
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("valueAdd_white")));
			}
			else
			{ 
				// This path has no Log.Info. A call such as
				// seg_20_sector_12_valueAdd_white_Sync(false) leaves no log entry, and SendEvent
				// has already run by the time the method returns.
				_seg_20_sector_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("valueAdd_white"));
			}
		}
		/// <summary>
		/// Fire-and-forget sender of value_black to _seg_20_sector_12. It returns nothing, so a
		/// caller cannot learn from this method when, or whether, the event reached the state
		/// machine.
		/// </summary>
		public void seg_20_sector_12_value_black()
		{
			Log.Info("Sending event seg_20_sector_12 value_black");
			// The ParamEvent is constructed inside the lambda, so each run of the delegate builds
			// its own instance rather than reusing one created at call time.
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("value_black")));
		}
		/// <summary>
		/// The default path uses ContextMarshaller.Marshal where the parameterless method above
		/// uses MarshalAsync. That is the only difference between the two when marshal is left at
		/// true.
		/// </summary>
		public void seg_20_sector_12_value_black_Sync(bool marshal = true)
		{
			if (marshal)
			{ 
				// The log line is written before the marshaller is called, so it records that a
				// send was requested, not that the state machine accepted it.
				Log.Info("Sending event seg_20_sector_12 value_black");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("value_black")));
			}
			else
			{ 
				_seg_20_sector_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("value_black"));
			}
		}
		/// <summary>
		/// Targets the separate _seg_20_sector_12sectroController field rather than the sector
		/// node. The log text joins the field suffix and the event name with a space, giving
		/// "Sending event seg_20_sector_12sectroController sectroController_increase_prize".
		/// </summary>
		public void seg_20_sector_12sectroController_sectroController_increase_prize()
		{
			Log.Info("Sending event seg_20_sector_12sectroController sectroController_increase_prize");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_12sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("sectroController_increase_prize")));
		}
		/// <summary>
		/// Counterpart of the increase_prize sender above. With marshal = true it routes through
		/// ContextMarshaller.Marshal bound to Game; with false it calls the controller's state
		/// machine immediately and writes no log.
		/// </summary>
		public void seg_20_sector_12sectroController_sectroController_increase_prize_Sync(bool marshal = true)
		{
			if (marshal)
			{ 
				Log.Info("Sending event seg_20_sector_12sectroController sectroController_increase_prize");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_12sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("sectroController_increase_prize")));
			}
			else
			{ 
				_seg_20_sector_12sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("sectroController_increase_prize"));
			}
		}
		/// <summary>
		/// Sends sectroController_default to the same controller node that receives
		/// sectroController_increase_prize. These two are the only events this class sends to any
		/// sectroController field.
		/// </summary>
		public void seg_20_sector_12sectroController_sectroController_default()
		{
			Log.Info("Sending event seg_20_sector_12sectroController sectroController_default");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_12sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("sectroController_default")));
		}
		/// <summary>
		/// Every marshalled send in this class passes the same Game value to ContextMarshaller, so
		/// all routed calls are bound to one target.
		/// </summary>
		public void seg_20_sector_12sectroController_sectroController_default_Sync(bool marshal = true)
		{
			if (marshal)
			{ 
				Log.Info("Sending event seg_20_sector_12sectroController sectroController_default");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_12sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("sectroController_default")));
			}
			else
			{ 
				_seg_20_sector_12sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("sectroController_default"));
			}
		}
		/// <summary>
		/// First of the _seg_12_sector_11 senders. This node receives three event families,
		/// sector_, value_ and valueAdd_, each in red, yellow, white and black. That makes twelve
		/// names, each with a plain method and a _Sync method.
		/// </summary>
		public void seg_12_sector_11_sector_red()
		{
			Log.Info("Sending event seg_12_sector_11 sector_red");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("sector_red")));
		}
		/// <summary>
		/// Trace for marshal = true: Log.Info writes "Sending event seg_12_sector_11 sector_red",
		/// then ContextMarshaller.Marshal receives Game and the lambda. For false, only the
		/// SendEvent line runs.
		/// </summary>
		public void seg_12_sector_11_sector_red_Sync(bool marshal = true)
		{
			if (marshal)
			{ 
				Log.Info("Sending event seg_12_sector_11 sector_red");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("sector_red")));
			}
			else
			{ 
				_seg_12_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("sector_red"));
			}
		}
		/// <summary>
		/// Goes to the same node as sector_red. This class does not check the node's current state
		/// before sending, so several sector_ colours can be sent in a row without any guard here.
		/// </summary>
		public void seg_12_sector_11_sector_yellow()
		{
			Log.Info("Sending event seg_12_sector_11 sector_yellow");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("sector_yellow")));
		}
		public void seg_12_sector_11_sector_yellow_Sync(bool marshal = true)
		{
			if (marshal)
			{ 
				Log.Info("Sending event seg_12_sector_11 sector_yellow");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("sector_yellow")));
			}
			else
			{ 
				_seg_12_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("sector_yellow"));
			}
		}
		/// <summary>
		/// sector_white is sent as a bare literal with no validation. A misspelled name would still
		/// compile and still be sent.
		/// </summary>
		public void seg_12_sector_11_sector_white()
		{
			Log.Info("Sending event seg_12_sector_11 sector_white");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("sector_white")));
		}
		public void seg_12_sector_11_sector_white_Sync(bool marshal = true)
		{
			if (marshal)
			{ 
				Log.Info("Sending event seg_12_sector_11 sector_white");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("sector_white")));
			}
			else
			{ 
				_seg_12_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("sector_white"));
			}
		}
		/// <summary>
		/// sector_black completes the sector_ colour set for this node. It is a different event
		/// from value_black and valueAdd_black, each of which has its own methods.
		/// </summary>
		public void seg_12_sector_11_sector_black()
		{
			Log.Info("Sending event seg_12_sector_11 sector_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("sector_black")));
		}
		public void seg_12_sector_11_sector_black_Sync(bool marshal = true)
		{
			if (marshal)
			{ 
				Log.Info("Sending event seg_12_sector_11 sector_black");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("sector_black")));
			}
			else
			{ 
				_seg_12_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("sector_black"));
			}
		}
		/// <summary>
		/// valueAdd_black on _seg_12_sector_11. The following pairs alternate between valueAdd_ and
		/// value_ names, so search for the exact event string rather than relying on the order of
		/// members.
		/// </summary>
		public void seg_12_sector_11_valueAdd_black()
		{
			Log.Info("Sending event seg_12_sector_11 valueAdd_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("valueAdd_black")));
		}
		public void seg_12_sector_11_valueAdd_black_Sync(bool marshal = true)
		{
			if (marshal)
			{ 
				Log.Info("Sending event seg_12_sector_11 valueAdd_black");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("valueAdd_black")));
			}
			else
			{ 
				_seg_12_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("valueAdd_black"));
			}
		}
		/// <summary>
		/// value_white on _seg_12_sector_11. The parameterless form always marshals asynchronously,
		/// and the _Sync method below is the only route that can skip the marshaller.
		/// </summary>
		public void seg_12_sector_11_value_white()
		{
			Log.Info("Sending event seg_12_sector_11 value_white");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("value_white")));
		}
		public void seg_12_sector_11_value_white_Sync(bool marshal = true)
		{
			if (marshal)
			{ 
				Log.Info("Sending event seg_12_sector_11 value_white");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("value_white")));
			}
			else
			{ 
				_seg_12_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("value_white"));
			}
		}
		/// <summary>
		/// valueAdd_yellow travels as the event name alone, with no numeric or other payload.
		/// </summary>
		public void seg_12_sector_11_valueAdd_yellow()
		{
			Log.Info("Sending event seg_12_sector_11 valueAdd_yellow");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("valueAdd_yellow")));
		}
		public void seg_12_sector_11_valueAdd_yellow_Sync(bool marshal = true)
		{
			if (marshal)
			{ 
				Log.Info("Sending event seg_12_sector_11 valueAdd_yellow");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("valueAdd_yellow")));
			}
			else
			{ 
				_seg_12_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("valueAdd_yellow"));
			}
		}
		/// <summary>
		/// value_yellow. Each call hands the marshaller its own delegate, and nothing in this class
		/// merges duplicate requests, so two calls produce two sends.
		/// </summary>
		public void seg_12_sector_11_value_yellow()
		{
			Log.Info("Sending event seg_12_sector_11 value_yellow");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("value_yellow")));
		}
		public void seg_12_sector_11_value_yellow_Sync(bool marshal = true)
		{
			if (marshal)
			{ 
				Log.Info("Sending event seg_12_sector_11 value_yellow");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("value_yellow")));
			}
			else
			{ 
				_seg_12_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("value_yellow"));
			}
		}
		/// <summary>
		/// valueAdd_red on _seg_12_sector_11, logged and marshalled in the same way as its
		/// neighbours.
		/// </summary>
		public void seg_12_sector_11_valueAdd_red()
		{
			Log.Info("Sending event seg_12_sector_11 valueAdd_red");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("valueAdd_red")));
		}
		public void seg_12_sector_11_valueAdd_red_Sync(bool marshal = true)
		{
			if (marshal)
			{ 
				Log.Info("Sending event seg_12_sector_11 valueAdd_red");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("valueAdd_red")));
			}
			else
			{ 
				_seg_12_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("valueAdd_red"));
			}
		}
		/// <summary>
		/// Worked call: seg_12_sector_11_value_red() logs "Sending event seg_12_sector_11
		/// value_red" and returns once MarshalAsync returns, whatever the state machine later does
		/// with the event.
		/// </summary>
		public void seg_12_sector_11_value_red()
		{
			Log.Info("Sending event seg_12_sector_11 value_red");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("value_red")));
		}
		public void seg_12_sector_11_value_red_Sync(bool marshal = true)
		{
			if (marshal)
			{ 
				Log.Info("Sending event seg_12_sector_11 value_red");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("value_red")));
			}
			else
			{ 
				_seg_12_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("value_red"));
			}
		}
		/// <summary>
		/// valueAdd_white on _seg_12_sector_11. The log text and the sent literal are separate
		/// strings, so renaming the event requires changing both.
		/// </summary>
		public void seg_12_sector_11_valueAdd_white()
		{
			Log.Info("Sending event seg_12_sector_11 valueAdd_white");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("valueAdd_white")));
		}
		public void seg_12_sector_11_valueAdd_white_Sync(bool marshal = true)
		{
			if (marshal)
			{ 
				Log.Info("Sending event seg_12_sector_11 valueAdd_white");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("valueAdd_white")));
			}
			else
			{ 
				_seg_12_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("valueAdd_white"));
			}
		}
		/// <summary>
		/// value_black is the last of the twelve colour events for _seg_12_sector_11.
		/// </summary>
		public void seg_12_sector_11_value_black()
		{
			Log.Info("Sending event seg_12_sector_11 value_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("value_black")));
		}
		/// <summary>
		/// With marshal = false the send happens inline. Any exception thrown by SendEvent
		/// therefore reaches this method's caller directly instead of passing through
		/// ContextMarshaller.
		/// </summary>
		public void seg_12_sector_11_value_black_Sync(bool marshal = true)
		{
			if (marshal)
			{ 
				Log.Info("Sending event seg_12_sector_11 value_black");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("value_black")));
			}
			else
			{ 
				_seg_12_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("value_black"));
			}
		}
		/// <summary>
		/// Sends to _seg_12_sector_11sectroController, a different field from _seg_12_sector_11. A
		/// sector event followed by a controller event goes to two separate state machines, through
		/// two separate marshaller calls.
		/// </summary>
		public void seg_12_sector_11sectroController_sectroController_increase_prize()
		{
			Log.Info("Sending event seg_12_sector_11sectroController sectroController_increase_prize");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_11sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("sectroController_increase_prize")));
		}
		public void seg_12_sector_11sectroController_sectroController_increase_prize_Sync(bool marshal = true)
		{
			if (marshal)
			{ 
				Log.Info("Sending event seg_12_sector_11sectroController sectroController_increase_prize");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_11sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("sectroController_increase_prize")));
			}
			else
			{ 
				_seg_12_sector_11sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("sectroController_increase_prize"));
			}
		}
		/// <summary>
		/// sectroController_default for the seg_12 controller. Its body matches the seg_20 and
		/// seg_16 versions except for the field and the log text.
		/// </summary>
		public void seg_12_sector_11sectroController_sectroController_default()
		{
			Log.Info("Sending event seg_12_sector_11sectroController sectroController_default");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_11sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("sectroController_default")));
		}
		public void seg_12_sector_11sectroController_sectroController_default_Sync(bool marshal = true)
		{
			if (marshal)
			{ 
				Log.Info("Sending event seg_12_sector_11sectroController sectroController_default");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_11sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("sectroController_default")));
			}
			else
			{ 
				_seg_12_sector_11sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("sectroController_default"));
			}
		}
		/// <summary>
		/// The _seg_16_sector_11 senders repeat the _seg_12_sector_11 event set name for name. Only
		/// the field and the prefix in the log text change, so comparing the two groups by literal
		/// is a quick way to confirm they send the same set.
		/// </summary>
		public void seg_16_sector_11_sector_red()
		{
			Log.Info("Sending event seg_16_sector_11 sector_red");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("sector_red")));
		}
		/// <summary>
		/// Trace for marshal = true: the log reads "Sending event seg_16_sector_11 sector_red",
		/// then ContextMarshaller.Marshal gets Game and a lambda that reads _seg_16_sector_11 when
		/// it runs.
		/// </summary>
		public void seg_16_sector_11_sector_red_Sync(bool marshal = true)
		{
			if (marshal)
			{ 
				Log.Info("Sending event seg_16_sector_11 sector_red");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("sector_red")));
			}
			else
			{ 
				_seg_16_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("sector_red"));
			}
		}
		/// <summary>
		/// sector_yellow on _seg_16_sector_11. Like every parameterless sender, it discards any
		/// outcome and returns nothing.
		/// </summary>
		public void seg_16_sector_11_sector_yellow()
		{
			Log.Info("Sending event seg_16_sector_11 sector_yellow");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("sector_yellow")));
		}
		public void seg_16_sector_11_sector_yellow_Sync(bool marshal = true)
		{
			if (marshal)
			{ 
				Log.Info("Sending event seg_16_sector_11 sector_yellow");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("sector_yellow")));
			}
			else
			{ 
				_seg_16_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("sector_yellow"));
			}
		}
		/// <summary>
		/// sector_white. The event instance is created inside the lambda, so it exists only once
		/// the marshaller invokes the delegate.
		/// </summary>
		public void seg_16_sector_11_sector_white()
		{
			Log.Info("Sending event seg_16_sector_11 sector_white");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("sector_white")));
		}
		public void seg_16_sector_11_sector_white_Sync(bool marshal = true)
		{
			if (marshal)
			{ 
				Log.Info("Sending event seg_16_sector_11 sector_white");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("sector_white")));
			}
			else
			{ 
				_seg_16_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("sector_white"));
			}
		}
		/// <summary>
		/// sector_black, the last sector_ colour for _seg_16_sector_11.
		/// </summary>
		public void seg_16_sector_11_sector_black()
		{
			Log.Info("Sending event seg_16_sector_11 sector_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("sector_black")));
		}
		public void seg_16_sector_11_sector_black_Sync(bool marshal = true)
		{
			if (marshal)
			{ 
				Log.Info("Sending event seg_16_sector_11 sector_black");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("sector_black")));
			}
			else
			{ 
				_seg_16_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("sector_black"));
			}
		}
		/// <summary>
		/// valueAdd_black for _seg_16_sector_11. The same name is also sent to _seg_12_sector_11 by
		/// its own method, and each call reaches only the node named in its lambda.
		/// </summary>
		public void seg_16_sector_11_valueAdd_black()
		{
			Log.Info("Sending event seg_16_sector_11 valueAdd_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("valueAdd_black")));
		}
		public void seg_16_sector_11_valueAdd_black_Sync(bool marshal = true)
		{
			if (marshal)
			{ 
				Log.Info("Sending event seg_16_sector_11 valueAdd_black");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("valueAdd_black")));
			}
			else
			{ 
				_seg_16_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("valueAdd_black"));
			}
		}
		/// <summary>
		/// value_white on _seg_16_sector_11. It performs no check on colour or current state.
		/// </summary>
		public void seg_16_sector_11_value_white()
		{
			Log.Info("Sending event seg_16_sector_11 value_white");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("value_white")));
		}
		public void seg_16_sector_11_value_white_Sync(bool marshal = true)
		{
			if (marshal)
			{ 
				Log.Info("Sending event seg_16_sector_11 value_white");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("value_white")));
			}
			else
			{ 
				_seg_16_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("value_white"));
			}
		}
		/// <summary>
		/// valueAdd_yellow, carrying no value beyond the event name.
		/// </summary>
		public void seg_16_sector_11_valueAdd_yellow()
		{
			Log.Info("Sending event seg_16_sector_11 valueAdd_yellow");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("valueAdd_yellow")));
		}
		public void seg_16_sector_11_valueAdd_yellow_Sync(bool marshal = true)
		{
			if (marshal)
			{ 
				Log.Info("Sending event seg_16_sector_11 valueAdd_yellow");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("valueAdd_yellow")));
			}
			else
			{ 
				_seg_16_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("valueAdd_yellow"));
			}
		}
		/// <summary>
		/// value_yellow for _seg_16_sector_11. The _Sync form's false branch suits callers that are
		/// already running in a context where they call the state machine themselves.
		/// </summary>
		public void seg_16_sector_11_value_yellow()
		{
			Log.Info("Sending event seg_16_sector_11 value_yellow");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("value_yellow")));
		}
		public void seg_16_sector_11_value_yellow_Sync(bool marshal = true)
		{
			if (marshal)
			{ 
				Log.Info("Sending event seg_16_sector_11 value_yellow");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("value_yellow")));
			}
			else
			{ 
				_seg_16_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("value_yellow"));
			}
		}
		/// <summary>
		/// valueAdd_red on _seg_16_sector_11.
		/// </summary>
		public void seg_16_sector_11_valueAdd_red()
		{
			Log.Info("Sending event seg_16_sector_11 valueAdd_red");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("valueAdd_red")));
		}
		public void seg_16_sector_11_valueAdd_red_Sync(bool marshal = true)
		{
			if (marshal)
			{ 
				Log.Info("Sending event seg_16_sector_11 valueAdd_red");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("valueAdd_red")));
			}
			else
			{ 
				_seg_16_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("valueAdd_red"));
			}
		}
		/// <summary>
		/// value_red. Calling this and then value_red_Sync(false) gives no guarantee from this
		/// class about which send reaches the state machine first, because only the first goes
		/// through ContextMarshaller.
		/// </summary>
		public void seg_16_sector_11_value_red()
		{
			Log.Info("Sending event seg_16_sector_11 value_red");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("value_red")));
		}
		public void seg_16_sector_11_value_red_Sync(bool marshal = true)
		{
			if (marshal)
			{ 
				Log.Info("Sending event seg_16_sector_11 value_red");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("value_red")));
			}
			else
			{ 
				_seg_16_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("value_red"));
			}
		}
		/// <summary>
		/// valueAdd_white on _seg_16_sector_11.
		/// </summary>
		public void seg_16_sector_11_valueAdd_white()
		{
			Log.Info("Sending event seg_16_sector_11 valueAdd_white");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("valueAdd_white")));
		}
		public void seg_16_sector_11_valueAdd_white_Sync(bool marshal = true)
		{
			if (marshal)
			{ 
				Log.Info("Sending event seg_16_sector_11 valueAdd_white");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("valueAdd_white")));
			}
			else
			{ 
				_seg_16_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("valueAdd_white"));
			}
		}
		/// <summary>
		/// value_black closes the colour events for _seg_16_sector_11.
		/// </summary>
		public void seg_16_sector_11_value_black()
		{
			Log.Info("Sending event seg_16_sector_11 value_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("value_black")));
		}
		public void seg_16_sector_11_value_black_Sync(bool marshal = true)
		{
			if (marshal)
			{ 
				Log.Info("Sending event seg_16_sector_11 value_black");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("value_black")));
			}
			else
			{ 
				_seg_16_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("value_black"));
			}
		}
		/// <summary>
		/// increase_prize for _seg_16_sector_11sectroController. This is the third controller field
		/// to get the same pair of events.
		/// </summary>
		public void seg_16_sector_11sectroController_sectroController_increase_prize()
		{
			Log.Info("Sending event seg_16_sector_11sectroController sectroController_increase_prize");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_11sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("sectroController_increase_prize")));
		}
		public void seg_16_sector_11sectroController_sectroController_increase_prize_Sync(bool marshal = true)
		{
			if (marshal)
			{ 
				Log.Info("Sending event seg_16_sector_11sectroController sectroController_increase_prize");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_11sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("sectroController_increase_prize")));
			}
			else
			{ 
				_seg_16_sector_11sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("sectroController_increase_prize"));
			}
		}
		/// <summary>
		/// Sets the seg_16 controller to its default event. The event name is shared with the other
		/// controllers, but each method reaches only its own field.
		/// </summary>
		public void seg_16_sector_11sectroController_sectroController_default()
		{
			Log.Info("Sending event seg_16_sector_11sectroController sectroController_default");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_11sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("sectroController_default")));
		}
		public void seg_16_sector_11sectroController_sectroController_default_Sync(bool marshal = true)
		{
			if (marshal)
			{ 
				Log.Info("Sending event seg_16_sector_11sectroController sectroController_default");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_11sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("sectroController_default")));
			}
			else
			{ 
				_seg_16_sector_11sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("sectroController_default"));
			}
		}
		/// <summary>
		/// Starts the _seg_20_sector_11 senders with sector_red, marshalled asynchronously like
		/// every other parameterless method here.
		/// </summary>
		public void seg_20_sector_11_sector_red()
		{
			Log.Info("Sending event seg_20_sector_11 sector_red");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("sector_red")));
		}
	}
}
