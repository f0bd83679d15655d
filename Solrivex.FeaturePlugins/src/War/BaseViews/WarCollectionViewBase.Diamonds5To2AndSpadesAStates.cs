/*
 * Forwards named string events to the state machines of five card nodes (_diamonds_5, _diamonds_Q,
 * _diamonds_K, _diamonds_2 and _spades_A), with one method per card and event. Each event comes in
 * two forms. The plain form logs and passes the send to Pulse.ContextMarshaller.MarshalAsync with
 * Game. The _Sync form uses its marshal flag to choose between logging and calling Marshal with
 * Game, or calling SendEvent directly with no log. Each send wraps a string literal in a new
 * ParamEvent<string>, so the names must match what the card state machines react to. The methods
 * share no state beyond the card fields and Game.
 */
namespace Solrivex.FeaturePlugins.War.BaseViews
{
	using global::Pulse.Events;
	using global::Pulse.Scene;
	using global::MetroLog;
	
	public partial class WarCollectionViewBase : Node
	{
		#region events
		/// <summary>
		/// Sync form of glow_show for the Diamonds_5 card. marshal defaults to true, so a call with
		/// no argument logs and goes through Marshal rather than MarshalAsync.
		/// </summary>
		public void Diamonds_5_glow_show_Sync(bool marshal = true)
		{
			// The flag only chooses the route. Both branches send the same glow_show event to the
			// same card state machine.
			if (marshal)
			{
				Log.Info("Sending event Diamonds_5 glow_show", null);
				// The lambda reads _diamonds_5 when it runs, not when it is handed to the
				// marshaller. If the field is reassigned in between, the new card receives the
				// event.
				Pulse.ContextMarshaller.Marshal(Game, () => _diamonds_5.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
			} else {
				// With marshal false nothing is logged and SendEvent runs at once on whatever
				// thread made the call, so that thread is the one touching the state machine.
				_diamonds_5.StateMachine.SendEvent(new ParamEvent<string>("glow_show"));
			}
		}
		/// <summary>
		/// Plain form of glow_empty. It has no flag and always logs, then hands the send to
		/// MarshalAsync with Game; nothing comes back to the caller.
		/// </summary>
		public void Diamonds_5_glow_empty()
		{
			Log.Info("Sending event Diamonds_5 glow_empty", null);
			// The log entry is written before the marshaller receives the lambda, so it records
			// that the event was requested, not that the state machine accepted it.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _diamonds_5.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
		}
		/// <summary>
		/// The log text is the same in the plain and the marshalled _Sync form, so a log line does
		/// not show which route sent the event.
		/// </summary>
		public void Diamonds_5_glow_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Diamonds_5 glow_empty", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _diamonds_5.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
			} else {
				_diamonds_5.StateMachine.SendEvent(new ParamEvent<string>("glow_empty"));
			}
		}
		/// <summary>
		/// Sends gift_show to Diamonds_5. Event names are bare string literals with no shared
		/// constant, so a misspelling is not caught at compile time.
		/// </summary>
		public void Diamonds_5_gift_show()
		{
			Log.Info("Sending event Diamonds_5 gift_show", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _diamonds_5.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
		}
		public void Diamonds_5_gift_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Diamonds_5 gift_show", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _diamonds_5.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
			} else {
				_diamonds_5.StateMachine.SendEvent(new ParamEvent<string>("gift_show"));
			}
		}
		/// <summary>
		/// Same shape as gift_show, differing only in the literal. A new ParamEvent&lt;string&gt;
		/// is built each time the lambda runs, and none is reused across calls.
		/// </summary>
		public void Diamonds_5_gift_empty()
		{
			Log.Info("Sending event Diamonds_5 gift_empty", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _diamonds_5.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
		}
		public void Diamonds_5_gift_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Diamonds_5 gift_empty", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _diamonds_5.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
			} else {
				_diamonds_5.StateMachine.SendEvent(new ParamEvent<string>("gift_empty"));
			}
		}
		/// <summary>
		/// Sends only card_unlocked_anim. Nothing here follows it with card_unlocked, so a caller
		/// that needs both events sends both, in the order it wants.
		/// </summary>
		public void Diamonds_5_card_unlocked_anim()
		{
			Log.Info("Sending event Diamonds_5 card_unlocked_anim", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _diamonds_5.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
		}
		/// <summary>
		/// Example: Diamonds_5_card_unlocked_anim_Sync(false) sends the event immediately with no
		/// log entry. Diamonds_5_card_unlocked_anim_Sync() logs first and routes the send through
		/// Marshal with Game.
		/// </summary>
		public void Diamonds_5_card_unlocked_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Diamonds_5 card_unlocked_anim", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _diamonds_5.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
			} else {
				_diamonds_5.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim"));
			}
		}
		/// <summary>
		/// card_unlocked through MarshalAsync. Because the plain form has no flag, there is no way
		/// to skip its log line.
		/// </summary>
		public void Diamonds_5_card_unlocked()
		{
			Log.Info("Sending event Diamonds_5 card_unlocked", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _diamonds_5.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
		}
		public void Diamonds_5_card_unlocked_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Diamonds_5 card_unlocked", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _diamonds_5.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
			} else {
				_diamonds_5.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked"));
			}
		}
		/// <summary>
		/// None of these methods checks the card's current state before sending. Sending
		/// card_locked to a card already locked is left to its state machine to handle.
		/// </summary>
		public void Diamonds_5_card_locked()
		{
			Log.Info("Sending event Diamonds_5 card_locked", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _diamonds_5.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
		}
		/// <summary>
		/// Last Diamonds_5 method. The following blocks repeat the same event names for the other
		/// cards, changing only the target field and the card name in the log text.
		/// </summary>
		public void Diamonds_5_card_locked_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Diamonds_5 card_locked", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _diamonds_5.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
			} else {
				_diamonds_5.StateMachine.SendEvent(new ParamEvent<string>("card_locked"));
			}
		}
		/// <summary>
		/// Diamonds_Q block. Every send here reads _diamonds_Q, and each log line names Diamonds_Q,
		/// so entries can be told apart by card.
		/// </summary>
		public void Diamonds_Q_glow_show()
		{
			Log.Info("Sending event Diamonds_Q glow_show", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _diamonds_Q.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
		}
		/// <summary>
		/// As with every _Sync method, passing false avoids both the log call and the marshaller;
		/// passing true gives the same log text as the plain form.
		/// </summary>
		public void Diamonds_Q_glow_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Diamonds_Q glow_show", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _diamonds_Q.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
			} else {
				_diamonds_Q.StateMachine.SendEvent(new ParamEvent<string>("glow_show"));
			}
		}
		/// <summary>
		/// glow_empty for Diamonds_Q. The lambda captures this, not the card itself, so the field's
		/// value at run time decides the target.
		/// </summary>
		public void Diamonds_Q_glow_empty()
		{
			Log.Info("Sending event Diamonds_Q glow_empty", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _diamonds_Q.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
		}
		public void Diamonds_Q_glow_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Diamonds_Q glow_empty", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _diamonds_Q.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
			} else {
				_diamonds_Q.StateMachine.SendEvent(new ParamEvent<string>("glow_empty"));
			}
		}
		/// <summary>
		/// gift_show for Diamonds_Q, handed to MarshalAsync together with Game, which every
		/// marshalled send in this class uses as its context.
		/// </summary>
		public void Diamonds_Q_gift_show()
		{
			Log.Info("Sending event Diamonds_Q gift_show", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _diamonds_Q.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
		}
		public void Diamonds_Q_gift_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Diamonds_Q gift_show", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _diamonds_Q.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
			} else {
				_diamonds_Q.StateMachine.SendEvent(new ParamEvent<string>("gift_show"));
			}
		}
		/// <summary>
		/// gift_empty for Diamonds_Q. The method returns after MarshalAsync is called; any error
		/// raised by SendEvent inside the lambda is not seen here.
		/// </summary>
		public void Diamonds_Q_gift_empty()
		{
			Log.Info("Sending event Diamonds_Q gift_empty", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _diamonds_Q.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
		}
		public void Diamonds_Q_gift_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Diamonds_Q gift_empty", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _diamonds_Q.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
			} else {
				_diamonds_Q.StateMachine.SendEvent(new ParamEvent<string>("gift_empty"));
			}
		}
		/// <summary>
		/// card_unlocked_anim for Diamonds_Q. Calling it twice builds and sends two separate
		/// events, because nothing here removes duplicates.
		/// </summary>
		public void Diamonds_Q_card_unlocked_anim()
		{
			Log.Info("Sending event Diamonds_Q card_unlocked_anim", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _diamonds_Q.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
		}
		public void Diamonds_Q_card_unlocked_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Diamonds_Q card_unlocked_anim", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _diamonds_Q.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
			} else {
				_diamonds_Q.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim"));
			}
		}
		/// <summary>
		/// card_unlocked for Diamonds_Q. The log entry is written on the calling thread, before any
		/// marshalling.
		/// </summary>
		public void Diamonds_Q_card_unlocked()
		{
			Log.Info("Sending event Diamonds_Q card_unlocked", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _diamonds_Q.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
		}
		public void Diamonds_Q_card_unlocked_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Diamonds_Q card_unlocked", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _diamonds_Q.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
			} else {
				_diamonds_Q.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked"));
			}
		}
		/// <summary>
		/// card_locked for Diamonds_Q, sent through MarshalAsync like the other plain forms.
		/// </summary>
		public void Diamonds_Q_card_locked()
		{
			Log.Info("Sending event Diamonds_Q card_locked", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _diamonds_Q.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
		}
		/// <summary>
		/// Sync card_locked for Diamonds_Q. In the false branch the log is skipped entirely, so
		/// such sends leave no trace in the log.
		/// </summary>
		public void Diamonds_Q_card_locked_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Diamonds_Q card_locked", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _diamonds_Q.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
			} else {
				_diamonds_Q.StateMachine.SendEvent(new ParamEvent<string>("card_locked"));
			}
		}
		/// <summary>
		/// Diamonds_K block. It uses the same event names as the Diamonds_Q block, and its sends
		/// read _diamonds_K.
		/// </summary>
		public void Diamonds_K_glow_show()
		{
			Log.Info("Sending event Diamonds_K glow_show", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _diamonds_K.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
		}
		/// <summary>
		/// Sync glow_show for Diamonds_K. The marshal argument is optional, so existing callers
		/// that pass nothing get the logged, marshalled route.
		/// </summary>
		public void Diamonds_K_glow_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Diamonds_K glow_show", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _diamonds_K.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
			} else {
				_diamonds_K.StateMachine.SendEvent(new ParamEvent<string>("glow_show"));
			}
		}
		/// <summary>
		/// glow_empty for Diamonds_K. The string passed to ParamEvent&lt;string&gt; must match the
		/// one used in the log text only for readability; the two are not linked.
		/// </summary>
		public void Diamonds_K_glow_empty()
		{
			Log.Info("Sending event Diamonds_K glow_empty", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _diamonds_K.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
		}
		public void Diamonds_K_glow_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Diamonds_K glow_empty", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _diamonds_K.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
			} else {
				_diamonds_K.StateMachine.SendEvent(new ParamEvent<string>("glow_empty"));
			}
		}
		/// <summary>
		/// gift_show for Diamonds_K. Like every plain form, it does not accept the marshal flag.
		/// </summary>
		public void Diamonds_K_gift_show()
		{
			Log.Info("Sending event Diamonds_K gift_show", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _diamonds_K.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
		}
		public void Diamonds_K_gift_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Diamonds_K gift_show", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _diamonds_K.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
			} else {
				_diamonds_K.StateMachine.SendEvent(new ParamEvent<string>("gift_show"));
			}
		}
		/// <summary>
		/// gift_empty for Diamonds_K. It builds the event inside the lambda, so no ParamEvent
		/// exists until the marshaller runs it.
		/// </summary>
		public void Diamonds_K_gift_empty()
		{
			Log.Info("Sending event Diamonds_K gift_empty", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _diamonds_K.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
		}
		public void Diamonds_K_gift_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Diamonds_K gift_empty", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _diamonds_K.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
			} else {
				_diamonds_K.StateMachine.SendEvent(new ParamEvent<string>("gift_empty"));
			}
		}
		/// <summary>
		/// card_unlocked_anim for Diamonds_K, following the same pattern as the card above.
		/// </summary>
		public void Diamonds_K_card_unlocked_anim()
		{
			Log.Info("Sending event Diamonds_K card_unlocked_anim", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _diamonds_K.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
		}
		public void Diamonds_K_card_unlocked_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Diamonds_K card_unlocked_anim", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _diamonds_K.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
			} else {
				_diamonds_K.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim"));
			}
		}
		/// <summary>
		/// card_unlocked for Diamonds_K. No result or completion signal is exposed to the caller.
		/// </summary>
		public void Diamonds_K_card_unlocked()
		{
			Log.Info("Sending event Diamonds_K card_unlocked", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _diamonds_K.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
		}
		public void Diamonds_K_card_unlocked_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Diamonds_K card_unlocked", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _diamonds_K.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
			} else {
				_diamonds_K.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked"));
			}
		}
		/// <summary>
		/// card_locked for Diamonds_K, sent through MarshalAsync.
		/// </summary>
		public void Diamonds_K_card_locked()
		{
			Log.Info("Sending event Diamonds_K card_locked", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _diamonds_K.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
		}
		/// <summary>
		/// Sync card_locked for Diamonds_K. When marshal is true, the send goes through Marshal
		/// rather than MarshalAsync.
		/// </summary>
		public void Diamonds_K_card_locked_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Diamonds_K card_locked", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _diamonds_K.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
			} else {
				_diamonds_K.StateMachine.SendEvent(new ParamEvent<string>("card_locked"));
			}
		}
		/// <summary>
		/// Diamonds_2 block. It sends the same seven event names, targeting _diamonds_2.
		/// </summary>
		public void Diamonds_2_glow_show()
		{
			Log.Info("Sending event Diamonds_2 glow_show", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _diamonds_2.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
		}
		/// <summary>
		/// Sync glow_show for Diamonds_2. Choosing false trades the log line and the marshaller for
		/// a direct call.
		/// </summary>
		public void Diamonds_2_glow_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Diamonds_2 glow_show", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _diamonds_2.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
			} else {
				_diamonds_2.StateMachine.SendEvent(new ParamEvent<string>("glow_show"));
			}
		}
		/// <summary>
		/// glow_empty for Diamonds_2. The Log.Info call passes null as its second argument, as
		/// every log call in this file does.
		/// </summary>
		public void Diamonds_2_glow_empty()
		{
			Log.Info("Sending event Diamonds_2 glow_empty", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _diamonds_2.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
		}
		public void Diamonds_2_glow_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Diamonds_2 glow_empty", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _diamonds_2.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
			} else {
				_diamonds_2.StateMachine.SendEvent(new ParamEvent<string>("glow_empty"));
			}
		}
		/// <summary>
		/// gift_show for Diamonds_2, logged and then handed to MarshalAsync with Game.
		/// </summary>
		public void Diamonds_2_gift_show()
		{
			Log.Info("Sending event Diamonds_2 gift_show", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _diamonds_2.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
		}
		public void Diamonds_2_gift_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Diamonds_2 gift_show", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _diamonds_2.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
			} else {
				_diamonds_2.StateMachine.SendEvent(new ParamEvent<string>("gift_show"));
			}
		}
		/// <summary>
		/// gift_empty for Diamonds_2. Its event name differs from gift_show only in the suffix, so
		/// both literals must stay in step with the state machine.
		/// </summary>
		public void Diamonds_2_gift_empty()
		{
			Log.Info("Sending event Diamonds_2 gift_empty", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _diamonds_2.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
		}
		public void Diamonds_2_gift_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Diamonds_2 gift_empty", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _diamonds_2.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
			} else {
				_diamonds_2.StateMachine.SendEvent(new ParamEvent<string>("gift_empty"));
			}
		}
		/// <summary>
		/// card_unlocked_anim for Diamonds_2. The lambda reads _diamonds_2 only when it runs.
		/// </summary>
		public void Diamonds_2_card_unlocked_anim()
		{
			Log.Info("Sending event Diamonds_2 card_unlocked_anim", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _diamonds_2.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
		}
		public void Diamonds_2_card_unlocked_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Diamonds_2 card_unlocked_anim", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _diamonds_2.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
			} else {
				_diamonds_2.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim"));
			}
		}
		/// <summary>
		/// card_unlocked for Diamonds_2. The log entry precedes the MarshalAsync call.
		/// </summary>
		public void Diamonds_2_card_unlocked()
		{
			Log.Info("Sending event Diamonds_2 card_unlocked", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _diamonds_2.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
		}
		public void Diamonds_2_card_unlocked_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Diamonds_2 card_unlocked", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _diamonds_2.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
			} else {
				_diamonds_2.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked"));
			}
		}
		/// <summary>
		/// card_locked for Diamonds_2, the last plain form for this card.
		/// </summary>
		public void Diamonds_2_card_locked()
		{
			Log.Info("Sending event Diamonds_2 card_locked", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _diamonds_2.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
		}
		/// <summary>
		/// Sync card_locked for Diamonds_2. The false branch runs SendEvent before the method
		/// returns, with no marshalling.
		/// </summary>
		public void Diamonds_2_card_locked_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Diamonds_2 card_locked", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _diamonds_2.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
			} else {
				_diamonds_2.StateMachine.SendEvent(new ParamEvent<string>("card_locked"));
			}
		}
		/// <summary>
		/// Spades_A block. It is the only spades card in this file and sends the same event names
		/// through _spades_A.
		/// </summary>
		public void Spades_A_glow_show()
		{
			Log.Info("Sending event Spades_A glow_show", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _spades_A.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
		}
		/// <summary>
		/// Sync glow_show for Spades_A. Its default route logs and calls Marshal with Game.
		/// </summary>
		public void Spades_A_glow_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Spades_A glow_show", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _spades_A.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
			} else {
				_spades_A.StateMachine.SendEvent(new ParamEvent<string>("glow_show"));
			}
		}
		/// <summary>
		/// glow_empty for Spades_A, through MarshalAsync.
		/// </summary>
		public void Spades_A_glow_empty()
		{
			Log.Info("Sending event Spades_A glow_empty", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _spades_A.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
		}
		public void Spades_A_glow_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Spades_A glow_empty", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _spades_A.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
			} else {
				_spades_A.StateMachine.SendEvent(new ParamEvent<string>("glow_empty"));
			}
		}
		/// <summary>
		/// gift_show for Spades_A. As everywhere here, the event value is the bare name with no
		/// other data attached.
		/// </summary>
		public void Spades_A_gift_show()
		{
			Log.Info("Sending event Spades_A gift_show", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _spades_A.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
		}
		public void Spades_A_gift_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Spades_A gift_show", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _spades_A.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
			} else {
				_spades_A.StateMachine.SendEvent(new ParamEvent<string>("gift_show"));
			}
		}
		/// <summary>
		/// gift_empty for Spades_A, sent through MarshalAsync.
		/// </summary>
		public void Spades_A_gift_empty()
		{
			Log.Info("Sending event Spades_A gift_empty", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _spades_A.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
		}
		public void Spades_A_gift_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Spades_A gift_empty", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _spades_A.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
			} else {
				_spades_A.StateMachine.SendEvent(new ParamEvent<string>("gift_empty"));
			}
		}
		/// <summary>
		/// card_unlocked_anim for Spades_A. It is sent alone; card_unlocked is a separate call.
		/// </summary>
		public void Spades_A_card_unlocked_anim()
		{
			Log.Info("Sending event Spades_A card_unlocked_anim", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _spades_A.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
		}
		public void Spades_A_card_unlocked_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Spades_A card_unlocked_anim", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _spades_A.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
			} else {
				_spades_A.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim"));
			}
		}
		/// <summary>
		/// card_unlocked for Spades_A, logged and then passed to MarshalAsync.
		/// </summary>
		public void Spades_A_card_unlocked()
		{
			Log.Info("Sending event Spades_A card_unlocked", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _spades_A.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
		}
		public void Spades_A_card_unlocked_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Spades_A card_unlocked", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _spades_A.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
			} else {
				_spades_A.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked"));
			}
		}
		/// <summary>
		/// card_locked for Spades_A. Only this plain form exists for it here, so the send always
		/// logs and always goes through MarshalAsync.
		/// </summary>
		public void Spades_A_card_locked()
		{
			Log.Info("Sending event Spades_A card_locked", null);
			// Game is passed in for every marshalled send, and _spades_A is read inside the lambda
			// at the time it runs.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _spades_A.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
		}
		#endregion
	}
}
