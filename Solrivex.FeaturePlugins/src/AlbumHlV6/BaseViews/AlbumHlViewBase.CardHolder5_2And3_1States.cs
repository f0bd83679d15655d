/*
 * Forwards named string events to two card holder state machines, _cardHolderStates_5_2 and
 * _cardHolderStates_3_1, through one or two public methods per event. Each plain method logs the
 * event and passes a send lambda to ContextMarshaller.MarshalAsync along with Game, and discards
 * whatever that call returns. Most events also have a _Sync method. With marshal true it logs and
 * calls ContextMarshaller.Marshal instead, and with marshal false it calls SendEvent at once on
 * the caller's thread and writes no log. Every send wraps the event name in a fresh
 * ParamEvent<string>, and that string literal is all that ties a method to a transition.
 */
using Pulse.Scene;
using Pulse.Utils;
using Pulse.Events;
using Pulse.Fsm;
using Pulse;
using MetroLog;
namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
	public partial class AlbumHlViewBase : Node
	{
		/// <summary>
		/// Every plain (non-_Sync) method follows this shape. The log line runs at once on the
		/// caller's thread, while the SendEvent inside the lambda runs only when ContextMarshaller
		/// invokes it. So the log records that a send was requested, not that the state machine
		/// changed.
		/// </summary>
		public void cardHolderStates_5_2_card_to_album_14()
		{
			Log.Info("Sending event cardHolderStates_5_2 card_to_album_14");
			// Game is evaluated now and passed to MarshalAsync, but the lambda reads the
			// _cardHolderStates_5_2 field only when it runs, so replacing that field in between
			// changes which machine receives card_to_album_14. The result of MarshalAsync is
			// discarded, so callers get nothing to wait on and no way to learn whether the send
			// failed.
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_14")));
		}
		/// <summary>
		/// marshal defaults to true, so a call with no argument takes the logged, marshalled
		/// branch. The only difference from the plain method that shows here is Marshal in place of
		/// MarshalAsync.
		/// </summary>
		public void cardHolderStates_5_2_card_to_album_14_Sync(bool marshal = true)
		{
			// Logging sits inside this branch alone, so passing false sends the event without
			// leaving any trace of it in the log.
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_5_2 card_to_album_14");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_14")));
			}
			else
			{
				// Bypasses ContextMarshaller entirely: SendEvent runs inside this call on the
				// caller's own thread and has returned before this method does. Any exception it
				// throws reaches the caller directly.
				_cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_14"));
			}
		}
		/// <summary>
		/// A 3_1 method further down sends the same event name, but this one addresses only
		/// _cardHolderStates_5_2. The two machines are separate fields, and each gets only the
		/// events sent to it.
		/// </summary>
		public void cardHolderStates_5_2_card_to_album_15()
		{
			Log.Info("Sending event cardHolderStates_5_2 card_to_album_15");
			// A new ParamEvent<string> is built on every send, so repeated calls never share or
			// reuse an event object.
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_15")));
		}
		/// <summary>
		/// The event name is written three times in this method: once in the log text and once in
		/// each branch's SendEvent. Renaming it means changing all three literals, or the log will
		/// name a different event from the one sent.
		/// </summary>
		public void cardHolderStates_5_2_card_to_album_15_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_5_2 card_to_album_15");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_15")));
			}
			else
			{
				_cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_15"));
			}
		}
		/// <summary>
		/// scratch_to_card is sent to both machines, here and by the matching 3_1 method lower
		/// down. Which machine reacts depends only on which of the two methods is called.
		/// </summary>
		public void cardHolderStates_5_2_scratch_to_card()
		{
			Log.Info("Sending event cardHolderStates_5_2 scratch_to_card");
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("scratch_to_card")));
		}
		public void cardHolderStates_5_2_scratch_to_card_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_5_2 scratch_to_card");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("scratch_to_card")));
			}
			else
			{
				_cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("scratch_to_card"));
			}
		}
		/// <summary>
		/// Declaration order carries no meaning. card_to_album_17 sits between scratch_to_card and
		/// the run starting at index 0, and each method sends only its own string wherever it sits.
		/// </summary>
		public void cardHolderStates_5_2_card_to_album_17()
		{
			Log.Info("Sending event cardHolderStates_5_2 card_to_album_17");
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_17")));
		}
		public void cardHolderStates_5_2_card_to_album_17_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_5_2 card_to_album_17");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_17")));
			}
			else
			{
				_cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_17"));
			}
		}
		/// <summary>
		/// The 5_2 machine is sent card_to_album indexes 0 to 9 plus 14, 15 and 17, and 3_1 is sent
		/// 0 to 4 and 10 to 17. So 5 to 9 go only to 5_2, 10 to 13 and 16 only to 3_1, and 0 to 4,
		/// 14, 15 and 17 to both.
		/// </summary>
		public void cardHolderStates_5_2_card_to_album_0()
		{
			Log.Info("Sending event cardHolderStates_5_2 card_to_album_0");
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_0")));
		}
		public void cardHolderStates_5_2_card_to_album_0_Sync(bool marshal = true)
		{
			// With marshal true the log line is written before Marshal is called, so the entry
			// appears even if Marshal or the send it runs then throws.
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_5_2 card_to_album_0");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_0")));
			}
			else
			{
				_cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_0"));
			}
		}
		public void cardHolderStates_5_2_card_to_album_1()
		{
			Log.Info("Sending event cardHolderStates_5_2 card_to_album_1");
			// The index is part of the event string itself, not a parameter. card_to_album_1 and
			// card_to_album_2 are distinct events to the machine, and supporting a new index means
			// adding a new method pair.
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_1")));
		}
		public void cardHolderStates_5_2_card_to_album_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_5_2 card_to_album_1");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_1")));
			}
			else
			{
				// Unlike the marshalled branches, nothing here involves ContextMarshaller or Game,
				// so the caller alone decides the thread and the timing of the send.
				_cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_1"));
			}
		}
		public void cardHolderStates_5_2_card_to_album_2()
		{
			Log.Info("Sending event cardHolderStates_5_2 card_to_album_2");
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_2")));
		}
		public void cardHolderStates_5_2_card_to_album_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_5_2 card_to_album_2");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_2")));
			}
			else
			{
				_cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_2"));
			}
		}
		public void cardHolderStates_5_2_card_to_album_3()
		{
			Log.Info("Sending event cardHolderStates_5_2 card_to_album_3");
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_3")));
		}
		public void cardHolderStates_5_2_card_to_album_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				// Marshal receives the same kind of Game-bound lambda that MarshalAsync gets in
				// the plain method, and both send an identical event. Switching a caller between
				// the two forms changes only how the send is dispatched, not what is sent.
				Log.Info("Sending event cardHolderStates_5_2 card_to_album_3");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_3")));
			}
			else
			{
				_cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_3"));
			}
		}
		public void cardHolderStates_5_2_card_to_album_4()
		{
			Log.Info("Sending event cardHolderStates_5_2 card_to_album_4");
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_4")));
		}
		public void cardHolderStates_5_2_card_to_album_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_5_2 card_to_album_4");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_4")));
			}
			else
			{
				_cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_4"));
			}
		}
		public void cardHolderStates_5_2_card_to_album_5()
		{
			Log.Info("Sending event cardHolderStates_5_2 card_to_album_5");
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_5")));
		}
		public void cardHolderStates_5_2_card_to_album_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_5_2 card_to_album_5");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_5")));
			}
			else
			{
				_cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_5"));
			}
		}
		public void cardHolderStates_5_2_card_to_album_6()
		{
			Log.Info("Sending event cardHolderStates_5_2 card_to_album_6");
			// No method here checks the machine's current state first. Each call sends its event
			// whatever state _cardHolderStates_5_2 is in, and what happens to an event the current
			// state does not expect is up to the state machine.
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_6")));
		}
		public void cardHolderStates_5_2_card_to_album_6_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_5_2 card_to_album_6");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_6")));
			}
			else
			{
				_cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_6"));
			}
		}
		public void cardHolderStates_5_2_card_to_album_7()
		{
			Log.Info("Sending event cardHolderStates_5_2 card_to_album_7");
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_7")));
		}
		/// <summary>
		/// The marshal flag decides whether ContextMarshaller is involved. The _Sync suffix only
		/// marks the method that offers that choice.
		/// </summary>
		public void cardHolderStates_5_2_card_to_album_7_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_5_2 card_to_album_7");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_7")));
			}
			else
			{
				_cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_7"));
			}
		}
		public void cardHolderStates_5_2_card_to_album_8()
		{
			Log.Info("Sending event cardHolderStates_5_2 card_to_album_8");
			// Each card_to_album method pairs one fixed index with one machine. A caller that
			// picks an index at run time has to call the matching method, since nothing here maps
			// a number to an event.
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_8")));
		}
		public void cardHolderStates_5_2_card_to_album_8_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_5_2 card_to_album_8");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_8")));
			}
			else
			{
				_cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_8"));
			}
		}
		public void cardHolderStates_5_2_card_to_album_9()
		{
			Log.Info("Sending event cardHolderStates_5_2 card_to_album_9");
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_9")));
		}
		public void cardHolderStates_5_2_card_to_album_9_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_5_2 card_to_album_9");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_9")));
			}
			else
			{
				_cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_9"));
			}
		}
		/// <summary>
		/// Among these methods, only the 5_2 machine is sent card_to_duplicate. No method here
		/// sends it to _cardHolderStates_3_1.
		/// </summary>
		public void cardHolderStates_5_2_card_to_duplicate()
		{
			Log.Info("Sending event cardHolderStates_5_2 card_to_duplicate");
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_duplicate")));
		}
		public void cardHolderStates_5_2_card_to_duplicate_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_5_2 card_to_duplicate");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_duplicate")));
			}
			else
			{
				_cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_duplicate"));
			}
		}
		/// <summary>
		/// card_idle, like card_to_duplicate, is sent only to _cardHolderStates_5_2 here. None of
		/// the 3_1 methods sends an idle event.
		/// </summary>
		public void cardHolderStates_5_2_card_idle()
		{
			Log.Info("Sending event cardHolderStates_5_2 card_idle");
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_idle")));
		}
		public void cardHolderStates_5_2_card_idle_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_5_2 card_idle");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_idle")));
			}
			else
			{
				_cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_idle"));
			}
		}
		/// <summary>
		/// From here on the target is _cardHolderStates_3_1. The method prefix, the log text and
		/// the field read in each lambda must all name the same machine, and nothing checks that
		/// they agree.
		/// </summary>
		public void cardHolderStates_3_1_scratch()
		{
			Log.Info("Sending event cardHolderStates_3_1 scratch");
			// scratch is a separate event from scratch_to_card, and among these methods only the
			// 3_1 machine is sent scratch.
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("scratch")));
		}
		public void cardHolderStates_3_1_scratch_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_3_1 scratch");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("scratch")));
			}
			else
			{
				_cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("scratch"));
			}
		}
		public void cardHolderStates_3_1_card_to_album_12()
		{
			Log.Info("Sending event cardHolderStates_3_1 card_to_album_12");
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_12")));
		}
		public void cardHolderStates_3_1_card_to_album_12_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_3_1 card_to_album_12");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_12")));
			}
			else
			{
				_cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_12"));
			}
		}
		public void cardHolderStates_3_1_card_to_album_13()
		{
			Log.Info("Sending event cardHolderStates_3_1 card_to_album_13");
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_13")));
		}
		public void cardHolderStates_3_1_card_to_album_13_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_3_1 card_to_album_13");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_13")));
			}
			else
			{
				_cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_13"));
			}
		}
		public void cardHolderStates_3_1_card_to_album_10()
		{
			Log.Info("Sending event cardHolderStates_3_1 card_to_album_10");
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_10")));
		}
		public void cardHolderStates_3_1_card_to_album_10_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_3_1 card_to_album_10");
				// The log prefix cardHolderStates_3_1 is what tells these entries apart from the
				// 5_2 ones, since several event names are shared between the two machines.
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_10")));
			}
			else
			{
				_cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_10"));
			}
		}
		public void cardHolderStates_3_1_card_to_album_11()
		{
			Log.Info("Sending event cardHolderStates_3_1 card_to_album_11");
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_11")));
		}
		public void cardHolderStates_3_1_card_to_album_11_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_3_1 card_to_album_11");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_11")));
			}
			else
			{
				_cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_11"));
			}
		}
		/// <summary>
		/// card_to_album_16 is the only index above 13 that goes to the 3_1 machine alone. 14, 15
		/// and 17 have methods for both machines.
		/// </summary>
		public void cardHolderStates_3_1_card_to_album_16()
		{
			Log.Info("Sending event cardHolderStates_3_1 card_to_album_16");
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_16")));
		}
		public void cardHolderStates_3_1_card_to_album_16_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_3_1 card_to_album_16");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_16")));
			}
			else
			{
				_cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_16"));
			}
		}
		public void cardHolderStates_3_1_card_to_album_14()
		{
			Log.Info("Sending event cardHolderStates_3_1 card_to_album_14");
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_14")));
		}
		public void cardHolderStates_3_1_card_to_album_14_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_3_1 card_to_album_14");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_14")));
			}
			else
			{
				_cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_14"));
			}
		}
		public void cardHolderStates_3_1_card_to_album_15()
		{
			Log.Info("Sending event cardHolderStates_3_1 card_to_album_15");
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_15")));
		}
		public void cardHolderStates_3_1_card_to_album_15_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_3_1 card_to_album_15");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_15")));
			}
			else
			{
				_cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_15"));
			}
		}
		/// <summary>
		/// This pair and the 5_2 scratch_to_card pair send identical strings and differ only in
		/// which field the lambda reads. A change meant for one machine must be made in that
		/// machine's own pair.
		/// </summary>
		public void cardHolderStates_3_1_scratch_to_card()
		{
			Log.Info("Sending event cardHolderStates_3_1 scratch_to_card");
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("scratch_to_card")));
		}
		public void cardHolderStates_3_1_scratch_to_card_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_3_1 scratch_to_card");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("scratch_to_card")));
			}
			else
			{
				_cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("scratch_to_card"));
			}
		}
		public void cardHolderStates_3_1_card_to_album_17()
		{
			Log.Info("Sending event cardHolderStates_3_1 card_to_album_17");
			// card_to_album_17 goes to both machines under the same name. A log entry shows which
			// machine by its prefix, but only for sends that were logged.
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_17")));
		}
		public void cardHolderStates_3_1_card_to_album_17_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_3_1 card_to_album_17");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_17")));
			}
			else
			{
				_cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_17"));
			}
		}
		public void cardHolderStates_3_1_card_to_album_0()
		{
			Log.Info("Sending event cardHolderStates_3_1 card_to_album_0");
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_0")));
		}
		public void cardHolderStates_3_1_card_to_album_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_3_1 card_to_album_0");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_0")));
			}
			else
			{
				// A direct send reaches _cardHolderStates_3_1 without reading Game at all. The
				// marshalled forms always read Game and hand it to ContextMarshaller.
				_cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_0"));
			}
		}
		public void cardHolderStates_3_1_card_to_album_1()
		{
			Log.Info("Sending event cardHolderStates_3_1 card_to_album_1");
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_1")));
		}
		public void cardHolderStates_3_1_card_to_album_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_3_1 card_to_album_1");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_1")));
			}
			else
			{
				_cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_1"));
			}
		}
		public void cardHolderStates_3_1_card_to_album_2()
		{
			Log.Info("Sending event cardHolderStates_3_1 card_to_album_2");
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_2")));
		}
		public void cardHolderStates_3_1_card_to_album_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_3_1 card_to_album_2");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_2")));
			}
			else
			{
				_cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_2"));
			}
		}
		public void cardHolderStates_3_1_card_to_album_3()
		{
			Log.Info("Sending event cardHolderStates_3_1 card_to_album_3");
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_3")));
		}
		public void cardHolderStates_3_1_card_to_album_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_3_1 card_to_album_3");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_3")));
			}
			else
			{
				_cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_3"));
			}
		}
		public void cardHolderStates_3_1_card_to_album_4()
		{
			Log.Info("Sending event cardHolderStates_3_1 card_to_album_4");
			// The Game context and the event string are fixed at this point. The only input still
			// open is which object _cardHolderStates_3_1 refers to when the lambda finally
			// executes.
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_4")));
		}
	}
}
