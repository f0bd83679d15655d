/*
 * Wraps named events for scene nodes' state machines as public methods, so callers can fire the
 * sector_*, value_*, valueAdd_* and sectroController_* events on the segment 12, 16 and 20 nodes
 * without building events themselves. Each event is a ParamEvent<string> whose only content is the
 * event name, sent to the StateMachine of one node field held by the class. Plain-named methods
 * write a log line and hand the send to ContextMarshaller.MarshalAsync with Game, discarding
 * whatever it returns. _Sync variants take a marshal flag: true logs and routes the send through
 * ContextMarshaller.Marshal, while false skips both the log and the marshaller and calls SendEvent
 * directly on the calling thread. No state is kept here beyond the node fields, which are read
 * when each send actually runs.
 */
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Utils;
using Pulse.Video;
using MetroLog;
using MetroLog.Layouts;


namespace Solrivex.FeaturePlugins.WheelOfWinsHRR.BaseViews
{
    public partial class WheelOfWinsViewBase : Node
    {
        
        /// <summary>
        /// With the default marshal = true the event goes through ContextMarshaller.Marshal with
        /// Game; passing false sends it from the caller's own thread and writes no log line, so
        /// false leaves the choice of thread entirely to the caller.
        /// </summary>
        public void seg_12_sector_3_valueAdd_yellow_Sync( bool marshal = true )
        {
            // The log call sits only in this branch, so the log shows marshaled sends but never
            // the direct ones below.
            if ( marshal ) {
                Log.Info( "Sending event seg_12_sector_3 valueAdd_yellow" );
                // The lambda captures this and reads _seg_12_sector_3 when it runs, not when this
                // method is entered, so a null or replaced field only shows up inside the
                // marshaled call.
                ContextMarshaller.Marshal( Game, () => _seg_12_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "valueAdd_yellow" ) ));
            } else {
                // Direct path: a null _seg_12_sector_3 throws NullReferenceException straight into
                // the caller here instead of inside the marshaller.
                _seg_12_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "valueAdd_yellow" ));
            }
        }
        
        /// <summary>
        /// Asynchronous counterpart of the _Sync method below for "value_yellow"; the result of
        /// MarshalAsync is discarded, so the caller gets no completion or failure signal from this
        /// method.
        /// </summary>
        public void seg_12_sector_3_value_yellow()
        {
            // Logged before dispatch, so the entry records that the event was requested, not that
            // the state machine accepted it.
            Log.Info( "Sending event seg_12_sector_3 value_yellow" );
            // A new ParamEvent is built inside the lambda each time it runs, so no event object is
            // shared between calls.
            ContextMarshaller.MarshalAsync( Game, () => _seg_12_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "value_yellow" ) ));
        }

        
        /// <summary>
        /// Delivers the same "value_yellow" string as the method above; the two differ only in how
        /// the send is dispatched.
        /// </summary>
        public void seg_12_sector_3_value_yellow_Sync( bool marshal = true )
        {
            if ( marshal ) {
                Log.Info( "Sending event seg_12_sector_3 value_yellow" );
                ContextMarshaller.Marshal( Game, () => _seg_12_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "value_yellow" ) ));
            } else {
                // Example: seg_12_sector_3_value_yellow_Sync(false) sends
                // ParamEvent<string>("value_yellow") to _seg_12_sector_3 at once, with no
                // marshaller and no log entry.
                _seg_12_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "value_yellow" ));
            }
        }
        
        /// <summary>
        /// Red add-on event for segment 12; like every plain-named method in this class it takes no
        /// flag and always goes through MarshalAsync.
        /// </summary>
        public void seg_12_sector_3_valueAdd_red()
        {
            Log.Info( "Sending event seg_12_sector_3 valueAdd_red" );
            // Game is the context passed to the marshaller; the node field is resolved only when
            // the marshaller invokes the lambda.
            ContextMarshaller.MarshalAsync( Game, () => _seg_12_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "valueAdd_red" ) ));
        }

        
        /// <summary>
        /// The event name literal appears three times in this method, in the log text and in both
        /// send calls, so renaming the event means editing all three strings consistently.
        /// </summary>
        public void seg_12_sector_3_valueAdd_red_Sync( bool marshal = true )
        {
            if ( marshal ) {
                Log.Info( "Sending event seg_12_sector_3 valueAdd_red" );
                // Marshaled path for "valueAdd_red"; any exception from SendEvent is raised inside
                // the lambda, so how it reaches the caller depends on Marshal.
                ContextMarshaller.Marshal( Game, () => _seg_12_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "valueAdd_red" ) ));
            } else {
                _seg_12_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "valueAdd_red" ));
            }
        }
        
        /// <summary>
        /// "value_red" differs from "valueAdd_red" only in the string sent; nothing in this class
        /// gives the two names different handling.
        /// </summary>
        public void seg_12_sector_3_value_red()
        {
            Log.Info( "Sending event seg_12_sector_3 value_red" );
            ContextMarshaller.MarshalAsync( Game, () => _seg_12_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "value_red" ) ));
        }

        
        /// <summary>
        /// Because the flag defaults to true, calls written without an argument keep the marshaled
        /// behaviour; only an explicit false bypasses it.
        /// </summary>
        public void seg_12_sector_3_value_red_Sync( bool marshal = true )
        {
            if ( marshal ) {
                Log.Info( "Sending event seg_12_sector_3 value_red" );
                ContextMarshaller.Marshal( Game, () => _seg_12_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "value_red" ) ));
            } else {
                // No log here, so a trace of segment 12 events misses any sent with marshal =
                // false.
                _seg_12_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "value_red" ));
            }
        }
        
        /// <summary>
        /// Asynchronous send of "valueAdd_white" to the segment 12 node.
        /// </summary>
        public void seg_12_sector_3_valueAdd_white()
        {
            Log.Info( "Sending event seg_12_sector_3 valueAdd_white" );
            // Exceptions thrown by SendEvent occur inside the lambda, so where they surface is
            // decided by MarshalAsync rather than by this method.
            ContextMarshaller.MarshalAsync( Game, () => _seg_12_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "valueAdd_white" ) ));
        }

        
        /// <summary>
        /// Synchronous form of "valueAdd_white" for segment 12; the flag only selects the dispatch
        /// route, never the event name or target.
        /// </summary>
        public void seg_12_sector_3_valueAdd_white_Sync( bool marshal = true )
        {
            if ( marshal ) {
                Log.Info( "Sending event seg_12_sector_3 valueAdd_white" );
                ContextMarshaller.Marshal( Game, () => _seg_12_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "valueAdd_white" ) ));
            } else {
                // Skips ContextMarshaller entirely, so the send runs on whatever thread called
                // this method.
                _seg_12_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "valueAdd_white" ));
            }
        }
        
        /// <summary>
        /// Sends "value_black" to the segment 12 node's state machine through the asynchronous
        /// path.
        /// </summary>
        public void seg_12_sector_3_value_black()
        {
            Log.Info( "Sending event seg_12_sector_3 value_black" );
            ContextMarshaller.MarshalAsync( Game, () => _seg_12_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "value_black" ) ));
        }

        
        /// <summary>
        /// Pair of the method above for "value_black"; marshal = true logs and marshals, false
        /// sends directly.
        /// </summary>
        public void seg_12_sector_3_value_black_Sync( bool marshal = true )
        {
            if ( marshal ) {
                Log.Info( "Sending event seg_12_sector_3 value_black" );
                ContextMarshaller.Marshal( Game, () => _seg_12_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "value_black" ) ));
            } else {
                _seg_12_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "value_black" ));
            }
        }
        
        /// <summary>
        /// Targets a different node, _seg_12_sector_3sectroController, so the event goes only to
        /// that node's state machine and not to _seg_12_sector_3.
        /// </summary>
        public void seg_12_sector_3sectroController_sectroController_increase_prize()
        {
            Log.Info( "Sending event seg_12_sector_3sectroController sectroController_increase_prize" );
            // The literal keeps the sectroController spelling used throughout; sending any other
            // spelling would be a different event name.
            ContextMarshaller.MarshalAsync( Game, () => _seg_12_sector_3sectroController.StateMachine.SendEvent( new ParamEvent<string>( "sectroController_increase_prize" ) ));
        }

        
        /// <summary>
        /// Synchronous form of the controller's increase_prize event; callers that already run in
        /// the right context can pass false to avoid a marshal round trip.
        /// </summary>
        public void seg_12_sector_3sectroController_sectroController_increase_prize_Sync( bool marshal = true )
        {
            if ( marshal ) {
                Log.Info( "Sending event seg_12_sector_3sectroController sectroController_increase_prize" );
                ContextMarshaller.Marshal( Game, () => _seg_12_sector_3sectroController.StateMachine.SendEvent( new ParamEvent<string>( "sectroController_increase_prize" ) ));
            } else {
                // Direct send to the controller node; a null _seg_12_sector_3sectroController
                // fails here in the caller.
                _seg_12_sector_3sectroController.StateMachine.SendEvent( new ParamEvent<string>( "sectroController_increase_prize" ));
            }
        }
        
        /// <summary>
        /// Sends "sectroController_default" to the segment 12 controller through MarshalAsync.
        /// </summary>
        public void seg_12_sector_3sectroController_sectroController_default()
        {
            Log.Info( "Sending event seg_12_sector_3sectroController sectroController_default" );
            ContextMarshaller.MarshalAsync( Game, () => _seg_12_sector_3sectroController.StateMachine.SendEvent( new ParamEvent<string>( "sectroController_default" ) ));
        }

        
        /// <summary>
        /// Synchronous form of the controller's default event for segment 12.
        /// </summary>
        public void seg_12_sector_3sectroController_sectroController_default_Sync( bool marshal = true )
        {
            if ( marshal ) {
                Log.Info( "Sending event seg_12_sector_3sectroController sectroController_default" );
                ContextMarshaller.Marshal( Game, () => _seg_12_sector_3sectroController.StateMachine.SendEvent( new ParamEvent<string>( "sectroController_default" ) ));
            } else {
                // Example: calling this method with false delivers
                // ParamEvent<string>("sectroController_default") immediately and logs nothing.
                _seg_12_sector_3sectroController.StateMachine.SendEvent( new ParamEvent<string>( "sectroController_default" ));
            }
        }
        
        /// <summary>
        /// Segment 16 methods repeat the segment 12 pattern against _seg_16_sector_3 and add four
        /// sector_* events for red, yellow, white and black.
        /// </summary>
        public void seg_16_sector_3_sector_red()
        {
            Log.Info( "Sending event seg_16_sector_3 sector_red" );
            // Handed to MarshalAsync with Game; this method returns without waiting on that call's
            // result.
            ContextMarshaller.MarshalAsync( Game, () => _seg_16_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "sector_red" ) ));
        }

        
        /// <summary>
        /// Synchronous form of "sector_red" for segment 16.
        /// </summary>
        public void seg_16_sector_3_sector_red_Sync( bool marshal = true )
        {
            if ( marshal ) {
                Log.Info( "Sending event seg_16_sector_3 sector_red" );
                ContextMarshaller.Marshal( Game, () => _seg_16_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "sector_red" ) ));
            } else {
                // Example: seg_16_sector_3_sector_red_Sync(false) sends
                // ParamEvent<string>("sector_red") to _seg_16_sector_3 on the caller's thread with
                // no log line.
                _seg_16_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "sector_red" ));
            }
        }
        
        /// <summary>
        /// Asynchronous "sector_yellow" for segment 16; only the string literal separates it from
        /// the other sector_* methods.
        /// </summary>
        public void seg_16_sector_3_sector_yellow()
        {
            Log.Info( "Sending event seg_16_sector_3 sector_yellow" );
            ContextMarshaller.MarshalAsync( Game, () => _seg_16_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "sector_yellow" ) ));
        }

        
        /// <summary>
        /// The flag chooses Marshal or a direct call; both paths send the same "sector_yellow"
        /// event.
        /// </summary>
        public void seg_16_sector_3_sector_yellow_Sync( bool marshal = true )
        {
            if ( marshal ) {
                Log.Info( "Sending event seg_16_sector_3 sector_yellow" );
                ContextMarshaller.Marshal( Game, () => _seg_16_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "sector_yellow" ) ));
            } else {
                _seg_16_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "sector_yellow" ));
            }
        }
        
        /// <summary>
        /// Asynchronous "sector_white" for segment 16.
        /// </summary>
        public void seg_16_sector_3_sector_white()
        {
            Log.Info( "Sending event seg_16_sector_3 sector_white" );
            ContextMarshaller.MarshalAsync( Game, () => _seg_16_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "sector_white" ) ));
        }

        
        /// <summary>
        /// Synchronous "sector_white"; the log line in the marshaled branch is written before
        /// Marshal is called.
        /// </summary>
        public void seg_16_sector_3_sector_white_Sync( bool marshal = true )
        {
            if ( marshal ) {
                Log.Info( "Sending event seg_16_sector_3 sector_white" );
                ContextMarshaller.Marshal( Game, () => _seg_16_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "sector_white" ) ));
            } else {
                _seg_16_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "sector_white" ));
            }
        }
        
        /// <summary>
        /// Asynchronous "sector_black" for segment 16.
        /// </summary>
        public void seg_16_sector_3_sector_black()
        {
            Log.Info( "Sending event seg_16_sector_3 sector_black" );
            ContextMarshaller.MarshalAsync( Game, () => _seg_16_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "sector_black" ) ));
        }

        
        /// <summary>
        /// Synchronous "sector_black"; the default of true keeps argument-less calls on the
        /// marshaled route.
        /// </summary>
        public void seg_16_sector_3_sector_black_Sync( bool marshal = true )
        {
            if ( marshal ) {
                Log.Info( "Sending event seg_16_sector_3 sector_black" );
                ContextMarshaller.Marshal( Game, () => _seg_16_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "sector_black" ) ));
            } else {
                _seg_16_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "sector_black" ));
            }
        }
        
        /// <summary>
        /// Asynchronous "valueAdd_black" for segment 16.
        /// </summary>
        public void seg_16_sector_3_valueAdd_black()
        {
            Log.Info( "Sending event seg_16_sector_3 valueAdd_black" );
            ContextMarshaller.MarshalAsync( Game, () => _seg_16_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "valueAdd_black" ) ));
        }

        
        /// <summary>
        /// Synchronous "valueAdd_black"; with false the event reaches the state machine before this
        /// method returns, since the call is made inline.
        /// </summary>
        public void seg_16_sector_3_valueAdd_black_Sync( bool marshal = true )
        {
            if ( marshal ) {
                Log.Info( "Sending event seg_16_sector_3 valueAdd_black" );
                ContextMarshaller.Marshal( Game, () => _seg_16_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "valueAdd_black" ) ));
            } else {
                _seg_16_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "valueAdd_black" ));
            }
        }
        
        /// <summary>
        /// Asynchronous "value_white" for segment 16.
        /// </summary>
        public void seg_16_sector_3_value_white()
        {
            Log.Info( "Sending event seg_16_sector_3 value_white" );
            ContextMarshaller.MarshalAsync( Game, () => _seg_16_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "value_white" ) ));
        }

        
        /// <summary>
        /// Synchronous "value_white"; a failure in the direct branch propagates as an ordinary
        /// exception from this method.
        /// </summary>
        public void seg_16_sector_3_value_white_Sync( bool marshal = true )
        {
            if ( marshal ) {
                Log.Info( "Sending event seg_16_sector_3 value_white" );
                ContextMarshaller.Marshal( Game, () => _seg_16_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "value_white" ) ));
            } else {
                _seg_16_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "value_white" ));
            }
        }
        
        /// <summary>
        /// Asynchronous "valueAdd_yellow" for segment 16.
        /// </summary>
        public void seg_16_sector_3_valueAdd_yellow()
        {
            Log.Info( "Sending event seg_16_sector_3 valueAdd_yellow" );
            ContextMarshaller.MarshalAsync( Game, () => _seg_16_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "valueAdd_yellow" ) ));
        }

        
        /// <summary>
        /// Synchronous "valueAdd_yellow"; the log text names the node and event so entries can be
        /// matched to this method.
        /// </summary>
        public void seg_16_sector_3_valueAdd_yellow_Sync( bool marshal = true )
        {
            if ( marshal ) {
                Log.Info( "Sending event seg_16_sector_3 valueAdd_yellow" );
                ContextMarshaller.Marshal( Game, () => _seg_16_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "valueAdd_yellow" ) ));
            } else {
                _seg_16_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "valueAdd_yellow" ));
            }
        }
        
        /// <summary>
        /// Asynchronous "value_yellow" for segment 16.
        /// </summary>
        public void seg_16_sector_3_value_yellow()
        {
            Log.Info( "Sending event seg_16_sector_3 value_yellow" );
            ContextMarshaller.MarshalAsync( Game, () => _seg_16_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "value_yellow" ) ));
        }

        
        /// <summary>
        /// Synchronous "value_yellow"; same target field as every other seg_16_sector_3_ method
        /// here.
        /// </summary>
        public void seg_16_sector_3_value_yellow_Sync( bool marshal = true )
        {
            if ( marshal ) {
                Log.Info( "Sending event seg_16_sector_3 value_yellow" );
                ContextMarshaller.Marshal( Game, () => _seg_16_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "value_yellow" ) ));
            } else {
                _seg_16_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "value_yellow" ));
            }
        }
        
        /// <summary>
        /// Asynchronous "valueAdd_red" for segment 16.
        /// </summary>
        public void seg_16_sector_3_valueAdd_red()
        {
            Log.Info( "Sending event seg_16_sector_3 valueAdd_red" );
            ContextMarshaller.MarshalAsync( Game, () => _seg_16_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "valueAdd_red" ) ));
        }

        
        /// <summary>
        /// Synchronous "valueAdd_red"; the literal appears three times, so all three must change
        /// together.
        /// </summary>
        public void seg_16_sector_3_valueAdd_red_Sync( bool marshal = true )
        {
            if ( marshal ) {
                Log.Info( "Sending event seg_16_sector_3 valueAdd_red" );
                ContextMarshaller.Marshal( Game, () => _seg_16_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "valueAdd_red" ) ));
            } else {
                _seg_16_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "valueAdd_red" ));
            }
        }
        
        /// <summary>
        /// Asynchronous "value_red" for segment 16.
        /// </summary>
        public void seg_16_sector_3_value_red()
        {
            Log.Info( "Sending event seg_16_sector_3 value_red" );
            ContextMarshaller.MarshalAsync( Game, () => _seg_16_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "value_red" ) ));
        }

        
        /// <summary>
        /// Synchronous "value_red" for segment 16.
        /// </summary>
        public void seg_16_sector_3_value_red_Sync( bool marshal = true )
        {
            if ( marshal ) {
                Log.Info( "Sending event seg_16_sector_3 value_red" );
                ContextMarshaller.Marshal( Game, () => _seg_16_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "value_red" ) ));
            } else {
                _seg_16_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "value_red" ));
            }
        }
        
        /// <summary>
        /// Asynchronous "valueAdd_white" for segment 16.
        /// </summary>
        public void seg_16_sector_3_valueAdd_white()
        {
            Log.Info( "Sending event seg_16_sector_3 valueAdd_white" );
            ContextMarshaller.MarshalAsync( Game, () => _seg_16_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "valueAdd_white" ) ));
        }

        
        /// <summary>
        /// Synchronous "valueAdd_white" for segment 16.
        /// </summary>
        public void seg_16_sector_3_valueAdd_white_Sync( bool marshal = true )
        {
            if ( marshal ) {
                Log.Info( "Sending event seg_16_sector_3 valueAdd_white" );
                ContextMarshaller.Marshal( Game, () => _seg_16_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "valueAdd_white" ) ));
            } else {
                _seg_16_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "valueAdd_white" ));
            }
        }
        
        /// <summary>
        /// Asynchronous "value_black" for segment 16.
        /// </summary>
        public void seg_16_sector_3_value_black()
        {
            Log.Info( "Sending event seg_16_sector_3 value_black" );
            ContextMarshaller.MarshalAsync( Game, () => _seg_16_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "value_black" ) ));
        }

        
        /// <summary>
        /// Synchronous "value_black" for segment 16.
        /// </summary>
        public void seg_16_sector_3_value_black_Sync( bool marshal = true )
        {
            if ( marshal ) {
                Log.Info( "Sending event seg_16_sector_3 value_black" );
                ContextMarshaller.Marshal( Game, () => _seg_16_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "value_black" ) ));
            } else {
                _seg_16_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "value_black" ));
            }
        }
        
        /// <summary>
        /// Sends increase_prize to the segment 16 controller node, a separate state machine from
        /// _seg_16_sector_3.
        /// </summary>
        public void seg_16_sector_3sectroController_sectroController_increase_prize()
        {
            Log.Info( "Sending event seg_16_sector_3sectroController sectroController_increase_prize" );
            ContextMarshaller.MarshalAsync( Game, () => _seg_16_sector_3sectroController.StateMachine.SendEvent( new ParamEvent<string>( "sectroController_increase_prize" ) ));
        }

        
        /// <summary>
        /// Synchronous form of the segment 16 controller's increase_prize event.
        /// </summary>
        public void seg_16_sector_3sectroController_sectroController_increase_prize_Sync( bool marshal = true )
        {
            if ( marshal ) {
                Log.Info( "Sending event seg_16_sector_3sectroController sectroController_increase_prize" );
                ContextMarshaller.Marshal( Game, () => _seg_16_sector_3sectroController.StateMachine.SendEvent( new ParamEvent<string>( "sectroController_increase_prize" ) ));
            } else {
                _seg_16_sector_3sectroController.StateMachine.SendEvent( new ParamEvent<string>( "sectroController_increase_prize" ));
            }
        }
        
        /// <summary>
        /// Asynchronous "sectroController_default" for the segment 16 controller.
        /// </summary>
        public void seg_16_sector_3sectroController_sectroController_default()
        {
            Log.Info( "Sending event seg_16_sector_3sectroController sectroController_default" );
            ContextMarshaller.MarshalAsync( Game, () => _seg_16_sector_3sectroController.StateMachine.SendEvent( new ParamEvent<string>( "sectroController_default" ) ));
        }

        
        /// <summary>
        /// Synchronous "sectroController_default" for the segment 16 controller.
        /// </summary>
        public void seg_16_sector_3sectroController_sectroController_default_Sync( bool marshal = true )
        {
            if ( marshal ) {
                Log.Info( "Sending event seg_16_sector_3sectroController sectroController_default" );
                ContextMarshaller.Marshal( Game, () => _seg_16_sector_3sectroController.StateMachine.SendEvent( new ParamEvent<string>( "sectroController_default" ) ));
            } else {
                _seg_16_sector_3sectroController.StateMachine.SendEvent( new ParamEvent<string>( "sectroController_default" ));
            }
        }
        
        /// <summary>
        /// Segment 20 methods follow the segment 16 pattern against _seg_20_sector_3; a call aimed
        /// at one segment sends only to that segment's node.
        /// </summary>
        public void seg_20_sector_3_sector_red()
        {
            Log.Info( "Sending event seg_20_sector_3 sector_red" );
            // The lambda reads _seg_20_sector_3 at run time, so the node present when the
            // marshaller runs it is the one that receives "sector_red".
            ContextMarshaller.MarshalAsync( Game, () => _seg_20_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "sector_red" ) ));
        }

        
        /// <summary>
        /// Synchronous "sector_red" for segment 20.
        /// </summary>
        public void seg_20_sector_3_sector_red_Sync( bool marshal = true )
        {
            if ( marshal ) {
                Log.Info( "Sending event seg_20_sector_3 sector_red" );
                ContextMarshaller.Marshal( Game, () => _seg_20_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "sector_red" ) ));
            } else {
                _seg_20_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "sector_red" ));
            }
        }
        
        /// <summary>
        /// Asynchronous "sector_yellow" for segment 20.
        /// </summary>
        public void seg_20_sector_3_sector_yellow()
        {
            Log.Info( "Sending event seg_20_sector_3 sector_yellow" );
            ContextMarshaller.MarshalAsync( Game, () => _seg_20_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "sector_yellow" ) ));
        }

        
        /// <summary>
        /// Synchronous "sector_yellow" for segment 20.
        /// </summary>
        public void seg_20_sector_3_sector_yellow_Sync( bool marshal = true )
        {
            if ( marshal ) {
                Log.Info( "Sending event seg_20_sector_3 sector_yellow" );
                ContextMarshaller.Marshal( Game, () => _seg_20_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "sector_yellow" ) ));
            } else {
                _seg_20_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "sector_yellow" ));
            }
        }
        
        /// <summary>
        /// Asynchronous "sector_white" for segment 20.
        /// </summary>
        public void seg_20_sector_3_sector_white()
        {
            Log.Info( "Sending event seg_20_sector_3 sector_white" );
            ContextMarshaller.MarshalAsync( Game, () => _seg_20_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "sector_white" ) ));
        }

        
        /// <summary>
        /// Synchronous "sector_white" for segment 20.
        /// </summary>
        public void seg_20_sector_3_sector_white_Sync( bool marshal = true )
        {
            if ( marshal ) {
                Log.Info( "Sending event seg_20_sector_3 sector_white" );
                ContextMarshaller.Marshal( Game, () => _seg_20_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "sector_white" ) ));
            } else {
                _seg_20_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "sector_white" ));
            }
        }
        
        /// <summary>
        /// Asynchronous "sector_black" for segment 20.
        /// </summary>
        public void seg_20_sector_3_sector_black()
        {
            Log.Info( "Sending event seg_20_sector_3 sector_black" );
            ContextMarshaller.MarshalAsync( Game, () => _seg_20_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "sector_black" ) ));
        }

        
        /// <summary>
        /// Synchronous "sector_black" for segment 20.
        /// </summary>
        public void seg_20_sector_3_sector_black_Sync( bool marshal = true )
        {
            if ( marshal ) {
                Log.Info( "Sending event seg_20_sector_3 sector_black" );
                ContextMarshaller.Marshal( Game, () => _seg_20_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "sector_black" ) ));
            } else {
                _seg_20_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "sector_black" ));
            }
        }
        
        /// <summary>
        /// Asynchronous "valueAdd_black" for segment 20.
        /// </summary>
        public void seg_20_sector_3_valueAdd_black()
        {
            Log.Info( "Sending event seg_20_sector_3 valueAdd_black" );
            ContextMarshaller.MarshalAsync( Game, () => _seg_20_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "valueAdd_black" ) ));
        }

        
        /// <summary>
        /// Synchronous "valueAdd_black" for segment 20.
        /// </summary>
        public void seg_20_sector_3_valueAdd_black_Sync( bool marshal = true )
        {
            if ( marshal ) {
                Log.Info( "Sending event seg_20_sector_3 valueAdd_black" );
                ContextMarshaller.Marshal( Game, () => _seg_20_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "valueAdd_black" ) ));
            } else {
                _seg_20_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "valueAdd_black" ));
            }
        }
        
        /// <summary>
        /// Asynchronous "value_white" for segment 20.
        /// </summary>
        public void seg_20_sector_3_value_white()
        {
            Log.Info( "Sending event seg_20_sector_3 value_white" );
            ContextMarshaller.MarshalAsync( Game, () => _seg_20_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "value_white" ) ));
        }

        
        /// <summary>
        /// Synchronous "value_white" for segment 20.
        /// </summary>
        public void seg_20_sector_3_value_white_Sync( bool marshal = true )
        {
            if ( marshal ) {
                Log.Info( "Sending event seg_20_sector_3 value_white" );
                ContextMarshaller.Marshal( Game, () => _seg_20_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "value_white" ) ));
            } else {
                _seg_20_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "value_white" ));
            }
        }
        
        /// <summary>
        /// Asynchronous "valueAdd_yellow" for segment 20.
        /// </summary>
        public void seg_20_sector_3_valueAdd_yellow()
        {
            Log.Info( "Sending event seg_20_sector_3 valueAdd_yellow" );
            ContextMarshaller.MarshalAsync( Game, () => _seg_20_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "valueAdd_yellow" ) ));
        }

        
        /// <summary>
        /// Synchronous "valueAdd_yellow" for segment 20.
        /// </summary>
        public void seg_20_sector_3_valueAdd_yellow_Sync( bool marshal = true )
        {
            if ( marshal ) {
                Log.Info( "Sending event seg_20_sector_3 valueAdd_yellow" );
                ContextMarshaller.Marshal( Game, () => _seg_20_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "valueAdd_yellow" ) ));
            } else {
                _seg_20_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "valueAdd_yellow" ));
            }
        }
        
        /// <summary>
        /// Asynchronous "value_yellow" for segment 20.
        /// </summary>
        public void seg_20_sector_3_value_yellow()
        {
            Log.Info( "Sending event seg_20_sector_3 value_yellow" );
            ContextMarshaller.MarshalAsync( Game, () => _seg_20_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "value_yellow" ) ));
        }

        
        /// <summary>
        /// Synchronous "value_yellow" for segment 20.
        /// </summary>
        public void seg_20_sector_3_value_yellow_Sync( bool marshal = true )
        {
            if ( marshal ) {
                Log.Info( "Sending event seg_20_sector_3 value_yellow" );
                ContextMarshaller.Marshal( Game, () => _seg_20_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "value_yellow" ) ));
            } else {
                _seg_20_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "value_yellow" ));
            }
        }
        
        /// <summary>
        /// Asynchronous "valueAdd_red" for segment 20.
        /// </summary>
        public void seg_20_sector_3_valueAdd_red()
        {
            Log.Info( "Sending event seg_20_sector_3 valueAdd_red" );
            ContextMarshaller.MarshalAsync( Game, () => _seg_20_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "valueAdd_red" ) ));
        }

        
        /// <summary>
        /// Synchronous "valueAdd_red" for segment 20.
        /// </summary>
        public void seg_20_sector_3_valueAdd_red_Sync( bool marshal = true )
        {
            if ( marshal ) {
                Log.Info( "Sending event seg_20_sector_3 valueAdd_red" );
                ContextMarshaller.Marshal( Game, () => _seg_20_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "valueAdd_red" ) ));
            } else {
                _seg_20_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "valueAdd_red" ));
            }
        }
        
        /// <summary>
        /// Asynchronous "value_red" for segment 20.
        /// </summary>
        public void seg_20_sector_3_value_red()
        {
            Log.Info( "Sending event seg_20_sector_3 value_red" );
            ContextMarshaller.MarshalAsync( Game, () => _seg_20_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "value_red" ) ));
        }

        
        /// <summary>
        /// Synchronous "value_red" for segment 20.
        /// </summary>
        public void seg_20_sector_3_value_red_Sync( bool marshal = true )
        {
            if ( marshal ) {
                Log.Info( "Sending event seg_20_sector_3 value_red" );
                ContextMarshaller.Marshal( Game, () => _seg_20_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "value_red" ) ));
            } else {
                _seg_20_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "value_red" ));
            }
        }
        
        /// <summary>
        /// Asynchronous "valueAdd_white" for segment 20; like its peers it logs first, then hands
        /// the send to MarshalAsync without waiting.
        /// </summary>
        public void seg_20_sector_3_valueAdd_white()
        {
            Log.Info( "Sending event seg_20_sector_3 valueAdd_white" );
            ContextMarshaller.MarshalAsync( Game, () => _seg_20_sector_3.StateMachine.SendEvent( new ParamEvent<string>( "valueAdd_white" ) ));
        }
    }
}
