/*
 * Gives each named event of two card-holder state machines its own public method, so callers fire
 * a transition by name instead of building the event themselves. Each trigger logs the event and
 * passes a lambda to ContextMarshaller.MarshalAsync with Game as the context. Most triggers also
 * have a _Sync twin. By default the twin goes through ContextMarshaller.Marshal; with marshal set
 * to false it calls SendEvent at once on the caller's thread. Every send wraps the event name in a
 * new ParamEvent<string>, so that string literal alone picks the transition. _cardHolderStates_5_3
 * takes album indices 1 to 9 plus duplicate and idle events, while _cardHolderStates_3_2 takes
 * scratch events and album indices 0 to 17.
 */
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
	public partial class AlbumHlViewBase : Node
	{
		#region Trigger CardHolderStates.5_3.card_to.album.1

		/// <summary>
		/// Returns after logging and handing the lambda to MarshalAsync, so no SendEvent call
		/// happens inside this method. The lambda reads _cardHolderStates_5_3.StateMachine when it
		/// is invoked, not when it is created, so whatever the field holds at that moment receives
		/// the event.
		/// </summary>
		public void cardHolderStates_5_3_card_to_album_1()
		{
			// The log entry is written on the calling thread before the send is handed off, so it
			// records the request, not that the state machine received or handled the event.
			Log.Info("Sending event cardHolderStates_5_3 card_to_album_1");
			ContextMarshaller.MarshalAsync(Game,
				() => _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_1")));
		}

		/// <summary>
		/// Sends the same event as the method above but lets the caller pick the path. With marshal
		/// true (the default) it logs and uses ContextMarshaller.Marshal instead of MarshalAsync.
		/// With false it skips both the log and the marshaller, and nothing here checks which
		/// context the caller is in.
		/// </summary>
		public void cardHolderStates_5_3_card_to_album_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_5_3 card_to_album_1");
				ContextMarshaller.Marshal(Game,
					() => _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_1")));
				// Without this return the direct send below would also run, delivering a second
				// copy of card_to_album_1 after the marshalled one.
				return;
			}
			// Unmarshalled path: SendEvent runs before the method returns, so any exception it
			// throws reaches the caller directly. No log line is written, so sends made with
			// marshal false leave no trace in the log.
			_cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_1"));
		}
		#endregion
		#region Trigger CardHolderStates.5_3.card_to.album.2

		/// <summary>
		/// Differs from the album_1 trigger only in the event string. If the event is renamed, the
		/// method name, the log text and the ParamEvent payload must all be changed together by
		/// hand.
		/// </summary>
		public void cardHolderStates_5_3_card_to_album_2()
		{
			Log.Info("Sending event cardHolderStates_5_3 card_to_album_2");
			// Each invocation builds a fresh ParamEvent<string> inside the lambda, so two quick
			// calls produce two separate event objects rather than sharing one.
			ContextMarshaller.MarshalAsync(Game,
				() => _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_2")));
		}

		public void cardHolderStates_5_3_card_to_album_2_Sync(bool marshal = true)
		{
			// Because marshal defaults to true, a call with no argument takes this branch and
			// behaves like the asynchronous trigger except that it uses Marshal in place of
			// MarshalAsync.
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_5_3 card_to_album_2");
				ContextMarshaller.Marshal(Game,
					() => _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_2")));
				return;
			}
			_cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_2"));
		}
		#endregion
		#region Trigger CardHolderStates.5_3.card_to.album.3

		/// <summary>
		/// The state machine gets only the string card_to_album_3. Nothing else in the event says
		/// which album slot is meant.
		/// </summary>
		public void cardHolderStates_5_3_card_to_album_3()
		{
			Log.Info("Sending event cardHolderStates_5_3 card_to_album_3");
			ContextMarshaller.MarshalAsync(Game,
				() => _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_3")));
		}

		/// <summary>
		/// For example, cardHolderStates_5_3_card_to_album_3_Sync() takes the marshal branch, logs
		/// once and returns. cardHolderStates_5_3_card_to_album_3_Sync(false) falls through to the
		/// direct SendEvent with no log line.
		/// </summary>
		public void cardHolderStates_5_3_card_to_album_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_5_3 card_to_album_3");
				ContextMarshaller.Marshal(Game,
					() => _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_3")));
				return;
			}
			_cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_3"));
		}
		#endregion
		#region Trigger CardHolderStates.5_3.card_to.album.4

		public void cardHolderStates_5_3_card_to_album_4()
		{
			Log.Info("Sending event cardHolderStates_5_3 card_to_album_4");
			// Game is the context handed to the marshaller. Every trigger in this class passes the
			// same Game member, so marshalled sends for both state machines share one context.
			ContextMarshaller.MarshalAsync(Game,
				() => _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_4")));
		}

		public void cardHolderStates_5_3_card_to_album_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_5_3 card_to_album_4");
				ContextMarshaller.Marshal(Game,
					() => _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_4")));
				return;
			}
			_cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_4"));
		}
		#endregion
		#region Trigger CardHolderStates.5_3.card_to.album.5

		/// <summary>
		/// Album triggers for _cardHolderStates_5_3 run from 1 to 9. This machine has no
		/// card_to_album_0 trigger, unlike _cardHolderStates_3_2.
		/// </summary>
		public void cardHolderStates_5_3_card_to_album_5()
		{
			Log.Info("Sending event cardHolderStates_5_3 card_to_album_5");
			ContextMarshaller.MarshalAsync(Game,
				() => _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_5")));
		}

		public void cardHolderStates_5_3_card_to_album_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				// This log text matches the one in the asynchronous trigger word for word, so the
				// log cannot show which of the two marshalled paths sent the event.
				Log.Info("Sending event cardHolderStates_5_3 card_to_album_5");
				ContextMarshaller.Marshal(Game,
					() => _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_5")));
				return;
			}
			_cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_5"));
		}
		#endregion
		#region Trigger CardHolderStates.5_3.card_to.album.6

		public void cardHolderStates_5_3_card_to_album_6()
		{
			// Same shape as every other asynchronous trigger: log, then MarshalAsync with a lambda
			// that sends card_to_album_6 to the 5_3 machine.
			Log.Info("Sending event cardHolderStates_5_3 card_to_album_6");
			ContextMarshaller.MarshalAsync(Game,
				() => _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_6")));
		}

		public void cardHolderStates_5_3_card_to_album_6_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_5_3 card_to_album_6");
				ContextMarshaller.Marshal(Game,
					() => _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_6")));
				return;
			}
			_cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_6"));
		}
		#endregion
		#region Trigger CardHolderStates.5_3.card_to.album.7

		public void cardHolderStates_5_3_card_to_album_7()
		{
			Log.Info("Sending event cardHolderStates_5_3 card_to_album_7");
			ContextMarshaller.MarshalAsync(Game,
				() => _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_7")));
		}

		/// <summary>
		/// Only the marshal flag decides between the marshalled send with logging and the direct
		/// send without it. No other state of this node is consulted.
		/// </summary>
		public void cardHolderStates_5_3_card_to_album_7_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_5_3 card_to_album_7");
				ContextMarshaller.Marshal(Game,
					() => _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_7")));
				return;
			}
			_cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_7"));
		}
		#endregion
		#region Trigger CardHolderStates.5_3.card_to.album.8

		public void cardHolderStates_5_3_card_to_album_8()
		{
			Log.Info("Sending event cardHolderStates_5_3 card_to_album_8");
			ContextMarshaller.MarshalAsync(Game,
				() => _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_8")));
		}

		public void cardHolderStates_5_3_card_to_album_8_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_5_3 card_to_album_8");
				ContextMarshaller.Marshal(Game,
					() => _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_8")));
				return;
			}
			_cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_8"));
		}
		#endregion
		#region Trigger CardHolderStates.5_3.card_to.album.9

		/// <summary>
		/// Highest album index this class sends to _cardHolderStates_5_3.
		/// </summary>
		public void cardHolderStates_5_3_card_to_album_9()
		{
			Log.Info("Sending event cardHolderStates_5_3 card_to_album_9");
			ContextMarshaller.MarshalAsync(Game,
				() => _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_9")));
		}

		public void cardHolderStates_5_3_card_to_album_9_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_5_3 card_to_album_9");
				ContextMarshaller.Marshal(Game,
					() => _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_9")));
				return;
			}
			_cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_9"));
		}
		#endregion
		#region Trigger CardHolderStates.5_3.card_to.duplicate

		/// <summary>
		/// Sends card_to_duplicate to the same 5_3 machine as the album triggers. Which transition
		/// it causes is decided by that machine's definition, not by anything in this method.
		/// </summary>
		public void cardHolderStates_5_3_card_to_duplicate()
		{
			Log.Info("Sending event cardHolderStates_5_3 card_to_duplicate");
			ContextMarshaller.MarshalAsync(Game,
				() => _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_duplicate")));
		}

		public void cardHolderStates_5_3_card_to_duplicate_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_5_3 card_to_duplicate");
				ContextMarshaller.Marshal(Game,
					() => _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_duplicate")));
				return;
			}
			// Direct send of card_to_duplicate with no marshalling. It reaches the state machine
			// immediately, ahead of any sends still waiting in the marshaller.
			_cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_duplicate"));
		}
		#endregion
		#region Trigger CardHolderStates.5_3.card.idle

		/// <summary>
		/// card_idle is the only event sent to _cardHolderStates_5_3 whose name is not of the form
		/// card_to_*.
		/// </summary>
		public void cardHolderStates_5_3_card_idle()
		{
			Log.Info("Sending event cardHolderStates_5_3 card_idle");
			ContextMarshaller.MarshalAsync(Game,
				() => _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_idle")));
		}

		public void cardHolderStates_5_3_card_idle_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_5_3 card_idle");
				ContextMarshaller.Marshal(Game,
					() => _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_idle")));
				return;
			}
			_cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_idle"));
		}
		#endregion
		#region Trigger CardHolderStates.3_2.scratch

		/// <summary>
		/// First trigger for the second machine, _cardHolderStates_3_2, which every method from
		/// here on targets. Each method sends to one field only, so a call never reaches the other
		/// machine.
		/// </summary>
		public void cardHolderStates_3_2_scratch()
		{
			Log.Info("Sending event cardHolderStates_3_2 scratch");
			ContextMarshaller.MarshalAsync(Game,
				() => _cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("scratch")));
		}

		/// <summary>
		/// Takes the same marshal flag as the 5_3 triggers, with the same three outcomes:
		/// marshalled with a log line, or direct with none.
		/// </summary>
		public void cardHolderStates_3_2_scratch_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_3_2 scratch");
				ContextMarshaller.Marshal(Game,
					() => _cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("scratch")));
				return;
			}
			_cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("scratch"));
		}
		#endregion
		#region Trigger CardHolderStates.3_2.card_to.album.12

		/// <summary>
		/// The _cardHolderStates_3_2 album triggers appear out of numeric order (12, 13, 10, 11,
		/// 16, 14, 15, then 17 and 0 to 9). The order has no effect at run time, and together they
		/// cover every index from 0 to 17.
		/// </summary>
		public void cardHolderStates_3_2_card_to_album_12()
		{
			Log.Info("Sending event cardHolderStates_3_2 card_to_album_12");
			ContextMarshaller.MarshalAsync(Game,
				() => _cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_12")));
		}

		public void cardHolderStates_3_2_card_to_album_12_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_3_2 card_to_album_12");
				ContextMarshaller.Marshal(Game,
					() => _cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_12")));
				return;
			}
			_cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_12"));
		}
		#endregion
		#region Trigger CardHolderStates.3_2.card_to.album.13

		public void cardHolderStates_3_2_card_to_album_13()
		{
			Log.Info("Sending event cardHolderStates_3_2 card_to_album_13");
			ContextMarshaller.MarshalAsync(Game,
				() => _cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_13")));
		}

		/// <summary>
		/// When adding an index, copy the whole region and change the event string in all three
		/// places it appears in the _Sync method and in both places in the asynchronous trigger.
		/// </summary>
		public void cardHolderStates_3_2_card_to_album_13_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_3_2 card_to_album_13");
				ContextMarshaller.Marshal(Game,
					() => _cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_13")));
				return;
			}
			_cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_13"));
		}
		#endregion
		#region Trigger CardHolderStates.3_2.card_to.album.10

		public void cardHolderStates_3_2_card_to_album_10()
		{
			Log.Info("Sending event cardHolderStates_3_2 card_to_album_10");
			ContextMarshaller.MarshalAsync(Game,
				() => _cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_10")));
		}

		public void cardHolderStates_3_2_card_to_album_10_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_3_2 card_to_album_10");
				ContextMarshaller.Marshal(Game,
					() => _cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_10")));
				return;
			}
			_cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_10"));
		}
		#endregion
		#region Trigger CardHolderStates.3_2.card_to.album.11

		public void cardHolderStates_3_2_card_to_album_11()
		{
			Log.Info("Sending event cardHolderStates_3_2 card_to_album_11");
			ContextMarshaller.MarshalAsync(Game,
				() => _cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_11")));
		}

		public void cardHolderStates_3_2_card_to_album_11_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_3_2 card_to_album_11");
				ContextMarshaller.Marshal(Game,
					() => _cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_11")));
				return;
			}
			_cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_11"));
		}
		#endregion
		#region Trigger CardHolderStates.3_2.card_to.album.16

		/// <summary>
		/// Index 16 is sent as the literal card_to_album_16. Nothing computes event names from
		/// numbers, so a typo in the string would compile without error.
		/// </summary>
		public void cardHolderStates_3_2_card_to_album_16()
		{
			Log.Info("Sending event cardHolderStates_3_2 card_to_album_16");
			ContextMarshaller.MarshalAsync(Game,
				() => _cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_16")));
		}

		public void cardHolderStates_3_2_card_to_album_16_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_3_2 card_to_album_16");
				ContextMarshaller.Marshal(Game,
					() => _cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_16")));
				return;
			}
			_cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_16"));
		}
		#endregion
		#region Trigger CardHolderStates.3_2.card_to.album.14

		public void cardHolderStates_3_2_card_to_album_14()
		{
			Log.Info("Sending event cardHolderStates_3_2 card_to_album_14");
			ContextMarshaller.MarshalAsync(Game,
				() => _cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_14")));
		}

		public void cardHolderStates_3_2_card_to_album_14_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_3_2 card_to_album_14");
				ContextMarshaller.Marshal(Game,
					() => _cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_14")));
				return;
			}
			_cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_14"));
		}
		#endregion
		#region Trigger CardHolderStates.3_2.card_to.album.15

		/// <summary>
		/// Same pattern again, targeting _cardHolderStates_3_2 with card_to_album_15.
		/// </summary>
		public void cardHolderStates_3_2_card_to_album_15()
		{
			Log.Info("Sending event cardHolderStates_3_2 card_to_album_15");
			ContextMarshaller.MarshalAsync(Game,
				() => _cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_15")));
		}

		public void cardHolderStates_3_2_card_to_album_15_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_3_2 card_to_album_15");
				ContextMarshaller.Marshal(Game,
					() => _cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_15")));
				return;
			}
			_cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_15"));
		}
		#endregion
		#region Trigger CardHolderStates.3_2.scratch.to_card

		/// <summary>
		/// scratch_to_card is a different event name from scratch, and the two strings are sent
		/// separately. Calling one does not send the other.
		/// </summary>
		public void cardHolderStates_3_2_scratch_to_card()
		{
			Log.Info("Sending event cardHolderStates_3_2 scratch_to_card");
			ContextMarshaller.MarshalAsync(Game,
				() => _cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("scratch_to_card")));
		}

		/// <summary>
		/// Direct-send path aside, this twin logs the same text as
		/// cardHolderStates_3_2_scratch_to_card, so log readers see one line per marshalled request
		/// whichever method made it.
		/// </summary>
		public void cardHolderStates_3_2_scratch_to_card_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_3_2 scratch_to_card");
				ContextMarshaller.Marshal(Game,
					() => _cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("scratch_to_card")));
				return;
			}
			_cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("scratch_to_card"));
		}
		#endregion
		#region Trigger CardHolderStates.3_2.card_to.album.17

		/// <summary>
		/// card_to_album_17 is the highest album index in this class and is sent only to
		/// _cardHolderStates_3_2.
		/// </summary>
		public void cardHolderStates_3_2_card_to_album_17()
		{
			Log.Info("Sending event cardHolderStates_3_2 card_to_album_17");
			ContextMarshaller.MarshalAsync(Game,
				() => _cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_17")));
		}

		public void cardHolderStates_3_2_card_to_album_17_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_3_2 card_to_album_17");
				ContextMarshaller.Marshal(Game,
					() => _cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_17")));
				return;
			}
			_cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_17"));
		}
		#endregion
		#region Trigger CardHolderStates.3_2.card_to.album.0

		/// <summary>
		/// Index 0 exists only for the 3_2 machine. This call sends card_to_album_0 to
		/// _cardHolderStates_3_2 and nothing to _cardHolderStates_5_3.
		/// </summary>
		public void cardHolderStates_3_2_card_to_album_0()
		{
			Log.Info("Sending event cardHolderStates_3_2 card_to_album_0");
			ContextMarshaller.MarshalAsync(Game,
				() => _cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_0")));
		}

		public void cardHolderStates_3_2_card_to_album_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_3_2 card_to_album_0");
				ContextMarshaller.Marshal(Game,
					() => _cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_0")));
				return;
			}
			_cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_0"));
		}
		#endregion
		#region Trigger CardHolderStates.3_2.card_to.album.1

		/// <summary>
		/// Uses the same event string, card_to_album_1, as the 5_3 trigger with the same suffix.
		/// The two methods differ only in which state machine field receives it, so the method-name
		/// prefix is what routes the event.
		/// </summary>
		public void cardHolderStates_3_2_card_to_album_1()
		{
			Log.Info("Sending event cardHolderStates_3_2 card_to_album_1");
			ContextMarshaller.MarshalAsync(Game,
				() => _cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_1")));
		}

		public void cardHolderStates_3_2_card_to_album_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_3_2 card_to_album_1");
				ContextMarshaller.Marshal(Game,
					() => _cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_1")));
				// As in every _Sync method, the early return keeps the marshalled and direct paths
				// mutually exclusive, so one call sends exactly one event.
				return;
			}
			_cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_1"));
		}
		#endregion
		#region Trigger CardHolderStates.3_2.card_to.album.2

		public void cardHolderStates_3_2_card_to_album_2()
		{
			Log.Info("Sending event cardHolderStates_3_2 card_to_album_2");
			ContextMarshaller.MarshalAsync(Game,
				() => _cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_2")));
		}

		public void cardHolderStates_3_2_card_to_album_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_3_2 card_to_album_2");
				ContextMarshaller.Marshal(Game,
					() => _cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_2")));
				return;
			}
			_cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_2"));
		}
		#endregion
		#region Trigger CardHolderStates.3_2.card_to.album.3

		public void cardHolderStates_3_2_card_to_album_3()
		{
			Log.Info("Sending event cardHolderStates_3_2 card_to_album_3");
			ContextMarshaller.MarshalAsync(Game,
				() => _cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_3")));
		}

		public void cardHolderStates_3_2_card_to_album_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_3_2 card_to_album_3");
				ContextMarshaller.Marshal(Game,
					() => _cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_3")));
				return;
			}
			_cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_3"));
		}
		#endregion
		#region Trigger CardHolderStates.3_2.card_to.album.4

		/// <summary>
		/// Matches cardHolderStates_5_3_card_to_album_4 apart from the target field. Swapping the
		/// two when editing would send the event to the other machine without any compile error.
		/// </summary>
		public void cardHolderStates_3_2_card_to_album_4()
		{
			Log.Info("Sending event cardHolderStates_3_2 card_to_album_4");
			ContextMarshaller.MarshalAsync(Game,
				() => _cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_4")));
		}

		public void cardHolderStates_3_2_card_to_album_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_3_2 card_to_album_4");
				ContextMarshaller.Marshal(Game,
					() => _cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_4")));
				return;
			}
			_cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_4"));
		}
		#endregion
		#region Trigger CardHolderStates.3_2.card_to.album.5

		public void cardHolderStates_3_2_card_to_album_5()
		{
			Log.Info("Sending event cardHolderStates_3_2 card_to_album_5");
			ContextMarshaller.MarshalAsync(Game,
				() => _cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_5")));
		}

		public void cardHolderStates_3_2_card_to_album_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_3_2 card_to_album_5");
				ContextMarshaller.Marshal(Game,
					() => _cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_5")));
				return;
			}
			_cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_5"));
		}
		#endregion
		#region Trigger CardHolderStates.3_2.card_to.album.6

		public void cardHolderStates_3_2_card_to_album_6()
		{
			Log.Info("Sending event cardHolderStates_3_2 card_to_album_6");
			ContextMarshaller.MarshalAsync(Game,
				() => _cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_6")));
		}

		public void cardHolderStates_3_2_card_to_album_6_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_3_2 card_to_album_6");
				ContextMarshaller.Marshal(Game,
					() => _cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_6")));
				return;
			}
			_cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_6"));
		}
		#endregion
		#region Trigger CardHolderStates.3_2.card_to.album.7

		/// <summary>
		/// Asynchronous trigger for card_to_album_7 on _cardHolderStates_3_2. The field is read
		/// only when the marshalled lambda runs.
		/// </summary>
		public void cardHolderStates_3_2_card_to_album_7()
		{
			Log.Info("Sending event cardHolderStates_3_2 card_to_album_7");
			ContextMarshaller.MarshalAsync(Game,
				() => _cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_7")));
		}

		public void cardHolderStates_3_2_card_to_album_7_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_3_2 card_to_album_7");
				ContextMarshaller.Marshal(Game,
					() => _cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_7")));
				return;
			}
			_cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_7"));
		}
		#endregion
		#region Trigger CardHolderStates.3_2.card_to.album.8

		public void cardHolderStates_3_2_card_to_album_8()
		{
			Log.Info("Sending event cardHolderStates_3_2 card_to_album_8");
			ContextMarshaller.MarshalAsync(Game,
				() => _cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_8")));
		}

		/// <summary>
		/// Passing marshal false is the only way in this class to send card_to_album_8 to
		/// _cardHolderStates_3_2 without any ContextMarshaller involvement.
		/// </summary>
		public void cardHolderStates_3_2_card_to_album_8_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_3_2 card_to_album_8");
				ContextMarshaller.Marshal(Game,
					() => _cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_8")));
				return;
			}
			_cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_8"));
		}
		#endregion
		#region Trigger CardHolderStates.3_2.card_to.album.9

		/// <summary>
		/// Counterpart of the 5_3 album_9 trigger, with the same event string sent through
		/// MarshalAsync to _cardHolderStates_3_2.
		/// </summary>
		public void cardHolderStates_3_2_card_to_album_9()
		{
			Log.Info("Sending event cardHolderStates_3_2 card_to_album_9");
			ContextMarshaller.MarshalAsync(Game,
				() => _cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_9")));
		}
		#endregion
	}
}
