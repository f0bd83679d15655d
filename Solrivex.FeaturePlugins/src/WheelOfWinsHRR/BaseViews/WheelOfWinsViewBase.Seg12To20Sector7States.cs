using System.Xml.Serialization;
using Pulse.Scene;
using MetroLog;
using Solrivex.Features;
using Solrivex.Network;
using Solrivex.FeaturePlugins;

namespace Solrivex.FeaturePlugins.WheelOfWinsHRR.BaseViews
{
	public partial class WheelOfWinsViewBase : Pulse.Scene.Node
	{
		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_12_sector_7_valueAdd_yellow_Sync(bool marshal = true)
		{
			// With marshal left at its default of true the event is handed to Game's context
			// through Marshal. With false it goes straight to the state machine on whatever thread
			// is calling this method.
			if (marshal) {
  			    Log.Info("Sending event seg_12_sector_7 valueAdd_yellow");
			    // The delegate reads the _seg_12_sector_7 field through this when it runs, not
			    // when it is handed over. A segment swapped in before then is the one that
			    // receives the event.
			    Pulse.ContextMarshaller.Marshal(Game, delegate()
			    {
					    // The string is the event name this segment's state machine reacts to. It
					    // has to match the name used there exactly, including case. The method
					    // name and the log text repeat it, so a rename has to change all three
					    // together.
					    _seg_12_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_yellow"));
			    });
			} else {
				// This branch writes no log line. Only the marshalled path records the send, so a
				// trace of unmarshalled calls cannot be built from the log.
				_seg_12_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_yellow"));
			}
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_12_sector_7_value_yellow()
		{
		    // The log line is written on the calling thread before the delegate is handed over. It
		    // records that the send was requested, not that the state machine received it.
		    Log.Info("Sending event seg_12_sector_7 value_yellow");
			// This is the queued form. Unlike the _Sync variant it takes no flag, so it always
			// goes through Game's context.
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
			{
					// Each send builds a new ParamEvent, so no event object is shared between
					// calls or between segments.
					_seg_12_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_yellow"));
			});
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_12_sector_7_value_yellow_Sync(bool marshal = true)
		{
			// Same pattern as the other _Sync methods. True routes through Marshal and logs, while
			// false sends in place without logging.
			if (marshal) {
  			    Log.Info("Sending event seg_12_sector_7 value_yellow");
			    Pulse.ContextMarshaller.Marshal(Game, delegate()
			    {
					    // value_yellow and valueAdd_yellow are separate event names, and each
					    // reaches the state machine only under its own string. Sending one does
					    // not imply the other.
					    _seg_12_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_yellow"));
			    });
			} else {
				// Calling this from a thread other than the one that owns Game puts the state
				// machine change on that thread. The shown code does not guard against this.
				_seg_12_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_yellow"));
			}
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_12_sector_7_valueAdd_red()
		{
		    // The log text is the node name and the event name joined by a single space. For
		    // example, "seg_12_sector_7 valueAdd_red" splits into the node seg_12_sector_7 and the
		    // event valueAdd_red.
		    Log.Info("Sending event seg_12_sector_7 valueAdd_red");
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
			{
					// The red events for seg_12_sector_7 start with this valueAdd_red send and
					// continue with value_red below. Each is a separate call, and any order
					// between them is set by the caller.
					_seg_12_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_red"));
			});
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_12_sector_7_valueAdd_red_Sync(bool marshal = true)
		{
			// The default of true means a caller that omits the argument gets the marshalled,
			// logged send.
			if (marshal) {
  			    Log.Info("Sending event seg_12_sector_7 valueAdd_red");
			    Pulse.ContextMarshaller.Marshal(Game, delegate()
			    {
					    _seg_12_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_red"));
			    });
			} else {
				_seg_12_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_red"));
			}
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_12_sector_7_value_red()
		{
		    // The event name stays fixed here because each method is bound to one segment and one
		    // event. Adding an event means adding a method pair, not passing a parameter.
		    Log.Info("Sending event seg_12_sector_7 value_red");
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
			{
					_seg_12_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_red"));
			});
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_12_sector_7_value_red_Sync(bool marshal = true)
		{
			if (marshal) {
  			    Log.Info("Sending event seg_12_sector_7 value_red");
			    Pulse.ContextMarshaller.Marshal(Game, delegate()
			    {
					    _seg_12_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_red"));
			    });
			} else {
				_seg_12_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_red"));
			}
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_12_sector_7_valueAdd_white()
		{
		    // For seg_12_sector_7 the colour events shown are valueAdd_yellow, value_yellow,
		    // valueAdd_red, value_red, valueAdd_white and value_black. There is no value_white or
		    // sector_* method for this segment, so a caller cannot reach those events through this
		    // class.
		    Log.Info("Sending event seg_12_sector_7 valueAdd_white");
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
			{
					_seg_12_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_white"));
			});
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_12_sector_7_valueAdd_white_Sync(bool marshal = true)
		{
			if (marshal) {
  			    Log.Info("Sending event seg_12_sector_7 valueAdd_white");
			    Pulse.ContextMarshaller.Marshal(Game, delegate()
			    {
					    _seg_12_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_white"));
			    });
			} else {
				_seg_12_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_white"));
			}
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_12_sector_7_value_black()
		{
		    // value_black has a method here but valueAdd_black does not for this segment. The set
		    // of names is not symmetric across colours.
		    Log.Info("Sending event seg_12_sector_7 value_black");
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
			{
					_seg_12_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_black"));
			});
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_12_sector_7_value_black_Sync(bool marshal = true)
		{
			if (marshal) {
  			    Log.Info("Sending event seg_12_sector_7 value_black");
			    Pulse.ContextMarshaller.Marshal(Game, delegate()
			    {
					    _seg_12_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_black"));
			    });
			} else {
				_seg_12_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_black"));
			}
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_12_sector_7sectroController_sectroController_increase_prize()
		{
		    // This targets the controller node _seg_12_sector_7sectroController, not the segment
		    // node. The segment's state machine does not see increase_prize through this call.
		    Log.Info("Sending event seg_12_sector_7sectroController sectroController_increase_prize");
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
			{
					// The event string carries the controller's own prefix,
					// "sectroController_increase_prize". It must match that spelling, not a
					// corrected one, or the controller gets a name it has no transition for.
					_seg_12_sector_7sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_increase_prize"));
			});
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_12_sector_7sectroController_sectroController_increase_prize_Sync(bool marshal = true)
		{
			// Same marshal rule as the segment methods. True routes through Marshal and logs,
			// while false sends directly without logging.
			if (marshal) {
  			    Log.Info("Sending event seg_12_sector_7sectroController sectroController_increase_prize");
			    Pulse.ContextMarshaller.Marshal(Game, delegate()
			    {
					    _seg_12_sector_7sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_increase_prize"));
			    });
			} else {
				_seg_12_sector_7sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_increase_prize"));
			}
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_12_sector_7sectroController_sectroController_default()
		{
		    // sectroController_default is sent to the same controller node as increase_prize. The
		    // two travel as separate events, and nothing here orders or pairs them.
		    Log.Info("Sending event seg_12_sector_7sectroController sectroController_default");
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
			{
					// If this queued send and an increase_prize send are both requested, they are
					// handed to Game's context in the order these methods are called.
					_seg_12_sector_7sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_default"));
			});
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_12_sector_7sectroController_sectroController_default_Sync(bool marshal = true)
		{
			if (marshal) {
  			    Log.Info("Sending event seg_12_sector_7sectroController sectroController_default");
			    Pulse.ContextMarshaller.Marshal(Game, delegate()
			    {
					    _seg_12_sector_7sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_default"));
			    });
			} else {
				_seg_12_sector_7sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_default"));
			}
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_16_sector_7_sector_red()
		{
		    // seg_16_sector_7 has sector_red, sector_yellow, sector_white and sector_black as well
		    // as the value events. These sector_* names are distinct from the value_* names and go
		    // to the same state machine.
		    Log.Info("Sending event seg_16_sector_7 sector_red");
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
			{
					// Only the field _seg_16_sector_7 links this method to its node. Pointing it
					// at another segment moves every event in this group with it.
					_seg_16_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_red"));
			});
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_16_sector_7_sector_red_Sync(bool marshal = true)
		{
			// With false the sector colour change is applied to the state machine at once on the
			// calling thread, with no log entry.
			if (marshal) {
  			    Log.Info("Sending event seg_16_sector_7 sector_red");
			    Pulse.ContextMarshaller.Marshal(Game, delegate()
			    {
					    _seg_16_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_red"));
			    });
			} else {
				_seg_16_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_red"));
			}
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_16_sector_7_sector_yellow()
		{
		    Log.Info("Sending event seg_16_sector_7 sector_yellow");
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
			{
					_seg_16_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_yellow"));
			});
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_16_sector_7_sector_yellow_Sync(bool marshal = true)
		{
			if (marshal) {
  			    Log.Info("Sending event seg_16_sector_7 sector_yellow");
			    Pulse.ContextMarshaller.Marshal(Game, delegate()
			    {
					    _seg_16_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_yellow"));
			    });
			} else {
				_seg_16_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_yellow"));
			}
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_16_sector_7_sector_white()
		{
		    Log.Info("Sending event seg_16_sector_7 sector_white");
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
			{
					_seg_16_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_white"));
			});
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_16_sector_7_sector_white_Sync(bool marshal = true)
		{
			if (marshal) {
  			    Log.Info("Sending event seg_16_sector_7 sector_white");
			    Pulse.ContextMarshaller.Marshal(Game, delegate()
			    {
					    _seg_16_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_white"));
			    });
			} else {
				_seg_16_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_white"));
			}
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_16_sector_7_sector_black()
		{
		    Log.Info("Sending event seg_16_sector_7 sector_black");
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
			{
					_seg_16_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_black"));
			});
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_16_sector_7_sector_black_Sync(bool marshal = true)
		{
			if (marshal) {
  			    Log.Info("Sending event seg_16_sector_7 sector_black");
			    Pulse.ContextMarshaller.Marshal(Game, delegate()
			    {
					    _seg_16_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_black"));
			    });
			} else {
				_seg_16_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_black"));
			}
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_16_sector_7_valueAdd_black()
		{
		    // seg_16_sector_7 has valueAdd_black, which seg_12_sector_7 lacks. Each segment
		    // exposes its own set of event names.
		    Log.Info("Sending event seg_16_sector_7 valueAdd_black");
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
			{
					_seg_16_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_black"));
			});
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_16_sector_7_valueAdd_black_Sync(bool marshal = true)
		{
			if (marshal) {
  			    Log.Info("Sending event seg_16_sector_7 valueAdd_black");
			    Pulse.ContextMarshaller.Marshal(Game, delegate()
			    {
					    _seg_16_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_black"));
			    });
			} else {
				_seg_16_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_black"));
			}
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_16_sector_7_value_white()
		{
		    // value_white exists for seg_16_sector_7 and seg_20_sector_7 but not for
		    // seg_12_sector_7 in this class.
		    Log.Info("Sending event seg_16_sector_7 value_white");
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
			{
					_seg_16_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_white"));
			});
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_16_sector_7_value_white_Sync(bool marshal = true)
		{
			if (marshal) {
  			    Log.Info("Sending event seg_16_sector_7 value_white");
			    Pulse.ContextMarshaller.Marshal(Game, delegate()
			    {
					    _seg_16_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_white"));
			    });
			} else {
				_seg_16_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_white"));
			}
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_16_sector_7_valueAdd_yellow()
		{
		    Log.Info("Sending event seg_16_sector_7 valueAdd_yellow");
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
			{
					_seg_16_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_yellow"));
			});
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_16_sector_7_valueAdd_yellow_Sync(bool marshal = true)
		{
			if (marshal) {
  			    Log.Info("Sending event seg_16_sector_7 valueAdd_yellow");
			    Pulse.ContextMarshaller.Marshal(Game, delegate()
			    {
					    _seg_16_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_yellow"));
			    });
			} else {
				_seg_16_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_yellow"));
			}
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_16_sector_7_value_yellow()
		{
		    Log.Info("Sending event seg_16_sector_7 value_yellow");
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
			{
					_seg_16_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_yellow"));
			});
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_16_sector_7_value_yellow_Sync(bool marshal = true)
		{
			if (marshal) {
  			    Log.Info("Sending event seg_16_sector_7 value_yellow");
			    Pulse.ContextMarshaller.Marshal(Game, delegate()
			    {
					    _seg_16_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_yellow"));
			    });
			} else {
				_seg_16_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_yellow"));
			}
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_16_sector_7_valueAdd_red()
		{
		    Log.Info("Sending event seg_16_sector_7 valueAdd_red");
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
			{
					_seg_16_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_red"));
			});
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_16_sector_7_valueAdd_red_Sync(bool marshal = true)
		{
			if (marshal) {
  			    Log.Info("Sending event seg_16_sector_7 valueAdd_red");
			    Pulse.ContextMarshaller.Marshal(Game, delegate()
			    {
					    _seg_16_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_red"));
			    });
			} else {
				_seg_16_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_red"));
			}
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_16_sector_7_value_red()
		{
		    Log.Info("Sending event seg_16_sector_7 value_red");
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
			{
					_seg_16_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_red"));
			});
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_16_sector_7_value_red_Sync(bool marshal = true)
		{
			if (marshal) {
  			    Log.Info("Sending event seg_16_sector_7 value_red");
			    Pulse.ContextMarshaller.Marshal(Game, delegate()
			    {
					    _seg_16_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_red"));
			    });
			} else {
				_seg_16_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_red"));
			}
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_16_sector_7_valueAdd_white()
		{
		    Log.Info("Sending event seg_16_sector_7 valueAdd_white");
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
			{
					_seg_16_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_white"));
			});
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_16_sector_7_valueAdd_white_Sync(bool marshal = true)
		{
			if (marshal) {
  			    Log.Info("Sending event seg_16_sector_7 valueAdd_white");
			    Pulse.ContextMarshaller.Marshal(Game, delegate()
			    {
					    _seg_16_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_white"));
			    });
			} else {
				_seg_16_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_white"));
			}
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_16_sector_7_value_black()
		{
		    Log.Info("Sending event seg_16_sector_7 value_black");
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
			{
					_seg_16_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_black"));
			});
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_16_sector_7_value_black_Sync(bool marshal = true)
		{
			if (marshal) {
  			    Log.Info("Sending event seg_16_sector_7 value_black");
			    Pulse.ContextMarshaller.Marshal(Game, delegate()
			    {
					    _seg_16_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_black"));
			    });
			} else {
				_seg_16_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_black"));
			}
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_16_sector_7sectroController_sectroController_increase_prize()
		{
		    // The log names the controller node, "seg_16_sector_7sectroController", followed by
		    // the event. The node name has no separator between the segment part and
		    // "sectroController", matching the field name.
		    Log.Info("Sending event seg_16_sector_7sectroController sectroController_increase_prize");
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
			{
					// This controller is a different node from _seg_12_sector_7sectroController.
					// Increasing the prize here affects only the seg_16 controller's state
					// machine.
					_seg_16_sector_7sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_increase_prize"));
			});
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_16_sector_7sectroController_sectroController_increase_prize_Sync(bool marshal = true)
		{
			if (marshal) {
  			    Log.Info("Sending event seg_16_sector_7sectroController sectroController_increase_prize");
			    Pulse.ContextMarshaller.Marshal(Game, delegate()
			    {
					    _seg_16_sector_7sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_increase_prize"));
			    });
			} else {
				_seg_16_sector_7sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_increase_prize"));
			}
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_16_sector_7sectroController_sectroController_default()
		{
		    // The default event for the seg_16 controller is sent in the same way as for seg_12.
		    // The name string is identical, but the target field differs.
		    Log.Info("Sending event seg_16_sector_7sectroController sectroController_default");
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
			{
					_seg_16_sector_7sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_default"));
			});
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_16_sector_7sectroController_sectroController_default_Sync(bool marshal = true)
		{
			if (marshal) {
  			    Log.Info("Sending event seg_16_sector_7sectroController sectroController_default");
			    Pulse.ContextMarshaller.Marshal(Game, delegate()
			    {
					    _seg_16_sector_7sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_default"));
			    });
			} else {
				_seg_16_sector_7sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_default"));
			}
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_20_sector_7_sector_red()
		{
		    // seg_20_sector_7 repeats the seg_16_sector_7 event set: four sector_* colours plus
		    // value and valueAdd events. Each method differs from its seg_16 twin only in the
		    // target field and the log text.
		    Log.Info("Sending event seg_20_sector_7 sector_red");
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
			{
					// The string here must match the name in seg_20's own state machine, which is
					// a separate instance from seg_16's, even though the names are the same.
					_seg_20_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_red"));
			});
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_20_sector_7_sector_red_Sync(bool marshal = true)
		{
			// The default of true applies here too. Pass false only to deliver the event directly,
			// and note that the send is then not logged.
			if (marshal) {
  			    Log.Info("Sending event seg_20_sector_7 sector_red");
			    Pulse.ContextMarshaller.Marshal(Game, delegate()
			    {
					    _seg_20_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_red"));
			    });
			} else {
				_seg_20_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_red"));
			}
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_20_sector_7_sector_yellow()
		{
		    Log.Info("Sending event seg_20_sector_7 sector_yellow");
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
			{
					_seg_20_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_yellow"));
			});
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_20_sector_7_sector_yellow_Sync(bool marshal = true)
		{
			if (marshal) {
  			    Log.Info("Sending event seg_20_sector_7 sector_yellow");
			    Pulse.ContextMarshaller.Marshal(Game, delegate()
			    {
					    _seg_20_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_yellow"));
			    });
			} else {
				_seg_20_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_yellow"));
			}
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_20_sector_7_sector_white()
		{
		    Log.Info("Sending event seg_20_sector_7 sector_white");
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
			{
					_seg_20_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_white"));
			});
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_20_sector_7_sector_white_Sync(bool marshal = true)
		{
			if (marshal) {
  			    Log.Info("Sending event seg_20_sector_7 sector_white");
			    Pulse.ContextMarshaller.Marshal(Game, delegate()
			    {
					    _seg_20_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_white"));
			    });
			} else {
				_seg_20_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_white"));
			}
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_20_sector_7_sector_black()
		{
		    Log.Info("Sending event seg_20_sector_7 sector_black");
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
			{
					_seg_20_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_black"));
			});
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_20_sector_7_sector_black_Sync(bool marshal = true)
		{
			if (marshal) {
  			    Log.Info("Sending event seg_20_sector_7 sector_black");
			    Pulse.ContextMarshaller.Marshal(Game, delegate()
			    {
					    _seg_20_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_black"));
			    });
			} else {
				_seg_20_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_black"));
			}
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_20_sector_7_valueAdd_black()
		{
		    // valueAdd_black is sent on its own. No value_black method is shown for
		    // seg_20_sector_7, so nothing here follows the add with a value event.
		    Log.Info("Sending event seg_20_sector_7 valueAdd_black");
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
			{
					_seg_20_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_black"));
			});
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_20_sector_7_valueAdd_black_Sync(bool marshal = true)
		{
			if (marshal) {
  			    Log.Info("Sending event seg_20_sector_7 valueAdd_black");
			    Pulse.ContextMarshaller.Marshal(Game, delegate()
			    {
					    _seg_20_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_black"));
			    });
			} else {
				_seg_20_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_black"));
			}
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_20_sector_7_value_white()
		{
		    Log.Info("Sending event seg_20_sector_7 value_white");
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
			{
					_seg_20_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_white"));
			});
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_20_sector_7_value_white_Sync(bool marshal = true)
		{
			if (marshal) {
  			    Log.Info("Sending event seg_20_sector_7 value_white");
			    Pulse.ContextMarshaller.Marshal(Game, delegate()
			    {
					    _seg_20_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_white"));
			    });
			} else {
				_seg_20_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_white"));
			}
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_20_sector_7_valueAdd_yellow()
		{
		    Log.Info("Sending event seg_20_sector_7 valueAdd_yellow");
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
			{
					_seg_20_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_yellow"));
			});
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_20_sector_7_valueAdd_yellow_Sync(bool marshal = true)
		{
			if (marshal) {
  			    Log.Info("Sending event seg_20_sector_7 valueAdd_yellow");
			    Pulse.ContextMarshaller.Marshal(Game, delegate()
			    {
					    _seg_20_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_yellow"));
			    });
			} else {
				_seg_20_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_yellow"));
			}
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_20_sector_7_value_yellow()
		{
		    Log.Info("Sending event seg_20_sector_7 value_yellow");
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
			{
					_seg_20_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_yellow"));
			});
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_20_sector_7_value_yellow_Sync(bool marshal = true)
		{
			if (marshal) {
  			    Log.Info("Sending event seg_20_sector_7 value_yellow");
			    Pulse.ContextMarshaller.Marshal(Game, delegate()
			    {
					    _seg_20_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_yellow"));
			    });
			} else {
				_seg_20_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_yellow"));
			}
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_20_sector_7_valueAdd_red()
		{
		    // The log is written before the delegate is handed to MarshalAsync. If the context
		    // never runs it, the log still shows the send.
		    Log.Info("Sending event seg_20_sector_7 valueAdd_red");
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
			{
					_seg_20_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_red"));
			});
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_20_sector_7_valueAdd_red_Sync(bool marshal = true)
		{
			if (marshal) {
  			    Log.Info("Sending event seg_20_sector_7 valueAdd_red");
			    Pulse.ContextMarshaller.Marshal(Game, delegate()
			    {
					    _seg_20_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_red"));
			    });
			} else {
				_seg_20_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_red"));
			}
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_20_sector_7_value_red()
		{
		    Log.Info("Sending event seg_20_sector_7 value_red");
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
			{
					_seg_20_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_red"));
			});
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_20_sector_7_value_red_Sync(bool marshal = true)
		{
			if (marshal) {
  			    Log.Info("Sending event seg_20_sector_7 value_red");
			    Pulse.ContextMarshaller.Marshal(Game, delegate()
			    {
					    _seg_20_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_red"));
			    });
			} else {
				_seg_20_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_red"));
			}
		}

		///<summary>
		/// The actual event method that sends the event triggered by game controller.
		///</summary>
		public void seg_20_sector_7_valueAdd_white()
		{
		    // This is the last method for seg_20_sector_7 in this part of the class. Only the
		    // queued form of valueAdd_white is shown here, with no _Sync twin for seg_20.
		    Log.Info("Sending event seg_20_sector_7 valueAdd_white");
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
			{
					// As in every queued method, the field is read when the delegate runs, and a
					// new ParamEvent carrying "valueAdd_white" is created at that moment.
					_seg_20_sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_white"));
			});
		}
	}
}
