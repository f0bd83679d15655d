/*
 * Sends named string events to the state machines of several node fields of WarViewBase, with one
 * public method for each node-and-event pair. Most pairs come as two methods. The plain one logs,
 * then passes a delegate that calls SendEvent to Pulse.ContextMarshaller.MarshalAsync with Game as
 * the context. The _Sync one does the same through Marshal by default, or, when passed false,
 * calls SendEvent directly on the caller's thread without logging. The only state used is the
 * _dot_ fields, their StateMachine objects and Game, so these must be assigned before any method
 * here is called.
 */
#pragma warning disable 109

using Pulse.Scene;
using Pulse.Events;

using Solrivex.FeaturePlugins.War;


namespace Solrivex.FeaturePlugins.War.BaseViews
{
    public partial class WarViewBase : Node 
    {
        /// <summary>
        /// Logs on the calling thread before anything is marshalled, so the entry appears even if
        /// the queued send has not yet run or later throws.
        /// </summary>
        public void dot_Hearts_9_dot_basic() {
            Log.Info("Sending event dot_Hearts_9 dot_basic");
            // The ParamEvent is built inside the lambda, so a fresh event object is created when
            // the marshalled delegate executes, not when this method is called; _dot_Hearts_9 is
            // also read at that later point.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _dot_Hearts_9.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")); });
        }
        /// <summary>
        /// marshal defaults to true, so a bare call logs and sends through Marshal instead of
        /// MarshalAsync; passing false bypasses Game entirely.
        /// </summary>
        public void dot_Hearts_9_dot_basic_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event dot_Hearts_9 dot_basic");
                // Same delegate as the async sibling, differing only in the marshaller method
                // used, so both variants deliver the identical "dot_basic" event.
                Pulse.ContextMarshaller.Marshal(Game, () => { _dot_Hearts_9.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")); });
            } else {
                // The unmarshalled branch makes no Log.Info call, so sends made with marshal set
                // to false leave no trace in the log.
                _dot_Hearts_9.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
            }
        }


        /// <summary>
        /// The _dot_Clubs_9 group offers seven events, each as an async method and a _Sync method,
        /// and every method addresses the same field's StateMachine.
        /// </summary>
        public void dot_Clubs_9_dot_hide() {
            Log.Info("Sending event dot_Clubs_9 dot_hide");
            // This method returns right after MarshalAsync is called and never waits on the send
            // itself, so the order between two such calls is whatever MarshalAsync gives.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _dot_Clubs_9.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")); });
        }
        /// <summary>
        /// Example: dot_Clubs_9_dot_hide_Sync(false) skips the log and calls SendEvent with
        /// "dot_hide" right away; dot_Clubs_9_dot_hide_Sync() logs "Sending event dot_Clubs_9
        /// dot_hide" and goes through Marshal.
        /// </summary>
        public void dot_Clubs_9_dot_hide_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event dot_Clubs_9 dot_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => { _dot_Clubs_9.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")); });
            } else {
                // A null _dot_Clubs_9 or StateMachine throws here on the caller's thread, whereas
                // on the marshalled paths the same dereference happens only inside the delegate.
                _dot_Clubs_9.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
            }
        }
        /// <summary>
        /// The event string "dot_silver_static" is a separate literal from "dot_silver"; the
        /// receiving state machine treats them as different names, so the two methods are not
        /// interchangeable.
        /// </summary>
        public void dot_Clubs_9_dot_silver_static() {
            Log.Info("Sending event dot_Clubs_9 dot_silver_static");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _dot_Clubs_9.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")); });
        }
        /// <summary>
        /// Like every _Sync method here, the flag only chooses between Marshal and a direct call;
        /// the event name and target are fixed.
        /// </summary>
        public void dot_Clubs_9_dot_silver_static_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event dot_Clubs_9 dot_silver_static");
                Pulse.ContextMarshaller.Marshal(Game, () => { _dot_Clubs_9.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")); });
            } else {
                _dot_Clubs_9.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
            }
        }
        /// <summary>
        /// The log message and the event string are written out separately in each method, so
        /// renaming an event means changing both literals or the log will name the wrong event.
        /// </summary>
        public void dot_Clubs_9_gift_active_static() {
            Log.Info("Sending event dot_Clubs_9 gift_active_static");
            // Sends "gift_active_static" to _dot_Clubs_9 via MarshalAsync, with Game as the
            // context object handed to the marshaller.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _dot_Clubs_9.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static")); });
        }
        /// <summary>
        /// With marshal true, the log line runs before Marshal is called, so it is written whether
        /// or not the marshalled send completes.
        /// </summary>
        public void dot_Clubs_9_gift_active_static_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event dot_Clubs_9 gift_active_static");
                Pulse.ContextMarshaller.Marshal(Game, () => { _dot_Clubs_9.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static")); });
            } else {
                _dot_Clubs_9.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
            }
        }
        /// <summary>
        /// "dot_silver" differs from "dot_silver_static" only by suffix; the string passed to
        /// SendEvent is the only thing that tells them apart.
        /// </summary>
        public void dot_Clubs_9_dot_silver() {
            Log.Info("Sending event dot_Clubs_9 dot_silver");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _dot_Clubs_9.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")); });
        }
        /// <summary>
        /// Default true keeps the logged, marshalled path; false sends "dot_silver" to _dot_Clubs_9
        /// immediately on the current thread.
        /// </summary>
        public void dot_Clubs_9_dot_silver_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event dot_Clubs_9 dot_silver");
                Pulse.ContextMarshaller.Marshal(Game, () => { _dot_Clubs_9.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")); });
            } else {
                _dot_Clubs_9.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
            }
        }
        /// <summary>
        /// Sends "gift_active" through MarshalAsync; as with the other pairs, it is distinct from
        /// the "gift_active_static" method above.
        /// </summary>
        public void dot_Clubs_9_gift_active() {
            Log.Info("Sending event dot_Clubs_9 gift_active");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _dot_Clubs_9.StateMachine.SendEvent(new ParamEvent<string>("gift_active")); });
        }
        /// <summary>
        /// Mirrors dot_Clubs_9_gift_active but with a choice between Marshal and a direct
        /// SendEvent; only the marshalled branch logs.
        /// </summary>
        public void dot_Clubs_9_gift_active_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event dot_Clubs_9 gift_active");
                Pulse.ContextMarshaller.Marshal(Game, () => { _dot_Clubs_9.StateMachine.SendEvent(new ParamEvent<string>("gift_active")); });
            } else {
                _dot_Clubs_9.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
            }
        }
        /// <summary>
        /// The "gift_basic" event for _dot_Clubs_9 goes through the same log-then-MarshalAsync
        /// sequence as its siblings.
        /// </summary>
        public void dot_Clubs_9_gift_basic() {
            Log.Info("Sending event dot_Clubs_9 gift_basic");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _dot_Clubs_9.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")); });
        }
        /// <summary>
        /// Example: dot_Clubs_9_gift_basic_Sync(true) logs "Sending event dot_Clubs_9 gift_basic",
        /// then passes the send to Marshal with Game.
        /// </summary>
        public void dot_Clubs_9_gift_basic_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event dot_Clubs_9 gift_basic");
                Pulse.ContextMarshaller.Marshal(Game, () => { _dot_Clubs_9.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")); });
            } else {
                _dot_Clubs_9.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
            }
        }
        /// <summary>
        /// Same "dot_basic" event name as dot_Hearts_9_dot_basic, but aimed at _dot_Clubs_9's state
        /// machine instead.
        /// </summary>
        public void dot_Clubs_9_dot_basic() {
            Log.Info("Sending event dot_Clubs_9 dot_basic");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _dot_Clubs_9.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")); });
        }
        /// <summary>
        /// The last _dot_Clubs_9 method; like the rest, the direct branch reaches StateMachine
        /// without going through Game.
        /// </summary>
        public void dot_Clubs_9_dot_basic_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event dot_Clubs_9 dot_basic");
                Pulse.ContextMarshaller.Marshal(Game, () => { _dot_Clubs_9.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")); });
            } else {
                _dot_Clubs_9.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
            }
        }


        /// <summary>
        /// The _dot_Spades_9 group repeats the seven _dot_Clubs_9 events with the field and the log
        /// text swapped, so both literals must stay in step if either is renamed.
        /// </summary>
        public void dot_Spades_9_dot_hide() {
            Log.Info("Sending event dot_Spades_9 dot_hide");
            // The delegate captures this and reads _dot_Spades_9 when it runs, so if the field is
            // reassigned in between, the event goes to the newer node.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _dot_Spades_9.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")); });
        }
        /// <summary>
        /// Example: dot_Spades_9_dot_hide_Sync(false) calls SendEvent with "dot_hide" on
        /// _dot_Spades_9 straight away and writes no log.
        /// </summary>
        public void dot_Spades_9_dot_hide_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event dot_Spades_9 dot_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => { _dot_Spades_9.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")); });
            } else {
                _dot_Spades_9.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
            }
        }
        /// <summary>
        /// Logs and then queues "dot_silver_static" for _dot_Spades_9 through MarshalAsync.
        /// </summary>
        public void dot_Spades_9_dot_silver_static() {
            Log.Info("Sending event dot_Spades_9 dot_silver_static");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _dot_Spades_9.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")); });
        }
        /// <summary>
        /// The marshal flag decides the path; with true, the log and the Marshal call run in that
        /// order.
        /// </summary>
        public void dot_Spades_9_dot_silver_static_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event dot_Spades_9 dot_silver_static");
                Pulse.ContextMarshaller.Marshal(Game, () => { _dot_Spades_9.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")); });
            } else {
                _dot_Spades_9.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
            }
        }
        /// <summary>
        /// Sends "gift_active_static" to _dot_Spades_9 by way of MarshalAsync and returns without a
        /// result, so callers cannot tell from here whether the event was handled.
        /// </summary>
        public void dot_Spades_9_gift_active_static() {
            Log.Info("Sending event dot_Spades_9 gift_active_static");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _dot_Spades_9.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static")); });
        }
        /// <summary>
        /// Direct mode (false) is the only path where SendEvent runs inside this call, on the
        /// caller's thread, rather than in a delegate handed to the marshaller.
        /// </summary>
        public void dot_Spades_9_gift_active_static_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event dot_Spades_9 gift_active_static");
                Pulse.ContextMarshaller.Marshal(Game, () => { _dot_Spades_9.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static")); });
            } else {
                _dot_Spades_9.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
            }
        }
        /// <summary>
        /// "dot_silver" for _dot_Spades_9; the same event name goes to other fields in their own
        /// groups.
        /// </summary>
        public void dot_Spades_9_dot_silver() {
            Log.Info("Sending event dot_Spades_9 dot_silver");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _dot_Spades_9.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")); });
        }
        /// <summary>
        /// With the default true, this logs and uses Marshal; with false, it sends directly without
        /// logging.
        /// </summary>
        public void dot_Spades_9_dot_silver_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event dot_Spades_9 dot_silver");
                Pulse.ContextMarshaller.Marshal(Game, () => { _dot_Spades_9.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")); });
            } else {
                _dot_Spades_9.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
            }
        }
        /// <summary>
        /// Queues "gift_active" for _dot_Spades_9 through MarshalAsync after writing the log entry.
        /// </summary>
        public void dot_Spades_9_gift_active() {
            Log.Info("Sending event dot_Spades_9 gift_active");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _dot_Spades_9.StateMachine.SendEvent(new ParamEvent<string>("gift_active")); });
        }
        /// <summary>
        /// Same target and event as dot_Spades_9_gift_active, differing only in how the send is
        /// dispatched.
        /// </summary>
        public void dot_Spades_9_gift_active_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event dot_Spades_9 gift_active");
                Pulse.ContextMarshaller.Marshal(Game, () => { _dot_Spades_9.StateMachine.SendEvent(new ParamEvent<string>("gift_active")); });
            } else {
                _dot_Spades_9.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
            }
        }
        /// <summary>
        /// Logs, then sends "gift_basic" to _dot_Spades_9 inside a MarshalAsync delegate.
        /// </summary>
        public void dot_Spades_9_gift_basic() {
            Log.Info("Sending event dot_Spades_9 gift_basic");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _dot_Spades_9.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")); });
        }
        /// <summary>
        /// Example: dot_Spades_9_gift_basic_Sync() takes the default true, logs "Sending event
        /// dot_Spades_9 gift_basic", then calls Marshal.
        /// </summary>
        public void dot_Spades_9_gift_basic_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event dot_Spades_9 gift_basic");
                Pulse.ContextMarshaller.Marshal(Game, () => { _dot_Spades_9.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")); });
            } else {
                _dot_Spades_9.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
            }
        }
        /// <summary>
        /// "dot_basic" for _dot_Spades_9; a new ParamEvent is made each time the delegate runs.
        /// </summary>
        public void dot_Spades_9_dot_basic() {
            Log.Info("Sending event dot_Spades_9 dot_basic");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _dot_Spades_9.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")); });
        }
        /// <summary>
        /// The last _dot_Spades_9 method; the false branch calls SendEvent with no log entry.
        /// </summary>
        public void dot_Spades_9_dot_basic_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event dot_Spades_9 dot_basic");
                Pulse.ContextMarshaller.Marshal(Game, () => { _dot_Spades_9.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")); });
            } else {
                _dot_Spades_9.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
            }
        }


        /// <summary>
        /// The _dot_Diamonds_8 group exposes the same seven event names as the nine groups above,
        /// each with an async method and a _Sync method.
        /// </summary>
        public void dot_Diamonds_8_dot_hide() {
            Log.Info("Sending event dot_Diamonds_8 dot_hide");
            // Game is passed as the marshalling context here just as in every other method, so
            // every event in this file is routed with the same context object.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _dot_Diamonds_8.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")); });
        }
        /// <summary>
        /// Example: dot_Diamonds_8_dot_hide_Sync(false) sends "dot_hide" directly; with true it
        /// logs first and goes through Marshal.
        /// </summary>
        public void dot_Diamonds_8_dot_hide_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event dot_Diamonds_8 dot_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => { _dot_Diamonds_8.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")); });
            } else {
                _dot_Diamonds_8.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
            }
        }
        /// <summary>
        /// Logs and queues "dot_silver_static" for _dot_Diamonds_8 via MarshalAsync.
        /// </summary>
        public void dot_Diamonds_8_dot_silver_static() {
            Log.Info("Sending event dot_Diamonds_8 dot_silver_static");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _dot_Diamonds_8.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")); });
        }
        /// <summary>
        /// Only the marshalled branch logs, so a trace of this event in the log means it was sent
        /// with marshal set to true or through the async method.
        /// </summary>
        public void dot_Diamonds_8_dot_silver_static_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event dot_Diamonds_8 dot_silver_static");
                Pulse.ContextMarshaller.Marshal(Game, () => { _dot_Diamonds_8.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")); });
            } else {
                _dot_Diamonds_8.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
            }
        }
        /// <summary>
        /// "gift_active_static" goes to _dot_Diamonds_8 through the MarshalAsync path.
        /// </summary>
        public void dot_Diamonds_8_gift_active_static() {
            Log.Info("Sending event dot_Diamonds_8 gift_active_static");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _dot_Diamonds_8.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static")); });
        }
        /// <summary>
        /// The direct branch needs _dot_Diamonds_8 and its StateMachine to be non-null at call
        /// time, or it throws on the caller's thread.
        /// </summary>
        public void dot_Diamonds_8_gift_active_static_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event dot_Diamonds_8 gift_active_static");
                Pulse.ContextMarshaller.Marshal(Game, () => { _dot_Diamonds_8.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static")); });
            } else {
                _dot_Diamonds_8.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
            }
        }
        /// <summary>
        /// Sends "dot_silver" to _dot_Diamonds_8 through a MarshalAsync delegate.
        /// </summary>
        public void dot_Diamonds_8_dot_silver() {
            Log.Info("Sending event dot_Diamonds_8 dot_silver");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _dot_Diamonds_8.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")); });
        }
        /// <summary>
        /// With the default flag, logs and then calls Marshal; with false, calls SendEvent at once.
        /// </summary>
        public void dot_Diamonds_8_dot_silver_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event dot_Diamonds_8 dot_silver");
                Pulse.ContextMarshaller.Marshal(Game, () => { _dot_Diamonds_8.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")); });
            } else {
                _dot_Diamonds_8.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
            }
        }
        /// <summary>
        /// Queues "gift_active" for _dot_Diamonds_8 after logging.
        /// </summary>
        public void dot_Diamonds_8_gift_active() {
            Log.Info("Sending event dot_Diamonds_8 gift_active");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _dot_Diamonds_8.StateMachine.SendEvent(new ParamEvent<string>("gift_active")); });
        }
        /// <summary>
        /// Mirrors the async gift_active method, with a choice of dispatch and no log on the direct
        /// path.
        /// </summary>
        public void dot_Diamonds_8_gift_active_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event dot_Diamonds_8 gift_active");
                Pulse.ContextMarshaller.Marshal(Game, () => { _dot_Diamonds_8.StateMachine.SendEvent(new ParamEvent<string>("gift_active")); });
            } else {
                _dot_Diamonds_8.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
            }
        }
        /// <summary>
        /// Logs, then sends "gift_basic" to _dot_Diamonds_8 through MarshalAsync.
        /// </summary>
        public void dot_Diamonds_8_gift_basic() {
            Log.Info("Sending event dot_Diamonds_8 gift_basic");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _dot_Diamonds_8.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")); });
        }
        /// <summary>
        /// Example: dot_Diamonds_8_gift_basic_Sync(true) logs "Sending event dot_Diamonds_8
        /// gift_basic" and passes the send to Marshal.
        /// </summary>
        public void dot_Diamonds_8_gift_basic_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event dot_Diamonds_8 gift_basic");
                Pulse.ContextMarshaller.Marshal(Game, () => { _dot_Diamonds_8.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")); });
            } else {
                _dot_Diamonds_8.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
            }
        }
        /// <summary>
        /// Sends "dot_basic" to _dot_Diamonds_8 via MarshalAsync.
        /// </summary>
        public void dot_Diamonds_8_dot_basic() {
            Log.Info("Sending event dot_Diamonds_8 dot_basic");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _dot_Diamonds_8.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")); });
        }
        /// <summary>
        /// Final _dot_Diamonds_8 method; the marshal flag picks between Marshal and a direct
        /// SendEvent.
        /// </summary>
        public void dot_Diamonds_8_dot_basic_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event dot_Diamonds_8 dot_basic");
                Pulse.ContextMarshaller.Marshal(Game, () => { _dot_Diamonds_8.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")); });
            } else {
                _dot_Diamonds_8.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
            }
        }


        /// <summary>
        /// The _dot_Hearts_8 group has the same seven events and the same two-method shape as the
        /// _dot_Diamonds_8 group.
        /// </summary>
        public void dot_Hearts_8_dot_hide() {
            Log.Info("Sending event dot_Hearts_8 dot_hide");
            // Logs, then queues "dot_hide" for _dot_Hearts_8 through MarshalAsync with Game.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _dot_Hearts_8.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")); });
        }
        /// <summary>
        /// Example: dot_Hearts_8_dot_hide_Sync(false) skips logging and sends "dot_hide" on the
        /// current thread.
        /// </summary>
        public void dot_Hearts_8_dot_hide_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event dot_Hearts_8 dot_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => { _dot_Hearts_8.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")); });
            } else {
                _dot_Hearts_8.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
            }
        }
        /// <summary>
        /// Sends "dot_silver_static" to _dot_Hearts_8 through MarshalAsync after logging.
        /// </summary>
        public void dot_Hearts_8_dot_silver_static() {
            Log.Info("Sending event dot_Hearts_8 dot_silver_static");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _dot_Hearts_8.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")); });
        }
        /// <summary>
        /// With true, logs and calls Marshal; with false, sends directly.
        /// </summary>
        public void dot_Hearts_8_dot_silver_static_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event dot_Hearts_8 dot_silver_static");
                Pulse.ContextMarshaller.Marshal(Game, () => { _dot_Hearts_8.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")); });
            } else {
                _dot_Hearts_8.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
            }
        }
        /// <summary>
        /// Queues "gift_active_static" for _dot_Hearts_8 via MarshalAsync.
        /// </summary>
        public void dot_Hearts_8_gift_active_static() {
            Log.Info("Sending event dot_Hearts_8 gift_active_static");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _dot_Hearts_8.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static")); });
        }
        /// <summary>
        /// The direct branch is the only one that runs SendEvent before this method returns; the
        /// others leave it to the marshaller.
        /// </summary>
        public void dot_Hearts_8_gift_active_static_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event dot_Hearts_8 gift_active_static");
                Pulse.ContextMarshaller.Marshal(Game, () => { _dot_Hearts_8.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static")); });
            } else {
                _dot_Hearts_8.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
            }
        }
        /// <summary>
        /// Sends "dot_silver" to _dot_Hearts_8 in a MarshalAsync delegate.
        /// </summary>
        public void dot_Hearts_8_dot_silver() {
            Log.Info("Sending event dot_Hearts_8 dot_silver");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _dot_Hearts_8.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")); });
        }
        /// <summary>
        /// The default flag keeps the logged, marshalled path for "dot_silver".
        /// </summary>
        public void dot_Hearts_8_dot_silver_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event dot_Hearts_8 dot_silver");
                Pulse.ContextMarshaller.Marshal(Game, () => { _dot_Hearts_8.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")); });
            } else {
                _dot_Hearts_8.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
            }
        }
        /// <summary>
        /// Logs, then queues "gift_active" for _dot_Hearts_8.
        /// </summary>
        public void dot_Hearts_8_gift_active() {
            Log.Info("Sending event dot_Hearts_8 gift_active");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _dot_Hearts_8.StateMachine.SendEvent(new ParamEvent<string>("gift_active")); });
        }
        /// <summary>
        /// Same event as the async method above, with a choice of dispatch; no log when marshal is
        /// false.
        /// </summary>
        public void dot_Hearts_8_gift_active_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event dot_Hearts_8 gift_active");
                Pulse.ContextMarshaller.Marshal(Game, () => { _dot_Hearts_8.StateMachine.SendEvent(new ParamEvent<string>("gift_active")); });
            } else {
                _dot_Hearts_8.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
            }
        }
        /// <summary>
        /// Sends "gift_basic" to _dot_Hearts_8 through MarshalAsync.
        /// </summary>
        public void dot_Hearts_8_gift_basic() {
            Log.Info("Sending event dot_Hearts_8 gift_basic");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _dot_Hearts_8.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")); });
        }
        /// <summary>
        /// Example: dot_Hearts_8_gift_basic_Sync() logs "Sending event dot_Hearts_8 gift_basic" and
        /// then calls Marshal with Game.
        /// </summary>
        public void dot_Hearts_8_gift_basic_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event dot_Hearts_8 gift_basic");
                Pulse.ContextMarshaller.Marshal(Game, () => { _dot_Hearts_8.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")); });
            } else {
                _dot_Hearts_8.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
            }
        }
        /// <summary>
        /// Queues "dot_basic" for _dot_Hearts_8 after logging.
        /// </summary>
        public void dot_Hearts_8_dot_basic() {
            Log.Info("Sending event dot_Hearts_8 dot_basic");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _dot_Hearts_8.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")); });
        }
        /// <summary>
        /// Last _dot_Hearts_8 method; the false branch sends without logging or marshalling.
        /// </summary>
        public void dot_Hearts_8_dot_basic_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event dot_Hearts_8 dot_basic");
                Pulse.ContextMarshaller.Marshal(Game, () => { _dot_Hearts_8.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")); });
            } else {
                _dot_Hearts_8.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
            }
        }


        /// <summary>
        /// The _dot_Clubs_8 group offers four events: dot_hide, dot_silver_static and
        /// gift_active_static each as an async and a _Sync method, and dot_silver only as the async
        /// method.
        /// </summary>
        public void dot_Clubs_8_dot_hide() {
            Log.Info("Sending event dot_Clubs_8 dot_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _dot_Clubs_8.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")); });
        }
        /// <summary>
        /// Example: dot_Clubs_8_dot_hide_Sync(false) sends "dot_hide" directly to _dot_Clubs_8 with
        /// no log entry.
        /// </summary>
        public void dot_Clubs_8_dot_hide_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event dot_Clubs_8 dot_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => { _dot_Clubs_8.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")); });
            } else {
                _dot_Clubs_8.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
            }
        }
        /// <summary>
        /// Logs, then queues "dot_silver_static" for _dot_Clubs_8 via MarshalAsync.
        /// </summary>
        public void dot_Clubs_8_dot_silver_static() {
            Log.Info("Sending event dot_Clubs_8 dot_silver_static");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _dot_Clubs_8.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")); });
        }
        /// <summary>
        /// With true, logs and calls Marshal; with false, calls SendEvent at once.
        /// </summary>
        public void dot_Clubs_8_dot_silver_static_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event dot_Clubs_8 dot_silver_static");
                Pulse.ContextMarshaller.Marshal(Game, () => { _dot_Clubs_8.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")); });
            } else {
                _dot_Clubs_8.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
            }
        }
        /// <summary>
        /// Sends "gift_active_static" to _dot_Clubs_8 through MarshalAsync.
        /// </summary>
        public void dot_Clubs_8_gift_active_static() {
            Log.Info("Sending event dot_Clubs_8 gift_active_static");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _dot_Clubs_8.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static")); });
        }
        /// <summary>
        /// Same event as the async method above, dispatched either through Marshal or directly on
        /// the caller's thread.
        /// </summary>
        public void dot_Clubs_8_gift_active_static_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event dot_Clubs_8 gift_active_static");
                Pulse.ContextMarshaller.Marshal(Game, () => { _dot_Clubs_8.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static")); });
            } else {
                _dot_Clubs_8.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
            }
        }
        /// <summary>
        /// For _dot_Clubs_8, "dot_silver" can only be sent through this logged MarshalAsync method;
        /// no _Sync form exists for it, so callers needing the Marshal or direct path must call
        /// SendEvent on the field themselves.
        /// </summary>
        public void dot_Clubs_8_dot_silver() {
            Log.Info("Sending event dot_Clubs_8 dot_silver");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _dot_Clubs_8.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")); });
        }
    }
}
