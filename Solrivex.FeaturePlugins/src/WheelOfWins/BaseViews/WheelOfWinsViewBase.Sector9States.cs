/*
 * Forwards fixed, named string events to the state machines of objects held in WheelOfWinsViewBase
 * fields. The segment targets are _seg_12_sector_9, _seg_16_sector_9 and _seg_20_sector_9, and for
 * segments 12 and 16 there is also a matching _sectroController object. Every method wraps one
 * literal event name in a new ParamEvent<string> and calls SendEvent on the target's StateMachine.
 * Methods without a suffix log the send and pass it to ContextMarshaller.MarshalAsync with Game as
 * the context. The _Sync methods take a marshal flag: when true they log and go through
 * ContextMarshaller.Marshal, and when false they call SendEvent directly on the calling thread.
 * The methods keep no state of their own; the lambdas only read the target fields.
 */
namespace Solrivex.FeaturePlugins.WheelOfWins.BaseViews
{	
	using MetroLog;
	using Pulse;
	using Pulse.Scene;
	using Pulse.Events;

	public partial class WheelOfWinsViewBase : Node
	{
		#region Fragment Event Handlers
	
		/// <summary>
		/// Calling with no argument uses marshal = true. For example,
		/// seg_12_sector_9_sector_red_Sync() logs "Sending event seg_12_sector_9 sector_red" and
		/// hands the send to ContextMarshaller.Marshal. seg_12_sector_9_sector_red_Sync(false)
		/// sends the same event at once on the caller's thread.
		/// </summary>
		public void seg_12_sector_9_sector_red_Sync(bool marshal = true)
		{
			// The flag picks the route only. The event name and target are the same in both
			// branches, so the state machine receives an identical event either way.
			if (marshal)
			{
				// The log line is written before the send is handed over. If the marshalled send
				// later throws, the log still claims the event was sent.
				Log.Info("Sending event seg_12_sector_9 sector_red");
				// The lambda reads _seg_12_sector_9 when it runs, not when it is created. If the
				// field is reassigned before the marshalled delegate executes, the newer object
				// receives the event. If the field is null at that moment, the failure happens
				// inside the delegate.
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
			}
			else
			{
				// This branch has no Log.Info call, so events sent with marshal false leave no
				// trace in the log.
				_seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
			}
		}
	
		/// <summary>
		/// Returns void and discards whatever MarshalAsync returns. A caller therefore cannot await
		/// this method or learn from it whether or when the event reached the state machine.
		/// </summary>
		public void seg_12_sector_9_sector_yellow()
		{
			// The log format is "Sending event <target> <event>". The target is the field name
			// without its leading underscore, so a renamed field or event means editing the log
			// text as well as the literal passed to ParamEvent.
			Log.Info("Sending event seg_12_sector_9 sector_yellow");
			// The event name is a plain string literal that the compiler never checks against the
			// state machine's transitions. A misspelling only shows up at run time, in whatever
			// way SendEvent treats an unknown event.
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
		}
	
		/// <summary>
		/// Same shape as the red variant above. seg_12_sector_9_sector_yellow_Sync(true) logs and
		/// marshals "sector_yellow". The false path sends it immediately and logs nothing.
		/// </summary>
		public void seg_12_sector_9_sector_yellow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				// Logging happens only in the marshal branch, matching the other _Sync methods.
				Log.Info("Sending event seg_12_sector_9 sector_yellow");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
			}
			else
			{
				_seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
			}
		}
	
		/// <summary>
		/// Each call builds a fresh ParamEvent&lt;string&gt;, so no event object is shared between
		/// sends or between segments.
		/// </summary>
		public void seg_12_sector_9_sector_white()
		{
			Log.Info("Sending event seg_12_sector_9 sector_white");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
		}
	
		/// <summary>
		/// Passing marshal false is only meaningful if the caller is already where SendEvent may
		/// run. This method does not check that; it trusts the flag.
		/// </summary>
		public void seg_12_sector_9_sector_white_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_12_sector_9 sector_white");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
			}
			else
			{
				_seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
			}
		}
	
		/// <summary>
		/// Sends "sector_black" to the same object that receives the red, yellow and white sector
		/// events. Which state it ends in is decided by the state machine, not here.
		/// </summary>
		public void seg_12_sector_9_sector_black()
		{
			Log.Info("Sending event seg_12_sector_9 sector_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
		}
	
		/// <summary>
		/// Both branches post the same "sector_black" event. The branches differ in dispatch and
		/// logging only.
		/// </summary>
		public void seg_12_sector_9_sector_black_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_12_sector_9 sector_black");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
			}
			else
			{
				_seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
			}
		}
	
		/// <summary>
		/// "valueAdd_black" and "value_black" are separate event names sent to the same
		/// _seg_12_sector_9 state machine. Swapping one for the other changes which transition
		/// fires.
		/// </summary>
		public void seg_12_sector_9_valueAdd_black()
		{
			Log.Info("Sending event seg_12_sector_9 valueAdd_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
		}
	
		/// <summary>
		/// The default marshal = true routes through ContextMarshaller.Marshal, unlike
		/// seg_12_sector_9_valueAdd_black, which uses MarshalAsync.
		/// </summary>
		public void seg_12_sector_9_valueAdd_black_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_12_sector_9 valueAdd_black");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
			}
			else
			{
				_seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
			}
		}
	
		/// <summary>
		/// Pairs with seg_12_sector_9_valueAdd_white further down. The two methods differ only in
		/// the event literal.
		/// </summary>
		public void seg_12_sector_9_value_white()
		{
			Log.Info("Sending event seg_12_sector_9 value_white");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
		}
	
		/// <summary>
		/// Call with false only from code that already runs in the context Game represents for
		/// ContextMarshaller; otherwise keep the default.
		/// </summary>
		public void seg_12_sector_9_value_white_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_12_sector_9 value_white");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
			}
			else
			{
				_seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
			}
		}
	
		/// <summary>
		/// Same pattern as the other valueAdd_ senders, with the yellow literal.
		/// </summary>
		public void seg_12_sector_9_valueAdd_yellow()
		{
			Log.Info("Sending event seg_12_sector_9 valueAdd_yellow");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
		}
	
		public void seg_12_sector_9_valueAdd_yellow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_12_sector_9 valueAdd_yellow");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
			}
			else
			{
				_seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
			}
		}
	
		/// <summary>
		/// Sends "value_yellow" through MarshalAsync. The matching _Sync method below offers the
		/// synchronous routes.
		/// </summary>
		public void seg_12_sector_9_value_yellow()
		{
			Log.Info("Sending event seg_12_sector_9 value_yellow");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
		}
	
		public void seg_12_sector_9_value_yellow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_12_sector_9 value_yellow");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
			}
			else
			{
				_seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
			}
		}
	
		/// <summary>
		/// Uses the "valueAdd_red" literal, not "value_red". The two names differ only in the Add
		/// part, so a slip is easy and will not be caught at compile time.
		/// </summary>
		public void seg_12_sector_9_valueAdd_red()
		{
			Log.Info("Sending event seg_12_sector_9 valueAdd_red");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
		}
	
		public void seg_12_sector_9_valueAdd_red_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_12_sector_9 valueAdd_red");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
			}
			else
			{
				_seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
			}
		}
	
		/// <summary>
		/// The lambda captures this, so the view instance stays reachable until the marshalled
		/// delegate has run.
		/// </summary>
		public void seg_12_sector_9_value_red()
		{
			Log.Info("Sending event seg_12_sector_9 value_red");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
		}
	
		public void seg_12_sector_9_value_red_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_12_sector_9 value_red");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
			}
			else
			{
				_seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
			}
		}
	
		/// <summary>
		/// Same pattern with the white literal, against the same _seg_12_sector_9 target.
		/// </summary>
		public void seg_12_sector_9_valueAdd_white()
		{
			Log.Info("Sending event seg_12_sector_9 valueAdd_white");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
		}
	
		public void seg_12_sector_9_valueAdd_white_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_12_sector_9 valueAdd_white");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
			}
			else
			{
				_seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
			}
		}
	
		/// <summary>
		/// Last of the colour and value events for segment 12; the methods that follow target a
		/// different object.
		/// </summary>
		public void seg_12_sector_9_value_black()
		{
			Log.Info("Sending event seg_12_sector_9 value_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
		}
	
		public void seg_12_sector_9_value_black_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_12_sector_9 value_black");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
			}
			else
			{
				_seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
			}
		}
	
		/// <summary>
		/// Targets _seg_12_sector_9sectroController, a separate object from _seg_12_sector_9 with
		/// its own StateMachine. Its event names carry the sectroController_ prefix, spelled as it
		/// stands in both the field and the literals.
		/// </summary>
		public void seg_12_sector_9sectroController_sectroController_increase_prize()
		{
			Log.Info("Sending event seg_12_sector_9sectroController sectroController_increase_prize");
			// The log text joins the field name and the event with a space, giving
			// "seg_12_sector_9sectroController sectroController_increase_prize".
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_9sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
		}
	
		/// <summary>
		/// The marshal flag works as in the colour senders. False sends
		/// "sectroController_increase_prize" directly and skips the log.
		/// </summary>
		public void seg_12_sector_9sectroController_sectroController_increase_prize_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_12_sector_9sectroController sectroController_increase_prize");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_9sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
			}
			else
			{
				_seg_12_sector_9sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
			}
		}
	
		/// <summary>
		/// Sends "sectroController_default" to the same controller object. Whether this undoes a
		/// prior increase_prize depends on the state machine's transitions, not on this code.
		/// </summary>
		public void seg_12_sector_9sectroController_sectroController_default()
		{
			Log.Info("Sending event seg_12_sector_9sectroController sectroController_default");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_9sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
		}
	
		/// <summary>
		/// Both branches use the same literal. Only the dispatch route and the logging differ.
		/// </summary>
		public void seg_12_sector_9sectroController_sectroController_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_12_sector_9sectroController sectroController_default");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_9sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
			}
			else
			{
				_seg_12_sector_9sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
			}
		}
	
		/// <summary>
		/// Begins the segment 16 senders. They repeat the segment 12 event names against
		/// _seg_16_sector_9, so an event renamed in one segment's methods must be renamed in the
		/// others to stay aligned.
		/// </summary>
		public void seg_16_sector_9_sector_red()
		{
			Log.Info("Sending event seg_16_sector_9 sector_red");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
		}
	
		/// <summary>
		/// seg_16_sector_9_sector_red_Sync() logs and marshals. Passing false sends "sector_red" to
		/// _seg_16_sector_9 immediately, and segment 12's object is not touched.
		/// </summary>
		public void seg_16_sector_9_sector_red_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_16_sector_9 sector_red");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
			}
			else
			{
				_seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
			}
		}
	
		/// <summary>
		/// Only the field and the log text differ from the segment 12 counterpart.
		/// </summary>
		public void seg_16_sector_9_sector_yellow()
		{
			Log.Info("Sending event seg_16_sector_9 sector_yellow");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
		}
	
		public void seg_16_sector_9_sector_yellow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_16_sector_9 sector_yellow");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
			}
			else
			{
				_seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
			}
		}
	
		/// <summary>
		/// A fresh ParamEvent is created for each send, as in every method here.
		/// </summary>
		public void seg_16_sector_9_sector_white()
		{
			Log.Info("Sending event seg_16_sector_9 sector_white");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
		}
	
		public void seg_16_sector_9_sector_white_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_16_sector_9 sector_white");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
			}
			else
			{
				_seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
			}
		}
	
		/// <summary>
		/// The async route gives the caller no completion signal; use the _Sync variant below when
		/// the next step needs the transition to have been requested first.
		/// </summary>
		public void seg_16_sector_9_sector_black()
		{
			Log.Info("Sending event seg_16_sector_9 sector_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
		}
	
		public void seg_16_sector_9_sector_black_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_16_sector_9 sector_black");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
			}
			else
			{
				_seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
			}
		}
	
		/// <summary>
		/// Separate literal from "value_black" below; both go to _seg_16_sector_9.
		/// </summary>
		public void seg_16_sector_9_valueAdd_black()
		{
			Log.Info("Sending event seg_16_sector_9 valueAdd_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
		}
	
		public void seg_16_sector_9_valueAdd_black_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_16_sector_9 valueAdd_black");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
			}
			else
			{
				_seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
			}
		}
	
		/// <summary>
		/// Sends through MarshalAsync with Game as context, like the other methods without a
		/// suffix.
		/// </summary>
		public void seg_16_sector_9_value_white()
		{
			Log.Info("Sending event seg_16_sector_9 value_white");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
		}
	
		public void seg_16_sector_9_value_white_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_16_sector_9 value_white");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
			}
			else
			{
				_seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
			}
		}
	
		/// <summary>
		/// Same shape as seg_12_sector_9_valueAdd_yellow, aimed at segment 16.
		/// </summary>
		public void seg_16_sector_9_valueAdd_yellow()
		{
			Log.Info("Sending event seg_16_sector_9 valueAdd_yellow");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
		}
	
		public void seg_16_sector_9_valueAdd_yellow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_16_sector_9 valueAdd_yellow");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
			}
			else
			{
				_seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
			}
		}
	
		/// <summary>
		/// The target field is read when the delegate runs, not at call time.
		/// </summary>
		public void seg_16_sector_9_value_yellow()
		{
			Log.Info("Sending event seg_16_sector_9 value_yellow");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
		}
	
		public void seg_16_sector_9_value_yellow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_16_sector_9 value_yellow");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
			}
			else
			{
				_seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
			}
		}
	
		/// <summary>
		/// Sends "valueAdd_red"; the similarly named "value_red" sender follows directly.
		/// </summary>
		public void seg_16_sector_9_valueAdd_red()
		{
			Log.Info("Sending event seg_16_sector_9 valueAdd_red");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
		}
	
		public void seg_16_sector_9_valueAdd_red_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_16_sector_9 valueAdd_red");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
			}
			else
			{
				_seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
			}
		}
	
		/// <summary>
		/// With two near-identical literals per colour, check the exact string when adding a
		/// transition in the state machine.
		/// </summary>
		public void seg_16_sector_9_value_red()
		{
			Log.Info("Sending event seg_16_sector_9 value_red");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
		}
	
		public void seg_16_sector_9_value_red_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_16_sector_9 value_red");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
			}
			else
			{
				_seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
			}
		}
	
		/// <summary>
		/// Same pattern with the white literal for segment 16.
		/// </summary>
		public void seg_16_sector_9_valueAdd_white()
		{
			Log.Info("Sending event seg_16_sector_9 valueAdd_white");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
		}
	
		public void seg_16_sector_9_valueAdd_white_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_16_sector_9 valueAdd_white");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
			}
			else
			{
				_seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
			}
		}
	
		/// <summary>
		/// Last of the segment 16 colour and value senders; the controller senders follow.
		/// </summary>
		public void seg_16_sector_9_value_black()
		{
			Log.Info("Sending event seg_16_sector_9 value_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
		}
	
		public void seg_16_sector_9_value_black_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_16_sector_9 value_black");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
			}
			else
			{
				_seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
			}
		}
	
		/// <summary>
		/// Targets _seg_16_sector_9sectroController, segment 16's own controller, independent of
		/// segment 12's controller.
		/// </summary>
		public void seg_16_sector_9sectroController_sectroController_increase_prize()
		{
			Log.Info("Sending event seg_16_sector_9sectroController sectroController_increase_prize");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_9sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
		}
	
		/// <summary>
		/// False skips both marshalling and logging, as in every _Sync method.
		/// </summary>
		public void seg_16_sector_9sectroController_sectroController_increase_prize_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_16_sector_9sectroController sectroController_increase_prize");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_9sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
			}
			else
			{
				_seg_16_sector_9sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
			}
		}
	
		/// <summary>
		/// Sends "sectroController_default" to the segment 16 controller only.
		/// </summary>
		public void seg_16_sector_9sectroController_sectroController_default()
		{
			Log.Info("Sending event seg_16_sector_9sectroController sectroController_default");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_9sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
		}
	
		/// <summary>
		/// With the default true, the send is logged and goes through ContextMarshaller.Marshal.
		/// </summary>
		public void seg_16_sector_9sectroController_sectroController_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_16_sector_9sectroController sectroController_default");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_9sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
			}
			else
			{
				_seg_16_sector_9sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
			}
		}
	
		/// <summary>
		/// Begins the segment 20 senders, aimed at _seg_20_sector_9 with the same event literals as
		/// the other segments.
		/// </summary>
		public void seg_20_sector_9_sector_red()
		{
			Log.Info("Sending event seg_20_sector_9 sector_red");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
		}
	
		/// <summary>
		/// seg_20_sector_9_sector_red_Sync(false) sends "sector_red" straight to _seg_20_sector_9
		/// with no log line.
		/// </summary>
		public void seg_20_sector_9_sector_red_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_9 sector_red");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
			}
			else
			{
				_seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
			}
		}
	
		/// <summary>
		/// Only the field and log text tell this apart from the segment 12 and 16 yellow senders.
		/// </summary>
		public void seg_20_sector_9_sector_yellow()
		{
			Log.Info("Sending event seg_20_sector_9 sector_yellow");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
		}
	
		public void seg_20_sector_9_sector_yellow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_9 sector_yellow");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
			}
			else
			{
				_seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
			}
		}
	
		/// <summary>
		/// Logs, then hands the send to MarshalAsync without waiting.
		/// </summary>
		public void seg_20_sector_9_sector_white()
		{
			Log.Info("Sending event seg_20_sector_9 sector_white");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
		}
	
		public void seg_20_sector_9_sector_white_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_9 sector_white");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
			}
			else
			{
				_seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
			}
		}
	
		/// <summary>
		/// The literal "sector_black" must match the name the segment 20 state machine expects.
		/// </summary>
		public void seg_20_sector_9_sector_black()
		{
			Log.Info("Sending event seg_20_sector_9 sector_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
		}
	
		public void seg_20_sector_9_sector_black_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_9 sector_black");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
			}
			else
			{
				_seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
			}
		}
	
		/// <summary>
		/// Sends "valueAdd_black" to _seg_20_sector_9 through MarshalAsync, like the other senders
		/// without a suffix.
		/// </summary>
		public void seg_20_sector_9_valueAdd_black()
		{
			Log.Info("Sending event seg_20_sector_9 valueAdd_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
		}
	
		#endregion
	}
}
