/*
 * Sends named string events to the state machines of diamond card nodes in the war collection
 * view. Each public method targets one card field (_diamonds_J, _diamonds_7 to _diamonds_10,
 * _diamonds_5) and one event name, such as glow_show, gift_empty or card_locked, wrapped in a new
 * ParamEvent<string>. Most events come in pairs. The parameterless method logs and passes the send
 * to ContextMarshaller.MarshalAsync with Game. The _Sync method's marshal flag chooses between
 * ContextMarshaller.Marshal with Game and calling SendEvent directly on the current thread. The
 * card fields and Game are declared in other parts of this partial class.
 */
using Pulse;
using Pulse.Scene;
using MetroLog;
using Pulse.Events;



namespace Solrivex.FeaturePlugins.War.BaseViews
{
	public partial class WarCollectionViewBase: Pulse.Scene.Node
	{
		/// <summary>
		/// Sends event glow_empty .
		///			
		/// The display for the empty slot jack cards
		/// </summary>
		public void Diamonds_J_glow_empty_Sync(bool marshal = true)
		{
			// The flag defaults to true. Diamonds_J_glow_empty_Sync() takes this branch, while
			// Diamonds_J_glow_empty_Sync(false) goes straight to the direct send below without
			// touching ContextMarshaller or Game.
			if(marshal)
			{
				// Only the marshalled branch writes this log line. The direct branch sends without
				// logging, so unmarshalled sends leave no trace in the Info log.
				Log.Info("Sending event Diamonds_J glow_empty"); 
				// The lambda reads _diamonds_J when it runs, not when it is built, so whichever
				// node the field holds at that moment gets the event. If the field is null then,
				// the lambda throws a NullReferenceException wherever ContextMarshaller runs it.
				ContextMarshaller.Marshal(Game, () => _diamonds_J.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
			}
			else
			{
				// Direct path: SendEvent runs on the caller's thread before this method returns,
				// with no logging and no reference to Game.
				_diamonds_J.StateMachine.SendEvent(new ParamEvent<string>("glow_empty"));
			}
		}
		/// <summary>
		/// Sends event gift_show .
		///			
		/// creates a glow for the gift
		/// </summary>
		public void Diamonds_J_gift_show()
		{
			// The log text is the same as in the marshalled branch of the _Sync variant below, so
			// a log line alone does not show which entry point sent the event.
			Log.Info("Sending event Diamonds_J gift_show"); 
			// This method has no flag, so every call goes through MarshalAsync with Game. The
			// ParamEvent is built inside the lambda and exists only once the lambda runs. Any
			// value MarshalAsync returns is discarded, so the caller cannot wait on the send.
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_J.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
			}

		/// <summary>
		/// Same event name and target as Diamonds_J_gift_show, but the caller picks between
		/// ContextMarshaller.Marshal and an immediate direct send.
		/// </summary>
		public void Diamonds_J_gift_show_Sync(bool marshal = true)
		{
			// With the default, Diamonds_J_gift_show_Sync() logs and marshals.
			// Diamonds_J_gift_show_Sync(false) skips both and sends in place.
			if(marshal)
			{
				Log.Info("Sending event Diamonds_J gift_show"); 
				// The only difference from Diamonds_J_gift_show is Marshal instead of
				// MarshalAsync; the context argument and the lambda are the same.
				ContextMarshaller.Marshal(Game, () => _diamonds_J.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
			}
			else
			{
				// Each call builds a fresh ParamEvent<string>, so repeated calls send separate
				// event objects carrying the same name.
				_diamonds_J.StateMachine.SendEvent(new ParamEvent<string>("gift_show"));
			}
		}
		/// <summary>
		/// Sends event gift_empty .
		///			
		/// creates a outline for the gift
		/// </summary>
		public void Diamonds_J_gift_empty()
		{
			// The event name appears here and in the ParamEvent as separate string literals.
			// Renaming an event means changing both by hand, or the log will name a different
			// event than the one sent.
			Log.Info("Sending event Diamonds_J gift_empty"); 
			// gift_empty goes to the same _diamonds_J state machine as gift_show. The two names
			// select different events on it, and what each does is decided by that machine's
			// definition.
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_J.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
			}

		/// <summary>
		/// Takes the same two routes as the other _Sync methods; only the event name gift_empty
		/// differs from Diamonds_J_gift_show_Sync.
		/// </summary>
		public void Diamonds_J_gift_empty_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Diamonds_J gift_empty"); 
				ContextMarshaller.Marshal(Game, () => _diamonds_J.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
			}
			else
			{
				// Unlogged direct send; it uses the same literal as the marshalled branch above,
				// so both routes fire the same event.
				_diamonds_J.StateMachine.SendEvent(new ParamEvent<string>("gift_empty"));
			}
		}
		/// <summary>
		/// Sends event card_unlocked_anim .
		///			
		/// plays the first portion of the unlocked animation with the outline
		/// </summary>
		public void Diamonds_J_card_unlocked_anim()
		{
			// card_unlocked_anim is a different event name from card_unlocked. This method sends
			// only card_unlocked_anim and does not follow it with card_unlocked.
			Log.Info("Sending event Diamonds_J card_unlocked_anim"); 
			// Handed to MarshalAsync with Game; the method returns as soon as that call returns,
			// with nothing given back to the caller.
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_J.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
			}

		/// <summary>
		/// Use this instead of Diamonds_J_card_unlocked_anim when the send should go through
		/// Marshal or, with false, run directly. The parameterless method always uses MarshalAsync.
		/// </summary>
		public void Diamonds_J_card_unlocked_anim_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Diamonds_J card_unlocked_anim"); 
				ContextMarshaller.Marshal(Game, () => _diamonds_J.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
			}
			else
			{
				// The direct send must use the same name as the marshalled branch so that both
				// routes reach the same event.
				_diamonds_J.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim"));
			}
		}
		/// <summary>
		/// Sends event card_unlocked .
		///			
		/// the display for an unlocked card
		/// </summary>
		public void Diamonds_J_card_unlocked()
		{
			Log.Info("Sending event Diamonds_J card_unlocked"); 
			// The lambda captures this, so the view instance stays reachable for as long as
			// ContextMarshaller holds the lambda.
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_J.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
			}

		/// <summary>
		/// card_unlocked on _diamonds_J: true logs and uses Marshal; false sends at once without a
		/// log.
		/// </summary>
		public void Diamonds_J_card_unlocked_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Diamonds_J card_unlocked"); 
				ContextMarshaller.Marshal(Game, () => _diamonds_J.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
			}
			else
			{
				// Runs synchronously on the calling thread; any exception from SendEvent surfaces
				// directly to the caller of this method.
				_diamonds_J.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked"));
			}
		}
		/// <summary>
		/// Sends event card_locked .
		///			
		/// the display for a locked card
		/// </summary>
		public void Diamonds_J_card_locked()
		{
			Log.Info("Sending event Diamonds_J card_locked"); 
			// card_locked has its own log text and event literal. All three card_* names in this
			// group are sent to the one _diamonds_J field.
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_J.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
			}

		/// <summary>
		/// Diamonds_J_card_locked_Sync() logs and marshals. Diamonds_J_card_locked_Sync(false)
		/// calls SendEvent immediately.
		/// </summary>
		public void Diamonds_J_card_locked_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Diamonds_J card_locked"); 
				ContextMarshaller.Marshal(Game, () => _diamonds_J.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
			}
			else
			{
				_diamonds_J.StateMachine.SendEvent(new ParamEvent<string>("card_locked"));
			}
		}
		/// <summary>
		/// Sends event glow_show .
		///			
		/// shows the glow around the number card
		/// </summary>
		public void Diamonds_7_glow_show()
		{
			// From here the target field is _diamonds_7. The log label reads Diamonds_7, so sends
			// to each card can be told apart in the log.
			Log.Info("Sending event Diamonds_7 glow_show"); 
			// Only the _diamonds_7 field is read here; showing the glow on another card needs that
			// card's own method.
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_7.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
			}

		/// <summary>
		/// The false route never reads Game, only _diamonds_7. The true route needs both Game and
		/// the field.
		/// </summary>
		public void Diamonds_7_glow_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Diamonds_7 glow_show"); 
				ContextMarshaller.Marshal(Game, () => _diamonds_7.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
			}
			else
			{
				// Direct send with no log and no context switch; the event takes effect before the
				// method returns, as far as SendEvent is synchronous.
				_diamonds_7.StateMachine.SendEvent(new ParamEvent<string>("glow_show"));
			}
		}
		/// <summary>
		/// Sends event glow_empty .
		///			
		/// hides the glow and shows the outline
		/// </summary>
		public void Diamonds_7_glow_empty()
		{
			Log.Info("Sending event Diamonds_7 glow_empty"); 
			// glow_empty is a separate event from glow_show on the same card. Sending one does not
			// send the other, so a caller changing the glow picks which event to fire.
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_7.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
			}

		/// <summary>
		/// Example: Diamonds_7_glow_show_Sync(false) followed by Diamonds_7_glow_empty_Sync(false)
		/// sends both events in that order on the current thread. Through the parameterless
		/// methods, when each runs depends on MarshalAsync.
		/// </summary>
		public void Diamonds_7_glow_empty_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Diamonds_7 glow_empty"); 
				ContextMarshaller.Marshal(Game, () => _diamonds_7.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
			}
			else
			{
				_diamonds_7.StateMachine.SendEvent(new ParamEvent<string>("glow_empty"));
			}
		}
		/// <summary>
		/// Sends event gift_show .
		///			
		/// shows the glow around the gift
		/// </summary>
		public void Diamonds_7_gift_show()
		{
			// The summary text differs from the jack card's gift_show, but the code sends the same
			// event name to _diamonds_7 instead.
			Log.Info("Sending event Diamonds_7 gift_show"); 
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_7.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
			}

		public void Diamonds_7_gift_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Diamonds_7 gift_show"); 
				// Marshal is called with Game as the context, as in every marshalled branch in
				// this class part.
				ContextMarshaller.Marshal(Game, () => _diamonds_7.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
			}
			else
			{
				_diamonds_7.StateMachine.SendEvent(new ParamEvent<string>("gift_show"));
			}
		}
		/// <summary>
		/// Sends event gift_empty .
		///			
		/// creates a outline for the gift
		/// </summary>
		public void Diamonds_7_gift_empty()
		{
			Log.Info("Sending event Diamonds_7 gift_empty"); 
			// gift_empty for _diamonds_7, passed to MarshalAsync in the same way as the
			// _diamonds_J version.
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_7.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
			}

		/// <summary>
		/// The paired method above has no flag; this one lets a caller avoid ContextMarshaller
		/// entirely by passing false.
		/// </summary>
		public void Diamonds_7_gift_empty_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Diamonds_7 gift_empty"); 
				ContextMarshaller.Marshal(Game, () => _diamonds_7.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
			}
			else
			{
				_diamonds_7.StateMachine.SendEvent(new ParamEvent<string>("gift_empty"));
			}
		}
		/// <summary>
		/// Sends event card_unlocked_anim .
		///			
		/// plays the first portion of the unlocked animation with the outline
		/// </summary>
		public void Diamonds_7_card_unlocked_anim()
		{
			// As with the jack card, this sends card_unlocked_anim alone; any later card_unlocked
			// must be a separate call.
			Log.Info("Sending event Diamonds_7 card_unlocked_anim"); 
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_7.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
			}

		/// <summary>
		/// marshal = true logs and uses Marshal; false sends card_unlocked_anim directly.
		/// </summary>
		public void Diamonds_7_card_unlocked_anim_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Diamonds_7 card_unlocked_anim"); 
				ContextMarshaller.Marshal(Game, () => _diamonds_7.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
			}
			else
			{
				_diamonds_7.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim"));
			}
		}
		/// <summary>
		/// Sends event card_unlocked .
		///			
		/// the display for an unlocked card
		/// </summary>
		public void Diamonds_7_card_unlocked()
		{
			Log.Info("Sending event Diamonds_7 card_unlocked"); 
			// card_unlocked for _diamonds_7 uses MarshalAsync; the lambda reads the field only
			// when it executes.
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_7.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
			}

		public void Diamonds_7_card_unlocked_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Diamonds_7 card_unlocked"); 
				ContextMarshaller.Marshal(Game, () => _diamonds_7.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
			}
			else
			{
				_diamonds_7.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked"));
			}
		}
		/// <summary>
		/// Sends event card_locked .
		///			
		/// the display for a locked card
		/// </summary>
		public void Diamonds_7_card_locked()
		{
			Log.Info("Sending event Diamonds_7 card_locked"); 
			// card_locked for _diamonds_7, always marshalled asynchronously through Game.
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_7.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
			}

		/// <summary>
		/// Diamonds_7_card_locked_Sync(false) sends directly, with no log line and no use of Game.
		/// </summary>
		public void Diamonds_7_card_locked_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Diamonds_7 card_locked"); 
				ContextMarshaller.Marshal(Game, () => _diamonds_7.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
			}
			else
			{
				_diamonds_7.StateMachine.SendEvent(new ParamEvent<string>("card_locked"));
			}
		}
		/// <summary>
		/// Sends event glow_show .
		///			
		/// shows the glow around the number card
		/// </summary>
		public void Diamonds_8_glow_show()
		{
			// The _diamonds_8 group starts here. Each method differs from its _diamonds_7
			// counterpart only in the field it reads and the log label.
			Log.Info("Sending event Diamonds_8 glow_show"); 
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_8.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
			}

		/// <summary>
		/// Same flag semantics as every _Sync method: true by default, which logs and calls
		/// Marshal; false sends in place.
		/// </summary>
		public void Diamonds_8_glow_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Diamonds_8 glow_show"); 
				ContextMarshaller.Marshal(Game, () => _diamonds_8.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
			}
			else
			{
				_diamonds_8.StateMachine.SendEvent(new ParamEvent<string>("glow_show"));
			}
		}
		/// <summary>
		/// Sends event glow_empty .
		///			
		/// hides the glow and shows the outline
		/// </summary>
		public void Diamonds_8_glow_empty()
		{
			Log.Info("Sending event Diamonds_8 glow_empty"); 
			// glow_empty on _diamonds_8 goes through MarshalAsync. The ParamEvent is created only
			// when the lambda runs.
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_8.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
			}

		/// <summary>
		/// Diamonds_8_glow_empty_Sync() marshals and logs; passing false skips both steps.
		/// </summary>
		public void Diamonds_8_glow_empty_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Diamonds_8 glow_empty"); 
				ContextMarshaller.Marshal(Game, () => _diamonds_8.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
			}
			else
			{
				_diamonds_8.StateMachine.SendEvent(new ParamEvent<string>("glow_empty"));
			}
		}
		/// <summary>
		/// Sends event gift_show .
		///			
		/// shows the glow around the gift
		/// </summary>
		public void Diamonds_8_gift_show()
		{
			Log.Info("Sending event Diamonds_8 gift_show"); 
			// gift_show for _diamonds_8; the lambda reads the field at execution time, so it must
			// be set by then.
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_8.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
			}

		public void Diamonds_8_gift_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Diamonds_8 gift_show"); 
				ContextMarshaller.Marshal(Game, () => _diamonds_8.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
			}
			else
			{
				_diamonds_8.StateMachine.SendEvent(new ParamEvent<string>("gift_show"));
			}
		}
		/// <summary>
		/// Sends event gift_empty .
		///			
		/// creates a outline for the gift
		/// </summary>
		public void Diamonds_8_gift_empty()
		{
			Log.Info("Sending event Diamonds_8 gift_empty"); 
			// gift_empty for _diamonds_8, sent asynchronously; the caller gets no completion
			// signal.
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_8.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
			}

		/// <summary>
		/// Companion to Diamonds_8_gift_empty with a choice of Marshal or a direct send.
		/// </summary>
		public void Diamonds_8_gift_empty_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Diamonds_8 gift_empty"); 
				ContextMarshaller.Marshal(Game, () => _diamonds_8.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
			}
			else
			{
				_diamonds_8.StateMachine.SendEvent(new ParamEvent<string>("gift_empty"));
			}
		}
		/// <summary>
		/// Sends event card_unlocked_anim .
		///			
		/// plays the first portion of the unlocked animation with the outline
		/// </summary>
		public void Diamonds_8_card_unlocked_anim()
		{
			Log.Info("Sending event Diamonds_8 card_unlocked_anim"); 
			// card_unlocked_anim on _diamonds_8 is sent by itself; card_unlocked has its own
			// method.
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_8.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
			}

		/// <summary>
		/// true logs and marshals; false sends directly and logs nothing.
		/// </summary>
		public void Diamonds_8_card_unlocked_anim_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Diamonds_8 card_unlocked_anim"); 
				ContextMarshaller.Marshal(Game, () => _diamonds_8.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
			}
			else
			{
				_diamonds_8.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim"));
			}
		}
		/// <summary>
		/// Sends event card_unlocked .
		///			
		/// the display for an unlocked card
		/// </summary>
		public void Diamonds_8_card_unlocked()
		{
			Log.Info("Sending event Diamonds_8 card_unlocked"); 
			// card_unlocked on _diamonds_8, routed through MarshalAsync with Game like every
			// parameterless method here.
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_8.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
			}

		public void Diamonds_8_card_unlocked_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Diamonds_8 card_unlocked"); 
				ContextMarshaller.Marshal(Game, () => _diamonds_8.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
			}
			else
			{
				_diamonds_8.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked"));
			}
		}
		/// <summary>
		/// Sends event card_locked .
		///			
		/// the display for a locked card
		/// </summary>
		public void Diamonds_8_card_locked()
		{
			Log.Info("Sending event Diamonds_8 card_locked"); 
			// card_locked on _diamonds_8; the log label and the event literal must be kept in step
			// by hand.
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_8.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
			}

		/// <summary>
		/// Diamonds_8_card_locked_Sync(false) touches only _diamonds_8, not Game.
		/// </summary>
		public void Diamonds_8_card_locked_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Diamonds_8 card_locked"); 
				ContextMarshaller.Marshal(Game, () => _diamonds_8.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
			}
			else
			{
				_diamonds_8.StateMachine.SendEvent(new ParamEvent<string>("card_locked"));
			}
		}
		/// <summary>
		/// Sends event glow_show .
		///			
		/// shows the glow around the number card
		/// </summary>
		public void Diamonds_9_glow_show()
		{
			// The _diamonds_9 group repeats the same events and routing with its own field and log
			// label.
			Log.Info("Sending event Diamonds_9 glow_show"); 
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_9.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
			}

		/// <summary>
		/// With the default true, this logs and uses Marshal; false sends glow_show immediately.
		/// </summary>
		public void Diamonds_9_glow_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Diamonds_9 glow_show"); 
				ContextMarshaller.Marshal(Game, () => _diamonds_9.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
			}
			else
			{
				_diamonds_9.StateMachine.SendEvent(new ParamEvent<string>("glow_show"));
			}
		}
		/// <summary>
		/// Sends event glow_empty .
		///			
		/// hides the glow and shows the outline
		/// </summary>
		public void Diamonds_9_glow_empty()
		{
			Log.Info("Sending event Diamonds_9 glow_empty"); 
			// glow_empty on _diamonds_9 goes through MarshalAsync; the lambda reads the field when
			// it runs.
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_9.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
			}

		/// <summary>
		/// Direct sends through false skip logging, so only the marshalled branch appears in the
		/// Info log.
		/// </summary>
		public void Diamonds_9_glow_empty_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Diamonds_9 glow_empty"); 
				ContextMarshaller.Marshal(Game, () => _diamonds_9.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
			}
			else
			{
				_diamonds_9.StateMachine.SendEvent(new ParamEvent<string>("glow_empty"));
			}
		}
		/// <summary>
		/// Sends event gift_show .
		///			
		/// shows the glow around the gift
		/// </summary>
		public void Diamonds_9_gift_show()
		{
			Log.Info("Sending event Diamonds_9 gift_show"); 
			// gift_show on _diamonds_9. A fresh ParamEvent is built on each run of the lambda.
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_9.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
			}

		public void Diamonds_9_gift_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Diamonds_9 gift_show"); 
				ContextMarshaller.Marshal(Game, () => _diamonds_9.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
			}
			else
			{
				_diamonds_9.StateMachine.SendEvent(new ParamEvent<string>("gift_show"));
			}
		}
		/// <summary>
		/// Sends event gift_empty .
		///			
		/// creates a outline for the gift
		/// </summary>
		public void Diamonds_9_gift_empty()
		{
			Log.Info("Sending event Diamonds_9 gift_empty"); 
			// gift_empty on _diamonds_9, always sent through MarshalAsync with Game.
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_9.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
			}

		/// <summary>
		/// Lets the caller choose between Marshal and an immediate SendEvent for gift_empty.
		/// </summary>
		public void Diamonds_9_gift_empty_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Diamonds_9 gift_empty"); 
				ContextMarshaller.Marshal(Game, () => _diamonds_9.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
			}
			else
			{
				_diamonds_9.StateMachine.SendEvent(new ParamEvent<string>("gift_empty"));
			}
		}
		/// <summary>
		/// Sends event card_unlocked_anim .
		///			
		/// plays the first portion of the unlocked animation with the outline
		/// </summary>
		public void Diamonds_9_card_unlocked_anim()
		{
			Log.Info("Sending event Diamonds_9 card_unlocked_anim"); 
			// card_unlocked_anim on _diamonds_9 only; it does not also send card_unlocked.
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_9.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
			}

		/// <summary>
		/// Default true logs and marshals; false runs SendEvent on the calling thread.
		/// </summary>
		public void Diamonds_9_card_unlocked_anim_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Diamonds_9 card_unlocked_anim"); 
				ContextMarshaller.Marshal(Game, () => _diamonds_9.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
			}
			else
			{
				_diamonds_9.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim"));
			}
		}
		/// <summary>
		/// Sends event card_unlocked .
		///			
		/// the display for an unlocked card
		/// </summary>
		public void Diamonds_9_card_unlocked()
		{
			Log.Info("Sending event Diamonds_9 card_unlocked"); 
			// card_unlocked on _diamonds_9 goes through MarshalAsync, and any value it returns is
			// discarded.
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_9.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
			}

		public void Diamonds_9_card_unlocked_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Diamonds_9 card_unlocked"); 
				ContextMarshaller.Marshal(Game, () => _diamonds_9.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
			}
			else
			{
				_diamonds_9.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked"));
			}
		}
		/// <summary>
		/// Sends event card_locked .
		///			
		/// the display for a locked card
		/// </summary>
		public void Diamonds_9_card_locked()
		{
			Log.Info("Sending event Diamonds_9 card_locked"); 
			// card_locked on _diamonds_9 is sent asynchronously; the method has no flag to avoid
			// marshalling.
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_9.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
			}

		/// <summary>
		/// Diamonds_9_card_locked_Sync(false) sends at once with no log; the default goes through
		/// Marshal.
		/// </summary>
		public void Diamonds_9_card_locked_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Diamonds_9 card_locked"); 
				ContextMarshaller.Marshal(Game, () => _diamonds_9.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
			}
			else
			{
				_diamonds_9.StateMachine.SendEvent(new ParamEvent<string>("card_locked"));
			}
		}
		/// <summary>
		/// Sends event glow_show .
		///			
		/// shows the glow around the number card
		/// </summary>
		public void Diamonds_10_glow_show()
		{
			// The _diamonds_10 group follows the same scheme with its own field and log label.
			Log.Info("Sending event Diamonds_10 glow_show"); 
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_10.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
			}

		/// <summary>
		/// true logs and marshals glow_show; false sends it directly without reading Game.
		/// </summary>
		public void Diamonds_10_glow_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Diamonds_10 glow_show"); 
				ContextMarshaller.Marshal(Game, () => _diamonds_10.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
			}
			else
			{
				_diamonds_10.StateMachine.SendEvent(new ParamEvent<string>("glow_show"));
			}
		}
		/// <summary>
		/// Sends event glow_empty .
		///			
		/// hides the glow and shows the outline
		/// </summary>
		public void Diamonds_10_glow_empty()
		{
			Log.Info("Sending event Diamonds_10 glow_empty"); 
			// glow_empty on _diamonds_10 is handed to MarshalAsync; the field is read when the
			// lambda runs.
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_10.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
			}

		/// <summary>
		/// Same two routes as the other _Sync methods, for glow_empty on _diamonds_10.
		/// </summary>
		public void Diamonds_10_glow_empty_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Diamonds_10 glow_empty"); 
				ContextMarshaller.Marshal(Game, () => _diamonds_10.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
			}
			else
			{
				_diamonds_10.StateMachine.SendEvent(new ParamEvent<string>("glow_empty"));
			}
		}
		/// <summary>
		/// Sends event gift_show .
		///			
		/// shows the glow around the gift
		/// </summary>
		public void Diamonds_10_gift_show()
		{
			Log.Info("Sending event Diamonds_10 gift_show"); 
			// gift_show on _diamonds_10; the log and the event use separate literals that must
			// match.
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_10.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
			}

		public void Diamonds_10_gift_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Diamonds_10 gift_show"); 
				ContextMarshaller.Marshal(Game, () => _diamonds_10.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
			}
			else
			{
				_diamonds_10.StateMachine.SendEvent(new ParamEvent<string>("gift_show"));
			}
		}
		/// <summary>
		/// Sends event gift_empty .
		///			
		/// creates a outline for the gift
		/// </summary>
		public void Diamonds_10_gift_empty()
		{
			Log.Info("Sending event Diamonds_10 gift_empty"); 
			// gift_empty on _diamonds_10, always marshalled asynchronously through Game.
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_10.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
			}

		/// <summary>
		/// Choose false only to send directly; the default logs and uses Marshal.
		/// </summary>
		public void Diamonds_10_gift_empty_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Diamonds_10 gift_empty"); 
				ContextMarshaller.Marshal(Game, () => _diamonds_10.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
			}
			else
			{
				_diamonds_10.StateMachine.SendEvent(new ParamEvent<string>("gift_empty"));
			}
		}
		/// <summary>
		/// Sends event card_unlocked_anim .
		///			
		/// plays the first portion of the unlocked animation with the outline
		/// </summary>
		public void Diamonds_10_card_unlocked_anim()
		{
			Log.Info("Sending event Diamonds_10 card_unlocked_anim"); 
			// card_unlocked_anim on _diamonds_10 only; card_unlocked is a separate call.
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_10.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
			}

		/// <summary>
		/// Diamonds_10_card_unlocked_anim_Sync() marshals and logs; passing false sends in place.
		/// </summary>
		public void Diamonds_10_card_unlocked_anim_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Diamonds_10 card_unlocked_anim"); 
				ContextMarshaller.Marshal(Game, () => _diamonds_10.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
			}
			else
			{
				_diamonds_10.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim"));
			}
		}
		/// <summary>
		/// Sends event card_unlocked .
		///			
		/// the display for an unlocked card
		/// </summary>
		public void Diamonds_10_card_unlocked()
		{
			Log.Info("Sending event Diamonds_10 card_unlocked"); 
			// card_unlocked on _diamonds_10 goes through MarshalAsync with a lambda that captures
			// this.
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_10.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
			}

		public void Diamonds_10_card_unlocked_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Diamonds_10 card_unlocked"); 
				ContextMarshaller.Marshal(Game, () => _diamonds_10.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
			}
			else
			{
				_diamonds_10.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked"));
			}
		}
		/// <summary>
		/// Sends event card_locked .
		///			
		/// the display for a locked card
		/// </summary>
		public void Diamonds_10_card_locked()
		{
			Log.Info("Sending event Diamonds_10 card_locked"); 
			// card_locked on _diamonds_10, sent asynchronously with no completion signal to the
			// caller.
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_10.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
			}

		/// <summary>
		/// Default true logs and marshals; false calls SendEvent directly and logs nothing.
		/// </summary>
		public void Diamonds_10_card_locked_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Diamonds_10 card_locked"); 
				ContextMarshaller.Marshal(Game, () => _diamonds_10.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
			}
			else
			{
				_diamonds_10.StateMachine.SendEvent(new ParamEvent<string>("card_locked"));
			}
		}
		/// <summary>
		/// Sends event glow_show .
		///			
		/// shows the glow around the number card
		/// </summary>
		public void Diamonds_5_glow_show()
		{
			// _diamonds_5 gets glow_show through the same log-then-MarshalAsync route as the other
			// cards, under the Diamonds_5 log label.
			Log.Info("Sending event Diamonds_5 glow_show"); 
			// The lambda reads _diamonds_5 when it runs, so that field must be set before
			// MarshalAsync executes it.
			ContextMarshaller.MarshalAsync(Game, () => _diamonds_5.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
			}
			}

}
