/*
 * Sends named string events to the state machines of this view's child components:
 * _boosterCollectibles_0 and _boosterCollectibles_1 with their round, wheelExtraSpinTextStates and
 * BuyExtraSpins parts, plus _boosterCollectibles_2BuyExtraSpins. Most event names have two
 * methods. The plain one logs the name and hands the send to ContextMarshaller.MarshalAsync with
 * Game. The _Sync one uses ContextMarshaller.Marshal, or sends directly when its marshal argument
 * is false. The methods keep no state of their own: the only shared data are the component fields,
 * which each lambda reads when it runs, and the order of events is left entirely to callers.
 */
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Components;

namespace Solrivex.BaseViews.Popups
{
	public partial class PopupsPaymentPagePaymentPageViewBase : Node
	{
		/// <summary>
		/// With marshal at its default of true, the event goes through ContextMarshaller.Marshal
		/// with Game as the context and is logged first. Passing false skips both the marshaller
		/// and the log line, and the event is sent on whatever thread made the call.
		/// </summary>
		public void boosterCollectibles_2BuyExtraSpins_up3_Sync(bool marshal = true)
		{
			// Only this branch writes the log line. The unmarshalled else branch sends without
			// logging, so the log alone does not record every event sent.
			if (marshal)
			{
				// The interpolation inserts a string literal, so the logged text is fixed: here it
				// reads "Sending event boosterCollectibles_2BuyExtraSpins up3".
				Log.Info($"Sending event boosterCollectibles_2BuyExtraSpins {"up3"}");
				
				// The lambda reads _boosterCollectibles_2BuyExtraSpins when it runs, not when this
				// method is called. A null field therefore throws inside the marshalled call, and
				// a field reassigned in between is the one that receives the event.
				ContextMarshaller.Marshal(Game, () => _boosterCollectibles_2BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("up3")));
			}
			else
			{
				// On this path the field is read and the event delivered within this method call,
				// so a null field throws directly to the caller.
				_boosterCollectibles_2BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("up3"));
			}
		}
		/// <summary>
		/// Asynchronous variant. The log line is written on the calling thread before the send is
		/// handed to MarshalAsync, so the log shows the attempt, not the delivery.
		/// </summary>
		public void boosterCollectibles_2BuyExtraSpins_up()
		{
			Log.Info($"Sending event boosterCollectibles_2BuyExtraSpins {"up"}");

			// This method returns void and discards whatever MarshalAsync returns, so the caller
			// gets no signal of when or whether "up" reached the state machine.
			ContextMarshaller.MarshalAsync(Game, () => _boosterCollectibles_2BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
		/// <summary>
		/// Same shape as the up3 method above, differing only in the literal "up". The log and the
		/// sent event always carry the same string.
		/// </summary>
		public void boosterCollectibles_2BuyExtraSpins_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event boosterCollectibles_2BuyExtraSpins {"up"}");
				
				ContextMarshaller.Marshal(Game, () => _boosterCollectibles_2BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				// A fresh ParamEvent is built on every call. Calling twice sends two events, and
				// nothing here filters repeats.
				_boosterCollectibles_2BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		/// <summary>
		/// Sends "click_sound_play" to the same state machine as the up events. Which of these
		/// events a caller sends, and in what order, is not constrained by this class.
		/// </summary>
		public void boosterCollectibles_2BuyExtraSpins_click_sound_play()
		{
			Log.Info($"Sending event boosterCollectibles_2BuyExtraSpins {"click_sound_play"}");

			ContextMarshaller.MarshalAsync(Game, () => _boosterCollectibles_2BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}
		/// <summary>
		/// Example: boosterCollectibles_2BuyExtraSpins_click_sound_play_Sync(false) calls
		/// _boosterCollectibles_2BuyExtraSpins.StateMachine.SendEvent with
		/// ParamEvent&lt;string&gt;("click_sound_play") immediately and writes no log line.
		/// </summary>
		public void boosterCollectibles_2BuyExtraSpins_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event boosterCollectibles_2BuyExtraSpins {"click_sound_play"}");
				
				ContextMarshaller.Marshal(Game, () => _boosterCollectibles_2BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
			}
			else
			{
				_boosterCollectibles_2BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}
		/// <summary>
		/// Follows the same pattern with "click_sound_default". The event name is an ordinary
		/// string, so the compiler cannot check that the state machine knows it.
		/// </summary>
		public void boosterCollectibles_2BuyExtraSpins_click_sound_default()
		{
			Log.Info($"Sending event boosterCollectibles_2BuyExtraSpins {"click_sound_default"}");

			ContextMarshaller.MarshalAsync(Game, () => _boosterCollectibles_2BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}
		/// <summary>
		/// The marshal flag only chooses between Marshal and a direct call. The event object and
		/// its target are identical in both branches.
		/// </summary>
		public void boosterCollectibles_2BuyExtraSpins_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event boosterCollectibles_2BuyExtraSpins {"click_sound_default"}");
				
				ContextMarshaller.Marshal(Game, () => _boosterCollectibles_2BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
			}
			else
			{
				_boosterCollectibles_2BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}
		/// <summary>
		/// Targets _boosterCollectibles_1 rather than a BuyExtraSpins part. Its events are named
		/// boosterCollectibles_empty, _one, _two and _three, each sent as the full prefixed string.
		/// </summary>
		public void boosterCollectibles_1_boosterCollectibles_two()
		{
			Log.Info($"Sending event boosterCollectibles_1 {"boosterCollectibles_two"}");

			ContextMarshaller.MarshalAsync(Game, () => _boosterCollectibles_1.StateMachine.SendEvent(new ParamEvent<string>("boosterCollectibles_two")));
		}
		/// <summary>
		/// Example: boosterCollectibles_1_boosterCollectibles_two_Sync() with the default true logs
		/// "Sending event boosterCollectibles_1 boosterCollectibles_two" and then passes the send
		/// to ContextMarshaller.Marshal with Game.
		/// </summary>
		public void boosterCollectibles_1_boosterCollectibles_two_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event boosterCollectibles_1 {"boosterCollectibles_two"}");
				
				ContextMarshaller.Marshal(Game, () => _boosterCollectibles_1.StateMachine.SendEvent(new ParamEvent<string>("boosterCollectibles_two")));
			}
			else
			{
				_boosterCollectibles_1.StateMachine.SendEvent(new ParamEvent<string>("boosterCollectibles_two"));
			}
		}
		/// <summary>
		/// Sends "boosterCollectibles_empty". Like every method here, it does not check the
		/// component's current state before sending.
		/// </summary>
		public void boosterCollectibles_1_boosterCollectibles_empty()
		{
			Log.Info($"Sending event boosterCollectibles_1 {"boosterCollectibles_empty"}");

			ContextMarshaller.MarshalAsync(Game, () => _boosterCollectibles_1.StateMachine.SendEvent(new ParamEvent<string>("boosterCollectibles_empty")));
		}
		public void boosterCollectibles_1_boosterCollectibles_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event boosterCollectibles_1 {"boosterCollectibles_empty"}");
				
				ContextMarshaller.Marshal(Game, () => _boosterCollectibles_1.StateMachine.SendEvent(new ParamEvent<string>("boosterCollectibles_empty")));
			}
			else
			{
				_boosterCollectibles_1.StateMachine.SendEvent(new ParamEvent<string>("boosterCollectibles_empty"));
			}
		}
		/// <summary>
		/// The three and one methods differ from two and empty only in the literal, so any change
		/// to the marshalling pattern must be repeated in each copy.
		/// </summary>
		public void boosterCollectibles_1_boosterCollectibles_three()
		{
			Log.Info($"Sending event boosterCollectibles_1 {"boosterCollectibles_three"}");

			ContextMarshaller.MarshalAsync(Game, () => _boosterCollectibles_1.StateMachine.SendEvent(new ParamEvent<string>("boosterCollectibles_three")));
		}
		public void boosterCollectibles_1_boosterCollectibles_three_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event boosterCollectibles_1 {"boosterCollectibles_three"}");
				
				ContextMarshaller.Marshal(Game, () => _boosterCollectibles_1.StateMachine.SendEvent(new ParamEvent<string>("boosterCollectibles_three")));
			}
			else
			{
				_boosterCollectibles_1.StateMachine.SendEvent(new ParamEvent<string>("boosterCollectibles_three"));
			}
		}
		public void boosterCollectibles_1_boosterCollectibles_one()
		{
			Log.Info($"Sending event boosterCollectibles_1 {"boosterCollectibles_one"}");

			ContextMarshaller.MarshalAsync(Game, () => _boosterCollectibles_1.StateMachine.SendEvent(new ParamEvent<string>("boosterCollectibles_one")));
		}
		public void boosterCollectibles_1_boosterCollectibles_one_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event boosterCollectibles_1 {"boosterCollectibles_one"}");
				
				ContextMarshaller.Marshal(Game, () => _boosterCollectibles_1.StateMachine.SendEvent(new ParamEvent<string>("boosterCollectibles_one")));
			}
			else
			{
				_boosterCollectibles_1.StateMachine.SendEvent(new ParamEvent<string>("boosterCollectibles_one"));
			}
		}
		/// <summary>
		/// Sends to the separate _boosterCollectibles_1wheelExtraSpinTextStates component. Its only
		/// events here are "sale" and "regular".
		/// </summary>
		public void boosterCollectibles_1wheelExtraSpinTextStates_sale()
		{
			Log.Info($"Sending event boosterCollectibles_1wheelExtraSpinTextStates {"sale"}");

			ContextMarshaller.MarshalAsync(Game, () => _boosterCollectibles_1wheelExtraSpinTextStates.StateMachine.SendEvent(new ParamEvent<string>("sale")));
		}
		/// <summary>
		/// With marshal false, the send happens on the calling thread. This matters only if the
		/// state machine or Game relies on a particular context, which this method leaves to the
		/// caller.
		/// </summary>
		public void boosterCollectibles_1wheelExtraSpinTextStates_sale_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event boosterCollectibles_1wheelExtraSpinTextStates {"sale"}");
				
				ContextMarshaller.Marshal(Game, () => _boosterCollectibles_1wheelExtraSpinTextStates.StateMachine.SendEvent(new ParamEvent<string>("sale")));
			}
			else
			{
				_boosterCollectibles_1wheelExtraSpinTextStates.StateMachine.SendEvent(new ParamEvent<string>("sale"));
			}
		}
		/// <summary>
		/// The regular counterpart of the sale method above. Both go through the same Game context
		/// via MarshalAsync, in the order the calls are made to MarshalAsync.
		/// </summary>
		public void boosterCollectibles_1wheelExtraSpinTextStates_regular()
		{
			Log.Info($"Sending event boosterCollectibles_1wheelExtraSpinTextStates {"regular"}");

			ContextMarshaller.MarshalAsync(Game, () => _boosterCollectibles_1wheelExtraSpinTextStates.StateMachine.SendEvent(new ParamEvent<string>("regular")));
		}
		public void boosterCollectibles_1wheelExtraSpinTextStates_regular_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event boosterCollectibles_1wheelExtraSpinTextStates {"regular"}");
				
				ContextMarshaller.Marshal(Game, () => _boosterCollectibles_1wheelExtraSpinTextStates.StateMachine.SendEvent(new ParamEvent<string>("regular")));
			}
			else
			{
				_boosterCollectibles_1wheelExtraSpinTextStates.StateMachine.SendEvent(new ParamEvent<string>("regular"));
			}
		}
		/// <summary>
		/// Round events are the strings "3", "2" and "1", not integers, so ParamEvent&lt;string&gt;
		/// carries the digit as text. For example, this method sends "3" to
		/// _boosterCollectibles_1round.
		/// </summary>
		public void boosterCollectibles_1round_3()
		{
			Log.Info($"Sending event boosterCollectibles_1round {"3"}");

			ContextMarshaller.MarshalAsync(Game, () => _boosterCollectibles_1round.StateMachine.SendEvent(new ParamEvent<string>("3")));
		}
		/// <summary>
		/// The default marshal of true makes the logged, marshalled path the normal one. Pass false
		/// only where marshalling is not wanted.
		/// </summary>
		public void boosterCollectibles_1round_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event boosterCollectibles_1round {"3"}");
				
				ContextMarshaller.Marshal(Game, () => _boosterCollectibles_1round.StateMachine.SendEvent(new ParamEvent<string>("3")));
			}
			else
			{
				_boosterCollectibles_1round.StateMachine.SendEvent(new ParamEvent<string>("3"));
			}
		}
		/// <summary>
		/// Sends "2" to the same round state machine. Each round event is an independent call, and
		/// nothing here steps from one value to the next.
		/// </summary>
		public void boosterCollectibles_1round_2()
		{
			Log.Info($"Sending event boosterCollectibles_1round {"2"}");

			ContextMarshaller.MarshalAsync(Game, () => _boosterCollectibles_1round.StateMachine.SendEvent(new ParamEvent<string>("2")));
		}
		public void boosterCollectibles_1round_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event boosterCollectibles_1round {"2"}");
				
				ContextMarshaller.Marshal(Game, () => _boosterCollectibles_1round.StateMachine.SendEvent(new ParamEvent<string>("2")));
			}
			else
			{
				_boosterCollectibles_1round.StateMachine.SendEvent(new ParamEvent<string>("2"));
			}
		}
		/// <summary>
		/// Sends "1". No method in this class computes a round value, so the caller picks the
		/// method that matches the round.
		/// </summary>
		public void boosterCollectibles_1round_1()
		{
			Log.Info($"Sending event boosterCollectibles_1round {"1"}");

			ContextMarshaller.MarshalAsync(Game, () => _boosterCollectibles_1round.StateMachine.SendEvent(new ParamEvent<string>("1")));
		}
		public void boosterCollectibles_1round_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event boosterCollectibles_1round {"1"}");
				
				ContextMarshaller.Marshal(Game, () => _boosterCollectibles_1round.StateMachine.SendEvent(new ParamEvent<string>("1")));
			}
			else
			{
				_boosterCollectibles_1round.StateMachine.SendEvent(new ParamEvent<string>("1"));
			}
		}
		/// <summary>
		/// _boosterCollectibles_1BuyExtraSpins gets up, up2, up3 and both click_sound events. This
		/// is the same set of names the _2 part receives in the methods above.
		/// </summary>
		public void boosterCollectibles_1BuyExtraSpins_up2()
		{
			Log.Info($"Sending event boosterCollectibles_1BuyExtraSpins {"up2"}");

			ContextMarshaller.MarshalAsync(Game, () => _boosterCollectibles_1BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("up2")));
		}
		public void boosterCollectibles_1BuyExtraSpins_up2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event boosterCollectibles_1BuyExtraSpins {"up2"}");
				
				ContextMarshaller.Marshal(Game, () => _boosterCollectibles_1BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("up2")));
			}
			else
			{
				_boosterCollectibles_1BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("up2"));
			}
		}
		public void boosterCollectibles_1BuyExtraSpins_up3()
		{
			Log.Info($"Sending event boosterCollectibles_1BuyExtraSpins {"up3"}");

			ContextMarshaller.MarshalAsync(Game, () => _boosterCollectibles_1BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("up3")));
		}
		/// <summary>
		/// The up3 event for the _1 part. It matches the _2 version at the top of the class except
		/// for the target field.
		/// </summary>
		public void boosterCollectibles_1BuyExtraSpins_up3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event boosterCollectibles_1BuyExtraSpins {"up3"}");
				
				ContextMarshaller.Marshal(Game, () => _boosterCollectibles_1BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("up3")));
			}
			else
			{
				_boosterCollectibles_1BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("up3"));
			}
		}
		public void boosterCollectibles_1BuyExtraSpins_up()
		{
			Log.Info($"Sending event boosterCollectibles_1BuyExtraSpins {"up"}");

			ContextMarshaller.MarshalAsync(Game, () => _boosterCollectibles_1BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
		public void boosterCollectibles_1BuyExtraSpins_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event boosterCollectibles_1BuyExtraSpins {"up"}");
				
				ContextMarshaller.Marshal(Game, () => _boosterCollectibles_1BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_boosterCollectibles_1BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		/// <summary>
		/// Only the field differs from the _2 click-sound method. The same event name reaches a
		/// different state machine depending on which method is called.
		/// </summary>
		public void boosterCollectibles_1BuyExtraSpins_click_sound_play()
		{
			Log.Info($"Sending event boosterCollectibles_1BuyExtraSpins {"click_sound_play"}");

			ContextMarshaller.MarshalAsync(Game, () => _boosterCollectibles_1BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}
		public void boosterCollectibles_1BuyExtraSpins_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event boosterCollectibles_1BuyExtraSpins {"click_sound_play"}");
				
				ContextMarshaller.Marshal(Game, () => _boosterCollectibles_1BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
			}
			else
			{
				_boosterCollectibles_1BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}
		public void boosterCollectibles_1BuyExtraSpins_click_sound_default()
		{
			Log.Info($"Sending event boosterCollectibles_1BuyExtraSpins {"click_sound_default"}");

			ContextMarshaller.MarshalAsync(Game, () => _boosterCollectibles_1BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}
		public void boosterCollectibles_1BuyExtraSpins_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event boosterCollectibles_1BuyExtraSpins {"click_sound_default"}");
				
				ContextMarshaller.Marshal(Game, () => _boosterCollectibles_1BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
			}
			else
			{
				_boosterCollectibles_1BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}
		/// <summary>
		/// _boosterCollectibles_0 mirrors _boosterCollectibles_1 event for event, so the two
		/// components are driven separately even when they should show the same thing.
		/// </summary>
		public void boosterCollectibles_0_boosterCollectibles_two()
		{
			Log.Info($"Sending event boosterCollectibles_0 {"boosterCollectibles_two"}");

			ContextMarshaller.MarshalAsync(Game, () => _boosterCollectibles_0.StateMachine.SendEvent(new ParamEvent<string>("boosterCollectibles_two")));
		}
		public void boosterCollectibles_0_boosterCollectibles_two_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event boosterCollectibles_0 {"boosterCollectibles_two"}");
				
				ContextMarshaller.Marshal(Game, () => _boosterCollectibles_0.StateMachine.SendEvent(new ParamEvent<string>("boosterCollectibles_two")));
			}
			else
			{
				_boosterCollectibles_0.StateMachine.SendEvent(new ParamEvent<string>("boosterCollectibles_two"));
			}
		}
		public void boosterCollectibles_0_boosterCollectibles_empty()
		{
			Log.Info($"Sending event boosterCollectibles_0 {"boosterCollectibles_empty"}");

			ContextMarshaller.MarshalAsync(Game, () => _boosterCollectibles_0.StateMachine.SendEvent(new ParamEvent<string>("boosterCollectibles_empty")));
		}
		/// <summary>
		/// Example: with marshal false this sends "boosterCollectibles_empty" straight to
		/// _boosterCollectibles_0.StateMachine and returns after SendEvent does, with no log entry.
		/// </summary>
		public void boosterCollectibles_0_boosterCollectibles_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event boosterCollectibles_0 {"boosterCollectibles_empty"}");
				
				ContextMarshaller.Marshal(Game, () => _boosterCollectibles_0.StateMachine.SendEvent(new ParamEvent<string>("boosterCollectibles_empty")));
			}
			else
			{
				_boosterCollectibles_0.StateMachine.SendEvent(new ParamEvent<string>("boosterCollectibles_empty"));
			}
		}
		public void boosterCollectibles_0_boosterCollectibles_three()
		{
			Log.Info($"Sending event boosterCollectibles_0 {"boosterCollectibles_three"}");

			ContextMarshaller.MarshalAsync(Game, () => _boosterCollectibles_0.StateMachine.SendEvent(new ParamEvent<string>("boosterCollectibles_three")));
		}
		public void boosterCollectibles_0_boosterCollectibles_three_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event boosterCollectibles_0 {"boosterCollectibles_three"}");
				
				ContextMarshaller.Marshal(Game, () => _boosterCollectibles_0.StateMachine.SendEvent(new ParamEvent<string>("boosterCollectibles_three")));
			}
			else
			{
				_boosterCollectibles_0.StateMachine.SendEvent(new ParamEvent<string>("boosterCollectibles_three"));
			}
		}
		public void boosterCollectibles_0_boosterCollectibles_one()
		{
			Log.Info($"Sending event boosterCollectibles_0 {"boosterCollectibles_one"}");

			ContextMarshaller.MarshalAsync(Game, () => _boosterCollectibles_0.StateMachine.SendEvent(new ParamEvent<string>("boosterCollectibles_one")));
		}
		public void boosterCollectibles_0_boosterCollectibles_one_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event boosterCollectibles_0 {"boosterCollectibles_one"}");
				
				ContextMarshaller.Marshal(Game, () => _boosterCollectibles_0.StateMachine.SendEvent(new ParamEvent<string>("boosterCollectibles_one")));
			}
			else
			{
				_boosterCollectibles_0.StateMachine.SendEvent(new ParamEvent<string>("boosterCollectibles_one"));
			}
		}
		/// <summary>
		/// The sale and regular events for the _0 text-state component. They are independent of the
		/// _1 component's text state.
		/// </summary>
		public void boosterCollectibles_0wheelExtraSpinTextStates_sale()
		{
			Log.Info($"Sending event boosterCollectibles_0wheelExtraSpinTextStates {"sale"}");

			ContextMarshaller.MarshalAsync(Game, () => _boosterCollectibles_0wheelExtraSpinTextStates.StateMachine.SendEvent(new ParamEvent<string>("sale")));
		}
		public void boosterCollectibles_0wheelExtraSpinTextStates_sale_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event boosterCollectibles_0wheelExtraSpinTextStates {"sale"}");
				
				ContextMarshaller.Marshal(Game, () => _boosterCollectibles_0wheelExtraSpinTextStates.StateMachine.SendEvent(new ParamEvent<string>("sale")));
			}
			else
			{
				_boosterCollectibles_0wheelExtraSpinTextStates.StateMachine.SendEvent(new ParamEvent<string>("sale"));
			}
		}
		public void boosterCollectibles_0wheelExtraSpinTextStates_regular()
		{
			Log.Info($"Sending event boosterCollectibles_0wheelExtraSpinTextStates {"regular"}");

			ContextMarshaller.MarshalAsync(Game, () => _boosterCollectibles_0wheelExtraSpinTextStates.StateMachine.SendEvent(new ParamEvent<string>("regular")));
		}
		public void boosterCollectibles_0wheelExtraSpinTextStates_regular_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event boosterCollectibles_0wheelExtraSpinTextStates {"regular"}");
				
				ContextMarshaller.Marshal(Game, () => _boosterCollectibles_0wheelExtraSpinTextStates.StateMachine.SendEvent(new ParamEvent<string>("regular")));
			}
			else
			{
				_boosterCollectibles_0wheelExtraSpinTextStates.StateMachine.SendEvent(new ParamEvent<string>("regular"));
			}
		}
		/// <summary>
		/// Round events for the _0 component, sent as the strings "3", "2" and "1", exactly as for
		/// the _1 component.
		/// </summary>
		public void boosterCollectibles_0round_3()
		{
			Log.Info($"Sending event boosterCollectibles_0round {"3"}");

			ContextMarshaller.MarshalAsync(Game, () => _boosterCollectibles_0round.StateMachine.SendEvent(new ParamEvent<string>("3")));
		}
		public void boosterCollectibles_0round_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event boosterCollectibles_0round {"3"}");
				
				ContextMarshaller.Marshal(Game, () => _boosterCollectibles_0round.StateMachine.SendEvent(new ParamEvent<string>("3")));
			}
			else
			{
				_boosterCollectibles_0round.StateMachine.SendEvent(new ParamEvent<string>("3"));
			}
		}
		public void boosterCollectibles_0round_2()
		{
			Log.Info($"Sending event boosterCollectibles_0round {"2"}");

			ContextMarshaller.MarshalAsync(Game, () => _boosterCollectibles_0round.StateMachine.SendEvent(new ParamEvent<string>("2")));
		}
		public void boosterCollectibles_0round_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event boosterCollectibles_0round {"2"}");
				
				ContextMarshaller.Marshal(Game, () => _boosterCollectibles_0round.StateMachine.SendEvent(new ParamEvent<string>("2")));
			}
			else
			{
				_boosterCollectibles_0round.StateMachine.SendEvent(new ParamEvent<string>("2"));
			}
		}
		public void boosterCollectibles_0round_1()
		{
			Log.Info($"Sending event boosterCollectibles_0round {"1"}");

			ContextMarshaller.MarshalAsync(Game, () => _boosterCollectibles_0round.StateMachine.SendEvent(new ParamEvent<string>("1")));
		}
		/// <summary>
		/// The unmarshalled branch of this method, like all the others, reads
		/// _boosterCollectibles_0round on the caller's thread at the moment of the call.
		/// </summary>
		public void boosterCollectibles_0round_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event boosterCollectibles_0round {"1"}");
				
				ContextMarshaller.Marshal(Game, () => _boosterCollectibles_0round.StateMachine.SendEvent(new ParamEvent<string>("1")));
			}
			else
			{
				_boosterCollectibles_0round.StateMachine.SendEvent(new ParamEvent<string>("1"));
			}
		}
		/// <summary>
		/// Sends "up2" to _boosterCollectibles_0BuyExtraSpins through MarshalAsync after logging,
		/// matching the _1 version's asynchronous path.
		/// </summary>
		public void boosterCollectibles_0BuyExtraSpins_up2()
		{
			Log.Info($"Sending event boosterCollectibles_0BuyExtraSpins {"up2"}");

			// The lambda captures this, not the field value, so
			// _boosterCollectibles_0BuyExtraSpins is looked up only when the marshalled delegate
			// runs.
			ContextMarshaller.MarshalAsync(Game, () => _boosterCollectibles_0BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("up2")));
		}
	}
}
