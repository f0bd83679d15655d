/*
 * Sends named string events to the state machines of six dot objects held in fields of
 * WarViewBase, with one public method for each pairing of a dot and an event name. Most pairings
 * come as two methods. The plain method logs and hands a lambda, together with Game, to
 * ContextMarshaller.MarshalAsync. The _Sync method either logs and hands the same kind of lambda
 * to ContextMarshaller.Marshal, or, when marshal is false, calls SendEvent directly without
 * logging. The methods share no state beyond the dot fields and Game.
 */
using MetroLog;
using Pulse;
using Pulse.Input;
using Pulse.Scene;
using Autofac;
using Solrivex.Common;

namespace Solrivex.FeaturePlugins.War.BaseViews
{
    public partial class WarViewBase : Pulse.Scene.Node
    {
		/// <summary>
		/// The default marshal = true takes the logged, marshalled path. Passing false sends
		/// gift_basic to _dot_Spades_6 inside this call, so a null field or state machine throws a
		/// NullReferenceException straight to the caller.
		/// </summary>
		public void dot_Spades_6_gift_basic_Sync(bool marshal = true)
		{
			if (marshal)
			{
            	// The log text separates the dot and the event with a space rather than the
            	// underscore used in the method name. A log search for "dot_Spades_6_gift_basic"
            	// therefore finds nothing; search for "dot_Spades_6 gift_basic" instead.
            	Log.Info("Sending event dot_Spades_6 gift_basic");
				// The lambda reads _dot_Spades_6 and builds a new ParamEvent only when it runs.
				// Whatever the field holds at that moment receives the event, not what it held
				// when this method was entered.
				ContextMarshaller.Marshal(Game, () => _dot_Spades_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_basic")));
			}
			else
			{
				// No log line is written on this branch, so sends made with marshal set to false
				// leave no "Sending event" entry to trace.
				_dot_Spades_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_basic"));
			}
		}
		
		/// <summary>
		/// This method has no marshal flag, so it cannot bypass ContextMarshaller. It always goes
		/// through MarshalAsync with Game.
		/// </summary>
		public void dot_Spades_6_dot_basic()
		{
            Log.Info("Sending event dot_Spades_6 dot_basic");
			// Logging happens before the lambda is handed over. A log entry therefore records only
			// that the event was requested, not that SendEvent ran or succeeded.
			ContextMarshaller.MarshalAsync(Game, () =>_dot_Spades_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_basic")));
		}
		
		/// <summary>
		/// Same dot and event as dot_Spades_6_dot_basic above, but handed to Marshal rather than
		/// MarshalAsync when marshal is true. These are the only two ContextMarshaller calls used
		/// for this pairing.
		/// </summary>
		public void dot_Spades_6_dot_basic_Sync(bool marshal = true)
		{
			if (marshal)
			{
            	Log.Info("Sending event dot_Spades_6 dot_basic");
				// The event name string is the only part that differs from the gift_basic method
				// above. Changing the literal changes which event the state machine receives, and
				// the log text on the line above must be changed to match.
				ContextMarshaller.Marshal(Game, () => _dot_Spades_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_basic")));
			}
			else
			{
				// Example trace: dot_Spades_6_dot_basic_Sync(false) skips the if branch and
				// reaches this line. It calls _dot_Spades_6.StateMachine.SendEvent with a
				// ParamEvent<string> carrying "dot_basic" before returning.
				_dot_Spades_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_basic"));
			}
		}
		
		/// <summary>
		/// _dot_Diamonds_5 has seven event names in this file: dot_hide, dot_silver_static,
		/// gift_active_static, dot_silver, gift_active, gift_basic and dot_basic. Each one has a
		/// plain form and a _Sync form built the same way as this pair.
		/// </summary>
		public void dot_Diamonds_5_dot_hide()
		{
            Log.Info("Sending event dot_Diamonds_5 dot_hide");
			// Game is passed to MarshalAsync as the first argument, and the lambda closes over
			// this view. The view therefore stays reachable at least as long as the marshaller
			// holds the lambda.
			ContextMarshaller.MarshalAsync(Game, () =>_dot_Diamonds_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_hide")));
		}
		
		/// <summary>
		/// Mirrors dot_Diamonds_5_dot_hide. The only branch is on marshal, and both branches send
		/// the same "dot_hide" event to the same field.
		/// </summary>
		public void dot_Diamonds_5_dot_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
            	Log.Info("Sending event dot_Diamonds_5 dot_hide");
				// A null _dot_Diamonds_5 is not checked here. On this branch any
				// NullReferenceException is raised where the lambda runs inside Marshal, not at
				// the call site.
				ContextMarshaller.Marshal(Game, () => _dot_Diamonds_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_hide")));
			}
			else
			{
				// Sending directly means the event reaches the state machine before this method
				// returns. This ordering holds for the direct path regardless of how Marshal or
				// MarshalAsync schedule work.
				_dot_Diamonds_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_hide"));
			}
		}
		
		/// <summary>
		/// "dot_silver_static" and "dot_silver" are distinct literals with separate methods. Each
		/// string is passed as given, and calling one does not send the other.
		/// </summary>
		public void dot_Diamonds_5_dot_silver_static()
		{
            Log.Info("Sending event dot_Diamonds_5 dot_silver_static");
			// Each call allocates a new ParamEvent inside the lambda rather than reusing one. Two
			// quick calls therefore hand two separate event objects to the state machine.
			ContextMarshaller.MarshalAsync(Game, () =>_dot_Diamonds_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver_static")));
		}
		
		/// <summary>
		/// With the default argument, dot_Diamonds_5_dot_silver_static_Sync() behaves like
		/// dot_Diamonds_5_dot_silver_static, except that the lambda goes to Marshal instead of
		/// MarshalAsync.
		/// </summary>
		public void dot_Diamonds_5_dot_silver_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
            	Log.Info("Sending event dot_Diamonds_5 dot_silver_static");
				ContextMarshaller.Marshal(Game, () => _dot_Diamonds_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver_static")));
			}
			else
			{
				// The direct branch repeats the SendEvent expression from the lambda above instead
				// of sharing it. An edit to the event name must be made in all four places: both
				// log lines and both SendEvent lines.
				_dot_Diamonds_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver_static"));
			}
		}
		
		/// <summary>
		/// Like every plain method in this file, it returns void and ignores whatever MarshalAsync
		/// returns. The caller gets no handle to wait on or to observe failures from.
		/// </summary>
		public void dot_Diamonds_5_gift_active_static()
		{
            Log.Info("Sending event dot_Diamonds_5 gift_active_static");
			ContextMarshaller.MarshalAsync(Game, () =>_dot_Diamonds_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active_static")));
		}
		
		/// <summary>
		/// Both branches target _dot_Diamonds_5 with "gift_active_static". The marshal flag only
		/// changes the route and the logging, never the event.
		/// </summary>
		public void dot_Diamonds_5_gift_active_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
            	Log.Info("Sending event dot_Diamonds_5 gift_active_static");
				ContextMarshaller.Marshal(Game, () => _dot_Diamonds_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active_static")));
			}
			else
			{
				// Because nothing here is logged, a failure raised by SendEvent on this path is
				// the only trace left by this call.
				_dot_Diamonds_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active_static"));
			}
		}
		
		/// <summary>
		/// Sends "dot_silver" to _dot_Diamonds_5 through MarshalAsync. It is the non-static
		/// counterpart of dot_Diamonds_5_dot_silver_static.
		/// </summary>
		public void dot_Diamonds_5_dot_silver()
		{
            Log.Info("Sending event dot_Diamonds_5 dot_silver");
			ContextMarshaller.MarshalAsync(Game, () =>_dot_Diamonds_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver")));
		}
		
		/// <summary>
		/// Example trace: dot_Diamonds_5_dot_silver_Sync(true) logs "Sending event dot_Diamonds_5
		/// dot_silver". It then passes Game and a lambda to ContextMarshaller.Marshal, and the
		/// lambda sends a ParamEvent&lt;string&gt; carrying "dot_silver".
		/// </summary>
		public void dot_Diamonds_5_dot_silver_Sync(bool marshal = true)
		{
			if (marshal)
			{
            	Log.Info("Sending event dot_Diamonds_5 dot_silver");
				ContextMarshaller.Marshal(Game, () => _dot_Diamonds_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver")));
			}
			else
			{
				_dot_Diamonds_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver"));
			}
		}
		
		/// <summary>
		/// Sends "gift_active" to _dot_Diamonds_5 via MarshalAsync. The parallel Hearts, Clubs and
		/// Spades methods further down differ only in the field they read.
		/// </summary>
		public void dot_Diamonds_5_gift_active()
		{
            Log.Info("Sending event dot_Diamonds_5 gift_active");
			ContextMarshaller.MarshalAsync(Game, () =>_dot_Diamonds_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active")));
		}
		
		/// <summary>
		/// The marshal parameter is optional, so existing callers that pass no argument always take
		/// the logged Marshal path.
		/// </summary>
		public void dot_Diamonds_5_gift_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
            	Log.Info("Sending event dot_Diamonds_5 gift_active");
				ContextMarshaller.Marshal(Game, () => _dot_Diamonds_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active")));
			}
			else
			{
				_dot_Diamonds_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active"));
			}
		}
		
		/// <summary>
		/// Routes "gift_basic" to _dot_Diamonds_5. The same event name is sent to _dot_Spades_6 by
		/// dot_Spades_6_gift_basic_Sync at the top of this file, but each dot's state machine
		/// receives only its own calls.
		/// </summary>
		public void dot_Diamonds_5_gift_basic()
		{
            Log.Info("Sending event dot_Diamonds_5 gift_basic");
			ContextMarshaller.MarshalAsync(Game, () =>_dot_Diamonds_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_basic")));
		}
		
		/// <summary>
		/// Nothing in this method coordinates with other dots. Sending gift_basic to several dots
		/// means one call per dot, and the file imposes no order among those calls.
		/// </summary>
		public void dot_Diamonds_5_gift_basic_Sync(bool marshal = true)
		{
			if (marshal)
			{
            	Log.Info("Sending event dot_Diamonds_5 gift_basic");
				ContextMarshaller.Marshal(Game, () => _dot_Diamonds_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_basic")));
			}
			else
			{
				_dot_Diamonds_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_basic"));
			}
		}
		
		/// <summary>
		/// Each dot's dot_basic method reads only that dot's own field, so calling this one leaves
		/// _dot_Spades_6 and the others untouched.
		/// </summary>
		public void dot_Diamonds_5_dot_basic()
		{
            Log.Info("Sending event dot_Diamonds_5 dot_basic");
			ContextMarshaller.MarshalAsync(Game, () =>_dot_Diamonds_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_basic")));
		}
		
		/// <summary>
		/// The marshal flag is read once per call. There is no stored mode, so each call chooses
		/// its path independently.
		/// </summary>
		public void dot_Diamonds_5_dot_basic_Sync(bool marshal = true)
		{
			if (marshal)
			{
            	Log.Info("Sending event dot_Diamonds_5 dot_basic");
				ContextMarshaller.Marshal(Game, () => _dot_Diamonds_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_basic")));
			}
			else
			{
				_dot_Diamonds_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_basic"));
			}
		}
		
		/// <summary>
		/// _dot_Hearts_5 gets the same seven event names as _dot_Diamonds_5. The Hearts methods
		/// reproduce the Diamonds ones with only the field and the log text changed.
		/// </summary>
		public void dot_Hearts_5_dot_hide()
		{
            Log.Info("Sending event dot_Hearts_5 dot_hide");
			ContextMarshaller.MarshalAsync(Game, () =>_dot_Hearts_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_hide")));
		}
		
		/// <summary>
		/// With marshal false, the log line is skipped along with the marshaller. It is not an
		/// independent logging switch.
		/// </summary>
		public void dot_Hearts_5_dot_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
            	Log.Info("Sending event dot_Hearts_5 dot_hide");
				// As with the other lambdas, _dot_Hearts_5 is read when Marshal runs the lambda.
				// The field must already be assigned by then, even if it was assigned after this
				// method was entered.
				ContextMarshaller.Marshal(Game, () => _dot_Hearts_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_hide")));
			}
			else
			{
				_dot_Hearts_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_hide"));
			}
		}
		
		/// <summary>
		/// Targets _dot_Hearts_5 with "dot_silver_static". The static and non-static variants are
		/// separate calls, and neither implies the other.
		/// </summary>
		public void dot_Hearts_5_dot_silver_static()
		{
            Log.Info("Sending event dot_Hearts_5 dot_silver_static");
			ContextMarshaller.MarshalAsync(Game, () =>_dot_Hearts_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver_static")));
		}
		
		public void dot_Hearts_5_dot_silver_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
            	Log.Info("Sending event dot_Hearts_5 dot_silver_static");
				ContextMarshaller.Marshal(Game, () => _dot_Hearts_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver_static")));
			}
			else
			{
				_dot_Hearts_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver_static"));
			}
		}
		
		/// <summary>
		/// Sends "gift_active_static" to _dot_Hearts_5 through MarshalAsync. Like every plain
		/// method in this file, it has no parameters and no return value.
		/// </summary>
		public void dot_Hearts_5_gift_active_static()
		{
            Log.Info("Sending event dot_Hearts_5 gift_active_static");
			ContextMarshaller.MarshalAsync(Game, () =>_dot_Hearts_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active_static")));
		}
		
		/// <summary>
		/// If _dot_Hearts_5.StateMachine rejects or ignores "gift_active_static", this method
		/// cannot tell the caller, because SendEvent's result is discarded on both branches.
		/// </summary>
		public void dot_Hearts_5_gift_active_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
            	Log.Info("Sending event dot_Hearts_5 gift_active_static");
				ContextMarshaller.Marshal(Game, () => _dot_Hearts_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active_static")));
			}
			else
			{
				_dot_Hearts_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active_static"));
			}
		}
		
		/// <summary>
		/// MarshalAsync receives Game and the lambda. Nothing after this call depends on the event
		/// having been delivered, so the method ends immediately after it.
		/// </summary>
		public void dot_Hearts_5_dot_silver()
		{
            Log.Info("Sending event dot_Hearts_5 dot_silver");
			ContextMarshaller.MarshalAsync(Game, () =>_dot_Hearts_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver")));
		}
		
		/// <summary>
		/// Example trace: dot_Hearts_5_dot_silver_Sync(false) writes no log and calls
		/// _dot_Hearts_5.StateMachine.SendEvent with "dot_silver" directly on the caller's thread.
		/// </summary>
		public void dot_Hearts_5_dot_silver_Sync(bool marshal = true)
		{
			if (marshal)
			{
            	Log.Info("Sending event dot_Hearts_5 dot_silver");
				ContextMarshaller.Marshal(Game, () => _dot_Hearts_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver")));
			}
			else
			{
				_dot_Hearts_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver"));
			}
		}
		
		/// <summary>
		/// Like the Diamonds and Clubs gift_active methods, this passes "gift_active" without a
		/// suffix. It is a separate literal from "gift_active_static".
		/// </summary>
		public void dot_Hearts_5_gift_active()
		{
            Log.Info("Sending event dot_Hearts_5 gift_active");
			ContextMarshaller.MarshalAsync(Game, () =>_dot_Hearts_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active")));
		}
		
		public void dot_Hearts_5_gift_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
            	Log.Info("Sending event dot_Hearts_5 gift_active");
				ContextMarshaller.Marshal(Game, () => _dot_Hearts_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active")));
			}
			else
			{
				_dot_Hearts_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active"));
			}
		}
		
		/// <summary>
		/// The log call runs on the caller's thread before MarshalAsync is reached, so logging
		/// order matches call order even if delivery order differs.
		/// </summary>
		public void dot_Hearts_5_gift_basic()
		{
            Log.Info("Sending event dot_Hearts_5 gift_basic");
			ContextMarshaller.MarshalAsync(Game, () =>_dot_Hearts_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_basic")));
		}
		
		public void dot_Hearts_5_gift_basic_Sync(bool marshal = true)
		{
			if (marshal)
			{
            	Log.Info("Sending event dot_Hearts_5 gift_basic");
				ContextMarshaller.Marshal(Game, () => _dot_Hearts_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_basic")));
			}
			else
			{
				_dot_Hearts_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_basic"));
			}
		}
		
		/// <summary>
		/// Completes the Hearts set with "dot_basic". The Clubs methods that follow use the same
		/// seven names in the same order.
		/// </summary>
		public void dot_Hearts_5_dot_basic()
		{
            Log.Info("Sending event dot_Hearts_5 dot_basic");
			ContextMarshaller.MarshalAsync(Game, () =>_dot_Hearts_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_basic")));
		}
		
		public void dot_Hearts_5_dot_basic_Sync(bool marshal = true)
		{
			if (marshal)
			{
            	Log.Info("Sending event dot_Hearts_5 dot_basic");
				ContextMarshaller.Marshal(Game, () => _dot_Hearts_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_basic")));
			}
			else
			{
				_dot_Hearts_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_basic"));
			}
		}
		
		/// <summary>
		/// _dot_Clubs_5 is the fourth dot with the full set of seven events in this file. Its
		/// methods match the Hearts ones line for line apart from the field and the log text.
		/// </summary>
		public void dot_Clubs_5_dot_hide()
		{
            Log.Info("Sending event dot_Clubs_5 dot_hide");
			ContextMarshaller.MarshalAsync(Game, () =>_dot_Clubs_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_hide")));
		}
		
		/// <summary>
		/// Calling dot_Clubs_5_dot_hide_Sync(false) from code already running through
		/// ContextMarshaller sends the event without handing a second lambda to Marshal.
		/// </summary>
		public void dot_Clubs_5_dot_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
            	Log.Info("Sending event dot_Clubs_5 dot_hide");
				ContextMarshaller.Marshal(Game, () => _dot_Clubs_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_hide")));
			}
			else
			{
				_dot_Clubs_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_hide"));
			}
		}
		
		/// <summary>
		/// Sends "dot_silver_static" via MarshalAsync. The static suffix is part of the literal the
		/// state machine receives, not a modifier applied in this code.
		/// </summary>
		public void dot_Clubs_5_dot_silver_static()
		{
            Log.Info("Sending event dot_Clubs_5 dot_silver_static");
			ContextMarshaller.MarshalAsync(Game, () =>_dot_Clubs_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver_static")));
		}
		
		public void dot_Clubs_5_dot_silver_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
            	Log.Info("Sending event dot_Clubs_5 dot_silver_static");
				ContextMarshaller.Marshal(Game, () => _dot_Clubs_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver_static")));
			}
			else
			{
				_dot_Clubs_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver_static"));
			}
		}
		
		/// <summary>
		/// Targets _dot_Clubs_5 with "gift_active_static" and, like the rest, captures the field
		/// inside the lambda rather than copying it into a local first.
		/// </summary>
		public void dot_Clubs_5_gift_active_static()
		{
            Log.Info("Sending event dot_Clubs_5 gift_active_static");
			ContextMarshaller.MarshalAsync(Game, () =>_dot_Clubs_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active_static")));
		}
		
		public void dot_Clubs_5_gift_active_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
            	Log.Info("Sending event dot_Clubs_5 gift_active_static");
				ContextMarshaller.Marshal(Game, () => _dot_Clubs_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active_static")));
			}
			else
			{
				_dot_Clubs_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active_static"));
			}
		}
		
		/// <summary>
		/// No guard checks the current state before sending "dot_silver". Whether the event has any
		/// effect is decided entirely inside _dot_Clubs_5.StateMachine.
		/// </summary>
		public void dot_Clubs_5_dot_silver()
		{
            Log.Info("Sending event dot_Clubs_5 dot_silver");
			ContextMarshaller.MarshalAsync(Game, () =>_dot_Clubs_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver")));
		}
		
		public void dot_Clubs_5_dot_silver_Sync(bool marshal = true)
		{
			if (marshal)
			{
            	Log.Info("Sending event dot_Clubs_5 dot_silver");
				ContextMarshaller.Marshal(Game, () => _dot_Clubs_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver")));
			}
			else
			{
				_dot_Clubs_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver"));
			}
		}
		
		/// <summary>
		/// Routes "gift_active" to _dot_Clubs_5 through MarshalAsync and returns without waiting.
		/// </summary>
		public void dot_Clubs_5_gift_active()
		{
            Log.Info("Sending event dot_Clubs_5 gift_active");
			ContextMarshaller.MarshalAsync(Game, () =>_dot_Clubs_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active")));
		}
		
		public void dot_Clubs_5_gift_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
            	Log.Info("Sending event dot_Clubs_5 gift_active");
				ContextMarshaller.Marshal(Game, () => _dot_Clubs_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active")));
			}
			else
			{
				_dot_Clubs_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active"));
			}
		}
		
		/// <summary>
		/// Sends "gift_basic" to _dot_Clubs_5. A call for one suit leaves the other suits' state
		/// machines unchanged.
		/// </summary>
		public void dot_Clubs_5_gift_basic()
		{
            Log.Info("Sending event dot_Clubs_5 gift_basic");
			ContextMarshaller.MarshalAsync(Game, () =>_dot_Clubs_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_basic")));
		}
		
		public void dot_Clubs_5_gift_basic_Sync(bool marshal = true)
		{
			if (marshal)
			{
            	Log.Info("Sending event dot_Clubs_5 gift_basic");
				ContextMarshaller.Marshal(Game, () => _dot_Clubs_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_basic")));
			}
			else
			{
				_dot_Clubs_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_basic"));
			}
		}
		
		/// <summary>
		/// "dot_basic" for _dot_Clubs_5 follows the same pattern as the other suits, and the log
		/// text names the dot so entries can be told apart.
		/// </summary>
		public void dot_Clubs_5_dot_basic()
		{
            Log.Info("Sending event dot_Clubs_5 dot_basic");
			ContextMarshaller.MarshalAsync(Game, () =>_dot_Clubs_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_basic")));
		}
		
		public void dot_Clubs_5_dot_basic_Sync(bool marshal = true)
		{
			if (marshal)
			{
            	Log.Info("Sending event dot_Clubs_5 dot_basic");
				ContextMarshaller.Marshal(Game, () => _dot_Clubs_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_basic")));
			}
			else
			{
				_dot_Clubs_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_basic"));
			}
		}
		
		/// <summary>
		/// _dot_Spades_5 is a different field from _dot_Spades_6, which appears at the top of this
		/// file. The digit in the method name selects the field, so mixing them up sends the event
		/// to the other dot.
		/// </summary>
		public void dot_Spades_5_dot_hide()
		{
            Log.Info("Sending event dot_Spades_5 dot_hide");
			ContextMarshaller.MarshalAsync(Game, () =>_dot_Spades_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_hide")));
		}
		
		/// <summary>
		/// Both branches address _dot_Spades_5. Only the marshalled branch logs, and the direct
		/// branch sends before returning.
		/// </summary>
		public void dot_Spades_5_dot_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
            	Log.Info("Sending event dot_Spades_5 dot_hide");
				ContextMarshaller.Marshal(Game, () => _dot_Spades_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_hide")));
			}
			else
			{
				_dot_Spades_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_hide"));
			}
		}
		
		/// <summary>
		/// Sends "dot_silver_static" to _dot_Spades_5 through MarshalAsync, with a new ParamEvent
		/// built when the lambda runs.
		/// </summary>
		public void dot_Spades_5_dot_silver_static()
		{
            Log.Info("Sending event dot_Spades_5 dot_silver_static");
			ContextMarshaller.MarshalAsync(Game, () =>_dot_Spades_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver_static")));
		}
		
		public void dot_Spades_5_dot_silver_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
            	Log.Info("Sending event dot_Spades_5 dot_silver_static");
				ContextMarshaller.Marshal(Game, () => _dot_Spades_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver_static")));
			}
			else
			{
				_dot_Spades_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver_static"));
			}
		}
		
		/// <summary>
		/// Passes "gift_active_static" to _dot_Spades_5 via MarshalAsync. The log text repeats the
		/// dot and event names separated by a space.
		/// </summary>
		public void dot_Spades_5_gift_active_static()
		{
            Log.Info("Sending event dot_Spades_5 gift_active_static");
			ContextMarshaller.MarshalAsync(Game, () =>_dot_Spades_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active_static")));
		}
		
		public void dot_Spades_5_gift_active_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
            	Log.Info("Sending event dot_Spades_5 gift_active_static");
				ContextMarshaller.Marshal(Game, () => _dot_Spades_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active_static")));
			}
			else
			{
				_dot_Spades_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active_static"));
			}
		}
		
		/// <summary>
		/// Sends "dot_silver" to _dot_Spades_5. Repeated calls each queue their own lambda, and
		/// nothing here collapses duplicate events.
		/// </summary>
		public void dot_Spades_5_dot_silver()
		{
            Log.Info("Sending event dot_Spades_5 dot_silver");
			ContextMarshaller.MarshalAsync(Game, () =>_dot_Spades_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver")));
		}
		
		public void dot_Spades_5_dot_silver_Sync(bool marshal = true)
		{
			if (marshal)
			{
            	Log.Info("Sending event dot_Spades_5 dot_silver");
				ContextMarshaller.Marshal(Game, () => _dot_Spades_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver")));
			}
			else
			{
				_dot_Spades_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver"));
			}
		}
		
		/// <summary>
		/// "gift_active" for _dot_Spades_5. Any exception from SendEvent surfaces wherever
		/// MarshalAsync runs the lambda, not in this method.
		/// </summary>
		public void dot_Spades_5_gift_active()
		{
            Log.Info("Sending event dot_Spades_5 gift_active");
			ContextMarshaller.MarshalAsync(Game, () =>_dot_Spades_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active")));
		}
		
		public void dot_Spades_5_gift_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
            	Log.Info("Sending event dot_Spades_5 gift_active");
				ContextMarshaller.Marshal(Game, () => _dot_Spades_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active")));
			}
			else
			{
				_dot_Spades_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active"));
			}
		}
		
		/// <summary>
		/// Sends "gift_basic" to _dot_Spades_5 via MarshalAsync. It is distinct from the
		/// _dot_Spades_6 gift_basic call at the top of this file.
		/// </summary>
		public void dot_Spades_5_gift_basic()
		{
            Log.Info("Sending event dot_Spades_5 gift_basic");
			ContextMarshaller.MarshalAsync(Game, () =>_dot_Spades_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_basic")));
		}
		
		public void dot_Spades_5_gift_basic_Sync(bool marshal = true)
		{
			if (marshal)
			{
            	Log.Info("Sending event dot_Spades_5 gift_basic");
				ContextMarshaller.Marshal(Game, () => _dot_Spades_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_basic")));
			}
			else
			{
				_dot_Spades_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_basic"));
			}
		}
		
		/// <summary>
		/// Completes the seven-event set for _dot_Spades_5 with "dot_basic".
		/// </summary>
		public void dot_Spades_5_dot_basic()
		{
            Log.Info("Sending event dot_Spades_5 dot_basic");
			ContextMarshaller.MarshalAsync(Game, () =>_dot_Spades_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_basic")));
		}
		
		public void dot_Spades_5_dot_basic_Sync(bool marshal = true)
		{
			if (marshal)
			{
            	Log.Info("Sending event dot_Spades_5 dot_basic");
				ContextMarshaller.Marshal(Game, () => _dot_Spades_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_basic")));
			}
			else
			{
				_dot_Spades_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_basic"));
			}
		}
		
		/// <summary>
		/// _dot_Diamonds_4 has three event names in this file: dot_hide, dot_silver_static and
		/// gift_active_static, each with a plain form and a _Sync form.
		/// </summary>
		public void dot_Diamonds_4_dot_hide()
		{
            Log.Info("Sending event dot_Diamonds_4 dot_hide");
			ContextMarshaller.MarshalAsync(Game, () =>_dot_Diamonds_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_hide")));
		}
		
		/// <summary>
		/// Same shape as the other dot_hide _Sync methods. Passing false sends "dot_hide" to
		/// _dot_Diamonds_4 immediately, without logging.
		/// </summary>
		public void dot_Diamonds_4_dot_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
            	Log.Info("Sending event dot_Diamonds_4 dot_hide");
				ContextMarshaller.Marshal(Game, () => _dot_Diamonds_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_hide")));
			}
			else
			{
				_dot_Diamonds_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_hide"));
			}
		}
		
		/// <summary>
		/// Sends "dot_silver_static" to _dot_Diamonds_4 through MarshalAsync. The field is read
		/// when the lambda runs.
		/// </summary>
		public void dot_Diamonds_4_dot_silver_static()
		{
            Log.Info("Sending event dot_Diamonds_4 dot_silver_static");
			ContextMarshaller.MarshalAsync(Game, () =>_dot_Diamonds_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver_static")));
		}
		
		public void dot_Diamonds_4_dot_silver_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
            	Log.Info("Sending event dot_Diamonds_4 dot_silver_static");
				ContextMarshaller.Marshal(Game, () => _dot_Diamonds_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver_static")));
			}
			else
			{
				_dot_Diamonds_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver_static"));
			}
		}
		
		/// <summary>
		/// Routes "gift_active_static" to _dot_Diamonds_4 via MarshalAsync after logging the
		/// request.
		/// </summary>
		public void dot_Diamonds_4_gift_active_static()
		{
            Log.Info("Sending event dot_Diamonds_4 gift_active_static");
			ContextMarshaller.MarshalAsync(Game, () =>_dot_Diamonds_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active_static")));
		}
		
		/// <summary>
		/// Last method in this part of the class. As elsewhere, the marshal flag decides between a
		/// logged Marshal call and an unlogged direct SendEvent on _dot_Diamonds_4.
		/// </summary>
		public void dot_Diamonds_4_gift_active_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
            	Log.Info("Sending event dot_Diamonds_4 gift_active_static");
				ContextMarshaller.Marshal(Game, () => _dot_Diamonds_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active_static")));
			}
			else
			{
				_dot_Diamonds_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active_static"));
			}
		}
	}
}
