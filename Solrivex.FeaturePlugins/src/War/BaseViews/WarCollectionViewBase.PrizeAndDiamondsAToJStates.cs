/*
 * Forwards named string events to the state machines of several prize and diamond objects held in
 * fields of this partial class, one method per target and event. Each send builds a new
 * ParamEvent<string> whose payload is the event name and passes it to that object's
 * StateMachine.SendEvent. Plain methods log the request and hand the send to
 * ContextMarshaller.MarshalAsync with Game as the context. The _Sync methods take a marshal flag:
 * true logs and routes through ContextMarshaller.Marshal, while false calls SendEvent directly
 * without logging. Nothing here reads the target's state or orders the calls, so sequencing is
 * left to callers.
 */
using MetroLog;
using Pulse.Scene;
using Pulse;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.War.BaseViews
{
	public partial class WarCollectionViewBase : Node
	{
		/// <summary>
		/// Sends prizeController_noWin to _prizeController_4. The marshal flag defaults to true, so
		/// a call with no argument takes the logged, marshalled path.
		/// </summary>
		public void prizeController_4_prizeController_noWin_Sync(bool marshal = true)
		{
			//Interaction SendEvent
			if(marshal)
			{
				// The entry is written before the send is handed off, so it records that the event
				// was requested, not that the state machine handled it.
				Log.Info("Sending event prizeController_4 prizeController_noWin");
				// The lambda reads the _prizeController_4 field when the marshaller runs it, not
				// when this line runs, so a field reassigned in between changes which object
				// receives the event.
				ContextMarshaller.Marshal(Game, () => _prizeController_4.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin")));
			}
			else
			{
				// This branch writes no log entry and calls SendEvent on the calling thread,
				// bypassing ContextMarshaller entirely.
				_prizeController_4.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin"));
			}
		}

		/// <summary>
		/// Sends prizeController_win to _prizeController_3 through MarshalAsync. The method returns
		/// void and keeps nothing from that call, so the caller cannot await or observe the outcome
		/// of the send.
		/// </summary>
		public void prizeController_3_prizeController_win()
		{
			//Interaction SendEvent
			Log.Info("Sending event prizeController_3 prizeController_win");
			// The string literal is the only thing that selects the event. The compiler does not
			// check it against the target state machine, so a typo is not caught at build time.
			ContextMarshaller.MarshalAsync(Game, () => _prizeController_3.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win")));
		}

		/// <summary>
		/// Same event and target as prizeController_3_prizeController_win, but it uses Marshal
		/// instead of MarshalAsync when marshal is true, and sends inline without logging when it
		/// is false.
		/// </summary>
		public void prizeController_3_prizeController_win_Sync(bool marshal = true)
		{
			//Interaction SendEvent
			if(marshal)
			{
				Log.Info("Sending event prizeController_3 prizeController_win");
				// Game is passed as the marshalling context on every marshalled path in this file,
				// so it must be set before any of these methods runs with marshal left true.
				ContextMarshaller.Marshal(Game, () => _prizeController_3.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win")));
			}
			else
			{
				// Direct call: any exception thrown by SendEvent reaches this method's caller
				// unchanged, since no try block surrounds it.
				_prizeController_3.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win"));
			}
		}

		/// <summary>
		/// Sends prizeController_noWin to _prizeController_3 through MarshalAsync;
		/// prizeController_3_prizeController_win follows the same path with the other event name.
		/// </summary>
		public void prizeController_3_prizeController_noWin()
		{
			//Interaction SendEvent
			Log.Info("Sending event prizeController_3 prizeController_noWin");
			ContextMarshaller.MarshalAsync(Game, () => _prizeController_3.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin")));
		}

		/// <summary>
		/// The marshal flag lets a caller that needs the direct, unlogged send skip
		/// ContextMarshaller for this noWin event.
		/// </summary>
		public void prizeController_3_prizeController_noWin_Sync(bool marshal = true)
		{
			//Interaction SendEvent
			if(marshal)
			{
				Log.Info("Sending event prizeController_3 prizeController_noWin");
				// A fresh ParamEvent is built inside the lambda on each run, so no event instance
				// is shared between calls or between targets.
				ContextMarshaller.Marshal(Game, () => _prizeController_3.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin")));
			}
			else
			{
				_prizeController_3.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin"));
			}
		}

		/// <summary>
		/// Sends prizeController_win to _prizeController_2; apart from the field and log text it
		/// works like the prizeController_3 methods above.
		/// </summary>
		public void prizeController_2_prizeController_win()
		{
			//Interaction SendEvent
			Log.Info("Sending event prizeController_2 prizeController_win");
			ContextMarshaller.MarshalAsync(Game, () => _prizeController_2.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win")));
		}

		/// <summary>
		/// With marshal true this goes through Marshal; with false it sends inline and skips the
		/// log line.
		/// </summary>
		public void prizeController_2_prizeController_win_Sync(bool marshal = true)
		{
			//Interaction SendEvent
			if(marshal)
			{
				Log.Info("Sending event prizeController_2 prizeController_win");
				// Each log message is built as target name, a space, and event name, e.g.
				// "prizeController_2 prizeController_win", so the log shows which object was
				// addressed.
				ContextMarshaller.Marshal(Game, () => _prizeController_2.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win")));
			}
			else
			{
				// Unlogged direct send to _prizeController_2, made on the calling thread.
				_prizeController_2.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win"));
			}
		}

		/// <summary>
		/// Asynchronous hand-off of prizeController_noWin to _prizeController_2.
		/// </summary>
		public void prizeController_2_prizeController_noWin()
		{
			//Interaction SendEvent
			Log.Info("Sending event prizeController_2 prizeController_noWin");
			ContextMarshaller.MarshalAsync(Game, () => _prizeController_2.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin")));
		}

		/// <summary>
		/// Synchronous counterpart of prizeController_2_prizeController_noWin; the default true
		/// keeps logging and marshalling.
		/// </summary>
		public void prizeController_2_prizeController_noWin_Sync(bool marshal = true)
		{
			//Interaction SendEvent
			if(marshal)
			{
				Log.Info("Sending event prizeController_2 prizeController_noWin");
				// Marshal receives Game and a parameterless lambda; the lambda carries the target
				// and event name, so nothing else has to be passed to the marshaller.
				ContextMarshaller.Marshal(Game, () => _prizeController_2.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin")));
			}
			else
			{
				// Calling inline with marshal false sends the event before this method returns, as
				// SendEvent is invoked directly here.
				_prizeController_2.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin"));
			}
		}

		/// <summary>
		/// Sends glow_show to _diamonds_A. The diamond targets A, 6, 3 and 4 each take the same
		/// seven event names in this file, and the glow_show/glow_empty and gift_show/gift_empty
		/// names come in matching pairs.
		/// </summary>
		public void Diamonds_A_glow_show()
		{
			//Interaction SendEvent
			Log.Info("Sending event Diamonds_A glow_show");
			// Uses MarshalAsync, like every non-_Sync method here, and returns without awaiting.
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_A.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
		}

		/// <summary>
		/// Synchronous form of Diamonds_A_glow_show; passing false skips both ContextMarshaller and
		/// the log entry.
		/// </summary>
		public void Diamonds_A_glow_show_Sync(bool marshal = true)
		{
			//Interaction SendEvent
			if(marshal)
			{
				Log.Info("Sending event Diamonds_A glow_show");
				// The lambda closes over this instance, so the object stays reachable until the
				// marshaller has run or released the lambda.
				ContextMarshaller.Marshal(Game, () => _diamonds_A.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
			}
			else
			{
				_diamonds_A.StateMachine.SendEvent(new ParamEvent<string>("glow_show"));
			}
		}

		/// <summary>
		/// Sends glow_empty to _diamonds_A.
		/// </summary>
		public void Diamonds_A_glow_empty()
		{
			//Interaction SendEvent
			Log.Info("Sending event Diamonds_A glow_empty");
			// glow_empty differs from glow_show only in the payload string; which transition it
			// causes is up to the target state machine.
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_A.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
		}

		/// <summary>
		/// Synchronous form of Diamonds_A_glow_empty.
		/// </summary>
		public void Diamonds_A_glow_empty_Sync(bool marshal = true)
		{
			//Interaction SendEvent
			if(marshal)
			{
				Log.Info("Sending event Diamonds_A glow_empty");
				ContextMarshaller.Marshal(Game, () => _diamonds_A.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
			}
			else
			{
				_diamonds_A.StateMachine.SendEvent(new ParamEvent<string>("glow_empty"));
			}
		}

		/// <summary>
		/// Sends gift_show to _diamonds_A through MarshalAsync.
		/// </summary>
		public void Diamonds_A_gift_show()
		{
			//Interaction SendEvent
			Log.Info("Sending event Diamonds_A gift_show");
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_A.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
		}

		/// <summary>
		/// Synchronous gift_show for _diamonds_A; the flag defaults to true.
		/// </summary>
		public void Diamonds_A_gift_show_Sync(bool marshal = true)
		{
			//Interaction SendEvent
			if(marshal)
			{
				Log.Info("Sending event Diamonds_A gift_show");
				ContextMarshaller.Marshal(Game, () => _diamonds_A.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
			}
			else
			{
				// Direct, unlogged send made on the calling thread.
				_diamonds_A.StateMachine.SendEvent(new ParamEvent<string>("gift_show"));
			}
		}

		/// <summary>
		/// Sends gift_empty to _diamonds_A.
		/// </summary>
		public void Diamonds_A_gift_empty()
		{
			//Interaction SendEvent
			Log.Info("Sending event Diamonds_A gift_empty");
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_A.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
		}

		/// <summary>
		/// Synchronous form of Diamonds_A_gift_empty.
		/// </summary>
		public void Diamonds_A_gift_empty_Sync(bool marshal = true)
		{
			//Interaction SendEvent
			if(marshal)
			{
				Log.Info("Sending event Diamonds_A gift_empty");
				ContextMarshaller.Marshal(Game, () => _diamonds_A.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
			}
			else
			{
				_diamonds_A.StateMachine.SendEvent(new ParamEvent<string>("gift_empty"));
			}
		}

		/// <summary>
		/// Sends card_unlocked_anim to _diamonds_A. It is a separate event from card_unlocked, so
		/// callers choose between them by calling different methods.
		/// </summary>
		public void Diamonds_A_card_unlocked_anim()
		{
			//Interaction SendEvent
			Log.Info("Sending event Diamonds_A card_unlocked_anim");
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_A.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
		}

		/// <summary>
		/// Synchronous form of Diamonds_A_card_unlocked_anim.
		/// </summary>
		public void Diamonds_A_card_unlocked_anim_Sync(bool marshal = true)
		{
			//Interaction SendEvent
			if(marshal)
			{
				Log.Info("Sending event Diamonds_A card_unlocked_anim");
				// Marshalled path: logged first, then run through ContextMarshaller.Marshal with
				// Game.
				ContextMarshaller.Marshal(Game, () => _diamonds_A.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
			}
			else
			{
				_diamonds_A.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim"));
			}
		}

		/// <summary>
		/// Sends card_unlocked to _diamonds_A.
		/// </summary>
		public void Diamonds_A_card_unlocked()
		{
			//Interaction SendEvent
			Log.Info("Sending event Diamonds_A card_unlocked");
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_A.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
		}

		/// <summary>
		/// Synchronous form of Diamonds_A_card_unlocked.
		/// </summary>
		public void Diamonds_A_card_unlocked_Sync(bool marshal = true)
		{
			//Interaction SendEvent
			if(marshal)
			{
				Log.Info("Sending event Diamonds_A card_unlocked");
				ContextMarshaller.Marshal(Game, () => _diamonds_A.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
			}
			else
			{
				_diamonds_A.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked"));
			}
		}

		/// <summary>
		/// Sends card_locked to _diamonds_A through MarshalAsync.
		/// </summary>
		public void Diamonds_A_card_locked()
		{
			//Interaction SendEvent
			Log.Info("Sending event Diamonds_A card_locked");
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_A.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
		}

		/// <summary>
		/// Synchronous form of Diamonds_A_card_locked.
		/// </summary>
		public void Diamonds_A_card_locked_Sync(bool marshal = true)
		{
			//Interaction SendEvent
			if(marshal)
			{
				Log.Info("Sending event Diamonds_A card_locked");
				ContextMarshaller.Marshal(Game, () => _diamonds_A.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
			}
			else
			{
				// No log entry is made on this branch, so direct sends leave no trace in the
				// MetroLog output.
				_diamonds_A.StateMachine.SendEvent(new ParamEvent<string>("card_locked"));
			}
		}

		/// <summary>
		/// Sends glow_show to _diamonds_6. The Diamonds_6 methods mirror the Diamonds_A set; only
		/// the field and the log text differ.
		/// </summary>
		public void Diamonds_6_glow_show()
		{
			//Interaction SendEvent
			Log.Info("Sending event Diamonds_6 glow_show");
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_6.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
		}

		/// <summary>
		/// Synchronous glow_show for _diamonds_6.
		/// </summary>
		public void Diamonds_6_glow_show_Sync(bool marshal = true)
		{
			//Interaction SendEvent
			if(marshal)
			{
				Log.Info("Sending event Diamonds_6 glow_show");
				ContextMarshaller.Marshal(Game, () => _diamonds_6.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
			}
			else
			{
				_diamonds_6.StateMachine.SendEvent(new ParamEvent<string>("glow_show"));
			}
		}

		/// <summary>
		/// Sends glow_empty to _diamonds_6.
		/// </summary>
		public void Diamonds_6_glow_empty()
		{
			//Interaction SendEvent
			Log.Info("Sending event Diamonds_6 glow_empty");
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_6.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
		}

		/// <summary>
		/// Synchronous glow_empty for _diamonds_6.
		/// </summary>
		public void Diamonds_6_glow_empty_Sync(bool marshal = true)
		{
			//Interaction SendEvent
			if(marshal)
			{
				Log.Info("Sending event Diamonds_6 glow_empty");
				ContextMarshaller.Marshal(Game, () => _diamonds_6.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
			}
			else
			{
				_diamonds_6.StateMachine.SendEvent(new ParamEvent<string>("glow_empty"));
			}
		}

		/// <summary>
		/// Sends gift_show to _diamonds_6.
		/// </summary>
		public void Diamonds_6_gift_show()
		{
			//Interaction SendEvent
			Log.Info("Sending event Diamonds_6 gift_show");
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_6.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
		}

		/// <summary>
		/// Synchronous gift_show for _diamonds_6.
		/// </summary>
		public void Diamonds_6_gift_show_Sync(bool marshal = true)
		{
			//Interaction SendEvent
			if(marshal)
			{
				Log.Info("Sending event Diamonds_6 gift_show");
				ContextMarshaller.Marshal(Game, () => _diamonds_6.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
			}
			else
			{
				_diamonds_6.StateMachine.SendEvent(new ParamEvent<string>("gift_show"));
			}
		}

		/// <summary>
		/// Sends gift_empty to _diamonds_6.
		/// </summary>
		public void Diamonds_6_gift_empty()
		{
			//Interaction SendEvent
			Log.Info("Sending event Diamonds_6 gift_empty");
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_6.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
		}

		/// <summary>
		/// Synchronous gift_empty for _diamonds_6.
		/// </summary>
		public void Diamonds_6_gift_empty_Sync(bool marshal = true)
		{
			//Interaction SendEvent
			if(marshal)
			{
				Log.Info("Sending event Diamonds_6 gift_empty");
				ContextMarshaller.Marshal(Game, () => _diamonds_6.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
			}
			else
			{
				_diamonds_6.StateMachine.SendEvent(new ParamEvent<string>("gift_empty"));
			}
		}

		/// <summary>
		/// Sends card_unlocked_anim to _diamonds_6.
		/// </summary>
		public void Diamonds_6_card_unlocked_anim()
		{
			//Interaction SendEvent
			Log.Info("Sending event Diamonds_6 card_unlocked_anim");
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_6.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
		}

		/// <summary>
		/// Synchronous card_unlocked_anim for _diamonds_6.
		/// </summary>
		public void Diamonds_6_card_unlocked_anim_Sync(bool marshal = true)
		{
			//Interaction SendEvent
			if(marshal)
			{
				Log.Info("Sending event Diamonds_6 card_unlocked_anim");
				ContextMarshaller.Marshal(Game, () => _diamonds_6.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
			}
			else
			{
				_diamonds_6.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim"));
			}
		}

		/// <summary>
		/// Sends card_unlocked to _diamonds_6.
		/// </summary>
		public void Diamonds_6_card_unlocked()
		{
			//Interaction SendEvent
			Log.Info("Sending event Diamonds_6 card_unlocked");
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_6.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
		}

		/// <summary>
		/// Synchronous card_unlocked for _diamonds_6.
		/// </summary>
		public void Diamonds_6_card_unlocked_Sync(bool marshal = true)
		{
			//Interaction SendEvent
			if(marshal)
			{
				Log.Info("Sending event Diamonds_6 card_unlocked");
				ContextMarshaller.Marshal(Game, () => _diamonds_6.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
			}
			else
			{
				_diamonds_6.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked"));
			}
		}

		/// <summary>
		/// Sends card_locked to _diamonds_6.
		/// </summary>
		public void Diamonds_6_card_locked()
		{
			//Interaction SendEvent
			Log.Info("Sending event Diamonds_6 card_locked");
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_6.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
		}

		/// <summary>
		/// Synchronous card_locked for _diamonds_6.
		/// </summary>
		public void Diamonds_6_card_locked_Sync(bool marshal = true)
		{
			//Interaction SendEvent
			if(marshal)
			{
				Log.Info("Sending event Diamonds_6 card_locked");
				ContextMarshaller.Marshal(Game, () => _diamonds_6.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
			}
			else
			{
				_diamonds_6.StateMachine.SendEvent(new ParamEvent<string>("card_locked"));
			}
		}

		/// <summary>
		/// Sends glow_show to _diamonds_3. This set matches the Diamonds_A and Diamonds_6 methods
		/// event for event.
		/// </summary>
		public void Diamonds_3_glow_show()
		{
			//Interaction SendEvent
			Log.Info("Sending event Diamonds_3 glow_show");
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_3.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
		}

		/// <summary>
		/// Synchronous glow_show for _diamonds_3.
		/// </summary>
		public void Diamonds_3_glow_show_Sync(bool marshal = true)
		{
			//Interaction SendEvent
			if(marshal)
			{
				Log.Info("Sending event Diamonds_3 glow_show");
				ContextMarshaller.Marshal(Game, () => _diamonds_3.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
			}
			else
			{
				_diamonds_3.StateMachine.SendEvent(new ParamEvent<string>("glow_show"));
			}
		}

		/// <summary>
		/// Sends glow_empty to _diamonds_3.
		/// </summary>
		public void Diamonds_3_glow_empty()
		{
			//Interaction SendEvent
			Log.Info("Sending event Diamonds_3 glow_empty");
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_3.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
		}

		/// <summary>
		/// Synchronous glow_empty for _diamonds_3.
		/// </summary>
		public void Diamonds_3_glow_empty_Sync(bool marshal = true)
		{
			//Interaction SendEvent
			if(marshal)
			{
				Log.Info("Sending event Diamonds_3 glow_empty");
				ContextMarshaller.Marshal(Game, () => _diamonds_3.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
			}
			else
			{
				_diamonds_3.StateMachine.SendEvent(new ParamEvent<string>("glow_empty"));
			}
		}

		/// <summary>
		/// Sends gift_show to _diamonds_3.
		/// </summary>
		public void Diamonds_3_gift_show()
		{
			//Interaction SendEvent
			Log.Info("Sending event Diamonds_3 gift_show");
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_3.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
		}

		/// <summary>
		/// Synchronous gift_show for _diamonds_3.
		/// </summary>
		public void Diamonds_3_gift_show_Sync(bool marshal = true)
		{
			//Interaction SendEvent
			if(marshal)
			{
				Log.Info("Sending event Diamonds_3 gift_show");
				ContextMarshaller.Marshal(Game, () => _diamonds_3.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
			}
			else
			{
				_diamonds_3.StateMachine.SendEvent(new ParamEvent<string>("gift_show"));
			}
		}

		/// <summary>
		/// Sends gift_empty to _diamonds_3.
		/// </summary>
		public void Diamonds_3_gift_empty()
		{
			//Interaction SendEvent
			Log.Info("Sending event Diamonds_3 gift_empty");
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_3.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
		}

		/// <summary>
		/// Synchronous gift_empty for _diamonds_3.
		/// </summary>
		public void Diamonds_3_gift_empty_Sync(bool marshal = true)
		{
			//Interaction SendEvent
			if(marshal)
			{
				Log.Info("Sending event Diamonds_3 gift_empty");
				ContextMarshaller.Marshal(Game, () => _diamonds_3.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
			}
			else
			{
				_diamonds_3.StateMachine.SendEvent(new ParamEvent<string>("gift_empty"));
			}
		}

		/// <summary>
		/// Sends card_unlocked_anim to _diamonds_3.
		/// </summary>
		public void Diamonds_3_card_unlocked_anim()
		{
			//Interaction SendEvent
			Log.Info("Sending event Diamonds_3 card_unlocked_anim");
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_3.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
		}

		/// <summary>
		/// Synchronous card_unlocked_anim for _diamonds_3.
		/// </summary>
		public void Diamonds_3_card_unlocked_anim_Sync(bool marshal = true)
		{
			//Interaction SendEvent
			if(marshal)
			{
				Log.Info("Sending event Diamonds_3 card_unlocked_anim");
				ContextMarshaller.Marshal(Game, () => _diamonds_3.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
			}
			else
			{
				_diamonds_3.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim"));
			}
		}

		/// <summary>
		/// Sends card_unlocked to _diamonds_3.
		/// </summary>
		public void Diamonds_3_card_unlocked()
		{
			//Interaction SendEvent
			Log.Info("Sending event Diamonds_3 card_unlocked");
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_3.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
		}

		/// <summary>
		/// Synchronous card_unlocked for _diamonds_3.
		/// </summary>
		public void Diamonds_3_card_unlocked_Sync(bool marshal = true)
		{
			//Interaction SendEvent
			if(marshal)
			{
				Log.Info("Sending event Diamonds_3 card_unlocked");
				ContextMarshaller.Marshal(Game, () => _diamonds_3.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
			}
			else
			{
				_diamonds_3.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked"));
			}
		}

		/// <summary>
		/// Sends card_locked to _diamonds_3.
		/// </summary>
		public void Diamonds_3_card_locked()
		{
			//Interaction SendEvent
			Log.Info("Sending event Diamonds_3 card_locked");
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_3.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
		}

		/// <summary>
		/// Synchronous card_locked for _diamonds_3.
		/// </summary>
		public void Diamonds_3_card_locked_Sync(bool marshal = true)
		{
			//Interaction SendEvent
			if(marshal)
			{
				Log.Info("Sending event Diamonds_3 card_locked");
				ContextMarshaller.Marshal(Game, () => _diamonds_3.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
			}
			else
			{
				_diamonds_3.StateMachine.SendEvent(new ParamEvent<string>("card_locked"));
			}
		}

		/// <summary>
		/// Sends glow_show to _diamonds_4, following the same pattern as the other diamond targets.
		/// </summary>
		public void Diamonds_4_glow_show()
		{
			//Interaction SendEvent
			Log.Info("Sending event Diamonds_4 glow_show");
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_4.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
		}

		/// <summary>
		/// Synchronous glow_show for _diamonds_4.
		/// </summary>
		public void Diamonds_4_glow_show_Sync(bool marshal = true)
		{
			//Interaction SendEvent
			if(marshal)
			{
				Log.Info("Sending event Diamonds_4 glow_show");
				ContextMarshaller.Marshal(Game, () => _diamonds_4.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
			}
			else
			{
				_diamonds_4.StateMachine.SendEvent(new ParamEvent<string>("glow_show"));
			}
		}

		/// <summary>
		/// Sends glow_empty to _diamonds_4.
		/// </summary>
		public void Diamonds_4_glow_empty()
		{
			//Interaction SendEvent
			Log.Info("Sending event Diamonds_4 glow_empty");
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_4.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
		}

		/// <summary>
		/// Synchronous glow_empty for _diamonds_4.
		/// </summary>
		public void Diamonds_4_glow_empty_Sync(bool marshal = true)
		{
			//Interaction SendEvent
			if(marshal)
			{
				Log.Info("Sending event Diamonds_4 glow_empty");
				ContextMarshaller.Marshal(Game, () => _diamonds_4.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
			}
			else
			{
				_diamonds_4.StateMachine.SendEvent(new ParamEvent<string>("glow_empty"));
			}
		}

		/// <summary>
		/// Sends gift_show to _diamonds_4.
		/// </summary>
		public void Diamonds_4_gift_show()
		{
			//Interaction SendEvent
			Log.Info("Sending event Diamonds_4 gift_show");
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_4.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
		}

		/// <summary>
		/// Synchronous gift_show for _diamonds_4.
		/// </summary>
		public void Diamonds_4_gift_show_Sync(bool marshal = true)
		{
			//Interaction SendEvent
			if(marshal)
			{
				Log.Info("Sending event Diamonds_4 gift_show");
				ContextMarshaller.Marshal(Game, () => _diamonds_4.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
			}
			else
			{
				_diamonds_4.StateMachine.SendEvent(new ParamEvent<string>("gift_show"));
			}
		}

		/// <summary>
		/// Sends gift_empty to _diamonds_4.
		/// </summary>
		public void Diamonds_4_gift_empty()
		{
			//Interaction SendEvent
			Log.Info("Sending event Diamonds_4 gift_empty");
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_4.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
		}

		/// <summary>
		/// Synchronous gift_empty for _diamonds_4.
		/// </summary>
		public void Diamonds_4_gift_empty_Sync(bool marshal = true)
		{
			//Interaction SendEvent
			if(marshal)
			{
				Log.Info("Sending event Diamonds_4 gift_empty");
				ContextMarshaller.Marshal(Game, () => _diamonds_4.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
			}
			else
			{
				_diamonds_4.StateMachine.SendEvent(new ParamEvent<string>("gift_empty"));
			}
		}

		/// <summary>
		/// Sends card_unlocked_anim to _diamonds_4.
		/// </summary>
		public void Diamonds_4_card_unlocked_anim()
		{
			//Interaction SendEvent
			Log.Info("Sending event Diamonds_4 card_unlocked_anim");
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_4.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
		}

		/// <summary>
		/// Synchronous card_unlocked_anim for _diamonds_4.
		/// </summary>
		public void Diamonds_4_card_unlocked_anim_Sync(bool marshal = true)
		{
			//Interaction SendEvent
			if(marshal)
			{
				Log.Info("Sending event Diamonds_4 card_unlocked_anim");
				ContextMarshaller.Marshal(Game, () => _diamonds_4.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
			}
			else
			{
				_diamonds_4.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim"));
			}
		}

		/// <summary>
		/// Sends card_unlocked to _diamonds_4.
		/// </summary>
		public void Diamonds_4_card_unlocked()
		{
			//Interaction SendEvent
			Log.Info("Sending event Diamonds_4 card_unlocked");
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_4.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
		}

		/// <summary>
		/// Synchronous card_unlocked for _diamonds_4.
		/// </summary>
		public void Diamonds_4_card_unlocked_Sync(bool marshal = true)
		{
			//Interaction SendEvent
			if(marshal)
			{
				Log.Info("Sending event Diamonds_4 card_unlocked");
				ContextMarshaller.Marshal(Game, () => _diamonds_4.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
			}
			else
			{
				_diamonds_4.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked"));
			}
		}

		/// <summary>
		/// Sends card_locked to _diamonds_4.
		/// </summary>
		public void Diamonds_4_card_locked()
		{
			//Interaction SendEvent
			Log.Info("Sending event Diamonds_4 card_locked");
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_4.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
		}

		/// <summary>
		/// Synchronous card_locked for _diamonds_4.
		/// </summary>
		public void Diamonds_4_card_locked_Sync(bool marshal = true)
		{
			//Interaction SendEvent
			if(marshal)
			{
				Log.Info("Sending event Diamonds_4 card_locked");
				ContextMarshaller.Marshal(Game, () => _diamonds_4.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
			}
			else
			{
				_diamonds_4.StateMachine.SendEvent(new ParamEvent<string>("card_locked"));
			}
		}

		/// <summary>
		/// Sends glow_show to _diamonds_J through MarshalAsync, using the same event name as the
		/// other diamond targets.
		/// </summary>
		public void Diamonds_J_glow_show()
		{
			//Interaction SendEvent
			Log.Info("Sending event Diamonds_J glow_show");
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_J.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
		}

		/// <summary>
		/// Synchronous glow_show for _diamonds_J; marshal true logs and uses Marshal, false sends
		/// inline.
		/// </summary>
		public void Diamonds_J_glow_show_Sync(bool marshal = true)
		{
			//Interaction SendEvent
			if(marshal)
			{
				Log.Info("Sending event Diamonds_J glow_show");
				ContextMarshaller.Marshal(Game, () => _diamonds_J.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
			}
			else
			{
				_diamonds_J.StateMachine.SendEvent(new ParamEvent<string>("glow_show"));
			}
		}

		/// <summary>
		/// Sends glow_empty to _diamonds_J through MarshalAsync, returning without awaiting.
		/// </summary>
		public void Diamonds_J_glow_empty()
		{
			//Interaction SendEvent
			Log.Info("Sending event Diamonds_J glow_empty");
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_J.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
		}
	}
}
