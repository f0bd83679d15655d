/*
 * Forwards named string events to the state machines of several wheel sector nodes and their
 * controller nodes, with one public method per node and event. Each send wraps the event name in a
 * new ParamEvent<string> and passes it to that node's StateMachine.SendEvent. Methods without a
 * suffix log the send and hand it to ContextMarshaller.MarshalAsync with Game. The _Sync versions
 * take a marshal flag that defaults to true: when set they log and use ContextMarshaller.Marshal,
 * and otherwise they call SendEvent at once on the calling thread with no log. The node fields are
 * the only shared state, and any order the state machines need must come from the callers.
 */
using Pulse.Scene;
using MetroLog;
using Pulse.Events;
namespace Solrivex.FeaturePlugins.WheelOfWins.BaseViews 
{
	public partial class WheelOfWinsViewBase : Node
	{
		/// <summary>
		/// Variant with a marshal flag for the sector_white send to _seg_20_sector_3. The default
		/// true routes the send through ContextMarshaller.Marshal. Passing false skips both the
		/// marshaller and the log line, so SendEvent runs before this method returns.
		/// </summary>
		public void seg_20_sector_3_sector_white_Sync(bool marshal = true)
		{
			if(marshal)
			{
				// The log entry is written before the marshaller receives the work. It records
				// that a send was requested, not that the state machine has processed it.
				Log.Info("Sending event seg_20_sector_3 sector_white");
				// The lambda captures this, not the node, so _seg_20_sector_3 is read when the
				// lambda runs. If the field is reassigned or still null at that moment, that value
				// is the one used.
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					// A new ParamEvent<string> is built for each send and carries only the literal
					// event name. The state machine receives exactly this spelling, so editing the
					// string changes which event it gets.
					_seg_20_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
				});
			}
			else
			{
				// Unmarshalled path with no log line and no hand-off. Any exception thrown by
				// SendEvent reaches the caller of this method directly.
				_seg_20_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
			}
		}
		
		
		/// <summary>
		/// This no-argument variant always logs and always goes through MarshalAsync. Whatever
		/// MarshalAsync returns is discarded, so this method gives its caller no way to wait for or
		/// observe the send.
		/// </summary>
		public void seg_20_sector_3_sector_black()
		{
			Log.Info("Sending event seg_20_sector_3 sector_black");
			// Game is passed as the marshalling target, the same value the Marshal path of the
			// _Sync variants uses.
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_seg_20_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
			});
		}
		
		/// <summary>
		/// Example: seg_20_sector_3_sector_black_Sync() logs "Sending event seg_20_sector_3
		/// sector_black" and marshals. seg_20_sector_3_sector_black_Sync(false) sends the same
		/// event with no log and no marshalling.
		/// </summary>
		public void seg_20_sector_3_sector_black_Sync(bool marshal = true)
		{
			// Only this branch uses Marshal. The no-argument sibling above sends the same event
			// through MarshalAsync.
			if(marshal)
			{
				Log.Info("Sending event seg_20_sector_3 sector_black");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_seg_20_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
				});
			}
			else
			{
				// Same target and event literal as the marshalled branch above. The two paths
				// differ only in routing and logging.
				_seg_20_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
			}
		}
		
		
		/// <summary>
		/// valueAdd_black goes to the same node as the sector_ events. Its effect depends on that
		/// node's state machine, which this method neither inspects nor checks.
		/// </summary>
		public void seg_20_sector_3_valueAdd_black()
		{
			Log.Info("Sending event seg_20_sector_3 valueAdd_black");
			// The current state of the machine is not checked before sending, so the event is
			// forwarded whatever state the node is in.
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_seg_20_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
			});
		}
		
		/// <summary>
		/// Same shape as the other _Sync methods. Only the event literal and the log text change
		/// between them.
		/// </summary>
		public void seg_20_sector_3_valueAdd_black_Sync(bool marshal = true)
		{
			if(marshal)
			{
				// The log text joins the field name, without its leading underscore, and the event
				// name with a space, matching the literal sent below. Keep the two in step when
				// editing either.
				Log.Info("Sending event seg_20_sector_3 valueAdd_black");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_seg_20_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
				});
			}
			else
			{
				_seg_20_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
			}
		}
		
		
		/// <summary>
		/// Sends value_white, which is a different literal from valueAdd_white. The state machine
		/// sees them as separate events even though the names share a prefix.
		/// </summary>
		public void seg_20_sector_3_value_white()
		{
			Log.Info("Sending event seg_20_sector_3 value_white");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_seg_20_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
			});
		}
		
		/// <summary>
		/// marshal has a default, so callers that pass no argument take the marshalled path.
		/// Changing the default would switch all of them to immediate, unlogged sends.
		/// </summary>
		public void seg_20_sector_3_value_white_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_20_sector_3 value_white");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_seg_20_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
				});
			}
			else
			{
				// With marshal false, the send happens on whatever thread called this method.
				_seg_20_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
			}
		}
		
		
		/// <summary>
		/// Method names are built from the field name without its underscore, an underscore, and
		/// the event name. For example, _seg_20_sector_3 with valueAdd_yellow gives this method.
		/// </summary>
		public void seg_20_sector_3_valueAdd_yellow()
		{
			Log.Info("Sending event seg_20_sector_3 valueAdd_yellow");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_seg_20_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
			});
		}
		
		public void seg_20_sector_3_valueAdd_yellow_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_20_sector_3 valueAdd_yellow");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_seg_20_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
				});
			}
			else
			{
				_seg_20_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
			}
		}
		
		
		/// <summary>
		/// Nothing is returned and no state is read back, so callers cannot learn from this method
		/// whether value_yellow changed the machine's state.
		/// </summary>
		public void seg_20_sector_3_value_yellow()
		{
			Log.Info("Sending event seg_20_sector_3 value_yellow");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_seg_20_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
			});
		}
		
		public void seg_20_sector_3_value_yellow_Sync(bool marshal = true)
		{
			if(marshal)
			{
				// Logged only on the marshalled branch, so a trace of these messages misses every
				// send made with marshal set to false.
				Log.Info("Sending event seg_20_sector_3 value_yellow");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_seg_20_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
				});
			}
			else
			{
				_seg_20_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
			}
		}
		
		
		/// <summary>
		/// Two calls in a row build two separate event objects. Nothing here removes duplicates, so
		/// a repeated call reaches the state machine twice.
		/// </summary>
		public void seg_20_sector_3_valueAdd_red()
		{
			Log.Info("Sending event seg_20_sector_3 valueAdd_red");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_seg_20_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
			});
		}
		
		public void seg_20_sector_3_valueAdd_red_Sync(bool marshal = true)
		{
			if(marshal)
			{
				// Marshal receives the same Game target and the same lambda shape as MarshalAsync.
				// Whether it waits for the lambda to run is up to ContextMarshaller, not this
				// code.
				Log.Info("Sending event seg_20_sector_3 valueAdd_red");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_seg_20_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
				});
			}
			else
			{
				_seg_20_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
			}
		}
		
		
		/// <summary>
		/// value_red for _seg_20_sector_3. The pattern is unchanged and only the literal differs.
		/// </summary>
		public void seg_20_sector_3_value_red()
		{
			Log.Info("Sending event seg_20_sector_3 value_red");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_seg_20_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
			});
		}
		
		public void seg_20_sector_3_value_red_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_20_sector_3 value_red");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_seg_20_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
				});
			}
			else
			{
				_seg_20_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
			}
		}
		
		
		/// <summary>
		/// valueAdd_white completes the valueAdd_ set for this node alongside black, yellow and
		/// red.
		/// </summary>
		public void seg_20_sector_3_valueAdd_white()
		{
			Log.Info("Sending event seg_20_sector_3 valueAdd_white");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_seg_20_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
			});
		}
		
		public void seg_20_sector_3_valueAdd_white_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_20_sector_3 valueAdd_white");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_seg_20_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
				});
			}
			else
			{
				_seg_20_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
			}
		}
		
		
		/// <summary>
		/// Last colour event for _seg_20_sector_3 here. The methods that follow address the
		/// sector's controller node instead.
		/// </summary>
		public void seg_20_sector_3_value_black()
		{
			Log.Info("Sending event seg_20_sector_3 value_black");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_seg_20_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
			});
		}
		
		public void seg_20_sector_3_value_black_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_20_sector_3 value_black");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_seg_20_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
				});
			}
			else
			{
				_seg_20_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
			}
		}
		
		
		/// <summary>
		/// Targets _seg_20_sector_3sectroController, which is a separate node from _seg_20_sector_3
		/// with its own state machine. The controller's event names themselves start with
		/// sectroController_, so the method name repeats that part.
		/// </summary>
		public void seg_20_sector_3sectroController_sectroController_increase_prize()
		{
			Log.Info("Sending event seg_20_sector_3sectroController sectroController_increase_prize");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				// increase_prize goes to a different state machine from the colour events. Sending
				// it here does not, by this code alone, touch _seg_20_sector_3.
				_seg_20_sector_3sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
			});
		}
		
		/// <summary>
		/// Sync form of the controller send. It has the same marshal flag semantics as the sector
		/// methods: true logs and marshals, and false sends directly.
		/// </summary>
		public void seg_20_sector_3sectroController_sectroController_increase_prize_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_20_sector_3sectroController sectroController_increase_prize");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_seg_20_sector_3sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
				});
			}
			else
			{
				_seg_20_sector_3sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
			}
		}
		
		
		/// <summary>
		/// sectroController_default is the other event this file sends to a controller. Calling it
		/// after increase_prize just sends a second event, and this code keeps no record of which
		/// was sent last.
		/// </summary>
		public void seg_20_sector_3sectroController_sectroController_default()
		{
			Log.Info("Sending event seg_20_sector_3sectroController sectroController_default");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_seg_20_sector_3sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
			});
		}
		
		public void seg_20_sector_3sectroController_sectroController_default_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_20_sector_3sectroController sectroController_default");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					// The controller field is read inside the lambda, so it is resolved when the
					// marshaller runs the work, not when this method is called.
					_seg_20_sector_3sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
				});
			}
			else
			{
				_seg_20_sector_3sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
			}
		}
		
		
		/// <summary>
		/// The same send pattern repeats for _seg_8_sector_2, with sector_red and sector_yellow
		/// alongside the white, black, valueAdd_ and value_ events. Log text and method names use
		/// seg_8_sector_2.
		/// </summary>
		public void seg_8_sector_2_sector_red()
		{
			Log.Info("Sending event seg_8_sector_2 sector_red");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
			});
		}
		
		public void seg_8_sector_2_sector_red_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_8_sector_2 sector_red");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					// Only the target field differs from the matching seg_20 code. The event
					// literal sector_red is shared, so both nodes' state machines must accept the
					// same names.
					_seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
				});
			}
			else
			{
				_seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
			}
		}
		
		
		/// <summary>
		/// sector_yellow is sent to _seg_8_sector_2 only. Other sector nodes need their own method
		/// call.
		/// </summary>
		public void seg_8_sector_2_sector_yellow()
		{
			Log.Info("Sending event seg_8_sector_2 sector_yellow");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
			});
		}
		
		public void seg_8_sector_2_sector_yellow_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_8_sector_2 sector_yellow");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
				});
			}
			else
			{
				_seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
			}
		}
		
		
		/// <summary>
		/// Example: seg_8_sector_2_sector_white() logs "Sending event seg_8_sector_2 sector_white",
		/// then hands the send to MarshalAsync.
		/// </summary>
		public void seg_8_sector_2_sector_white()
		{
			Log.Info("Sending event seg_8_sector_2 sector_white");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
			});
		}
		
		public void seg_8_sector_2_sector_white_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_8_sector_2 sector_white");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
				});
			}
			else
			{
				// Unlogged direct send. Use it only when the caller should run SendEvent itself
				// rather than through the marshaller.
				_seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
			}
		}
		
		
		public void seg_8_sector_2_sector_black()
		{
			Log.Info("Sending event seg_8_sector_2 sector_black");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
			});
		}
		
		public void seg_8_sector_2_sector_black_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_8_sector_2 sector_black");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
				});
			}
			else
			{
				_seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
			}
		}
		
		
		/// <summary>
		/// valueAdd_black for the seg_8 sector. The log text and the literal must stay matched as
		/// in the other methods.
		/// </summary>
		public void seg_8_sector_2_valueAdd_black()
		{
			Log.Info("Sending event seg_8_sector_2 valueAdd_black");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
			});
		}
		
		public void seg_8_sector_2_valueAdd_black_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_8_sector_2 valueAdd_black");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
				});
			}
			else
			{
				_seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
			}
		}
		
		
		/// <summary>
		/// Sends value_white to _seg_8_sector_2. No value is passed with it beyond the event name.
		/// </summary>
		public void seg_8_sector_2_value_white()
		{
			Log.Info("Sending event seg_8_sector_2 value_white");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
			});
		}
		
		public void seg_8_sector_2_value_white_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_8_sector_2 value_white");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
				});
			}
			else
			{
				_seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
			}
		}
		
		
		public void seg_8_sector_2_valueAdd_yellow()
		{
			Log.Info("Sending event seg_8_sector_2 valueAdd_yellow");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
			});
		}
		
		/// <summary>
		/// The marshal flag defaults to true here as everywhere in this file.
		/// </summary>
		public void seg_8_sector_2_valueAdd_yellow_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_8_sector_2 valueAdd_yellow");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
				});
			}
			else
			{
				_seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
			}
		}
		
		
		public void seg_8_sector_2_value_yellow()
		{
			Log.Info("Sending event seg_8_sector_2 value_yellow");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
			});
		}
		
		public void seg_8_sector_2_value_yellow_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_8_sector_2 value_yellow");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
				});
			}
			else
			{
				_seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
			}
		}
		
		
		/// <summary>
		/// valueAdd_red for _seg_8_sector_2. The event object is created inside the lambda, so it
		/// is built when the marshaller runs it.
		/// </summary>
		public void seg_8_sector_2_valueAdd_red()
		{
			Log.Info("Sending event seg_8_sector_2 valueAdd_red");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
			});
		}
		
		public void seg_8_sector_2_valueAdd_red_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_8_sector_2 valueAdd_red");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
				});
			}
			else
			{
				_seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
			}
		}
		
		
		public void seg_8_sector_2_value_red()
		{
			Log.Info("Sending event seg_8_sector_2 value_red");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
			});
		}
		
		public void seg_8_sector_2_value_red_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_8_sector_2 value_red");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
				});
			}
			else
			{
				_seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
			}
		}
		
		
		public void seg_8_sector_2_valueAdd_white()
		{
			Log.Info("Sending event seg_8_sector_2 valueAdd_white");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
			});
		}
		
		public void seg_8_sector_2_valueAdd_white_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_8_sector_2 valueAdd_white");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
				});
			}
			else
			{
				_seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
			}
		}
		
		
		/// <summary>
		/// Last colour event for _seg_8_sector_2 before its controller methods.
		/// </summary>
		public void seg_8_sector_2_value_black()
		{
			Log.Info("Sending event seg_8_sector_2 value_black");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
			});
		}
		
		public void seg_8_sector_2_value_black_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_8_sector_2 value_black");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
				});
			}
			else
			{
				_seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
			}
		}
		
		
		/// <summary>
		/// Targets _seg_8_sector_2sectroController, the seg_8 counterpart of the seg_20 controller.
		/// It uses the same increase_prize literal.
		/// </summary>
		public void seg_8_sector_2sectroController_sectroController_increase_prize()
		{
			Log.Info("Sending event seg_8_sector_2sectroController sectroController_increase_prize");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_seg_8_sector_2sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
			});
		}
		
		public void seg_8_sector_2sectroController_sectroController_increase_prize_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_8_sector_2sectroController sectroController_increase_prize");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_seg_8_sector_2sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
				});
			}
			else
			{
				_seg_8_sector_2sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
			}
		}
		
		
		/// <summary>
		/// Resets through sectroController_default on the seg_8 controller's state machine. What
		/// "default" means is defined by that state machine, not here.
		/// </summary>
		public void seg_8_sector_2sectroController_sectroController_default()
		{
			Log.Info("Sending event seg_8_sector_2sectroController sectroController_default");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_seg_8_sector_2sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
			});
		}
		
		public void seg_8_sector_2sectroController_sectroController_default_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_8_sector_2sectroController sectroController_default");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_seg_8_sector_2sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
				});
			}
			else
			{
				_seg_8_sector_2sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
			}
		}
		
		
		/// <summary>
		/// The pattern starts again for _seg_12_sector_2, with the same event literals and the same
		/// naming rule for methods and log text.
		/// </summary>
		public void seg_12_sector_2_sector_red()
		{
			Log.Info("Sending event seg_12_sector_2 sector_red");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
			});
		}
		
		public void seg_12_sector_2_sector_red_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_12_sector_2 sector_red");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
				});
			}
			else
			{
				// Direct send to _seg_12_sector_2 on the caller's thread, with no log entry.
				_seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
			}
		}
		
		
		/// <summary>
		/// sector_yellow for the seg_12 sector, routed through MarshalAsync.
		/// </summary>
		public void seg_12_sector_2_sector_yellow()
		{
			Log.Info("Sending event seg_12_sector_2 sector_yellow");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
			});
		}
		
		public void seg_12_sector_2_sector_yellow_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_12_sector_2 sector_yellow");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
				});
			}
			else
			{
				_seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
			}
		}
		
		
		public void seg_12_sector_2_sector_white()
		{
			Log.Info("Sending event seg_12_sector_2 sector_white");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
			});
		}
		
		public void seg_12_sector_2_sector_white_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_12_sector_2 sector_white");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
				});
			}
			else
			{
				_seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
			}
		}
		
		
		/// <summary>
		/// sector_black for _seg_12_sector_2. Calls for different nodes are independent, and
		/// nothing here keeps them in step.
		/// </summary>
		public void seg_12_sector_2_sector_black()
		{
			Log.Info("Sending event seg_12_sector_2 sector_black");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
			});
		}
		
		public void seg_12_sector_2_sector_black_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_12_sector_2 sector_black");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
				});
			}
			else
			{
				_seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
			}
		}
		
		
		/// <summary>
		/// valueAdd_black on the seg_12 node. Repeated calls each queue a fresh event.
		/// </summary>
		public void seg_12_sector_2_valueAdd_black()
		{
			Log.Info("Sending event seg_12_sector_2 valueAdd_black");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
			});
		}
		
		public void seg_12_sector_2_valueAdd_black_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_12_sector_2 valueAdd_black");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
				});
			}
			else
			{
				_seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
			}
		}
		
		
		/// <summary>
		/// value_white for _seg_12_sector_2, distinct from valueAdd_white as on the other nodes.
		/// </summary>
		public void seg_12_sector_2_value_white()
		{
			Log.Info("Sending event seg_12_sector_2 value_white");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
			});
		}
		
		public void seg_12_sector_2_value_white_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event seg_12_sector_2 value_white");
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
				});
			}
			else
			{
				_seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
			}
		}
		
		
		/// <summary>
		/// The last method here. Like the other no-argument variants, it logs and then hands the
		/// valueAdd_yellow send for _seg_12_sector_2 to MarshalAsync.
		/// </summary>
		public void seg_12_sector_2_valueAdd_yellow()
		{
			Log.Info("Sending event seg_12_sector_2 valueAdd_yellow");
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
			});
		}
	}
}
