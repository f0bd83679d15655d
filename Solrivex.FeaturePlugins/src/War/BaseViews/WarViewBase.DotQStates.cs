/*
 * Sends fixed string events, each wrapped in a new ParamEvent<string>, to the StateMachine of one
 * of five fields: _dot_Diamonds_Q, _dot_Hearts_Q, _dot_Clubs_Q, _dot_Spades_Q and _dot_Diamonds_J.
 * Each event has two public methods. The plain method logs and hands the send to
 * ContextMarshaller.MarshalAsync with Game. The _Sync method by default logs and hands it to
 * ContextMarshaller.Marshal, or, with marshal false, calls SendEvent directly without logging. The
 * four _Q fields each get seven events (dot_hide, dot_silver_static, gift_active_static,
 * dot_silver, gift_active, gift_basic, dot_basic), while _dot_Diamonds_J gets the first four. The
 * methods share only Game and those fields and do not call one another.
 */
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;

using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Machines;

namespace Solrivex.FeaturePlugins.War.BaseViews
{
	public partial class WarViewBase : Node
	{

		/// <summary>
		/// Sends dot_hide to _dot_Diamonds_Q through MarshalAsync; the method returns void, so the
		/// caller gets no result telling whether the machine accepted the event.
		/// </summary>
		public void dot_Diamonds_Q_dot_hide()
		{
			// The log line is written on the caller's thread before the hand-off, so it appears
			// even if the queued lambda later throws or never runs.
			Log.Info ("Sending event dot_Diamonds_Q dot_hide");
			ContextMarshaller.MarshalAsync(Game, () =>
										   {
											   // The lambda captures this, so _dot_Diamonds_Q is
											   // read when the lambda runs, not when the method is
											   // called; a null field at that moment throws
											   // wherever the lambda executes.
											   _dot_Diamonds_Q.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
										   });
		}

		/// <summary>
		/// Same event as the method above, but routed through Marshal instead of MarshalAsync;
		/// marshal defaults to true, so a bare call takes the logged, marshalled branch.
		/// </summary>
		public void dot_Diamonds_Q_dot_hide_Sync(bool marshal = true)
		{
			// The flag only chooses the route; both branches send the identical dot_hide string to
			// the same field.
			if (marshal)
			{
				Log.Info ("Sending event dot_Diamonds_Q dot_hide");
				ContextMarshaller.Marshal(Game, () =>
										  {
											  _dot_Diamonds_Q.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
										  });
			}
			else
			{
				// With marshal false, the event is sent at once on the calling thread, Log.Info is
				// skipped, and any exception from SendEvent or from a null field reaches the
				// caller directly.
				_dot_Diamonds_Q.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
			}
		}

		/// <summary>
		/// Sends dot_silver_static to _dot_Diamonds_Q; the log text and the event string are
		/// separate literals, so renaming the event means editing both, and the compiler does not
		/// check the name against the machine.
		/// </summary>
		public void dot_Diamonds_Q_dot_silver_static()
		{
			Log.Info ("Sending event dot_Diamonds_Q dot_silver_static");
			ContextMarshaller.MarshalAsync(Game, () =>
										   {
											   // A fresh ParamEvent<string> is built each time the
											   // lambda runs, so no event object is shared between
											   // sends.
											   _dot_Diamonds_Q.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
										   });
		}

		/// <summary>
		/// Synchronous counterpart of dot_silver_static. For example, calling it with no argument
		/// logs "Sending event dot_Diamonds_Q dot_silver_static" and then calls Marshal.
		/// </summary>
		public void dot_Diamonds_Q_dot_silver_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event dot_Diamonds_Q dot_silver_static");
				ContextMarshaller.Marshal(Game, () =>
										  {
											  _dot_Diamonds_Q.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
										  });
			}
			else
			{
				// Unmarshalled path: there is no logging here, so sends made this way leave no
				// trace in the log.
				_dot_Diamonds_Q.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
			}
		}

		/// <summary>
		/// Sends gift_active_static to _dot_Diamonds_Q. Two calls in a row queue two separate
		/// lambdas, and nothing here merges duplicate events.
		/// </summary>
		public void dot_Diamonds_Q_gift_active_static()
		{
			Log.Info ("Sending event dot_Diamonds_Q gift_active_static");
			ContextMarshaller.MarshalAsync(Game, () =>
										   {
											   _dot_Diamonds_Q.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
										   });
		}

		/// <summary>
		/// The _Sync form of gift_active_static; the log message differs from the async method's
		/// only in which marshaller call follows it.
		/// </summary>
		public void dot_Diamonds_Q_gift_active_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event dot_Diamonds_Q gift_active_static");
				ContextMarshaller.Marshal(Game, () =>
										  {
											  _dot_Diamonds_Q.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
										  });
			}
			else
			{
				_dot_Diamonds_Q.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
			}
		}

		/// <summary>
		/// Sends dot_silver to _dot_Diamonds_Q; it differs from dot_silver_static only in the event
		/// string, so any difference in effect comes from how the state machine treats the two
		/// names.
		/// </summary>
		public void dot_Diamonds_Q_dot_silver()
		{
			Log.Info ("Sending event dot_Diamonds_Q dot_silver");
			ContextMarshaller.MarshalAsync(Game, () =>
										   {
											   _dot_Diamonds_Q.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
										   });
		}

		/// <summary>
		/// With the default marshal true, this logs and then passes the send to Marshal. With
		/// false, it calls SendEvent straight away.
		/// </summary>
		public void dot_Diamonds_Q_dot_silver_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event dot_Diamonds_Q dot_silver");
				ContextMarshaller.Marshal(Game, () =>
										  {
											  _dot_Diamonds_Q.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
										  });
			}
			else
			{
				_dot_Diamonds_Q.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
			}
		}

		/// <summary>
		/// Sends gift_active to _dot_Diamonds_Q through MarshalAsync.
		/// </summary>
		public void dot_Diamonds_Q_gift_active()
		{
			Log.Info ("Sending event dot_Diamonds_Q gift_active");
			ContextMarshaller.MarshalAsync(Game, () =>
										   {
											   // Only the string literal distinguishes this lambda
											   // from its neighbours; the target field and the
											   // wrapper type are the same throughout the
											   // _dot_Diamonds_Q group.
											   _dot_Diamonds_Q.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
										   });
		}

		/// <summary>
		/// The _Sync form of gift_active for _dot_Diamonds_Q; marshal picks between Marshal and a
		/// direct SendEvent.
		/// </summary>
		public void dot_Diamonds_Q_gift_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event dot_Diamonds_Q gift_active");
				ContextMarshaller.Marshal(Game, () =>
										  {
											  _dot_Diamonds_Q.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
										  });
			}
			else
			{
				_dot_Diamonds_Q.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
			}
		}

		/// <summary>
		/// Sends gift_basic to _dot_Diamonds_Q through MarshalAsync.
		/// </summary>
		public void dot_Diamonds_Q_gift_basic()
		{
			Log.Info ("Sending event dot_Diamonds_Q gift_basic");
			ContextMarshaller.MarshalAsync(Game, () =>
										   {
											   _dot_Diamonds_Q.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
										   });
		}

		/// <summary>
		/// The _Sync form of gift_basic. For example, gift_basic_Sync(false) sends gift_basic
		/// immediately and writes no log line.
		/// </summary>
		public void dot_Diamonds_Q_gift_basic_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event dot_Diamonds_Q gift_basic");
				ContextMarshaller.Marshal(Game, () =>
										  {
											  _dot_Diamonds_Q.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
										  });
			}
			else
			{
				_dot_Diamonds_Q.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
			}
		}

		/// <summary>
		/// Sends dot_basic, the last of the seven events in the _dot_Diamonds_Q group.
		/// </summary>
		public void dot_Diamonds_Q_dot_basic()
		{
			Log.Info ("Sending event dot_Diamonds_Q dot_basic");
			ContextMarshaller.MarshalAsync(Game, () =>
										   {
											   _dot_Diamonds_Q.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
										   });
		}

		/// <summary>
		/// The _Sync form of dot_basic for _dot_Diamonds_Q.
		/// </summary>
		public void dot_Diamonds_Q_dot_basic_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event dot_Diamonds_Q dot_basic");
				ContextMarshaller.Marshal(Game, () =>
										  {
											  _dot_Diamonds_Q.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
										  });
			}
			else
			{
				_dot_Diamonds_Q.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
			}
		}

		/// <summary>
		/// Start of the _dot_Hearts_Q group. Its seven method pairs match the _dot_Diamonds_Q ones
		/// except for the target field and the log text, so adding an event to every _Q field takes
		/// four new pairs.
		/// </summary>
		public void dot_Hearts_Q_dot_hide()
		{
			// The field name appears in both the log text and the lambda, so copying a method to
			// another field means changing both places.
			Log.Info ("Sending event dot_Hearts_Q dot_hide");
			ContextMarshaller.MarshalAsync(Game, () =>
										   {
											   _dot_Hearts_Q.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
										   });
		}

		/// <summary>
		/// For example, dot_Hearts_Q_dot_hide_Sync() logs "Sending event dot_Hearts_Q dot_hide" and
		/// calls Marshal, while dot_Hearts_Q_dot_hide_Sync(false) calls SendEvent directly without
		/// logging.
		/// </summary>
		public void dot_Hearts_Q_dot_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event dot_Hearts_Q dot_hide");
				ContextMarshaller.Marshal(Game, () =>
										  {
											  _dot_Hearts_Q.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
										  });
			}
			else
			{
				_dot_Hearts_Q.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
			}
		}

		/// <summary>
		/// Sends dot_silver_static to _dot_Hearts_Q through MarshalAsync.
		/// </summary>
		public void dot_Hearts_Q_dot_silver_static()
		{
			Log.Info ("Sending event dot_Hearts_Q dot_silver_static");
			ContextMarshaller.MarshalAsync(Game, () =>
										   {
											   _dot_Hearts_Q.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
										   });
		}

		/// <summary>
		/// The _Sync form of dot_silver_static for _dot_Hearts_Q.
		/// </summary>
		public void dot_Hearts_Q_dot_silver_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event dot_Hearts_Q dot_silver_static");
				ContextMarshaller.Marshal(Game, () =>
										  {
											  _dot_Hearts_Q.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
										  });
			}
			else
			{
				_dot_Hearts_Q.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
			}
		}

		/// <summary>
		/// Sends gift_active_static to _dot_Hearts_Q through MarshalAsync.
		/// </summary>
		public void dot_Hearts_Q_gift_active_static()
		{
			Log.Info ("Sending event dot_Hearts_Q gift_active_static");
			ContextMarshaller.MarshalAsync(Game, () =>
										   {
											   _dot_Hearts_Q.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
										   });
		}

		/// <summary>
		/// The _Sync form of gift_active_static for _dot_Hearts_Q.
		/// </summary>
		public void dot_Hearts_Q_gift_active_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event dot_Hearts_Q gift_active_static");
				ContextMarshaller.Marshal(Game, () =>
										  {
											  _dot_Hearts_Q.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
										  });
			}
			else
			{
				_dot_Hearts_Q.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
			}
		}

		/// <summary>
		/// Sends dot_silver to _dot_Hearts_Q through MarshalAsync.
		/// </summary>
		public void dot_Hearts_Q_dot_silver()
		{
			Log.Info ("Sending event dot_Hearts_Q dot_silver");
			ContextMarshaller.MarshalAsync(Game, () =>
										   {
											   _dot_Hearts_Q.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
										   });
		}

		/// <summary>
		/// The _Sync form of dot_silver for _dot_Hearts_Q.
		/// </summary>
		public void dot_Hearts_Q_dot_silver_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event dot_Hearts_Q dot_silver");
				ContextMarshaller.Marshal(Game, () =>
										  {
											  _dot_Hearts_Q.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
										  });
			}
			else
			{
				_dot_Hearts_Q.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
			}
		}

		/// <summary>
		/// Sends gift_active to _dot_Hearts_Q through MarshalAsync.
		/// </summary>
		public void dot_Hearts_Q_gift_active()
		{
			Log.Info ("Sending event dot_Hearts_Q gift_active");
			ContextMarshaller.MarshalAsync(Game, () =>
										   {
											   _dot_Hearts_Q.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
										   });
		}

		/// <summary>
		/// The _Sync form of gift_active for _dot_Hearts_Q.
		/// </summary>
		public void dot_Hearts_Q_gift_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event dot_Hearts_Q gift_active");
				ContextMarshaller.Marshal(Game, () =>
										  {
											  _dot_Hearts_Q.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
										  });
			}
			else
			{
				_dot_Hearts_Q.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
			}
		}

		/// <summary>
		/// Sends gift_basic to _dot_Hearts_Q through MarshalAsync.
		/// </summary>
		public void dot_Hearts_Q_gift_basic()
		{
			Log.Info ("Sending event dot_Hearts_Q gift_basic");
			ContextMarshaller.MarshalAsync(Game, () =>
										   {
											   _dot_Hearts_Q.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
										   });
		}

		/// <summary>
		/// The _Sync form of gift_basic for _dot_Hearts_Q.
		/// </summary>
		public void dot_Hearts_Q_gift_basic_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event dot_Hearts_Q gift_basic");
				ContextMarshaller.Marshal(Game, () =>
										  {
											  _dot_Hearts_Q.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
										  });
			}
			else
			{
				_dot_Hearts_Q.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
			}
		}

		/// <summary>
		/// Sends dot_basic to _dot_Hearts_Q, closing that group.
		/// </summary>
		public void dot_Hearts_Q_dot_basic()
		{
			Log.Info ("Sending event dot_Hearts_Q dot_basic");
			ContextMarshaller.MarshalAsync(Game, () =>
										   {
											   _dot_Hearts_Q.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
										   });
		}

		/// <summary>
		/// The _Sync form of dot_basic for _dot_Hearts_Q.
		/// </summary>
		public void dot_Hearts_Q_dot_basic_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event dot_Hearts_Q dot_basic");
				ContextMarshaller.Marshal(Game, () =>
										  {
											  _dot_Hearts_Q.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
										  });
			}
			else
			{
				_dot_Hearts_Q.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
			}
		}

		/// <summary>
		/// Start of the _dot_Clubs_Q group, which has the same seven events in the same order.
		/// </summary>
		public void dot_Clubs_Q_dot_hide()
		{
			Log.Info ("Sending event dot_Clubs_Q dot_hide");
			ContextMarshaller.MarshalAsync(Game, () =>
										   {
											   _dot_Clubs_Q.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
										   });
		}

		/// <summary>
		/// The _Sync form of dot_hide for _dot_Clubs_Q; the field is read on whichever thread runs
		/// the chosen branch.
		/// </summary>
		public void dot_Clubs_Q_dot_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event dot_Clubs_Q dot_hide");
				ContextMarshaller.Marshal(Game, () =>
										  {
											  _dot_Clubs_Q.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
										  });
			}
			else
			{
				_dot_Clubs_Q.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
			}
		}

		/// <summary>
		/// Sends dot_silver_static to _dot_Clubs_Q through MarshalAsync.
		/// </summary>
		public void dot_Clubs_Q_dot_silver_static()
		{
			Log.Info ("Sending event dot_Clubs_Q dot_silver_static");
			ContextMarshaller.MarshalAsync(Game, () =>
										   {
											   _dot_Clubs_Q.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
										   });
		}

		/// <summary>
		/// The _Sync form of dot_silver_static for _dot_Clubs_Q.
		/// </summary>
		public void dot_Clubs_Q_dot_silver_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event dot_Clubs_Q dot_silver_static");
				ContextMarshaller.Marshal(Game, () =>
										  {
											  _dot_Clubs_Q.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
										  });
			}
			else
			{
				_dot_Clubs_Q.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
			}
		}

		/// <summary>
		/// Sends gift_active_static to _dot_Clubs_Q through MarshalAsync.
		/// </summary>
		public void dot_Clubs_Q_gift_active_static()
		{
			Log.Info ("Sending event dot_Clubs_Q gift_active_static");
			ContextMarshaller.MarshalAsync(Game, () =>
										   {
											   _dot_Clubs_Q.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
										   });
		}

		/// <summary>
		/// The _Sync form of gift_active_static for _dot_Clubs_Q.
		/// </summary>
		public void dot_Clubs_Q_gift_active_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event dot_Clubs_Q gift_active_static");
				ContextMarshaller.Marshal(Game, () =>
										  {
											  _dot_Clubs_Q.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
										  });
			}
			else
			{
				_dot_Clubs_Q.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
			}
		}

		/// <summary>
		/// Sends dot_silver to _dot_Clubs_Q through MarshalAsync.
		/// </summary>
		public void dot_Clubs_Q_dot_silver()
		{
			Log.Info ("Sending event dot_Clubs_Q dot_silver");
			ContextMarshaller.MarshalAsync(Game, () =>
										   {
											   _dot_Clubs_Q.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
										   });
		}

		/// <summary>
		/// The _Sync form of dot_silver for _dot_Clubs_Q.
		/// </summary>
		public void dot_Clubs_Q_dot_silver_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event dot_Clubs_Q dot_silver");
				ContextMarshaller.Marshal(Game, () =>
										  {
											  _dot_Clubs_Q.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
										  });
			}
			else
			{
				_dot_Clubs_Q.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
			}
		}

		/// <summary>
		/// Sends gift_active to _dot_Clubs_Q through MarshalAsync.
		/// </summary>
		public void dot_Clubs_Q_gift_active()
		{
			Log.Info ("Sending event dot_Clubs_Q gift_active");
			ContextMarshaller.MarshalAsync(Game, () =>
										   {
											   _dot_Clubs_Q.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
										   });
		}

		/// <summary>
		/// The _Sync form of gift_active for _dot_Clubs_Q.
		/// </summary>
		public void dot_Clubs_Q_gift_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event dot_Clubs_Q gift_active");
				ContextMarshaller.Marshal(Game, () =>
										  {
											  _dot_Clubs_Q.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
										  });
			}
			else
			{
				_dot_Clubs_Q.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
			}
		}

		/// <summary>
		/// Sends gift_basic to _dot_Clubs_Q through MarshalAsync.
		/// </summary>
		public void dot_Clubs_Q_gift_basic()
		{
			Log.Info ("Sending event dot_Clubs_Q gift_basic");
			ContextMarshaller.MarshalAsync(Game, () =>
										   {
											   _dot_Clubs_Q.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
										   });
		}

		/// <summary>
		/// The _Sync form of gift_basic for _dot_Clubs_Q.
		/// </summary>
		public void dot_Clubs_Q_gift_basic_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event dot_Clubs_Q gift_basic");
				ContextMarshaller.Marshal(Game, () =>
										  {
											  _dot_Clubs_Q.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
										  });
			}
			else
			{
				_dot_Clubs_Q.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
			}
		}

		/// <summary>
		/// Sends dot_basic to _dot_Clubs_Q, closing that group.
		/// </summary>
		public void dot_Clubs_Q_dot_basic()
		{
			Log.Info ("Sending event dot_Clubs_Q dot_basic");
			ContextMarshaller.MarshalAsync(Game, () =>
										   {
											   _dot_Clubs_Q.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
										   });
		}

		/// <summary>
		/// The _Sync form of dot_basic for _dot_Clubs_Q.
		/// </summary>
		public void dot_Clubs_Q_dot_basic_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event dot_Clubs_Q dot_basic");
				ContextMarshaller.Marshal(Game, () =>
										  {
											  _dot_Clubs_Q.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
										  });
			}
			else
			{
				_dot_Clubs_Q.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
			}
		}

		/// <summary>
		/// Start of the _dot_Spades_Q group, the last of the four _Q fields, with the same seven
		/// events.
		/// </summary>
		public void dot_Spades_Q_dot_hide()
		{
			Log.Info ("Sending event dot_Spades_Q dot_hide");
			ContextMarshaller.MarshalAsync(Game, () =>
										   {
											   _dot_Spades_Q.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
										   });
		}

		/// <summary>
		/// The _Sync form of dot_hide for _dot_Spades_Q.
		/// </summary>
		public void dot_Spades_Q_dot_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event dot_Spades_Q dot_hide");
				ContextMarshaller.Marshal(Game, () =>
										  {
											  _dot_Spades_Q.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
										  });
			}
			else
			{
				_dot_Spades_Q.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
			}
		}

		/// <summary>
		/// Sends dot_silver_static to _dot_Spades_Q through MarshalAsync.
		/// </summary>
		public void dot_Spades_Q_dot_silver_static()
		{
			Log.Info ("Sending event dot_Spades_Q dot_silver_static");
			ContextMarshaller.MarshalAsync(Game, () =>
										   {
											   _dot_Spades_Q.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
										   });
		}

		/// <summary>
		/// The _Sync form of dot_silver_static for _dot_Spades_Q.
		/// </summary>
		public void dot_Spades_Q_dot_silver_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event dot_Spades_Q dot_silver_static");
				ContextMarshaller.Marshal(Game, () =>
										  {
											  _dot_Spades_Q.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
										  });
			}
			else
			{
				_dot_Spades_Q.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
			}
		}

		/// <summary>
		/// Sends gift_active_static to _dot_Spades_Q through MarshalAsync.
		/// </summary>
		public void dot_Spades_Q_gift_active_static()
		{
			Log.Info ("Sending event dot_Spades_Q gift_active_static");
			ContextMarshaller.MarshalAsync(Game, () =>
										   {
											   _dot_Spades_Q.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
										   });
		}

		/// <summary>
		/// The _Sync form of gift_active_static for _dot_Spades_Q.
		/// </summary>
		public void dot_Spades_Q_gift_active_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event dot_Spades_Q gift_active_static");
				ContextMarshaller.Marshal(Game, () =>
										  {
											  _dot_Spades_Q.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
										  });
			}
			else
			{
				_dot_Spades_Q.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
			}
		}

		/// <summary>
		/// Sends dot_silver to _dot_Spades_Q through MarshalAsync.
		/// </summary>
		public void dot_Spades_Q_dot_silver()
		{
			Log.Info ("Sending event dot_Spades_Q dot_silver");
			ContextMarshaller.MarshalAsync(Game, () =>
										   {
											   _dot_Spades_Q.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
										   });
		}

		/// <summary>
		/// The _Sync form of dot_silver for _dot_Spades_Q.
		/// </summary>
		public void dot_Spades_Q_dot_silver_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event dot_Spades_Q dot_silver");
				ContextMarshaller.Marshal(Game, () =>
										  {
											  _dot_Spades_Q.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
										  });
			}
			else
			{
				_dot_Spades_Q.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
			}
		}

		/// <summary>
		/// Sends gift_active to _dot_Spades_Q through MarshalAsync.
		/// </summary>
		public void dot_Spades_Q_gift_active()
		{
			Log.Info ("Sending event dot_Spades_Q gift_active");
			ContextMarshaller.MarshalAsync(Game, () =>
										   {
											   _dot_Spades_Q.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
										   });
		}

		/// <summary>
		/// The _Sync form of gift_active for _dot_Spades_Q.
		/// </summary>
		public void dot_Spades_Q_gift_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event dot_Spades_Q gift_active");
				ContextMarshaller.Marshal(Game, () =>
										  {
											  _dot_Spades_Q.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
										  });
			}
			else
			{
				_dot_Spades_Q.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
			}
		}

		/// <summary>
		/// Sends gift_basic to _dot_Spades_Q through MarshalAsync.
		/// </summary>
		public void dot_Spades_Q_gift_basic()
		{
			Log.Info ("Sending event dot_Spades_Q gift_basic");
			ContextMarshaller.MarshalAsync(Game, () =>
										   {
											   _dot_Spades_Q.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
										   });
		}

		/// <summary>
		/// The _Sync form of gift_basic for _dot_Spades_Q.
		/// </summary>
		public void dot_Spades_Q_gift_basic_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event dot_Spades_Q gift_basic");
				ContextMarshaller.Marshal(Game, () =>
										  {
											  _dot_Spades_Q.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
										  });
			}
			else
			{
				_dot_Spades_Q.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
			}
		}

		/// <summary>
		/// Sends dot_basic to _dot_Spades_Q, closing that group.
		/// </summary>
		public void dot_Spades_Q_dot_basic()
		{
			Log.Info ("Sending event dot_Spades_Q dot_basic");
			ContextMarshaller.MarshalAsync(Game, () =>
										   {
											   _dot_Spades_Q.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
										   });
		}

		/// <summary>
		/// The _Sync form of dot_basic for _dot_Spades_Q.
		/// </summary>
		public void dot_Spades_Q_dot_basic_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event dot_Spades_Q dot_basic");
				ContextMarshaller.Marshal(Game, () =>
										  {
											  _dot_Spades_Q.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
										  });
			}
			else
			{
				_dot_Spades_Q.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
			}
		}

		/// <summary>
		/// Start of the _dot_Diamonds_J group. It has method pairs for only four events, dot_hide
		/// through dot_silver, so gift_active, gift_basic and dot_basic cannot be sent to this
		/// field through these methods.
		/// </summary>
		public void dot_Diamonds_J_dot_hide()
		{
			Log.Info ("Sending event dot_Diamonds_J dot_hide");
			ContextMarshaller.MarshalAsync(Game, () =>
										   {
											   _dot_Diamonds_J.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
										   });
		}

		/// <summary>
		/// The _Sync form of dot_hide for _dot_Diamonds_J.
		/// </summary>
		public void dot_Diamonds_J_dot_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event dot_Diamonds_J dot_hide");
				ContextMarshaller.Marshal(Game, () =>
										  {
											  _dot_Diamonds_J.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
										  });
			}
			else
			{
				_dot_Diamonds_J.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
			}
		}

		/// <summary>
		/// Sends dot_silver_static to _dot_Diamonds_J through MarshalAsync.
		/// </summary>
		public void dot_Diamonds_J_dot_silver_static()
		{
			Log.Info ("Sending event dot_Diamonds_J dot_silver_static");
			ContextMarshaller.MarshalAsync(Game, () =>
										   {
											   _dot_Diamonds_J.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
										   });
		}

		/// <summary>
		/// The _Sync form of dot_silver_static for _dot_Diamonds_J.
		/// </summary>
		public void dot_Diamonds_J_dot_silver_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event dot_Diamonds_J dot_silver_static");
				ContextMarshaller.Marshal(Game, () =>
										  {
											  _dot_Diamonds_J.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
										  });
			}
			else
			{
				_dot_Diamonds_J.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
			}
		}

		/// <summary>
		/// Sends gift_active_static to _dot_Diamonds_J through MarshalAsync.
		/// </summary>
		public void dot_Diamonds_J_gift_active_static()
		{
			Log.Info ("Sending event dot_Diamonds_J gift_active_static");
			ContextMarshaller.MarshalAsync(Game, () =>
										   {
											   _dot_Diamonds_J.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
										   });
		}

		/// <summary>
		/// The _Sync form of gift_active_static for _dot_Diamonds_J.
		/// </summary>
		public void dot_Diamonds_J_gift_active_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event dot_Diamonds_J gift_active_static");
				ContextMarshaller.Marshal(Game, () =>
										  {
											  _dot_Diamonds_J.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
										  });
			}
			else
			{
				_dot_Diamonds_J.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
			}
		}

		/// <summary>
		/// Sends dot_silver to _dot_Diamonds_J, the last event offered for that field.
		/// </summary>
		public void dot_Diamonds_J_dot_silver()
		{
			Log.Info ("Sending event dot_Diamonds_J dot_silver");
			ContextMarshaller.MarshalAsync(Game, () =>
										   {
											   _dot_Diamonds_J.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
										   });
		}

		/// <summary>
		/// The _Sync form of dot_silver for _dot_Diamonds_J; with marshal false, the event reaches
		/// the machine before this method returns.
		/// </summary>
		public void dot_Diamonds_J_dot_silver_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event dot_Diamonds_J dot_silver");
				ContextMarshaller.Marshal(Game, () =>
										  {
											  _dot_Diamonds_J.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
										  });
			}
			else
			{
				_dot_Diamonds_J.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
			}
		}

	}
}
