/*
 * Gives the wheel view one method per string event for its sector nodes and their sectroController
 * nodes, so callers change a node's state with a method call instead of building events
 * themselves. Each event is a new ParamEvent<String> carrying the event name, sent to the
 * StateMachine of a single node field such as _seg_8_sector_2. Most events come in pairs. The
 * plain method logs and passes the send to ContextMarshaller.MarshalAsync with Game. The _Sync
 * method uses ContextMarshaller.Marshal, or, when marshal is false, calls SendEvent directly
 * without logging. Nothing is stored here: the only shared data are the node fields and Game,
 * which the lambdas read when they run.
 */
using System;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using MetroLog;


namespace Solrivex.FeaturePlugins.WheelOfWinsHRR.BaseViews
{	
	public partial class WheelOfWinsViewBase : Node
	{
		/// <summary>
		/// The _Sync form of an event has two paths chosen by marshal. With the default of true it
		/// logs and goes through ContextMarshaller.Marshal. With false it sends on the calling
		/// thread. So seg_20_sector_3_valueAdd_white_Sync() and
		/// seg_20_sector_3_valueAdd_white_Sync(true) behave the same.
		/// </summary>
		public void seg_20_sector_3_valueAdd_white_Sync(bool marshal = true)
		{
			// Only this flag decides whether ContextMarshaller is involved. The event name and the
			// target node are the same on both paths, so the state machine receives the same event
			// either way.
			if (marshal)
			{
				// The log line is written on the caller's thread before the lambda is handed over.
				// It records that the send was requested, whatever ContextMarshaller later does
				// with the lambda. The text is a fixed literal, so renaming the event means
				// editing it here as well as in the ParamEvent.
				Log.Info($"Sending event seg_20_sector_3 valueAdd_white");
				// The lambda captures this, not the node, so _seg_20_sector_3 is read when the
				// lambda runs. If the field were reassigned in between, the newer node would get
				// the event. If it is null, the NullReferenceException is raised inside the lambda
				// rather than at this call.
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_3.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_white")));
			}
			else
			{
				// This branch bypasses ContextMarshaller and writes no log line, so calls made
				// with marshal: false leave no trace in the log. SendEvent has returned before
				// this method returns. A null _seg_20_sector_3 throws straight to the caller.
				_seg_20_sector_3.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_white"));
			}
		}
		/// <summary>
		/// Fire-and-forget form: it has no parameter and returns void, so the caller cannot tell
		/// from here when or whether the event reached the state machine. It always logs, unlike
		/// the unmarshaled _Sync path.
		/// </summary>
		public void seg_20_sector_3_value_black()
		{
			Log.Info($"Sending event seg_20_sector_3 value_black");
			// The ParamEvent is built inside the lambda, so a fresh instance is created each time
			// the lambda runs, not when this method is called. No event object is shared between
			// sends.
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_3.StateMachine.SendEvent(new ParamEvent<String>("value_black")));
		}
		/// <summary>
		/// Same event and node as the method above. Only the ContextMarshaller call differs
		/// (Marshal instead of MarshalAsync), plus the option to skip marshaling altogether.
		/// </summary>
		public void seg_20_sector_3_value_black_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event seg_20_sector_3 value_black");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_3.StateMachine.SendEvent(new ParamEvent<String>("value_black")));
			}
			else
			{
				// Direct send of value_black to the seg_20_sector_3 node on the caller's thread,
				// with no log entry.
				_seg_20_sector_3.StateMachine.SendEvent(new ParamEvent<String>("value_black"));
			}
		}
		/// <summary>
		/// Prize events go to _seg_20_sector_3sectroController, a node separate from
		/// _seg_20_sector_3. The color and value events above and these two controller events
		/// therefore drive different state machines and never reach each other through these
		/// methods.
		/// </summary>
		public void seg_20_sector_3sectroController_sectroController_increase_prize()
		{
			Log.Info($"Sending event seg_20_sector_3sectroController sectroController_increase_prize");
			// The event name carries the sectroController_ prefix in full. The string passed to
			// ParamEvent is the only link to the state machine's event, so it must stay spelled
			// exactly as it is.
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_3sectroController.StateMachine.SendEvent(new ParamEvent<String>("sectroController_increase_prize")));
		}
		/// <summary>
		/// Marshaled or direct send of sectroController_increase_prize to the same controller node.
		/// The flag works the same way as in every other _Sync method here.
		/// </summary>
		public void seg_20_sector_3sectroController_sectroController_increase_prize_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event seg_20_sector_3sectroController sectroController_increase_prize");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_3sectroController.StateMachine.SendEvent(new ParamEvent<String>("sectroController_increase_prize")));
			}
			else
			{
				_seg_20_sector_3sectroController.StateMachine.SendEvent(new ParamEvent<String>("sectroController_increase_prize"));
			}
		}
		/// <summary>
		/// The second event on each sectroController node. Each controller node that gets a prize
		/// increase here also has a matching sectroController_default sender.
		/// </summary>
		public void seg_20_sector_3sectroController_sectroController_default()
		{
			Log.Info($"Sending event seg_20_sector_3sectroController sectroController_default");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_3sectroController.StateMachine.SendEvent(new ParamEvent<String>("sectroController_default")));
		}
		/// <summary>
		/// With marshal: false, for example, the controller's StateMachine.SendEvent receives a
		/// ParamEvent&lt;String&gt; holding "sectroController_default", and nothing is logged.
		/// </summary>
		public void seg_20_sector_3sectroController_sectroController_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event seg_20_sector_3sectroController sectroController_default");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_3sectroController.StateMachine.SendEvent(new ParamEvent<String>("sectroController_default")));
			}
			else
			{
				_seg_20_sector_3sectroController.StateMachine.SendEvent(new ParamEvent<String>("sectroController_default"));
			}
		}
		/// <summary>
		/// The seg_8_sector_2 node accepts twelve events here, each with a plain and a _Sync
		/// sender: value_, valueAdd_ and sector_ combined with red, yellow, white and black.
		/// seg_12_sector_2 below has the same twelve in a different order.
		/// </summary>
		public void seg_8_sector_2_valueAdd_black()
		{
			Log.Info($"Sending event seg_8_sector_2 valueAdd_black");
			// Same pattern as the seg_20 methods, but the lambda reads _seg_8_sector_2, so these
			// events reach only that node's state machine.
			ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_black")));
		}
		/// <summary>
		/// Worked case: seg_8_sector_2_valueAdd_black_Sync() logs "Sending event seg_8_sector_2
		/// valueAdd_black", then passes Marshal a lambda that sends "valueAdd_black". Passing false
		/// skips both the log and Marshal.
		/// </summary>
		public void seg_8_sector_2_valueAdd_black_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event seg_8_sector_2 valueAdd_black");
				ContextMarshaller.Marshal(Game, () => _seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_black")));
			}
			else
			{
				_seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_black"));
			}
		}
		/// <summary>
		/// The value_ and valueAdd_ events for a color are separate names. Calling one does not
		/// send the other; a caller that needs both must call both methods.
		/// </summary>
		public void seg_8_sector_2_value_white()
		{
			Log.Info($"Sending event seg_8_sector_2 value_white");
			ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<String>("value_white")));
		}
		public void seg_8_sector_2_value_white_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event seg_8_sector_2 value_white");
				ContextMarshaller.Marshal(Game, () => _seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<String>("value_white")));
			}
			else
			{
				// Direct path: the event reaches SendEvent on the current thread before this
				// method returns, with no log line.
				_seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<String>("value_white"));
			}
		}
		/// <summary>
		/// The yellow counterpart of valueAdd_black above. Only the event string and the log text
		/// differ.
		/// </summary>
		public void seg_8_sector_2_valueAdd_yellow()
		{
			Log.Info($"Sending event seg_8_sector_2 valueAdd_yellow");
			ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_yellow")));
		}
		public void seg_8_sector_2_valueAdd_yellow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event seg_8_sector_2 valueAdd_yellow");
				ContextMarshaller.Marshal(Game, () => _seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_yellow")));
			}
			else
			{
				_seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_yellow"));
			}
		}
		/// <summary>
		/// Sends value_yellow to seg_8_sector_2 through MarshalAsync.
		/// </summary>
		public void seg_8_sector_2_value_yellow()
		{
			Log.Info($"Sending event seg_8_sector_2 value_yellow");
			ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<String>("value_yellow")));
		}
		public void seg_8_sector_2_value_yellow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event seg_8_sector_2 value_yellow");
				ContextMarshaller.Marshal(Game, () => _seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<String>("value_yellow")));
			}
			else
			{
				_seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<String>("value_yellow"));
			}
		}
		/// <summary>
		/// The red events follow the same two-method layout. Any change to how events are
		/// dispatched has to be repeated in every pair, because each method builds its own call.
		/// </summary>
		public void seg_8_sector_2_valueAdd_red()
		{
			Log.Info($"Sending event seg_8_sector_2 valueAdd_red");
			ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_red")));
		}
		public void seg_8_sector_2_valueAdd_red_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event seg_8_sector_2 valueAdd_red");
				ContextMarshaller.Marshal(Game, () => _seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_red")));
			}
			else
			{
				_seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_red"));
			}
		}
		/// <summary>
		/// Sends value_red to seg_8_sector_2 through MarshalAsync and logs first.
		/// </summary>
		public void seg_8_sector_2_value_red()
		{
			Log.Info($"Sending event seg_8_sector_2 value_red");
			ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<String>("value_red")));
		}
		public void seg_8_sector_2_value_red_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event seg_8_sector_2 value_red");
				ContextMarshaller.Marshal(Game, () => _seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<String>("value_red")));
			}
			else
			{
				// With marshal: false nothing is logged and SendEvent runs on the calling thread.
				_seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<String>("value_red"));
			}
		}
		/// <summary>
		/// valueAdd_white for seg_8_sector_2. The seg_20_sector_3 _Sync method near the top sends
		/// the same name to a different node.
		/// </summary>
		public void seg_8_sector_2_valueAdd_white()
		{
			Log.Info($"Sending event seg_8_sector_2 valueAdd_white");
			ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_white")));
		}
		public void seg_8_sector_2_valueAdd_white_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event seg_8_sector_2 valueAdd_white");
				ContextMarshaller.Marshal(Game, () => _seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_white")));
			}
			else
			{
				_seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_white"));
			}
		}
		/// <summary>
		/// value_black for seg_8_sector_2. The same event name also exists on seg_20_sector_3 and
		/// seg_12_sector_2, so the method name is what selects the target node.
		/// </summary>
		public void seg_8_sector_2_value_black()
		{
			Log.Info($"Sending event seg_8_sector_2 value_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<String>("value_black")));
		}
		public void seg_8_sector_2_value_black_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event seg_8_sector_2 value_black");
				ContextMarshaller.Marshal(Game, () => _seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<String>("value_black")));
			}
			else
			{
				_seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<String>("value_black"));
			}
		}
		/// <summary>
		/// The sector_ events form a third family alongside value_ and valueAdd_, again one per
		/// color. They go to the same _seg_8_sector_2 state machine.
		/// </summary>
		public void seg_8_sector_2_sector_red()
		{
			Log.Info($"Sending event seg_8_sector_2 sector_red");
			ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<String>("sector_red")));
		}
		public void seg_8_sector_2_sector_red_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event seg_8_sector_2 sector_red");
				ContextMarshaller.Marshal(Game, () => _seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<String>("sector_red")));
			}
			else
			{
				_seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<String>("sector_red"));
			}
		}
		/// <summary>
		/// Sends sector_yellow through MarshalAsync. Like every plain sender here, it logs
		/// unconditionally.
		/// </summary>
		public void seg_8_sector_2_sector_yellow()
		{
			Log.Info($"Sending event seg_8_sector_2 sector_yellow");
			ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<String>("sector_yellow")));
		}
		public void seg_8_sector_2_sector_yellow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event seg_8_sector_2 sector_yellow");
				ContextMarshaller.Marshal(Game, () => _seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<String>("sector_yellow")));
			}
			else
			{
				_seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<String>("sector_yellow"));
			}
		}
		/// <summary>
		/// Sends sector_white through MarshalAsync.
		/// </summary>
		public void seg_8_sector_2_sector_white()
		{
			Log.Info($"Sending event seg_8_sector_2 sector_white");
			ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<String>("sector_white")));
		}
		public void seg_8_sector_2_sector_white_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event seg_8_sector_2 sector_white");
				ContextMarshaller.Marshal(Game, () => _seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<String>("sector_white")));
			}
			else
			{
				_seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<String>("sector_white"));
			}
		}
		/// <summary>
		/// Sends sector_black through MarshalAsync.
		/// </summary>
		public void seg_8_sector_2_sector_black()
		{
			Log.Info($"Sending event seg_8_sector_2 sector_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<String>("sector_black")));
		}
		/// <summary>
		/// The _Sync sender for sector_black. The default marshal of true takes the logged,
		/// Marshal-based path.
		/// </summary>
		public void seg_8_sector_2_sector_black_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event seg_8_sector_2 sector_black");
				ContextMarshaller.Marshal(Game, () => _seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<String>("sector_black")));
			}
			else
			{
				_seg_8_sector_2.StateMachine.SendEvent(new ParamEvent<String>("sector_black"));
			}
		}
		/// <summary>
		/// The prize event goes to _seg_8_sector_2sectroController, not to _seg_8_sector_2,
		/// matching the split used for seg_20_sector_3.
		/// </summary>
		public void seg_8_sector_2sectroController_sectroController_increase_prize()
		{
			Log.Info($"Sending event seg_8_sector_2sectroController sectroController_increase_prize");
			ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_2sectroController.StateMachine.SendEvent(new ParamEvent<String>("sectroController_increase_prize")));
		}
		public void seg_8_sector_2sectroController_sectroController_increase_prize_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event seg_8_sector_2sectroController sectroController_increase_prize");
				ContextMarshaller.Marshal(Game, () => _seg_8_sector_2sectroController.StateMachine.SendEvent(new ParamEvent<String>("sectroController_increase_prize")));
			}
			else
			{
				_seg_8_sector_2sectroController.StateMachine.SendEvent(new ParamEvent<String>("sectroController_increase_prize"));
			}
		}
		/// <summary>
		/// Sends the default event to the seg_8 controller node through MarshalAsync.
		/// </summary>
		public void seg_8_sector_2sectroController_sectroController_default()
		{
			Log.Info($"Sending event seg_8_sector_2sectroController sectroController_default");
			ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_2sectroController.StateMachine.SendEvent(new ParamEvent<String>("sectroController_default")));
		}
		public void seg_8_sector_2sectroController_sectroController_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event seg_8_sector_2sectroController sectroController_default");
				ContextMarshaller.Marshal(Game, () => _seg_8_sector_2sectroController.StateMachine.SendEvent(new ParamEvent<String>("sectroController_default")));
			}
			else
			{
				// Direct send of sectroController_default to the seg_8 controller, with no log
				// line.
				_seg_8_sector_2sectroController.StateMachine.SendEvent(new ParamEvent<String>("sectroController_default"));
			}
		}
		/// <summary>
		/// The seg_12_sector_2 block starts with the sector_ family, then value_ and valueAdd_. The
		/// order of methods has no effect, since each method is independent and keeps no state.
		/// </summary>
		public void seg_12_sector_2_sector_red()
		{
			Log.Info($"Sending event seg_12_sector_2 sector_red");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<String>("sector_red")));
		}
		public void seg_12_sector_2_sector_red_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event seg_12_sector_2 sector_red");
				// The marshaled path reads _seg_12_sector_2 when the lambda runs, so the node in
				// place at that moment receives sector_red.
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<String>("sector_red")));
			}
			else
			{
				_seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<String>("sector_red"));
			}
		}
		public void seg_12_sector_2_sector_yellow()
		{
			Log.Info($"Sending event seg_12_sector_2 sector_yellow");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<String>("sector_yellow")));
		}
		public void seg_12_sector_2_sector_yellow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event seg_12_sector_2 sector_yellow");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<String>("sector_yellow")));
			}
			else
			{
				// Direct send of sector_yellow on the caller's thread. An exception from SendEvent
				// or a null field reaches the caller here.
				_seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<String>("sector_yellow"));
			}
		}
		public void seg_12_sector_2_sector_white()
		{
			Log.Info($"Sending event seg_12_sector_2 sector_white");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<String>("sector_white")));
		}
		public void seg_12_sector_2_sector_white_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event seg_12_sector_2 sector_white");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<String>("sector_white")));
			}
			else
			{
				_seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<String>("sector_white"));
			}
		}
		/// <summary>
		/// Sends sector_black to seg_12_sector_2 through MarshalAsync.
		/// </summary>
		public void seg_12_sector_2_sector_black()
		{
			Log.Info($"Sending event seg_12_sector_2 sector_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<String>("sector_black")));
		}
		public void seg_12_sector_2_sector_black_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event seg_12_sector_2 sector_black");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<String>("sector_black")));
			}
			else
			{
				_seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<String>("sector_black"));
			}
		}
		/// <summary>
		/// valueAdd_black for seg_12_sector_2 is built and dispatched the same way as for
		/// seg_8_sector_2.
		/// </summary>
		public void seg_12_sector_2_valueAdd_black()
		{
			Log.Info($"Sending event seg_12_sector_2 valueAdd_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_black")));
		}
		public void seg_12_sector_2_valueAdd_black_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event seg_12_sector_2 valueAdd_black");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_black")));
			}
			else
			{
				_seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_black"));
			}
		}
		/// <summary>
		/// Sends value_white to seg_12_sector_2 through MarshalAsync.
		/// </summary>
		public void seg_12_sector_2_value_white()
		{
			Log.Info($"Sending event seg_12_sector_2 value_white");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<String>("value_white")));
		}
		public void seg_12_sector_2_value_white_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event seg_12_sector_2 value_white");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<String>("value_white")));
			}
			else
			{
				_seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<String>("value_white"));
			}
		}
		/// <summary>
		/// Sends valueAdd_yellow through MarshalAsync, logging first.
		/// </summary>
		public void seg_12_sector_2_valueAdd_yellow()
		{
			Log.Info($"Sending event seg_12_sector_2 valueAdd_yellow");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_yellow")));
		}
		public void seg_12_sector_2_valueAdd_yellow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event seg_12_sector_2 valueAdd_yellow");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_yellow")));
			}
			else
			{
				_seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_yellow"));
			}
		}
		/// <summary>
		/// Sends value_yellow through MarshalAsync.
		/// </summary>
		public void seg_12_sector_2_value_yellow()
		{
			Log.Info($"Sending event seg_12_sector_2 value_yellow");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<String>("value_yellow")));
		}
		public void seg_12_sector_2_value_yellow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event seg_12_sector_2 value_yellow");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<String>("value_yellow")));
			}
			else
			{
				_seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<String>("value_yellow"));
			}
		}
		/// <summary>
		/// Sends valueAdd_red through MarshalAsync.
		/// </summary>
		public void seg_12_sector_2_valueAdd_red()
		{
			Log.Info($"Sending event seg_12_sector_2 valueAdd_red");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_red")));
		}
		public void seg_12_sector_2_valueAdd_red_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event seg_12_sector_2 valueAdd_red");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_red")));
			}
			else
			{
				_seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_red"));
			}
		}
		/// <summary>
		/// Sends value_red through MarshalAsync.
		/// </summary>
		public void seg_12_sector_2_value_red()
		{
			Log.Info($"Sending event seg_12_sector_2 value_red");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<String>("value_red")));
		}
		public void seg_12_sector_2_value_red_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event seg_12_sector_2 value_red");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<String>("value_red")));
			}
			else
			{
				_seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<String>("value_red"));
			}
		}
		/// <summary>
		/// Sends valueAdd_white through MarshalAsync.
		/// </summary>
		public void seg_12_sector_2_valueAdd_white()
		{
			Log.Info($"Sending event seg_12_sector_2 valueAdd_white");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_white")));
		}
		public void seg_12_sector_2_valueAdd_white_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event seg_12_sector_2 valueAdd_white");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_white")));
			}
			else
			{
				_seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<String>("valueAdd_white"));
			}
		}
		/// <summary>
		/// Sends value_black through MarshalAsync.
		/// </summary>
		public void seg_12_sector_2_value_black()
		{
			Log.Info($"Sending event seg_12_sector_2 value_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<String>("value_black")));
		}
		/// <summary>
		/// With marshal: true the log line precedes Marshal. With false, value_black is sent
		/// directly and unlogged.
		/// </summary>
		public void seg_12_sector_2_value_black_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event seg_12_sector_2 value_black");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<String>("value_black")));
			}
			else
			{
				_seg_12_sector_2.StateMachine.SendEvent(new ParamEvent<String>("value_black"));
			}
		}
		/// <summary>
		/// The seg_12 prize event targets _seg_12_sector_2sectroController, keeping each sector's
		/// prize handling on its own controller node.
		/// </summary>
		public void seg_12_sector_2sectroController_sectroController_increase_prize()
		{
			Log.Info($"Sending event seg_12_sector_2sectroController sectroController_increase_prize");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_2sectroController.StateMachine.SendEvent(new ParamEvent<String>("sectroController_increase_prize")));
		}
		public void seg_12_sector_2sectroController_sectroController_increase_prize_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event seg_12_sector_2sectroController sectroController_increase_prize");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_2sectroController.StateMachine.SendEvent(new ParamEvent<String>("sectroController_increase_prize")));
			}
			else
			{
				_seg_12_sector_2sectroController.StateMachine.SendEvent(new ParamEvent<String>("sectroController_increase_prize"));
			}
		}
		/// <summary>
		/// Sends sectroController_default to the seg_12 controller through MarshalAsync.
		/// </summary>
		public void seg_12_sector_2sectroController_sectroController_default()
		{
			Log.Info($"Sending event seg_12_sector_2sectroController sectroController_default");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_2sectroController.StateMachine.SendEvent(new ParamEvent<String>("sectroController_default")));
		}
		public void seg_12_sector_2sectroController_sectroController_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event seg_12_sector_2sectroController sectroController_default");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_2sectroController.StateMachine.SendEvent(new ParamEvent<String>("sectroController_default")));
			}
			else
			{
				// Direct, unlogged send of sectroController_default to the seg_12 controller.
				_seg_12_sector_2sectroController.StateMachine.SendEvent(new ParamEvent<String>("sectroController_default"));
			}
		}
		/// <summary>
		/// Sends sector_red to _seg_16_sector_2, a node separate from every node above. The log
		/// line names seg_16_sector_2 so it can be told apart from the seg_8 and seg_12 sector_red
		/// sends.
		/// </summary>
		public void seg_16_sector_2_sector_red()
		{
			Log.Info($"Sending event seg_16_sector_2 sector_red");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_2.StateMachine.SendEvent(new ParamEvent<String>("sector_red")));
		}
	}
}
