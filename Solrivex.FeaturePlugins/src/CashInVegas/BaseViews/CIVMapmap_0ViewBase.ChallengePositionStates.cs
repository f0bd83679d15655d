/*
 * Each method here drives the challenge-position state machine of this map view by wrapping a
 * fixed event name in a ParamEvent<string> and passing it to
 * _challengePositionStates.StateMachine.SendEvent. Every event except challenge_show_15 comes as a
 * pair of methods. One method of the pair logs the event and then hands the send to
 * ContextMarshaller.MarshalAsync with Game. The _Sync method uses its marshal flag to choose
 * between ContextMarshaller.Marshal with Game and a direct send on the calling context. The
 * methods share only that state machine field and Game, and none of them needs another to be
 * called first; whether an event is accepted in the current state is left to the state machine.
 */
namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
    using global::Autofac;
    using Pulse;
    using Pulse.Events;
    using Pulse.Resource;
    using Pulse.Scene;
    using global::MetroLog;

    public partial class CIVMapmap_0ViewBase : Node
    {
		/// <summary>
		/// Sends challenge_show_15. With marshal left at its default of true, the send is logged
		/// and passed to ContextMarshaller.Marshal with Game. With marshal false, both the log line
		/// and the marshaller are skipped. The event name is a plain string literal that must match
		/// a name the state machine reacts to; nothing here checks it.
		/// </summary>
		public void challengePositionStates_challenge_show_15_Sync(bool marshal = true)
		{
			// Pass false only when the caller wants SendEvent to run right away on its own context
			// without going through ContextMarshaller; true is the default, so callers that omit
			// the argument always marshal.
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_show_15");
				// The lambda reads _challengePositionStates and builds the ParamEvent when it
				// runs, not when Marshal is called. If the field is reassigned in between, the new
				// instance is the one that receives the event.
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_15")));
			}
			else
			{
				// This branch writes no log entry, so sends made with marshal false leave no
				// "Sending event" line behind.
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_15"));
			}
		}
		
		/// <summary>
		/// Fire-and-forget form for challenge_static_9. It logs, hands the send to MarshalAsync
		/// with Game, and does not await or keep whatever MarshalAsync returns, so the caller
		/// cannot learn from this method whether or when the event reached the state machine.
		/// </summary>
		public void challengePositionStates_challenge_static_9()
		{
			Log.Info("Sending event challengePositionStates challenge_static_9");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_9")));
		}
		
		/// <summary>
		/// Example: challengePositionStates_challenge_static_9_Sync() logs "Sending event
		/// challengePositionStates challenge_static_9" and routes the send through Marshal.
		/// challengePositionStates_challenge_static_9_Sync(false) calls SendEvent straight away
		/// with no log line.
		/// </summary>
		public void challengePositionStates_challenge_static_9_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_static_9");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_9")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_9"));
			}
		}
		
		/// <summary>
		/// This has the same shape as the other fire-and-forget senders; only the string literal
		/// differs. When copying a method to add an event, change the log text and the ParamEvent
		/// name together, or the log will name a different event from the one sent.
		/// </summary>
		public void challengePositionStates_challenge_static_8()
		{
			Log.Info("Sending event challengePositionStates challenge_static_8");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_8")));
		}
		
		/// <summary>
		/// The log line is written before marshalling, so it records that a send was requested, not
		/// that the state machine accepted or handled the event.
		/// </summary>
		public void challengePositionStates_challenge_static_8_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_static_8");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_8")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_8"));
			}
		}
		
		/// <summary>
		/// The log call and the MarshalAsync call both run on the caller's context; only the
		/// lambda's SendEvent goes through Game's marshaller.
		/// </summary>
		public void challengePositionStates_challenge_static_7()
		{
			Log.Info("Sending event challengePositionStates challenge_static_7");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_7")));
		}
		
		/// <summary>
		/// Direct sends keep call order. For example, calling
		/// challengePositionStates_challenge_static_7_Sync(false) and then
		/// challengePositionStates_challenge_static_6_Sync(false) reaches SendEvent with
		/// challenge_static_7 first, because each call sends before it returns.
		/// </summary>
		public void challengePositionStates_challenge_static_7_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_static_7");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_7")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_7"));
			}
		}
		
		/// <summary>
		/// Nothing in this code orders a MarshalAsync send against a later Marshal or direct send.
		/// If challenge_static_6 must be handled before another event, whether that holds depends
		/// on ContextMarshaller, not on these methods.
		/// </summary>
		public void challengePositionStates_challenge_static_6()
		{
			Log.Info("Sending event challengePositionStates challenge_static_6");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_6")));
		}
		
		/// <summary>
		/// Sync sender for challenge_static_6. Its marshal flag behaves as in the other _Sync
		/// methods: true logs and marshals through Game, and false sends directly without logging.
		/// </summary>
		public void challengePositionStates_challenge_static_6_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_static_6");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_6")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_6"));
			}
		}
		
		/// <summary>
		/// Each call builds a new ParamEvent&lt;string&gt;, so repeated calls send separate event
		/// objects that carry the same name. Whether a repeated challenge_static_5 changes anything
		/// is decided by the state machine.
		/// </summary>
		public void challengePositionStates_challenge_static_5()
		{
			Log.Info("Sending event challengePositionStates challenge_static_5");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_5")));
		}
		
		/// <summary>
		/// Game is passed to Marshal as an argument, so it is read when this method runs.
		/// _challengePositionStates, by contrast, is read inside the lambda.
		/// </summary>
		public void challengePositionStates_challenge_static_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_static_5");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_5")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_5"));
			}
		}
		
		/// <summary>
		/// Fire-and-forget sender for challenge_static_4. It returns as soon as MarshalAsync
		/// returns, and the log line is the only trace of the request left in this code.
		/// </summary>
		public void challengePositionStates_challenge_static_4()
		{
			Log.Info("Sending event challengePositionStates challenge_static_4");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_4")));
		}
		
		/// <summary>
		/// Sync sender for challenge_static_4. Keep the default true unless the caller needs
		/// SendEvent to run immediately on its own context.
		/// </summary>
		public void challengePositionStates_challenge_static_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_static_4");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_4")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_4"));
			}
		}
		
		/// <summary>
		/// Sends challenge_static_3 through MarshalAsync with Game. The log text and the event
		/// literal must stay identical for the log to name the event that was actually sent.
		/// </summary>
		public void challengePositionStates_challenge_static_3()
		{
			Log.Info("Sending event challengePositionStates challenge_static_3");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_3")));
		}
		
		/// <summary>
		/// With marshal false, an exception thrown by SendEvent reaches this caller directly, since
		/// nothing in this method catches it. What happens to a failure on the marshalled path
		/// depends on ContextMarshaller.
		/// </summary>
		public void challengePositionStates_challenge_static_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_static_3");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_3")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_3"));
			}
		}
		
		/// <summary>
		/// Sender for challenge_static_2. The static events here are numbered 1 to 9, one pair of
		/// methods for each number, and every one targets the same state machine.
		/// </summary>
		public void challengePositionStates_challenge_static_2()
		{
			Log.Info("Sending event challengePositionStates challenge_static_2");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_2")));
		}
		
		/// <summary>
		/// Sync sender for challenge_static_2. Both branches send the same event name; they differ
		/// only in logging and in whether the send goes through Marshal.
		/// </summary>
		public void challengePositionStates_challenge_static_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_static_2");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_2")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_2"));
			}
		}
		
		/// <summary>
		/// Sender for challenge_static_1, the lowest-numbered static event. It uses the same
		/// log-then-MarshalAsync sequence as every other fire-and-forget method here.
		/// </summary>
		public void challengePositionStates_challenge_static_1()
		{
			Log.Info("Sending event challengePositionStates challenge_static_1");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_1")));
		}
		
		/// <summary>
		/// Sync sender for challenge_static_1. With the default argument, the call goes through
		/// Marshal with Game after logging.
		/// </summary>
		public void challengePositionStates_challenge_static_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_static_1");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_1")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_1"));
			}
		}
		
		/// <summary>
		/// The show events here do not follow declaration order; challenge_show_8 and
		/// challenge_show_9 appear before challenge_show_1. Callers refer to them by method name,
		/// so the order in this file has no effect.
		/// </summary>
		public void challengePositionStates_challenge_show_8()
		{
			Log.Info("Sending event challengePositionStates challenge_show_8");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_8")));
		}
		
		/// <summary>
		/// Sync sender for challenge_show_8. The marshal flag selects Marshal or a direct, unlogged
		/// SendEvent.
		/// </summary>
		public void challengePositionStates_challenge_show_8_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_show_8");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_8")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_8"));
			}
		}
		
		/// <summary>
		/// Sender for challenge_show_9. Its log text matches its event literal, as in every method
		/// here.
		/// </summary>
		public void challengePositionStates_challenge_show_9()
		{
			Log.Info("Sending event challengePositionStates challenge_show_9");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_9")));
		}
		
		/// <summary>
		/// Sync sender for challenge_show_9. Passing false sends the event before the method
		/// returns.
		/// </summary>
		public void challengePositionStates_challenge_show_9_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_show_9");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_9")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_9"));
			}
		}
		
		/// <summary>
		/// The hide methods here cover indices 1 to 7, 10, 14, 15 and 16. Each one sends a hide
		/// event by name and leaves any pairing with a show event to the state machine.
		/// </summary>
		public void challengePositionStates_challenge_hide_10()
		{
			Log.Info("Sending event challengePositionStates challenge_hide_10");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_10")));
		}
		
		/// <summary>
		/// Sync sender for challenge_hide_10. Nothing in this code requires challenge_show_10 to
		/// have been sent first; that rule, if any, belongs to the state machine.
		/// </summary>
		public void challengePositionStates_challenge_hide_10_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_hide_10");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_10")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_10"));
			}
		}
		
		/// <summary>
		/// Sender for challenge_hide_16 using MarshalAsync. No show method with index 16 appears in
		/// this file.
		/// </summary>
		public void challengePositionStates_challenge_hide_16()
		{
			Log.Info("Sending event challengePositionStates challenge_hide_16");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_16")));
		}
		
		/// <summary>
		/// Sync sender for challenge_hide_16. On the direct branch the caller's context runs
		/// SendEvent.
		/// </summary>
		public void challengePositionStates_challenge_hide_16_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_hide_16");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_16")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_16"));
			}
		}
		
		/// <summary>
		/// Sender for challenge_hide_15. Its counterpart challenge_show_15 is reachable here only
		/// through challengePositionStates_challenge_show_15_Sync.
		/// </summary>
		public void challengePositionStates_challenge_hide_15()
		{
			Log.Info("Sending event challengePositionStates challenge_hide_15");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_15")));
		}
		
		/// <summary>
		/// Sync sender for challenge_hide_15. This, together with
		/// challengePositionStates_challenge_show_15_Sync, lets a caller send both index-15 events
		/// directly, in a known order, by passing false to each.
		/// </summary>
		public void challengePositionStates_challenge_hide_15_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_hide_15");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_15")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_15"));
			}
		}
		
		/// <summary>
		/// Fire-and-forget sender for challenge_hide_14.
		/// </summary>
		public void challengePositionStates_challenge_hide_14()
		{
			Log.Info("Sending event challengePositionStates challenge_hide_14");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_14")));
		}
		
		/// <summary>
		/// Sync sender for challenge_hide_14. With the default argument, the send goes through
		/// Marshal with Game after logging.
		/// </summary>
		public void challengePositionStates_challenge_hide_14_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_hide_14");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_14")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_14"));
			}
		}
		
		/// <summary>
		/// Sender for challenge_show_1. Show indices here run from 1 to 10 and also include 12, 13
		/// and 15.
		/// </summary>
		public void challengePositionStates_challenge_show_1()
		{
			Log.Info("Sending event challengePositionStates challenge_show_1");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_1")));
		}
		
		/// <summary>
		/// Sync sender for challenge_show_1. Behaviour is identical to the other _Sync methods
		/// apart from the event name.
		/// </summary>
		public void challengePositionStates_challenge_show_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_show_1");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_1")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_1"));
			}
		}
		
		/// <summary>
		/// Fire-and-forget sender for challenge_show_2.
		/// </summary>
		public void challengePositionStates_challenge_show_2()
		{
			Log.Info("Sending event challengePositionStates challenge_show_2");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_2")));
		}
		
		/// <summary>
		/// Sync sender for challenge_show_2.
		/// </summary>
		public void challengePositionStates_challenge_show_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_show_2");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_2")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_2"));
			}
		}
		
		/// <summary>
		/// Fire-and-forget sender for challenge_show_3.
		/// </summary>
		public void challengePositionStates_challenge_show_3()
		{
			Log.Info("Sending event challengePositionStates challenge_show_3");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_3")));
		}
		
		/// <summary>
		/// Sync sender for challenge_show_3. Passing false skips logging as well as marshalling.
		/// </summary>
		public void challengePositionStates_challenge_show_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_show_3");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_3")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_3"));
			}
		}
		
		/// <summary>
		/// Fire-and-forget sender for challenge_show_4.
		/// </summary>
		public void challengePositionStates_challenge_show_4()
		{
			Log.Info("Sending event challengePositionStates challenge_show_4");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_4")));
		}
		
		/// <summary>
		/// Sync sender for challenge_show_4.
		/// </summary>
		public void challengePositionStates_challenge_show_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_show_4");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_4")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_4"));
			}
		}
		
		/// <summary>
		/// Fire-and-forget sender for challenge_show_5.
		/// </summary>
		public void challengePositionStates_challenge_show_5()
		{
			Log.Info("Sending event challengePositionStates challenge_show_5");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_5")));
		}
		
		/// <summary>
		/// Sync sender for challenge_show_5.
		/// </summary>
		public void challengePositionStates_challenge_show_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_show_5");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_5")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_5"));
			}
		}
		
		/// <summary>
		/// Fire-and-forget sender for challenge_show_6.
		/// </summary>
		public void challengePositionStates_challenge_show_6()
		{
			Log.Info("Sending event challengePositionStates challenge_show_6");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_6")));
		}
		
		/// <summary>
		/// Sync sender for challenge_show_6.
		/// </summary>
		public void challengePositionStates_challenge_show_6_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_show_6");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_6")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_6"));
			}
		}
		
		/// <summary>
		/// Fire-and-forget sender for challenge_show_7.
		/// </summary>
		public void challengePositionStates_challenge_show_7()
		{
			Log.Info("Sending event challengePositionStates challenge_show_7");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_7")));
		}
		
		/// <summary>
		/// Sync sender for challenge_show_7.
		/// </summary>
		public void challengePositionStates_challenge_show_7_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_show_7");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_7")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_7"));
			}
		}
		
		/// <summary>
		/// Sender for challenge_hide_7. The hide methods from here down run from index 7 to index
		/// 1, each with the same log-then-MarshalAsync sequence.
		/// </summary>
		public void challengePositionStates_challenge_hide_7()
		{
			Log.Info("Sending event challengePositionStates challenge_hide_7");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_7")));
		}
		
		/// <summary>
		/// Sync sender for challenge_hide_7.
		/// </summary>
		public void challengePositionStates_challenge_hide_7_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_hide_7");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_7")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_7"));
			}
		}
		
		/// <summary>
		/// Fire-and-forget sender for challenge_hide_6.
		/// </summary>
		public void challengePositionStates_challenge_hide_6()
		{
			Log.Info("Sending event challengePositionStates challenge_hide_6");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_6")));
		}
		
		/// <summary>
		/// Sync sender for challenge_hide_6.
		/// </summary>
		public void challengePositionStates_challenge_hide_6_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_hide_6");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_6")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_6"));
			}
		}
		
		/// <summary>
		/// Fire-and-forget sender for challenge_hide_5.
		/// </summary>
		public void challengePositionStates_challenge_hide_5()
		{
			Log.Info("Sending event challengePositionStates challenge_hide_5");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_5")));
		}
		
		/// <summary>
		/// Sync sender for challenge_hide_5.
		/// </summary>
		public void challengePositionStates_challenge_hide_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_hide_5");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_5")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_5"));
			}
		}
		
		/// <summary>
		/// Fire-and-forget sender for challenge_hide_4.
		/// </summary>
		public void challengePositionStates_challenge_hide_4()
		{
			Log.Info("Sending event challengePositionStates challenge_hide_4");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_4")));
		}
		
		/// <summary>
		/// Sync sender for challenge_hide_4.
		/// </summary>
		public void challengePositionStates_challenge_hide_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_hide_4");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_4")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_4"));
			}
		}
		
		/// <summary>
		/// Fire-and-forget sender for challenge_hide_3.
		/// </summary>
		public void challengePositionStates_challenge_hide_3()
		{
			Log.Info("Sending event challengePositionStates challenge_hide_3");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_3")));
		}
		
		/// <summary>
		/// Sync sender for challenge_hide_3.
		/// </summary>
		public void challengePositionStates_challenge_hide_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_hide_3");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_3")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_3"));
			}
		}
		
		/// <summary>
		/// Fire-and-forget sender for challenge_hide_2.
		/// </summary>
		public void challengePositionStates_challenge_hide_2()
		{
			Log.Info("Sending event challengePositionStates challenge_hide_2");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_2")));
		}
		
		/// <summary>
		/// Sync sender for challenge_hide_2.
		/// </summary>
		public void challengePositionStates_challenge_hide_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_hide_2");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_2")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_2"));
			}
		}
		
		/// <summary>
		/// Sender for challenge_hide_1, the lowest hide index here.
		/// </summary>
		public void challengePositionStates_challenge_hide_1()
		{
			Log.Info("Sending event challengePositionStates challenge_hide_1");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_1")));
		}
		
		/// <summary>
		/// Sync sender for challenge_hide_1.
		/// </summary>
		public void challengePositionStates_challenge_hide_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_hide_1");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_1")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_1"));
			}
		}
		
		/// <summary>
		/// Fire-and-forget sender for challenge_show_12.
		/// </summary>
		public void challengePositionStates_challenge_show_12()
		{
			Log.Info("Sending event challengePositionStates challenge_show_12");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_12")));
		}
		
		/// <summary>
		/// Sync sender for challenge_show_12.
		/// </summary>
		public void challengePositionStates_challenge_show_12_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_show_12");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_12")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_12"));
			}
		}
		
		/// <summary>
		/// Fire-and-forget sender for challenge_show_13.
		/// </summary>
		public void challengePositionStates_challenge_show_13()
		{
			Log.Info("Sending event challengePositionStates challenge_show_13");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_13")));
		}
		
		/// <summary>
		/// Sync sender for challenge_show_13.
		/// </summary>
		public void challengePositionStates_challenge_show_13_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_show_13");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_13")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_13"));
			}
		}
		
		/// <summary>
		/// Sender for challenge_show_10. Like every method here, it holds no state of its own
		/// between calls.
		/// </summary>
		public void challengePositionStates_challenge_show_10()
		{
			Log.Info("Sending event challengePositionStates challenge_show_10");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_10")));
		}
		
		/// <summary>
		/// Sync sender for challenge_show_10. With marshal false it sends directly on the caller's
		/// context and writes no log line.
		/// </summary>
		public void challengePositionStates_challenge_show_10_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_show_10");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_10")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_10"));
			}
		}
	}
}
