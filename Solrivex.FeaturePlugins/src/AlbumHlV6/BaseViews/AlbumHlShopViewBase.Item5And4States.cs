/*
 * Forwards named string events to seven view state machines on the AlbumHlShop node, whose fields
 * are named for items 5 and 4: text, icon animation, icon variant, buy button and button text.
 * Each event has a plain method that logs and hands the send to ContextMarshaller.MarshalAsync
 * with Game. It also has a _Sync twin, which either logs and goes through
 * ContextMarshaller.Marshal or, when marshal is false, sends directly from the caller without
 * logging. The methods share only the state-machine fields and Game and never read anything back,
 * so call order is left entirely to callers. Every send builds a new ParamEvent<string> carrying
 * the event name.
 */
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;


////////////////////////////////////////////////////////////////
// Auto-generated, edit at your own risk (changes might be overwritten)
////////////////////////////////////////////////////////////////
namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
	/// <summary>
	/// State machine and events for Node "AlbumHlShop"
	/// </summary>
	public partial class AlbumHlShopViewBase : Node 
	{

		/////////////////// State methods /////////////////////

		/// <summary>
		/// Method for state "item_5textStates_cards", with optional context marshalling.
		/// </summary>
		/// <param name="marshal">Whether to use context marshalling, by default this is true.</param>
		public void item_5textStates_cards_Sync(bool marshal = true)
		{
			// marshal defaults to true, so a bare call such as item_5textStates_cards_Sync() takes
			// this branch. Only an explicit false skips the marshaller.
			if (marshal)
			{
				// Logging happens only on marshalled paths. The else branch sends without a log
				// line, so log output never shows direct sends.
				Log.Info("Sending event item_5textStates cards");
				// The lambda captures this, so _item_5textStates is read and the ParamEvent is
				// built when the marshaller runs the lambda, not when this method is called.
				ContextMarshaller.Marshal(Game, () =>
					_item_5textStates.StateMachine.SendEvent(new ParamEvent<string>("cards"))
				);
			}
			else
			{
				// Bypasses ContextMarshaller entirely, so the event is sent on whatever thread
				// calls this method, at the moment of the call.
				_item_5textStates.StateMachine.SendEvent(new ParamEvent<string>("cards"));
			}
		}
			
		/// <summary>
		/// Method for state "item_5textStates_hide_text", with optional context marshalling.
		/// </summary>
		public void item_5textStates_hide_text()
		{
			// The log text is a literal and is not built from the field or the event string.
			// Renaming either one means editing both strings so the logs keep matching the events
			// actually sent.
			Log.Info("Sending event item_5textStates hide_text");
			// Returns void and ignores whatever MarshalAsync gives back, so the caller gets no
			// signal of when, or whether, hide_text reached the machine.
			ContextMarshaller.MarshalAsync(Game, () =>
				_item_5textStates.StateMachine.SendEvent(new ParamEvent<string>("hide_text"))
			);
		}
		/// <summary>
		/// Same shape as item_5textStates_cards_Sync: with the default true it logs and calls
		/// Marshal, and with false it sends hide_text directly.
		/// </summary>
		public void item_5textStates_hide_text_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_5textStates hide_text");
				// Marshal is the non-Async counterpart of the call in item_5textStates_hide_text.
				// Both pass Game as the first argument together with an identical lambda.
				ContextMarshaller.Marshal(Game, () =>
					_item_5textStates.StateMachine.SendEvent(new ParamEvent<string>("hide_text"))
				);
			}
			else
			{
				// Same event string as the marshalled branch above. Only the delivery route
				// differs, so the machine sees the same hide_text either way.
				_item_5textStates.StateMachine.SendEvent(new ParamEvent<string>("hide_text"));
			}
		}
			
		/// <summary>
		/// Method for state "item_5textStates_card", with optional context marshalling.
		/// </summary>
		public void item_5textStates_card()
		{
			// "card" and "cards" are distinct strings sent to the same _item_5textStates machine.
			// A one-letter slip here would deliver the other event.
			Log.Info("Sending event item_5textStates card");
			// A new ParamEvent<string> is allocated for every send, so no event object is shared
			// between calls or between the two branches.
			ContextMarshaller.MarshalAsync(Game, () =>
				_item_5textStates.StateMachine.SendEvent(new ParamEvent<string>("card"))
			);
		}
		/// <summary>
		/// Synchronous twin of item_5textStates_card. Its marshal parameter chooses between the
		/// Marshal path and a direct send.
		/// </summary>
		public void item_5textStates_card_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_5textStates card");
				ContextMarshaller.Marshal(Game, () =>
					_item_5textStates.StateMachine.SendEvent(new ParamEvent<string>("card"))
				);
			}
			else
			{
				// Unmarshalled send of "card", with no log, on the calling thread.
				_item_5textStates.StateMachine.SendEvent(new ParamEvent<string>("card"));
			}
		}
			
		/// <summary>
		/// Method for state "item_5textStates_pack", with optional context marshalling.
		/// </summary>
		public void item_5textStates_pack()
		{
			// "pack" goes to _item_5textStates. The icon machine _item_5iconAnimStatesiconsStates
			// uses "packs" and "pack_1" to "pack_5" instead, so these strings do not carry over
			// between machines.
			Log.Info("Sending event item_5textStates pack");
			// Asynchronous hand-off of "pack". Nothing in this method waits for it.
			ContextMarshaller.MarshalAsync(Game, () =>
				_item_5textStates.StateMachine.SendEvent(new ParamEvent<string>("pack"))
			);
		}
		/// <summary>
		/// Synchronous twin for "pack" on _item_5textStates. Passing false skips both the log and
		/// the marshaller.
		/// </summary>
		public void item_5textStates_pack_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_5textStates pack");
				ContextMarshaller.Marshal(Game, () =>
					_item_5textStates.StateMachine.SendEvent(new ParamEvent<string>("pack"))
				);
			}
			else
			{
				_item_5textStates.StateMachine.SendEvent(new ParamEvent<string>("pack"));
			}
		}
			
		/// <summary>
		/// Method for state "item_5iconAnimStates_anim", with optional context marshalling.
		/// </summary>
		public void item_5iconAnimStates_anim()
		{
			// First of the _item_5iconAnimStates events. This machine is sent only "anim" and
			// "default" in this file.
			Log.Info("Sending event item_5iconAnimStates anim");
			// MarshalAsync receives Game and a lambda that sends "anim" to the icon-animation
			// machine.
			ContextMarshaller.MarshalAsync(Game, () =>
				_item_5iconAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim"))
			);
		}
		/// <summary>
		/// Synchronous twin for "anim", with the same marshal/no-marshal split as every other _Sync
		/// method here.
		/// </summary>
		public void item_5iconAnimStates_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_5iconAnimStates anim");
				ContextMarshaller.Marshal(Game, () =>
					_item_5iconAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim"))
				);
			}
			else
			{
				// Direct send of "anim" with no marshaller and no log.
				_item_5iconAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			}
		}
			
		/// <summary>
		/// Method for state "item_5iconAnimStates_default", with optional context marshalling.
		/// </summary>
		public void item_5iconAnimStates_default()
		{
			// "default" is an ordinary string parameter here, the same as the other event names,
			// and has no special handling in this code.
			Log.Info("Sending event item_5iconAnimStates default");
			// Queued send of "default" to _item_5iconAnimStates. The return value of MarshalAsync
			// is discarded.
			ContextMarshaller.MarshalAsync(Game, () =>
				_item_5iconAnimStates.StateMachine.SendEvent(new ParamEvent<string>("default"))
			);
		}
		/// <summary>
		/// Synchronous twin for "default" on the icon-animation machine.
		/// </summary>
		public void item_5iconAnimStates_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_5iconAnimStates default");
				ContextMarshaller.Marshal(Game, () =>
					_item_5iconAnimStates.StateMachine.SendEvent(new ParamEvent<string>("default"))
				);
			}
			else
			{
				// Unmarshalled "default" send on the caller's thread.
				_item_5iconAnimStates.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}
			
		/// <summary>
		/// Method for state "item_5iconAnimStatesiconsStates_gold", with optional context marshalling.
		/// </summary>
		public void item_5iconAnimStatesiconsStates_gold()
		{
			// _item_5iconAnimStatesiconsStates is a separate field from _item_5iconAnimStates. Its
			// events (gold, packs, joker, hide_icon, scratch_badge, pack_1 to pack_5) are never
			// sent to the anim machine by this code.
			Log.Info("Sending event item_5iconAnimStatesiconsStates gold");
			// Queues "gold" for the icon-variant machine through MarshalAsync with Game.
			ContextMarshaller.MarshalAsync(Game, () =>
				_item_5iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("gold"))
			);
		}
		/// <summary>
		/// Synchronous twin for "gold". With the default marshal true it logs, then calls Marshal.
		/// </summary>
		public void item_5iconAnimStatesiconsStates_gold_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_5iconAnimStatesiconsStates gold");
				ContextMarshaller.Marshal(Game, () =>
					_item_5iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("gold"))
				);
			}
			else
			{
				// Direct "gold" send, with no log line and no marshalling.
				_item_5iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("gold"));
			}
		}
			
		/// <summary>
		/// Method for state "item_5iconAnimStatesiconsStates_packs", with optional context marshalling.
		/// </summary>
		public void item_5iconAnimStatesiconsStates_packs()
		{
			// "packs" is sent both here and to _item_4textStates. The two calls target different
			// fields, so each machine receives its own event.
			Log.Info("Sending event item_5iconAnimStatesiconsStates packs");
			// Asynchronous "packs" send to the item 5 icon-variant machine.
			ContextMarshaller.MarshalAsync(Game, () =>
				_item_5iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("packs"))
			);
		}
		/// <summary>
		/// Synchronous twin for "packs" on _item_5iconAnimStatesiconsStates.
		/// </summary>
		public void item_5iconAnimStatesiconsStates_packs_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_5iconAnimStatesiconsStates packs");
				ContextMarshaller.Marshal(Game, () =>
					_item_5iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("packs"))
				);
			}
			else
			{
				// Unmarshalled "packs" send.
				_item_5iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("packs"));
			}
		}
			
		/// <summary>
		/// Method for state "item_5iconAnimStatesiconsStates_joker", with optional context marshalling.
		/// </summary>
		public void item_5iconAnimStatesiconsStates_joker()
		{
			// "joker" also appears as an _item_4textStates event. Calling this method does not
			// affect item 4, because each method touches exactly one field.
			Log.Info("Sending event item_5iconAnimStatesiconsStates joker");
			// Hands "joker" to MarshalAsync. Nothing in this method confirms delivery.
			ContextMarshaller.MarshalAsync(Game, () =>
				_item_5iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("joker"))
			);
		}
		/// <summary>
		/// Synchronous twin for "joker" on the icon-variant machine.
		/// </summary>
		public void item_5iconAnimStatesiconsStates_joker_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_5iconAnimStatesiconsStates joker");
				ContextMarshaller.Marshal(Game, () =>
					_item_5iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("joker"))
				);
			}
			else
			{
				// Direct "joker" send on the calling thread.
				_item_5iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("joker"));
			}
		}
			
		/// <summary>
		/// Method for state "item_5iconAnimStatesiconsStates_hide_icon", with optional context marshalling.
		/// </summary>
		public void item_5iconAnimStatesiconsStates_hide_icon()
		{
			// hide_icon is one more string event on the icon-variant machine. This code does not
			// change any visibility itself; the machine receives only the string.
			Log.Info("Sending event item_5iconAnimStatesiconsStates hide_icon");
			// Queued send of "hide_icon" through MarshalAsync.
			ContextMarshaller.MarshalAsync(Game, () =>
				_item_5iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("hide_icon"))
			);
		}
		/// <summary>
		/// Synchronous twin for "hide_icon", with the usual log-plus-Marshal or silent direct-send
		/// choice.
		/// </summary>
		public void item_5iconAnimStatesiconsStates_hide_icon_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_5iconAnimStatesiconsStates hide_icon");
				ContextMarshaller.Marshal(Game, () =>
					_item_5iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("hide_icon"))
				);
			}
			else
			{
				// Direct "hide_icon" send without logging.
				_item_5iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("hide_icon"));
			}
		}
			
		/// <summary>
		/// Method for state "item_5iconAnimStatesiconsStates_scratch_badge", with optional context marshalling.
		/// </summary>
		public void item_5iconAnimStatesiconsStates_scratch_badge()
		{
			// The string "scratch_badge" is passed unchanged, underscore included. The log line
			// shows it the same way.
			Log.Info("Sending event item_5iconAnimStatesiconsStates scratch_badge");
			// Asynchronous "scratch_badge" send to _item_5iconAnimStatesiconsStates.
			ContextMarshaller.MarshalAsync(Game, () =>
				_item_5iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("scratch_badge"))
			);
		}
		/// <summary>
		/// Synchronous twin for "scratch_badge".
		/// </summary>
		public void item_5iconAnimStatesiconsStates_scratch_badge_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_5iconAnimStatesiconsStates scratch_badge");
				ContextMarshaller.Marshal(Game, () =>
					_item_5iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("scratch_badge"))
				);
			}
			else
			{
				// Unmarshalled "scratch_badge" send.
				_item_5iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("scratch_badge"));
			}
		}
			
		/// <summary>
		/// Method for state "item_5iconAnimStatesiconsStates_pack_4", with optional context marshalling.
		/// </summary>
		public void item_5iconAnimStatesiconsStates_pack_4()
		{
			// The numbered pack events are declared in the order 4, 5, 2, 3, 1. That order does
			// not matter, since each method is independent and sends only its own string.
			Log.Info("Sending event item_5iconAnimStatesiconsStates pack_4");
			// Queues "pack_4". The number is part of the string and is not parsed or checked
			// anywhere in this code.
			ContextMarshaller.MarshalAsync(Game, () =>
				_item_5iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("pack_4"))
			);
		}
		/// <summary>
		/// Synchronous twin for "pack_4".
		/// </summary>
		public void item_5iconAnimStatesiconsStates_pack_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_5iconAnimStatesiconsStates pack_4");
				ContextMarshaller.Marshal(Game, () =>
					_item_5iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("pack_4"))
				);
			}
			else
			{
				// Direct "pack_4" send with no log.
				_item_5iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("pack_4"));
			}
		}
			
		/// <summary>
		/// Method for state "item_5iconAnimStatesiconsStates_pack_5", with optional context marshalling.
		/// </summary>
		public void item_5iconAnimStatesiconsStates_pack_5()
		{
			// Sends "pack_5". Nothing here restricts the numbered pack events to a range; each
			// exists only as its own method.
			Log.Info("Sending event item_5iconAnimStatesiconsStates pack_5");
			// Asynchronous "pack_5" hand-off via MarshalAsync with Game.
			ContextMarshaller.MarshalAsync(Game, () =>
				_item_5iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("pack_5"))
			);
		}
		/// <summary>
		/// Synchronous twin for "pack_5".
		/// </summary>
		public void item_5iconAnimStatesiconsStates_pack_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_5iconAnimStatesiconsStates pack_5");
				ContextMarshaller.Marshal(Game, () =>
					_item_5iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("pack_5"))
				);
			}
			else
			{
				// Unmarshalled "pack_5" send.
				_item_5iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("pack_5"));
			}
		}
			
		/// <summary>
		/// Method for state "item_5iconAnimStatesiconsStates_pack_2", with optional context marshalling.
		/// </summary>
		public void item_5iconAnimStatesiconsStates_pack_2()
		{
			// Sends "pack_2" to the item 5 icon-variant machine.
			Log.Info("Sending event item_5iconAnimStatesiconsStates pack_2");
			// Queued "pack_2" send. The method returns before, or regardless of, the marshalled
			// lambda running.
			ContextMarshaller.MarshalAsync(Game, () =>
				_item_5iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("pack_2"))
			);
		}
		/// <summary>
		/// Synchronous twin for "pack_2".
		/// </summary>
		public void item_5iconAnimStatesiconsStates_pack_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_5iconAnimStatesiconsStates pack_2");
				ContextMarshaller.Marshal(Game, () =>
					_item_5iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("pack_2"))
				);
			}
			else
			{
				// Direct "pack_2" send on the caller's thread.
				_item_5iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("pack_2"));
			}
		}
			
		/// <summary>
		/// Method for state "item_5iconAnimStatesiconsStates_pack_3", with optional context marshalling.
		/// </summary>
		public void item_5iconAnimStatesiconsStates_pack_3()
		{
			// Sends "pack_3". It has the same structure as the other numbered pack methods.
			Log.Info("Sending event item_5iconAnimStatesiconsStates pack_3");
			// Asynchronous "pack_3" send through MarshalAsync.
			ContextMarshaller.MarshalAsync(Game, () =>
				_item_5iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("pack_3"))
			);
		}
		/// <summary>
		/// Synchronous twin for "pack_3".
		/// </summary>
		public void item_5iconAnimStatesiconsStates_pack_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_5iconAnimStatesiconsStates pack_3");
				ContextMarshaller.Marshal(Game, () =>
					_item_5iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("pack_3"))
				);
			}
			else
			{
				// Unmarshalled "pack_3" send without a log line.
				_item_5iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("pack_3"));
			}
		}
			
		/// <summary>
		/// Method for state "item_5iconAnimStatesiconsStates_pack_1", with optional context marshalling.
		/// </summary>
		public void item_5iconAnimStatesiconsStates_pack_1()
		{
			// Sends "pack_1", the last of the numbered pack events for item 5.
			Log.Info("Sending event item_5iconAnimStatesiconsStates pack_1");
			// Queues "pack_1" for the icon-variant machine.
			ContextMarshaller.MarshalAsync(Game, () =>
				_item_5iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("pack_1"))
			);
		}
		/// <summary>
		/// Synchronous twin for "pack_1".
		/// </summary>
		public void item_5iconAnimStatesiconsStates_pack_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_5iconAnimStatesiconsStates pack_1");
				ContextMarshaller.Marshal(Game, () =>
					_item_5iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("pack_1"))
				);
			}
			else
			{
				// Direct "pack_1" send.
				_item_5iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("pack_1"));
			}
		}
			
		/// <summary>
		/// Method for state "item_4buyBtn_dis", with optional context marshalling.
		/// </summary>
		public void item_4buyBtn_dis()
		{
			// The first item 4 method, and the start of the _item_4buyBtn events: dis, hide_btn,
			// up, hide_bg_btn and show_bg_btn.
			Log.Info("Sending event item_4buyBtn dis");
			// Asynchronous "dis" send to the buy-button machine, with Game passed to MarshalAsync.
			ContextMarshaller.MarshalAsync(Game, () =>
				_item_4buyBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"))
			);
		}
		/// <summary>
		/// Synchronous twin for "dis". A bare call marshals, while marshal: false sends directly.
		/// </summary>
		public void item_4buyBtn_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_4buyBtn dis");
				ContextMarshaller.Marshal(Game, () =>
					_item_4buyBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"))
				);
			}
			else
			{
				// Direct "dis" send with no log.
				_item_4buyBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
			
		/// <summary>
		/// Method for state "item_4buyBtn_hide_btn", with optional context marshalling.
		/// </summary>
		public void item_4buyBtn_hide_btn()
		{
			// hide_btn and hide_bg_btn are separate strings on the same machine. Each has its own
			// pair of methods, and this code never sends one in place of the other.
			Log.Info("Sending event item_4buyBtn hide_btn");
			// Queued "hide_btn" send.
			ContextMarshaller.MarshalAsync(Game, () =>
				_item_4buyBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_btn"))
			);
		}
		/// <summary>
		/// Synchronous twin for "hide_btn".
		/// </summary>
		public void item_4buyBtn_hide_btn_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_4buyBtn hide_btn");
				ContextMarshaller.Marshal(Game, () =>
					_item_4buyBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_btn"))
				);
			}
			else
			{
				// Unmarshalled "hide_btn" send.
				_item_4buyBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_btn"));
			}
		}
			
		/// <summary>
		/// Method for state "item_4buyBtn_up", with optional context marshalling.
		/// </summary>
		public void item_4buyBtn_up()
		{
			// Sends "up" to _item_4buyBtn.
			Log.Info("Sending event item_4buyBtn up");
			// Asynchronous "up" send via MarshalAsync.
			ContextMarshaller.MarshalAsync(Game, () =>
				_item_4buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up"))
			);
		}
		/// <summary>
		/// Synchronous twin for "up".
		/// </summary>
		public void item_4buyBtn_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_4buyBtn up");
				ContextMarshaller.Marshal(Game, () =>
					_item_4buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up"))
				);
			}
			else
			{
				// Direct "up" send on the calling thread.
				_item_4buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
			
		/// <summary>
		/// Method for state "item_4buyBtn_hide_bg_btn", with optional context marshalling.
		/// </summary>
		public void item_4buyBtn_hide_bg_btn()
		{
			// hide_bg_btn and show_bg_btn form a hide/show pair by name. The code enforces no
			// pairing, so sending either one twice simply sends it twice.
			Log.Info("Sending event item_4buyBtn hide_bg_btn");
			// Queues "hide_bg_btn" through MarshalAsync.
			ContextMarshaller.MarshalAsync(Game, () =>
				_item_4buyBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_bg_btn"))
			);
		}
		/// <summary>
		/// Synchronous twin for "hide_bg_btn".
		/// </summary>
		public void item_4buyBtn_hide_bg_btn_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_4buyBtn hide_bg_btn");
				ContextMarshaller.Marshal(Game, () =>
					_item_4buyBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_bg_btn"))
				);
			}
			else
			{
				// Direct "hide_bg_btn" send without logging.
				_item_4buyBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_bg_btn"));
			}
		}
			
		/// <summary>
		/// Method for state "item_4buyBtn_show_bg_btn", with optional context marshalling.
		/// </summary>
		public void item_4buyBtn_show_bg_btn()
		{
			// Sends "show_bg_btn" to the same _item_4buyBtn machine as hide_bg_btn.
			Log.Info("Sending event item_4buyBtn show_bg_btn");
			// Asynchronous "show_bg_btn" hand-off.
			ContextMarshaller.MarshalAsync(Game, () =>
				_item_4buyBtn.StateMachine.SendEvent(new ParamEvent<string>("show_bg_btn"))
			);
		}
		/// <summary>
		/// Synchronous twin for "show_bg_btn".
		/// </summary>
		public void item_4buyBtn_show_bg_btn_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_4buyBtn show_bg_btn");
				ContextMarshaller.Marshal(Game, () =>
					_item_4buyBtn.StateMachine.SendEvent(new ParamEvent<string>("show_bg_btn"))
				);
			}
			else
			{
				// Unmarshalled "show_bg_btn" send.
				_item_4buyBtn.StateMachine.SendEvent(new ParamEvent<string>("show_bg_btn"));
			}
		}
			
		/// <summary>
		/// Method for state "item_4buyBtntextBtnStates_free", with optional context marshalling.
		/// </summary>
		public void item_4buyBtntextBtnStates_free()
		{
			// _item_4buyBtntextBtnStates is a separate field from _item_4buyBtn and receives only
			// free, timer and diamonds here.
			Log.Info("Sending event item_4buyBtntextBtnStates free");
			// Queues "free" for the button-text machine.
			ContextMarshaller.MarshalAsync(Game, () =>
				_item_4buyBtntextBtnStates.StateMachine.SendEvent(new ParamEvent<string>("free"))
			);
		}
		/// <summary>
		/// Synchronous twin for "free".
		/// </summary>
		public void item_4buyBtntextBtnStates_free_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_4buyBtntextBtnStates free");
				ContextMarshaller.Marshal(Game, () =>
					_item_4buyBtntextBtnStates.StateMachine.SendEvent(new ParamEvent<string>("free"))
				);
			}
			else
			{
				// Direct "free" send.
				_item_4buyBtntextBtnStates.StateMachine.SendEvent(new ParamEvent<string>("free"));
			}
		}
			
		/// <summary>
		/// Method for state "item_4buyBtntextBtnStates_timer", with optional context marshalling.
		/// </summary>
		public void item_4buyBtntextBtnStates_timer()
		{
			// Sends "timer" as a plain string. No time value is attached, since ParamEvent<string>
			// carries only the name.
			Log.Info("Sending event item_4buyBtntextBtnStates timer");
			// Asynchronous "timer" send via MarshalAsync with Game.
			ContextMarshaller.MarshalAsync(Game, () =>
				_item_4buyBtntextBtnStates.StateMachine.SendEvent(new ParamEvent<string>("timer"))
			);
		}
		/// <summary>
		/// Synchronous twin for "timer".
		/// </summary>
		public void item_4buyBtntextBtnStates_timer_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_4buyBtntextBtnStates timer");
				ContextMarshaller.Marshal(Game, () =>
					_item_4buyBtntextBtnStates.StateMachine.SendEvent(new ParamEvent<string>("timer"))
				);
			}
			else
			{
				// Unmarshalled "timer" send on the caller's thread.
				_item_4buyBtntextBtnStates.StateMachine.SendEvent(new ParamEvent<string>("timer"));
			}
		}
			
		/// <summary>
		/// Method for state "item_4buyBtntextBtnStates_diamonds", with optional context marshalling.
		/// </summary>
		public void item_4buyBtntextBtnStates_diamonds()
		{
			// Sends "diamonds", the third button-text event.
			Log.Info("Sending event item_4buyBtntextBtnStates diamonds");
			// Queued "diamonds" send.
			ContextMarshaller.MarshalAsync(Game, () =>
				_item_4buyBtntextBtnStates.StateMachine.SendEvent(new ParamEvent<string>("diamonds"))
			);
		}
		/// <summary>
		/// Synchronous twin for "diamonds".
		/// </summary>
		public void item_4buyBtntextBtnStates_diamonds_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_4buyBtntextBtnStates diamonds");
				ContextMarshaller.Marshal(Game, () =>
					_item_4buyBtntextBtnStates.StateMachine.SendEvent(new ParamEvent<string>("diamonds"))
				);
			}
			else
			{
				// Direct "diamonds" send with no log.
				_item_4buyBtntextBtnStates.StateMachine.SendEvent(new ParamEvent<string>("diamonds"));
			}
		}
			
		/// <summary>
		/// Method for state "item_4textStates_packs", with optional context marshalling.
		/// </summary>
		public void item_4textStates_packs()
		{
			// _item_4textStates accepts more strings than _item_5textStates does here: packs,
			// coins, joker, cards, hide_text, card and pack.
			Log.Info("Sending event item_4textStates packs");
			// Asynchronous "packs" send to the item 4 text machine.
			ContextMarshaller.MarshalAsync(Game, () =>
				_item_4textStates.StateMachine.SendEvent(new ParamEvent<string>("packs"))
			);
		}
		/// <summary>
		/// Synchronous twin for "packs" on _item_4textStates.
		/// </summary>
		public void item_4textStates_packs_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_4textStates packs");
				ContextMarshaller.Marshal(Game, () =>
					_item_4textStates.StateMachine.SendEvent(new ParamEvent<string>("packs"))
				);
			}
			else
			{
				// Direct "packs" send.
				_item_4textStates.StateMachine.SendEvent(new ParamEvent<string>("packs"));
			}
		}
			
		/// <summary>
		/// Method for state "item_4textStates_coins", with optional context marshalling.
		/// </summary>
		public void item_4textStates_coins()
		{
			// "coins" is sent only to _item_4textStates in this file.
			Log.Info("Sending event item_4textStates coins");
			// Queues "coins" through MarshalAsync.
			ContextMarshaller.MarshalAsync(Game, () =>
				_item_4textStates.StateMachine.SendEvent(new ParamEvent<string>("coins"))
			);
		}
		/// <summary>
		/// Synchronous twin for "coins".
		/// </summary>
		public void item_4textStates_coins_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_4textStates coins");
				ContextMarshaller.Marshal(Game, () =>
					_item_4textStates.StateMachine.SendEvent(new ParamEvent<string>("coins"))
				);
			}
			else
			{
				// Unmarshalled "coins" send.
				_item_4textStates.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			}
		}
			
		/// <summary>
		/// Method for state "item_4textStates_joker", with optional context marshalling.
		/// </summary>
		public void item_4textStates_joker()
		{
			// Sends "joker" to the item 4 text machine. It is independent of
			// item_5iconAnimStatesiconsStates_joker, which targets a different field.
			Log.Info("Sending event item_4textStates joker");
			// Asynchronous "joker" send.
			ContextMarshaller.MarshalAsync(Game, () =>
				_item_4textStates.StateMachine.SendEvent(new ParamEvent<string>("joker"))
			);
		}
		/// <summary>
		/// Synchronous twin for "joker" on _item_4textStates.
		/// </summary>
		public void item_4textStates_joker_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_4textStates joker");
				ContextMarshaller.Marshal(Game, () =>
					_item_4textStates.StateMachine.SendEvent(new ParamEvent<string>("joker"))
				);
			}
			else
			{
				// Direct "joker" send.
				_item_4textStates.StateMachine.SendEvent(new ParamEvent<string>("joker"));
			}
		}
			
		/// <summary>
		/// Method for state "item_4textStates_cards", with optional context marshalling.
		/// </summary>
		public void item_4textStates_cards()
		{
			// "cards" for item 4 text. The item 5 text machine has a cards method of its own on a
			// different field.
			Log.Info("Sending event item_4textStates cards");
			// Queued "cards" send.
			ContextMarshaller.MarshalAsync(Game, () =>
				_item_4textStates.StateMachine.SendEvent(new ParamEvent<string>("cards"))
			);
		}
		/// <summary>
		/// Synchronous twin for "cards".
		/// </summary>
		public void item_4textStates_cards_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_4textStates cards");
				ContextMarshaller.Marshal(Game, () =>
					_item_4textStates.StateMachine.SendEvent(new ParamEvent<string>("cards"))
				);
			}
			else
			{
				// Unmarshalled "cards" send without a log line.
				_item_4textStates.StateMachine.SendEvent(new ParamEvent<string>("cards"));
			}
		}
			
		/// <summary>
		/// Method for state "item_4textStates_hide_text", with optional context marshalling.
		/// </summary>
		public void item_4textStates_hide_text()
		{
			// Sends "hide_text" to item 4. This mirrors item_5textStates_hide_text but targets
			// _item_4textStates.
			Log.Info("Sending event item_4textStates hide_text");
			// Asynchronous "hide_text" send via MarshalAsync.
			ContextMarshaller.MarshalAsync(Game, () =>
				_item_4textStates.StateMachine.SendEvent(new ParamEvent<string>("hide_text"))
			);
		}
		/// <summary>
		/// Synchronous twin for "hide_text".
		/// </summary>
		public void item_4textStates_hide_text_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_4textStates hide_text");
				ContextMarshaller.Marshal(Game, () =>
					_item_4textStates.StateMachine.SendEvent(new ParamEvent<string>("hide_text"))
				);
			}
			else
			{
				// Direct "hide_text" send on the calling thread.
				_item_4textStates.StateMachine.SendEvent(new ParamEvent<string>("hide_text"));
			}
		}
			
		/// <summary>
		/// Method for state "item_4textStates_card", with optional context marshalling.
		/// </summary>
		public void item_4textStates_card()
		{
			// Sends "card", which is kept distinct from "cards" on this machine as well.
			Log.Info("Sending event item_4textStates card");
			// Queues "card" for _item_4textStates.
			ContextMarshaller.MarshalAsync(Game, () =>
				_item_4textStates.StateMachine.SendEvent(new ParamEvent<string>("card"))
			);
		}
		/// <summary>
		/// Synchronous twin for "card".
		/// </summary>
		public void item_4textStates_card_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_4textStates card");
				ContextMarshaller.Marshal(Game, () =>
					_item_4textStates.StateMachine.SendEvent(new ParamEvent<string>("card"))
				);
			}
			else
			{
				// Direct "card" send.
				_item_4textStates.StateMachine.SendEvent(new ParamEvent<string>("card"));
			}
		}
			
		/// <summary>
		/// Method for state "item_4textStates_pack", with optional context marshalling.
		/// </summary>
		public void item_4textStates_pack()
		{
			// Sends "pack", which is distinct from "packs" on this same machine.
			Log.Info("Sending event item_4textStates pack");
			// Asynchronous "pack" send.
			ContextMarshaller.MarshalAsync(Game, () =>
				_item_4textStates.StateMachine.SendEvent(new ParamEvent<string>("pack"))
			);
		}
		/// <summary>
		/// Synchronous twin for "pack".
		/// </summary>
		public void item_4textStates_pack_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_4textStates pack");
				ContextMarshaller.Marshal(Game, () =>
					_item_4textStates.StateMachine.SendEvent(new ParamEvent<string>("pack"))
				);
			}
			else
			{
				// Unmarshalled "pack" send.
				_item_4textStates.StateMachine.SendEvent(new ParamEvent<string>("pack"));
			}
		}
			
		/// <summary>
		/// Method for state "item_4iconAnimStates_anim", with optional context marshalling.
		/// </summary>
		public void item_4iconAnimStates_anim()
		{
			// _item_4iconAnimStates mirrors _item_5iconAnimStates with the same two strings,
			// "anim" and "default", but it is a separate field.
			Log.Info("Sending event item_4iconAnimStates anim");
			// Queues "anim" for the item 4 icon-animation machine.
			ContextMarshaller.MarshalAsync(Game, () =>
				_item_4iconAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim"))
			);
		}
		/// <summary>
		/// Synchronous twin for "anim" on item 4.
		/// </summary>
		public void item_4iconAnimStates_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_4iconAnimStates anim");
				ContextMarshaller.Marshal(Game, () =>
					_item_4iconAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim"))
				);
			}
			else
			{
				// Direct "anim" send with no log.
				_item_4iconAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			}
		}
			
		/// <summary>
		/// Method for state "item_4iconAnimStates_default", with optional context marshalling.
		/// </summary>
		public void item_4iconAnimStates_default()
		{
			// Sends "default" to _item_4iconAnimStates. Item 5's icon-animation machine is left
			// untouched.
			Log.Info("Sending event item_4iconAnimStates default");
			// Asynchronous "default" send via MarshalAsync with Game.
			ContextMarshaller.MarshalAsync(Game, () =>
				_item_4iconAnimStates.StateMachine.SendEvent(new ParamEvent<string>("default"))
			);
		}
		/// <summary>
		/// Synchronous twin for "default", the last method in this class part.
		/// </summary>
		public void item_4iconAnimStates_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				// As everywhere else, this log line is the only trace of the send. The direct
				// branch below sends without logging.
				Log.Info("Sending event item_4iconAnimStates default");
				ContextMarshaller.Marshal(Game, () =>
					_item_4iconAnimStates.StateMachine.SendEvent(new ParamEvent<string>("default"))
				);
			}
			else
			{
				// Direct "default" send on the caller's thread, bypassing ContextMarshaller.
				_item_4iconAnimStates.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}
	}
}
