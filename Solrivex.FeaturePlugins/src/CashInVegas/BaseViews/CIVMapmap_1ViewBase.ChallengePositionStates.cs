/*
 * Forwards named string events to the challengePositionStates state machine of this map view, with
 * public methods named after each event. Each event name has a _Sync method, and most also have a
 * parameterless method. Both kinds wrap the name in a new ParamEvent<string> and call
 * _challengePositionStates.StateMachine.SendEvent. The parameterless methods always log and then
 * hand the send to ContextMarshaller.MarshalAsync with Game. The _Sync methods log and use
 * ContextMarshaller.Marshal by default, or skip logging and send inline when marshal is false. No
 * method keeps state of its own; all of them read the shared _challengePositionStates field.
 */
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Graphics;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{

    public partial class CIVMapmap_1ViewBase : Node
    {
        /// <summary>
        /// With the default marshal = true, the send goes through ContextMarshaller.Marshal with
        /// Game. Passing false runs SendEvent directly inside this call, on the calling thread,
        /// with no hand-off and no log entry.
        /// </summary>
        public void challengePositionStates_challenge_show_15_Sync(bool marshal = true) 
        {
            // The flag only picks between the two paths below. Both build the same event, so the
            // state machine receives an identical ParamEvent either way; only the calling context
            // and the logging differ.
            if (marshal)
            {
                // Logging happens only on this branch, so an unmarshalled send leaves no trace in
                // the log. The message renders as "Sending event challengePositionStates
                // challenge_show_15" and is written before the hand-off, so it appears even if the
                // send later throws.
                Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_show_15");

                // The lambda reads _challengePositionStates when it runs, not when this method is
                // called. If the field is reassigned in between, the newer state machine receives
                // the event; if the field is null at that moment, the NullReferenceException is
                // raised while the delegate runs.
                ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_15")));
            } 
            else
            {
                // SendEvent runs inside this call here, so any exception it throws propagates
                // straight to the caller of this method.
                _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_15"));
            }
        }
        
        /// <summary>
        /// Parameterless counterpart of challengePositionStates_challenge_static_9_Sync. It always
        /// logs and always hands off through MarshalAsync, with no option to send inline.
        /// </summary>
        public void challengePositionStates_challenge_static_9() 
        {
            // The event name literal appears in this log call and again in the event below.
            // Changing one without the other makes the log report a different event than the one
            // actually sent.
            Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_static_9");

            // The ParamEvent is created inside the delegate, so a fresh instance is built each
            // time the delegate runs rather than being shared between calls. Nothing in this file
            // checks the string, so a misspelt event name compiles without complaint.
            ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_9")));
        }
        
        /// <summary>
        /// For example, challengePositionStates_challenge_static_9_Sync(false) skips the log and
        /// calls SendEvent with "challenge_static_9" immediately. Calling it with no argument logs
        /// first and then uses Marshal.
        /// </summary>
        public void challengePositionStates_challenge_static_9_Sync(bool marshal = true) 
        {
            // The event name is written three times in this method: in the log line and in both
            // send calls. A rename must update all three, plus the parameterless
            // challenge_static_9 method, so the branches keep agreeing.
            if (marshal)
            {
                // This log entry is identical to the one written by the parameterless
                // challenge_static_9 method, so the log alone cannot tell which of the two entry
                // points sent the event.
                Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_static_9");

                // Every marshalled call in this file passes Game as the target. The only
                // difference from the parameterless method above is Marshal in place of
                // MarshalAsync.
                ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_9")));
            } 
            else
            {
                // No log line on this path, so tracing events from the log alone misses every send
                // made with marshal set to false.
                _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_9"));
            }
        }
        
        /// <summary>
        /// The static family runs from challenge_static_9 down to challenge_static_1. Each number
        /// is a separate event string with its own pair of methods; the numeric suffix is only part
        /// of the name and is not parsed anywhere in this file.
        /// </summary>
        public void challengePositionStates_challenge_static_8() 
        {
            Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_static_8");

            // Nothing is returned and no outcome from the state machine is reported back, so
            // callers cannot tell from this method whether the event changed any state.
            ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_8")));
        }
        
        /// <summary>
        /// Use this over the parameterless challenge_static_8 method when the caller needs the
        /// Marshal hand-off rather than MarshalAsync, or needs to bypass marshalling altogether.
        /// </summary>
        public void challengePositionStates_challenge_static_8_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_static_8");

                ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_8")));
            } 
            else
            {
                // Direct sends made one after another on the same thread reach SendEvent in call
                // order. Their order relative to marshalled sends is left to ContextMarshaller,
                // not settled here.
                _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_8"));
            }
        }
        
        /// <summary>
        /// Trace: a caller invokes challengePositionStates_challenge_static_7(), and the log
        /// records "Sending event challengePositionStates challenge_static_7". The delegate that
        /// builds the ParamEvent is then handed to MarshalAsync with Game, and the method returns
        /// without a value.
        /// </summary>
        public void challengePositionStates_challenge_static_7() 
        {
            Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_static_7");

            ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_7")));
        }
        
        /// <summary>
        /// Because of the default argument, challengePositionStates_challenge_static_7_Sync() and
        /// challengePositionStates_challenge_static_7_Sync(true) behave identically.
        /// </summary>
        public void challengePositionStates_challenge_static_7_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_static_7");

                ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_7")));
            } 
            else
            {
                _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_7"));
            }
        }
        
        /// <summary>
        /// Each parameterless method differs from its neighbours only in the string literal. Adding
        /// a new event means copying this shape and changing the name in both the log call and the
        /// ParamEvent.
        /// </summary>
        public void challengePositionStates_challenge_static_6() 
        {
            Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_static_6");

            ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_6")));
        }
        
        /// <summary>
        /// Passing marshal by name, as in marshal: false, makes an inline send obvious at the call
        /// site, since the positional bool alone does not say which path it selects.
        /// </summary>
        public void challengePositionStates_challenge_static_6_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_static_6");

                // The delegate captures this view instance, so the view stays reachable until the
                // marshalled delegate has run or been dropped.
                ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_6")));
            } 
            else
            {
                _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_6"));
            }
        }
        
        /// <summary>
        /// The log arguments are the machine name and the event name as separate values, filling
        /// {0} and {1} in that order.
        /// </summary>
        public void challengePositionStates_challenge_static_5() 
        {
            Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_static_5");

            ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_5")));
        }
        
        public void challengePositionStates_challenge_static_5_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_static_5");

                // Under marshal = true this is the same delegate the parameterless method would
                // build. The two entry points differ only in which ContextMarshaller call receives
                // it.
                ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_5")));
            } 
            else
            {
                _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_5"));
            }
        }
        
        /// <summary>
        /// Game is read when this method runs and passed as the marshalling target. If it is null
        /// at that moment, it is passed on as is, and what happens then is up to ContextMarshaller.
        /// </summary>
        public void challengePositionStates_challenge_static_4() 
        {
            Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_static_4");

            ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_4")));
        }
        
        public void challengePositionStates_challenge_static_4_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_static_4");

                ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_4")));
            } 
            else
            {
                _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_4"));
            }
        }
        
        /// <summary>
        /// The numbered events are independent of one another in this code; sending
        /// challenge_static_3 neither sends nor suppresses any other static event.
        /// </summary>
        public void challengePositionStates_challenge_static_3() 
        {
            Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_static_3");

            ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_3")));
        }
        
        public void challengePositionStates_challenge_static_3_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_static_3");

                ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_3")));
            } 
            else
            {
                _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_3"));
            }
        }
        
        public void challengePositionStates_challenge_static_2() 
        {
            Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_static_2");

            ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_2")));
        }
        
        /// <summary>
        /// With marshal set to false, SendEvent for challenge_static_2 has already been called by
        /// the time this method returns. That lets the caller's next statement run after the send.
        /// </summary>
        public void challengePositionStates_challenge_static_2_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_static_2");

                ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_2")));
            } 
            else
            {
                _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_2"));
            }
        }
        
        /// <summary>
        /// challenge_static_1 is the last of the static family; the show and hide families below
        /// use the same two-method shape.
        /// </summary>
        public void challengePositionStates_challenge_static_1() 
        {
            Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_static_1");

            ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_1")));
        }
        
        public void challengePositionStates_challenge_static_1_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_static_1");

                ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_1")));
            } 
            else
            {
                _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_1"));
            }
        }
        
        /// <summary>
        /// The show methods are not declared in numeric order: challenge_show_8 and
        /// challenge_show_9 sit here, while others appear further down. Search by name rather than
        /// by position when editing.
        /// </summary>
        public void challengePositionStates_challenge_show_8() 
        {
            Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_show_8");

            ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_8")));
        }
        
        public void challengePositionStates_challenge_show_8_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_show_8");

                ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_8")));
            } 
            else
            {
                _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_8"));
            }
        }
        
        /// <summary>
        /// challenge_show_9 is sent exactly like challenge_show_8 above; only the literal differs.
        /// </summary>
        public void challengePositionStates_challenge_show_9() 
        {
            Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_show_9");

            ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_9")));
        }
        
        public void challengePositionStates_challenge_show_9_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_show_9");

                ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_9")));
            } 
            else
            {
                _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_9"));
            }
        }
        
        /// <summary>
        /// Hide events are sent the same way as show events. Nothing in this file pairs a hide with
        /// its matching show, so challenge_hide_10 can be sent without any earlier
        /// challenge_show_10.
        /// </summary>
        public void challengePositionStates_challenge_hide_10() 
        {
            Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_hide_10");

            ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_10")));
        }
        
        public void challengePositionStates_challenge_hide_10_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_hide_10");

                // The log and the send share the same literal. Keep them identical so log lines
                // can be matched to the events handed to the state machine.
                ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_10")));
            } 
            else
            {
                _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_10"));
            }
        }
        
        /// <summary>
        /// There is no deduplication. Calling this twice hands two separate challenge_hide_16
        /// events to MarshalAsync, and what a second copy does is up to the state machine.
        /// </summary>
        public void challengePositionStates_challenge_hide_16() 
        {
            Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_hide_16");

            ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_16")));
        }
        
        public void challengePositionStates_challenge_hide_16_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_hide_16");

                ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_16")));
            } 
            else
            {
                _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_16"));
            }
        }
        
        /// <summary>
        /// challenge_hide_15 uses the same parameterless pattern: it logs unconditionally, then
        /// makes the asynchronous hand-off.
        /// </summary>
        public void challengePositionStates_challenge_hide_15() 
        {
            Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_hide_15");

            ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_15")));
        }
        
        public void challengePositionStates_challenge_hide_15_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_hide_15");

                ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_15")));
            } 
            else
            {
                _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_15"));
            }
        }
        
        /// <summary>
        /// Because logging comes first, a log line for challenge_hide_14 exists even when the
        /// delegate later fails or never runs.
        /// </summary>
        public void challengePositionStates_challenge_hide_14() 
        {
            Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_hide_14");

            ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_14")));
        }
        
        public void challengePositionStates_challenge_hide_14_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_hide_14");

                ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_14")));
            } 
            else
            {
                _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_14"));
            }
        }
        
        /// <summary>
        /// challenge_show_1 opens the run from show_1 to show_7. Apart from the literal, these
        /// methods are identical in structure.
        /// </summary>
        public void challengePositionStates_challenge_show_1() 
        {
            Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_show_1");

            ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_1")));
        }
        
        /// <summary>
        /// Example: challengePositionStates_challenge_show_1_Sync(marshal: false) writes nothing to
        /// the log and calls SendEvent with a ParamEvent carrying "challenge_show_1" within the
        /// current call.
        /// </summary>
        public void challengePositionStates_challenge_show_1_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_show_1");

                ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_1")));
            } 
            else
            {
                _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_1"));
            }
        }
        
        public void challengePositionStates_challenge_show_2() 
        {
            Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_show_2");

            ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_2")));
        }
        
        public void challengePositionStates_challenge_show_2_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_show_2");

                ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_2")));
            } 
            else
            {
                _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_2"));
            }
        }
        
        /// <summary>
        /// challenge_show_3, like the others, builds its ParamEvent only inside the delegate or the
        /// direct call, never ahead of time.
        /// </summary>
        public void challengePositionStates_challenge_show_3() 
        {
            Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_show_3");

            ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_3")));
        }
        
        public void challengePositionStates_challenge_show_3_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_show_3");

                ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_3")));
            } 
            else
            {
                _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_3"));
            }
        }
        
        /// <summary>
        /// These methods are public, so any code holding this view can send challenge position
        /// events directly, with or without marshalling.
        /// </summary>
        public void challengePositionStates_challenge_show_4() 
        {
            Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_show_4");

            ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_4")));
        }
        
        public void challengePositionStates_challenge_show_4_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_show_4");

                ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_4")));
            } 
            else
            {
                _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_4"));
            }
        }
        
        /// <summary>
        /// challenge_show_5 follows the same pattern: log, then MarshalAsync with Game.
        /// </summary>
        public void challengePositionStates_challenge_show_5() 
        {
            Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_show_5");

            ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_5")));
        }
        
        public void challengePositionStates_challenge_show_5_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_show_5");

                ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_5")));
            } 
            else
            {
                _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_5"));
            }
        }
        
        /// <summary>
        /// Calling the parameterless and _Sync versions in turn does not by itself ensure the
        /// asynchronous send reaches the state machine first; this file leaves that order to
        /// ContextMarshaller.
        /// </summary>
        public void challengePositionStates_challenge_show_6() 
        {
            Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_show_6");

            ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_6")));
        }
        
        public void challengePositionStates_challenge_show_6_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_show_6");

                ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_6")));
            } 
            else
            {
                _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_6"));
            }
        }
        
        /// <summary>
        /// challenge_show_7 ends the consecutive show run; challenge_show_10, 12 and 13 appear
        /// later in the file.
        /// </summary>
        public void challengePositionStates_challenge_show_7() 
        {
            Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_show_7");

            ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_7")));
        }
        
        public void challengePositionStates_challenge_show_7_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_show_7");

                ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_7")));
            } 
            else
            {
                _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_7"));
            }
        }
        
        /// <summary>
        /// The hide run from challenge_hide_7 down to challenge_hide_1 is declared in descending
        /// order, unlike the ascending show run above it.
        /// </summary>
        public void challengePositionStates_challenge_hide_7() 
        {
            Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_hide_7");

            ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_7")));
        }
        
        public void challengePositionStates_challenge_hide_7_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_hide_7");

                ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_7")));
            } 
            else
            {
                _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_7"));
            }
        }
        
        /// <summary>
        /// challenge_hide_6 follows the same log-then-MarshalAsync shape.
        /// </summary>
        public void challengePositionStates_challenge_hide_6() 
        {
            Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_hide_6");

            ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_6")));
        }
        
        public void challengePositionStates_challenge_hide_6_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_hide_6");

                ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_6")));
            } 
            else
            {
                _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_6"));
            }
        }
        
        /// <summary>
        /// challenge_hide_5, like every parameterless method here, has no flag; code that needs an
        /// inline send must use the _Sync variant.
        /// </summary>
        public void challengePositionStates_challenge_hide_5() 
        {
            Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_hide_5");

            ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_5")));
        }
        
        public void challengePositionStates_challenge_hide_5_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_hide_5");

                ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_5")));
            } 
            else
            {
                _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_5"));
            }
        }
        
        /// <summary>
        /// The event name is the ParamEvent payload, so this string is the whole message; nothing
        /// else about the view is sent with it.
        /// </summary>
        public void challengePositionStates_challenge_hide_4() 
        {
            Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_hide_4");

            ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_4")));
        }
        
        public void challengePositionStates_challenge_hide_4_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_hide_4");

                ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_4")));
            } 
            else
            {
                _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_4"));
            }
        }
        
        /// <summary>
        /// challenge_hide_3 follows the same pattern; the machine name and event name are logged as
        /// separate arguments.
        /// </summary>
        public void challengePositionStates_challenge_hide_3() 
        {
            Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_hide_3");

            ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_3")));
        }
        
        public void challengePositionStates_challenge_hide_3_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_hide_3");

                ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_3")));
            } 
            else
            {
                _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_3"));
            }
        }
        
        /// <summary>
        /// challenge_hide_2 follows the same log-then-MarshalAsync shape.
        /// </summary>
        public void challengePositionStates_challenge_hide_2() 
        {
            Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_hide_2");

            ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_2")));
        }
        
        public void challengePositionStates_challenge_hide_2_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_hide_2");

                ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_2")));
            } 
            else
            {
                _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_2"));
            }
        }
        
        /// <summary>
        /// challenge_hide_1 closes the hide run. Like the others, it returns once MarshalAsync
        /// returns.
        /// </summary>
        public void challengePositionStates_challenge_hide_1() 
        {
            Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_hide_1");

            ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_1")));
        }
        
        /// <summary>
        /// Neither branch reports what the state machine did with challenge_hide_1; this method
        /// returns nothing either way.
        /// </summary>
        public void challengePositionStates_challenge_hide_1_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_hide_1");

                ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_1")));
            } 
            else
            {
                _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_1"));
            }
        }
        
        /// <summary>
        /// challenge_show_12 and challenge_show_13 are declared together, followed by
        /// challenge_show_10. The mixed order has no effect, because each method stands alone.
        /// </summary>
        public void challengePositionStates_challenge_show_12() 
        {
            Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_show_12");

            ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_12")));
        }
        
        public void challengePositionStates_challenge_show_12_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_show_12");

                ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_12")));
            } 
            else
            {
                _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_12"));
            }
        }
        
        /// <summary>
        /// challenge_show_13 follows the same log-then-MarshalAsync shape.
        /// </summary>
        public void challengePositionStates_challenge_show_13() 
        {
            Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_show_13");

            ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_13")));
        }
        
        public void challengePositionStates_challenge_show_13_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_show_13");

                ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_13")));
            } 
            else
            {
                _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_13"));
            }
        }
        
        /// <summary>
        /// challenge_show_10 is sent the same way; its parameterless form logs and hands off
        /// through MarshalAsync.
        /// </summary>
        public void challengePositionStates_challenge_show_10() 
        {
            Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_show_10");

            ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_10")));
        }
        
        /// <summary>
        /// The same three-literal rule applies here: the log, the marshalled send and the direct
        /// send must all name challenge_show_10.
        /// </summary>
        public void challengePositionStates_challenge_show_10_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "challengePositionStates", "challenge_show_10");

                ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_10")));
            } 
            else
            {
                // Direct path: SendEvent runs inside this call with no log entry, as in every
                // other _Sync method when marshal is false.
                _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_10"));
            }
        }
        
    }
}
