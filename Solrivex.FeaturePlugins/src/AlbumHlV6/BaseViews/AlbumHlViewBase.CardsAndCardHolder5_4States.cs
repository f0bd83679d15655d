/*
 * Routes named events into three state machines that the view holds in _cardsStates,
 * _cardHolderStates_5_4 and _cardHolderStates_4_3, with one public method per machine and event
 * name. Most events come as a pair. The plain method logs and hands the SendEvent call to
 * ContextMarshaller.MarshalAsync together with Game. The _Sync method does the same through
 * ContextMarshaller.Marshal by default, or calls SendEvent directly on the caller's thread without
 * logging when marshal is false. Every call wraps its string literal in a new ParamEvent<string>,
 * so the literal is the only thing that differs between calls aimed at one machine.
 */
using Pulse;
using Pulse.Events;
using MetroLog;

namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
	public partial class AlbumHlViewBase: Pulse.Scene.Node
	{
		/// <summary>
		/// Sends "three_0_scratch_card_back" to _cardsStates. Log.Info runs on the caller's thread
		/// before the lambda is handed to Marshal, so the log entry exists even before the
		/// marshalled SendEvent has run. The lambda captures this, not the machine, so _cardsStates
		/// is read only when the lambda executes.
		/// </summary>
		public void cardsStates_three_0_scratch_card_back_Sync(bool marshal = true)
		{
			// marshal defaults to true, so a caller that passes no argument gets the logged,
			// marshalled path; only an explicit false takes the direct branch.
			if (marshal)
			{
				Log.Info("Sending event cardsStates three_0_scratch_card_back");
				ContextMarshaller.Marshal(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("three_0_scratch_card_back")));
			}
			else
			{
				// Direct branch: nothing is logged, and SendEvent runs inline on the calling
				// thread before this method returns, without any context switch through
				// ContextMarshaller.
				_cardsStates.StateMachine.SendEvent(new ParamEvent<string>("three_0_scratch_card_back"));
			}
		}
		
		/// <summary>
		/// Fire-and-forget variant for "three_cards". The statement ignores any value MarshalAsync
		/// returns, so this method gives its caller no handle on when the event is processed.
		/// </summary>
		public void cardsStates_three_cards()
		{
			Log.Info("Sending event cardsStates three_cards");
			ContextMarshaller.MarshalAsync(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("three_cards")));
		}
		/// <summary>
		/// Same "three_cards" event as the method above. The only differences are Marshal in place
		/// of MarshalAsync and the marshal false branch that bypasses ContextMarshaller and the
		/// log.
		/// </summary>
		public void cardsStates_three_cards_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardsStates three_cards");
				ContextMarshaller.Marshal(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("three_cards")));
			}
			else
			{
				_cardsStates.StateMachine.SendEvent(new ParamEvent<string>("three_cards"));
			}
		}
		
		/// <summary>
		/// Method names follow the pattern "&lt;field name without underscore&gt;_&lt;event
		/// literal&gt;". This one sends the literal "four_2_scratch_card_back" to _cardsStates, and
		/// its log text reads "Sending event cardsStates four_2_scratch_card_back".
		/// </summary>
		public void cardsStates_four_2_scratch_card_back()
		{
			Log.Info("Sending event cardsStates four_2_scratch_card_back");
			ContextMarshaller.MarshalAsync(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("four_2_scratch_card_back")));
		}
		public void cardsStates_four_2_scratch_card_back_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardsStates four_2_scratch_card_back");
				ContextMarshaller.Marshal(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("four_2_scratch_card_back")));
			}
			else
			{
				// As in every _Sync method here, the unmarshalled path skips Log.Info, so events
				// sent this way leave no "Sending event" line to search for.
				_cardsStates.StateMachine.SendEvent(new ParamEvent<string>("four_2_scratch_card_back"));
			}
		}
		
		/// <summary>
		/// Sends "five_4_scratch_card_back". Note that "five_4_scratch_card" further down is a
		/// separate literal, so the two reach _cardsStates as distinct events even though one name
		/// is a prefix of the other.
		/// </summary>
		public void cardsStates_five_4_scratch_card_back()
		{
			Log.Info("Sending event cardsStates five_4_scratch_card_back");
			ContextMarshaller.MarshalAsync(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("five_4_scratch_card_back")));
		}
		public void cardsStates_five_4_scratch_card_back_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardsStates five_4_scratch_card_back");
				ContextMarshaller.Marshal(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("five_4_scratch_card_back")));
			}
			else
			{
				_cardsStates.StateMachine.SendEvent(new ParamEvent<string>("five_4_scratch_card_back"));
			}
		}
		
		/// <summary>
		/// Sends "five_0_scratch_card" to _cardsStates through MarshalAsync. The digit is part of
		/// the literal itself rather than a parameter, so each variant needs its own method pair.
		/// </summary>
		public void cardsStates_five_0_scratch_card()
		{
			Log.Info("Sending event cardsStates five_0_scratch_card");
			ContextMarshaller.MarshalAsync(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("five_0_scratch_card")));
		}
		public void cardsStates_five_0_scratch_card_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardsStates five_0_scratch_card");
				ContextMarshaller.Marshal(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("five_0_scratch_card")));
			}
			else
			{
				_cardsStates.StateMachine.SendEvent(new ParamEvent<string>("five_0_scratch_card"));
			}
		}
		
		/// <summary>
		/// Sends "five_4_scratch_card", which differs from "five_4_scratch_card_back" only by the
		/// suffix. A log search for the shorter text also matches entries for the longer one.
		/// </summary>
		public void cardsStates_five_4_scratch_card()
		{
			Log.Info("Sending event cardsStates five_4_scratch_card");
			ContextMarshaller.MarshalAsync(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("five_4_scratch_card")));
		}
		public void cardsStates_five_4_scratch_card_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardsStates five_4_scratch_card");
				ContextMarshaller.Marshal(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("five_4_scratch_card")));
			}
			else
			{
				_cardsStates.StateMachine.SendEvent(new ParamEvent<string>("five_4_scratch_card"));
			}
		}
		
		/// <summary>
		/// Sends "one_card" to _cardsStates through MarshalAsync, following the same
		/// log-then-hand-off order as the other plain methods.
		/// </summary>
		public void cardsStates_one_card()
		{
			Log.Info("Sending event cardsStates one_card");
			ContextMarshaller.MarshalAsync(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("one_card")));
		}
		public void cardsStates_one_card_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardsStates one_card");
				ContextMarshaller.Marshal(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("one_card")));
			}
			else
			{
				_cardsStates.StateMachine.SendEvent(new ParamEvent<string>("one_card"));
			}
		}
		

		/// <summary>
		/// First method aimed at _cardHolderStates_5_4. Example: cardHolderStates_5_4_scratch logs
		/// "Sending event cardHolderStates_5_4 scratch" and wraps "scratch" in a
		/// ParamEvent&lt;string&gt;. The log separates machine and event with a space rather than
		/// the underscore used in the method name.
		/// </summary>
		public void cardHolderStates_5_4_scratch()
		{
			Log.Info("Sending event cardHolderStates_5_4 scratch");
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("scratch")));
		}
		/// <summary>
		/// A search for "cardHolderStates_5_4 scratch" in the log also matches
		/// "cardHolderStates_5_4 scratch_to_card", because the event text is not delimited at its
		/// end.
		/// </summary>
		public void cardHolderStates_5_4_scratch_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_5_4 scratch");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("scratch")));
			}
			else
			{
				_cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("scratch"));
			}
		}
		
		/// <summary>
		/// The card_to_album_N events for this machine cover N from 0 to 17. Each N is fixed in
		/// both the method name and the literal rather than passed as an argument, so supporting
		/// another N means adding another method pair with a matching literal.
		/// </summary>
		public void cardHolderStates_5_4_card_to_album_12()
		{
			Log.Info("Sending event cardHolderStates_5_4 card_to_album_12");
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_12")));
		}
		/// <summary>
		/// Sync form of card_to_album_12 for _cardHolderStates_5_4. With marshal true it goes
		/// through Marshal; with false it reaches the state machine directly and without logging.
		/// </summary>
		public void cardHolderStates_5_4_card_to_album_12_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_5_4 card_to_album_12");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_12")));
			}
			else
			{
				_cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_12"));
			}
		}
		
		/// <summary>
		/// Sends "card_to_album_13". The methods are not in numeric order (12, 13, 10, 11, 16, 14,
		/// 15, then 17 and 0 to 9), so searching by name is more reliable than scanning for a
		/// number.
		/// </summary>
		public void cardHolderStates_5_4_card_to_album_13()
		{
			Log.Info("Sending event cardHolderStates_5_4 card_to_album_13");
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_13")));
		}
		public void cardHolderStates_5_4_card_to_album_13_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_5_4 card_to_album_13");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_13")));
			}
			else
			{
				_cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_13"));
			}
		}
		
		/// <summary>
		/// Sends "card_to_album_10" to _cardHolderStates_5_4. The log text and the literal must be
		/// kept in step by hand, because both are written out separately in each method.
		/// </summary>
		public void cardHolderStates_5_4_card_to_album_10()
		{
			Log.Info("Sending event cardHolderStates_5_4 card_to_album_10");
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_10")));
		}
		public void cardHolderStates_5_4_card_to_album_10_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_5_4 card_to_album_10");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_10")));
			}
			else
			{
				_cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_10"));
			}
		}
		
		/// <summary>
		/// Sends "card_to_album_11" through MarshalAsync. Any value that call returns is discarded
		/// here.
		/// </summary>
		public void cardHolderStates_5_4_card_to_album_11()
		{
			Log.Info("Sending event cardHolderStates_5_4 card_to_album_11");
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_11")));
		}
		public void cardHolderStates_5_4_card_to_album_11_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_5_4 card_to_album_11");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_11")));
			}
			else
			{
				_cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_11"));
			}
		}
		
		/// <summary>
		/// Sends "card_to_album_16". Changing the literal in only one of this pair would let the
		/// async and _Sync forms drive different transitions under the same method stem.
		/// </summary>
		public void cardHolderStates_5_4_card_to_album_16()
		{
			Log.Info("Sending event cardHolderStates_5_4 card_to_album_16");
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_16")));
		}
		public void cardHolderStates_5_4_card_to_album_16_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_5_4 card_to_album_16");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_16")));
			}
			else
			{
				_cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_16"));
			}
		}
		
		/// <summary>
		/// Sends "card_to_album_14" to _cardHolderStates_5_4 through MarshalAsync.
		/// </summary>
		public void cardHolderStates_5_4_card_to_album_14()
		{
			Log.Info("Sending event cardHolderStates_5_4 card_to_album_14");
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_14")));
		}
		public void cardHolderStates_5_4_card_to_album_14_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_5_4 card_to_album_14");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_14")));
			}
			else
			{
				_cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_14"));
			}
		}
		
		/// <summary>
		/// Sends "card_to_album_15" to _cardHolderStates_5_4 through MarshalAsync.
		/// </summary>
		public void cardHolderStates_5_4_card_to_album_15()
		{
			Log.Info("Sending event cardHolderStates_5_4 card_to_album_15");
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_15")));
		}
		public void cardHolderStates_5_4_card_to_album_15_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_5_4 card_to_album_15");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_15")));
			}
			else
			{
				_cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_15"));
			}
		}
		
		/// <summary>
		/// Sends "scratch_to_card", a literal distinct from "scratch". It sits between the
		/// card_to_album_15 and card_to_album_17 pairs.
		/// </summary>
		public void cardHolderStates_5_4_scratch_to_card()
		{
			Log.Info("Sending event cardHolderStates_5_4 scratch_to_card");
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("scratch_to_card")));
		}
		public void cardHolderStates_5_4_scratch_to_card_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_5_4 scratch_to_card");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("scratch_to_card")));
			}
			else
			{
				_cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("scratch_to_card"));
			}
		}
		
		/// <summary>
		/// Sends "card_to_album_17", the highest N among this machine's card_to_album events.
		/// </summary>
		public void cardHolderStates_5_4_card_to_album_17()
		{
			Log.Info("Sending event cardHolderStates_5_4 card_to_album_17");
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_17")));
		}
		public void cardHolderStates_5_4_card_to_album_17_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_5_4 card_to_album_17");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_17")));
			}
			else
			{
				_cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_17"));
			}
		}
		
		/// <summary>
		/// Start of the run for N from 0 to 9. Each method follows the same three steps as the
		/// others: log, build ParamEvent&lt;string&gt;("card_to_album_N"), and pass the SendEvent
		/// lambda to ContextMarshaller.
		/// </summary>
		public void cardHolderStates_5_4_card_to_album_0()
		{
			Log.Info("Sending event cardHolderStates_5_4 card_to_album_0");
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_0")));
		}
		public void cardHolderStates_5_4_card_to_album_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_5_4 card_to_album_0");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_0")));
			}
			else
			{
				_cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_0"));
			}
		}
		
		public void cardHolderStates_5_4_card_to_album_1()
		{
			Log.Info("Sending event cardHolderStates_5_4 card_to_album_1");
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_1")));
		}
		public void cardHolderStates_5_4_card_to_album_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_5_4 card_to_album_1");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_1")));
			}
			else
			{
				_cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_1"));
			}
		}
		
		/// <summary>
		/// Sends "card_to_album_2". The event is built inside the lambda, so the ParamEvent object
		/// is created only when ContextMarshaller runs the lambda, not when this method is called.
		/// </summary>
		public void cardHolderStates_5_4_card_to_album_2()
		{
			Log.Info("Sending event cardHolderStates_5_4 card_to_album_2");
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_2")));
		}
		public void cardHolderStates_5_4_card_to_album_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_5_4 card_to_album_2");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_2")));
			}
			else
			{
				_cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_2"));
			}
		}
		
		public void cardHolderStates_5_4_card_to_album_3()
		{
			Log.Info("Sending event cardHolderStates_5_4 card_to_album_3");
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_3")));
		}
		public void cardHolderStates_5_4_card_to_album_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_5_4 card_to_album_3");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_3")));
			}
			else
			{
				_cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_3"));
			}
		}
		
		/// <summary>
		/// Sends "card_to_album_4" to _cardHolderStates_5_4 through MarshalAsync.
		/// </summary>
		public void cardHolderStates_5_4_card_to_album_4()
		{
			Log.Info("Sending event cardHolderStates_5_4 card_to_album_4");
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_4")));
		}
		public void cardHolderStates_5_4_card_to_album_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_5_4 card_to_album_4");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_4")));
			}
			else
			{
				_cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_4"));
			}
		}
		
		public void cardHolderStates_5_4_card_to_album_5()
		{
			Log.Info("Sending event cardHolderStates_5_4 card_to_album_5");
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_5")));
		}
		public void cardHolderStates_5_4_card_to_album_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_5_4 card_to_album_5");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_5")));
			}
			else
			{
				_cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_5"));
			}
		}
		
		/// <summary>
		/// Sends "card_to_album_6" to _cardHolderStates_5_4 through MarshalAsync.
		/// </summary>
		public void cardHolderStates_5_4_card_to_album_6()
		{
			Log.Info("Sending event cardHolderStates_5_4 card_to_album_6");
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_6")));
		}
		public void cardHolderStates_5_4_card_to_album_6_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_5_4 card_to_album_6");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_6")));
			}
			else
			{
				_cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_6"));
			}
		}
		
		public void cardHolderStates_5_4_card_to_album_7()
		{
			Log.Info("Sending event cardHolderStates_5_4 card_to_album_7");
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_7")));
		}
		public void cardHolderStates_5_4_card_to_album_7_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_5_4 card_to_album_7");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_7")));
			}
			else
			{
				_cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_7"));
			}
		}
		
		/// <summary>
		/// Sends "card_to_album_8" to _cardHolderStates_5_4 through MarshalAsync.
		/// </summary>
		public void cardHolderStates_5_4_card_to_album_8()
		{
			Log.Info("Sending event cardHolderStates_5_4 card_to_album_8");
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_8")));
		}
		public void cardHolderStates_5_4_card_to_album_8_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_5_4 card_to_album_8");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_8")));
			}
			else
			{
				_cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_8"));
			}
		}
		
		/// <summary>
		/// Sends "card_to_album_9", the last numbered album event in the run from 0 to 9.
		/// </summary>
		public void cardHolderStates_5_4_card_to_album_9()
		{
			Log.Info("Sending event cardHolderStates_5_4 card_to_album_9");
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_9")));
		}
		public void cardHolderStates_5_4_card_to_album_9_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_5_4 card_to_album_9");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_9")));
			}
			else
			{
				_cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_9"));
			}
		}
		
		/// <summary>
		/// Sends "card_to_duplicate" to _cardHolderStates_5_4. Like every other event here, it is a
		/// bare string with no card data attached to the ParamEvent.
		/// </summary>
		public void cardHolderStates_5_4_card_to_duplicate()
		{
			Log.Info("Sending event cardHolderStates_5_4 card_to_duplicate");
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_duplicate")));
		}
		public void cardHolderStates_5_4_card_to_duplicate_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_5_4 card_to_duplicate");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_duplicate")));
			}
			else
			{
				_cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_to_duplicate"));
			}
		}
		
		/// <summary>
		/// Sends "card_idle", the last event pair for _cardHolderStates_5_4 before the methods for
		/// _cardHolderStates_4_3 begin.
		/// </summary>
		public void cardHolderStates_5_4_card_idle()
		{
			Log.Info("Sending event cardHolderStates_5_4 card_idle");
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_idle")));
		}
		public void cardHolderStates_5_4_card_idle_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_5_4 card_idle");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_idle")));
			}
			else
			{
				_cardHolderStates_5_4.StateMachine.SendEvent(new ParamEvent<string>("card_idle"));
			}
		}
		

		/// <summary>
		/// Methods for _cardHolderStates_4_3 reuse the literals of the 5_4 group, such as "scratch"
		/// and "card_to_album_12". Only the field in the lambda and the prefix in the method name
		/// and log text tell them apart, so calling the wrong prefix drives the other holder's
		/// machine with no error raised here.
		/// </summary>
		public void cardHolderStates_4_3_scratch()
		{
			Log.Info("Sending event cardHolderStates_4_3 scratch");
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("scratch")));
		}
		public void cardHolderStates_4_3_scratch_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_4_3 scratch");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("scratch")));
			}
			else
			{
				_cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("scratch"));
			}
		}
		
		/// <summary>
		/// Sends "card_to_album_12" to _cardHolderStates_4_3, the same literal that
		/// cardHolderStates_5_4_card_to_album_12 sends to the other holder.
		/// </summary>
		public void cardHolderStates_4_3_card_to_album_12()
		{
			Log.Info("Sending event cardHolderStates_4_3 card_to_album_12");
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_12")));
		}
		public void cardHolderStates_4_3_card_to_album_12_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardHolderStates_4_3 card_to_album_12");
				ContextMarshaller.Marshal(Game, () => _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_12")));
			}
			else
			{
				_cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_12"));
			}
		}
		
		/// <summary>
		/// Sends "card_to_album_13" to _cardHolderStates_4_3 through MarshalAsync, logging under
		/// the "cardHolderStates_4_3" prefix first.
		/// </summary>
		public void cardHolderStates_4_3_card_to_album_13()
		{
			Log.Info("Sending event cardHolderStates_4_3 card_to_album_13");
			ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_13")));
		}
	}
}
