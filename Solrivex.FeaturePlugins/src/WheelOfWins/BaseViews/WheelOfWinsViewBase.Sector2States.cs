/*
 * Forwards fixed string events to the state machines of five scene members: _seg_12_sector_2,
 * _seg_16_sector_2, _seg_20_sector_2, and the sectroController members for segments 12 and 16.
 * There is one public method per member and event. Each event is wrapped in a Pulse
 * ParamEvent<string> and passed to that member's StateMachine.SendEvent; the string literal is the
 * whole payload, so it has to match what the state machine listens for. Plain methods log and then
 * hand the send to ContextMarshaller.MarshalAsync with Game. _Sync methods go through
 * ContextMarshaller.Marshal, or, when marshal is false, call SendEvent directly on the caller's
 * thread without logging.
 */
using Pulse.Scene;
using Pulse;
using Pulse.Events;
using Solrivex.Common;
using Solrivex.Machines;
using Newtonsoft.Json.Linq;
using Solrivex.Features;
using MetroLog;

namespace Solrivex.FeaturePlugins.WheelOfWins.BaseViews
{
	public partial class WheelOfWinsViewBase : Node {

		// State Machine State Manipulation
		public void seg_12_sector_2_valueAdd_yellow_Sync(bool marshal = true)
		{
	
            // The marshal flag picks the route: true, the default, hands the send to
            // ContextMarshaller.Marshal with Game; false calls SendEvent right here, on whatever
            // thread the caller is on.
            if (marshal)
            {
                // Only the marshalled branch logs; the direct branch below sends valueAdd_yellow
                // silently, so a missing log line does not mean the event was not sent.
                Log.Info("Sending event seg_12_sector_2 valueAdd_yellow");
                // The lambda reads _seg_12_sector_2 when it runs, not when it is created, so if
                // the member is replaced in between, the new object receives the event.
                ContextMarshaller.Marshal(Game, () =>
                _seg_12_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_yellow")));				
            }
            else
            {
                // With marshal false, SendEvent is an ordinary call, so any exception thrown by
                // the state machine propagates straight to this caller.
                _seg_12_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_yellow"));
            }
		}
		/// <summary>
		/// The log line is written before MarshalAsync is called, so it records that the
		/// value_yellow send was requested for _seg_12_sector_2, not that the state machine has
		/// processed it.
		/// </summary>
		public void seg_12_sector_2_value_yellow()
		{
			Log.Info("Sending event seg_12_sector_2 value_yellow");
			// Game is passed to the marshaller alongside the lambda; sending the event is the
			// lambda's only work.
			ContextMarshaller.MarshalAsync(Game, () =>
			_seg_12_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_yellow")));
		}
		/// <summary>
		/// Same member and event string as seg_12_sector_2_value_yellow, but uses Marshal instead
		/// of MarshalAsync when marshal is true, and skips both the marshaller and the log when it
		/// is false.
		/// </summary>
		public void seg_12_sector_2_value_yellow_Sync(bool marshal = true)
		{
	
            if (marshal)
            {
                // Log text follows the pattern of member name, a space, then event name, the same
                // as the plain method, so the log does not show which of the two methods sent it.
                Log.Info("Sending event seg_12_sector_2 value_yellow");
                ContextMarshaller.Marshal(Game, () =>
                _seg_12_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_yellow")));				
            }
            else
            {
                _seg_12_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_yellow"));
            }
		}
		/// <summary>
		/// valueAdd_red and value_red are different strings, and neither method sends the other, so
		/// a caller that needs both events must call both methods.
		/// </summary>
		public void seg_12_sector_2_valueAdd_red()
		{
			Log.Info("Sending event seg_12_sector_2 valueAdd_red");
			ContextMarshaller.MarshalAsync(Game, () =>
			_seg_12_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_red")));
		}
		/// <summary>
		/// seg_12_sector_2_valueAdd_red_Sync() takes the default true, so it logs and goes through
		/// Marshal; seg_12_sector_2_valueAdd_red_Sync(false) sends the same event directly and
		/// writes nothing to the log.
		/// </summary>
		public void seg_12_sector_2_valueAdd_red_Sync(bool marshal = true)
		{
	
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_2 valueAdd_red");
                ContextMarshaller.Marshal(Game, () =>
                _seg_12_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_red")));				
            }
            else
            {
                _seg_12_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_red"));
            }
		}
		/// <summary>
		/// Sends value_red to _seg_12_sector_2 through MarshalAsync; the method returns nothing, so
		/// the caller gets no sign of whether the state machine accepted the event.
		/// </summary>
		public void seg_12_sector_2_value_red()
		{
			Log.Info("Sending event seg_12_sector_2 value_red");
			ContextMarshaller.MarshalAsync(Game, () =>
			_seg_12_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_red")));
		}
		/// <summary>
		/// Marshalled or direct send of value_red to _seg_12_sector_2, chosen by the marshal flag.
		/// </summary>
		public void seg_12_sector_2_value_red_Sync(bool marshal = true)
		{
	
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_2 value_red");
                ContextMarshaller.Marshal(Game, () =>
                _seg_12_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_red")));				
            }
            else
            {
                // Nothing here checks _seg_12_sector_2 for null, so an unset member throws a
                // NullReferenceException in the caller's own call rather than inside marshalled
                // work.
                _seg_12_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_red"));
            }
		}
		/// <summary>
		/// The ParamEvent is constructed inside the lambda, so the event object is created when the
		/// marshaller runs the lambda, not when this method is called.
		/// </summary>
		public void seg_12_sector_2_valueAdd_white()
		{
			Log.Info("Sending event seg_12_sector_2 valueAdd_white");
			ContextMarshaller.MarshalAsync(Game, () =>
			_seg_12_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_white")));
		}
		/// <summary>
		/// Applies the same two routes as the other _Sync methods to valueAdd_white on
		/// _seg_12_sector_2.
		/// </summary>
		public void seg_12_sector_2_valueAdd_white_Sync(bool marshal = true)
		{
	
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_2 valueAdd_white");
                ContextMarshaller.Marshal(Game, () =>
                _seg_12_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_white")));				
            }
            else
            {
                _seg_12_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_white"));
            }
		}
		/// <summary>
		/// Sends value_black to _seg_12_sector_2 via MarshalAsync; the log call runs on the
		/// caller's thread before the marshaller is involved.
		/// </summary>
		public void seg_12_sector_2_value_black()
		{
			Log.Info("Sending event seg_12_sector_2 value_black");
			ContextMarshaller.MarshalAsync(Game, () =>
			_seg_12_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_black")));
		}
		/// <summary>
		/// With marshal true, logs and sends value_black through Marshal; with false, sends it
		/// directly and unlogged.
		/// </summary>
		public void seg_12_sector_2_value_black_Sync(bool marshal = true)
		{
	
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_2 value_black");
                ContextMarshaller.Marshal(Game, () =>
                _seg_12_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_black")));				
            }
            else
            {
                _seg_12_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_black"));
            }
		}
		/// <summary>
		/// Targets the StateMachine of _seg_12_sector_2sectroController rather than that of
		/// _seg_12_sector_2, so this event goes to a separate member from the colour and value
		/// events above.
		/// </summary>
		public void seg_12_sector_2sectroController_sectroController_increase_prize()
		{
			Log.Info("Sending event seg_12_sector_2sectroController sectroController_increase_prize");
			ContextMarshaller.MarshalAsync(Game, () =>
			_seg_12_sector_2sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_increase_prize")));
		}
		/// <summary>
		/// _Sync form of the segment 12 sectroController_increase_prize send; the event string
		/// keeps its sectroController_ prefix, and the whole string is what SendEvent receives.
		/// </summary>
		public void seg_12_sector_2sectroController_sectroController_increase_prize_Sync(bool marshal = true)
		{
	
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_2sectroController sectroController_increase_prize");
                ContextMarshaller.Marshal(Game, () =>
                _seg_12_sector_2sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_increase_prize")));				
            }
            else
            {
                // Direct send to the segment 12 controller with no marshalling and no log entry.
                _seg_12_sector_2sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_increase_prize"));
            }
		}
		/// <summary>
		/// sectroController_default is a separate string from sectroController_increase_prize, and
		/// nothing here orders the two, so any required sequence is up to the caller.
		/// </summary>
		public void seg_12_sector_2sectroController_sectroController_default()
		{
			Log.Info("Sending event seg_12_sector_2sectroController sectroController_default");
			ContextMarshaller.MarshalAsync(Game, () =>
			_seg_12_sector_2sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_default")));
		}
		/// <summary>
		/// Marshalled or direct send of sectroController_default to the segment 12 controller,
		/// chosen by marshal.
		/// </summary>
		public void seg_12_sector_2sectroController_sectroController_default_Sync(bool marshal = true)
		{
	
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_2sectroController sectroController_default");
                ContextMarshaller.Marshal(Game, () =>
                _seg_12_sector_2sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_default")));				
            }
            else
            {
                _seg_12_sector_2sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_default"));
            }
		}
		/// <summary>
		/// Segment 16 methods start here and send to _seg_16_sector_2. They use the same event
		/// names as segment 12 but reach a different member, so calling the segment 12 method
		/// instead would update the other sector.
		/// </summary>
		public void seg_16_sector_2_sector_red()
		{
			// The sector_ events (red, yellow, white, black) are strings distinct from the value_
			// and valueAdd_ events; the state machine receives only the literal, nothing else.
			Log.Info("Sending event seg_16_sector_2 sector_red");
			ContextMarshaller.MarshalAsync(Game, () =>
			_seg_16_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_red")));
		}
		/// <summary>
		/// _Sync form of sector_red for _seg_16_sector_2; the default marshal of true gives the
		/// logged, marshalled route.
		/// </summary>
		public void seg_16_sector_2_sector_red_Sync(bool marshal = true)
		{
	
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_2 sector_red");
                ContextMarshaller.Marshal(Game, () =>
                _seg_16_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_red")));				
            }
            else
            {
                // Inline send: when marshal is false the state machine receives sector_red before
                // this method returns.
                _seg_16_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_red"));
            }
		}
		/// <summary>
		/// Queues sector_yellow for _seg_16_sector_2 through MarshalAsync after logging it.
		/// </summary>
		public void seg_16_sector_2_sector_yellow()
		{
			Log.Info("Sending event seg_16_sector_2 sector_yellow");
			ContextMarshaller.MarshalAsync(Game, () =>
			_seg_16_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_yellow")));
		}
		/// <summary>
		/// sector_yellow for _seg_16_sector_2, marshalled and logged, or sent directly when marshal
		/// is false.
		/// </summary>
		public void seg_16_sector_2_sector_yellow_Sync(bool marshal = true)
		{
	
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_2 sector_yellow");
                ContextMarshaller.Marshal(Game, () =>
                _seg_16_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_yellow")));				
            }
            else
            {
                _seg_16_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_yellow"));
            }
		}
		/// <summary>
		/// Queues sector_white for _seg_16_sector_2 through MarshalAsync; calling it twice queues
		/// two separate sends, since nothing here filters repeated events.
		/// </summary>
		public void seg_16_sector_2_sector_white()
		{
			Log.Info("Sending event seg_16_sector_2 sector_white");
			ContextMarshaller.MarshalAsync(Game, () =>
			_seg_16_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_white")));
		}
		/// <summary>
		/// sector_white for _seg_16_sector_2 with the usual choice between Marshal and a direct
		/// call.
		/// </summary>
		public void seg_16_sector_2_sector_white_Sync(bool marshal = true)
		{
	
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_2 sector_white");
                ContextMarshaller.Marshal(Game, () =>
                _seg_16_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_white")));				
            }
            else
            {
                _seg_16_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_white"));
            }
		}
		/// <summary>
		/// Queues sector_black for _seg_16_sector_2 through MarshalAsync.
		/// </summary>
		public void seg_16_sector_2_sector_black()
		{
			Log.Info("Sending event seg_16_sector_2 sector_black");
			ContextMarshaller.MarshalAsync(Game, () =>
			_seg_16_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_black")));
		}
		/// <summary>
		/// sector_black for _seg_16_sector_2; only the marshal-true branch writes the log line.
		/// </summary>
		public void seg_16_sector_2_sector_black_Sync(bool marshal = true)
		{
	
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_2 sector_black");
                ContextMarshaller.Marshal(Game, () =>
                _seg_16_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_black")));				
            }
            else
            {
                _seg_16_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_black"));
            }
		}
		/// <summary>
		/// valueAdd_black for _seg_16_sector_2 via MarshalAsync; the lambda captures this, so the
		/// field is read when the send actually runs.
		/// </summary>
		public void seg_16_sector_2_valueAdd_black()
		{
			Log.Info("Sending event seg_16_sector_2 valueAdd_black");
			ContextMarshaller.MarshalAsync(Game, () =>
			_seg_16_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_black")));
		}
		/// <summary>
		/// valueAdd_black for _seg_16_sector_2, marshalled or direct.
		/// </summary>
		public void seg_16_sector_2_valueAdd_black_Sync(bool marshal = true)
		{
	
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_2 valueAdd_black");
                ContextMarshaller.Marshal(Game, () =>
                _seg_16_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_black")));				
            }
            else
            {
                _seg_16_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_black"));
            }
		}
		/// <summary>
		/// value_white for _seg_16_sector_2 via MarshalAsync, logged first.
		/// </summary>
		public void seg_16_sector_2_value_white()
		{
			Log.Info("Sending event seg_16_sector_2 value_white");
			ContextMarshaller.MarshalAsync(Game, () =>
			_seg_16_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_white")));
		}
		/// <summary>
		/// value_white for _seg_16_sector_2; with marshal false the call also bypasses Game, which
		/// is only used by the marshaller.
		/// </summary>
		public void seg_16_sector_2_value_white_Sync(bool marshal = true)
		{
	
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_2 value_white");
                ContextMarshaller.Marshal(Game, () =>
                _seg_16_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_white")));				
            }
            else
            {
                _seg_16_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_white"));
            }
		}
		/// <summary>
		/// valueAdd_yellow for _seg_16_sector_2 via MarshalAsync.
		/// </summary>
		public void seg_16_sector_2_valueAdd_yellow()
		{
			Log.Info("Sending event seg_16_sector_2 valueAdd_yellow");
			ContextMarshaller.MarshalAsync(Game, () =>
			_seg_16_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_yellow")));
		}
		/// <summary>
		/// valueAdd_yellow for _seg_16_sector_2, marshalled and logged by default.
		/// </summary>
		public void seg_16_sector_2_valueAdd_yellow_Sync(bool marshal = true)
		{
	
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_2 valueAdd_yellow");
                ContextMarshaller.Marshal(Game, () =>
                _seg_16_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_yellow")));				
            }
            else
            {
                _seg_16_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_yellow"));
            }
		}
		/// <summary>
		/// value_yellow for _seg_16_sector_2 via MarshalAsync.
		/// </summary>
		public void seg_16_sector_2_value_yellow()
		{
			Log.Info("Sending event seg_16_sector_2 value_yellow");
			ContextMarshaller.MarshalAsync(Game, () =>
			_seg_16_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_yellow")));
		}
		/// <summary>
		/// value_yellow for _seg_16_sector_2; the flag decides between Marshal and an unlogged
		/// direct send.
		/// </summary>
		public void seg_16_sector_2_value_yellow_Sync(bool marshal = true)
		{
	
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_2 value_yellow");
                ContextMarshaller.Marshal(Game, () =>
                _seg_16_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_yellow")));				
            }
            else
            {
                _seg_16_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_yellow"));
            }
		}
		/// <summary>
		/// valueAdd_red for _seg_16_sector_2 via MarshalAsync.
		/// </summary>
		public void seg_16_sector_2_valueAdd_red()
		{
			Log.Info("Sending event seg_16_sector_2 valueAdd_red");
			ContextMarshaller.MarshalAsync(Game, () =>
			_seg_16_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_red")));
		}
		/// <summary>
		/// valueAdd_red for _seg_16_sector_2, marshalled or direct.
		/// </summary>
		public void seg_16_sector_2_valueAdd_red_Sync(bool marshal = true)
		{
	
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_2 valueAdd_red");
                ContextMarshaller.Marshal(Game, () =>
                _seg_16_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_red")));				
            }
            else
            {
                _seg_16_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_red"));
            }
		}
		/// <summary>
		/// value_red for _seg_16_sector_2 via MarshalAsync.
		/// </summary>
		public void seg_16_sector_2_value_red()
		{
			Log.Info("Sending event seg_16_sector_2 value_red");
			ContextMarshaller.MarshalAsync(Game, () =>
			_seg_16_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_red")));
		}
		/// <summary>
		/// value_red for _seg_16_sector_2 with the same two routes as the other _Sync methods.
		/// </summary>
		public void seg_16_sector_2_value_red_Sync(bool marshal = true)
		{
	
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_2 value_red");
                ContextMarshaller.Marshal(Game, () =>
                _seg_16_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_red")));				
            }
            else
            {
                _seg_16_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_red"));
            }
		}
		/// <summary>
		/// valueAdd_white for _seg_16_sector_2 via MarshalAsync.
		/// </summary>
		public void seg_16_sector_2_valueAdd_white()
		{
			Log.Info("Sending event seg_16_sector_2 valueAdd_white");
			ContextMarshaller.MarshalAsync(Game, () =>
			_seg_16_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_white")));
		}
		/// <summary>
		/// valueAdd_white for _seg_16_sector_2, marshalled or direct.
		/// </summary>
		public void seg_16_sector_2_valueAdd_white_Sync(bool marshal = true)
		{
	
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_2 valueAdd_white");
                ContextMarshaller.Marshal(Game, () =>
                _seg_16_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_white")));				
            }
            else
            {
                _seg_16_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_white"));
            }
		}
		/// <summary>
		/// value_black for _seg_16_sector_2 via MarshalAsync.
		/// </summary>
		public void seg_16_sector_2_value_black()
		{
			Log.Info("Sending event seg_16_sector_2 value_black");
			ContextMarshaller.MarshalAsync(Game, () =>
			_seg_16_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_black")));
		}
		/// <summary>
		/// value_black for _seg_16_sector_2, marshalled and logged, or direct and silent.
		/// </summary>
		public void seg_16_sector_2_value_black_Sync(bool marshal = true)
		{
	
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_2 value_black");
                ContextMarshaller.Marshal(Game, () =>
                _seg_16_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_black")));				
            }
            else
            {
                _seg_16_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_black"));
            }
		}
		/// <summary>
		/// Sends sectroController_increase_prize to _seg_16_sector_2sectroController, the segment
		/// 16 controller, not to _seg_16_sector_2.
		/// </summary>
		public void seg_16_sector_2sectroController_sectroController_increase_prize()
		{
			Log.Info("Sending event seg_16_sector_2sectroController sectroController_increase_prize");
			ContextMarshaller.MarshalAsync(Game, () =>
			_seg_16_sector_2sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_increase_prize")));
		}
		/// <summary>
		/// _Sync form of the segment 16 increase_prize send; the log names the controller member,
		/// so it shows which segment's controller was targeted.
		/// </summary>
		public void seg_16_sector_2sectroController_sectroController_increase_prize_Sync(bool marshal = true)
		{
	
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_2sectroController sectroController_increase_prize");
                ContextMarshaller.Marshal(Game, () =>
                _seg_16_sector_2sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_increase_prize")));				
            }
            else
            {
                _seg_16_sector_2sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_increase_prize"));
            }
		}
		/// <summary>
		/// sectroController_default for the segment 16 controller via MarshalAsync.
		/// </summary>
		public void seg_16_sector_2sectroController_sectroController_default()
		{
			Log.Info("Sending event seg_16_sector_2sectroController sectroController_default");
			ContextMarshaller.MarshalAsync(Game, () =>
			_seg_16_sector_2sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_default")));
		}
		/// <summary>
		/// sectroController_default for the segment 16 controller, marshalled or direct.
		/// </summary>
		public void seg_16_sector_2sectroController_sectroController_default_Sync(bool marshal = true)
		{
	
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_2sectroController sectroController_default");
                ContextMarshaller.Marshal(Game, () =>
                _seg_16_sector_2sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_default")));				
            }
            else
            {
                _seg_16_sector_2sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_default"));
            }
		}
		/// <summary>
		/// Segment 20 methods start here and send to _seg_20_sector_2, using the same event strings
		/// as segment 16 in the same order.
		/// </summary>
		public void seg_20_sector_2_sector_red()
		{
			Log.Info("Sending event seg_20_sector_2 sector_red");
			ContextMarshaller.MarshalAsync(Game, () =>
			_seg_20_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_red")));
		}
		/// <summary>
		/// sector_red for _seg_20_sector_2; marshal true routes through Marshal with a log line,
		/// false sends inline.
		/// </summary>
		public void seg_20_sector_2_sector_red_Sync(bool marshal = true)
		{
	
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_2 sector_red");
                ContextMarshaller.Marshal(Game, () =>
                _seg_20_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_red")));				
            }
            else
            {
                _seg_20_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_red"));
            }
		}
		/// <summary>
		/// sector_yellow for _seg_20_sector_2 via MarshalAsync.
		/// </summary>
		public void seg_20_sector_2_sector_yellow()
		{
			Log.Info("Sending event seg_20_sector_2 sector_yellow");
			ContextMarshaller.MarshalAsync(Game, () =>
			_seg_20_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_yellow")));
		}
		/// <summary>
		/// sector_yellow for _seg_20_sector_2, marshalled or direct.
		/// </summary>
		public void seg_20_sector_2_sector_yellow_Sync(bool marshal = true)
		{
	
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_2 sector_yellow");
                ContextMarshaller.Marshal(Game, () =>
                _seg_20_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_yellow")));				
            }
            else
            {
                _seg_20_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_yellow"));
            }
		}
		/// <summary>
		/// sector_white for _seg_20_sector_2 via MarshalAsync.
		/// </summary>
		public void seg_20_sector_2_sector_white()
		{
			Log.Info("Sending event seg_20_sector_2 sector_white");
			ContextMarshaller.MarshalAsync(Game, () =>
			_seg_20_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_white")));
		}
		/// <summary>
		/// sector_white for _seg_20_sector_2, marshalled or direct.
		/// </summary>
		public void seg_20_sector_2_sector_white_Sync(bool marshal = true)
		{
	
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_2 sector_white");
                ContextMarshaller.Marshal(Game, () =>
                _seg_20_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_white")));				
            }
            else
            {
                _seg_20_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_white"));
            }
		}
		/// <summary>
		/// sector_black for _seg_20_sector_2 via MarshalAsync.
		/// </summary>
		public void seg_20_sector_2_sector_black()
		{
			Log.Info("Sending event seg_20_sector_2 sector_black");
			ContextMarshaller.MarshalAsync(Game, () =>
			_seg_20_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_black")));
		}
		/// <summary>
		/// sector_black for _seg_20_sector_2, marshalled or direct.
		/// </summary>
		public void seg_20_sector_2_sector_black_Sync(bool marshal = true)
		{
	
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_2 sector_black");
                ContextMarshaller.Marshal(Game, () =>
                _seg_20_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_black")));				
            }
            else
            {
                _seg_20_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_black"));
            }
		}
		/// <summary>
		/// valueAdd_black for _seg_20_sector_2 via MarshalAsync.
		/// </summary>
		public void seg_20_sector_2_valueAdd_black()
		{
			Log.Info("Sending event seg_20_sector_2 valueAdd_black");
			ContextMarshaller.MarshalAsync(Game, () =>
			_seg_20_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_black")));
		}
		/// <summary>
		/// valueAdd_black for _seg_20_sector_2, marshalled or direct.
		/// </summary>
		public void seg_20_sector_2_valueAdd_black_Sync(bool marshal = true)
		{
	
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_2 valueAdd_black");
                ContextMarshaller.Marshal(Game, () =>
                _seg_20_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_black")));				
            }
            else
            {
                _seg_20_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_black"));
            }
		}
		/// <summary>
		/// value_white for _seg_20_sector_2 via MarshalAsync.
		/// </summary>
		public void seg_20_sector_2_value_white()
		{
			Log.Info("Sending event seg_20_sector_2 value_white");
			ContextMarshaller.MarshalAsync(Game, () =>
			_seg_20_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_white")));
		}
		/// <summary>
		/// value_white for _seg_20_sector_2, marshalled or direct.
		/// </summary>
		public void seg_20_sector_2_value_white_Sync(bool marshal = true)
		{
	
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_2 value_white");
                ContextMarshaller.Marshal(Game, () =>
                _seg_20_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_white")));				
            }
            else
            {
                _seg_20_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_white"));
            }
		}
		/// <summary>
		/// valueAdd_yellow for _seg_20_sector_2 via MarshalAsync.
		/// </summary>
		public void seg_20_sector_2_valueAdd_yellow()
		{
			Log.Info("Sending event seg_20_sector_2 valueAdd_yellow");
			ContextMarshaller.MarshalAsync(Game, () =>
			_seg_20_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_yellow")));
		}
		/// <summary>
		/// valueAdd_yellow for _seg_20_sector_2, marshalled or direct.
		/// </summary>
		public void seg_20_sector_2_valueAdd_yellow_Sync(bool marshal = true)
		{
	
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_2 valueAdd_yellow");
                ContextMarshaller.Marshal(Game, () =>
                _seg_20_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_yellow")));				
            }
            else
            {
                _seg_20_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_yellow"));
            }
		}
		/// <summary>
		/// value_yellow for _seg_20_sector_2 via MarshalAsync.
		/// </summary>
		public void seg_20_sector_2_value_yellow()
		{
			Log.Info("Sending event seg_20_sector_2 value_yellow");
			ContextMarshaller.MarshalAsync(Game, () =>
			_seg_20_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_yellow")));
		}
		/// <summary>
		/// value_yellow for _seg_20_sector_2, marshalled or direct.
		/// </summary>
		public void seg_20_sector_2_value_yellow_Sync(bool marshal = true)
		{
	
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_2 value_yellow");
                ContextMarshaller.Marshal(Game, () =>
                _seg_20_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_yellow")));				
            }
            else
            {
                _seg_20_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_yellow"));
            }
		}
		/// <summary>
		/// valueAdd_red for _seg_20_sector_2 via MarshalAsync.
		/// </summary>
		public void seg_20_sector_2_valueAdd_red()
		{
			Log.Info("Sending event seg_20_sector_2 valueAdd_red");
			ContextMarshaller.MarshalAsync(Game, () =>
			_seg_20_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_red")));
		}
		/// <summary>
		/// valueAdd_red for _seg_20_sector_2, marshalled or direct.
		/// </summary>
		public void seg_20_sector_2_valueAdd_red_Sync(bool marshal = true)
		{
	
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_2 valueAdd_red");
                ContextMarshaller.Marshal(Game, () =>
                _seg_20_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_red")));				
            }
            else
            {
                _seg_20_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_red"));
            }
		}
		/// <summary>
		/// value_red for _seg_20_sector_2 via MarshalAsync.
		/// </summary>
		public void seg_20_sector_2_value_red()
		{
			Log.Info("Sending event seg_20_sector_2 value_red");
			ContextMarshaller.MarshalAsync(Game, () =>
			_seg_20_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_red")));
		}
		/// <summary>
		/// value_red for _seg_20_sector_2, marshalled or direct.
		/// </summary>
		public void seg_20_sector_2_value_red_Sync(bool marshal = true)
		{
	
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_2 value_red");
                ContextMarshaller.Marshal(Game, () =>
                _seg_20_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_red")));				
            }
            else
            {
                _seg_20_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_red"));
            }
		}
		/// <summary>
		/// valueAdd_white for _seg_20_sector_2 via MarshalAsync; as with every plain method here,
		/// the log line comes first and the event object is built only when the lambda runs.
		/// </summary>
		public void seg_20_sector_2_valueAdd_white()
		{
			Log.Info("Sending event seg_20_sector_2 valueAdd_white");
			ContextMarshaller.MarshalAsync(Game, () =>
			_seg_20_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_white")));
		}
	 }
}
