/*
 * Drives the wheel view's sectors by sending named string events into the StateMachine of five
 * scene nodes: the sector 17 and sector 16 nodes of seg_20, the sectroController node of each of
 * those two sectors, and the sector 15 node of seg_16. Each event is wrapped in a new
 * ParamEvent<string>, and its text is the only thing that tells one event from another, so it has
 * to match a name the target state machine handles. Most events come as a pair. The plain method
 * logs and hands the send to ContextMarshaller.MarshalAsync with Game. The _Sync method by default
 * logs and uses ContextMarshaller.Marshal; passed false, it skips the log and the marshaller and
 * calls SendEvent on the caller's thread.
 */
#region

using MetroLog;

#endregion
#region

using Pulse.Events;
using Pulse.Scene;
using Pulse;
using Solrivex.Features;
using Solrivex.FeaturePlugins;
using Solrivex.FeaturePlugins.WheelOfWins;

using Solrivex.Common;
using Newtonsoft.Json;

#endregion

namespace Solrivex.FeaturePlugins.WheelOfWins.BaseViews
{
	/// <summary>
	///   Base class for WheelOfWins.
	/// </summary>
	public partial class WheelOfWinsViewBase : Node
	{
		/// <summary>
		/// Sends sector_red to the sector 17 node. With the default marshal = true, the event is
		/// logged and then passed as a lambda, together with Game, to ContextMarshaller.Marshal.
		/// With false, SendEvent runs at once on the current thread and nothing is logged, so the
		/// caller alone decides where the state machine is touched.
		/// </summary>
		public void seg_20_sector_17_sector_red_Sync(bool marshal = true)
		{
			// Both branches deliver the same event text to the same node. They differ only in
			// whether Log.Info runs and in who finally calls SendEvent.
			if( marshal )
			{
				Log.Info("Sending event seg_20_sector_17 sector_red");
				// The lambda captures this, not the node, so _seg_20_sector_17 is read when the
				// lambda runs rather than when this method is called. If the field is null at that
				// moment, the NullReferenceException is raised inside the lambda, wherever the
				// marshaller runs it.
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_17.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
			}
			else
			{
				// On the direct path, a null _seg_20_sector_17 throws straight back to the caller.
				// Sends made this way leave no line in the log.
				this._seg_20_sector_17.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
			}
		}
		
		/// <summary>
		/// The counterpart of the _Sync method below. Log.Info runs before the lambda is handed to
		/// MarshalAsync, so the log line always comes before any delivery of sector_yellow, even if
		/// the marshaller defers the send.
		/// </summary>
		public void seg_20_sector_17_sector_yellow()
		{
			Log.Info("Sending event seg_20_sector_17 sector_yellow");
			// The ParamEvent is created inside the lambda, so a new event object is built only
			// when the send actually runs, and no object is shared between two calls.
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_17.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
		}

		/// <summary>
		/// Same shape as the sector_red pair; only the event text differs. Calling this with false
		/// makes sector_yellow reach the state machine before the method returns.
		/// </summary>
		public void seg_20_sector_17_sector_yellow_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event seg_20_sector_17 sector_yellow");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_17.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
			}
			else
			{
				this._seg_20_sector_17.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
			}
		}
		
		/// <summary>
		/// sector_white for the sector 17 node. If calls to one node mix the MarshalAsync route and
		/// the direct _Sync route, the direct send can land before an earlier asynchronous one,
		/// unless ContextMarshaller runs queued sends in call order.
		/// </summary>
		public void seg_20_sector_17_sector_white()
		{
			Log.Info("Sending event seg_20_sector_17 sector_white");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_17.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
		}

		/// <summary>
		/// marshal defaults to true, so a bare call such as seg_20_sector_17_sector_white_Sync()
		/// takes the logged, marshalled route. Only an explicit false bypasses it.
		/// </summary>
		public void seg_20_sector_17_sector_white_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event seg_20_sector_17 sector_white");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_17.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
			}
			else
			{
				this._seg_20_sector_17.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
			}
		}
		
		/// <summary>
		/// Fourth and last of the sector_ colour events (red, yellow, white, black) for the sector
		/// 17 node. Each one has a plain method and a _Sync method that differ only in the text
		/// passed to ParamEvent and Log.Info.
		/// </summary>
		public void seg_20_sector_17_sector_black()
		{
			Log.Info("Sending event seg_20_sector_17 sector_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_17.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
		}

		/// <summary>
		/// With marshal false, sector_black is sent immediately and without a log entry, like the
		/// other direct sends in this file.
		/// </summary>
		public void seg_20_sector_17_sector_black_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event seg_20_sector_17 sector_black");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_17.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
			}
			else
			{
				this._seg_20_sector_17.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
			}
		}
		
		/// <summary>
		/// Starts the value events for the sector 17 node. They come in an interleaved order
		/// (valueAdd_black, value_white, valueAdd_yellow, value_yellow, valueAdd_red, value_red,
		/// valueAdd_white, value_black), so each colour has one valueAdd_ and one value_ event.
		/// </summary>
		public void seg_20_sector_17_valueAdd_black()
		{
			Log.Info("Sending event seg_20_sector_17 valueAdd_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_17.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
		}

		/// <summary>
		/// Synchronous route for valueAdd_black. The log line is written only on the marshal = true
		/// branch.
		/// </summary>
		public void seg_20_sector_17_valueAdd_black_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event seg_20_sector_17 valueAdd_black");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_17.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
			}
			else
			{
				this._seg_20_sector_17.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
			}
		}
		
		/// <summary>
		/// value_white, unlike valueAdd_white further down, is a separate event string. A one-word
		/// slip in either text would send a name the state machine may not handle, and nothing here
		/// checks for that.
		/// </summary>
		public void seg_20_sector_17_value_white()
		{
			Log.Info("Sending event seg_20_sector_17 value_white");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_17.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
		}

		/// <summary>
		/// Uses the same marshal switch as the other _Sync methods. With true, the call waits on
		/// ContextMarshaller.Marshal rather than MarshalAsync.
		/// </summary>
		public void seg_20_sector_17_value_white_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event seg_20_sector_17 value_white");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_17.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
			}
			else
			{
				this._seg_20_sector_17.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
			}
		}
		
		/// <summary>
		/// valueAdd_yellow for the sector 17 node, handed to MarshalAsync with Game after logging.
		/// </summary>
		public void seg_20_sector_17_valueAdd_yellow()
		{
			Log.Info("Sending event seg_20_sector_17 valueAdd_yellow");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_17.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
		}

		public void seg_20_sector_17_valueAdd_yellow_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event seg_20_sector_17 valueAdd_yellow");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_17.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
			}
			else
			{
				this._seg_20_sector_17.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
			}
		}
		
		/// <summary>
		/// value_yellow for the sector 17 node. Only the string differs from valueAdd_yellow above.
		/// </summary>
		public void seg_20_sector_17_value_yellow()
		{
			Log.Info("Sending event seg_20_sector_17 value_yellow");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_17.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
		}

		public void seg_20_sector_17_value_yellow_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event seg_20_sector_17 value_yellow");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_17.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
			}
			else
			{
				this._seg_20_sector_17.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
			}
		}
		
		/// <summary>
		/// valueAdd_red, sent through the asynchronous route.
		/// </summary>
		public void seg_20_sector_17_valueAdd_red()
		{
			Log.Info("Sending event seg_20_sector_17 valueAdd_red");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_17.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
		}

		public void seg_20_sector_17_valueAdd_red_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event seg_20_sector_17 valueAdd_red");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_17.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
			}
			else
			{
				this._seg_20_sector_17.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
			}
		}
		
		/// <summary>
		/// value_red for the sector 17 node. The log text follows the pattern node name, a space,
		/// then event name, e.g. "Sending event seg_20_sector_17 value_red".
		/// </summary>
		public void seg_20_sector_17_value_red()
		{
			Log.Info("Sending event seg_20_sector_17 value_red");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_17.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
		}

		public void seg_20_sector_17_value_red_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event seg_20_sector_17 value_red");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_17.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
			}
			else
			{
				this._seg_20_sector_17.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
			}
		}
		
		/// <summary>
		/// valueAdd_white for the sector 17 node.
		/// </summary>
		public void seg_20_sector_17_valueAdd_white()
		{
			Log.Info("Sending event seg_20_sector_17 valueAdd_white");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_17.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
		}

		public void seg_20_sector_17_valueAdd_white_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event seg_20_sector_17 valueAdd_white");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_17.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
			}
			else
			{
				this._seg_20_sector_17.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
			}
		}
		
		/// <summary>
		/// value_black is the last value event for the sector 17 node. Its _Sync partner follows
		/// and closes the sector 17 set.
		/// </summary>
		public void seg_20_sector_17_value_black()
		{
			Log.Info("Sending event seg_20_sector_17 value_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_17.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
		}

		public void seg_20_sector_17_value_black_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event seg_20_sector_17 value_black");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_17.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
			}
			else
			{
				this._seg_20_sector_17.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
			}
		}
		
		/// <summary>
		/// Targets another node, _seg_20_sector_17sectroController, which gets only two events
		/// here: sectroController_increase_prize and sectroController_default. Its event strings
		/// carry the sectroController_ prefix, which the sector node's events do not.
		/// </summary>
		public void seg_20_sector_17sectroController_sectroController_increase_prize()
		{
			Log.Info("Sending event seg_20_sector_17sectroController sectroController_increase_prize");
			// The log label joins the node name and the event with a space:
			// "seg_20_sector_17sectroController sectroController_increase_prize".
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_17sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
		}

		/// <summary>
		/// With false, increase_prize reaches the controller's state machine immediately and
		/// without logging; with true, it goes through Marshal with Game.
		/// </summary>
		public void seg_20_sector_17sectroController_sectroController_increase_prize_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event seg_20_sector_17sectroController sectroController_increase_prize");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_17sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
			}
			else
			{
				this._seg_20_sector_17sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
			}
		}
		
		/// <summary>
		/// sectroController_default for the sector 17 controller, via MarshalAsync.
		/// </summary>
		public void seg_20_sector_17sectroController_sectroController_default()
		{
			Log.Info("Sending event seg_20_sector_17sectroController sectroController_default");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_17sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
		}

		/// <summary>
		/// Synchronous form of the default event for the sector 17 controller.
		/// </summary>
		public void seg_20_sector_17sectroController_sectroController_default_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event seg_20_sector_17sectroController sectroController_default");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_17sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
			}
			else
			{
				this._seg_20_sector_17sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
			}
		}
		
		/// <summary>
		/// From here, the same twelve events are sent to _seg_20_sector_16. These methods repeat
		/// the sector 17 set with only the field and log text changed, so an edit to one set is not
		/// picked up by the other.
		/// </summary>
		public void seg_20_sector_16_sector_red()
		{
			Log.Info("Sending event seg_20_sector_16 sector_red");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_16.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
		}

		/// <summary>
		/// Same marshal switch as sector 17: true logs and uses Marshal, false sends directly
		/// without logging.
		/// </summary>
		public void seg_20_sector_16_sector_red_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event seg_20_sector_16 sector_red");
				// The lambda reads _seg_20_sector_16 when it runs, so a node assigned after this
				// call but before the marshaller runs the lambda is the one that receives
				// sector_red.
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_16.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
			}
			else
			{
				this._seg_20_sector_16.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
			}
		}
		
		public void seg_20_sector_16_sector_yellow()
		{
			Log.Info("Sending event seg_20_sector_16 sector_yellow");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_16.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
		}

		public void seg_20_sector_16_sector_yellow_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event seg_20_sector_16 sector_yellow");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_16.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
			}
			else
			{
				this._seg_20_sector_16.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
			}
		}
		
		public void seg_20_sector_16_sector_white()
		{
			Log.Info("Sending event seg_20_sector_16 sector_white");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_16.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
		}

		public void seg_20_sector_16_sector_white_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event seg_20_sector_16 sector_white");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_16.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
			}
			else
			{
				this._seg_20_sector_16.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
			}
		}
		
		/// <summary>
		/// sector_black for the sector 16 node, logged and then passed to MarshalAsync.
		/// </summary>
		public void seg_20_sector_16_sector_black()
		{
			Log.Info("Sending event seg_20_sector_16 sector_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_16.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
		}

		public void seg_20_sector_16_sector_black_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event seg_20_sector_16 sector_black");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_16.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
			}
			else
			{
				this._seg_20_sector_16.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
			}
		}
		
		/// <summary>
		/// The sector 16 value events follow the same interleaved order as those of sector 17.
		/// </summary>
		public void seg_20_sector_16_valueAdd_black()
		{
			Log.Info("Sending event seg_20_sector_16 valueAdd_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_16.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
		}

		public void seg_20_sector_16_valueAdd_black_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event seg_20_sector_16 valueAdd_black");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_16.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
			}
			else
			{
				this._seg_20_sector_16.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
			}
		}
		
		public void seg_20_sector_16_value_white()
		{
			Log.Info("Sending event seg_20_sector_16 value_white");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_16.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
		}

		public void seg_20_sector_16_value_white_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event seg_20_sector_16 value_white");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_16.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
			}
			else
			{
				this._seg_20_sector_16.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
			}
		}
		
		public void seg_20_sector_16_valueAdd_yellow()
		{
			Log.Info("Sending event seg_20_sector_16 valueAdd_yellow");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_16.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
		}

		public void seg_20_sector_16_valueAdd_yellow_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event seg_20_sector_16 valueAdd_yellow");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_16.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
			}
			else
			{
				this._seg_20_sector_16.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
			}
		}
		
		/// <summary>
		/// value_yellow for sector 16. It is a separate string from valueAdd_yellow.
		/// </summary>
		public void seg_20_sector_16_value_yellow()
		{
			Log.Info("Sending event seg_20_sector_16 value_yellow");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_16.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
		}

		public void seg_20_sector_16_value_yellow_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event seg_20_sector_16 value_yellow");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_16.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
			}
			else
			{
				this._seg_20_sector_16.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
			}
		}
		
		public void seg_20_sector_16_valueAdd_red()
		{
			Log.Info("Sending event seg_20_sector_16 valueAdd_red");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_16.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
		}

		public void seg_20_sector_16_valueAdd_red_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event seg_20_sector_16 valueAdd_red");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_16.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
			}
			else
			{
				this._seg_20_sector_16.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
			}
		}
		
		/// <summary>
		/// value_red for sector 16, asynchronous route.
		/// </summary>
		public void seg_20_sector_16_value_red()
		{
			Log.Info("Sending event seg_20_sector_16 value_red");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_16.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
		}

		public void seg_20_sector_16_value_red_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event seg_20_sector_16 value_red");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_16.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
			}
			else
			{
				this._seg_20_sector_16.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
			}
		}
		
		public void seg_20_sector_16_valueAdd_white()
		{
			Log.Info("Sending event seg_20_sector_16 valueAdd_white");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_16.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
		}

		public void seg_20_sector_16_valueAdd_white_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event seg_20_sector_16 valueAdd_white");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_16.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
			}
			else
			{
				this._seg_20_sector_16.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
			}
		}
		
		/// <summary>
		/// value_black is the last value event for the sector 16 node.
		/// </summary>
		public void seg_20_sector_16_value_black()
		{
			Log.Info("Sending event seg_20_sector_16 value_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_16.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
		}

		public void seg_20_sector_16_value_black_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event seg_20_sector_16 value_black");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_16.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
			}
			else
			{
				this._seg_20_sector_16.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
			}
		}
		
		/// <summary>
		/// The controller node belonging to sector 16 receives the same two sectroController_
		/// events as the sector 17 controller.
		/// </summary>
		public void seg_20_sector_16sectroController_sectroController_increase_prize()
		{
			Log.Info("Sending event seg_20_sector_16sectroController sectroController_increase_prize");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_16sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
		}

		/// <summary>
		/// With false, the event is sent directly to _seg_20_sector_16sectroController on the
		/// calling thread, and no log line is written.
		/// </summary>
		public void seg_20_sector_16sectroController_sectroController_increase_prize_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event seg_20_sector_16sectroController sectroController_increase_prize");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_16sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
			}
			else
			{
				this._seg_20_sector_16sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
			}
		}
		
		/// <summary>
		/// sectroController_default for the sector 16 controller.
		/// </summary>
		public void seg_20_sector_16sectroController_sectroController_default()
		{
			Log.Info("Sending event seg_20_sector_16sectroController sectroController_default");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_16sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
		}

		public void seg_20_sector_16sectroController_sectroController_default_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event seg_20_sector_16sectroController sectroController_default");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_16sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
			}
			else
			{
				this._seg_20_sector_16sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
			}
		}
		
		/// <summary>
		/// Targets _seg_16_sector_15, the only node here under seg_16. It takes the same sector_
		/// and value events as the seg_20 sectors, through the same plain and _Sync routes.
		/// </summary>
		public void seg_16_sector_15_sector_red()
		{
			Log.Info("Sending event seg_16_sector_15 sector_red");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_15.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
		}

		/// <summary>
		/// Synchronous sector_red for sector 15. false skips Log.Info and the marshaller.
		/// </summary>
		public void seg_16_sector_15_sector_red_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event seg_16_sector_15 sector_red");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_15.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
			}
			else
			{
				this._seg_16_sector_15.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
			}
		}
		
		/// <summary>
		/// sector_yellow for sector 15, logged and then handed to MarshalAsync with Game.
		/// </summary>
		public void seg_16_sector_15_sector_yellow()
		{
			Log.Info("Sending event seg_16_sector_15 sector_yellow");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_15.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
		}

		public void seg_16_sector_15_sector_yellow_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event seg_16_sector_15 sector_yellow");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_15.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
			}
			else
			{
				this._seg_16_sector_15.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
			}
		}
		
		public void seg_16_sector_15_sector_white()
		{
			Log.Info("Sending event seg_16_sector_15 sector_white");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_15.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
		}

		public void seg_16_sector_15_sector_white_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event seg_16_sector_15 sector_white");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_15.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
			}
			else
			{
				this._seg_16_sector_15.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
			}
		}
		
		/// <summary>
		/// sector_black for sector 15.
		/// </summary>
		public void seg_16_sector_15_sector_black()
		{
			Log.Info("Sending event seg_16_sector_15 sector_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_15.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
		}

		public void seg_16_sector_15_sector_black_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event seg_16_sector_15 sector_black");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_15.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
			}
			else
			{
				this._seg_16_sector_15.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
			}
		}
		
		/// <summary>
		/// valueAdd_black for sector 15 has no marshal flag here. It always logs and goes through
		/// MarshalAsync.
		/// </summary>
		public void seg_16_sector_15_valueAdd_black()
		{
			Log.Info("Sending event seg_16_sector_15 valueAdd_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_15.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
		}
	}
}
