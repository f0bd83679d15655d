/*
 * Forwards named string events to two state machines, reached through the fields
 * _cardHolderStates_5_1 and _cardHolder_0, with a pair of methods for each event. The plain method
 * of a pair logs the event name and hands a lambda to Pulse.ContextMarshaller.MarshalAsync, with
 * Game as the target context. The _Sync method logs and uses Marshal when marshal is left true.
 * With marshal false it calls SendEvent at once on the calling thread and writes no log. Each
 * lambda builds a fresh Pulse.Events.ParamEvent<string> around a fixed name, and no method here
 * depends on another or on call order.
 */
namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
    public partial class AlbumHlViewBase : Pulse.Scene.Node
    {

        /// <summary>
        /// Fire-and-forget sender of card_to_album_12 to _cardHolderStates_5_1. The method returns
        /// once MarshalAsync returns and has no return value, so the caller never learns whether
        /// the state machine accepted the event or which state it moved to.
        /// </summary>
        public void cardHolderStates_5_1_card_to_album_12() {
            // The log line is written on the caller's thread before anything is queued. It records
            // the request, not its delivery: if MarshalAsync throws, or the machine has no
            // transition for the name, the line has already been written.
            Log.Info("Sending event cardHolderStates_5_1 card_to_album_12");
            // The lambda captures this, so _cardHolderStates_5_1 and its StateMachine are read
            // only when Game's context runs the lambda, not at this call. If the field is replaced
            // in between, the new instance receives the event, and a null field fails at run time
            // rather than here. The ParamEvent is also created inside the lambda, one new object
            // per run.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_12")));
        }

        /// <summary>
        /// Same event as the method above, but the caller picks the path. Example:
        /// card_to_album_12_Sync() logs and calls Marshal, while card_to_album_12_Sync(false)
        /// writes nothing to the log and calls SendEvent before returning.
        /// </summary>
        public void cardHolderStates_5_1_card_to_album_12_Sync(bool marshal = true) {
            // Only this branch logs. Anyone tracing events through the log will not see sends made
            // with marshal set to false, so an empty log does not prove that no event was sent.
            if (marshal) {
                Log.Info("Sending event cardHolderStates_5_1 card_to_album_12");
                // Marshal is used here where the plain method uses MarshalAsync. How it schedules
                // the lambda relative to the calling thread, and whether it waits for the lambda
                // to finish, is decided inside Pulse.ContextMarshaller, not by this code.
                Pulse.ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_12")));
            } else {
                // Direct path: SendEvent runs on whatever thread called this method, with no hop
                // to Game's context, so the caller takes on any threading requirement the state
                // machine has. The field is read immediately here, so a null _cardHolderStates_5_1
                // throws inside this call.
                _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_12"));
            }
        }

        /// <summary>
        /// card_to_album_13 has the same shape as the 12 pair, and only the string differs. The
        /// state machine itself matches that string, so nothing in this code catches a name that
        /// has no transition in the current state.
        /// </summary>
        public void cardHolderStates_5_1_card_to_album_13() {
            Log.Info("Sending event cardHolderStates_5_1 card_to_album_13");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_13")));
        }

        /// <summary>
        /// Keeps the three-way behaviour of every _Sync method: default true logs and calls
        /// Marshal, and false skips both the log and the context switch.
        /// </summary>
        public void cardHolderStates_5_1_card_to_album_13_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolderStates_5_1 card_to_album_13");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_13")));
            } else {
                _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_13"));
            }
        }

        /// <summary>
        /// The pairs are not in numeric order (12, 13, 10, 11, 16, 14, 15, then scratch_to_card,
        /// 17, then 0 through 9). The order has no effect on behaviour because each method stands
        /// alone and shares no state with the others.
        /// </summary>
        public void cardHolderStates_5_1_card_to_album_10() {
            Log.Info("Sending event cardHolderStates_5_1 card_to_album_10");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_10")));
        }

        public void cardHolderStates_5_1_card_to_album_10_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolderStates_5_1 card_to_album_10");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_10")));
            } else {
                _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_10"));
            }
        }

        /// <summary>
        /// When editing any pair, the method name, the log text and the event string must stay in
        /// step. Only matching text ties them together, so a copy-paste slip would log one name and
        /// send another without any error.
        /// </summary>
        public void cardHolderStates_5_1_card_to_album_11() {
            Log.Info("Sending event cardHolderStates_5_1 card_to_album_11");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_11")));
        }

        public void cardHolderStates_5_1_card_to_album_11_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolderStates_5_1 card_to_album_11");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_11")));
            } else {
                _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_11"));
            }
        }

        /// <summary>
        /// The album events sent to _cardHolderStates_5_1 carry every index from 0 through 17. Each
        /// index has its own pair because the name is a string literal rather than a parameter, so
        /// adding an index means adding a new pair.
        /// </summary>
        public void cardHolderStates_5_1_card_to_album_16() {
            Log.Info("Sending event cardHolderStates_5_1 card_to_album_16");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_16")));
        }

        /// <summary>
        /// Callers that already run in Game's context can pass false to avoid a needless
        /// marshalling step. Other callers should leave the default.
        /// </summary>
        public void cardHolderStates_5_1_card_to_album_16_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolderStates_5_1 card_to_album_16");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_16")));
            } else {
                _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_16"));
            }
        }

        /// <summary>
        /// card_to_album_14 is queued with MarshalAsync like the others. Two plain calls in a row
        /// create two independent lambdas, and this code makes no promise about the order the
        /// marshaller runs them in.
        /// </summary>
        public void cardHolderStates_5_1_card_to_album_14() {
            Log.Info("Sending event cardHolderStates_5_1 card_to_album_14");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_14")));
        }

        public void cardHolderStates_5_1_card_to_album_14_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolderStates_5_1 card_to_album_14");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_14")));
            } else {
                _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_14"));
            }
        }

        /// <summary>
        /// Game is passed to MarshalAsync as an ordinary argument, so it is read at call time,
        /// outside the lambda. The state-machine field is read later, inside the lambda.
        /// </summary>
        public void cardHolderStates_5_1_card_to_album_15() {
            Log.Info("Sending event cardHolderStates_5_1 card_to_album_15");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_15")));
        }

        /// <summary>
        /// The marshalled and direct branches build the same ParamEvent. The only differences are
        /// the log line and the thread SendEvent runs on.
        /// </summary>
        public void cardHolderStates_5_1_card_to_album_15_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolderStates_5_1 card_to_album_15");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_15")));
            } else {
                _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_15"));
            }
        }

        /// <summary>
        /// scratch_to_card is sent through the same ParamEvent&lt;string&gt; type as the album
        /// events. The state machine tells events apart only by their string payload, not by their
        /// type.
        /// </summary>
        public void cardHolderStates_5_1_scratch_to_card() {
            Log.Info("Sending event cardHolderStates_5_1 scratch_to_card");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("scratch_to_card")));
        }

        /// <summary>
        /// Same pattern for scratch_to_card: the default marshals and logs, and false sends
        /// straight away without logging.
        /// </summary>
        public void cardHolderStates_5_1_scratch_to_card_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolderStates_5_1 scratch_to_card");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("scratch_to_card")));
            } else {
                _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("scratch_to_card"));
            }
        }

        /// <summary>
        /// card_to_album_17 is the highest album index sent to _cardHolderStates_5_1 in this file.
        /// </summary>
        public void cardHolderStates_5_1_card_to_album_17() {
            Log.Info("Sending event cardHolderStates_5_1 card_to_album_17");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_17")));
        }

        /// <summary>
        /// A false argument makes this a plain synchronous SendEvent call. Any exception the state
        /// machine throws reaches this caller directly instead of surfacing in Game's context.
        /// </summary>
        public void cardHolderStates_5_1_card_to_album_17_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolderStates_5_1 card_to_album_17");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_17")));
            } else {
                _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_17"));
            }
        }

        /// <summary>
        /// card_to_album_0 starts the run of single-digit indices. Its behaviour is identical to
        /// the two-digit ones, with only the literal changed.
        /// </summary>
        public void cardHolderStates_5_1_card_to_album_0() {
            Log.Info("Sending event cardHolderStates_5_1 card_to_album_0");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_0")));
        }

        /// <summary>
        /// Passing marshal as a named argument, for example marshal: false, makes the direct path
        /// easy to see at call sites.
        /// </summary>
        public void cardHolderStates_5_1_card_to_album_0_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolderStates_5_1 card_to_album_0");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_0")));
            } else {
                _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_0"));
            }
        }

        /// <summary>
        /// card_to_album_1 on _cardHolderStates_5_1.
        /// </summary>
        public void cardHolderStates_5_1_card_to_album_1() {
            Log.Info("Sending event cardHolderStates_5_1 card_to_album_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_1")));
        }

        public void cardHolderStates_5_1_card_to_album_1_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolderStates_5_1 card_to_album_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_1")));
            } else {
                _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_1"));
            }
        }

        /// <summary>
        /// card_to_album_2; the lambda again reads the field only when it runs.
        /// </summary>
        public void cardHolderStates_5_1_card_to_album_2() {
            Log.Info("Sending event cardHolderStates_5_1 card_to_album_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_2")));
        }

        public void cardHolderStates_5_1_card_to_album_2_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolderStates_5_1 card_to_album_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_2")));
            } else {
                _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_2"));
            }
        }

        /// <summary>
        /// card_to_album_3 on _cardHolderStates_5_1, queued through MarshalAsync.
        /// </summary>
        public void cardHolderStates_5_1_card_to_album_3() {
            Log.Info("Sending event cardHolderStates_5_1 card_to_album_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_3")));
        }

        public void cardHolderStates_5_1_card_to_album_3_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolderStates_5_1 card_to_album_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_3")));
            } else {
                _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_3"));
            }
        }

        /// <summary>
        /// card_to_album_4; the log line is written before the event is queued.
        /// </summary>
        public void cardHolderStates_5_1_card_to_album_4() {
            Log.Info("Sending event cardHolderStates_5_1 card_to_album_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_4")));
        }

        public void cardHolderStates_5_1_card_to_album_4_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolderStates_5_1 card_to_album_4");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_4")));
            } else {
                _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_4"));
            }
        }

        /// <summary>
        /// card_to_album_5 on _cardHolderStates_5_1.
        /// </summary>
        public void cardHolderStates_5_1_card_to_album_5() {
            Log.Info("Sending event cardHolderStates_5_1 card_to_album_5");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_5")));
        }

        public void cardHolderStates_5_1_card_to_album_5_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolderStates_5_1 card_to_album_5");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_5")));
            } else {
                _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_5"));
            }
        }

        /// <summary>
        /// card_to_album_6 on _cardHolderStates_5_1.
        /// </summary>
        public void cardHolderStates_5_1_card_to_album_6() {
            Log.Info("Sending event cardHolderStates_5_1 card_to_album_6");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_6")));
        }

        public void cardHolderStates_5_1_card_to_album_6_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolderStates_5_1 card_to_album_6");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_6")));
            } else {
                _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_6"));
            }
        }

        /// <summary>
        /// card_to_album_7 on _cardHolderStates_5_1.
        /// </summary>
        public void cardHolderStates_5_1_card_to_album_7() {
            Log.Info("Sending event cardHolderStates_5_1 card_to_album_7");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_7")));
        }

        public void cardHolderStates_5_1_card_to_album_7_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolderStates_5_1 card_to_album_7");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_7")));
            } else {
                _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_7"));
            }
        }

        /// <summary>
        /// card_to_album_8 on _cardHolderStates_5_1.
        /// </summary>
        public void cardHolderStates_5_1_card_to_album_8() {
            Log.Info("Sending event cardHolderStates_5_1 card_to_album_8");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_8")));
        }

        public void cardHolderStates_5_1_card_to_album_8_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolderStates_5_1 card_to_album_8");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_8")));
            } else {
                _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_8"));
            }
        }

        /// <summary>
        /// card_to_album_9 closes the album run for _cardHolderStates_5_1.
        /// </summary>
        public void cardHolderStates_5_1_card_to_album_9() {
            Log.Info("Sending event cardHolderStates_5_1 card_to_album_9");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_9")));
        }

        public void cardHolderStates_5_1_card_to_album_9_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolderStates_5_1 card_to_album_9");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_9")));
            } else {
                _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_9"));
            }
        }

        /// <summary>
        /// card_to_duplicate is sent only to _cardHolderStates_5_1 among the methods here. It uses
        /// the same string-event mechanism as the album events, so the state machine decides what a
        /// duplicate card does.
        /// </summary>
        public void cardHolderStates_5_1_card_to_duplicate() {
            Log.Info("Sending event cardHolderStates_5_1 card_to_duplicate");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_duplicate")));
        }

        /// <summary>
        /// The marshal flag works as in the other _Sync methods, with false skipping both logging
        /// and the context switch.
        /// </summary>
        public void cardHolderStates_5_1_card_to_duplicate_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolderStates_5_1 card_to_duplicate");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_duplicate")));
            } else {
                _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_duplicate"));
            }
        }

        /// <summary>
        /// card_idle is sent only to _cardHolderStates_5_1 here. Like every other event, it is
        /// delivered whatever state the machine is in, and the machine decides whether the name
        /// applies.
        /// </summary>
        public void cardHolderStates_5_1_card_idle() {
            Log.Info("Sending event cardHolderStates_5_1 card_idle");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_idle")));
        }

        /// <summary>
        /// Sending card_idle with false takes effect within this call, before the method returns.
        /// </summary>
        public void cardHolderStates_5_1_card_idle_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolderStates_5_1 card_idle");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_idle")));
            } else {
                _cardHolderStates_5_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_idle"));
            }
        }

        /// <summary>
        /// From here on the target is _cardHolder_0, a separate state machine. Each lambda names
        /// exactly one field, so events sent here leave _cardHolderStates_5_1 untouched and the
        /// other way round. scratch is sent only to this machine in this file.
        /// </summary>
        public void cardHolder_0_scratch() {
            Log.Info("Sending event cardHolder_0 scratch");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("scratch")));
        }

        /// <summary>
        /// Same three-way behaviour as the _cardHolderStates_5_1 _Sync methods, but every branch
        /// reads _cardHolder_0.
        /// </summary>
        public void cardHolder_0_scratch_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolder_0 scratch");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("scratch")));
            } else {
                // Direct send to _cardHolder_0 on the calling thread. A null field throws here,
                // not later in Game's context.
                _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("scratch"));
            }
        }

        /// <summary>
        /// Uses the same card_to_album_12 string as the _cardHolderStates_5_1 version. Sharing a
        /// name does not link the two calls, since each reaches only its own machine.
        /// </summary>
        public void cardHolder_0_card_to_album_12() {
            Log.Info("Sending event cardHolder_0 card_to_album_12");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_12")));
        }

        public void cardHolder_0_card_to_album_12_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolder_0 card_to_album_12");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_12")));
            } else {
                _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_12"));
            }
        }

        public void cardHolder_0_card_to_album_13() {
            Log.Info("Sending event cardHolder_0 card_to_album_13");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_13")));
        }

        public void cardHolder_0_card_to_album_13_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolder_0 card_to_album_13");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_13")));
            } else {
                _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_13"));
            }
        }

        /// <summary>
        /// card_to_album_10 for _cardHolder_0. The log prefix names the target, which is the only
        /// way to tell the two machines apart in the log.
        /// </summary>
        public void cardHolder_0_card_to_album_10() {
            Log.Info("Sending event cardHolder_0 card_to_album_10");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_10")));
        }

        public void cardHolder_0_card_to_album_10_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolder_0 card_to_album_10");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_10")));
            } else {
                _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_10"));
            }
        }

        public void cardHolder_0_card_to_album_11() {
            Log.Info("Sending event cardHolder_0 card_to_album_11");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_11")));
        }

        public void cardHolder_0_card_to_album_11_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolder_0 card_to_album_11");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_11")));
            } else {
                _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_11"));
            }
        }

        /// <summary>
        /// card_to_album_16 for _cardHolder_0, queued with MarshalAsync.
        /// </summary>
        public void cardHolder_0_card_to_album_16() {
            Log.Info("Sending event cardHolder_0 card_to_album_16");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_16")));
        }

        public void cardHolder_0_card_to_album_16_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolder_0 card_to_album_16");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_16")));
            } else {
                _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_16"));
            }
        }

        public void cardHolder_0_card_to_album_14() {
            Log.Info("Sending event cardHolder_0 card_to_album_14");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_14")));
        }

        public void cardHolder_0_card_to_album_14_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolder_0 card_to_album_14");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_14")));
            } else {
                _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_14"));
            }
        }

        /// <summary>
        /// card_to_album_15 for _cardHolder_0.
        /// </summary>
        public void cardHolder_0_card_to_album_15() {
            Log.Info("Sending event cardHolder_0 card_to_album_15");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_15")));
        }

        public void cardHolder_0_card_to_album_15_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolder_0 card_to_album_15");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_15")));
            } else {
                _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_15"));
            }
        }

        /// <summary>
        /// scratch_to_card for _cardHolder_0, separate from the scratch event sent by the pair
        /// above. The two names are distinct strings and are matched as such.
        /// </summary>
        public void cardHolder_0_scratch_to_card() {
            Log.Info("Sending event cardHolder_0 scratch_to_card");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("scratch_to_card")));
        }

        /// <summary>
        /// The default marshals and logs, and false sends directly with no log.
        /// </summary>
        public void cardHolder_0_scratch_to_card_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolder_0 scratch_to_card");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("scratch_to_card")));
            } else {
                _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("scratch_to_card"));
            }
        }

        /// <summary>
        /// card_to_album_17 for _cardHolder_0.
        /// </summary>
        public void cardHolder_0_card_to_album_17() {
            Log.Info("Sending event cardHolder_0 card_to_album_17");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_17")));
        }

        public void cardHolder_0_card_to_album_17_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolder_0 card_to_album_17");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_17")));
            } else {
                _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_17"));
            }
        }

        /// <summary>
        /// Fire-and-forget send of card_to_album_0 to _cardHolder_0, built the same way as the
        /// other plain methods: log, then MarshalAsync with Game.
        /// </summary>
        public void cardHolder_0_card_to_album_0() {
            Log.Info("Sending event cardHolder_0 card_to_album_0");
            // The lambda reads _cardHolder_0 when it runs, so the machine current at that moment
            // receives the event.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_0")));
        }

    }
}
