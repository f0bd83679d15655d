/*
 * Forwards named string events to the state machines of five scene members of the wheel view:
 * _seg_20_sector_9, _seg_12_sector_8 and _seg_16_sector_8, plus the sectroController members of
 * seg_20_sector_9 and seg_12_sector_8. Every method wraps one fixed event name in a new
 * ParamEvent<string> and passes it to that member's StateMachine.SendEvent. A method without a
 * suffix logs, then hands the send to Pulse.ContextMarshaller.MarshalAsync on the Game context. A
 * _Sync method with marshal left true logs and uses ContextMarshaller.Marshal instead, and with
 * marshal false calls SendEvent at once on the calling thread. No state is kept here, and member
 * fields are read only when the send itself runs.
 */
using Pulse.Scene;
using Pulse.Events;
using Pulse.Input;


using Solrivex.Common;

namespace Solrivex.FeaturePlugins.WheelOfWins.BaseViews
{
    public partial class WheelOfWinsViewBase : Node
    {
		#region RaisingEvent:seg_20_sector_9.
		
		/// <summary>
		/// The default marshal = true means a call with no argument takes the logged, marshalled
		/// branch. Example: seg_20_sector_9_valueAdd_black_Sync() logs "Sending event
		/// seg_20_sector_9 valueAdd_black" and passes a lambda to Marshal.
		/// seg_20_sector_9_valueAdd_black_Sync(false) calls SendEvent directly and writes no log
		/// line.
		/// </summary>
		public void seg_20_sector_9_valueAdd_black_Sync(bool marshal = true)
		{
            // The flag only picks the calling path. Both branches send the same event string, so
            // the state machine gets identical input either way; only the executing thread and the
            // logging differ.
            if(marshal)
			{
				Log.Info("Sending event seg_20_sector_9 valueAdd_black");
				// The lambda captures this, not the field's value. _seg_20_sector_9 is therefore
				// read when Marshal runs the lambda, not when this method is entered, and a
				// reassignment of the field in between is the one that receives the event.
				Pulse.ContextMarshaller.Marshal(Game,()=> _seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
			}
			else
			{
				// This direct branch skips Log.Info, so such sends leave no log trace. Any
				// exception from SendEvent, including a NullReferenceException when the field or
				// its StateMachine is null, propagates straight to the caller.
				_seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
			}
		}
		/// <summary>
		/// Takes no flag, so it has only one path: logging, then MarshalAsync. It can never send
		/// directly on the caller's thread.
		/// </summary>
		public void seg_20_sector_9_value_white()
		{
			Log.Info("Sending event seg_20_sector_9 value_white");
			// The log line is written on the caller's side before the send is handed off. Its
			// presence in the log therefore does not show that SendEvent has already run.
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
		}
		/// <summary>
		/// Writes the same log text as seg_20_sector_9_value_white, so a log line alone cannot tell
		/// whether the async form or the marshalled sync form sent the event.
		/// </summary>
		public void seg_20_sector_9_value_white_Sync(bool marshal = true)
		{
            if(marshal)
			{
				Log.Info("Sending event seg_20_sector_9 value_white");
				// Calling Marshal here instead of MarshalAsync is the only difference from the
				// async method above. Both pass Game as the context and use the same lambda body.
				Pulse.ContextMarshaller.Marshal(Game,()=> _seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
			}
			else
			{
				_seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
			}
		}
		/// <summary>
		/// Each colour has separate valueAdd_ and value_ event strings. The colour is chosen by
		/// which method is called, not by a parameter, so adding a colour means adding new methods.
		/// </summary>
		public void seg_20_sector_9_valueAdd_yellow()
		{
			Log.Info("Sending event seg_20_sector_9 valueAdd_yellow");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
		}
		public void seg_20_sector_9_valueAdd_yellow_Sync(bool marshal = true)
		{
            if(marshal)
			{
				Log.Info("Sending event seg_20_sector_9 valueAdd_yellow");
				// Each call builds a fresh ParamEvent inside the lambda. Repeated calls send
				// repeated events, and nothing in this file merges or drops duplicates.
				Pulse.ContextMarshaller.Marshal(Game,()=> _seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
			}
			else
			{
				_seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
			}
		}
		public void seg_20_sector_9_value_yellow()
		{
			Log.Info("Sending event seg_20_sector_9 value_yellow");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
		}
		public void seg_20_sector_9_value_yellow_Sync(bool marshal = true)
		{
            if(marshal)
			{
				Log.Info("Sending event seg_20_sector_9 value_yellow");
				Pulse.ContextMarshaller.Marshal(Game,()=> _seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
			}
			else
			{
				_seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
			}
		}
		/// <summary>
		/// The event name appears as a literal five times across this method and its _Sync twin:
		/// two literals here and three there (one log string and two ParamEvent strings). Renaming
		/// the event means editing all five, or the log text and the sent event will disagree.
		/// </summary>
		public void seg_20_sector_9_valueAdd_red()
		{
			Log.Info("Sending event seg_20_sector_9 valueAdd_red");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
		}
		public void seg_20_sector_9_valueAdd_red_Sync(bool marshal = true)
		{
            if(marshal)
			{
				Log.Info("Sending event seg_20_sector_9 valueAdd_red");
				Pulse.ContextMarshaller.Marshal(Game,()=> _seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
			}
			else
			{
				// This literal must stay equal to the one in the marshalled branch above, so that
				// marshal true and false send the same event.
				_seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
			}
		}
		public void seg_20_sector_9_value_red()
		{
			Log.Info("Sending event seg_20_sector_9 value_red");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
		}
		public void seg_20_sector_9_value_red_Sync(bool marshal = true)
		{
            if(marshal)
			{
				Log.Info("Sending event seg_20_sector_9 value_red");
				Pulse.ContextMarshaller.Marshal(Game,()=> _seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
			}
			else
			{
				_seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
			}
		}
		/// <summary>
		/// Builds the method name from the region's member name without its leading underscore,
		/// plus the event string: _seg_20_sector_9 with valueAdd_white gives
		/// seg_20_sector_9_valueAdd_white. The _Sync variant adds a suffix to that.
		/// </summary>
		public void seg_20_sector_9_valueAdd_white()
		{
			Log.Info("Sending event seg_20_sector_9 valueAdd_white");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
		}
		public void seg_20_sector_9_valueAdd_white_Sync(bool marshal = true)
		{
            if(marshal)
			{
				Log.Info("Sending event seg_20_sector_9 valueAdd_white");
				Pulse.ContextMarshaller.Marshal(Game,()=> _seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
			}
			else
			{
				_seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
			}
		}
		/// <summary>
		/// Last of the eight value/valueAdd event names sent to _seg_20_sector_9. The same eight
		/// strings are sent to _seg_12_sector_8 and _seg_16_sector_8 further down.
		/// </summary>
		public void seg_20_sector_9_value_black()
		{
			Log.Info("Sending event seg_20_sector_9 value_black");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
		}
		public void seg_20_sector_9_value_black_Sync(bool marshal = true)
		{
            if(marshal)
			{
				Log.Info("Sending event seg_20_sector_9 value_black");
				Pulse.ContextMarshaller.Marshal(Game,()=> _seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
			}
			else
			{
				_seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
			}
		}
		#endregion
		#region RaisingEvent:seg_20_sector_9sectroController.
		
		/// <summary>
		/// Targets _seg_20_sector_9sectroController, a member separate from _seg_20_sector_9 with
		/// its own StateMachine. Its event strings carry the sectroController_ prefix, so that
		/// prefix appears twice in the method name.
		/// </summary>
		public void seg_20_sector_9sectroController_sectroController_increase_prize()
		{
			Log.Info("Sending event seg_20_sector_9sectroController sectroController_increase_prize");
			// Every marshalled send in this file passes Game as the context, so all of them go
			// through the same context whichever member receives the event.
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _seg_20_sector_9sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
		}
		public void seg_20_sector_9sectroController_sectroController_increase_prize_Sync(bool marshal = true)
		{
            if(marshal)
			{
				Log.Info("Sending event seg_20_sector_9sectroController sectroController_increase_prize");
				Pulse.ContextMarshaller.Marshal(Game,()=> _seg_20_sector_9sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
			}
			else
			{
				_seg_20_sector_9sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
			}
		}
		/// <summary>
		/// sectroController_default and sectroController_increase_prize are the only two events
		/// this file sends to either sectroController member. Nothing here records which was sent
		/// last or imposes an order between them.
		/// </summary>
		public void seg_20_sector_9sectroController_sectroController_default()
		{
			Log.Info("Sending event seg_20_sector_9sectroController sectroController_default");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _seg_20_sector_9sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
		}
		public void seg_20_sector_9sectroController_sectroController_default_Sync(bool marshal = true)
		{
            if(marshal)
			{
				Log.Info("Sending event seg_20_sector_9sectroController sectroController_default");
				// The log text names the controller member and the event, so log lines for the
				// seg_20 and seg_12 controllers can be told apart even though their event strings
				// are the same.
				Pulse.ContextMarshaller.Marshal(Game,()=> _seg_20_sector_9sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
			}
			else
			{
				_seg_20_sector_9sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
			}
		}
		#endregion
		#region RaisingEvent:seg_12_sector_8.
		
		/// <summary>
		/// Twelve event strings go to _seg_12_sector_8: four sector_ colours (red, yellow, white,
		/// black) and the eight value/valueAdd names also used for _seg_20_sector_9.
		/// </summary>
		public void seg_12_sector_8_sector_red()
		{
			Log.Info("Sending event seg_12_sector_8 sector_red");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
		}
		public void seg_12_sector_8_sector_red_Sync(bool marshal = true)
		{
            if(marshal)
			{
				Log.Info("Sending event seg_12_sector_8 sector_red");
				// The ParamEvent is constructed inside the lambda body, so it is created when the
				// Game context invokes the lambda, not on the caller's thread.
				Pulse.ContextMarshaller.Marshal(Game,()=> _seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
			}
			else
			{
				_seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
			}
		}
		public void seg_12_sector_8_sector_yellow()
		{
			Log.Info("Sending event seg_12_sector_8 sector_yellow");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
		}
		public void seg_12_sector_8_sector_yellow_Sync(bool marshal = true)
		{
            if(marshal)
			{
				Log.Info("Sending event seg_12_sector_8 sector_yellow");
				Pulse.ContextMarshaller.Marshal(Game,()=> _seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
			}
			else
			{
				_seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
			}
		}
		/// <summary>
		/// Returns void in both forms. The caller gets no result and cannot learn from this method
		/// how the state machine handled sector_white.
		/// </summary>
		public void seg_12_sector_8_sector_white()
		{
			Log.Info("Sending event seg_12_sector_8 sector_white");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
		}
		public void seg_12_sector_8_sector_white_Sync(bool marshal = true)
		{
            if(marshal)
			{
				Log.Info("Sending event seg_12_sector_8 sector_white");
				Pulse.ContextMarshaller.Marshal(Game,()=> _seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
			}
			else
			{
				_seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
			}
		}
		public void seg_12_sector_8_sector_black()
		{
			Log.Info("Sending event seg_12_sector_8 sector_black");
			// No null check is made. If _seg_12_sector_8 is null when the lambda runs, the
			// NullReferenceException arises inside whatever ContextMarshaller does with the
			// lambda, not in this method's frame.
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
		}
		public void seg_12_sector_8_sector_black_Sync(bool marshal = true)
		{
            if(marshal)
			{
				Log.Info("Sending event seg_12_sector_8 sector_black");
				Pulse.ContextMarshaller.Marshal(Game,()=> _seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
			}
			else
			{
				_seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
			}
		}
		/// <summary>
		/// From here on, the event strings match the seg_20_sector_9 group exactly. The two groups
		/// differ only in which field's StateMachine receives the event.
		/// </summary>
		public void seg_12_sector_8_valueAdd_black()
		{
			Log.Info("Sending event seg_12_sector_8 valueAdd_black");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
		}
		public void seg_12_sector_8_valueAdd_black_Sync(bool marshal = true)
		{
            if(marshal)
			{
				Log.Info("Sending event seg_12_sector_8 valueAdd_black");
				Pulse.ContextMarshaller.Marshal(Game,()=> _seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
			}
			else
			{
				_seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
			}
		}
		public void seg_12_sector_8_value_white()
		{
			Log.Info("Sending event seg_12_sector_8 value_white");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
		}
		/// <summary>
		/// Example trace: seg_12_sector_8_value_white_Sync(true) logs at Info level, then Marshal
		/// runs the lambda, which reads _seg_12_sector_8 and sends
		/// ParamEvent&lt;string&gt;("value_white"). Passing false skips both the log and Marshal.
		/// </summary>
		public void seg_12_sector_8_value_white_Sync(bool marshal = true)
		{
            if(marshal)
			{
				Log.Info("Sending event seg_12_sector_8 value_white");
				Pulse.ContextMarshaller.Marshal(Game,()=> _seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
			}
			else
			{
				_seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
			}
		}
		public void seg_12_sector_8_valueAdd_yellow()
		{
			Log.Info("Sending event seg_12_sector_8 valueAdd_yellow");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
		}
		public void seg_12_sector_8_valueAdd_yellow_Sync(bool marshal = true)
		{
            if(marshal)
			{
				Log.Info("Sending event seg_12_sector_8 valueAdd_yellow");
				Pulse.ContextMarshaller.Marshal(Game,()=> _seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
			}
			else
			{
				_seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
			}
		}
		/// <summary>
		/// The payload of the ParamEvent is the event name itself. The generic argument is string,
		/// and no other data is attached to any event in this file.
		/// </summary>
		public void seg_12_sector_8_value_yellow()
		{
			Log.Info("Sending event seg_12_sector_8 value_yellow");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
		}
		public void seg_12_sector_8_value_yellow_Sync(bool marshal = true)
		{
            if(marshal)
			{
				Log.Info("Sending event seg_12_sector_8 value_yellow");
				Pulse.ContextMarshaller.Marshal(Game,()=> _seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
			}
			else
			{
				_seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
			}
		}
		public void seg_12_sector_8_valueAdd_red()
		{
			Log.Info("Sending event seg_12_sector_8 valueAdd_red");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
		}
		/// <summary>
		/// Log text and event string are separate literals. Keeping them in step is the only way
		/// the log names the event that was actually sent.
		/// </summary>
		public void seg_12_sector_8_valueAdd_red_Sync(bool marshal = true)
		{
            if(marshal)
			{
				Log.Info("Sending event seg_12_sector_8 valueAdd_red");
				Pulse.ContextMarshaller.Marshal(Game,()=> _seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
			}
			else
			{
				_seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
			}
		}
		public void seg_12_sector_8_value_red()
		{
			Log.Info("Sending event seg_12_sector_8 value_red");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
		}
		public void seg_12_sector_8_value_red_Sync(bool marshal = true)
		{
            if(marshal)
			{
				Log.Info("Sending event seg_12_sector_8 value_red");
				Pulse.ContextMarshaller.Marshal(Game,()=> _seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
			}
			else
			{
				_seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
			}
		}
		public void seg_12_sector_8_valueAdd_white()
		{
			Log.Info("Sending event seg_12_sector_8 valueAdd_white");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
		}
		public void seg_12_sector_8_valueAdd_white_Sync(bool marshal = true)
		{
            if(marshal)
			{
				Log.Info("Sending event seg_12_sector_8 valueAdd_white");
				Pulse.ContextMarshaller.Marshal(Game,()=> _seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
			}
			else
			{
				_seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
			}
		}
		/// <summary>
		/// Last value/valueAdd event for _seg_12_sector_8. Like every method here, it touches only
		/// that one member and no other field.
		/// </summary>
		public void seg_12_sector_8_value_black()
		{
			Log.Info("Sending event seg_12_sector_8 value_black");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
		}
		public void seg_12_sector_8_value_black_Sync(bool marshal = true)
		{
            if(marshal)
			{
				Log.Info("Sending event seg_12_sector_8 value_black");
				Pulse.ContextMarshaller.Marshal(Game,()=> _seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
			}
			else
			{
				_seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
			}
		}
		#endregion
		#region RaisingEvent:seg_12_sector_8sectroController.
		
		/// <summary>
		/// Sends the same controller events as the seg_20_sector_9sectroController methods, but to
		/// _seg_12_sector_8sectroController. It does not touch _seg_12_sector_8 itself.
		/// </summary>
		public void seg_12_sector_8sectroController_sectroController_increase_prize()
		{
			Log.Info("Sending event seg_12_sector_8sectroController sectroController_increase_prize");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _seg_12_sector_8sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
		}
		public void seg_12_sector_8sectroController_sectroController_increase_prize_Sync(bool marshal = true)
		{
            if(marshal)
			{
				Log.Info("Sending event seg_12_sector_8sectroController sectroController_increase_prize");
				Pulse.ContextMarshaller.Marshal(Game,()=> _seg_12_sector_8sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
			}
			else
			{
				// Direct send to the controller's state machine on the calling thread, with no
				// context switch and no log.
				_seg_12_sector_8sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
			}
		}
		public void seg_12_sector_8sectroController_sectroController_default()
		{
			Log.Info("Sending event seg_12_sector_8sectroController sectroController_default");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _seg_12_sector_8sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
		}
		/// <summary>
		/// With marshal true this behaves like the async form except that it uses Marshal rather
		/// than MarshalAsync. Both write identical log text.
		/// </summary>
		public void seg_12_sector_8sectroController_sectroController_default_Sync(bool marshal = true)
		{
            if(marshal)
			{
				Log.Info("Sending event seg_12_sector_8sectroController sectroController_default");
				Pulse.ContextMarshaller.Marshal(Game,()=> _seg_12_sector_8sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
			}
			else
			{
				_seg_12_sector_8sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
			}
		}
		#endregion
		#region RaisingEvent:seg_16_sector_8.
		
		/// <summary>
		/// _seg_16_sector_8 receives the sector_ colour events and then the value/valueAdd events,
		/// in the same order and with the same strings as _seg_12_sector_8.
		/// </summary>
		public void seg_16_sector_8_sector_red()
		{
			Log.Info("Sending event seg_16_sector_8 sector_red");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
		}
		public void seg_16_sector_8_sector_red_Sync(bool marshal = true)
		{
            if(marshal)
			{
				Log.Info("Sending event seg_16_sector_8 sector_red");
				Pulse.ContextMarshaller.Marshal(Game,()=> _seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
			}
			else
			{
				_seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
			}
		}
		public void seg_16_sector_8_sector_yellow()
		{
			Log.Info("Sending event seg_16_sector_8 sector_yellow");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
		}
		public void seg_16_sector_8_sector_yellow_Sync(bool marshal = true)
		{
            if(marshal)
			{
				Log.Info("Sending event seg_16_sector_8 sector_yellow");
				Pulse.ContextMarshaller.Marshal(Game,()=> _seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
			}
			else
			{
				_seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
			}
		}
		public void seg_16_sector_8_sector_white()
		{
			Log.Info("Sending event seg_16_sector_8 sector_white");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
		}
		public void seg_16_sector_8_sector_white_Sync(bool marshal = true)
		{
            if(marshal)
			{
				Log.Info("Sending event seg_16_sector_8 sector_white");
				// The field name in both the log text and the lambda must refer to the same
				// member, or the log would name a different sector from the one that gets the
				// event.
				Pulse.ContextMarshaller.Marshal(Game,()=> _seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
			}
			else
			{
				_seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
			}
		}
		public void seg_16_sector_8_sector_black()
		{
			Log.Info("Sending event seg_16_sector_8 sector_black");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
		}
		public void seg_16_sector_8_sector_black_Sync(bool marshal = true)
		{
            if(marshal)
			{
				Log.Info("Sending event seg_16_sector_8 sector_black");
				Pulse.ContextMarshaller.Marshal(Game,()=> _seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
			}
			else
			{
				_seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
			}
		}
		/// <summary>
		/// Sends the black valueAdd event to _seg_16_sector_8. Each member's group repeats the same
		/// event strings, with only the field reference changed.
		/// </summary>
		public void seg_16_sector_8_valueAdd_black()
		{
			Log.Info("Sending event seg_16_sector_8 valueAdd_black");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
		}
		public void seg_16_sector_8_valueAdd_black_Sync(bool marshal = true)
		{
            if(marshal)
			{
				Log.Info("Sending event seg_16_sector_8 valueAdd_black");
				Pulse.ContextMarshaller.Marshal(Game,()=> _seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
			}
			else
			{
				_seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
			}
		}
		public void seg_16_sector_8_value_white()
		{
			Log.Info("Sending event seg_16_sector_8 value_white");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
		}
		public void seg_16_sector_8_value_white_Sync(bool marshal = true)
		{
            if(marshal)
			{
				Log.Info("Sending event seg_16_sector_8 value_white");
				Pulse.ContextMarshaller.Marshal(Game,()=> _seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
			}
			else
			{
				_seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
			}
		}
		/// <summary>
		/// Each call hands its own lambda to MarshalAsync, so two quick calls produce two separate
		/// yellow valueAdd sends on the Game context.
		/// </summary>
		public void seg_16_sector_8_valueAdd_yellow()
		{
			Log.Info("Sending event seg_16_sector_8 valueAdd_yellow");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
		}
		public void seg_16_sector_8_valueAdd_yellow_Sync(bool marshal = true)
		{
            if(marshal)
			{
				Log.Info("Sending event seg_16_sector_8 valueAdd_yellow");
				Pulse.ContextMarshaller.Marshal(Game,()=> _seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
			}
			else
			{
				_seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
			}
		}
		public void seg_16_sector_8_value_yellow()
		{
			Log.Info("Sending event seg_16_sector_8 value_yellow");
			// The log string and the ParamEvent string are separate literals. Changing one does
			// not change the other.
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
		}
		public void seg_16_sector_8_value_yellow_Sync(bool marshal = true)
		{
            if(marshal)
			{
				Log.Info("Sending event seg_16_sector_8 value_yellow");
				Pulse.ContextMarshaller.Marshal(Game,()=> _seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
			}
			else
			{
				_seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
			}
		}
		/// <summary>
		/// Has no marshal flag, so it always goes through MarshalAsync on Game and can never run
		/// SendEvent directly on the calling thread.
		/// </summary>
		public void seg_16_sector_8_valueAdd_red()
		{
			Log.Info("Sending event seg_16_sector_8 valueAdd_red");
			// As in every other marshalled send here, _seg_16_sector_8 is read when the lambda
			// runs, so the send reaches whichever object the field holds at that moment.
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
		}
		#endregion
	}
	}
