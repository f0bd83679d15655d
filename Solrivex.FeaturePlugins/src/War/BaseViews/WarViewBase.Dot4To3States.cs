/*
 * Sends named string events to the state machines of six child elements (the `_dot_` fields for
 * Diamonds, Hearts, Clubs and Spades at 4, and Diamonds and Hearts at 3), one public method per
 * element and event. Every method builds a new `ParamEvent<string>` whose only content is the
 * event name and passes it to that element's `StateMachine.SendEvent`. Methods without a suffix
 * log first and then hand the send to `ContextMarshaller.MarshalAsync` against `Game`. The `_Sync`
 * methods go through `ContextMarshaller.Marshal` by default, or call `SendEvent` directly when
 * `marshal` is false. The shared state is `Game` plus the element fields, which the queued
 * delegates read only when they run.
 */
using System;
using Pulse;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.War.BaseViews
{
	public partial class WarViewBase : Node
	{
		/// <summary>
		/// Logs the request, then queues a delegate that sends "dot_silver" to `_dot_Diamonds_4`.
		/// The method is void and keeps nothing from `MarshalAsync`, so the caller cannot tell
		/// when, or whether, the event was applied.
		/// </summary>
		public void dot_Diamonds_4_dot_silver()
		{
			// The log is written on the calling thread before marshalling, so it records that a
			// send was requested, not that the state machine handled it.
			Log.Info("Sending event dot_Diamonds_4 dot_silver", null);
			// The lambda captures `this` and reads `_dot_Diamonds_4` when it runs, not when it is
			// queued. If the field is reassigned in between, the new element gets the event, and a
			// null field or machine fails inside the delegate rather than here.
			ContextMarshaller.MarshalAsync(Game, () => _dot_Diamonds_4.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")));
		}

		/// <summary>
		/// `marshal` defaults to true, so a bare call behaves like the plain method except that it
		/// uses `Marshal` instead of `MarshalAsync`. Passing false bypasses `ContextMarshaller` and
		/// `Game` entirely.
		/// </summary>
		public void dot_Diamonds_4_dot_silver_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Diamonds_4 dot_silver", null);
				// Same event and same `Game` target as the plain variant; only the marshaller
				// entry point differs. This method returns only after `Marshal` itself has
				// returned.
				ContextMarshaller.Marshal(Game, () => _dot_Diamonds_4.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")));
			}
			else
			{
				// The direct path writes no log line, so traces show nothing for these sends. Any
				// exception from `SendEvent`, or a null `_dot_Diamonds_4`, is thrown straight to
				// the caller.
				_dot_Diamonds_4.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
			}
		}

		/// <summary>
		/// Same pattern with the event name "gift_active". The literal string is the only thing
		/// telling the state machine which transition is meant, so it must match the name the
		/// machine expects exactly.
		/// </summary>
		public void dot_Diamonds_4_gift_active()
		{
			Log.Info("Sending event dot_Diamonds_4 gift_active", null);
			ContextMarshaller.MarshalAsync(Game, () => _dot_Diamonds_4.StateMachine.SendEvent(new ParamEvent<string>("gift_active")));
		}

		/// <summary>
		/// Sync form of the "gift_active" send for `_dot_Diamonds_4`. With `marshal` true, the log
		/// line and the send stay together in one branch.
		/// </summary>
		public void dot_Diamonds_4_gift_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Diamonds_4 gift_active", null);
				ContextMarshaller.Marshal(Game, () => _dot_Diamonds_4.StateMachine.SendEvent(new ParamEvent<string>("gift_active")));
			}
			else
			{
				_dot_Diamonds_4.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
			}
		}

		/// <summary>
		/// Sends "gift_basic". Each call allocates a fresh `ParamEvent`, so repeated calls deliver
		/// separate events rather than reusing one instance.
		/// </summary>
		public void dot_Diamonds_4_gift_basic()
		{
			Log.Info("Sending event dot_Diamonds_4 gift_basic", null);
			ContextMarshaller.MarshalAsync(Game, () => _dot_Diamonds_4.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")));
		}

		/// <summary>
		/// With `marshal` false, the event reaches the state machine before this method returns, on
		/// whatever thread called it.
		/// </summary>
		public void dot_Diamonds_4_gift_basic_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Diamonds_4 gift_basic", null);
				ContextMarshaller.Marshal(Game, () => _dot_Diamonds_4.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")));
			}
			else
			{
				_dot_Diamonds_4.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
			}
		}

		/// <summary>
		/// Sends "dot_basic" to `_dot_Diamonds_4`. It is the last `_dot_Diamonds_4` sender before
		/// the Hearts 4 group begins.
		/// </summary>
		public void dot_Diamonds_4_dot_basic()
		{
			Log.Info("Sending event dot_Diamonds_4 dot_basic", null);
			ContextMarshaller.MarshalAsync(Game, () => _dot_Diamonds_4.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")));
		}

		/// <summary>
		/// Both branches send the identical "dot_basic" event; they differ only in routing and in
		/// whether a log line is written.
		/// </summary>
		public void dot_Diamonds_4_dot_basic_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Diamonds_4 dot_basic", null);
				ContextMarshaller.Marshal(Game, () => _dot_Diamonds_4.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")));
			}
			else
			{
				_dot_Diamonds_4.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
			}
		}

		/// <summary>
		/// Hearts 4 group starts here with "dot_hide". This element has senders for seven events,
		/// including the `_static` forms, and each one targets `_dot_Hearts_4`.
		/// </summary>
		public void dot_Hearts_4_dot_hide()
		{
			Log.Info("Sending event dot_Hearts_4 dot_hide", null);
			// The delegate builds its `ParamEvent` only when it runs, so nothing is allocated for
			// the event until the marshaller executes it.
			ContextMarshaller.MarshalAsync(Game, () => _dot_Hearts_4.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")));
		}

		/// <summary>
		/// `marshal` true logs and routes through `Marshal` with `Game`. False skips the log and
		/// sends inline.
		/// </summary>
		public void dot_Hearts_4_dot_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Hearts_4 dot_hide", null);
				ContextMarshaller.Marshal(Game, () => _dot_Hearts_4.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")));
			}
			else
			{
				_dot_Hearts_4.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
			}
		}

		/// <summary>
		/// "dot_silver_static" is a different string from "dot_silver". The state machine receives
		/// it as a separate event, and nothing here interprets the `_static` suffix.
		/// </summary>
		public void dot_Hearts_4_dot_silver_static()
		{
			Log.Info("Sending event dot_Hearts_4 dot_silver_static", null);
			ContextMarshaller.MarshalAsync(Game, () => _dot_Hearts_4.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")));
		}

		/// <summary>
		/// Sync form of the `_static` silver send for `_dot_Hearts_4`, built the same way as the
		/// Diamonds 4 Sync methods.
		/// </summary>
		public void dot_Hearts_4_dot_silver_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Hearts_4 dot_silver_static", null);
				ContextMarshaller.Marshal(Game, () => _dot_Hearts_4.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")));
			}
			else
			{
				_dot_Hearts_4.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
			}
		}

		/// <summary>
		/// Sends "gift_active_static", which is likewise a distinct event name from "gift_active"
		/// as far as this code is concerned.
		/// </summary>
		public void dot_Hearts_4_gift_active_static()
		{
			Log.Info("Sending event dot_Hearts_4 gift_active_static", null);
			ContextMarshaller.MarshalAsync(Game, () => _dot_Hearts_4.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static")));
		}

		public void dot_Hearts_4_gift_active_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Hearts_4 gift_active_static", null);
				ContextMarshaller.Marshal(Game, () => _dot_Hearts_4.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static")));
			}
			else
			{
				_dot_Hearts_4.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
			}
		}

		/// <summary>
		/// Plain "dot_silver" for `_dot_Hearts_4`. It matches the Diamonds 4 sender except for the
		/// field the lambda reads.
		/// </summary>
		public void dot_Hearts_4_dot_silver()
		{
			Log.Info("Sending event dot_Hearts_4 dot_silver", null);
			ContextMarshaller.MarshalAsync(Game, () => _dot_Hearts_4.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")));
		}

		/// <summary>
		/// When `marshal` is false, a null `_dot_Hearts_4` or a null `StateMachine` throws a
		/// `NullReferenceException` straight to the caller.
		/// </summary>
		public void dot_Hearts_4_dot_silver_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Hearts_4 dot_silver", null);
				ContextMarshaller.Marshal(Game, () => _dot_Hearts_4.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")));
			}
			else
			{
				_dot_Hearts_4.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
			}
		}

		/// <summary>
		/// Sends "gift_active" through `MarshalAsync`. Calling it does not wait for the event to
		/// reach the state machine.
		/// </summary>
		public void dot_Hearts_4_gift_active()
		{
			Log.Info("Sending event dot_Hearts_4 gift_active", null);
			ContextMarshaller.MarshalAsync(Game, () => _dot_Hearts_4.StateMachine.SendEvent(new ParamEvent<string>("gift_active")));
		}

		public void dot_Hearts_4_gift_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Hearts_4 gift_active", null);
				ContextMarshaller.Marshal(Game, () => _dot_Hearts_4.StateMachine.SendEvent(new ParamEvent<string>("gift_active")));
			}
			else
			{
				_dot_Hearts_4.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
			}
		}

		/// <summary>
		/// Sends "gift_basic". The log text names the element and the event, so those two fields
		/// are what tell these calls apart in the log.
		/// </summary>
		public void dot_Hearts_4_gift_basic()
		{
			Log.Info("Sending event dot_Hearts_4 gift_basic", null);
			ContextMarshaller.MarshalAsync(Game, () => _dot_Hearts_4.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")));
		}

		public void dot_Hearts_4_gift_basic_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Hearts_4 gift_basic", null);
				ContextMarshaller.Marshal(Game, () => _dot_Hearts_4.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")));
			}
			else
			{
				_dot_Hearts_4.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
			}
		}

		/// <summary>
		/// Sends "dot_basic" to `_dot_Hearts_4`, the last of the seven Hearts 4 senders.
		/// </summary>
		public void dot_Hearts_4_dot_basic()
		{
			Log.Info("Sending event dot_Hearts_4 dot_basic", null);
			ContextMarshaller.MarshalAsync(Game, () => _dot_Hearts_4.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")));
		}

		/// <summary>
		/// Routing is chosen per call, so one element can receive a mix of marshalled and direct
		/// sends, depending on what each caller passes.
		/// </summary>
		public void dot_Hearts_4_dot_basic_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Hearts_4 dot_basic", null);
				ContextMarshaller.Marshal(Game, () => _dot_Hearts_4.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")));
			}
			else
			{
				_dot_Hearts_4.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
			}
		}

		/// <summary>
		/// Clubs 4 group with the same seven event names, all aimed at `_dot_Clubs_4`.
		/// </summary>
		public void dot_Clubs_4_dot_hide()
		{
			Log.Info("Sending event dot_Clubs_4 dot_hide", null);
			ContextMarshaller.MarshalAsync(Game, () => _dot_Clubs_4.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")));
		}

		/// <summary>
		/// A misspelled event string here would still compile and still be sent, because the name
		/// is a plain string literal rather than a typed value.
		/// </summary>
		public void dot_Clubs_4_dot_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Clubs_4 dot_hide", null);
				ContextMarshaller.Marshal(Game, () => _dot_Clubs_4.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")));
			}
			else
			{
				_dot_Clubs_4.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
			}
		}

		/// <summary>
		/// "dot_silver_static" for `_dot_Clubs_4`, queued through `MarshalAsync` like the other
		/// plain senders.
		/// </summary>
		public void dot_Clubs_4_dot_silver_static()
		{
			Log.Info("Sending event dot_Clubs_4 dot_silver_static", null);
			ContextMarshaller.MarshalAsync(Game, () => _dot_Clubs_4.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")));
		}

		public void dot_Clubs_4_dot_silver_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Clubs_4 dot_silver_static", null);
				ContextMarshaller.Marshal(Game, () => _dot_Clubs_4.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")));
			}
			else
			{
				_dot_Clubs_4.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
			}
		}

		/// <summary>
		/// Sends "gift_active_static" to `_dot_Clubs_4`. The lambda reads the field when it runs,
		/// just as in the other groups.
		/// </summary>
		public void dot_Clubs_4_gift_active_static()
		{
			Log.Info("Sending event dot_Clubs_4 gift_active_static", null);
			ContextMarshaller.MarshalAsync(Game, () => _dot_Clubs_4.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static")));
		}

		public void dot_Clubs_4_gift_active_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Clubs_4 gift_active_static", null);
				ContextMarshaller.Marshal(Game, () => _dot_Clubs_4.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static")));
			}
			else
			{
				_dot_Clubs_4.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
			}
		}

		/// <summary>
		/// "dot_silver" for `_dot_Clubs_4`. Only the field and the log text differ from the Hearts
		/// 4 version.
		/// </summary>
		public void dot_Clubs_4_dot_silver()
		{
			Log.Info("Sending event dot_Clubs_4 dot_silver", null);
			ContextMarshaller.MarshalAsync(Game, () => _dot_Clubs_4.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")));
		}

		public void dot_Clubs_4_dot_silver_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Clubs_4 dot_silver", null);
				ContextMarshaller.Marshal(Game, () => _dot_Clubs_4.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")));
			}
			else
			{
				_dot_Clubs_4.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
			}
		}

		/// <summary>
		/// Sends "gift_active". Changing the string here affects only Clubs 4; the other elements
		/// have their own literals.
		/// </summary>
		public void dot_Clubs_4_gift_active()
		{
			Log.Info("Sending event dot_Clubs_4 gift_active", null);
			ContextMarshaller.MarshalAsync(Game, () => _dot_Clubs_4.StateMachine.SendEvent(new ParamEvent<string>("gift_active")));
		}

		public void dot_Clubs_4_gift_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Clubs_4 gift_active", null);
				ContextMarshaller.Marshal(Game, () => _dot_Clubs_4.StateMachine.SendEvent(new ParamEvent<string>("gift_active")));
			}
			else
			{
				_dot_Clubs_4.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
			}
		}

		/// <summary>
		/// Sends "gift_basic" to `_dot_Clubs_4`.
		/// </summary>
		public void dot_Clubs_4_gift_basic()
		{
			Log.Info("Sending event dot_Clubs_4 gift_basic", null);
			ContextMarshaller.MarshalAsync(Game, () => _dot_Clubs_4.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")));
		}

		public void dot_Clubs_4_gift_basic_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Clubs_4 gift_basic", null);
				ContextMarshaller.Marshal(Game, () => _dot_Clubs_4.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")));
			}
			else
			{
				_dot_Clubs_4.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
			}
		}

		/// <summary>
		/// Sends "dot_basic", the last Clubs 4 sender.
		/// </summary>
		public void dot_Clubs_4_dot_basic()
		{
			Log.Info("Sending event dot_Clubs_4 dot_basic", null);
			ContextMarshaller.MarshalAsync(Game, () => _dot_Clubs_4.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")));
		}

		/// <summary>
		/// The default `marshal` = true keeps the log and the send together. Pass false only where
		/// the caller can call `SendEvent` on `_dot_Clubs_4` directly.
		/// </summary>
		public void dot_Clubs_4_dot_basic_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Clubs_4 dot_basic", null);
				ContextMarshaller.Marshal(Game, () => _dot_Clubs_4.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")));
			}
			else
			{
				_dot_Clubs_4.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
			}
		}

		/// <summary>
		/// Spades 4 group with the same seven event names, all aimed at `_dot_Spades_4`.
		/// </summary>
		public void dot_Spades_4_dot_hide()
		{
			Log.Info("Sending event dot_Spades_4 dot_hide", null);
			ContextMarshaller.MarshalAsync(Game, () => _dot_Spades_4.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")));
		}

		/// <summary>
		/// Direct mode runs `SendEvent` synchronously in the caller's stack, so anything the state
		/// machine does in response also happens before this method returns.
		/// </summary>
		public void dot_Spades_4_dot_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Spades_4 dot_hide", null);
				ContextMarshaller.Marshal(Game, () => _dot_Spades_4.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")));
			}
			else
			{
				_dot_Spades_4.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
			}
		}

		/// <summary>
		/// "dot_silver_static" for `_dot_Spades_4`.
		/// </summary>
		public void dot_Spades_4_dot_silver_static()
		{
			Log.Info("Sending event dot_Spades_4 dot_silver_static", null);
			ContextMarshaller.MarshalAsync(Game, () => _dot_Spades_4.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")));
		}

		public void dot_Spades_4_dot_silver_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Spades_4 dot_silver_static", null);
				ContextMarshaller.Marshal(Game, () => _dot_Spades_4.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")));
			}
			else
			{
				_dot_Spades_4.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
			}
		}

		/// <summary>
		/// "gift_active_static" for `_dot_Spades_4`, queued through `MarshalAsync`.
		/// </summary>
		public void dot_Spades_4_gift_active_static()
		{
			Log.Info("Sending event dot_Spades_4 gift_active_static", null);
			ContextMarshaller.MarshalAsync(Game, () => _dot_Spades_4.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static")));
		}

		public void dot_Spades_4_gift_active_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Spades_4 gift_active_static", null);
				ContextMarshaller.Marshal(Game, () => _dot_Spades_4.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static")));
			}
			else
			{
				_dot_Spades_4.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
			}
		}

		/// <summary>
		/// "dot_silver" for `_dot_Spades_4`.
		/// </summary>
		public void dot_Spades_4_dot_silver()
		{
			Log.Info("Sending event dot_Spades_4 dot_silver", null);
			ContextMarshaller.MarshalAsync(Game, () => _dot_Spades_4.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")));
		}

		public void dot_Spades_4_dot_silver_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Spades_4 dot_silver", null);
				ContextMarshaller.Marshal(Game, () => _dot_Spades_4.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")));
			}
			else
			{
				_dot_Spades_4.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
			}
		}

		/// <summary>
		/// "gift_active" for `_dot_Spades_4`. No result or completion signal comes back to the
		/// caller.
		/// </summary>
		public void dot_Spades_4_gift_active()
		{
			Log.Info("Sending event dot_Spades_4 gift_active", null);
			ContextMarshaller.MarshalAsync(Game, () => _dot_Spades_4.StateMachine.SendEvent(new ParamEvent<string>("gift_active")));
		}

		public void dot_Spades_4_gift_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Spades_4 gift_active", null);
				ContextMarshaller.Marshal(Game, () => _dot_Spades_4.StateMachine.SendEvent(new ParamEvent<string>("gift_active")));
			}
			else
			{
				_dot_Spades_4.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
			}
		}

		/// <summary>
		/// "gift_basic" for `_dot_Spades_4`.
		/// </summary>
		public void dot_Spades_4_gift_basic()
		{
			Log.Info("Sending event dot_Spades_4 gift_basic", null);
			ContextMarshaller.MarshalAsync(Game, () => _dot_Spades_4.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")));
		}

		public void dot_Spades_4_gift_basic_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Spades_4 gift_basic", null);
				ContextMarshaller.Marshal(Game, () => _dot_Spades_4.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")));
			}
			else
			{
				_dot_Spades_4.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
			}
		}

		/// <summary>
		/// "dot_basic", the last Spades 4 sender.
		/// </summary>
		public void dot_Spades_4_dot_basic()
		{
			Log.Info("Sending event dot_Spades_4 dot_basic", null);
			ContextMarshaller.MarshalAsync(Game, () => _dot_Spades_4.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")));
		}

		/// <summary>
		/// Same branch layout as every other `_Sync` method: log plus `Marshal` when true, a bare
		/// `SendEvent` when false.
		/// </summary>
		public void dot_Spades_4_dot_basic_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Spades_4 dot_basic", null);
				ContextMarshaller.Marshal(Game, () => _dot_Spades_4.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")));
			}
			else
			{
				_dot_Spades_4.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
			}
		}

		/// <summary>
		/// Diamonds 3 group starts here, targeting `_dot_Diamonds_3` with the same seven event
		/// names as Hearts 4.
		/// </summary>
		public void dot_Diamonds_3_dot_hide()
		{
			Log.Info("Sending event dot_Diamonds_3 dot_hide", null);
			ContextMarshaller.MarshalAsync(Game, () => _dot_Diamonds_3.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")));
		}

		/// <summary>
		/// Sync "dot_hide" for `_dot_Diamonds_3`. The unmarshalled path leaves no log entry.
		/// </summary>
		public void dot_Diamonds_3_dot_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Diamonds_3 dot_hide", null);
				ContextMarshaller.Marshal(Game, () => _dot_Diamonds_3.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")));
			}
			else
			{
				_dot_Diamonds_3.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
			}
		}

		/// <summary>
		/// "dot_silver_static" for `_dot_Diamonds_3`.
		/// </summary>
		public void dot_Diamonds_3_dot_silver_static()
		{
			Log.Info("Sending event dot_Diamonds_3 dot_silver_static", null);
			ContextMarshaller.MarshalAsync(Game, () => _dot_Diamonds_3.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")));
		}

		public void dot_Diamonds_3_dot_silver_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Diamonds_3 dot_silver_static", null);
				ContextMarshaller.Marshal(Game, () => _dot_Diamonds_3.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")));
			}
			else
			{
				_dot_Diamonds_3.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
			}
		}

		/// <summary>
		/// "gift_active_static" for `_dot_Diamonds_3`.
		/// </summary>
		public void dot_Diamonds_3_gift_active_static()
		{
			Log.Info("Sending event dot_Diamonds_3 gift_active_static", null);
			ContextMarshaller.MarshalAsync(Game, () => _dot_Diamonds_3.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static")));
		}

		public void dot_Diamonds_3_gift_active_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Diamonds_3 gift_active_static", null);
				ContextMarshaller.Marshal(Game, () => _dot_Diamonds_3.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static")));
			}
			else
			{
				_dot_Diamonds_3.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
			}
		}

		/// <summary>
		/// "dot_silver" for `_dot_Diamonds_3`. It is a separate field from `_dot_Diamonds_4`, so
		/// the two elements' states change independently.
		/// </summary>
		public void dot_Diamonds_3_dot_silver()
		{
			Log.Info("Sending event dot_Diamonds_3 dot_silver", null);
			ContextMarshaller.MarshalAsync(Game, () => _dot_Diamonds_3.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")));
		}

		public void dot_Diamonds_3_dot_silver_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Diamonds_3 dot_silver", null);
				ContextMarshaller.Marshal(Game, () => _dot_Diamonds_3.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")));
			}
			else
			{
				_dot_Diamonds_3.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
			}
		}

		/// <summary>
		/// "gift_active" for `_dot_Diamonds_3`.
		/// </summary>
		public void dot_Diamonds_3_gift_active()
		{
			Log.Info("Sending event dot_Diamonds_3 gift_active", null);
			ContextMarshaller.MarshalAsync(Game, () => _dot_Diamonds_3.StateMachine.SendEvent(new ParamEvent<string>("gift_active")));
		}

		public void dot_Diamonds_3_gift_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Diamonds_3 gift_active", null);
				ContextMarshaller.Marshal(Game, () => _dot_Diamonds_3.StateMachine.SendEvent(new ParamEvent<string>("gift_active")));
			}
			else
			{
				_dot_Diamonds_3.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
			}
		}

		/// <summary>
		/// "gift_basic" for `_dot_Diamonds_3`.
		/// </summary>
		public void dot_Diamonds_3_gift_basic()
		{
			Log.Info("Sending event dot_Diamonds_3 gift_basic", null);
			ContextMarshaller.MarshalAsync(Game, () => _dot_Diamonds_3.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")));
		}

		public void dot_Diamonds_3_gift_basic_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Diamonds_3 gift_basic", null);
				ContextMarshaller.Marshal(Game, () => _dot_Diamonds_3.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")));
			}
			else
			{
				_dot_Diamonds_3.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
			}
		}

		/// <summary>
		/// "dot_basic" for `_dot_Diamonds_3`, the last sender in this group.
		/// </summary>
		public void dot_Diamonds_3_dot_basic()
		{
			Log.Info("Sending event dot_Diamonds_3 dot_basic", null);
			ContextMarshaller.MarshalAsync(Game, () => _dot_Diamonds_3.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")));
		}

		/// <summary>
		/// Exceptions in the marshalled branch come from inside `Marshal`'s delegate. In the direct
		/// branch they come from `SendEvent` itself.
		/// </summary>
		public void dot_Diamonds_3_dot_basic_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event dot_Diamonds_3 dot_basic", null);
				ContextMarshaller.Marshal(Game, () => _dot_Diamonds_3.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")));
			}
			else
			{
				_dot_Diamonds_3.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
			}
		}

		/// <summary>
		/// Hearts 3 "dot_hide", queued through `MarshalAsync`. It has no `_Sync` companion, so
		/// callers wanting the direct or `Marshal` route for `_dot_Hearts_3` cannot get it from
		/// this method.
		/// </summary>
		public void dot_Hearts_3_dot_hide()
		{
			Log.Info("Sending event dot_Hearts_3 dot_hide", null);
			// As elsewhere, `_dot_Hearts_3` is read when the delegate runs, so it must be assigned
			// by then or the queued send throws.
			ContextMarshaller.MarshalAsync(Game, () => _dot_Hearts_3.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")));
		}
	}
}
