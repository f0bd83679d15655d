/*
 * Sends named string events to the state machines of the spade card nodes _spades_4 through
 * _spades_8, plus one event for _spades_9. Plain methods log the request and pass the send to
 * ContextMarshaller.MarshalAsync together with Game. Methods ending in _Sync take a marshal flag.
 * With the flag set, they log and pass the send to ContextMarshaller.Marshal. Without it, they
 * call SendEvent directly on the caller's thread. Every method builds a new ParamEvent<string>
 * that carries the event name, and nothing here checks that name against what the card's state
 * machine accepts.
 */
using Pulse.Scene;
using Pulse;
using Pulse.Events;
using Newtonsoft.Json.Linq;
using MetroLog;
using Solrivex.FeaturePlugins.War.BaseViews;

namespace Solrivex.FeaturePlugins.War.BaseViews
{
    public partial class WarCollectionViewBase : Node
    {

		/// <summary>
		/// With the default marshal = true, Spades_9_card_locked_Sync() logs and hands the send to
		/// ContextMarshaller.Marshal with Game. Passing false sends card_locked at once on the
		/// caller's thread and writes no log line.
		/// </summary>
		public void Spades_9_card_locked_Sync ( bool marshal = true ) 
		{
			if(marshal)
			{
				Log.Info("Sending event Spades_9 card_locked") ;
				// The lambda captures this, so _spades_9 is read when the lambda runs, not when
				// this method is called. Whatever node the field holds at that moment receives the
				// event.
				ContextMarshaller.Marshal ( Game , () => _spades_9.StateMachine.SendEvent ( new ParamEvent<string> ( "card_locked" ) ) ) ;
			}
			else
			{
				 // On the direct path there is no marshaller and no log entry, and any exception
				 // thrown by SendEvent reaches the caller of this method.
				 _spades_9.StateMachine.SendEvent ( new ParamEvent<string> ( "card_locked" ) ) ;
			}
		}	

		/// <summary>
		/// Unlike the _Sync form, this method has no flag. It logs and then always passes the send
		/// through ContextMarshaller.MarshalAsync with Game, and it returns void, so the event's
		/// outcome is not reported back.
		/// </summary>
		public void Spades_8_glow_show () 
		{
			// The log line is written before the hand-off, so it records that the event was
			// requested, not that the state machine handled it.
			Log.Info("Sending event Spades_8 glow_show") ;
			ContextMarshaller.MarshalAsync ( Game , () => _spades_8.StateMachine.SendEvent ( new ParamEvent<string> ( "glow_show" ) ) ) ;
		}
		
		/// <summary>
		/// This is the _Sync form of glow_show for _spades_8. true, the default, routes the send
		/// through ContextMarshaller.Marshal, while false sends glow_show on the calling thread
		/// without logging.
		/// </summary>
		public void Spades_8_glow_show_Sync ( bool marshal = true ) 
		{
			if(marshal)
			{
				Log.Info("Sending event Spades_8 glow_show") ;
				ContextMarshaller.Marshal ( Game , () => _spades_8.StateMachine.SendEvent ( new ParamEvent<string> ( "glow_show" ) ) ) ;
			}
			else
			{
				 _spades_8.StateMachine.SendEvent ( new ParamEvent<string> ( "glow_show" ) ) ;
			}
		}	

		/// <summary>
		/// glow_empty goes to the same _spades_8 state machine that glow_show targets. The two are
		/// separate event names, and nothing here records which one was sent last.
		/// </summary>
		public void Spades_8_glow_empty () 
		{
			Log.Info("Sending event Spades_8 glow_empty") ;
			ContextMarshaller.MarshalAsync ( Game , () => _spades_8.StateMachine.SendEvent ( new ParamEvent<string> ( "glow_empty" ) ) ) ;
		}
		
		/// <summary>
		/// Calling Spades_8_glow_empty_Sync(false) skips both Log.Info and ContextMarshaller, so
		/// such calls leave no trace in the log.
		/// </summary>
		public void Spades_8_glow_empty_Sync ( bool marshal = true ) 
		{
			if(marshal)
			{
				Log.Info("Sending event Spades_8 glow_empty") ;
				ContextMarshaller.Marshal ( Game , () => _spades_8.StateMachine.SendEvent ( new ParamEvent<string> ( "glow_empty" ) ) ) ;
			}
			else
			{
				 _spades_8.StateMachine.SendEvent ( new ParamEvent<string> ( "glow_empty" ) ) ;
			}
		}	

		/// <summary>
		/// The gift_show string is sent exactly as written, so it has to match the event name the
		/// _spades_8 state machine expects.
		/// </summary>
		public void Spades_8_gift_show () 
		{
			Log.Info("Sending event Spades_8 gift_show") ;
			ContextMarshaller.MarshalAsync ( Game , () => _spades_8.StateMachine.SendEvent ( new ParamEvent<string> ( "gift_show" ) ) ) ;
		}
		
		/// <summary>
		/// Example: Spades_8_gift_show_Sync() with no argument takes the marshal branch. It logs
		/// "Sending event Spades_8 gift_show" and then calls ContextMarshaller.Marshal.
		/// </summary>
		public void Spades_8_gift_show_Sync ( bool marshal = true ) 
		{
			if(marshal)
			{
				Log.Info("Sending event Spades_8 gift_show") ;
				ContextMarshaller.Marshal ( Game , () => _spades_8.StateMachine.SendEvent ( new ParamEvent<string> ( "gift_show" ) ) ) ;
			}
			else
			{
				 _spades_8.StateMachine.SendEvent ( new ParamEvent<string> ( "gift_show" ) ) ;
			}
		}	

		/// <summary>
		/// The ParamEvent is created inside the lambda, so a new event object is built each time
		/// the marshalled lambda runs.
		/// </summary>
		public void Spades_8_gift_empty () 
		{
			Log.Info("Sending event Spades_8 gift_empty") ;
			ContextMarshaller.MarshalAsync ( Game , () => _spades_8.StateMachine.SendEvent ( new ParamEvent<string> ( "gift_empty" ) ) ) ;
		}
		
		/// <summary>
		/// The flag picks the path. true goes through ContextMarshaller.Marshal with Game. false
		/// calls SendEvent directly, so exceptions from the state machine surface right here.
		/// </summary>
		public void Spades_8_gift_empty_Sync ( bool marshal = true ) 
		{
			if(marshal)
			{
				Log.Info("Sending event Spades_8 gift_empty") ;
				ContextMarshaller.Marshal ( Game , () => _spades_8.StateMachine.SendEvent ( new ParamEvent<string> ( "gift_empty" ) ) ) ;
			}
			else
			{
				 _spades_8.StateMachine.SendEvent ( new ParamEvent<string> ( "gift_empty" ) ) ;
			}
		}	

		/// <summary>
		/// card_unlocked_anim is an event name separate from card_unlocked. Sending this one does
		/// not also send the other.
		/// </summary>
		public void Spades_8_card_unlocked_anim () 
		{
			Log.Info("Sending event Spades_8 card_unlocked_anim") ;
			ContextMarshaller.MarshalAsync ( Game , () => _spades_8.StateMachine.SendEvent ( new ParamEvent<string> ( "card_unlocked_anim" ) ) ) ;
		}
		
		/// <summary>
		/// In the _Sync form of card_unlocked_anim for _spades_8, only the marshal = true branch
		/// writes the log entry.
		/// </summary>
		public void Spades_8_card_unlocked_anim_Sync ( bool marshal = true ) 
		{
			if(marshal)
			{
				Log.Info("Sending event Spades_8 card_unlocked_anim") ;
				ContextMarshaller.Marshal ( Game , () => _spades_8.StateMachine.SendEvent ( new ParamEvent<string> ( "card_unlocked_anim" ) ) ) ;
			}
			else
			{
				 _spades_8.StateMachine.SendEvent ( new ParamEvent<string> ( "card_unlocked_anim" ) ) ;
			}
		}	

		/// <summary>
		/// Like the other plain methods here, this one passes Game as the first argument to
		/// ContextMarshaller.MarshalAsync, with the send wrapped in a lambda.
		/// </summary>
		public void Spades_8_card_unlocked () 
		{
			Log.Info("Sending event Spades_8 card_unlocked") ;
			ContextMarshaller.MarshalAsync ( Game , () => _spades_8.StateMachine.SendEvent ( new ParamEvent<string> ( "card_unlocked" ) ) ) ;
		}
		
		/// <summary>
		/// With marshal set to true, the card_unlocked send runs inside ContextMarshaller.Marshal.
		/// With false, it runs inline and finishes before this method returns.
		/// </summary>
		public void Spades_8_card_unlocked_Sync ( bool marshal = true ) 
		{
			if(marshal)
			{
				Log.Info("Sending event Spades_8 card_unlocked") ;
				ContextMarshaller.Marshal ( Game , () => _spades_8.StateMachine.SendEvent ( new ParamEvent<string> ( "card_unlocked" ) ) ) ;
			}
			else
			{
				 _spades_8.StateMachine.SendEvent ( new ParamEvent<string> ( "card_unlocked" ) ) ;
			}
		}	

		/// <summary>
		/// The same card_locked event name also reaches _spades_9, through
		/// Spades_9_card_locked_Sync.
		/// </summary>
		public void Spades_8_card_locked () 
		{
			Log.Info("Sending event Spades_8 card_locked") ;
			ContextMarshaller.MarshalAsync ( Game , () => _spades_8.StateMachine.SendEvent ( new ParamEvent<string> ( "card_locked" ) ) ) ;
		}
		
		/// <summary>
		/// The log text here is identical to the text in Spades_8_card_locked, so the log alone
		/// does not show which of the two methods was called.
		/// </summary>
		public void Spades_8_card_locked_Sync ( bool marshal = true ) 
		{
			if(marshal)
			{
				Log.Info("Sending event Spades_8 card_locked") ;
				ContextMarshaller.Marshal ( Game , () => _spades_8.StateMachine.SendEvent ( new ParamEvent<string> ( "card_locked" ) ) ) ;
			}
			else
			{
				 _spades_8.StateMachine.SendEvent ( new ParamEvent<string> ( "card_locked" ) ) ;
			}
		}	

		/// <summary>
		/// The event names and the two method shapes used for _spades_8 repeat for _spades_7. Only
		/// the target field and the log text change.
		/// </summary>
		public void Spades_7_glow_show () 
		{
			Log.Info("Sending event Spades_7 glow_show") ;
			// Because the lambda reads _spades_7 when it runs, a null field raises its exception
			// at that point, not at the moment this method is called.
			ContextMarshaller.MarshalAsync ( Game , () => _spades_7.StateMachine.SendEvent ( new ParamEvent<string> ( "glow_show" ) ) ) ;
		}
		
		/// <summary>
		/// marshal defaults to true, so a caller has to pass false explicitly to bypass
		/// ContextMarshaller for this glow_show.
		/// </summary>
		public void Spades_7_glow_show_Sync ( bool marshal = true ) 
		{
			if(marshal)
			{
				Log.Info("Sending event Spades_7 glow_show") ;
				ContextMarshaller.Marshal ( Game , () => _spades_7.StateMachine.SendEvent ( new ParamEvent<string> ( "glow_show" ) ) ) ;
			}
			else
			{
				 _spades_7.StateMachine.SendEvent ( new ParamEvent<string> ( "glow_show" ) ) ;
			}
		}	

		/// <summary>
		/// glow_empty for _spades_7 is logged first and then handed to MarshalAsync with Game.
		/// </summary>
		public void Spades_7_glow_empty () 
		{
			Log.Info("Sending event Spades_7 glow_empty") ;
			ContextMarshaller.MarshalAsync ( Game , () => _spades_7.StateMachine.SendEvent ( new ParamEvent<string> ( "glow_empty" ) ) ) ;
		}
		
		/// <summary>
		/// Example: Spades_7_glow_empty_Sync(false) calls _spades_7.StateMachine.SendEvent
		/// immediately on the current thread, and no log line appears.
		/// </summary>
		public void Spades_7_glow_empty_Sync ( bool marshal = true ) 
		{
			if(marshal)
			{
				Log.Info("Sending event Spades_7 glow_empty") ;
				ContextMarshaller.Marshal ( Game , () => _spades_7.StateMachine.SendEvent ( new ParamEvent<string> ( "glow_empty" ) ) ) ;
			}
			else
			{
				 _spades_7.StateMachine.SendEvent ( new ParamEvent<string> ( "glow_empty" ) ) ;
			}
		}	

		/// <summary>
		/// Nothing here waits for or checks the state machine's response to gift_show.
		/// </summary>
		public void Spades_7_gift_show () 
		{
			Log.Info("Sending event Spades_7 gift_show") ;
			ContextMarshaller.MarshalAsync ( Game , () => _spades_7.StateMachine.SendEvent ( new ParamEvent<string> ( "gift_show" ) ) ) ;
		}
		
		/// <summary>
		/// Both branches send a ParamEvent&lt;string&gt; carrying "gift_show". They differ only in
		/// where SendEvent runs and whether a log line is written.
		/// </summary>
		public void Spades_7_gift_show_Sync ( bool marshal = true ) 
		{
			if(marshal)
			{
				Log.Info("Sending event Spades_7 gift_show") ;
				ContextMarshaller.Marshal ( Game , () => _spades_7.StateMachine.SendEvent ( new ParamEvent<string> ( "gift_show" ) ) ) ;
			}
			else
			{
				 _spades_7.StateMachine.SendEvent ( new ParamEvent<string> ( "gift_show" ) ) ;
			}
		}	

		/// <summary>
		/// The gift_empty event for _spades_7 goes through the same hand-off as every other plain
		/// method in this block.
		/// </summary>
		public void Spades_7_gift_empty () 
		{
			Log.Info("Sending event Spades_7 gift_empty") ;
			ContextMarshaller.MarshalAsync ( Game , () => _spades_7.StateMachine.SendEvent ( new ParamEvent<string> ( "gift_empty" ) ) ) ;
		}
		
		/// <summary>
		/// When marshal is false, the log and the marshaller are skipped, and SendEvent on
		/// _spades_7 runs before this method returns.
		/// </summary>
		public void Spades_7_gift_empty_Sync ( bool marshal = true ) 
		{
			if(marshal)
			{
				Log.Info("Sending event Spades_7 gift_empty") ;
				ContextMarshaller.Marshal ( Game , () => _spades_7.StateMachine.SendEvent ( new ParamEvent<string> ( "gift_empty" ) ) ) ;
			}
			else
			{
				 _spades_7.StateMachine.SendEvent ( new ParamEvent<string> ( "gift_empty" ) ) ;
			}
		}	

		/// <summary>
		/// card_unlocked_anim and card_unlocked are sent by different methods, so a caller wanting
		/// both must call both, in the order it needs.
		/// </summary>
		public void Spades_7_card_unlocked_anim () 
		{
			Log.Info("Sending event Spades_7 card_unlocked_anim") ;
			ContextMarshaller.MarshalAsync ( Game , () => _spades_7.StateMachine.SendEvent ( new ParamEvent<string> ( "card_unlocked_anim" ) ) ) ;
		}
		
		/// <summary>
		/// In the _Sync form of card_unlocked_anim for _spades_7, true uses
		/// ContextMarshaller.Marshal and false sends on the caller's thread.
		/// </summary>
		public void Spades_7_card_unlocked_anim_Sync ( bool marshal = true ) 
		{
			if(marshal)
			{
				Log.Info("Sending event Spades_7 card_unlocked_anim") ;
				ContextMarshaller.Marshal ( Game , () => _spades_7.StateMachine.SendEvent ( new ParamEvent<string> ( "card_unlocked_anim" ) ) ) ;
			}
			else
			{
				 _spades_7.StateMachine.SendEvent ( new ParamEvent<string> ( "card_unlocked_anim" ) ) ;
			}
		}	

		/// <summary>
		/// The event is passed to MarshalAsync with Game, and the log entry is written before the
		/// lambda is handed over.
		/// </summary>
		public void Spades_7_card_unlocked () 
		{
			Log.Info("Sending event Spades_7 card_unlocked") ;
			ContextMarshaller.MarshalAsync ( Game , () => _spades_7.StateMachine.SendEvent ( new ParamEvent<string> ( "card_unlocked" ) ) ) ;
		}
		
		/// <summary>
		/// If SendEvent throws on the false branch, the exception leaves this method directly. On
		/// the true branch, where it ends up is decided by ContextMarshaller.Marshal.
		/// </summary>
		public void Spades_7_card_unlocked_Sync ( bool marshal = true ) 
		{
			if(marshal)
			{
				Log.Info("Sending event Spades_7 card_unlocked") ;
				ContextMarshaller.Marshal ( Game , () => _spades_7.StateMachine.SendEvent ( new ParamEvent<string> ( "card_unlocked" ) ) ) ;
			}
			else
			{
				 _spades_7.StateMachine.SendEvent ( new ParamEvent<string> ( "card_unlocked" ) ) ;
			}
		}	

		/// <summary>
		/// card_locked for _spades_7 uses the same string that the _spades_8 and _spades_9 methods
		/// send.
		/// </summary>
		public void Spades_7_card_locked () 
		{
			Log.Info("Sending event Spades_7 card_locked") ;
			ContextMarshaller.MarshalAsync ( Game , () => _spades_7.StateMachine.SendEvent ( new ParamEvent<string> ( "card_locked" ) ) ) ;
		}
		
		/// <summary>
		/// The log text matches the plain Spades_7_card_locked, so log entries do not distinguish
		/// the two callers.
		/// </summary>
		public void Spades_7_card_locked_Sync ( bool marshal = true ) 
		{
			if(marshal)
			{
				Log.Info("Sending event Spades_7 card_locked") ;
				ContextMarshaller.Marshal ( Game , () => _spades_7.StateMachine.SendEvent ( new ParamEvent<string> ( "card_locked" ) ) ) ;
			}
			else
			{
				 _spades_7.StateMachine.SendEvent ( new ParamEvent<string> ( "card_locked" ) ) ;
			}
		}	

		/// <summary>
		/// The same pattern repeats for _spades_6: each event name has a MarshalAsync form and a
		/// flagged _Sync form.
		/// </summary>
		public void Spades_6_glow_show () 
		{
			Log.Info("Sending event Spades_6 glow_show") ;
			ContextMarshaller.MarshalAsync ( Game , () => _spades_6.StateMachine.SendEvent ( new ParamEvent<string> ( "glow_show" ) ) ) ;
		}
		
		/// <summary>
		/// With the default flag, this logs "Sending event Spades_6 glow_show" and passes the send
		/// to ContextMarshaller.Marshal.
		/// </summary>
		public void Spades_6_glow_show_Sync ( bool marshal = true ) 
		{
			if(marshal)
			{
				Log.Info("Sending event Spades_6 glow_show") ;
				ContextMarshaller.Marshal ( Game , () => _spades_6.StateMachine.SendEvent ( new ParamEvent<string> ( "glow_show" ) ) ) ;
			}
			else
			{
				 _spades_6.StateMachine.SendEvent ( new ParamEvent<string> ( "glow_show" ) ) ;
			}
		}	

		/// <summary>
		/// glow_empty is a separate event from glow_show, and this method does not send glow_show
		/// first.
		/// </summary>
		public void Spades_6_glow_empty () 
		{
			Log.Info("Sending event Spades_6 glow_empty") ;
			ContextMarshaller.MarshalAsync ( Game , () => _spades_6.StateMachine.SendEvent ( new ParamEvent<string> ( "glow_empty" ) ) ) ;
		}
		
		/// <summary>
		/// With marshal false, glow_empty reaches _spades_6 on the calling thread with no log
		/// entry.
		/// </summary>
		public void Spades_6_glow_empty_Sync ( bool marshal = true ) 
		{
			if(marshal)
			{
				Log.Info("Sending event Spades_6 glow_empty") ;
				ContextMarshaller.Marshal ( Game , () => _spades_6.StateMachine.SendEvent ( new ParamEvent<string> ( "glow_empty" ) ) ) ;
			}
			else
			{
				 _spades_6.StateMachine.SendEvent ( new ParamEvent<string> ( "glow_empty" ) ) ;
			}
		}	

		/// <summary>
		/// The _spades_6 field is read when the marshalled lambda runs, not at the time of this
		/// call.
		/// </summary>
		public void Spades_6_gift_show () 
		{
			Log.Info("Sending event Spades_6 gift_show") ;
			ContextMarshaller.MarshalAsync ( Game , () => _spades_6.StateMachine.SendEvent ( new ParamEvent<string> ( "gift_show" ) ) ) ;
		}
		
		/// <summary>
		/// Both branches deliver the same "gift_show" string, and only the path and the logging
		/// differ.
		/// </summary>
		public void Spades_6_gift_show_Sync ( bool marshal = true ) 
		{
			if(marshal)
			{
				Log.Info("Sending event Spades_6 gift_show") ;
				ContextMarshaller.Marshal ( Game , () => _spades_6.StateMachine.SendEvent ( new ParamEvent<string> ( "gift_show" ) ) ) ;
			}
			else
			{
				 _spades_6.StateMachine.SendEvent ( new ParamEvent<string> ( "gift_show" ) ) ;
			}
		}	

		/// <summary>
		/// gift_empty for _spades_6 is logged before being handed to MarshalAsync.
		/// </summary>
		public void Spades_6_gift_empty () 
		{
			Log.Info("Sending event Spades_6 gift_empty") ;
			ContextMarshaller.MarshalAsync ( Game , () => _spades_6.StateMachine.SendEvent ( new ParamEvent<string> ( "gift_empty" ) ) ) ;
		}
		
		/// <summary>
		/// Only the marshal = true branch writes to the log, and false goes straight to SendEvent.
		/// </summary>
		public void Spades_6_gift_empty_Sync ( bool marshal = true ) 
		{
			if(marshal)
			{
				Log.Info("Sending event Spades_6 gift_empty") ;
				ContextMarshaller.Marshal ( Game , () => _spades_6.StateMachine.SendEvent ( new ParamEvent<string> ( "gift_empty" ) ) ) ;
			}
			else
			{
				 _spades_6.StateMachine.SendEvent ( new ParamEvent<string> ( "gift_empty" ) ) ;
			}
		}	

		/// <summary>
		/// This method sends only card_unlocked_anim, and card_unlocked needs its own call.
		/// </summary>
		public void Spades_6_card_unlocked_anim () 
		{
			Log.Info("Sending event Spades_6 card_unlocked_anim") ;
			ContextMarshaller.MarshalAsync ( Game , () => _spades_6.StateMachine.SendEvent ( new ParamEvent<string> ( "card_unlocked_anim" ) ) ) ;
		}
		
		/// <summary>
		/// The flag chooses ContextMarshaller.Marshal (true) or an inline SendEvent on the caller's
		/// thread (false).
		/// </summary>
		public void Spades_6_card_unlocked_anim_Sync ( bool marshal = true ) 
		{
			if(marshal)
			{
				Log.Info("Sending event Spades_6 card_unlocked_anim") ;
				ContextMarshaller.Marshal ( Game , () => _spades_6.StateMachine.SendEvent ( new ParamEvent<string> ( "card_unlocked_anim" ) ) ) ;
			}
			else
			{
				 _spades_6.StateMachine.SendEvent ( new ParamEvent<string> ( "card_unlocked_anim" ) ) ;
			}
		}	

		/// <summary>
		/// Like its siblings, this method passes Game and a lambda to MarshalAsync and returns
		/// without a result.
		/// </summary>
		public void Spades_6_card_unlocked () 
		{
			Log.Info("Sending event Spades_6 card_unlocked") ;
			ContextMarshaller.MarshalAsync ( Game , () => _spades_6.StateMachine.SendEvent ( new ParamEvent<string> ( "card_unlocked" ) ) ) ;
		}
		
		/// <summary>
		/// On the false branch, any exception from the _spades_6 state machine propagates to the
		/// caller of this method.
		/// </summary>
		public void Spades_6_card_unlocked_Sync ( bool marshal = true ) 
		{
			if(marshal)
			{
				Log.Info("Sending event Spades_6 card_unlocked") ;
				ContextMarshaller.Marshal ( Game , () => _spades_6.StateMachine.SendEvent ( new ParamEvent<string> ( "card_unlocked" ) ) ) ;
			}
			else
			{
				 _spades_6.StateMachine.SendEvent ( new ParamEvent<string> ( "card_unlocked" ) ) ;
			}
		}	

		/// <summary>
		/// card_locked for _spades_6 uses the same event string as the other cards' card_locked
		/// methods.
		/// </summary>
		public void Spades_6_card_locked () 
		{
			Log.Info("Sending event Spades_6 card_locked") ;
			ContextMarshaller.MarshalAsync ( Game , () => _spades_6.StateMachine.SendEvent ( new ParamEvent<string> ( "card_locked" ) ) ) ;
		}
		
		/// <summary>
		/// The plain form and this method write identical log text, so the log cannot tell them
		/// apart.
		/// </summary>
		public void Spades_6_card_locked_Sync ( bool marshal = true ) 
		{
			if(marshal)
			{
				Log.Info("Sending event Spades_6 card_locked") ;
				ContextMarshaller.Marshal ( Game , () => _spades_6.StateMachine.SendEvent ( new ParamEvent<string> ( "card_locked" ) ) ) ;
			}
			else
			{
				 _spades_6.StateMachine.SendEvent ( new ParamEvent<string> ( "card_locked" ) ) ;
			}
		}	

		/// <summary>
		/// The pattern repeats for _spades_5 with the same event names and the same two paths.
		/// </summary>
		public void Spades_5_glow_show () 
		{
			Log.Info("Sending event Spades_5 glow_show") ;
			ContextMarshaller.MarshalAsync ( Game , () => _spades_5.StateMachine.SendEvent ( new ParamEvent<string> ( "glow_show" ) ) ) ;
		}
		
		/// <summary>
		/// Calling this with no argument marshals through ContextMarshaller.Marshal, and calling it
		/// with false sends glow_show inline.
		/// </summary>
		public void Spades_5_glow_show_Sync ( bool marshal = true ) 
		{
			if(marshal)
			{
				Log.Info("Sending event Spades_5 glow_show") ;
				ContextMarshaller.Marshal ( Game , () => _spades_5.StateMachine.SendEvent ( new ParamEvent<string> ( "glow_show" ) ) ) ;
			}
			else
			{
				 _spades_5.StateMachine.SendEvent ( new ParamEvent<string> ( "glow_show" ) ) ;
			}
		}	

		/// <summary>
		/// glow_empty for _spades_5 is logged before the MarshalAsync hand-off.
		/// </summary>
		public void Spades_5_glow_empty () 
		{
			Log.Info("Sending event Spades_5 glow_empty") ;
			ContextMarshaller.MarshalAsync ( Game , () => _spades_5.StateMachine.SendEvent ( new ParamEvent<string> ( "glow_empty" ) ) ) ;
		}
		
		/// <summary>
		/// Example: Spades_5_glow_empty_Sync(false) sends glow_empty at once on the current thread
		/// and writes nothing to the log.
		/// </summary>
		public void Spades_5_glow_empty_Sync ( bool marshal = true ) 
		{
			if(marshal)
			{
				Log.Info("Sending event Spades_5 glow_empty") ;
				ContextMarshaller.Marshal ( Game , () => _spades_5.StateMachine.SendEvent ( new ParamEvent<string> ( "glow_empty" ) ) ) ;
			}
			else
			{
				 _spades_5.StateMachine.SendEvent ( new ParamEvent<string> ( "glow_empty" ) ) ;
			}
		}	

		/// <summary>
		/// The gift_show string must match the _spades_5 state machine's event name exactly,
		/// because nothing here checks it.
		/// </summary>
		public void Spades_5_gift_show () 
		{
			Log.Info("Sending event Spades_5 gift_show") ;
			ContextMarshaller.MarshalAsync ( Game , () => _spades_5.StateMachine.SendEvent ( new ParamEvent<string> ( "gift_show" ) ) ) ;
		}
		
		/// <summary>
		/// Both branches send the same ParamEvent&lt;string&gt; payload, "gift_show".
		/// </summary>
		public void Spades_5_gift_show_Sync ( bool marshal = true ) 
		{
			if(marshal)
			{
				Log.Info("Sending event Spades_5 gift_show") ;
				ContextMarshaller.Marshal ( Game , () => _spades_5.StateMachine.SendEvent ( new ParamEvent<string> ( "gift_show" ) ) ) ;
			}
			else
			{
				 _spades_5.StateMachine.SendEvent ( new ParamEvent<string> ( "gift_show" ) ) ;
			}
		}	

		/// <summary>
		/// The lambda reads _spades_5 when it runs, so the node receiving gift_empty is whatever
		/// the field holds then.
		/// </summary>
		public void Spades_5_gift_empty () 
		{
			Log.Info("Sending event Spades_5 gift_empty") ;
			ContextMarshaller.MarshalAsync ( Game , () => _spades_5.StateMachine.SendEvent ( new ParamEvent<string> ( "gift_empty" ) ) ) ;
		}
		
		/// <summary>
		/// false skips both the marshaller and the log, while true does both.
		/// </summary>
		public void Spades_5_gift_empty_Sync ( bool marshal = true ) 
		{
			if(marshal)
			{
				Log.Info("Sending event Spades_5 gift_empty") ;
				ContextMarshaller.Marshal ( Game , () => _spades_5.StateMachine.SendEvent ( new ParamEvent<string> ( "gift_empty" ) ) ) ;
			}
			else
			{
				 _spades_5.StateMachine.SendEvent ( new ParamEvent<string> ( "gift_empty" ) ) ;
			}
		}	

		/// <summary>
		/// Only card_unlocked_anim is sent here, and it is a separate event from card_unlocked.
		/// </summary>
		public void Spades_5_card_unlocked_anim () 
		{
			Log.Info("Sending event Spades_5 card_unlocked_anim") ;
			ContextMarshaller.MarshalAsync ( Game , () => _spades_5.StateMachine.SendEvent ( new ParamEvent<string> ( "card_unlocked_anim" ) ) ) ;
		}
		
		/// <summary>
		/// With the default flag, the send runs inside ContextMarshaller.Marshal with Game.
		/// </summary>
		public void Spades_5_card_unlocked_anim_Sync ( bool marshal = true ) 
		{
			if(marshal)
			{
				Log.Info("Sending event Spades_5 card_unlocked_anim") ;
				ContextMarshaller.Marshal ( Game , () => _spades_5.StateMachine.SendEvent ( new ParamEvent<string> ( "card_unlocked_anim" ) ) ) ;
			}
			else
			{
				 _spades_5.StateMachine.SendEvent ( new ParamEvent<string> ( "card_unlocked_anim" ) ) ;
			}
		}	

		/// <summary>
		/// card_unlocked for _spades_5 is passed to MarshalAsync after the log line is written.
		/// </summary>
		public void Spades_5_card_unlocked () 
		{
			Log.Info("Sending event Spades_5 card_unlocked") ;
			ContextMarshaller.MarshalAsync ( Game , () => _spades_5.StateMachine.SendEvent ( new ParamEvent<string> ( "card_unlocked" ) ) ) ;
		}
		
		/// <summary>
		/// On the false branch, SendEvent finishes before this method returns.
		/// </summary>
		public void Spades_5_card_unlocked_Sync ( bool marshal = true ) 
		{
			if(marshal)
			{
				Log.Info("Sending event Spades_5 card_unlocked") ;
				ContextMarshaller.Marshal ( Game , () => _spades_5.StateMachine.SendEvent ( new ParamEvent<string> ( "card_unlocked" ) ) ) ;
			}
			else
			{
				 _spades_5.StateMachine.SendEvent ( new ParamEvent<string> ( "card_unlocked" ) ) ;
			}
		}	

		/// <summary>
		/// This method sends the same card_locked event name that the other cards receive.
		/// </summary>
		public void Spades_5_card_locked () 
		{
			Log.Info("Sending event Spades_5 card_locked") ;
			ContextMarshaller.MarshalAsync ( Game , () => _spades_5.StateMachine.SendEvent ( new ParamEvent<string> ( "card_locked" ) ) ) ;
		}
		
		/// <summary>
		/// The log text is shared with the plain Spades_5_card_locked.
		/// </summary>
		public void Spades_5_card_locked_Sync ( bool marshal = true ) 
		{
			if(marshal)
			{
				Log.Info("Sending event Spades_5 card_locked") ;
				ContextMarshaller.Marshal ( Game , () => _spades_5.StateMachine.SendEvent ( new ParamEvent<string> ( "card_locked" ) ) ) ;
			}
			else
			{
				 _spades_5.StateMachine.SendEvent ( new ParamEvent<string> ( "card_locked" ) ) ;
			}
		}	

		/// <summary>
		/// The event names and method shapes repeat once more for _spades_4.
		/// </summary>
		public void Spades_4_glow_show () 
		{
			Log.Info("Sending event Spades_4 glow_show") ;
			ContextMarshaller.MarshalAsync ( Game , () => _spades_4.StateMachine.SendEvent ( new ParamEvent<string> ( "glow_show" ) ) ) ;
		}
		
		/// <summary>
		/// With marshal true, glow_show is logged and then passed to ContextMarshaller.Marshal.
		/// With false, it is sent inline without a log line.
		/// </summary>
		public void Spades_4_glow_show_Sync ( bool marshal = true ) 
		{
			if(marshal)
			{
				Log.Info("Sending event Spades_4 glow_show") ;
				ContextMarshaller.Marshal ( Game , () => _spades_4.StateMachine.SendEvent ( new ParamEvent<string> ( "glow_show" ) ) ) ;
			}
			else
			{
				 _spades_4.StateMachine.SendEvent ( new ParamEvent<string> ( "glow_show" ) ) ;
			}
		}	

		/// <summary>
		/// glow_empty for _spades_4 goes through the MarshalAsync hand-off with Game.
		/// </summary>
		public void Spades_4_glow_empty () 
		{
			Log.Info("Sending event Spades_4 glow_empty") ;
			ContextMarshaller.MarshalAsync ( Game , () => _spades_4.StateMachine.SendEvent ( new ParamEvent<string> ( "glow_empty" ) ) ) ;
		}
		
		/// <summary>
		/// With marshal false, exceptions from SendEvent surface directly to the caller.
		/// </summary>
		public void Spades_4_glow_empty_Sync ( bool marshal = true ) 
		{
			if(marshal)
			{
				Log.Info("Sending event Spades_4 glow_empty") ;
				ContextMarshaller.Marshal ( Game , () => _spades_4.StateMachine.SendEvent ( new ParamEvent<string> ( "glow_empty" ) ) ) ;
			}
			else
			{
				 _spades_4.StateMachine.SendEvent ( new ParamEvent<string> ( "glow_empty" ) ) ;
			}
		}	

		/// <summary>
		/// gift_show for _spades_4 is logged before the hand-off, so the log shows the request, not
		/// its handling.
		/// </summary>
		public void Spades_4_gift_show () 
		{
			Log.Info("Sending event Spades_4 gift_show") ;
			ContextMarshaller.MarshalAsync ( Game , () => _spades_4.StateMachine.SendEvent ( new ParamEvent<string> ( "gift_show" ) ) ) ;
		}
		
		/// <summary>
		/// Both branches send "gift_show"; they differ only in where SendEvent runs and whether the
		/// call is logged.
		/// </summary>
		public void Spades_4_gift_show_Sync ( bool marshal = true ) 
		{
			if(marshal)
			{
				Log.Info("Sending event Spades_4 gift_show") ;
				ContextMarshaller.Marshal ( Game , () => _spades_4.StateMachine.SendEvent ( new ParamEvent<string> ( "gift_show" ) ) ) ;
			}
			else
			{
				 _spades_4.StateMachine.SendEvent ( new ParamEvent<string> ( "gift_show" ) ) ;
			}
		}	

		/// <summary>
		/// A new ParamEvent is built each time the lambda runs, inside
		/// ContextMarshaller.MarshalAsync.
		/// </summary>
		public void Spades_4_gift_empty () 
		{
			Log.Info("Sending event Spades_4 gift_empty") ;
			ContextMarshaller.MarshalAsync ( Game , () => _spades_4.StateMachine.SendEvent ( new ParamEvent<string> ( "gift_empty" ) ) ) ;
		}
		
		/// <summary>
		/// Example: Spades_4_gift_empty_Sync() with no argument logs "Sending event Spades_4
		/// gift_empty" and calls ContextMarshaller.Marshal.
		/// </summary>
		public void Spades_4_gift_empty_Sync ( bool marshal = true ) 
		{
			if(marshal)
			{
				Log.Info("Sending event Spades_4 gift_empty") ;
				ContextMarshaller.Marshal ( Game , () => _spades_4.StateMachine.SendEvent ( new ParamEvent<string> ( "gift_empty" ) ) ) ;
			}
			else
			{
				 _spades_4.StateMachine.SendEvent ( new ParamEvent<string> ( "gift_empty" ) ) ;
			}
		}	

		/// <summary>
		/// card_unlocked_anim is distinct from card_unlocked, and this method sends only the
		/// former.
		/// </summary>
		public void Spades_4_card_unlocked_anim () 
		{
			Log.Info("Sending event Spades_4 card_unlocked_anim") ;
			ContextMarshaller.MarshalAsync ( Game , () => _spades_4.StateMachine.SendEvent ( new ParamEvent<string> ( "card_unlocked_anim" ) ) ) ;
		}
		
		/// <summary>
		/// true marshals the send through ContextMarshaller.Marshal, and false calls SendEvent
		/// inline on the caller's thread.
		/// </summary>
		public void Spades_4_card_unlocked_anim_Sync ( bool marshal = true ) 
		{
			if(marshal)
			{
				Log.Info("Sending event Spades_4 card_unlocked_anim") ;
				ContextMarshaller.Marshal ( Game , () => _spades_4.StateMachine.SendEvent ( new ParamEvent<string> ( "card_unlocked_anim" ) ) ) ;
			}
			else
			{
				 _spades_4.StateMachine.SendEvent ( new ParamEvent<string> ( "card_unlocked_anim" ) ) ;
			}
		}	

		/// <summary>
		/// card_unlocked for _spades_4 is logged and then handed to MarshalAsync with Game.
		/// </summary>
		public void Spades_4_card_unlocked () 
		{
			Log.Info("Sending event Spades_4 card_unlocked") ;
			ContextMarshaller.MarshalAsync ( Game , () => _spades_4.StateMachine.SendEvent ( new ParamEvent<string> ( "card_unlocked" ) ) ) ;
		}
		
		/// <summary>
		/// Only the marshal = true branch logs, so inline calls leave no entry.
		/// </summary>
		public void Spades_4_card_unlocked_Sync ( bool marshal = true ) 
		{
			if(marshal)
			{
				Log.Info("Sending event Spades_4 card_unlocked") ;
				ContextMarshaller.Marshal ( Game , () => _spades_4.StateMachine.SendEvent ( new ParamEvent<string> ( "card_unlocked" ) ) ) ;
			}
			else
			{
				 _spades_4.StateMachine.SendEvent ( new ParamEvent<string> ( "card_unlocked" ) ) ;
			}
		}	

		public void Spades_4_card_locked () 
		{
			Log.Info("Sending event Spades_4 card_locked") ;
			// The _spades_4 field is read when the lambda runs, so a reassignment made before then
			// redirects this card_locked event to the new node.
			ContextMarshaller.MarshalAsync ( Game , () => _spades_4.StateMachine.SendEvent ( new ParamEvent<string> ( "card_locked" ) ) ) ;
		}
    }
}
