/*
 * Forwards fixed string events to the StateMachine of the fields _clubs_2, _hearts_A and _hearts_3
 * through _hearts_6, with one public method per field and event name. Each event is a new
 * ParamEvent<string> carrying a literal such as glow_show, gift_empty or card_unlocked_anim. The
 * plain methods always log, then pass the send, wrapped in a lambda, to
 * ContextMarshaller.MarshalAsync with Game. The _Sync methods pass it to ContextMarshaller.Marshal
 * when marshal is true, its default, or call SendEvent inline without logging when it is false.
 * The methods share no state beyond those fields and need no call order among themselves.
 */
using Solrivex.Shared;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.War.BaseViews
{
	public partial class WarCollectionViewBase : Node
	{
		/// <summary>
		/// With the default marshal = true, the send is wrapped in a lambda for
		/// ContextMarshaller.Marshal together with Game, so that call decides when and on which
		/// thread it runs. With marshal = false, SendEvent is called inline on the current thread
		/// during this method.
		/// </summary>
		public void Clubs_2_card_unlocked_Sync(bool marshal = true)
		{
			if (marshal)
			{
				// Logging comes before the hand-off and happens only on this branch, so the line
				// is written even if the send later throws. The inline branch below writes
				// nothing.
				Log.Info("Sending event Clubs_2 card_unlocked");
				// The lambda reads _clubs_2 through this when it executes, not when it is created,
				// so it reaches whatever the field holds at that time. If the field is null then,
				// NullReferenceException is raised inside the marshalled delegate.
				ContextMarshaller.Marshal(Game, () => _clubs_2.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
			}
			else
			{
				// On this path an exception from SendEvent, or a null _clubs_2, propagates
				// straight to the caller of this method.
				_clubs_2.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked"));

			}
		}

		/// <summary>
		/// Always logs and always marshals, with no parameter to opt out. The method is void and
		/// discards whatever MarshalAsync returns, so callers have nothing to await or to inspect
		/// for failure.
		/// </summary>
		public void Clubs_2_card_locked()
		{
			Log.Info("Sending event Clubs_2 card_locked");
			// The log line is written at call time, but the ParamEvent is constructed only when
			// the lambda is invoked, at a time MarshalAsync decides.
			ContextMarshaller.MarshalAsync(Game, () => _clubs_2.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
		}

		/// <summary>
		/// Branches the same way as Clubs_2_card_unlocked_Sync, with the literal card_locked.
		/// Passing false bypasses ContextMarshaller and Game entirely.
		/// </summary>
		public void Clubs_2_card_locked_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Clubs_2 card_locked");
				ContextMarshaller.Marshal(Game, () => _clubs_2.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
			}
			else
			{
				// SendEvent has been called by the time this method returns. The else blocks in
				// these _Sync methods never log.
				_clubs_2.StateMachine.SendEvent(new ParamEvent<string>("card_locked"));

			}
		}

		/// <summary>
		/// The event name and the log text are separate literals, both here and in the _Sync method
		/// below. Renaming the event means editing every copy, or the logs will name an event that
		/// is no longer sent. A misspelt literal still compiles.
		/// </summary>
		public void Hearts_A_glow_show()
		{
			Log.Info("Sending event Hearts_A glow_show");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_A.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
		}

		/// <summary>
		/// Example: Hearts_A_glow_show_Sync() takes marshal = true, logs "Sending event Hearts_A
		/// glow_show" and hands the lambda to Marshal. Hearts_A_glow_show_Sync(false) sends the
		/// same glow_show event at once and logs nothing.
		/// </summary>
		public void Hearts_A_glow_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_A glow_show");
				ContextMarshaller.Marshal(Game, () => _hearts_A.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
			}
			else
			{
				_hearts_A.StateMachine.SendEvent(new ParamEvent<string>("glow_show"));

			}
		}

		/// <summary>
		/// Sends glow_empty rather than glow_show to _hearts_A. The two are separate events, and
		/// this code neither orders nor pairs them.
		/// </summary>
		public void Hearts_A_glow_empty()
		{
			Log.Info("Sending event Hearts_A glow_empty");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_A.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
		}

		public void Hearts_A_glow_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_A glow_empty");
				ContextMarshaller.Marshal(Game, () => _hearts_A.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
			}
			else
			{
				_hearts_A.StateMachine.SendEvent(new ParamEvent<string>("glow_empty"));

			}
		}

		/// <summary>
		/// The target card appears both in the log text and in the lambda. When copying this method
		/// for another card, change both, because only the lambda decides which state machine
		/// receives the event.
		/// </summary>
		public void Hearts_A_gift_show()
		{
			Log.Info("Sending event Hearts_A gift_show");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_A.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
		}

		public void Hearts_A_gift_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_A gift_show");
				ContextMarshaller.Marshal(Game, () => _hearts_A.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
			}
			else
			{
				_hearts_A.StateMachine.SendEvent(new ParamEvent<string>("gift_show"));

			}
		}

		/// <summary>
		/// Each call allocates a fresh ParamEvent&lt;string&gt;. No event instance is cached or
		/// reused between calls.
		/// </summary>
		public void Hearts_A_gift_empty()
		{
			Log.Info("Sending event Hearts_A gift_empty");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_A.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
		}

		/// <summary>
		/// The marshal argument only picks the path. Nothing here checks which thread a false call
		/// comes from.
		/// </summary>
		public void Hearts_A_gift_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_A gift_empty");
				ContextMarshaller.Marshal(Game, () => _hearts_A.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
			}
			else
			{
				_hearts_A.StateMachine.SendEvent(new ParamEvent<string>("gift_empty"));

			}
		}

		/// <summary>
		/// card_unlocked_anim and card_unlocked are distinct literals sent by different methods.
		/// Calling one does not trigger the other from this code.
		/// </summary>
		public void Hearts_A_card_unlocked_anim()
		{
			Log.Info("Sending event Hearts_A card_unlocked_anim");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_A.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
		}

		public void Hearts_A_card_unlocked_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_A card_unlocked_anim");
				ContextMarshaller.Marshal(Game, () => _hearts_A.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
			}
			else
			{
				_hearts_A.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim"));

			}
		}

		public void Hearts_A_card_unlocked()
		{
			Log.Info("Sending event Hearts_A card_unlocked");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_A.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
		}

		/// <summary>
		/// With marshal true, the log line comes before the Marshal call. It therefore records the
		/// request, not any result of the send.
		/// </summary>
		public void Hearts_A_card_unlocked_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_A card_unlocked");
				ContextMarshaller.Marshal(Game, () => _hearts_A.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
			}
			else
			{
				_hearts_A.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked"));

			}
		}

		/// <summary>
		/// Sends card_locked to _hearts_A through MarshalAsync. If this and Hearts_A_card_unlocked
		/// are called close together, ContextMarshaller determines the order in which the lambdas
		/// run, not this method.
		/// </summary>
		public void Hearts_A_card_locked()
		{
			Log.Info("Sending event Hearts_A card_locked");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_A.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
		}

		public void Hearts_A_card_locked_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_A card_locked");
				ContextMarshaller.Marshal(Game, () => _hearts_A.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
			}
			else
			{
				_hearts_A.StateMachine.SendEvent(new ParamEvent<string>("card_locked"));

			}
		}

		/// <summary>
		/// The Hearts_3 methods repeat the Hearts_A set with _hearts_3 captured instead. Only the
		/// field and the log prefix change; the event literals are identical.
		/// </summary>
		public void Hearts_3_glow_show()
		{
			Log.Info("Sending event Hearts_3 glow_show");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_3.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
		}

		public void Hearts_3_glow_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_3 glow_show");
				// The lambda captures this, not the current value of _hearts_3. Reassigning the
				// field before the delegate runs therefore redirects the event to the new value.
				ContextMarshaller.Marshal(Game, () => _hearts_3.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
			}
			else
			{
				_hearts_3.StateMachine.SendEvent(new ParamEvent<string>("glow_show"));

			}
		}

		public void Hearts_3_glow_empty()
		{
			Log.Info("Sending event Hearts_3 glow_empty");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_3.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
		}

		public void Hearts_3_glow_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_3 glow_empty");
				ContextMarshaller.Marshal(Game, () => _hearts_3.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
			}
			else
			{
				// Inline glow_empty send. A null _hearts_3 throws NullReferenceException here,
				// inside this method.
				_hearts_3.StateMachine.SendEvent(new ParamEvent<string>("glow_empty"));

			}
		}

		public void Hearts_3_gift_show()
		{
			Log.Info("Sending event Hearts_3 gift_show");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_3.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
		}

		public void Hearts_3_gift_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_3 gift_show");
				ContextMarshaller.Marshal(Game, () => _hearts_3.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
			}
			else
			{
				_hearts_3.StateMachine.SendEvent(new ParamEvent<string>("gift_show"));

			}
		}

		/// <summary>
		/// Nothing in these methods catches exceptions, so a failure inside MarshalAsync or the
		/// lambda is handled, if at all, outside this class.
		/// </summary>
		public void Hearts_3_gift_empty()
		{
			Log.Info("Sending event Hearts_3 gift_empty");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_3.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
		}

		public void Hearts_3_gift_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_3 gift_empty");
				ContextMarshaller.Marshal(Game, () => _hearts_3.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
			}
			else
			{
				_hearts_3.StateMachine.SendEvent(new ParamEvent<string>("gift_empty"));

			}
		}

		public void Hearts_3_card_unlocked_anim()
		{
			Log.Info("Sending event Hearts_3 card_unlocked_anim");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_3.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
		}

		/// <summary>
		/// Trace: Hearts_3_card_unlocked_anim_Sync(false) skips the if block, calls
		/// _hearts_3.StateMachine.SendEvent with card_unlocked_anim immediately, and returns with
		/// nothing logged.
		/// </summary>
		public void Hearts_3_card_unlocked_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_3 card_unlocked_anim");
				ContextMarshaller.Marshal(Game, () => _hearts_3.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
			}
			else
			{
				_hearts_3.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim"));

			}
		}

		public void Hearts_3_card_unlocked()
		{
			Log.Info("Sending event Hearts_3 card_unlocked");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_3.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
		}

		public void Hearts_3_card_unlocked_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_3 card_unlocked");
				ContextMarshaller.Marshal(Game, () => _hearts_3.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
			}
			else
			{
				_hearts_3.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked"));

			}
		}

		/// <summary>
		/// Follows the same asynchronous pattern as Hearts_3_card_unlocked; the literal card_locked
		/// is the only difference.
		/// </summary>
		public void Hearts_3_card_locked()
		{
			Log.Info("Sending event Hearts_3 card_locked");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_3.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
		}

		public void Hearts_3_card_locked_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_3 card_locked");
				ContextMarshaller.Marshal(Game, () => _hearts_3.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
			}
			else
			{
				_hearts_3.StateMachine.SendEvent(new ParamEvent<string>("card_locked"));

			}
		}

		/// <summary>
		/// The Hearts_4 methods target _hearts_4 and use the same seven event literals as the
		/// Hearts_A and Hearts_3 methods.
		/// </summary>
		public void Hearts_4_glow_show()
		{
			Log.Info("Sending event Hearts_4 glow_show");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_4.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
		}

		public void Hearts_4_glow_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_4 glow_show");
				ContextMarshaller.Marshal(Game, () => _hearts_4.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
			}
			else
			{
				_hearts_4.StateMachine.SendEvent(new ParamEvent<string>("glow_show"));

			}
		}

		public void Hearts_4_glow_empty()
		{
			Log.Info("Sending event Hearts_4 glow_empty");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_4.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
		}

		/// <summary>
		/// Neither path checks _hearts_4 for null first. With true the failure surfaces inside the
		/// marshalled lambda; with false it surfaces directly in this call.
		/// </summary>
		public void Hearts_4_glow_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_4 glow_empty");
				ContextMarshaller.Marshal(Game, () => _hearts_4.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
			}
			else
			{
				_hearts_4.StateMachine.SendEvent(new ParamEvent<string>("glow_empty"));

			}
		}

		public void Hearts_4_gift_show()
		{
			Log.Info("Sending event Hearts_4 gift_show");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_4.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
		}

		public void Hearts_4_gift_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_4 gift_show");
				ContextMarshaller.Marshal(Game, () => _hearts_4.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
			}
			else
			{
				_hearts_4.StateMachine.SendEvent(new ParamEvent<string>("gift_show"));

			}
		}

		public void Hearts_4_gift_empty()
		{
			Log.Info("Sending event Hearts_4 gift_empty");
			// Each call to the plain gift_empty method produces one log line and one MarshalAsync
			// hand-off. Calling it twice queues two separate events.
			ContextMarshaller.MarshalAsync(Game, () => _hearts_4.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
		}

		public void Hearts_4_gift_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_4 gift_empty");
				ContextMarshaller.Marshal(Game, () => _hearts_4.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
			}
			else
			{
				_hearts_4.StateMachine.SendEvent(new ParamEvent<string>("gift_empty"));

			}
		}

		public void Hearts_4_card_unlocked_anim()
		{
			Log.Info("Sending event Hearts_4 card_unlocked_anim");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_4.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
		}

		/// <summary>
		/// Example: with the default argument, the card_unlocked_anim event for _hearts_4 goes
		/// through Marshal after logging. With false it is sent before the method returns, with no
		/// log.
		/// </summary>
		public void Hearts_4_card_unlocked_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_4 card_unlocked_anim");
				ContextMarshaller.Marshal(Game, () => _hearts_4.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
			}
			else
			{
				_hearts_4.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim"));

			}
		}

		public void Hearts_4_card_unlocked()
		{
			Log.Info("Sending event Hearts_4 card_unlocked");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_4.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
		}

		public void Hearts_4_card_unlocked_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_4 card_unlocked");
				ContextMarshaller.Marshal(Game, () => _hearts_4.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
			}
			else
			{
				_hearts_4.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked"));

			}
		}

		/// <summary>
		/// The only entry point for card_locked on _hearts_4 that skips the marshal parameter,
		/// since it always uses MarshalAsync.
		/// </summary>
		public void Hearts_4_card_locked()
		{
			Log.Info("Sending event Hearts_4 card_locked");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_4.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
		}

		public void Hearts_4_card_locked_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_4 card_locked");
				ContextMarshaller.Marshal(Game, () => _hearts_4.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
			}
			else
			{
				_hearts_4.StateMachine.SendEvent(new ParamEvent<string>("card_locked"));

			}
		}

		/// <summary>
		/// The Hearts_5 methods follow the same pattern and target _hearts_5. The Hearts_5 prefix
		/// in the log text is the only logged trace of which field received the event.
		/// </summary>
		public void Hearts_5_glow_show()
		{
			Log.Info("Sending event Hearts_5 glow_show");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_5.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
		}

		public void Hearts_5_glow_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_5 glow_show");
				ContextMarshaller.Marshal(Game, () => _hearts_5.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
			}
			else
			{
				_hearts_5.StateMachine.SendEvent(new ParamEvent<string>("glow_show"));

			}
		}

		public void Hearts_5_glow_empty()
		{
			Log.Info("Sending event Hearts_5 glow_empty");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_5.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
		}

		public void Hearts_5_glow_empty_Sync(bool marshal = true)
		{
			// marshal defaults to true, so existing calls with no argument keep the logged,
			// marshalled path. Only an explicit false reaches the unlogged inline send.
			if (marshal)
			{
				Log.Info("Sending event Hearts_5 glow_empty");
				ContextMarshaller.Marshal(Game, () => _hearts_5.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
			}
			else
			{
				_hearts_5.StateMachine.SendEvent(new ParamEvent<string>("glow_empty"));

			}
		}

		public void Hearts_5_gift_show()
		{
			Log.Info("Sending event Hearts_5 gift_show");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_5.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
		}

		public void Hearts_5_gift_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_5 gift_show");
				ContextMarshaller.Marshal(Game, () => _hearts_5.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
			}
			else
			{
				_hearts_5.StateMachine.SendEvent(new ParamEvent<string>("gift_show"));

			}
		}

		public void Hearts_5_gift_empty()
		{
			Log.Info("Sending event Hearts_5 gift_empty");
			// The log call and the hand-off are separate statements. If Log.Info throws,
			// MarshalAsync is never reached and no event is sent.
			ContextMarshaller.MarshalAsync(Game, () => _hearts_5.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
		}

		public void Hearts_5_gift_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_5 gift_empty");
				ContextMarshaller.Marshal(Game, () => _hearts_5.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
			}
			else
			{
				_hearts_5.StateMachine.SendEvent(new ParamEvent<string>("gift_empty"));

			}
		}

		public void Hearts_5_card_unlocked_anim()
		{
			Log.Info("Sending event Hearts_5 card_unlocked_anim");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_5.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
		}

		/// <summary>
		/// The inline branch for card_unlocked_anim runs on the caller's thread. Any thread
		/// requirement of _hearts_5.StateMachine is the caller's responsibility when passing false.
		/// </summary>
		public void Hearts_5_card_unlocked_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_5 card_unlocked_anim");
				ContextMarshaller.Marshal(Game, () => _hearts_5.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
			}
			else
			{
				_hearts_5.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim"));

			}
		}

		public void Hearts_5_card_unlocked()
		{
			Log.Info("Sending event Hearts_5 card_unlocked");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_5.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
		}

		public void Hearts_5_card_unlocked_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_5 card_unlocked");
				ContextMarshaller.Marshal(Game, () => _hearts_5.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
			}
			else
			{
				_hearts_5.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked"));

			}
		}

		/// <summary>
		/// Sends card_locked to _hearts_5 asynchronously. The string must match the name used by
		/// the target state machine exactly, because it is passed through unchanged.
		/// </summary>
		public void Hearts_5_card_locked()
		{
			Log.Info("Sending event Hearts_5 card_locked");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_5.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
		}

		public void Hearts_5_card_locked_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_5 card_locked");
				ContextMarshaller.Marshal(Game, () => _hearts_5.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
			}
			else
			{
				_hearts_5.StateMachine.SendEvent(new ParamEvent<string>("card_locked"));

			}
		}

		/// <summary>
		/// The Hearts_6 methods send glow_show, glow_empty, gift_show, gift_empty and
		/// card_unlocked_anim to _hearts_6, using the same async and _Sync pairs as the other
		/// cards.
		/// </summary>
		public void Hearts_6_glow_show()
		{
			Log.Info("Sending event Hearts_6 glow_show");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_6.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
		}

		public void Hearts_6_glow_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_6 glow_show");
				ContextMarshaller.Marshal(Game, () => _hearts_6.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
			}
			else
			{
				_hearts_6.StateMachine.SendEvent(new ParamEvent<string>("glow_show"));

			}
		}

		public void Hearts_6_glow_empty()
		{
			Log.Info("Sending event Hearts_6 glow_empty");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_6.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
		}

		/// <summary>
		/// The _Sync glow_empty path for _hearts_6 behaves like the other cards' versions.
		/// Marshalled sends are logged first; inline sends are not logged.
		/// </summary>
		public void Hearts_6_glow_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_6 glow_empty");
				ContextMarshaller.Marshal(Game, () => _hearts_6.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
			}
			else
			{
				_hearts_6.StateMachine.SendEvent(new ParamEvent<string>("glow_empty"));

			}
		}

		public void Hearts_6_gift_show()
		{
			Log.Info("Sending event Hearts_6 gift_show");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_6.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
		}

		public void Hearts_6_gift_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_6 gift_show");
				ContextMarshaller.Marshal(Game, () => _hearts_6.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
			}
			else
			{
				_hearts_6.StateMachine.SendEvent(new ParamEvent<string>("gift_show"));

			}
		}

		public void Hearts_6_gift_empty()
		{
			Log.Info("Sending event Hearts_6 gift_empty");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_6.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
		}

		/// <summary>
		/// gift_empty for _hearts_6: with false, the ParamEvent is built and sent in this call,
		/// with no lambda or delegate involved.
		/// </summary>
		public void Hearts_6_gift_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_6 gift_empty");
				ContextMarshaller.Marshal(Game, () => _hearts_6.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
			}
			else
			{
				_hearts_6.StateMachine.SendEvent(new ParamEvent<string>("gift_empty"));

			}
		}

		/// <summary>
		/// Logs immediately, then leaves the moment the card_unlocked_anim event reaches _hearts_6
		/// to MarshalAsync and Game.
		/// </summary>
		public void Hearts_6_card_unlocked_anim()
		{
			Log.Info("Sending event Hearts_6 card_unlocked_anim");
			ContextMarshaller.MarshalAsync(Game, () => _hearts_6.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
		}

		/// <summary>
		/// Last _Sync method in the class part. Its default true argument sends through Marshal
		/// with logging, and false sends inline without logging.
		/// </summary>
		public void Hearts_6_card_unlocked_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Hearts_6 card_unlocked_anim");
				ContextMarshaller.Marshal(Game, () => _hearts_6.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
			}
			else
			{
				_hearts_6.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim"));

			}
		}
	}
}
