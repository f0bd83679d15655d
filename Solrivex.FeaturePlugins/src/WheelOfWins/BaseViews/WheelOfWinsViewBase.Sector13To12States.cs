/*
 * Forwards named string events to the state machines of several child nodes of the wheel view,
 * with one public method for each node and event pair. Each pair comes in two shapes. The plain
 * method writes a log line and hands the send to Pulse.ContextMarshaller.MarshalAsync with the
 * Game object. The _Sync method uses its marshal flag to choose between ContextMarshaller.Marshal
 * with a log line, or a direct, unlogged SendEvent on the caller's own thread. In every method the
 * event is a new ParamEvent<string> whose payload is the literal event name, and the same literal
 * is repeated in the log text; the methods share no state beyond the node fields they read.
 */
using Pulse;

using Pulse.Scene;
using Pulse.Events;

using Pulse.Audio;
using System.Resources;

namespace Solrivex.FeaturePlugins.WheelOfWins.BaseViews
{
	// ViewBase
	public partial class WheelOfWinsViewBase : Node
	{
		/// <summary>
		/// Sends sectroController_increase_prize to _seg_16_sector_13sectroController. With the
		/// default marshal = true, the send is logged and then routed through
		/// ContextMarshaller.Marshal with Game. Passing false runs SendEvent inline on the caller's
		/// thread, skipping both the marshaller and the log line.
		/// </summary>
		public void seg_16_sector_13sectroController_sectroController_increase_prize_Sync(bool marshal = true)
		{
			// The flag only selects the route. The event name and the target node are the same in
			// both branches, so changing the default changes threading and logging but not which
			// transition is requested.
			if(marshal)
			{
			// The log is written before marshalling, so the entry exists even if the marshalled
			// send then throws. The log string is kept in step with the event literal by hand, and
			// the two must be edited together.
			Log.Info("Sending event seg_16_sector_13sectroController sectroController_increase_prize", null);
			// The lambda reads the _seg_16_sector_13sectroController field when it runs, not when
			// it is created, so the node that receives the event is whichever one the field holds
			// at that moment. The ParamEvent is likewise built only at execution time.
			Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_13sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
			}
			else
			{
			// This is the direct path, with no marshaller and no log. Any exception from SendEvent
			// propagates straight to whoever called this method.
			_seg_16_sector_13sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
			}
		}
		/// <summary>
		/// Plain counterpart for sectroController_default. It always logs and always goes through
		/// MarshalAsync, with no flag to bypass the marshaller.
		/// </summary>
		public void seg_16_sector_13sectroController_sectroController_default()
		{
			Log.Info("Sending event seg_16_sector_13sectroController sectroController_default", null);
			// The method returns void and discards whatever MarshalAsync yields, so a caller has
			// nothing to wait on or inspect to learn when the event reaches the state machine.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_13sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
		}
		/// <summary>
		/// Follows the same dispatch rules as the increase_prize _Sync method, but for
		/// sectroController_default. Example:
		/// seg_16_sector_13sectroController_sectroController_default_Sync(false) writes no log and
		/// calls SendEvent with ParamEvent&lt;string&gt;("sectroController_default") directly on
		/// _seg_16_sector_13sectroController.
		/// </summary>
		public void seg_16_sector_13sectroController_sectroController_default_Sync(bool marshal = true)
		{
			if(marshal)
			{
			Log.Info("Sending event seg_16_sector_13sectroController sectroController_default", null);
			Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_13sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
			}
			else
			{
			// Inline send with no logging. Callers who pass false leave no trace of this event in
			// the log from this class.
			_seg_16_sector_13sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
			}
		}
		/// <summary>
		/// This is the first of the senders for _seg_20_sector_13. That node receives three
		/// families of colour events here: sector_*, valueAdd_* and value_*, each for red, yellow,
		/// white and black. That makes twelve names, and each one has both a plain and a _Sync
		/// method.
		/// </summary>
		public void seg_20_sector_13_sector_red()
		{
			Log.Info("Sending event seg_20_sector_13 sector_red", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
		}
		/// <summary>
		/// The _Sync variants differ from the plain ones in only two ways: they use Marshal rather
		/// than MarshalAsync, and they allow the inline path. Example:
		/// seg_20_sector_13_sector_red_Sync() logs and marshals "sector_red", while
		/// seg_20_sector_13_sector_red_Sync(false) sends it unlogged.
		/// </summary>
		public void seg_20_sector_13_sector_red_Sync(bool marshal = true)
		{
			if(marshal)
			{
			Log.Info("Sending event seg_20_sector_13 sector_red", null);
			Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
			}
			else
			{
			// Direct call. Whatever state the node's state machine is in, the event is handed over
			// as is, because this class checks nothing first.
			_seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
			}
		}
		/// <summary>
		/// Plain sender for sector_yellow on _seg_20_sector_13, with a log entry followed by
		/// MarshalAsync.
		/// </summary>
		public void seg_20_sector_13_sector_yellow()
		{
			Log.Info("Sending event seg_20_sector_13 sector_yellow", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
		}
		/// <summary>
		/// The _Sync form of sector_yellow. The marshalled branch logs, and the inline branch does
		/// not.
		/// </summary>
		public void seg_20_sector_13_sector_yellow_Sync(bool marshal = true)
		{
			if(marshal)
			{
			Log.Info("Sending event seg_20_sector_13 sector_yellow", null);
			Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
			}
			else
			{
			_seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
			}
		}
		/// <summary>
		/// Plain sender for sector_white on _seg_20_sector_13.
		/// </summary>
		public void seg_20_sector_13_sector_white()
		{
			Log.Info("Sending event seg_20_sector_13 sector_white", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
		}
		public void seg_20_sector_13_sector_white_Sync(bool marshal = true)
		{
			if(marshal)
			{
			Log.Info("Sending event seg_20_sector_13 sector_white", null);
			Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
			}
			else
			{
			_seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
			}
		}
		/// <summary>
		/// Plain sender for sector_black on _seg_20_sector_13. It is the last of the four sector_*
		/// colour events for this node.
		/// </summary>
		public void seg_20_sector_13_sector_black()
		{
			Log.Info("Sending event seg_20_sector_13 sector_black", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
		}
		public void seg_20_sector_13_sector_black_Sync(bool marshal = true)
		{
			if(marshal)
			{
			Log.Info("Sending event seg_20_sector_13 sector_black", null);
			Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
			}
			else
			{
			_seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
			}
		}
		/// <summary>
		/// The valueAdd_* and value_* names are separate events sent to the same state machine as
		/// the sector_* ones. This class does not track or check state, so these events arrive in
		/// whatever order callers invoke the methods.
		/// </summary>
		public void seg_20_sector_13_valueAdd_black()
		{
			Log.Info("Sending event seg_20_sector_13 valueAdd_black", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
		}
		/// <summary>
		/// The _Sync form of valueAdd_black. With marshal = false, SendEvent runs immediately in
		/// the caller's context, before this method returns.
		/// </summary>
		public void seg_20_sector_13_valueAdd_black_Sync(bool marshal = true)
		{
			if(marshal)
			{
			Log.Info("Sending event seg_20_sector_13 valueAdd_black", null);
			Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
			}
			else
			{
			_seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
			}
		}
		/// <summary>
		/// The literal here is value_white, not valueAdd_white. The two families interleave in this
		/// file, so when adding or renaming one, the method suffix, the log text and the event
		/// string must all match.
		/// </summary>
		public void seg_20_sector_13_value_white()
		{
			Log.Info("Sending event seg_20_sector_13 value_white", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
		}
		public void seg_20_sector_13_value_white_Sync(bool marshal = true)
		{
			if(marshal)
			{
			Log.Info("Sending event seg_20_sector_13 value_white", null);
			Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
			}
			else
			{
			_seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
			}
		}
		/// <summary>
		/// Plain sender for valueAdd_yellow on _seg_20_sector_13.
		/// </summary>
		public void seg_20_sector_13_valueAdd_yellow()
		{
			Log.Info("Sending event seg_20_sector_13 valueAdd_yellow", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
		}
		public void seg_20_sector_13_valueAdd_yellow_Sync(bool marshal = true)
		{
			if(marshal)
			{
			Log.Info("Sending event seg_20_sector_13 valueAdd_yellow", null);
			Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
			}
			else
			{
			_seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
			}
		}
		/// <summary>
		/// Plain sender for value_yellow. It is distinct from valueAdd_yellow just above, even
		/// though both target the same node.
		/// </summary>
		public void seg_20_sector_13_value_yellow()
		{
			Log.Info("Sending event seg_20_sector_13 value_yellow", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
		}
		public void seg_20_sector_13_value_yellow_Sync(bool marshal = true)
		{
			if(marshal)
			{
			Log.Info("Sending event seg_20_sector_13 value_yellow", null);
			Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
			}
			else
			{
			_seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
			}
		}
		/// <summary>
		/// Plain sender for valueAdd_red on _seg_20_sector_13.
		/// </summary>
		public void seg_20_sector_13_valueAdd_red()
		{
			Log.Info("Sending event seg_20_sector_13 valueAdd_red", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
		}
		public void seg_20_sector_13_valueAdd_red_Sync(bool marshal = true)
		{
			if(marshal)
			{
			Log.Info("Sending event seg_20_sector_13 valueAdd_red", null);
			Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
			}
			else
			{
			_seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
			}
		}
		/// <summary>
		/// Plain sender for value_red on _seg_20_sector_13.
		/// </summary>
		public void seg_20_sector_13_value_red()
		{
			Log.Info("Sending event seg_20_sector_13 value_red", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
		}
		public void seg_20_sector_13_value_red_Sync(bool marshal = true)
		{
			if(marshal)
			{
			Log.Info("Sending event seg_20_sector_13 value_red", null);
			Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
			}
			else
			{
			_seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
			}
		}
		/// <summary>
		/// Plain sender for valueAdd_white. Its value_white sibling appears earlier in this group,
		/// not next to it.
		/// </summary>
		public void seg_20_sector_13_valueAdd_white()
		{
			Log.Info("Sending event seg_20_sector_13 valueAdd_white", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
		}
		public void seg_20_sector_13_valueAdd_white_Sync(bool marshal = true)
		{
			if(marshal)
			{
			Log.Info("Sending event seg_20_sector_13 valueAdd_white", null);
			Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
			}
			else
			{
			_seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
			}
		}
		/// <summary>
		/// Plain sender for value_black. It completes the twelve colour events for
		/// _seg_20_sector_13.
		/// </summary>
		public void seg_20_sector_13_value_black()
		{
			Log.Info("Sending event seg_20_sector_13 value_black", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
		}
		public void seg_20_sector_13_value_black_Sync(bool marshal = true)
		{
			if(marshal)
			{
			Log.Info("Sending event seg_20_sector_13 value_black", null);
			Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
			}
			else
			{
			_seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
			}
		}
		/// <summary>
		/// The controller senders for seg_20_sector_13 mirror those for seg_16_sector_13. They send
		/// the same two event names, sectroController_increase_prize and sectroController_default,
		/// but to _seg_20_sector_13sectroController.
		/// </summary>
		public void seg_20_sector_13sectroController_sectroController_increase_prize()
		{
			Log.Info("Sending event seg_20_sector_13sectroController sectroController_increase_prize", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_13sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
		}
		/// <summary>
		/// Example: seg_20_sector_13sectroController_sectroController_increase_prize_Sync() logs
		/// the event, then passes the send to Marshal. The same call with false skips both and
		/// calls SendEvent at once.
		/// </summary>
		public void seg_20_sector_13sectroController_sectroController_increase_prize_Sync(bool marshal = true)
		{
			if(marshal)
			{
			Log.Info("Sending event seg_20_sector_13sectroController sectroController_increase_prize", null);
			Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_13sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
			}
			else
			{
			_seg_20_sector_13sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
			}
		}
		/// <summary>
		/// Plain sender for sectroController_default on _seg_20_sector_13sectroController.
		/// </summary>
		public void seg_20_sector_13sectroController_sectroController_default()
		{
			Log.Info("Sending event seg_20_sector_13sectroController sectroController_default", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_13sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
		}
		public void seg_20_sector_13sectroController_sectroController_default_Sync(bool marshal = true)
		{
			if(marshal)
			{
			Log.Info("Sending event seg_20_sector_13sectroController sectroController_default", null);
			Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_13sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
			}
			else
			{
			_seg_20_sector_13sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
			}
		}
		/// <summary>
		/// The sector_12 block repeats the sector_13 pattern for _seg_16_sector_12, using the same
		/// twelve colour event names. Only the field and the log prefix change.
		/// </summary>
		public void seg_16_sector_12_sector_red()
		{
			Log.Info("Sending event seg_16_sector_12 sector_red", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
		}
		/// <summary>
		/// The _Sync form of sector_red for _seg_16_sector_12. The route is chosen by the marshal
		/// flag exactly as for the sector_13 nodes.
		/// </summary>
		public void seg_16_sector_12_sector_red_Sync(bool marshal = true)
		{
			if(marshal)
			{
			Log.Info("Sending event seg_16_sector_12 sector_red", null);
			Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
			}
			else
			{
			_seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
			}
		}
		public void seg_16_sector_12_sector_yellow()
		{
			Log.Info("Sending event seg_16_sector_12 sector_yellow", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
		}
		public void seg_16_sector_12_sector_yellow_Sync(bool marshal = true)
		{
			if(marshal)
			{
			Log.Info("Sending event seg_16_sector_12 sector_yellow", null);
			Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
			}
			else
			{
			_seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
			}
		}
		public void seg_16_sector_12_sector_white()
		{
			Log.Info("Sending event seg_16_sector_12 sector_white", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
		}
		public void seg_16_sector_12_sector_white_Sync(bool marshal = true)
		{
			if(marshal)
			{
			Log.Info("Sending event seg_16_sector_12 sector_white", null);
			Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
			}
			else
			{
			_seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
			}
		}
		public void seg_16_sector_12_sector_black()
		{
			Log.Info("Sending event seg_16_sector_12 sector_black", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
		}
		public void seg_16_sector_12_sector_black_Sync(bool marshal = true)
		{
			if(marshal)
			{
			Log.Info("Sending event seg_16_sector_12 sector_black", null);
			Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
			}
			else
			{
			_seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
			}
		}
		/// <summary>
		/// Plain sender for valueAdd_black on _seg_16_sector_12.
		/// </summary>
		public void seg_16_sector_12_valueAdd_black()
		{
			Log.Info("Sending event seg_16_sector_12 valueAdd_black", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
		}
		public void seg_16_sector_12_valueAdd_black_Sync(bool marshal = true)
		{
			if(marshal)
			{
			Log.Info("Sending event seg_16_sector_12 valueAdd_black", null);
			Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
			}
			else
			{
			_seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
			}
		}
		/// <summary>
		/// Plain sender for value_white on _seg_16_sector_12. Note the interleaving of value_* and
		/// valueAdd_* names, which matches the sector_13 block.
		/// </summary>
		public void seg_16_sector_12_value_white()
		{
			Log.Info("Sending event seg_16_sector_12 value_white", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
		}
		public void seg_16_sector_12_value_white_Sync(bool marshal = true)
		{
			if(marshal)
			{
			Log.Info("Sending event seg_16_sector_12 value_white", null);
			Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
			}
			else
			{
			_seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
			}
		}
		public void seg_16_sector_12_valueAdd_yellow()
		{
			Log.Info("Sending event seg_16_sector_12 valueAdd_yellow", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
		}
		public void seg_16_sector_12_valueAdd_yellow_Sync(bool marshal = true)
		{
			if(marshal)
			{
			Log.Info("Sending event seg_16_sector_12 valueAdd_yellow", null);
			Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
			}
			else
			{
			_seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
			}
		}
		public void seg_16_sector_12_value_yellow()
		{
			Log.Info("Sending event seg_16_sector_12 value_yellow", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
		}
		public void seg_16_sector_12_value_yellow_Sync(bool marshal = true)
		{
			if(marshal)
			{
			Log.Info("Sending event seg_16_sector_12 value_yellow", null);
			Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
			}
			else
			{
			_seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
			}
		}
		public void seg_16_sector_12_valueAdd_red()
		{
			Log.Info("Sending event seg_16_sector_12 valueAdd_red", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
		}
		public void seg_16_sector_12_valueAdd_red_Sync(bool marshal = true)
		{
			if(marshal)
			{
			Log.Info("Sending event seg_16_sector_12 valueAdd_red", null);
			Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
			}
			else
			{
			_seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
			}
		}
		/// <summary>
		/// Plain sender for value_red on _seg_16_sector_12.
		/// </summary>
		public void seg_16_sector_12_value_red()
		{
			Log.Info("Sending event seg_16_sector_12 value_red", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
		}
		public void seg_16_sector_12_value_red_Sync(bool marshal = true)
		{
			if(marshal)
			{
			Log.Info("Sending event seg_16_sector_12 value_red", null);
			Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
			}
			else
			{
			_seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
			}
		}
		public void seg_16_sector_12_valueAdd_white()
		{
			Log.Info("Sending event seg_16_sector_12 valueAdd_white", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
		}
		public void seg_16_sector_12_valueAdd_white_Sync(bool marshal = true)
		{
			if(marshal)
			{
			Log.Info("Sending event seg_16_sector_12 valueAdd_white", null);
			Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
			}
			else
			{
			_seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
			}
		}
		/// <summary>
		/// Plain sender for value_black. It is the last colour event for _seg_16_sector_12.
		/// </summary>
		public void seg_16_sector_12_value_black()
		{
			Log.Info("Sending event seg_16_sector_12 value_black", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
		}
		public void seg_16_sector_12_value_black_Sync(bool marshal = true)
		{
			if(marshal)
			{
			Log.Info("Sending event seg_16_sector_12 value_black", null);
			Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
			}
			else
			{
			_seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
			}
		}
		/// <summary>
		/// Controller senders for _seg_16_sector_12sectroController, with the same two event names
		/// as the other controller nodes.
		/// </summary>
		public void seg_16_sector_12sectroController_sectroController_increase_prize()
		{
			Log.Info("Sending event seg_16_sector_12sectroController sectroController_increase_prize", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_12sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
		}
		/// <summary>
		/// With marshal = false this sends increase_prize inline and unlogged; otherwise it is
		/// logged and passed to Marshal.
		/// </summary>
		public void seg_16_sector_12sectroController_sectroController_increase_prize_Sync(bool marshal = true)
		{
			if(marshal)
			{
			Log.Info("Sending event seg_16_sector_12sectroController sectroController_increase_prize", null);
			Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_12sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
			}
			else
			{
			_seg_16_sector_12sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
			}
		}
		public void seg_16_sector_12sectroController_sectroController_default()
		{
			Log.Info("Sending event seg_16_sector_12sectroController sectroController_default", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_12sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
		}
		/// <summary>
		/// The _Sync form of sectroController_default for the seg_16_sector_12 controller node.
		/// </summary>
		public void seg_16_sector_12sectroController_sectroController_default_Sync(bool marshal = true)
		{
			if(marshal)
			{
			Log.Info("Sending event seg_16_sector_12sectroController sectroController_default", null);
			Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_12sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
			}
			else
			{
			_seg_16_sector_12sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
			}
		}
		/// <summary>
		/// The senders for _seg_20_sector_12 begin here. Its sector_red, sector_yellow and
		/// sector_white events follow the same split between plain and _Sync methods.
		/// </summary>
		public void seg_20_sector_12_sector_red()
		{
			Log.Info("Sending event seg_20_sector_12 sector_red", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
		}
		public void seg_20_sector_12_sector_red_Sync(bool marshal = true)
		{
			if(marshal)
			{
			Log.Info("Sending event seg_20_sector_12 sector_red", null);
			Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
			}
			else
			{
			_seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
			}
		}
		/// <summary>
		/// Plain sender for sector_yellow on _seg_20_sector_12.
		/// </summary>
		public void seg_20_sector_12_sector_yellow()
		{
			Log.Info("Sending event seg_20_sector_12 sector_yellow", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
		}
		public void seg_20_sector_12_sector_yellow_Sync(bool marshal = true)
		{
			if(marshal)
			{
			Log.Info("Sending event seg_20_sector_12 sector_yellow", null);
			Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
			}
			else
			{
			_seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
			}
		}
		/// <summary>
		/// Plain sender for sector_white on _seg_20_sector_12. Like every plain method in this
		/// file, it logs, then hands the send to MarshalAsync with Game, and offers no inline
		/// route.
		/// </summary>
		public void seg_20_sector_12_sector_white()
		{
			Log.Info("Sending event seg_20_sector_12 sector_white", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
		}
	}
}
