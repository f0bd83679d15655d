using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Input;


namespace Solrivex.FeaturePlugins.WheelOfWins.BaseViews
{
    public partial class WheelOfWinsViewBase : Node
    {
		/// <summary>
			/// Sends event to seg_16_sector_8 node
			/// parameter="valueAdd_red"
			/// marshall call to the main thread
			/// </summary>
		public void seg_16_sector_8_valueAdd_red_Sync(  bool marshal = true)
		{
			
			// With marshal true the event goes through ContextMarshaller on Game's context. With
			// marshal false it is sent on the caller's thread, so the caller must already be on
			// that context.
			if (marshal)
			{
				// Only the marshalled branch logs. A direct send with marshal false leaves no
				// "Sending event" line, so the log alone does not show every event sent.
				Log.Info("Sending event seg_16_sector_8 valueAdd_red");
				// This uses Marshal rather than MarshalAsync, the one real difference from the
				// non-Sync method for the same event. Keep them distinct if the ordering of the
				// caller against the send matters.
				ContextMarshaller.Marshal(Game, () => {
					// A new ParamEvent is built inside the lambda, so each call sends its own
					// instance when the lambda runs, not when the method is entered.
					_seg_16_sector_8.StateMachine.SendEvent(  new ParamEvent<string>("valueAdd_red"));
				});
			}
			else
			{
				// The direct send skips ContextMarshaller entirely. Pass marshal false only from
				// code already running on Game's context, or the state machine is touched from a
				// foreign thread.
				_seg_16_sector_8.StateMachine.SendEvent( new ParamEvent<string>("valueAdd_red"));
			}
		}
		/// <summary>
			/// Sends event to seg_16_sector_8 node
			/// parameter="value_red"
			/// </summary>
		public void seg_16_sector_8_value_red()
		{
			// The log is written before the event is queued, so it records the request. The event
			// itself may run later.
			Log.Info("Sending event seg_16_sector_8 value_red");
			// MarshalAsync is used here, so this method does not take a marshal flag and always
			// goes through Game's context, never straight to the state machine.
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_8.StateMachine.SendEvent( new ParamEvent<string>("value_red")));
		}
		/// <summary>
			/// Sends event to seg_16_sector_8 node
			/// parameter="value_red"
			/// marshall call to the main thread
			/// </summary>
		public void seg_16_sector_8_value_red_Sync(  bool marshal = true)
		{
			
			// The default of true makes the marshalled path the normal one. Callers opt out
			// explicitly only when they know their thread.
			if (marshal)
			{
				Log.Info("Sending event seg_16_sector_8 value_red");
				// The event name in the lambda, in the log text and in the summary must stay
				// identical. Nothing else ties the method name to the event it sends.
				ContextMarshaller.Marshal(Game, () => {
					_seg_16_sector_8.StateMachine.SendEvent(  new ParamEvent<string>("value_red"));
				});
			}
			else
			{
				// The same event string as the marshalled branch is sent, so both paths drive the
				// same transition on _seg_16_sector_8.
				_seg_16_sector_8.StateMachine.SendEvent( new ParamEvent<string>("value_red"));
			}
		}
		/// <summary>
			/// Sends event to seg_16_sector_8 node
			/// parameter="valueAdd_white"
			/// </summary>
		public void seg_16_sector_8_valueAdd_white()
		{
			// The "valueAdd_" events and the "value_" events are separate names per colour.
			// Renaming one in the state machine does not rename the other here.
			Log.Info("Sending event seg_16_sector_8 valueAdd_white");
			// The target field _seg_16_sector_8 is read inside the lambda when it runs, not
			// captured when this method is called.
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_8.StateMachine.SendEvent( new ParamEvent<string>("valueAdd_white")));
		}
		/// <summary>
			/// Sends event to seg_16_sector_8 node
			/// parameter="valueAdd_white"
			/// marshall call to the main thread
			/// </summary>
		public void seg_16_sector_8_valueAdd_white_Sync(  bool marshal = true)
		{
			
			// This follows the same Marshal or direct split as every other Sync method in this
			// part. A change to the threading rule has to be repeated in each of them.
			if (marshal)
			{
				Log.Info("Sending event seg_16_sector_8 valueAdd_white");
				// Marshal is passed Game as the context owner. Game has to be set before any
				// marshalled call reaches this point.
				ContextMarshaller.Marshal(Game, () => {
					_seg_16_sector_8.StateMachine.SendEvent(  new ParamEvent<string>("valueAdd_white"));
				});
			}
			else
			{
				// The direct branch relies on _seg_16_sector_8.StateMachine being ready already,
				// since no queuing gives it time to be set up.
				_seg_16_sector_8.StateMachine.SendEvent( new ParamEvent<string>("valueAdd_white"));
			}
		}
		/// <summary>
			/// Sends event to seg_16_sector_8 node
			/// parameter="value_black"
			/// </summary>
		public void seg_16_sector_8_value_black()
		{
			// seg_16_sector_8 has no value_white or value_yellow method in this part. Only the
			// events shown here can be sent to it through this class.
			Log.Info("Sending event seg_16_sector_8 value_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_8.StateMachine.SendEvent( new ParamEvent<string>("value_black")));
		}
		/// <summary>
			/// Sends event to seg_16_sector_8 node
			/// parameter="value_black"
			/// marshall call to the main thread
			/// </summary>
		public void seg_16_sector_8_value_black_Sync(  bool marshal = true)
		{
			
			if (marshal)
			{
				Log.Info("Sending event seg_16_sector_8 value_black");
				ContextMarshaller.Marshal(Game, () => {
					_seg_16_sector_8.StateMachine.SendEvent(  new ParamEvent<string>("value_black"));
				});
			}
			else
			{
				_seg_16_sector_8.StateMachine.SendEvent( new ParamEvent<string>("value_black"));
			}
		}
		/// <summary>
			/// Sends event to seg_16_sector_8sectroController node
			/// parameter="sectroController_increase_prize"
			/// </summary>
		public void seg_16_sector_8sectroController_sectroController_increase_prize()
		{
			// The node and event names spell "sectroController" as they stand. The spelling must
			// match the node field and the event name exactly.
			Log.Info("Sending event seg_16_sector_8sectroController sectroController_increase_prize");
			// Prize events go to the separate _seg_16_sector_8sectroController node, not to the
			// segment node itself. Colour and prize state are driven independently.
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_8sectroController.StateMachine.SendEvent( new ParamEvent<string>("sectroController_increase_prize")));
		}
		/// <summary>
			/// Sends event to seg_16_sector_8sectroController node
			/// parameter="sectroController_increase_prize"
			/// marshall call to the main thread
			/// </summary>
		public void seg_16_sector_8sectroController_sectroController_increase_prize_Sync(  bool marshal = true)
		{
			
			// The increase_prize Sync method can send immediately with marshal false, so a prize
			// raise can happen before colour events queued earlier through MarshalAsync.
			if (marshal)
			{
				Log.Info("Sending event seg_16_sector_8sectroController sectroController_increase_prize");
				ContextMarshaller.Marshal(Game, () => {
					// The sectroController state machine gets its own event instance here,
					// separate from any segment event sent in the same step.
					_seg_16_sector_8sectroController.StateMachine.SendEvent(  new ParamEvent<string>("sectroController_increase_prize"));
				});
			}
			else
			{
				// The direct prize send must also run on Game's context, as with the segment
				// events.
				_seg_16_sector_8sectroController.StateMachine.SendEvent( new ParamEvent<string>("sectroController_increase_prize"));
			}
		}
		/// <summary>
			/// Sends event to seg_16_sector_8sectroController node
			/// parameter="sectroController_default"
			/// </summary>
		public void seg_16_sector_8sectroController_sectroController_default()
		{
			Log.Info("Sending event seg_16_sector_8sectroController sectroController_default");
			// The sectroController_default event is the counterpart of increase_prize on the same
			// node. Sending both through MarshalAsync keeps them in call order only if
			// MarshalAsync queues in order.
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_8sectroController.StateMachine.SendEvent( new ParamEvent<string>("sectroController_default")));
		}
		/// <summary>
			/// Sends event to seg_16_sector_8sectroController node
			/// parameter="sectroController_default"
			/// marshall call to the main thread
			/// </summary>
		public void seg_16_sector_8sectroController_sectroController_default_Sync(  bool marshal = true)
		{
			
			// This has the same flag semantics as the other Sync methods. marshal false sends the
			// default event straight to the controller.
			if (marshal)
			{
				Log.Info("Sending event seg_16_sector_8sectroController sectroController_default");
				ContextMarshaller.Marshal(Game, () => {
					_seg_16_sector_8sectroController.StateMachine.SendEvent(  new ParamEvent<string>("sectroController_default"));
				});
			}
			else
			{
				// A direct default send bypasses any events still queued on Game's context for
				// this controller. The controller can reach default before earlier queued events
				// run.
				_seg_16_sector_8sectroController.StateMachine.SendEvent( new ParamEvent<string>("sectroController_default"));
			}
		}
		/// <summary>
			/// Sends event to seg_20_sector_8 node
			/// parameter="sector_red"
			/// </summary>
		public void seg_20_sector_8_sector_red()
		{
			// seg_20_sector_8 takes four sector_ colour events: red, yellow, white and black. Each
			// one has an async method and a Sync method.
			Log.Info("Sending event seg_20_sector_8 sector_red");
			// The "sector_" events are separate from the "value_" and "valueAdd_" events of the
			// same colour, and this call sends only the sector colour.
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_8.StateMachine.SendEvent( new ParamEvent<string>("sector_red")));
		}
		/// <summary>
			/// Sends event to seg_20_sector_8 node
			/// parameter="sector_red"
			/// marshall call to the main thread
			/// </summary>
		public void seg_20_sector_8_sector_red_Sync(  bool marshal = true)
		{
			
			// With marshal true, Marshal is used on Game. This matches the seg_16_sector_8
			// methods, so both segments behave the same under the flag.
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_8 sector_red");
				ContextMarshaller.Marshal(Game, () => {
					_seg_20_sector_8.StateMachine.SendEvent(  new ParamEvent<string>("sector_red"));
				});
			}
			else
			{
				// The direct send has no log line, as in every other direct branch.
				_seg_20_sector_8.StateMachine.SendEvent( new ParamEvent<string>("sector_red"));
			}
		}
		/// <summary>
			/// Sends event to seg_20_sector_8 node
			/// parameter="sector_yellow"
			/// </summary>
		public void seg_20_sector_8_sector_yellow()
		{
			Log.Info("Sending event seg_20_sector_8 sector_yellow");
			// The yellow events exist for seg_20_sector_8 and seg_8_sector_7 but are not shown for
			// seg_16_sector_8.
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_8.StateMachine.SendEvent( new ParamEvent<string>("sector_yellow")));
		}
		/// <summary>
			/// Sends event to seg_20_sector_8 node
			/// parameter="sector_yellow"
			/// marshall call to the main thread
			/// </summary>
		public void seg_20_sector_8_sector_yellow_Sync(  bool marshal = true)
		{
			
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_8 sector_yellow");
				ContextMarshaller.Marshal(Game, () => {
					_seg_20_sector_8.StateMachine.SendEvent(  new ParamEvent<string>("sector_yellow"));
				});
			}
			else
			{
				_seg_20_sector_8.StateMachine.SendEvent( new ParamEvent<string>("sector_yellow"));
			}
		}
		/// <summary>
			/// Sends event to seg_20_sector_8 node
			/// parameter="sector_white"
			/// </summary>
		public void seg_20_sector_8_sector_white()
		{
			Log.Info("Sending event seg_20_sector_8 sector_white");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_8.StateMachine.SendEvent( new ParamEvent<string>("sector_white")));
		}
		/// <summary>
			/// Sends event to seg_20_sector_8 node
			/// parameter="sector_white"
			/// marshall call to the main thread
			/// </summary>
		public void seg_20_sector_8_sector_white_Sync(  bool marshal = true)
		{
			
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_8 sector_white");
				ContextMarshaller.Marshal(Game, () => {
					_seg_20_sector_8.StateMachine.SendEvent(  new ParamEvent<string>("sector_white"));
				});
			}
			else
			{
				_seg_20_sector_8.StateMachine.SendEvent( new ParamEvent<string>("sector_white"));
			}
		}
		/// <summary>
			/// Sends event to seg_20_sector_8 node
			/// parameter="sector_black"
			/// </summary>
		public void seg_20_sector_8_sector_black()
		{
			Log.Info("Sending event seg_20_sector_8 sector_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_8.StateMachine.SendEvent( new ParamEvent<string>("sector_black")));
		}
		/// <summary>
			/// Sends event to seg_20_sector_8 node
			/// parameter="sector_black"
			/// marshall call to the main thread
			/// </summary>
		public void seg_20_sector_8_sector_black_Sync(  bool marshal = true)
		{
			
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_8 sector_black");
				ContextMarshaller.Marshal(Game, () => {
					_seg_20_sector_8.StateMachine.SendEvent(  new ParamEvent<string>("sector_black"));
				});
			}
			else
			{
				_seg_20_sector_8.StateMachine.SendEvent( new ParamEvent<string>("sector_black"));
			}
		}
		/// <summary>
			/// Sends event to seg_20_sector_8 node
			/// parameter="valueAdd_black"
			/// </summary>
		public void seg_20_sector_8_valueAdd_black()
		{
			Log.Info("Sending event seg_20_sector_8 valueAdd_black");
			// The valueAdd_black event for this segment goes through MarshalAsync. The Sync method
			// just below it is the one that can send it directly.
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_8.StateMachine.SendEvent( new ParamEvent<string>("valueAdd_black")));
		}
		/// <summary>
			/// Sends event to seg_20_sector_8 node
			/// parameter="valueAdd_black"
			/// marshall call to the main thread
			/// </summary>
		public void seg_20_sector_8_valueAdd_black_Sync(  bool marshal = true)
		{
			
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_8 valueAdd_black");
				ContextMarshaller.Marshal(Game, () => {
					_seg_20_sector_8.StateMachine.SendEvent(  new ParamEvent<string>("valueAdd_black"));
				});
			}
			else
			{
				_seg_20_sector_8.StateMachine.SendEvent( new ParamEvent<string>("valueAdd_black"));
			}
		}
		/// <summary>
			/// Sends event to seg_20_sector_8 node
			/// parameter="value_white"
			/// </summary>
		public void seg_20_sector_8_value_white()
		{
			Log.Info("Sending event seg_20_sector_8 value_white");
			// value_white is sent to seg_20_sector_8 and seg_8_sector_7 here. The seg_16_sector_8
			// methods in this part send only value_red and value_black.
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_8.StateMachine.SendEvent( new ParamEvent<string>("value_white")));
		}
		/// <summary>
			/// Sends event to seg_20_sector_8 node
			/// parameter="value_white"
			/// marshall call to the main thread
			/// </summary>
		public void seg_20_sector_8_value_white_Sync(  bool marshal = true)
		{
			
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_8 value_white");
				ContextMarshaller.Marshal(Game, () => {
					_seg_20_sector_8.StateMachine.SendEvent(  new ParamEvent<string>("value_white"));
				});
			}
			else
			{
				_seg_20_sector_8.StateMachine.SendEvent( new ParamEvent<string>("value_white"));
			}
		}
		/// <summary>
			/// Sends event to seg_20_sector_8 node
			/// parameter="valueAdd_yellow"
			/// </summary>
		public void seg_20_sector_8_valueAdd_yellow()
		{
			Log.Info("Sending event seg_20_sector_8 valueAdd_yellow");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_8.StateMachine.SendEvent( new ParamEvent<string>("valueAdd_yellow")));
		}
		/// <summary>
			/// Sends event to seg_20_sector_8 node
			/// parameter="valueAdd_yellow"
			/// marshall call to the main thread
			/// </summary>
		public void seg_20_sector_8_valueAdd_yellow_Sync(  bool marshal = true)
		{
			
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_8 valueAdd_yellow");
				ContextMarshaller.Marshal(Game, () => {
					_seg_20_sector_8.StateMachine.SendEvent(  new ParamEvent<string>("valueAdd_yellow"));
				});
			}
			else
			{
				_seg_20_sector_8.StateMachine.SendEvent( new ParamEvent<string>("valueAdd_yellow"));
			}
		}
		/// <summary>
			/// Sends event to seg_20_sector_8 node
			/// parameter="value_yellow"
			/// </summary>
		public void seg_20_sector_8_value_yellow()
		{
			Log.Info("Sending event seg_20_sector_8 value_yellow");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_8.StateMachine.SendEvent( new ParamEvent<string>("value_yellow")));
		}
		/// <summary>
			/// Sends event to seg_20_sector_8 node
			/// parameter="value_yellow"
			/// marshall call to the main thread
			/// </summary>
		public void seg_20_sector_8_value_yellow_Sync(  bool marshal = true)
		{
			
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_8 value_yellow");
				ContextMarshaller.Marshal(Game, () => {
					_seg_20_sector_8.StateMachine.SendEvent(  new ParamEvent<string>("value_yellow"));
				});
			}
			else
			{
				_seg_20_sector_8.StateMachine.SendEvent( new ParamEvent<string>("value_yellow"));
			}
		}
		/// <summary>
			/// Sends event to seg_20_sector_8 node
			/// parameter="valueAdd_red"
			/// </summary>
		public void seg_20_sector_8_valueAdd_red()
		{
			Log.Info("Sending event seg_20_sector_8 valueAdd_red");
			// The event string alone selects what _seg_20_sector_8 receives. The method name is
			// not passed along.
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_8.StateMachine.SendEvent( new ParamEvent<string>("valueAdd_red")));
		}
		/// <summary>
			/// Sends event to seg_20_sector_8 node
			/// parameter="valueAdd_red"
			/// marshall call to the main thread
			/// </summary>
		public void seg_20_sector_8_valueAdd_red_Sync(  bool marshal = true)
		{
			
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_8 valueAdd_red");
				ContextMarshaller.Marshal(Game, () => {
					_seg_20_sector_8.StateMachine.SendEvent(  new ParamEvent<string>("valueAdd_red"));
				});
			}
			else
			{
				_seg_20_sector_8.StateMachine.SendEvent( new ParamEvent<string>("valueAdd_red"));
			}
		}
		/// <summary>
			/// Sends event to seg_20_sector_8 node
			/// parameter="value_red"
			/// </summary>
		public void seg_20_sector_8_value_red()
		{
			Log.Info("Sending event seg_20_sector_8 value_red");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_8.StateMachine.SendEvent( new ParamEvent<string>("value_red")));
		}
		/// <summary>
			/// Sends event to seg_20_sector_8 node
			/// parameter="value_red"
			/// marshall call to the main thread
			/// </summary>
		public void seg_20_sector_8_value_red_Sync(  bool marshal = true)
		{
			
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_8 value_red");
				ContextMarshaller.Marshal(Game, () => {
					_seg_20_sector_8.StateMachine.SendEvent(  new ParamEvent<string>("value_red"));
				});
			}
			else
			{
				_seg_20_sector_8.StateMachine.SendEvent( new ParamEvent<string>("value_red"));
			}
		}
		/// <summary>
			/// Sends event to seg_20_sector_8 node
			/// parameter="valueAdd_white"
			/// </summary>
		public void seg_20_sector_8_valueAdd_white()
		{
			Log.Info("Sending event seg_20_sector_8 valueAdd_white");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_8.StateMachine.SendEvent( new ParamEvent<string>("valueAdd_white")));
		}
		/// <summary>
			/// Sends event to seg_20_sector_8 node
			/// parameter="valueAdd_white"
			/// marshall call to the main thread
			/// </summary>
		public void seg_20_sector_8_valueAdd_white_Sync(  bool marshal = true)
		{
			
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_8 valueAdd_white");
				ContextMarshaller.Marshal(Game, () => {
					_seg_20_sector_8.StateMachine.SendEvent(  new ParamEvent<string>("valueAdd_white"));
				});
			}
			else
			{
				_seg_20_sector_8.StateMachine.SendEvent( new ParamEvent<string>("valueAdd_white"));
			}
		}
		/// <summary>
			/// Sends event to seg_20_sector_8 node
			/// parameter="value_black"
			/// </summary>
		public void seg_20_sector_8_value_black()
		{
			Log.Info("Sending event seg_20_sector_8 value_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_8.StateMachine.SendEvent( new ParamEvent<string>("value_black")));
		}
		/// <summary>
			/// Sends event to seg_20_sector_8 node
			/// parameter="value_black"
			/// marshall call to the main thread
			/// </summary>
		public void seg_20_sector_8_value_black_Sync(  bool marshal = true)
		{
			
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_8 value_black");
				ContextMarshaller.Marshal(Game, () => {
					_seg_20_sector_8.StateMachine.SendEvent(  new ParamEvent<string>("value_black"));
				});
			}
			else
			{
				_seg_20_sector_8.StateMachine.SendEvent( new ParamEvent<string>("value_black"));
			}
		}
		/// <summary>
			/// Sends event to seg_20_sector_8sectroController node
			/// parameter="sectroController_increase_prize"
			/// </summary>
		public void seg_20_sector_8sectroController_sectroController_increase_prize()
		{
			Log.Info("Sending event seg_20_sector_8sectroController sectroController_increase_prize");
			// This prize event targets _seg_20_sector_8sectroController, a different node from the
			// seg_16 controller, even though the event name is the same.
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_8sectroController.StateMachine.SendEvent( new ParamEvent<string>("sectroController_increase_prize")));
		}
		/// <summary>
			/// Sends event to seg_20_sector_8sectroController node
			/// parameter="sectroController_increase_prize"
			/// marshall call to the main thread
			/// </summary>
		public void seg_20_sector_8sectroController_sectroController_increase_prize_Sync(  bool marshal = true)
		{
			
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_8sectroController sectroController_increase_prize");
				ContextMarshaller.Marshal(Game, () => {
					// The same event name goes to a different controller. Copying this block to a
					// new segment needs both the field and the log text updated.
					_seg_20_sector_8sectroController.StateMachine.SendEvent(  new ParamEvent<string>("sectroController_increase_prize"));
				});
			}
			else
			{
				_seg_20_sector_8sectroController.StateMachine.SendEvent( new ParamEvent<string>("sectroController_increase_prize"));
			}
		}
		/// <summary>
			/// Sends event to seg_20_sector_8sectroController node
			/// parameter="sectroController_default"
			/// </summary>
		public void seg_20_sector_8sectroController_sectroController_default()
		{
			Log.Info("Sending event seg_20_sector_8sectroController sectroController_default");
			// The default event for the seg_20 controller is queued through MarshalAsync, like its
			// increase_prize event.
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_8sectroController.StateMachine.SendEvent( new ParamEvent<string>("sectroController_default")));
		}
		/// <summary>
			/// Sends event to seg_20_sector_8sectroController node
			/// parameter="sectroController_default"
			/// marshall call to the main thread
			/// </summary>
		public void seg_20_sector_8sectroController_sectroController_default_Sync(  bool marshal = true)
		{
			
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_8sectroController sectroController_default");
				ContextMarshaller.Marshal(Game, () => {
					// The marshalled default send for seg_20's controller keeps the same order
					// rules as seg_16's.
					_seg_20_sector_8sectroController.StateMachine.SendEvent(  new ParamEvent<string>("sectroController_default"));
				});
			}
			else
			{
				_seg_20_sector_8sectroController.StateMachine.SendEvent( new ParamEvent<string>("sectroController_default"));
			}
		}
		/// <summary>
			/// Sends event to seg_8_sector_7 node
			/// parameter="sector_red"
			/// </summary>
		public void seg_8_sector_7_sector_red()
		{
			Log.Info("Sending event seg_8_sector_7 sector_red");
			// seg_8_sector_7 gets the same event set as seg_20_sector_8. Only the target field and
			// the log text differ.
			ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_7.StateMachine.SendEvent( new ParamEvent<string>("sector_red")));
		}
		/// <summary>
			/// Sends event to seg_8_sector_7 node
			/// parameter="sector_red"
			/// marshall call to the main thread
			/// </summary>
		public void seg_8_sector_7_sector_red_Sync(  bool marshal = true)
		{
			
			if (marshal)
			{
				Log.Info("Sending event seg_8_sector_7 sector_red");
				ContextMarshaller.Marshal(Game, () => {
					_seg_8_sector_7.StateMachine.SendEvent(  new ParamEvent<string>("sector_red"));
				});
			}
			else
			{
				// The direct send to _seg_8_sector_7 needs the caller on Game's context, as
				// everywhere else.
				_seg_8_sector_7.StateMachine.SendEvent( new ParamEvent<string>("sector_red"));
			}
		}
		/// <summary>
			/// Sends event to seg_8_sector_7 node
			/// parameter="sector_yellow"
			/// </summary>
		public void seg_8_sector_7_sector_yellow()
		{
			Log.Info("Sending event seg_8_sector_7 sector_yellow");
			ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_7.StateMachine.SendEvent( new ParamEvent<string>("sector_yellow")));
		}
		/// <summary>
			/// Sends event to seg_8_sector_7 node
			/// parameter="sector_yellow"
			/// marshall call to the main thread
			/// </summary>
		public void seg_8_sector_7_sector_yellow_Sync(  bool marshal = true)
		{
			
			if (marshal)
			{
				Log.Info("Sending event seg_8_sector_7 sector_yellow");
				ContextMarshaller.Marshal(Game, () => {
					_seg_8_sector_7.StateMachine.SendEvent(  new ParamEvent<string>("sector_yellow"));
				});
			}
			else
			{
				_seg_8_sector_7.StateMachine.SendEvent( new ParamEvent<string>("sector_yellow"));
			}
		}
		/// <summary>
			/// Sends event to seg_8_sector_7 node
			/// parameter="sector_white"
			/// </summary>
		public void seg_8_sector_7_sector_white()
		{
			Log.Info("Sending event seg_8_sector_7 sector_white");
			ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_7.StateMachine.SendEvent( new ParamEvent<string>("sector_white")));
		}
		/// <summary>
			/// Sends event to seg_8_sector_7 node
			/// parameter="sector_white"
			/// marshall call to the main thread
			/// </summary>
		public void seg_8_sector_7_sector_white_Sync(  bool marshal = true)
		{
			
			if (marshal)
			{
				Log.Info("Sending event seg_8_sector_7 sector_white");
				ContextMarshaller.Marshal(Game, () => {
					_seg_8_sector_7.StateMachine.SendEvent(  new ParamEvent<string>("sector_white"));
				});
			}
			else
			{
				_seg_8_sector_7.StateMachine.SendEvent( new ParamEvent<string>("sector_white"));
			}
		}
		/// <summary>
			/// Sends event to seg_8_sector_7 node
			/// parameter="sector_black"
			/// </summary>
		public void seg_8_sector_7_sector_black()
		{
			Log.Info("Sending event seg_8_sector_7 sector_black");
			// sector_black is queued here and does not wait for any value_ event sent around the
			// same time.
			ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_7.StateMachine.SendEvent( new ParamEvent<string>("sector_black")));
		}
		/// <summary>
			/// Sends event to seg_8_sector_7 node
			/// parameter="sector_black"
			/// marshall call to the main thread
			/// </summary>
		public void seg_8_sector_7_sector_black_Sync(  bool marshal = true)
		{
			
			if (marshal)
			{
				Log.Info("Sending event seg_8_sector_7 sector_black");
				ContextMarshaller.Marshal(Game, () => {
					_seg_8_sector_7.StateMachine.SendEvent(  new ParamEvent<string>("sector_black"));
				});
			}
			else
			{
				_seg_8_sector_7.StateMachine.SendEvent( new ParamEvent<string>("sector_black"));
			}
		}
		/// <summary>
			/// Sends event to seg_8_sector_7 node
			/// parameter="valueAdd_black"
			/// </summary>
		public void seg_8_sector_7_valueAdd_black()
		{
			Log.Info("Sending event seg_8_sector_7 valueAdd_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_7.StateMachine.SendEvent( new ParamEvent<string>("valueAdd_black")));
		}
		/// <summary>
			/// Sends event to seg_8_sector_7 node
			/// parameter="valueAdd_black"
			/// marshall call to the main thread
			/// </summary>
		public void seg_8_sector_7_valueAdd_black_Sync(  bool marshal = true)
		{
			
			if (marshal)
			{
				Log.Info("Sending event seg_8_sector_7 valueAdd_black");
				ContextMarshaller.Marshal(Game, () => {
					_seg_8_sector_7.StateMachine.SendEvent(  new ParamEvent<string>("valueAdd_black"));
				});
			}
			else
			{
				_seg_8_sector_7.StateMachine.SendEvent( new ParamEvent<string>("valueAdd_black"));
			}
		}
		/// <summary>
			/// Sends event to seg_8_sector_7 node
			/// parameter="value_white"
			/// </summary>
		public void seg_8_sector_7_value_white()
		{
			Log.Info("Sending event seg_8_sector_7 value_white");
			// value_white for seg_8_sector_7 is sent only to the segment node, and its
			// sectroController is untouched.
			ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_7.StateMachine.SendEvent( new ParamEvent<string>("value_white")));
		}
		/// <summary>
			/// Sends event to seg_8_sector_7 node
			/// parameter="value_white"
			/// marshall call to the main thread
			/// </summary>
		public void seg_8_sector_7_value_white_Sync(  bool marshal = true)
		{
			
			if (marshal)
			{
				Log.Info("Sending event seg_8_sector_7 value_white");
				ContextMarshaller.Marshal(Game, () => {
					_seg_8_sector_7.StateMachine.SendEvent(  new ParamEvent<string>("value_white"));
				});
			}
			else
			{
				_seg_8_sector_7.StateMachine.SendEvent( new ParamEvent<string>("value_white"));
			}
		}
		/// <summary>
			/// Sends event to seg_8_sector_7 node
			/// parameter="valueAdd_yellow"
			/// </summary>
		public void seg_8_sector_7_valueAdd_yellow()
		{
			Log.Info("Sending event seg_8_sector_7 valueAdd_yellow");
			ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_7.StateMachine.SendEvent( new ParamEvent<string>("valueAdd_yellow")));
		}
		/// <summary>
			/// Sends event to seg_8_sector_7 node
			/// parameter="valueAdd_yellow"
			/// marshall call to the main thread
			/// </summary>
		public void seg_8_sector_7_valueAdd_yellow_Sync(  bool marshal = true)
		{
			
			if (marshal)
			{
				Log.Info("Sending event seg_8_sector_7 valueAdd_yellow");
				ContextMarshaller.Marshal(Game, () => {
					_seg_8_sector_7.StateMachine.SendEvent(  new ParamEvent<string>("valueAdd_yellow"));
				});
			}
			else
			{
				_seg_8_sector_7.StateMachine.SendEvent( new ParamEvent<string>("valueAdd_yellow"));
			}
		}
		/// <summary>
			/// Sends event to seg_8_sector_7 node
			/// parameter="value_yellow"
			/// </summary>
		public void seg_8_sector_7_value_yellow()
		{
			Log.Info("Sending event seg_8_sector_7 value_yellow");
			ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_7.StateMachine.SendEvent( new ParamEvent<string>("value_yellow")));
		}
		/// <summary>
			/// Sends event to seg_8_sector_7 node
			/// parameter="value_yellow"
			/// marshall call to the main thread
			/// </summary>
		public void seg_8_sector_7_value_yellow_Sync(  bool marshal = true)
		{
			
			if (marshal)
			{
				Log.Info("Sending event seg_8_sector_7 value_yellow");
				ContextMarshaller.Marshal(Game, () => {
					_seg_8_sector_7.StateMachine.SendEvent(  new ParamEvent<string>("value_yellow"));
				});
			}
			else
			{
				_seg_8_sector_7.StateMachine.SendEvent( new ParamEvent<string>("value_yellow"));
			}
		}
		/// <summary>
			/// Sends event to seg_8_sector_7 node
			/// parameter="valueAdd_red"
			/// </summary>
		public void seg_8_sector_7_valueAdd_red()
		{
			Log.Info("Sending event seg_8_sector_7 valueAdd_red");
			// valueAdd_red and value_red are two separate events, and sending one does not send
			// the other.
			ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_7.StateMachine.SendEvent( new ParamEvent<string>("valueAdd_red")));
		}
		/// <summary>
			/// Sends event to seg_8_sector_7 node
			/// parameter="valueAdd_red"
			/// marshall call to the main thread
			/// </summary>
		public void seg_8_sector_7_valueAdd_red_Sync(  bool marshal = true)
		{
			
			if (marshal)
			{
				Log.Info("Sending event seg_8_sector_7 valueAdd_red");
				ContextMarshaller.Marshal(Game, () => {
					_seg_8_sector_7.StateMachine.SendEvent(  new ParamEvent<string>("valueAdd_red"));
				});
			}
			else
			{
				_seg_8_sector_7.StateMachine.SendEvent( new ParamEvent<string>("valueAdd_red"));
			}
		}
		/// <summary>
			/// Sends event to seg_8_sector_7 node
			/// parameter="value_red"
			/// </summary>
		public void seg_8_sector_7_value_red()
		{
			Log.Info("Sending event seg_8_sector_7 value_red");
			ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_7.StateMachine.SendEvent( new ParamEvent<string>("value_red")));
		}
		/// <summary>
			/// Sends event to seg_8_sector_7 node
			/// parameter="value_red"
			/// marshall call to the main thread
			/// </summary>
		public void seg_8_sector_7_value_red_Sync(  bool marshal = true)
		{
			
			if (marshal)
			{
				Log.Info("Sending event seg_8_sector_7 value_red");
				ContextMarshaller.Marshal(Game, () => {
					_seg_8_sector_7.StateMachine.SendEvent(  new ParamEvent<string>("value_red"));
				});
			}
			else
			{
				_seg_8_sector_7.StateMachine.SendEvent( new ParamEvent<string>("value_red"));
			}
		}
		/// <summary>
			/// Sends event to seg_8_sector_7 node
			/// parameter="valueAdd_white"
			/// </summary>
		public void seg_8_sector_7_valueAdd_white()
		{
			Log.Info("Sending event seg_8_sector_7 valueAdd_white");
			ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_7.StateMachine.SendEvent( new ParamEvent<string>("valueAdd_white")));
		}
		/// <summary>
			/// Sends event to seg_8_sector_7 node
			/// parameter="valueAdd_white"
			/// marshall call to the main thread
			/// </summary>
		public void seg_8_sector_7_valueAdd_white_Sync(  bool marshal = true)
		{
			
			if (marshal)
			{
				Log.Info("Sending event seg_8_sector_7 valueAdd_white");
				ContextMarshaller.Marshal(Game, () => {
					_seg_8_sector_7.StateMachine.SendEvent(  new ParamEvent<string>("valueAdd_white"));
				});
			}
			else
			{
				_seg_8_sector_7.StateMachine.SendEvent( new ParamEvent<string>("valueAdd_white"));
			}
		}
		/// <summary>
			/// Sends event to seg_8_sector_7 node
			/// parameter="value_black"
			/// </summary>
		public void seg_8_sector_7_value_black()
		{
			Log.Info("Sending event seg_8_sector_7 value_black");
			// The last colour event for seg_8_sector_7 in this part is queued the same way as the
			// rest.
			ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_7.StateMachine.SendEvent( new ParamEvent<string>("value_black")));
		}
		/// <summary>
			/// Sends event to seg_8_sector_7 node
			/// parameter="value_black"
			/// marshall call to the main thread
			/// </summary>
		public void seg_8_sector_7_value_black_Sync(  bool marshal = true)
		{
			
			if (marshal)
			{
				Log.Info("Sending event seg_8_sector_7 value_black");
				ContextMarshaller.Marshal(Game, () => {
					_seg_8_sector_7.StateMachine.SendEvent(  new ParamEvent<string>("value_black"));
				});
			}
			else
			{
				_seg_8_sector_7.StateMachine.SendEvent( new ParamEvent<string>("value_black"));
			}
		}
		/// <summary>
			/// Sends event to seg_8_sector_7sectroController node
			/// parameter="sectroController_increase_prize"
			/// </summary>
		public void seg_8_sector_7sectroController_sectroController_increase_prize()
		{
			// For seg_8_sector_7's controller only the async increase_prize method appears here.
			// There is no Sync or default method for it in this part.
			Log.Info("Sending event seg_8_sector_7sectroController sectroController_increase_prize");
			// This reads _seg_8_sector_7sectroController when the queued lambda runs. The field
			// has to be set by then, not only when the call is made.
			ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_7sectroController.StateMachine.SendEvent( new ParamEvent<string>("sectroController_increase_prize")));
		}
    }
}
