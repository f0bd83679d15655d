/*
 * Gives the map view public triggers that each push one fixed string event, wrapped in a
 * ParamEvent<string>, into the state machine held by _challengePositionStates. Each event has two
 * entry points. The plain method always logs and hands the send to ContextMarshaller.MarshalAsync.
 * The _Sync method by default logs and uses ContextMarshaller.Marshal, or with marshal set to
 * false sends at once on the caller's thread without logging. Both marshalled paths pass this.Game
 * as the context and a lambda that reads _challengePositionStates only when it runs, and no method
 * keeps state or checks the machine's current state before sending.
 */
namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
	using Solrivex.Common;
	using MetroLog;
	using Pulse;
	using Pulse.Events;
	using Pulse.Scene;
	
	public partial class CIVMapmap_2ViewBase : Pulse.Scene.Node
	{
		/// <summary>
		/// Sends "challenge_show_15". Because marshal defaults to true, a call with no argument
		/// goes through ContextMarshaller.Marshal, not the MarshalAsync used by the single-name
		/// methods further down.
		/// </summary>
		public void challengePositionStates_challenge_show_15_Sync(bool marshal = true)
		{
			// Only the true branch writes a log line, so the log does not record events sent with
			// marshal set to false.
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_show_15");
				// The lambda captures this, so _challengePositionStates is read when the
				// marshaller runs it. If the field is null at that moment, the
				// NullReferenceException is raised inside the marshalled call, not at this line.
				ContextMarshaller.Marshal(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_15")));
			}
			else
			{
				// With marshal false the event is sent immediately on the current thread,
				// bypassing ContextMarshaller and this.Game entirely.
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_15"));
			}
		}
		
		/// <summary>
		/// Takes no argument and always logs, then hands the send of "challenge_static_9" to
		/// ContextMarshaller.MarshalAsync, the async counterpart of the _Sync method below.
		/// </summary>
		public void challengePositionStates_challenge_static_9()
		{
			Log.Info("Sending event challengePositionStates challenge_static_9");
			// A fresh ParamEvent<string> is built on every call. Nothing here validates the
			// string, so it must match the state machine's event name character for character.
			ContextMarshaller.MarshalAsync(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_9")));
		}
		
		/// <summary>
		/// Same event as the method above, but lets the caller choose between Marshal (the default)
		/// and a direct, unlogged send.
		/// </summary>
		public void challengePositionStates_challenge_static_9_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_static_9");
				// The log line comes before the marshalled send, so it is written even if the send
				// later fails.
				ContextMarshaller.Marshal(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_9")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_9"));
			}
		}
		
		/// <summary>
		/// Async trigger for "challenge_static_8", following the same log-then-MarshalAsync order
		/// as every other plain method here.
		/// </summary>
		public void challengePositionStates_challenge_static_8()
		{
			Log.Info("Sending event challengePositionStates challenge_static_8");
			ContextMarshaller.MarshalAsync(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_8")));
		}
		
		/// <summary>
		/// Synchronous or direct variant for "challenge_static_8". The event literal is repeated in
		/// all three send sites, so a rename has to touch each one.
		/// </summary>
		public void challengePositionStates_challenge_static_8_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_static_8");
				ContextMarshaller.Marshal(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_8")));
			}
			else
			{
				// Direct path: no marshalling and no logging, just the send on the caller's
				// thread.
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_8"));
			}
		}
		
		/// <summary>
		/// Sends "challenge_static_7" through MarshalAsync after logging. Calling it twice queues
		/// two separate sends; there is no de-duplication.
		/// </summary>
		public void challengePositionStates_challenge_static_7()
		{
			Log.Info("Sending event challengePositionStates challenge_static_7");
			ContextMarshaller.MarshalAsync(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_7")));
		}
		
		/// <summary>
		/// Marshalled or direct send of "challenge_static_7", chosen by the marshal flag.
		/// </summary>
		public void challengePositionStates_challenge_static_7_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_static_7");
				ContextMarshaller.Marshal(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_7")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_7"));
			}
		}
		
		/// <summary>
		/// Async trigger for "challenge_static_6"; the log text and the event string are kept as
		/// separate literals.
		/// </summary>
		public void challengePositionStates_challenge_static_6()
		{
			Log.Info("Sending event challengePositionStates challenge_static_6");
			ContextMarshaller.MarshalAsync(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_6")));
		}
		
		/// <summary>
		/// Marshalled or direct send of "challenge_static_6". Passing false skips both
		/// ContextMarshaller and the log line.
		/// </summary>
		public void challengePositionStates_challenge_static_6_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_static_6");
				ContextMarshaller.Marshal(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_6")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_6"));
			}
		}
		
		/// <summary>
		/// Async trigger for "challenge_static_5", logged before the MarshalAsync call.
		/// </summary>
		public void challengePositionStates_challenge_static_5()
		{
			Log.Info("Sending event challengePositionStates challenge_static_5");
			ContextMarshaller.MarshalAsync(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_5")));
		}
		
		/// <summary>
		/// Marshalled (default) or direct send of "challenge_static_5".
		/// </summary>
		public void challengePositionStates_challenge_static_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_static_5");
				// this.Game is the context handed to Marshal; the lambda itself does not use it.
				ContextMarshaller.Marshal(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_5")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_5"));
			}
		}
		
		/// <summary>
		/// Async trigger for "challenge_static_4".
		/// </summary>
		public void challengePositionStates_challenge_static_4()
		{
			Log.Info("Sending event challengePositionStates challenge_static_4");
			ContextMarshaller.MarshalAsync(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_4")));
		}
		
		/// <summary>
		/// Marshalled or direct send of "challenge_static_4"; both branches send the same event
		/// string.
		/// </summary>
		public void challengePositionStates_challenge_static_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_static_4");
				ContextMarshaller.Marshal(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_4")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_4"));
			}
		}
		
		/// <summary>
		/// Async trigger for "challenge_static_3".
		/// </summary>
		public void challengePositionStates_challenge_static_3()
		{
			Log.Info("Sending event challengePositionStates challenge_static_3");
			ContextMarshaller.MarshalAsync(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_3")));
		}
		
		/// <summary>
		/// Marshalled or direct send of "challenge_static_3".
		/// </summary>
		public void challengePositionStates_challenge_static_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_static_3");
				ContextMarshaller.Marshal(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_3")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_3"));
			}
		}
		
		/// <summary>
		/// Async trigger for "challenge_static_2".
		/// </summary>
		public void challengePositionStates_challenge_static_2()
		{
			Log.Info("Sending event challengePositionStates challenge_static_2");
			ContextMarshaller.MarshalAsync(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_2")));
		}
		
		/// <summary>
		/// Marshalled or direct send of "challenge_static_2".
		/// </summary>
		public void challengePositionStates_challenge_static_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_static_2");
				ContextMarshaller.Marshal(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_2")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_2"));
			}
		}
		
		/// <summary>
		/// Async trigger for "challenge_static_1", the lowest-numbered static event in this group.
		/// </summary>
		public void challengePositionStates_challenge_static_1()
		{
			Log.Info("Sending event challengePositionStates challenge_static_1");
			ContextMarshaller.MarshalAsync(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_1")));
		}
		
		/// <summary>
		/// Marshalled or direct send of "challenge_static_1".
		/// </summary>
		public void challengePositionStates_challenge_static_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_static_1");
				ContextMarshaller.Marshal(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_1")));
			}
			else
			{
				// Unlogged direct send. If _challengePositionStates is null, the exception
				// surfaces here, in the caller's own stack.
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_1"));
			}
		}
		
		/// <summary>
		/// Async trigger for "challenge_show_8". The show events in this file are not in numeric
		/// order, so look them up by name rather than by position.
		/// </summary>
		public void challengePositionStates_challenge_show_8()
		{
			Log.Info("Sending event challengePositionStates challenge_show_8");
			ContextMarshaller.MarshalAsync(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_8")));
		}
		
		/// <summary>
		/// Marshalled or direct send of "challenge_show_8".
		/// </summary>
		public void challengePositionStates_challenge_show_8_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_show_8");
				ContextMarshaller.Marshal(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_8")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_8"));
			}
		}
		
		/// <summary>
		/// Async trigger for "challenge_show_9".
		/// </summary>
		public void challengePositionStates_challenge_show_9()
		{
			Log.Info("Sending event challengePositionStates challenge_show_9");
			ContextMarshaller.MarshalAsync(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_9")));
		}
		
		/// <summary>
		/// Marshalled or direct send of "challenge_show_9".
		/// </summary>
		public void challengePositionStates_challenge_show_9_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_show_9");
				ContextMarshaller.Marshal(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_9")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_9"));
			}
		}
		
		/// <summary>
		/// Async trigger for "challenge_hide_10". Hide and show are separate events; nothing here
		/// ties a hide to its matching show.
		/// </summary>
		public void challengePositionStates_challenge_hide_10()
		{
			Log.Info("Sending event challengePositionStates challenge_hide_10");
			ContextMarshaller.MarshalAsync(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_10")));
		}
		
		/// <summary>
		/// Marshalled or direct send of "challenge_hide_10".
		/// </summary>
		public void challengePositionStates_challenge_hide_10_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_hide_10");
				ContextMarshaller.Marshal(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_10")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_10"));
			}
		}
		
		/// <summary>
		/// Async trigger for "challenge_hide_16".
		/// </summary>
		public void challengePositionStates_challenge_hide_16()
		{
			Log.Info("Sending event challengePositionStates challenge_hide_16");
			ContextMarshaller.MarshalAsync(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_16")));
		}
		
		/// <summary>
		/// Marshalled or direct send of "challenge_hide_16".
		/// </summary>
		public void challengePositionStates_challenge_hide_16_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_hide_16");
				ContextMarshaller.Marshal(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_16")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_16"));
			}
		}
		
		/// <summary>
		/// Async trigger for "challenge_hide_15", the hide event paired by number with the
		/// "challenge_show_15" sender at the top of the class.
		/// </summary>
		public void challengePositionStates_challenge_hide_15()
		{
			Log.Info("Sending event challengePositionStates challenge_hide_15");
			ContextMarshaller.MarshalAsync(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_15")));
		}
		
		/// <summary>
		/// Marshalled or direct send of "challenge_hide_15".
		/// </summary>
		public void challengePositionStates_challenge_hide_15_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_hide_15");
				ContextMarshaller.Marshal(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_15")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_15"));
			}
		}
		
		/// <summary>
		/// Async trigger for "challenge_hide_14".
		/// </summary>
		public void challengePositionStates_challenge_hide_14()
		{
			Log.Info("Sending event challengePositionStates challenge_hide_14");
			ContextMarshaller.MarshalAsync(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_14")));
		}
		
		/// <summary>
		/// Marshalled or direct send of "challenge_hide_14".
		/// </summary>
		public void challengePositionStates_challenge_hide_14_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_hide_14");
				ContextMarshaller.Marshal(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_14")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_14"));
			}
		}
		
		/// <summary>
		/// Async trigger for "challenge_show_1"; this begins the run of show events numbered 1 to
		/// 7.
		/// </summary>
		public void challengePositionStates_challenge_show_1()
		{
			Log.Info("Sending event challengePositionStates challenge_show_1");
			ContextMarshaller.MarshalAsync(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_1")));
		}
		
		/// <summary>
		/// Marshalled or direct send of "challenge_show_1".
		/// </summary>
		public void challengePositionStates_challenge_show_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_show_1");
				ContextMarshaller.Marshal(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_1")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_1"));
			}
		}
		
		/// <summary>
		/// Async trigger for "challenge_show_2".
		/// </summary>
		public void challengePositionStates_challenge_show_2()
		{
			Log.Info("Sending event challengePositionStates challenge_show_2");
			ContextMarshaller.MarshalAsync(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_2")));
		}
		
		/// <summary>
		/// Marshalled or direct send of "challenge_show_2".
		/// </summary>
		public void challengePositionStates_challenge_show_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_show_2");
				ContextMarshaller.Marshal(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_2")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_2"));
			}
		}
		
		/// <summary>
		/// Async trigger for "challenge_show_3".
		/// </summary>
		public void challengePositionStates_challenge_show_3()
		{
			Log.Info("Sending event challengePositionStates challenge_show_3");
			ContextMarshaller.MarshalAsync(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_3")));
		}
		
		/// <summary>
		/// Marshalled or direct send of "challenge_show_3".
		/// </summary>
		public void challengePositionStates_challenge_show_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_show_3");
				ContextMarshaller.Marshal(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_3")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_3"));
			}
		}
		
		/// <summary>
		/// Async trigger for "challenge_show_4".
		/// </summary>
		public void challengePositionStates_challenge_show_4()
		{
			Log.Info("Sending event challengePositionStates challenge_show_4");
			ContextMarshaller.MarshalAsync(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_4")));
		}
		
		/// <summary>
		/// Marshalled or direct send of "challenge_show_4".
		/// </summary>
		public void challengePositionStates_challenge_show_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_show_4");
				ContextMarshaller.Marshal(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_4")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_4"));
			}
		}
		
		/// <summary>
		/// Async trigger for "challenge_show_5".
		/// </summary>
		public void challengePositionStates_challenge_show_5()
		{
			Log.Info("Sending event challengePositionStates challenge_show_5");
			ContextMarshaller.MarshalAsync(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_5")));
		}
		
		/// <summary>
		/// Marshalled or direct send of "challenge_show_5".
		/// </summary>
		public void challengePositionStates_challenge_show_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_show_5");
				ContextMarshaller.Marshal(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_5")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_5"));
			}
		}
		
		/// <summary>
		/// Async trigger for "challenge_show_6".
		/// </summary>
		public void challengePositionStates_challenge_show_6()
		{
			Log.Info("Sending event challengePositionStates challenge_show_6");
			ContextMarshaller.MarshalAsync(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_6")));
		}
		
		/// <summary>
		/// Marshalled or direct send of "challenge_show_6".
		/// </summary>
		public void challengePositionStates_challenge_show_6_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_show_6");
				ContextMarshaller.Marshal(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_6")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_6"));
			}
		}
		
		/// <summary>
		/// Async trigger for "challenge_show_7", the last of the consecutive show run.
		/// </summary>
		public void challengePositionStates_challenge_show_7()
		{
			Log.Info("Sending event challengePositionStates challenge_show_7");
			ContextMarshaller.MarshalAsync(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_7")));
		}
		
		/// <summary>
		/// Marshalled or direct send of "challenge_show_7".
		/// </summary>
		public void challengePositionStates_challenge_show_7_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_show_7");
				ContextMarshaller.Marshal(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_7")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_7"));
			}
		}
		
		/// <summary>
		/// Async trigger for "challenge_hide_7"; the hide events from here run in descending order,
		/// 7 down to 1.
		/// </summary>
		public void challengePositionStates_challenge_hide_7()
		{
			Log.Info("Sending event challengePositionStates challenge_hide_7");
			ContextMarshaller.MarshalAsync(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_7")));
		}
		
		/// <summary>
		/// Marshalled or direct send of "challenge_hide_7".
		/// </summary>
		public void challengePositionStates_challenge_hide_7_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_hide_7");
				ContextMarshaller.Marshal(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_7")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_7"));
			}
		}
		
		/// <summary>
		/// Async trigger for "challenge_hide_6".
		/// </summary>
		public void challengePositionStates_challenge_hide_6()
		{
			Log.Info("Sending event challengePositionStates challenge_hide_6");
			ContextMarshaller.MarshalAsync(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_6")));
		}
		
		/// <summary>
		/// Marshalled or direct send of "challenge_hide_6".
		/// </summary>
		public void challengePositionStates_challenge_hide_6_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_hide_6");
				ContextMarshaller.Marshal(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_6")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_6"));
			}
		}
		
		/// <summary>
		/// Async trigger for "challenge_hide_5".
		/// </summary>
		public void challengePositionStates_challenge_hide_5()
		{
			Log.Info("Sending event challengePositionStates challenge_hide_5");
			ContextMarshaller.MarshalAsync(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_5")));
		}
		
		/// <summary>
		/// Marshalled or direct send of "challenge_hide_5".
		/// </summary>
		public void challengePositionStates_challenge_hide_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_hide_5");
				ContextMarshaller.Marshal(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_5")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_5"));
			}
		}
		
		/// <summary>
		/// Async trigger for "challenge_hide_4".
		/// </summary>
		public void challengePositionStates_challenge_hide_4()
		{
			Log.Info("Sending event challengePositionStates challenge_hide_4");
			ContextMarshaller.MarshalAsync(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_4")));
		}
		
		/// <summary>
		/// Marshalled or direct send of "challenge_hide_4".
		/// </summary>
		public void challengePositionStates_challenge_hide_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_hide_4");
				ContextMarshaller.Marshal(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_4")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_4"));
			}
		}
		
		/// <summary>
		/// Async trigger for "challenge_hide_3".
		/// </summary>
		public void challengePositionStates_challenge_hide_3()
		{
			Log.Info("Sending event challengePositionStates challenge_hide_3");
			ContextMarshaller.MarshalAsync(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_3")));
		}
		
		/// <summary>
		/// Marshalled or direct send of "challenge_hide_3".
		/// </summary>
		public void challengePositionStates_challenge_hide_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_hide_3");
				ContextMarshaller.Marshal(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_3")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_3"));
			}
		}
		
		/// <summary>
		/// Async trigger for "challenge_hide_2".
		/// </summary>
		public void challengePositionStates_challenge_hide_2()
		{
			Log.Info("Sending event challengePositionStates challenge_hide_2");
			ContextMarshaller.MarshalAsync(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_2")));
		}
		
		/// <summary>
		/// Marshalled or direct send of "challenge_hide_2".
		/// </summary>
		public void challengePositionStates_challenge_hide_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_hide_2");
				ContextMarshaller.Marshal(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_2")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_2"));
			}
		}
		
		/// <summary>
		/// Async trigger for "challenge_hide_1", closing the descending hide run.
		/// </summary>
		public void challengePositionStates_challenge_hide_1()
		{
			Log.Info("Sending event challengePositionStates challenge_hide_1");
			ContextMarshaller.MarshalAsync(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_1")));
		}
		
		/// <summary>
		/// Marshalled or direct send of "challenge_hide_1".
		/// </summary>
		public void challengePositionStates_challenge_hide_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_hide_1");
				ContextMarshaller.Marshal(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_1")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_1"));
			}
		}
		
		/// <summary>
		/// Async trigger for "challenge_show_12".
		/// </summary>
		public void challengePositionStates_challenge_show_12()
		{
			Log.Info("Sending event challengePositionStates challenge_show_12");
			ContextMarshaller.MarshalAsync(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_12")));
		}
		
		/// <summary>
		/// Marshalled or direct send of "challenge_show_12".
		/// </summary>
		public void challengePositionStates_challenge_show_12_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_show_12");
				ContextMarshaller.Marshal(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_12")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_12"));
			}
		}
		
		/// <summary>
		/// Async trigger for "challenge_show_13".
		/// </summary>
		public void challengePositionStates_challenge_show_13()
		{
			Log.Info("Sending event challengePositionStates challenge_show_13");
			ContextMarshaller.MarshalAsync(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_13")));
		}
		
		/// <summary>
		/// Marshalled or direct send of "challenge_show_13".
		/// </summary>
		public void challengePositionStates_challenge_show_13_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_show_13");
				ContextMarshaller.Marshal(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_13")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_13"));
			}
		}
		
		/// <summary>
		/// Async trigger for "challenge_show_10". Like every plain method here, it returns nothing,
		/// so callers cannot tell when or whether the event was handled.
		/// </summary>
		public void challengePositionStates_challenge_show_10()
		{
			Log.Info("Sending event challengePositionStates challenge_show_10");
			ContextMarshaller.MarshalAsync(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_10")));
		}
		
		/// <summary>
		/// Marshalled or direct send of "challenge_show_10". As with the other _Sync methods,
		/// choose false only from code already running where the state machine may be touched
		/// directly.
		/// </summary>
		public void challengePositionStates_challenge_show_10_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_show_10");
				ContextMarshaller.Marshal(this.Game, () =>_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_10")));
			}
			else
			{
				// Direct send: no log line and no marshalling, so any exception from SendEvent
				// propagates straight to the caller.
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_10"));
			}
		}
	}
}
