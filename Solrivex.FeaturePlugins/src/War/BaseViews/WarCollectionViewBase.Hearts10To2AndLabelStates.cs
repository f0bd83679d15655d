/*
 * Turns named UI cues into string events for the state machines of five child nodes: the cards
 * _hearts_Q, _hearts_10, _hearts_K and _hearts_2, and the label node _lblController. Every method
 * wraps one fixed string literal in a new ParamEvent<string> and passes it to that node's
 * StateMachine.SendEvent. Methods without a suffix write a log line and queue the send through
 * ContextMarshaller.MarshalAsync with Game as the context. Their _Sync twins log and go through
 * ContextMarshaller.Marshal when marshal is true, or call SendEvent directly, with no log line,
 * when it is false. The methods keep no state of their own, so nothing here checks what state a
 * node is in before sending.
 */
namespace Solrivex.FeaturePlugins.War.BaseViews 
{
	using Pulse;
	using Pulse.Scene;
	using Solrivex.Common;
	using Solrivex.Common.Services;
	
	using Pulse.Events;
	using MetroLog;

	public partial class WarCollectionViewBase : Pulse.Scene.Node 
	{
		/// <summary>
		/// Sends card_unlocked_anim to the Q card's state machine. With marshal true, the default,
		/// the send is wrapped in a lambda and given to ContextMarshaller.Marshal together with
		/// Game. With marshal false it runs on the caller's own thread and has finished before the
		/// method returns. The default of an optional parameter is compiled into each call site, so
		/// changing it here only affects callers once they are rebuilt.
		/// </summary>
		public void Hearts_Q_card_unlocked_anim_Sync(bool marshal = true)
		{
			// The flag alone picks the path. Nothing here checks which thread the call arrives on,
			// so passing false leaves that choice entirely to the caller.
			if (marshal)
			{
				Log.Info("Sending event Hearts_Q card_unlocked_anim");
				// The lambda reads the _hearts_Q field when it runs, not when it is built, so the
				// event goes to whatever node the field holds at run time. The ParamEvent is also
				// created only at run time.
				ContextMarshaller.Marshal(Game, () => _hearts_Q.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
			}
			else
			{
				// This branch writes no log entry, so events sent with marshal false leave no
				// trace in the log that the other paths write to.
				_hearts_Q.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim"));
			}
		}
		
		/// <summary>
		/// Queued form of the card_unlocked send. The log line is written on the calling thread
		/// before MarshalAsync is even called, so the log entry always comes before the event is
		/// sent.
		/// </summary>
		public void Hearts_Q_card_unlocked()
		{
			Log.Info("Sending event Hearts_Q card_unlocked");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_Q.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
		}
		
		/// <summary>
		/// Same event as Hearts_Q_card_unlocked, but the caller picks the route. Across the two
		/// methods the literal card_unlocked appears in five places (two log texts and three
		/// sends), so renaming the event means editing every copy.
		/// </summary>
		public void Hearts_Q_card_unlocked_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_Q card_unlocked");
				ContextMarshaller.Marshal(Game, () => _hearts_Q.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
			}
			else
			{
				_hearts_Q.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked"));
			}
		}
		
		/// <summary>
		/// Sends card_locked to _hearts_Q through MarshalAsync. Nothing here checks whether the
		/// card was unlocked first, so lock and unlock events can be sent in any order and
		/// repeated.
		/// </summary>
		public void Hearts_Q_card_locked()
		{
			Log.Info("Sending event Hearts_Q card_locked");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_Q.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
		}
		
		/// <summary>
		/// Twin of Hearts_Q_card_locked. The two marshalled paths differ only in which
		/// ContextMarshaller method they call, and both pass Game as the first argument.
		/// </summary>
		public void Hearts_Q_card_locked_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_Q card_locked");
				ContextMarshaller.Marshal(Game, () => _hearts_Q.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
			}
			else
			{
				_hearts_Q.StateMachine.SendEvent(new ParamEvent<string>("card_locked"));
			}
		}
		
		/// <summary>
		/// The Hearts_10 methods start here and cover seven events: glow_show, glow_empty,
		/// gift_show, gift_empty, card_unlocked_anim, card_unlocked and card_locked. Each event has
		/// a queued form and a _Sync form, giving fourteen methods that all target _hearts_10.
		/// </summary>
		public void Hearts_10_glow_show()
		{
			Log.Info("Sending event Hearts_10 glow_show");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_10.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
		}
		
		/// <summary>
		/// Sends glow_show to _hearts_10 by the route the flag chooses. Only the branch taken
		/// builds a ParamEvent, so one call sends exactly one event.
		/// </summary>
		public void Hearts_10_glow_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_10 glow_show");
				ContextMarshaller.Marshal(Game, () => _hearts_10.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
			}
			else
			{
				_hearts_10.StateMachine.SendEvent(new ParamEvent<string>("glow_show"));
			}
		}
		
		/// <summary>
		/// Counterpart to glow_show. The two are independent string events, so sending both in a
		/// row makes two MarshalAsync calls, each with its own lambda and its own ParamEvent.
		/// </summary>
		public void Hearts_10_glow_empty()
		{
			Log.Info("Sending event Hearts_10 glow_empty");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_10.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
		}
		
		/// <summary>
		/// With marshal false, glow_empty reaches the state machine before this method returns. Any
		/// glow_show still waiting inside an earlier MarshalAsync call is not flushed first by this
		/// code.
		/// </summary>
		public void Hearts_10_glow_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_10 glow_empty");
				ContextMarshaller.Marshal(Game, () => _hearts_10.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
			}
			else
			{
				_hearts_10.StateMachine.SendEvent(new ParamEvent<string>("glow_empty"));
			}
		}
		
		/// <summary>
		/// Queues gift_show for _hearts_10. The event name is a bare string, so the compiler cannot
		/// catch a misspelling; it must match the name the receiving state machine uses.
		/// </summary>
		public void Hearts_10_gift_show()
		{
			Log.Info("Sending event Hearts_10 gift_show");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_10.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
		}
		
		/// <summary>
		/// Same send as Hearts_10_gift_show, but with the Marshal or direct choice left to the
		/// caller.
		/// </summary>
		public void Hearts_10_gift_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_10 gift_show");
				ContextMarshaller.Marshal(Game, () => _hearts_10.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
			}
			else
			{
				_hearts_10.StateMachine.SendEvent(new ParamEvent<string>("gift_show"));
			}
		}
		
		/// <summary>
		/// Queues gift_empty for _hearts_10. The log text is a separate literal from the event
		/// string, so the two must be edited together.
		/// </summary>
		public void Hearts_10_gift_empty()
		{
			Log.Info("Sending event Hearts_10 gift_empty");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_10.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
		}
		
		/// <summary>
		/// Synchronous-path twin of Hearts_10_gift_empty. Only the marshalled branch logs.
		/// </summary>
		public void Hearts_10_gift_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_10 gift_empty");
				ContextMarshaller.Marshal(Game, () => _hearts_10.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
			}
			else
			{
				_hearts_10.StateMachine.SendEvent(new ParamEvent<string>("gift_empty"));
			}
		}
		
		/// <summary>
		/// card_unlocked_anim and card_unlocked are distinct literals. Each method sends exactly
		/// one of them and never both, so a caller that wants both transitions must call both
		/// methods.
		/// </summary>
		public void Hearts_10_card_unlocked_anim()
		{
			Log.Info("Sending event Hearts_10 card_unlocked_anim");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_10.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
		}
		
		/// <summary>
		/// Lets a caller send card_unlocked_anim to _hearts_10 either through Marshal or directly
		/// on its own thread.
		/// </summary>
		public void Hearts_10_card_unlocked_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_10 card_unlocked_anim");
				ContextMarshaller.Marshal(Game, () => _hearts_10.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
			}
			else
			{
				_hearts_10.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim"));
			}
		}
		
		/// <summary>
		/// Queues card_unlocked for _hearts_10 after logging it.
		/// </summary>
		public void Hearts_10_card_unlocked()
		{
			Log.Info("Sending event Hearts_10 card_unlocked");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_10.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
		}
		
		/// <summary>
		/// Caller-routed twin of Hearts_10_card_unlocked.
		/// </summary>
		public void Hearts_10_card_unlocked_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_10 card_unlocked");
				ContextMarshaller.Marshal(Game, () => _hearts_10.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
			}
			else
			{
				_hearts_10.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked"));
			}
		}
		
		/// <summary>
		/// Queues card_locked for _hearts_10. As with the other cards, the send does not depend on
		/// the card's current state.
		/// </summary>
		public void Hearts_10_card_locked()
		{
			Log.Info("Sending event Hearts_10 card_locked");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_10.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
		}
		
		/// <summary>
		/// With marshal false this sends card_locked immediately and unlogged.
		/// </summary>
		public void Hearts_10_card_locked_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_10 card_locked");
				ContextMarshaller.Marshal(Game, () => _hearts_10.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
			}
			else
			{
				_hearts_10.StateMachine.SendEvent(new ParamEvent<string>("card_locked"));
			}
		}
		
		/// <summary>
		/// The Hearts_K methods repeat the Hearts_10 set one for one. Only the field (_hearts_K)
		/// and the card name in the log text change, so copying a method means changing both, or
		/// the log will name one card while the event drives another.
		/// </summary>
		public void Hearts_K_glow_show()
		{
			Log.Info("Sending event Hearts_K glow_show");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_K.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
		}
		
		/// <summary>
		/// Sends glow_show to _hearts_K by the route the flag chooses.
		/// </summary>
		public void Hearts_K_glow_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_K glow_show");
				ContextMarshaller.Marshal(Game, () => _hearts_K.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
			}
			else
			{
				_hearts_K.StateMachine.SendEvent(new ParamEvent<string>("glow_show"));
			}
		}
		
		/// <summary>
		/// Queues glow_empty for _hearts_K.
		/// </summary>
		public void Hearts_K_glow_empty()
		{
			Log.Info("Sending event Hearts_K glow_empty");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_K.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
		}
		
		/// <summary>
		/// Caller-routed twin of Hearts_K_glow_empty. Only the marshalled branch logs.
		/// </summary>
		public void Hearts_K_glow_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_K glow_empty");
				ContextMarshaller.Marshal(Game, () => _hearts_K.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
			}
			else
			{
				_hearts_K.StateMachine.SendEvent(new ParamEvent<string>("glow_empty"));
			}
		}
		
		/// <summary>
		/// Queues gift_show for _hearts_K after logging it.
		/// </summary>
		public void Hearts_K_gift_show()
		{
			Log.Info("Sending event Hearts_K gift_show");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_K.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
		}
		
		/// <summary>
		/// With marshal false, gift_show reaches _hearts_K's state machine before the method
		/// returns.
		/// </summary>
		public void Hearts_K_gift_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_K gift_show");
				ContextMarshaller.Marshal(Game, () => _hearts_K.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
			}
			else
			{
				_hearts_K.StateMachine.SendEvent(new ParamEvent<string>("gift_show"));
			}
		}
		
		/// <summary>
		/// Queues gift_empty for _hearts_K.
		/// </summary>
		public void Hearts_K_gift_empty()
		{
			Log.Info("Sending event Hearts_K gift_empty");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_K.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
		}
		
		/// <summary>
		/// Twin of Hearts_K_gift_empty with the marshal flag choosing Marshal or a direct send.
		/// </summary>
		public void Hearts_K_gift_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_K gift_empty");
				ContextMarshaller.Marshal(Game, () => _hearts_K.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
			}
			else
			{
				_hearts_K.StateMachine.SendEvent(new ParamEvent<string>("gift_empty"));
			}
		}
		
		/// <summary>
		/// Queues card_unlocked_anim for _hearts_K. The lambda resolves _hearts_K only when it
		/// runs.
		/// </summary>
		public void Hearts_K_card_unlocked_anim()
		{
			Log.Info("Sending event Hearts_K card_unlocked_anim");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_K.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
		}
		
		/// <summary>
		/// Caller-routed send of card_unlocked_anim to _hearts_K.
		/// </summary>
		public void Hearts_K_card_unlocked_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_K card_unlocked_anim");
				ContextMarshaller.Marshal(Game, () => _hearts_K.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
			}
			else
			{
				_hearts_K.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim"));
			}
		}
		
		/// <summary>
		/// Queues card_unlocked for _hearts_K after logging it.
		/// </summary>
		public void Hearts_K_card_unlocked()
		{
			Log.Info("Sending event Hearts_K card_unlocked");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_K.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
		}
		
		/// <summary>
		/// Twin of Hearts_K_card_unlocked.
		/// </summary>
		public void Hearts_K_card_unlocked_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_K card_unlocked");
				ContextMarshaller.Marshal(Game, () => _hearts_K.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
			}
			else
			{
				_hearts_K.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked"));
			}
		}
		
		/// <summary>
		/// Queues card_locked for _hearts_K.
		/// </summary>
		public void Hearts_K_card_locked()
		{
			Log.Info("Sending event Hearts_K card_locked");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_K.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
		}
		
		/// <summary>
		/// With marshal false, card_locked is sent to _hearts_K immediately and not logged.
		/// </summary>
		public void Hearts_K_card_locked_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_K card_locked");
				ContextMarshaller.Marshal(Game, () => _hearts_K.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
			}
			else
			{
				_hearts_K.StateMachine.SendEvent(new ParamEvent<string>("card_locked"));
			}
		}
		
		/// <summary>
		/// The Hearts_2 methods follow the same seven-event pattern, aimed at _hearts_2.
		/// </summary>
		public void Hearts_2_glow_show()
		{
			Log.Info("Sending event Hearts_2 glow_show");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_2.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
		}
		
		/// <summary>
		/// Sends glow_show to _hearts_2 by the route the flag chooses.
		/// </summary>
		public void Hearts_2_glow_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_2 glow_show");
				ContextMarshaller.Marshal(Game, () => _hearts_2.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
			}
			else
			{
				_hearts_2.StateMachine.SendEvent(new ParamEvent<string>("glow_show"));
			}
		}
		
		/// <summary>
		/// Queues glow_empty for _hearts_2.
		/// </summary>
		public void Hearts_2_glow_empty()
		{
			Log.Info("Sending event Hearts_2 glow_empty");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_2.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
		}
		
		/// <summary>
		/// Caller-routed twin of Hearts_2_glow_empty.
		/// </summary>
		public void Hearts_2_glow_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_2 glow_empty");
				ContextMarshaller.Marshal(Game, () => _hearts_2.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
			}
			else
			{
				_hearts_2.StateMachine.SendEvent(new ParamEvent<string>("glow_empty"));
			}
		}
		
		/// <summary>
		/// Queues gift_show for _hearts_2 after logging it.
		/// </summary>
		public void Hearts_2_gift_show()
		{
			Log.Info("Sending event Hearts_2 gift_show");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_2.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
		}
		
		/// <summary>
		/// Twin of Hearts_2_gift_show.
		/// </summary>
		public void Hearts_2_gift_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_2 gift_show");
				ContextMarshaller.Marshal(Game, () => _hearts_2.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
			}
			else
			{
				_hearts_2.StateMachine.SendEvent(new ParamEvent<string>("gift_show"));
			}
		}
		
		/// <summary>
		/// Queues gift_empty for _hearts_2.
		/// </summary>
		public void Hearts_2_gift_empty()
		{
			Log.Info("Sending event Hearts_2 gift_empty");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_2.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
		}
		
		/// <summary>
		/// With marshal false, gift_empty is sent to _hearts_2 before the method returns and is not
		/// logged.
		/// </summary>
		public void Hearts_2_gift_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_2 gift_empty");
				ContextMarshaller.Marshal(Game, () => _hearts_2.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
			}
			else
			{
				_hearts_2.StateMachine.SendEvent(new ParamEvent<string>("gift_empty"));
			}
		}
		
		/// <summary>
		/// Queues card_unlocked_anim for _hearts_2.
		/// </summary>
		public void Hearts_2_card_unlocked_anim()
		{
			Log.Info("Sending event Hearts_2 card_unlocked_anim");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_2.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
		}
		
		/// <summary>
		/// Caller-routed send of card_unlocked_anim to _hearts_2.
		/// </summary>
		public void Hearts_2_card_unlocked_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_2 card_unlocked_anim");
				ContextMarshaller.Marshal(Game, () => _hearts_2.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
			}
			else
			{
				_hearts_2.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim"));
			}
		}
		
		/// <summary>
		/// Queues card_unlocked for _hearts_2.
		/// </summary>
		public void Hearts_2_card_unlocked()
		{
			Log.Info("Sending event Hearts_2 card_unlocked");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_2.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
		}
		
		/// <summary>
		/// Twin of Hearts_2_card_unlocked.
		/// </summary>
		public void Hearts_2_card_unlocked_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_2 card_unlocked");
				ContextMarshaller.Marshal(Game, () => _hearts_2.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
			}
			else
			{
				_hearts_2.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked"));
			}
		}
		
		/// <summary>
		/// Queues card_locked for _hearts_2.
		/// </summary>
		public void Hearts_2_card_locked()
		{
			Log.Info("Sending event Hearts_2 card_locked");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_2.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
		}
		
		/// <summary>
		/// Last card method here. Like the others, it only chooses the route and does not check
		/// state.
		/// </summary>
		public void Hearts_2_card_locked_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_2 card_locked");
				ContextMarshaller.Marshal(Game, () => _hearts_2.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
			}
			else
			{
				_hearts_2.StateMachine.SendEvent(new ParamEvent<string>("card_locked"));
			}
		}
		
		/// <summary>
		/// The label events come in Gold_ and White_ pairs for the ranks 9, 8, J, 10, K and Q,
		/// giving twelve events and twenty-four methods, all sent to the one _lblController state
		/// machine. Rank and colour are baked into the event string rather than passed as
		/// parameters, so each combination needs its own method. For example, gold for rank 9 is
		/// the literal Gold_9.
		/// </summary>
		public void lblController_Gold_9()
		{
			Log.Info("Sending event lblController Gold_9");
			ContextMarshaller.MarshalAsync(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_9")));
		}
		
		/// <summary>
		/// Caller-routed twin of lblController_Gold_9. Only the marshalled branch logs.
		/// </summary>
		public void lblController_Gold_9_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event lblController Gold_9");
				ContextMarshaller.Marshal(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_9")));
			}
			else
			{
				_lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_9"));
			}
		}
		
		/// <summary>
		/// Queues White_9. Gold_9 and White_9 are separate sends, so whatever links the two colours
		/// is up to _lblController's state machine.
		/// </summary>
		public void lblController_White_9()
		{
			Log.Info("Sending event lblController White_9");
			ContextMarshaller.MarshalAsync(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("White_9")));
		}
		
		/// <summary>
		/// With marshal false, White_9 reaches _lblController before the method returns.
		/// </summary>
		public void lblController_White_9_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event lblController White_9");
				ContextMarshaller.Marshal(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("White_9")));
			}
			else
			{
				_lblController.StateMachine.SendEvent(new ParamEvent<string>("White_9"));
			}
		}
		
		/// <summary>
		/// Queues Gold_8 for _lblController.
		/// </summary>
		public void lblController_Gold_8()
		{
			Log.Info("Sending event lblController Gold_8");
			ContextMarshaller.MarshalAsync(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_8")));
		}
		
		/// <summary>
		/// Twin of lblController_Gold_8.
		/// </summary>
		public void lblController_Gold_8_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event lblController Gold_8");
				ContextMarshaller.Marshal(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_8")));
			}
			else
			{
				_lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_8"));
			}
		}
		
		/// <summary>
		/// Queues White_8 for _lblController.
		/// </summary>
		public void lblController_White_8()
		{
			Log.Info("Sending event lblController White_8");
			ContextMarshaller.MarshalAsync(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("White_8")));
		}
		
		/// <summary>
		/// Caller-routed send of White_8.
		/// </summary>
		public void lblController_White_8_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event lblController White_8");
				ContextMarshaller.Marshal(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("White_8")));
			}
			else
			{
				_lblController.StateMachine.SendEvent(new ParamEvent<string>("White_8"));
			}
		}
		
		/// <summary>
		/// Queues Gold_J for _lblController.
		/// </summary>
		public void lblController_Gold_J()
		{
			Log.Info("Sending event lblController Gold_J");
			ContextMarshaller.MarshalAsync(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_J")));
		}
		
		/// <summary>
		/// Twin of lblController_Gold_J.
		/// </summary>
		public void lblController_Gold_J_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event lblController Gold_J");
				ContextMarshaller.Marshal(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_J")));
			}
			else
			{
				_lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_J"));
			}
		}
		
		/// <summary>
		/// Queues White_J for _lblController.
		/// </summary>
		public void lblController_White_J()
		{
			Log.Info("Sending event lblController White_J");
			ContextMarshaller.MarshalAsync(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("White_J")));
		}
		
		/// <summary>
		/// With marshal false, White_J is sent directly and not logged.
		/// </summary>
		public void lblController_White_J_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event lblController White_J");
				ContextMarshaller.Marshal(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("White_J")));
			}
			else
			{
				_lblController.StateMachine.SendEvent(new ParamEvent<string>("White_J"));
			}
		}
		
		/// <summary>
		/// Queues Gold_10. The rank part of the name is text, so 10 here is two characters of the
		/// event name, not a number.
		/// </summary>
		public void lblController_Gold_10()
		{
			Log.Info("Sending event lblController Gold_10");
			ContextMarshaller.MarshalAsync(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_10")));
		}
		
		/// <summary>
		/// Twin of lblController_Gold_10.
		/// </summary>
		public void lblController_Gold_10_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event lblController Gold_10");
				ContextMarshaller.Marshal(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_10")));
			}
			else
			{
				_lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_10"));
			}
		}
		
		/// <summary>
		/// Queues White_10 for _lblController.
		/// </summary>
		public void lblController_White_10()
		{
			Log.Info("Sending event lblController White_10");
			ContextMarshaller.MarshalAsync(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("White_10")));
		}
		
		/// <summary>
		/// Caller-routed send of White_10.
		/// </summary>
		public void lblController_White_10_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event lblController White_10");
				ContextMarshaller.Marshal(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("White_10")));
			}
			else
			{
				_lblController.StateMachine.SendEvent(new ParamEvent<string>("White_10"));
			}
		}
		
		/// <summary>
		/// Queues Gold_K for _lblController.
		/// </summary>
		public void lblController_Gold_K()
		{
			Log.Info("Sending event lblController Gold_K");
			ContextMarshaller.MarshalAsync(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_K")));
		}
		
		/// <summary>
		/// Twin of lblController_Gold_K.
		/// </summary>
		public void lblController_Gold_K_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event lblController Gold_K");
				ContextMarshaller.Marshal(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_K")));
			}
			else
			{
				_lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_K"));
			}
		}
		
		/// <summary>
		/// Queues White_K for _lblController.
		/// </summary>
		public void lblController_White_K()
		{
			Log.Info("Sending event lblController White_K");
			ContextMarshaller.MarshalAsync(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("White_K")));
		}
		
		/// <summary>
		/// With marshal false, White_K reaches _lblController before the method returns.
		/// </summary>
		public void lblController_White_K_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event lblController White_K");
				ContextMarshaller.Marshal(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("White_K")));
			}
			else
			{
				_lblController.StateMachine.SendEvent(new ParamEvent<string>("White_K"));
			}
		}
		
		/// <summary>
		/// Queues Gold_Q for _lblController.
		/// </summary>
		public void lblController_Gold_Q()
		{
			Log.Info("Sending event lblController Gold_Q");
			ContextMarshaller.MarshalAsync(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_Q")));
		}
		
		/// <summary>
		/// Twin of lblController_Gold_Q.
		/// </summary>
		public void lblController_Gold_Q_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event lblController Gold_Q");
				ContextMarshaller.Marshal(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_Q")));
			}
			else
			{
				_lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_Q"));
			}
		}
		
		/// <summary>
		/// Queues White_Q, the last label event here.
		/// </summary>
		public void lblController_White_Q()
		{
			Log.Info("Sending event lblController White_Q");
			ContextMarshaller.MarshalAsync(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("White_Q")));
		}
		
		/// <summary>
		/// Caller-routed twin of lblController_White_Q.
		/// </summary>
		public void lblController_White_Q_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event lblController White_Q");
				ContextMarshaller.Marshal(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("White_Q")));
			}
			else
			{
				// This direct path, like every marshal-false branch, writes no log entry.
				_lblController.StateMachine.SendEvent(new ParamEvent<string>("White_Q"));
			}
		}
	}
}
