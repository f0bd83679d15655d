/*
 * Pushes string-parameter events into the state machines of several wheel sector nodes and their
 * companion controller nodes, which are held in fields of this partial class. Most events have a
 * plain method and a _Sync method. The plain method logs the event and hands a lambda to
 * ContextMarshaller.MarshalAsync with Game. The _Sync method either logs and goes through
 * ContextMarshaller.Marshal, or, when marshal is false, calls SendEvent directly without logging.
 * The seg_12 and seg_16 sector nodes take sector_, value_ and valueAdd_ events for red, yellow,
 * white and black, and the controller nodes take sectroController_increase_prize and
 * sectroController_default. Nothing is stored here; the node fields and Game are read when each
 * lambda or direct call runs.
 */
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.WheelOfWinsHRR.BaseViews
{
	public partial class WheelOfWinsViewBase : Node
	{
		/// <summary>
		/// Omitting the argument selects the marshalled branch, because marshal defaults to true.
		/// Only an explicit false takes the direct branch, and that branch writes no log line.
		/// </summary>
		public void seg_20_sector_9sectroController_sectroController_increase_prize_Sync(bool marshal = true)
		{
			// On this branch the lambda reads _seg_20_sector_9sectroController when
			// ContextMarshaller runs it, not when this method is entered. A field reassigned in
			// between therefore sends the event to the new node.
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_9sectroController sectroController_increase_prize");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_9sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
			}
			else
			{
				// SendEvent runs on the caller's own thread here, with no marshalling. A null
				// field throws NullReferenceException straight into the caller instead of inside
				// the marshalled lambda.
				_seg_20_sector_9sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
			}
		}

		/// <summary>
		/// The log line is written before MarshalAsync is called, so it records that the event was
		/// requested, not that the state machine handled it. Any value MarshalAsync returns is
		/// discarded, so callers get nothing to wait on.
		/// </summary>
		public void seg_20_sector_9sectroController_sectroController_default()
		{
			Log.Info("Sending event seg_20_sector_9sectroController sectroController_default");
			// The closure captures this rather than the current node, so the field is dereferenced
			// only when the marshaller invokes it. Each invocation also builds a new
			// ParamEvent<string>, so no event instance is shared between calls.
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_9sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
		}

		/// <summary>
		/// This is the blocking-style counterpart of the method above; the two differ only in the
		/// marshaller call used and in the option to bypass it. The event literal is identical in
		/// both, so both reach the same transition.
		/// </summary>
		public void seg_20_sector_9sectroController_sectroController_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_9sectroController sectroController_default");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_9sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
			}
			else
			{
				// Unlike the marshalled branch, nothing is logged before this call. A trace built
				// from "Sending event" lines will therefore miss every event sent with marshal set
				// to false.
				_seg_20_sector_9sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
			}
		}

		/// <summary>
		/// This is the first of four sector_ colour events for _seg_12_sector_8; red, yellow, white
		/// and black each get an async method and a _Sync method.
		/// </summary>
		public void seg_12_sector_8_sector_red()
		{
			Log.Info("Sending event seg_12_sector_8 sector_red");
			// Game is the context argument for every marshalled send in this class, so all of
			// these dispatches go to the same context regardless of which sector node is targeted.
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
		}

		/// <summary>
		/// With marshal true, the log message and the event name are separate literals. Renaming
		/// the event means editing both, plus the literal in the else branch.
		/// </summary>
		public void seg_12_sector_8_sector_red_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_12_sector_8 sector_red");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
			}
			else
			{
				// Passing false skips ContextMarshaller entirely. Whatever thread the caller is on
				// is the one where the state machine receives sector_red.
				_seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
			}
		}

		/// <summary>
		/// The name sector_yellow appears in five string literals across this pair: two in this
		/// method and three in the _Sync method. A rename has to touch all five to keep the log and
		/// the sent event in step.
		/// </summary>
		public void seg_12_sector_8_sector_yellow()
		{
			Log.Info("Sending event seg_12_sector_8 sector_yellow");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
		}

		/// <summary>
		/// This follows the same two-branch shape as every _Sync method here, so a change to the
		/// marshalling pattern has to be repeated in each of them.
		/// </summary>
		public void seg_12_sector_8_sector_yellow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_12_sector_8 sector_yellow");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
			}
			else
			{
				_seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
			}
		}

		/// <summary>
		/// This sends sector_white to the same _seg_12_sector_8 state machine as the other colour
		/// events. Which colour is shown depends on that machine, not on this class.
		/// </summary>
		public void seg_12_sector_8_sector_white()
		{
			Log.Info("Sending event seg_12_sector_8 sector_white");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
		}

		public void seg_12_sector_8_sector_white_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_12_sector_8 sector_white");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
			}
			else
			{
				_seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
			}
		}

		/// <summary>
		/// This sends sector_black, the last of the four sector_ events for this node. After it,
		/// the file moves on to the interleaved valueAdd_ and value_ events.
		/// </summary>
		public void seg_12_sector_8_sector_black()
		{
			Log.Info("Sending event seg_12_sector_8 sector_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
		}

		public void seg_12_sector_8_sector_black_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_12_sector_8 sector_black");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
			}
			else
			{
				_seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
			}
		}

		/// <summary>
		/// This starts the valueAdd_ and value_ events. They are grouped by colour in the order
		/// black, white, yellow, red, white, black rather than by family, so search by the literal
		/// when editing one.
		/// </summary>
		public void seg_12_sector_8_valueAdd_black()
		{
			Log.Info("Sending event seg_12_sector_8 valueAdd_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
		}

		/// <summary>
		/// The marshalled and direct branches both create a new
		/// ParamEvent&lt;string&gt;("valueAdd_black"), so the state machine gets the same parameter
		/// whichever path the caller picks.
		/// </summary>
		public void seg_12_sector_8_valueAdd_black_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_12_sector_8 valueAdd_black");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
			}
			else
			{
				_seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
			}
		}

		/// <summary>
		/// value_white is a separate event from valueAdd_white further down. The prefix is part of
		/// the literal, so the two reach different transitions only if the state machine defines
		/// both names.
		/// </summary>
		public void seg_12_sector_8_value_white()
		{
			Log.Info("Sending event seg_12_sector_8 value_white");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
		}

		/// <summary>
		/// The marshal flag changes only how the event is delivered, never which event is sent.
		/// </summary>
		public void seg_12_sector_8_value_white_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_12_sector_8 value_white");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
			}
			else
			{
				_seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
			}
		}

		/// <summary>
		/// Like every plain method here, this returns as soon as MarshalAsync returns. Calling it
		/// twice in a row queues two independent valueAdd_yellow events rather than merging them.
		/// </summary>
		public void seg_12_sector_8_valueAdd_yellow()
		{
			Log.Info("Sending event seg_12_sector_8 valueAdd_yellow");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
		}

		public void seg_12_sector_8_valueAdd_yellow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_12_sector_8 valueAdd_yellow");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
			}
			else
			{
				_seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
			}
		}

		/// <summary>
		/// value_yellow pairs with the valueAdd_yellow method above. Both are addressed to
		/// _seg_12_sector_8, so their relative order is set by the order in which their marshalled
		/// lambdas run.
		/// </summary>
		public void seg_12_sector_8_value_yellow()
		{
			Log.Info("Sending event seg_12_sector_8 value_yellow");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
		}

		/// <summary>
		/// If a caller mixes this method with marshal false and async methods on the same node,
		/// direct sends can run before earlier queued ones. Ordering across the two paths is not
		/// kept by this class.
		/// </summary>
		public void seg_12_sector_8_value_yellow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_12_sector_8 value_yellow");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
			}
			else
			{
				_seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
			}
		}

		/// <summary>
		/// valueAdd_red is sent to the sector node itself, not to _seg_12_sector_8sectroController.
		/// The controller's own increase and default events are further down.
		/// </summary>
		public void seg_12_sector_8_valueAdd_red()
		{
			Log.Info("Sending event seg_12_sector_8 valueAdd_red");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
		}

		public void seg_12_sector_8_valueAdd_red_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_12_sector_8 valueAdd_red");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
			}
			else
			{
				_seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
			}
		}

		/// <summary>
		/// value_red reads _seg_12_sector_8 inside the lambda, the same way as all async sends to
		/// this node.
		/// </summary>
		public void seg_12_sector_8_value_red()
		{
			Log.Info("Sending event seg_12_sector_8 value_red");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
		}

		public void seg_12_sector_8_value_red_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_12_sector_8 value_red");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
			}
			else
			{
				_seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
			}
		}

		/// <summary>
		/// valueAdd_white has its own literal; its log text and sent name must stay identical for
		/// log searches to match the events.
		/// </summary>
		public void seg_12_sector_8_valueAdd_white()
		{
			Log.Info("Sending event seg_12_sector_8 valueAdd_white");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
		}

		public void seg_12_sector_8_valueAdd_white_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_12_sector_8 valueAdd_white");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
			}
			else
			{
				_seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
			}
		}

		/// <summary>
		/// value_black completes the set for _seg_12_sector_8: four colours times three families
		/// gives 12 events, and with an async and a _Sync method per event that makes 24 methods
		/// for this node.
		/// </summary>
		public void seg_12_sector_8_value_black()
		{
			Log.Info("Sending event seg_12_sector_8 value_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
		}

		public void seg_12_sector_8_value_black_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_12_sector_8 value_black");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
			}
			else
			{
				_seg_12_sector_8.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
			}
		}

		/// <summary>
		/// _seg_12_sector_8sectroController is a separate field from _seg_12_sector_8, with its own
		/// state machine. sectroController_ events therefore never reach the sector node's machine
		/// through these methods.
		/// </summary>
		public void seg_12_sector_8sectroController_sectroController_increase_prize()
		{
			Log.Info("Sending event seg_12_sector_8sectroController sectroController_increase_prize");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_8sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
		}

		/// <summary>
		/// The field name and the event literal both contain sectroController. Both must be written
		/// exactly as they appear, because the field name is resolved by the compiler and the
		/// literal is passed unchanged.
		/// </summary>
		public void seg_12_sector_8sectroController_sectroController_increase_prize_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_12_sector_8sectroController sectroController_increase_prize");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_8sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
			}
			else
			{
				_seg_12_sector_8sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
			}
		}

		/// <summary>
		/// This sends sectroController_default through MarshalAsync. A caller that needs the
		/// controller reset before its next step has to use the _Sync variant, since this method
		/// offers nothing to wait on.
		/// </summary>
		public void seg_12_sector_8sectroController_sectroController_default()
		{
			Log.Info("Sending event seg_12_sector_8sectroController sectroController_default");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_8sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
		}

		/// <summary>
		/// With marshal false, this reset reaches the controller's state machine before the method
		/// returns, because SendEvent is called directly.
		/// </summary>
		public void seg_12_sector_8sectroController_sectroController_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_12_sector_8sectroController sectroController_default");
				ContextMarshaller.Marshal(Game, () => _seg_12_sector_8sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
			}
			else
			{
				_seg_12_sector_8sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
			}
		}

		/// <summary>
		/// _seg_16_sector_8 receives the same event literals as _seg_12_sector_8; only the target
		/// field and the log prefix differ. Changing an event name for one segment does not change
		/// it for the other.
		/// </summary>
		public void seg_16_sector_8_sector_red()
		{
			Log.Info("Sending event seg_16_sector_8 sector_red");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
		}

		/// <summary>
		/// Each segment keeps its own copy of the log text, so a log line shows which segment's
		/// node was addressed.
		/// </summary>
		public void seg_16_sector_8_sector_red_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_16_sector_8 sector_red");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
			}
			else
			{
				_seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
			}
		}

		/// <summary>
		/// A wrong field here would send seg_16 events to another segment without any compile-time
		/// error, since every sector field takes the same event strings.
		/// </summary>
		public void seg_16_sector_8_sector_yellow()
		{
			Log.Info("Sending event seg_16_sector_8 sector_yellow");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
		}

		public void seg_16_sector_8_sector_yellow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_16_sector_8 sector_yellow");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
			}
			else
			{
				_seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
			}
		}

		/// <summary>
		/// This sends sector_white to the seg_16 node. The seg_12 and seg_20 methods of the same
		/// name are independent and do not fan out to other segments.
		/// </summary>
		public void seg_16_sector_8_sector_white()
		{
			Log.Info("Sending event seg_16_sector_8 sector_white");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
		}

		public void seg_16_sector_8_sector_white_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_16_sector_8 sector_white");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
			}
			else
			{
				_seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
			}
		}

		/// <summary>
		/// sector_black completes the seg_16 sector_ colours; the rest of this node's events follow
		/// in the same interleaved order as for seg_12.
		/// </summary>
		public void seg_16_sector_8_sector_black()
		{
			Log.Info("Sending event seg_16_sector_8 sector_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
		}

		public void seg_16_sector_8_sector_black_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_16_sector_8 sector_black");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
			}
			else
			{
				_seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
			}
		}

		/// <summary>
		/// valueAdd_black for seg_16 builds a new ParamEvent per call, so repeated calls each carry
		/// their own event object.
		/// </summary>
		public void seg_16_sector_8_valueAdd_black()
		{
			Log.Info("Sending event seg_16_sector_8 valueAdd_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
		}

		public void seg_16_sector_8_valueAdd_black_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_16_sector_8 valueAdd_black");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
			}
			else
			{
				_seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
			}
		}

		/// <summary>
		/// This is the seg_16 value_white send; it follows the same deferred field read as the
		/// other async methods.
		/// </summary>
		public void seg_16_sector_8_value_white()
		{
			Log.Info("Sending event seg_16_sector_8 value_white");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
		}

		public void seg_16_sector_8_value_white_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_16_sector_8 value_white");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
			}
			else
			{
				_seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
			}
		}

		/// <summary>
		/// The log line is written even if the marshalled lambda later fails, so a logged
		/// valueAdd_yellow does not prove delivery.
		/// </summary>
		public void seg_16_sector_8_valueAdd_yellow()
		{
			Log.Info("Sending event seg_16_sector_8 valueAdd_yellow");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
		}

		public void seg_16_sector_8_valueAdd_yellow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_16_sector_8 valueAdd_yellow");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
			}
			else
			{
				_seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
			}
		}

		/// <summary>
		/// value_yellow for seg_16 goes only to _seg_16_sector_8's state machine.
		/// </summary>
		public void seg_16_sector_8_value_yellow()
		{
			Log.Info("Sending event seg_16_sector_8 value_yellow");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
		}

		public void seg_16_sector_8_value_yellow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_16_sector_8 value_yellow");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
			}
			else
			{
				_seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
			}
		}

		/// <summary>
		/// This sends valueAdd_red to seg_16; the seg_16 controller's prize events are separate
		/// methods further down.
		/// </summary>
		public void seg_16_sector_8_valueAdd_red()
		{
			Log.Info("Sending event seg_16_sector_8 valueAdd_red");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
		}

		public void seg_16_sector_8_valueAdd_red_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_16_sector_8 valueAdd_red");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
			}
			else
			{
				_seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
			}
		}

		/// <summary>
		/// value_red for seg_16 shares its literal with the seg_12 value_red method but targets a
		/// different field.
		/// </summary>
		public void seg_16_sector_8_value_red()
		{
			Log.Info("Sending event seg_16_sector_8 value_red");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
		}

		public void seg_16_sector_8_value_red_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_16_sector_8 value_red");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
			}
			else
			{
				_seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
			}
		}

		/// <summary>
		/// This sends valueAdd_white to seg_16 asynchronously, with Game as the marshalling
		/// context.
		/// </summary>
		public void seg_16_sector_8_valueAdd_white()
		{
			Log.Info("Sending event seg_16_sector_8 valueAdd_white");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
		}

		public void seg_16_sector_8_valueAdd_white_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_16_sector_8 valueAdd_white");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
			}
			else
			{
				_seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
			}
		}

		/// <summary>
		/// value_black brings seg_16 to the same count as seg_12: 12 colour events and 24 methods.
		/// </summary>
		public void seg_16_sector_8_value_black()
		{
			Log.Info("Sending event seg_16_sector_8 value_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
		}

		public void seg_16_sector_8_value_black_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_16_sector_8 value_black");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
			}
			else
			{
				_seg_16_sector_8.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
			}
		}

		/// <summary>
		/// _seg_16_sector_8sectroController is addressed on its own. Raising the prize here does
		/// not touch _seg_12_sector_8sectroController or any sector node.
		/// </summary>
		public void seg_16_sector_8sectroController_sectroController_increase_prize()
		{
			Log.Info("Sending event seg_16_sector_8sectroController sectroController_increase_prize");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_8sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
		}

		public void seg_16_sector_8sectroController_sectroController_increase_prize_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_16_sector_8sectroController sectroController_increase_prize");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_8sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
			}
			else
			{
				_seg_16_sector_8sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
			}
		}

		/// <summary>
		/// sectroController_default for seg_16's controller uses the same literal as the seg_12 and
		/// seg_20 controllers, and each goes only to its own field.
		/// </summary>
		public void seg_16_sector_8sectroController_sectroController_default()
		{
			Log.Info("Sending event seg_16_sector_8sectroController sectroController_default");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_8sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
		}

		public void seg_16_sector_8sectroController_sectroController_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_16_sector_8sectroController sectroController_default");
				ContextMarshaller.Marshal(Game, () => _seg_16_sector_8sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
			}
			else
			{
				_seg_16_sector_8sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
			}
		}

		/// <summary>
		/// This starts the seg_20_sector_8 node; sector_red reads _seg_20_sector_8 when the
		/// marshalled lambda runs.
		/// </summary>
		public void seg_20_sector_8_sector_red()
		{
			Log.Info("Sending event seg_20_sector_8 sector_red");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
		}

		public void seg_20_sector_8_sector_red_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_8 sector_red");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
			}
			else
			{
				_seg_20_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
			}
		}

		/// <summary>
		/// sector_yellow for seg_20 is sent to _seg_20_sector_8, distinct from the
		/// _seg_20_sector_9sectroController addressed near the start.
		/// </summary>
		public void seg_20_sector_8_sector_yellow()
		{
			Log.Info("Sending event seg_20_sector_8 sector_yellow");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
		}

		public void seg_20_sector_8_sector_yellow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_8 sector_yellow");
				ContextMarshaller.Marshal(Game, () => _seg_20_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
			}
			else
			{
				_seg_20_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
			}
		}

		/// <summary>
		/// sector_white for seg_20 is queued through MarshalAsync only; this method has no direct
		/// path that skips marshalling.
		/// </summary>
		public void seg_20_sector_8_sector_white()
		{
			Log.Info("Sending event seg_20_sector_8 sector_white");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_8.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
		}
	}
}
