/*
 * Forwards named string events to the state machines of several club card fields (_clubs_9,
 * _clubs_10, _clubs_J, _clubs_Q, _clubs_K and _clubs_2) through public methods, so a caller can
 * trigger an event by method name instead of building a ParamEvent itself. The plain form of each
 * method logs, then passes the send to Game.MarshalAsync. The _Sync form logs and passes it to
 * Game.Marshal by default, or, when given false, calls SendEvent at once on the caller's thread
 * without logging. The methods keep no state of their own; the only shared data are the card
 * fields, which each marshalled lambda reads at the moment it runs. Each call sends exactly one
 * event, and nothing here enforces an order between events.
 */
using Pulse;
using Pulse.Scene;
using Solrivex.Common;
using Pulse.Events;
using MetroLog;
using Solrivex.BaseViews;
using Solrivex.Shared;


namespace Solrivex.FeaturePlugins.War.BaseViews
{
   public partial class WarCollectionViewBase : Node
   {
      #region State Control Methods

      #region Clubs_9 State Machine Methods
      /// <summary>
      /// Writes the log line before marshalling, so the log records the request even if the send
      /// itself runs later. The lambda captures this rather than the card, so _clubs_9 is read only
      /// when the lambda executes; if the field is reassigned in between, the new instance receives
      /// the event.
      /// </summary>
      public void Clubs_9_card_locked()
      {
         Log.Info( "Sending event Clubs_9 card_locked" );
         // The method returns void and drops whatever MarshalAsync hands back, so the caller
         // cannot observe when the send completes or whether it fails.
         Game.MarshalAsync( () =>
         {
            // A fresh ParamEvent is built on every send. The string is the only thing that
            // identifies the event, so a misspelt name still compiles and nothing in this method
            // catches it.
            _clubs_9.StateMachine.SendEvent( new ParamEvent<string>( "card_locked" ) );
         } );
      }
      /// <summary>
      /// The default of true means a bare call takes the marshalled branch and differs from the
      /// plain method only in using Game.Marshal instead of Game.MarshalAsync. Passing false skips
      /// both marshalling and logging.
      /// </summary>
      public void Clubs_9_card_locked_Sync( bool marshal = true )
      {
         // Only this branch logs, so sends made with marshal set to false leave no line in the
         // log.
         if( marshal )
         {
            Log.Info( "Sending event Clubs_9 card_locked" );
            Game.Marshal( () =>
            {
               _clubs_9.StateMachine.SendEvent( new ParamEvent<string>( "card_locked" ) );
            } );
         }
         else
         {
            // Runs on the caller's thread and reads _clubs_9 right now rather than inside a
            // deferred lambda. An exception from SendEvent here propagates straight to the caller.
            _clubs_9.StateMachine.SendEvent( new ParamEvent<string>( "card_locked" ) );
         }
      }

      #endregion


      #region Clubs_10 State Machine Methods
      /// <summary>
      /// Follows the same pattern for the _clubs_10 card: log first, then hand the send to
      /// Game.MarshalAsync. Each event name has its own pair of methods, plain and _Sync, and the
      /// pairs do not call one another.
      /// </summary>
      public void Clubs_10_glow_show()
      {
         Log.Info( "Sending event Clubs_10 glow_show" );
         // Only the lambda is marshalled; the Log.Info call above it runs on the caller's thread
         // before any marshalling happens.
         Game.MarshalAsync( () =>
         {
            _clubs_10.StateMachine.SendEvent( new ParamEvent<string>( "glow_show" ) );
         } );
      }
      /// <summary>
      /// Example: Clubs_10_glow_show_Sync() logs "Sending event Clubs_10 glow_show" and sends
      /// through Game.Marshal. Clubs_10_glow_show_Sync(false) writes no log and calls SendEvent
      /// directly.
      /// </summary>
      public void Clubs_10_glow_show_Sync( bool marshal = true )
      {
         if( marshal )
         {
            Log.Info( "Sending event Clubs_10 glow_show" );
            Game.Marshal( () =>
            {
               _clubs_10.StateMachine.SendEvent( new ParamEvent<string>( "glow_show" ) );
            } );
         }
         else
         {
            // The direct path sends the same "glow_show" string as the marshalled path, so the
            // state machine receives the same event either way; only the thread and the logging
            // differ.
            _clubs_10.StateMachine.SendEvent( new ParamEvent<string>( "glow_show" ) );
         }
      }

      /// <summary>
      /// "glow_empty" is a separate string from "glow_show". Nothing here pairs the two or checks
      /// which was sent last, so any rule about their order must be kept by the caller.
      /// </summary>
      public void Clubs_10_glow_empty()
      {
         Log.Info( "Sending event Clubs_10 glow_empty" );
         Game.MarshalAsync( () =>
         {
            _clubs_10.StateMachine.SendEvent( new ParamEvent<string>( "glow_empty" ) );
         } );
      }
      /// <summary>
      /// Mirrors Clubs_10_glow_show_Sync with the event string "glow_empty". The log message and
      /// the event string are written out separately, so a change to one must be matched in the
      /// other to keep the logs true.
      /// </summary>
      public void Clubs_10_glow_empty_Sync( bool marshal = true )
      {
         if( marshal )
         {
            Log.Info( "Sending event Clubs_10 glow_empty" );
            Game.Marshal( () =>
            {
               _clubs_10.StateMachine.SendEvent( new ParamEvent<string>( "glow_empty" ) );
            } );
         }
         else
         {
            // This unmarshalled send has no log call, unlike the branch above.
            _clubs_10.StateMachine.SendEvent( new ParamEvent<string>( "glow_empty" ) );
         }
      }

      /// <summary>
      /// Sends "gift_show" to _clubs_10 through the same log-then-MarshalAsync sequence. Each call
      /// queues one more send, so calling it twice sends the event twice.
      /// </summary>
      public void Clubs_10_gift_show()
      {
         Log.Info( "Sending event Clubs_10 gift_show" );
         Game.MarshalAsync( () =>
         {
            _clubs_10.StateMachine.SendEvent( new ParamEvent<string>( "gift_show" ) );
         } );
      }
      /// <summary>
      /// With marshal true, Game.Marshal receives a lambda that reads _clubs_10 when it runs. With
      /// false, the field is read before this method returns.
      /// </summary>
      public void Clubs_10_gift_show_Sync( bool marshal = true )
      {
         if( marshal )
         {
            Log.Info( "Sending event Clubs_10 gift_show" );
            Game.Marshal( () =>
            {
               _clubs_10.StateMachine.SendEvent( new ParamEvent<string>( "gift_show" ) );
            } );
         }
         else
         {
            _clubs_10.StateMachine.SendEvent( new ParamEvent<string>( "gift_show" ) );
         }
      }

      /// <summary>
      /// "gift_empty" goes to the same _clubs_10 state machine as "gift_show". Which of the two
      /// takes effect depends on the order the sends reach it, which for two MarshalAsync calls is
      /// decided inside Game, not here.
      /// </summary>
      public void Clubs_10_gift_empty()
      {
         Log.Info( "Sending event Clubs_10 gift_empty" );
         Game.MarshalAsync( () =>
         {
            _clubs_10.StateMachine.SendEvent( new ParamEvent<string>( "gift_empty" ) );
         } );
      }
      /// <summary>
      /// The default of true keeps logging on; a caller that passes false gives up the log line for
      /// this event as well as the marshalling.
      /// </summary>
      public void Clubs_10_gift_empty_Sync( bool marshal = true )
      {
         if( marshal )
         {
            Log.Info( "Sending event Clubs_10 gift_empty" );
            Game.Marshal( () =>
            {
               _clubs_10.StateMachine.SendEvent( new ParamEvent<string>( "gift_empty" ) );
            } );
         }
         else
         {
            _clubs_10.StateMachine.SendEvent( new ParamEvent<string>( "gift_empty" ) );
         }
      }

      /// <summary>
      /// "card_unlocked_anim" and "card_unlocked" are distinct event strings sent by separate
      /// methods. Calling this one does not also send "card_unlocked", so a caller wanting both
      /// must call both.
      /// </summary>
      public void Clubs_10_card_unlocked_anim()
      {
         Log.Info( "Sending event Clubs_10 card_unlocked_anim" );
         Game.MarshalAsync( () =>
         {
            _clubs_10.StateMachine.SendEvent( new ParamEvent<string>( "card_unlocked_anim" ) );
         } );
      }
      /// <summary>
      /// Same three-way behaviour as the other _Sync methods: log and Game.Marshal when marshal is
      /// true, a silent direct send when it is false.
      /// </summary>
      public void Clubs_10_card_unlocked_anim_Sync( bool marshal = true )
      {
         if( marshal )
         {
            Log.Info( "Sending event Clubs_10 card_unlocked_anim" );
            Game.Marshal( () =>
            {
               _clubs_10.StateMachine.SendEvent( new ParamEvent<string>( "card_unlocked_anim" ) );
            } );
         }
         else
         {
            // Direct send of "card_unlocked_anim"; an exception thrown by SendEvent reaches the
            // caller unhandled.
            _clubs_10.StateMachine.SendEvent( new ParamEvent<string>( "card_unlocked_anim" ) );
         }
      }

      /// <summary>
      /// Queues the plain "card_unlocked" event for _clubs_10. Its string shares the
      /// "card_unlocked" prefix with the _anim event, but the two are separate literals and neither
      /// is built from the other.
      /// </summary>
      public void Clubs_10_card_unlocked()
      {
         Log.Info( "Sending event Clubs_10 card_unlocked" );
         Game.MarshalAsync( () =>
         {
            _clubs_10.StateMachine.SendEvent( new ParamEvent<string>( "card_unlocked" ) );
         } );
      }
      /// <summary>
      /// Example: Clubs_10_card_unlocked_Sync(false) skips the if block and reaches the else
      /// branch, sending "card_unlocked" at once with no log entry.
      /// </summary>
      public void Clubs_10_card_unlocked_Sync( bool marshal = true )
      {
         if( marshal )
         {
            Log.Info( "Sending event Clubs_10 card_unlocked" );
            Game.Marshal( () =>
            {
               _clubs_10.StateMachine.SendEvent( new ParamEvent<string>( "card_unlocked" ) );
            } );
         }
         else
         {
            _clubs_10.StateMachine.SendEvent( new ParamEvent<string>( "card_unlocked" ) );
         }
      }

      /// <summary>
      /// Sends "card_locked" to _clubs_10. This is the same string the Clubs_9 methods send, but it
      /// goes to a different card's state machine, so the two cards are not linked by it.
      /// </summary>
      public void Clubs_10_card_locked()
      {
         Log.Info( "Sending event Clubs_10 card_locked" );
         Game.MarshalAsync( () =>
         {
            _clubs_10.StateMachine.SendEvent( new ParamEvent<string>( "card_locked" ) );
         } );
      }
      /// <summary>
      /// Completes the _clubs_10 set. As with the others, leaving marshal at its default gives a
      /// logged, marshalled send.
      /// </summary>
      public void Clubs_10_card_locked_Sync( bool marshal = true )
      {
         if( marshal )
         {
            Log.Info( "Sending event Clubs_10 card_locked" );
            Game.Marshal( () =>
            {
               _clubs_10.StateMachine.SendEvent( new ParamEvent<string>( "card_locked" ) );
            } );
         }
         else
         {
            _clubs_10.StateMachine.SendEvent( new ParamEvent<string>( "card_locked" ) );
         }
      }

      #endregion


      #region Clubs_J State Machine Methods
      /// <summary>
      /// The Clubs_J methods repeat the Clubs_10 set against the _clubs_J field, using the same
      /// event strings. Only the field reference and the log text identify the card, so both must
      /// change together when a method is copied for another card.
      /// </summary>
      public void Clubs_J_glow_show()
      {
         Log.Info( "Sending event Clubs_J glow_show" );
         // The lambda reads _clubs_J when Game runs it, not when Clubs_J_glow_show is called.
         Game.MarshalAsync( () =>
         {
            _clubs_J.StateMachine.SendEvent( new ParamEvent<string>( "glow_show" ) );
         } );
      }
      /// <summary>
      /// Passing false sends straight to _clubs_J.StateMachine on the calling thread and writes no
      /// log line.
      /// </summary>
      public void Clubs_J_glow_show_Sync( bool marshal = true )
      {
         if( marshal )
         {
            Log.Info( "Sending event Clubs_J glow_show" );
            Game.Marshal( () =>
            {
               _clubs_J.StateMachine.SendEvent( new ParamEvent<string>( "glow_show" ) );
            } );
         }
         else
         {
            _clubs_J.StateMachine.SendEvent( new ParamEvent<string>( "glow_show" ) );
         }
      }

      /// <summary>
      /// Sends "glow_empty" to _clubs_J. It is independent of Clubs_10_glow_empty; each card
      /// receives events only through its own methods.
      /// </summary>
      public void Clubs_J_glow_empty()
      {
         Log.Info( "Sending event Clubs_J glow_empty" );
         Game.MarshalAsync( () =>
         {
            _clubs_J.StateMachine.SendEvent( new ParamEvent<string>( "glow_empty" ) );
         } );
      }
      /// <summary>
      /// Marshalled by default; with false, the event is sent before this method returns.
      /// </summary>
      public void Clubs_J_glow_empty_Sync( bool marshal = true )
      {
         if( marshal )
         {
            Log.Info( "Sending event Clubs_J glow_empty" );
            Game.Marshal( () =>
            {
               _clubs_J.StateMachine.SendEvent( new ParamEvent<string>( "glow_empty" ) );
            } );
         }
         else
         {
            _clubs_J.StateMachine.SendEvent( new ParamEvent<string>( "glow_empty" ) );
         }
      }

      /// <summary>
      /// Queues "gift_show" for _clubs_J. Repeated calls queue repeated sends, and none are merged.
      /// </summary>
      public void Clubs_J_gift_show()
      {
         Log.Info( "Sending event Clubs_J gift_show" );
         Game.MarshalAsync( () =>
         {
            _clubs_J.StateMachine.SendEvent( new ParamEvent<string>( "gift_show" ) );
         } );
      }
      /// <summary>
      /// Same branch structure as the other _Sync methods; only the if branch logs.
      /// </summary>
      public void Clubs_J_gift_show_Sync( bool marshal = true )
      {
         if( marshal )
         {
            Log.Info( "Sending event Clubs_J gift_show" );
            Game.Marshal( () =>
            {
               _clubs_J.StateMachine.SendEvent( new ParamEvent<string>( "gift_show" ) );
            } );
         }
         else
         {
            _clubs_J.StateMachine.SendEvent( new ParamEvent<string>( "gift_show" ) );
         }
      }

      /// <summary>
      /// Sends "gift_empty" to _clubs_J through Game.MarshalAsync after logging.
      /// </summary>
      public void Clubs_J_gift_empty()
      {
         Log.Info( "Sending event Clubs_J gift_empty" );
         Game.MarshalAsync( () =>
         {
            _clubs_J.StateMachine.SendEvent( new ParamEvent<string>( "gift_empty" ) );
         } );
      }
      /// <summary>
      /// With marshal false, the else branch reads _clubs_J and calls SendEvent directly; any
      /// exception goes to the caller.
      /// </summary>
      public void Clubs_J_gift_empty_Sync( bool marshal = true )
      {
         if( marshal )
         {
            Log.Info( "Sending event Clubs_J gift_empty" );
            Game.Marshal( () =>
            {
               _clubs_J.StateMachine.SendEvent( new ParamEvent<string>( "gift_empty" ) );
            } );
         }
         else
         {
            _clubs_J.StateMachine.SendEvent( new ParamEvent<string>( "gift_empty" ) );
         }
      }

      /// <summary>
      /// Sends only "card_unlocked_anim" to _clubs_J; the separate "card_unlocked" event needs its
      /// own call.
      /// </summary>
      public void Clubs_J_card_unlocked_anim()
      {
         Log.Info( "Sending event Clubs_J card_unlocked_anim" );
         Game.MarshalAsync( () =>
         {
            _clubs_J.StateMachine.SendEvent( new ParamEvent<string>( "card_unlocked_anim" ) );
         } );
      }
      /// <summary>
      /// The default of true makes a bare call log and go through Game.Marshal.
      /// </summary>
      public void Clubs_J_card_unlocked_anim_Sync( bool marshal = true )
      {
         if( marshal )
         {
            Log.Info( "Sending event Clubs_J card_unlocked_anim" );
            Game.Marshal( () =>
            {
               _clubs_J.StateMachine.SendEvent( new ParamEvent<string>( "card_unlocked_anim" ) );
            } );
         }
         else
         {
            _clubs_J.StateMachine.SendEvent( new ParamEvent<string>( "card_unlocked_anim" ) );
         }
      }

      /// <summary>
      /// Queues the plain "card_unlocked" event for _clubs_J.
      /// </summary>
      public void Clubs_J_card_unlocked()
      {
         Log.Info( "Sending event Clubs_J card_unlocked" );
         Game.MarshalAsync( () =>
         {
            _clubs_J.StateMachine.SendEvent( new ParamEvent<string>( "card_unlocked" ) );
         } );
      }
      /// <summary>
      /// Passing false gives an immediate, unlogged send of "card_unlocked".
      /// </summary>
      public void Clubs_J_card_unlocked_Sync( bool marshal = true )
      {
         if( marshal )
         {
            Log.Info( "Sending event Clubs_J card_unlocked" );
            Game.Marshal( () =>
            {
               _clubs_J.StateMachine.SendEvent( new ParamEvent<string>( "card_unlocked" ) );
            } );
         }
         else
         {
            _clubs_J.StateMachine.SendEvent( new ParamEvent<string>( "card_unlocked" ) );
         }
      }

      /// <summary>
      /// Queues "card_locked" for _clubs_J. The string matches the one the other cards use, but the
      /// target state machine is _clubs_J's only.
      /// </summary>
      public void Clubs_J_card_locked()
      {
         Log.Info( "Sending event Clubs_J card_locked" );
         Game.MarshalAsync( () =>
         {
            _clubs_J.StateMachine.SendEvent( new ParamEvent<string>( "card_locked" ) );
         } );
      }
      /// <summary>
      /// Last method of the _clubs_J set, with the same marshal choice as the rest.
      /// </summary>
      public void Clubs_J_card_locked_Sync( bool marshal = true )
      {
         if( marshal )
         {
            Log.Info( "Sending event Clubs_J card_locked" );
            Game.Marshal( () =>
            {
               _clubs_J.StateMachine.SendEvent( new ParamEvent<string>( "card_locked" ) );
            } );
         }
         else
         {
            _clubs_J.StateMachine.SendEvent( new ParamEvent<string>( "card_locked" ) );
         }
      }

      #endregion


      #region Clubs_Q State Machine Methods
      /// <summary>
      /// The Clubs_Q methods apply the same event strings to the _clubs_Q field. The log text says
      /// Clubs_Q and the lambda targets _clubs_Q, and the two are kept in step by hand.
      /// </summary>
      public void Clubs_Q_glow_show()
      {
         Log.Info( "Sending event Clubs_Q glow_show" );
         // The send is deferred through Game.MarshalAsync; the log line has already been written
         // by the time it is handed over.
         Game.MarshalAsync( () =>
         {
            _clubs_Q.StateMachine.SendEvent( new ParamEvent<string>( "glow_show" ) );
         } );
      }
      /// <summary>
      /// Example: Clubs_Q_glow_show_Sync() logs "Sending event Clubs_Q glow_show" and calls
      /// Game.Marshal. Clubs_Q_glow_show_Sync(false) sends immediately with no log.
      /// </summary>
      public void Clubs_Q_glow_show_Sync( bool marshal = true )
      {
         if( marshal )
         {
            Log.Info( "Sending event Clubs_Q glow_show" );
            Game.Marshal( () =>
            {
               _clubs_Q.StateMachine.SendEvent( new ParamEvent<string>( "glow_show" ) );
            } );
         }
         else
         {
            _clubs_Q.StateMachine.SendEvent( new ParamEvent<string>( "glow_show" ) );
         }
      }

      /// <summary>
      /// Sends "glow_empty" to _clubs_Q; nothing checks whether "glow_show" was sent first.
      /// </summary>
      public void Clubs_Q_glow_empty()
      {
         Log.Info( "Sending event Clubs_Q glow_empty" );
         Game.MarshalAsync( () =>
         {
            _clubs_Q.StateMachine.SendEvent( new ParamEvent<string>( "glow_empty" ) );
         } );
      }
      public void Clubs_Q_glow_empty_Sync( bool marshal = true )
      {
         if( marshal )
         {
            Log.Info( "Sending event Clubs_Q glow_empty" );
            Game.Marshal( () =>
            {
               _clubs_Q.StateMachine.SendEvent( new ParamEvent<string>( "glow_empty" ) );
            } );
         }
         else
         {
            _clubs_Q.StateMachine.SendEvent( new ParamEvent<string>( "glow_empty" ) );
         }
      }

      /// <summary>
      /// Queues "gift_show" for _clubs_Q after logging.
      /// </summary>
      public void Clubs_Q_gift_show()
      {
         Log.Info( "Sending event Clubs_Q gift_show" );
         Game.MarshalAsync( () =>
         {
            _clubs_Q.StateMachine.SendEvent( new ParamEvent<string>( "gift_show" ) );
         } );
      }
      public void Clubs_Q_gift_show_Sync( bool marshal = true )
      {
         if( marshal )
         {
            Log.Info( "Sending event Clubs_Q gift_show" );
            Game.Marshal( () =>
            {
               _clubs_Q.StateMachine.SendEvent( new ParamEvent<string>( "gift_show" ) );
            } );
         }
         else
         {
            _clubs_Q.StateMachine.SendEvent( new ParamEvent<string>( "gift_show" ) );
         }
      }

      /// <summary>
      /// Queues "gift_empty" for _clubs_Q after logging.
      /// </summary>
      public void Clubs_Q_gift_empty()
      {
         Log.Info( "Sending event Clubs_Q gift_empty" );
         Game.MarshalAsync( () =>
         {
            _clubs_Q.StateMachine.SendEvent( new ParamEvent<string>( "gift_empty" ) );
         } );
      }
      /// <summary>
      /// The unmarshalled branch reads _clubs_Q at call time and sends without logging.
      /// </summary>
      public void Clubs_Q_gift_empty_Sync( bool marshal = true )
      {
         if( marshal )
         {
            Log.Info( "Sending event Clubs_Q gift_empty" );
            Game.Marshal( () =>
            {
               _clubs_Q.StateMachine.SendEvent( new ParamEvent<string>( "gift_empty" ) );
            } );
         }
         else
         {
            _clubs_Q.StateMachine.SendEvent( new ParamEvent<string>( "gift_empty" ) );
         }
      }

      /// <summary>
      /// Sends "card_unlocked_anim" to _clubs_Q only; "card_unlocked" is not sent with it.
      /// </summary>
      public void Clubs_Q_card_unlocked_anim()
      {
         Log.Info( "Sending event Clubs_Q card_unlocked_anim" );
         Game.MarshalAsync( () =>
         {
            _clubs_Q.StateMachine.SendEvent( new ParamEvent<string>( "card_unlocked_anim" ) );
         } );
      }
      public void Clubs_Q_card_unlocked_anim_Sync( bool marshal = true )
      {
         if( marshal )
         {
            Log.Info( "Sending event Clubs_Q card_unlocked_anim" );
            Game.Marshal( () =>
            {
               _clubs_Q.StateMachine.SendEvent( new ParamEvent<string>( "card_unlocked_anim" ) );
            } );
         }
         else
         {
            _clubs_Q.StateMachine.SendEvent( new ParamEvent<string>( "card_unlocked_anim" ) );
         }
      }

      /// <summary>
      /// Queues "card_unlocked" for _clubs_Q through Game.MarshalAsync.
      /// </summary>
      public void Clubs_Q_card_unlocked()
      {
         Log.Info( "Sending event Clubs_Q card_unlocked" );
         Game.MarshalAsync( () =>
         {
            _clubs_Q.StateMachine.SendEvent( new ParamEvent<string>( "card_unlocked" ) );
         } );
      }
      public void Clubs_Q_card_unlocked_Sync( bool marshal = true )
      {
         if( marshal )
         {
            Log.Info( "Sending event Clubs_Q card_unlocked" );
            Game.Marshal( () =>
            {
               _clubs_Q.StateMachine.SendEvent( new ParamEvent<string>( "card_unlocked" ) );
            } );
         }
         else
         {
            _clubs_Q.StateMachine.SendEvent( new ParamEvent<string>( "card_unlocked" ) );
         }
      }

      /// <summary>
      /// Queues "card_locked" for _clubs_Q.
      /// </summary>
      public void Clubs_Q_card_locked()
      {
         Log.Info( "Sending event Clubs_Q card_locked" );
         Game.MarshalAsync( () =>
         {
            _clubs_Q.StateMachine.SendEvent( new ParamEvent<string>( "card_locked" ) );
         } );
      }
      /// <summary>
      /// With the default true, Game.Marshal runs the send; with false, the send happens directly
      /// and unlogged.
      /// </summary>
      public void Clubs_Q_card_locked_Sync( bool marshal = true )
      {
         if( marshal )
         {
            Log.Info( "Sending event Clubs_Q card_locked" );
            Game.Marshal( () =>
            {
               _clubs_Q.StateMachine.SendEvent( new ParamEvent<string>( "card_locked" ) );
            } );
         }
         else
         {
            _clubs_Q.StateMachine.SendEvent( new ParamEvent<string>( "card_locked" ) );
         }
      }

      #endregion


      #region Clubs_K State Machine Methods
      /// <summary>
      /// The Clubs_K methods repeat the pattern against _clubs_K. Each method builds its own
      /// ParamEvent from a literal, so no event object is shared between cards or calls.
      /// </summary>
      public void Clubs_K_glow_show()
      {
         Log.Info( "Sending event Clubs_K glow_show" );
         // The captured lambda reads _clubs_K only when it executes under Game.MarshalAsync.
         Game.MarshalAsync( () =>
         {
            _clubs_K.StateMachine.SendEvent( new ParamEvent<string>( "glow_show" ) );
         } );
      }
      /// <summary>
      /// Marshalled and logged by default; false sends straight away on the caller's thread.
      /// </summary>
      public void Clubs_K_glow_show_Sync( bool marshal = true )
      {
         if( marshal )
         {
            Log.Info( "Sending event Clubs_K glow_show" );
            Game.Marshal( () =>
            {
               _clubs_K.StateMachine.SendEvent( new ParamEvent<string>( "glow_show" ) );
            } );
         }
         else
         {
            _clubs_K.StateMachine.SendEvent( new ParamEvent<string>( "glow_show" ) );
         }
      }

      /// <summary>
      /// Sends "glow_empty" to _clubs_K, with the same ordering caveat as the other cards: order is
      /// left to the caller.
      /// </summary>
      public void Clubs_K_glow_empty()
      {
         Log.Info( "Sending event Clubs_K glow_empty" );
         Game.MarshalAsync( () =>
         {
            _clubs_K.StateMachine.SendEvent( new ParamEvent<string>( "glow_empty" ) );
         } );
      }
      public void Clubs_K_glow_empty_Sync( bool marshal = true )
      {
         if( marshal )
         {
            Log.Info( "Sending event Clubs_K glow_empty" );
            Game.Marshal( () =>
            {
               _clubs_K.StateMachine.SendEvent( new ParamEvent<string>( "glow_empty" ) );
            } );
         }
         else
         {
            _clubs_K.StateMachine.SendEvent( new ParamEvent<string>( "glow_empty" ) );
         }
      }

      /// <summary>
      /// Queues "gift_show" for _clubs_K.
      /// </summary>
      public void Clubs_K_gift_show()
      {
         Log.Info( "Sending event Clubs_K gift_show" );
         Game.MarshalAsync( () =>
         {
            _clubs_K.StateMachine.SendEvent( new ParamEvent<string>( "gift_show" ) );
         } );
      }
      public void Clubs_K_gift_show_Sync( bool marshal = true )
      {
         if( marshal )
         {
            Log.Info( "Sending event Clubs_K gift_show" );
            Game.Marshal( () =>
            {
               _clubs_K.StateMachine.SendEvent( new ParamEvent<string>( "gift_show" ) );
            } );
         }
         else
         {
            _clubs_K.StateMachine.SendEvent( new ParamEvent<string>( "gift_show" ) );
         }
      }

      /// <summary>
      /// Queues "gift_empty" for _clubs_K.
      /// </summary>
      public void Clubs_K_gift_empty()
      {
         Log.Info( "Sending event Clubs_K gift_empty" );
         Game.MarshalAsync( () =>
         {
            _clubs_K.StateMachine.SendEvent( new ParamEvent<string>( "gift_empty" ) );
         } );
      }
      public void Clubs_K_gift_empty_Sync( bool marshal = true )
      {
         if( marshal )
         {
            Log.Info( "Sending event Clubs_K gift_empty" );
            Game.Marshal( () =>
            {
               _clubs_K.StateMachine.SendEvent( new ParamEvent<string>( "gift_empty" ) );
            } );
         }
         else
         {
            _clubs_K.StateMachine.SendEvent( new ParamEvent<string>( "gift_empty" ) );
         }
      }

      /// <summary>
      /// Sends "card_unlocked_anim" to _clubs_K; it is distinct from "card_unlocked".
      /// </summary>
      public void Clubs_K_card_unlocked_anim()
      {
         Log.Info( "Sending event Clubs_K card_unlocked_anim" );
         Game.MarshalAsync( () =>
         {
            _clubs_K.StateMachine.SendEvent( new ParamEvent<string>( "card_unlocked_anim" ) );
         } );
      }
      public void Clubs_K_card_unlocked_anim_Sync( bool marshal = true )
      {
         if( marshal )
         {
            Log.Info( "Sending event Clubs_K card_unlocked_anim" );
            Game.Marshal( () =>
            {
               _clubs_K.StateMachine.SendEvent( new ParamEvent<string>( "card_unlocked_anim" ) );
            } );
         }
         else
         {
            _clubs_K.StateMachine.SendEvent( new ParamEvent<string>( "card_unlocked_anim" ) );
         }
      }

      /// <summary>
      /// Queues "card_unlocked" for _clubs_K.
      /// </summary>
      public void Clubs_K_card_unlocked()
      {
         Log.Info( "Sending event Clubs_K card_unlocked" );
         Game.MarshalAsync( () =>
         {
            _clubs_K.StateMachine.SendEvent( new ParamEvent<string>( "card_unlocked" ) );
         } );
      }
      public void Clubs_K_card_unlocked_Sync( bool marshal = true )
      {
         if( marshal )
         {
            Log.Info( "Sending event Clubs_K card_unlocked" );
            Game.Marshal( () =>
            {
               _clubs_K.StateMachine.SendEvent( new ParamEvent<string>( "card_unlocked" ) );
            } );
         }
         else
         {
            _clubs_K.StateMachine.SendEvent( new ParamEvent<string>( "card_unlocked" ) );
         }
      }

      /// <summary>
      /// Queues "card_locked" for _clubs_K.
      /// </summary>
      public void Clubs_K_card_locked()
      {
         Log.Info( "Sending event Clubs_K card_locked" );
         Game.MarshalAsync( () =>
         {
            _clubs_K.StateMachine.SendEvent( new ParamEvent<string>( "card_locked" ) );
         } );
      }
      /// <summary>
      /// With false, the direct send lets SendEvent exceptions reach the caller and skips the log
      /// line.
      /// </summary>
      public void Clubs_K_card_locked_Sync( bool marshal = true )
      {
         if( marshal )
         {
            Log.Info( "Sending event Clubs_K card_locked" );
            Game.Marshal( () =>
            {
               _clubs_K.StateMachine.SendEvent( new ParamEvent<string>( "card_locked" ) );
            } );
         }
         else
         {
            _clubs_K.StateMachine.SendEvent( new ParamEvent<string>( "card_locked" ) );
         }
      }

      #endregion


      #region Clubs_2 State Machine Methods
      /// <summary>
      /// The Clubs_2 methods use the same event strings against the _clubs_2 field, with the same
      /// log-then-marshal structure.
      /// </summary>
      public void Clubs_2_glow_show()
      {
         Log.Info( "Sending event Clubs_2 glow_show" );
         Game.MarshalAsync( () =>
         {
            _clubs_2.StateMachine.SendEvent( new ParamEvent<string>( "glow_show" ) );
         } );
      }
      /// <summary>
      /// A bare call logs and marshals through Game.Marshal; false sends to _clubs_2 immediately
      /// and silently.
      /// </summary>
      public void Clubs_2_glow_show_Sync( bool marshal = true )
      {
         if( marshal )
         {
            Log.Info( "Sending event Clubs_2 glow_show" );
            Game.Marshal( () =>
            {
               _clubs_2.StateMachine.SendEvent( new ParamEvent<string>( "glow_show" ) );
            } );
         }
         else
         {
            _clubs_2.StateMachine.SendEvent( new ParamEvent<string>( "glow_show" ) );
         }
      }

      /// <summary>
      /// Sends "glow_empty" to _clubs_2 after logging.
      /// </summary>
      public void Clubs_2_glow_empty()
      {
         Log.Info( "Sending event Clubs_2 glow_empty" );
         Game.MarshalAsync( () =>
         {
            _clubs_2.StateMachine.SendEvent( new ParamEvent<string>( "glow_empty" ) );
         } );
      }
      public void Clubs_2_glow_empty_Sync( bool marshal = true )
      {
         if( marshal )
         {
            Log.Info( "Sending event Clubs_2 glow_empty" );
            Game.Marshal( () =>
            {
               _clubs_2.StateMachine.SendEvent( new ParamEvent<string>( "glow_empty" ) );
            } );
         }
         else
         {
            _clubs_2.StateMachine.SendEvent( new ParamEvent<string>( "glow_empty" ) );
         }
      }

      /// <summary>
      /// Queues "gift_show" for _clubs_2.
      /// </summary>
      public void Clubs_2_gift_show()
      {
         Log.Info( "Sending event Clubs_2 gift_show" );
         Game.MarshalAsync( () =>
         {
            _clubs_2.StateMachine.SendEvent( new ParamEvent<string>( "gift_show" ) );
         } );
      }
      public void Clubs_2_gift_show_Sync( bool marshal = true )
      {
         if( marshal )
         {
            Log.Info( "Sending event Clubs_2 gift_show" );
            Game.Marshal( () =>
            {
               _clubs_2.StateMachine.SendEvent( new ParamEvent<string>( "gift_show" ) );
            } );
         }
         else
         {
            _clubs_2.StateMachine.SendEvent( new ParamEvent<string>( "gift_show" ) );
         }
      }

      /// <summary>
      /// Queues "gift_empty" for _clubs_2.
      /// </summary>
      public void Clubs_2_gift_empty()
      {
         Log.Info( "Sending event Clubs_2 gift_empty" );
         Game.MarshalAsync( () =>
         {
            _clubs_2.StateMachine.SendEvent( new ParamEvent<string>( "gift_empty" ) );
         } );
      }
      public void Clubs_2_gift_empty_Sync( bool marshal = true )
      {
         if( marshal )
         {
            Log.Info( "Sending event Clubs_2 gift_empty" );
            Game.Marshal( () =>
            {
               _clubs_2.StateMachine.SendEvent( new ParamEvent<string>( "gift_empty" ) );
            } );
         }
         else
         {
            _clubs_2.StateMachine.SendEvent( new ParamEvent<string>( "gift_empty" ) );
         }
      }

      /// <summary>
      /// Sends "card_unlocked_anim" to _clubs_2; a separate call is needed for "card_unlocked".
      /// </summary>
      public void Clubs_2_card_unlocked_anim()
      {
         Log.Info( "Sending event Clubs_2 card_unlocked_anim" );
         Game.MarshalAsync( () =>
         {
            _clubs_2.StateMachine.SendEvent( new ParamEvent<string>( "card_unlocked_anim" ) );
         } );
      }
      /// <summary>
      /// Same marshal choice as the other _Sync methods; only the marshalled branch logs.
      /// </summary>
      public void Clubs_2_card_unlocked_anim_Sync( bool marshal = true )
      {
         if( marshal )
         {
            Log.Info( "Sending event Clubs_2 card_unlocked_anim" );
            Game.Marshal( () =>
            {
               _clubs_2.StateMachine.SendEvent( new ParamEvent<string>( "card_unlocked_anim" ) );
            } );
         }
         else
         {
            _clubs_2.StateMachine.SendEvent( new ParamEvent<string>( "card_unlocked_anim" ) );
         }
      }

      /// <summary>
      /// Logs, then hands the "card_unlocked" send for _clubs_2 to Game.MarshalAsync. The _clubs_2
      /// field is read when the lambda runs.
      /// </summary>
      public void Clubs_2_card_unlocked()
      {
         Log.Info( "Sending event Clubs_2 card_unlocked" );
         Game.MarshalAsync( () =>
         {
            _clubs_2.StateMachine.SendEvent( new ParamEvent<string>( "card_unlocked" ) );
         } );
      }

      #endregion


      #endregion
   }
}
