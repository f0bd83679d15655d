/*
 * Defines methods that drive the state machines of five child elements of the War view
 * (_dot_Hearts_3, _dot_Clubs_3, _dot_Spades_3, _dot_Diamonds_2 and _dot_Hearts_2) by sending
 * string-named events such as dot_hide, dot_silver or gift_active. Each method wraps one event
 * name in a new Pulse.Events.ParamEvent<string> and passes it to that element's
 * StateMachine.SendEvent. Plain-named methods log the event and hand the send to
 * ContextMarshaller.MarshalAsync with Game as the context. Methods ending in _Sync take a marshal
 * flag: when true they log and use ContextMarshaller.Marshal, and when false they call SendEvent
 * directly on the caller's thread without logging. The element fields and Game are declared in
 * other parts of this partial class and must be assigned before any of these methods run.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Input;


namespace Solrivex.FeaturePlugins.War.BaseViews
{
    /// <summary>
    /// Base class for the War view, containing helper methods and child node references.
    /// </summary>
    public partial class WarViewBase : Node
        {
            /// <summary>
            /// Sends "dot_hide" to _dot_Hearts_3; marshal defaults to true, so a plain call takes
            /// the logged, marshalled branch.
            /// </summary>
            public void dot_Hearts_3_dot_hide_Sync(bool marshal = true)
            {
                // With marshal true, the send goes through ContextMarshaller.Marshal with Game as
                // the context; with false, it runs immediately in the caller's context.
                if (marshal)
                {
                    // The log line is written on the calling thread before the work is handed off,
                    // so it shows up even if the event itself is handled later.
                    Log.Info("Sending event dot_Hearts_3 dot_hide");
                    // The lambda captures this, not the element, so _dot_Hearts_3 is read when the
                    // lambda executes; if the field is reassigned in between, the new element gets
                    // the event, and a null field throws at that point.
                    ContextMarshaller.Marshal(Game, () => _dot_Hearts_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_hide")));
                }
                else
                {
                    // No log is written on this path, so a caller that passes false leaves no
                    // "Sending event" trace. The caller must already be in whatever context Game's
                    // marshalling would otherwise have provided.
                    _dot_Hearts_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_hide"));
                }
            }
            /// <summary>
            /// Queues "dot_silver_static" for _dot_Hearts_3 through MarshalAsync and returns
            /// without waiting for SendEvent to run.
            /// </summary>
            public void dot_Hearts_3_dot_silver_static()
            {
                // The log comes before MarshalAsync, so its order in the log reflects when callers
                // asked for events, not when the state machine processed them.
                Log.Info("Sending event dot_Hearts_3 dot_silver_static");
                // A fresh ParamEvent is built inside the lambda on each call, so two calls deliver
                // two separate event objects; this code does no de-duplication.
                ContextMarshaller.MarshalAsync(Game, () => _dot_Hearts_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver_static")));
            }
            /// <summary>
            /// Same event as the method above, but through Marshal, or sent directly when marshal
            /// is false.
            /// </summary>
            public void dot_Hearts_3_dot_silver_static_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event dot_Hearts_3 dot_silver_static");
                    ContextMarshaller.Marshal(Game, () => _dot_Hearts_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver_static")));
                }
                else
                {
                    _dot_Hearts_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver_static"));
                }
            }
            /// <summary>
            /// The event string "gift_active_static" is passed as a literal. The compiler does not
            /// check it against the names the state machine understands, so spelling must match
            /// exactly.
            /// </summary>
            public void dot_Hearts_3_gift_active_static()
            {
                Log.Info("Sending event dot_Hearts_3 gift_active_static");
                ContextMarshaller.MarshalAsync(Game, () => _dot_Hearts_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active_static")));
            }
            /// <summary>
            /// Synchronous counterpart of the method above. Passing false skips both the log and
            /// the marshalling step.
            /// </summary>
            public void dot_Hearts_3_gift_active_static_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event dot_Hearts_3 gift_active_static");
                    ContextMarshaller.Marshal(Game, () => _dot_Hearts_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active_static")));
                }
                else
                {
                    _dot_Hearts_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active_static"));
                }
            }
            /// <summary>
            /// "dot_silver" and "dot_silver_static" are distinct strings here; the code treats them
            /// as two unrelated events and does not decide between them.
            /// </summary>
            public void dot_Hearts_3_dot_silver()
            {
                Log.Info("Sending event dot_Hearts_3 dot_silver");
                ContextMarshaller.MarshalAsync(Game, () => _dot_Hearts_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver")));
            }
            /// <summary>
            /// Sends "dot_silver" to _dot_Hearts_3; the two branches differ only in the log and
            /// whether Marshal wraps the call.
            /// </summary>
            public void dot_Hearts_3_dot_silver_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event dot_Hearts_3 dot_silver");
                    ContextMarshaller.Marshal(Game, () => _dot_Hearts_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver")));
                }
                else
                {
                    _dot_Hearts_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver"));
                }
            }
            /// <summary>
            /// Queues "gift_active" for _dot_Hearts_3; SendEvent runs later, so any state change it
            /// causes is not yet visible when this returns.
            /// </summary>
            public void dot_Hearts_3_gift_active()
            {
                Log.Info("Sending event dot_Hearts_3 gift_active");
                ContextMarshaller.MarshalAsync(Game, () => _dot_Hearts_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active")));
            }
            /// <summary>
            /// When marshal is false, SendEvent runs inside this call. Any exception it raises
            /// therefore reaches the caller directly instead of surfacing in the marshalled
            /// context.
            /// </summary>
            public void dot_Hearts_3_gift_active_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event dot_Hearts_3 gift_active");
                    ContextMarshaller.Marshal(Game, () => _dot_Hearts_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active")));
                }
                else
                {
                    _dot_Hearts_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active"));
                }
            }
            /// <summary>
            /// Queues "gift_basic" for _dot_Hearts_3 using the same log-then-MarshalAsync sequence
            /// as the other plain-named methods.
            /// </summary>
            public void dot_Hearts_3_gift_basic()
            {
                Log.Info("Sending event dot_Hearts_3 gift_basic");
                ContextMarshaller.MarshalAsync(Game, () => _dot_Hearts_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_basic")));
            }
            /// <summary>
            /// Synchronous form of gift_basic for _dot_Hearts_3.
            /// </summary>
            public void dot_Hearts_3_gift_basic_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event dot_Hearts_3 gift_basic");
                    ContextMarshaller.Marshal(Game, () => _dot_Hearts_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_basic")));
                }
                else
                {
                    _dot_Hearts_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_basic"));
                }
            }
            /// <summary>
            /// Queues "dot_basic" for _dot_Hearts_3. Calling it repeatedly queues the event again
            /// each time, because this method keeps no record of earlier sends.
            /// </summary>
            public void dot_Hearts_3_dot_basic()
            {
                Log.Info("Sending event dot_Hearts_3 dot_basic");
                ContextMarshaller.MarshalAsync(Game, () => _dot_Hearts_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_basic")));
            }
            /// <summary>
            /// Synchronous form of dot_basic for _dot_Hearts_3. The event name appears twice in
            /// this method and in the log text, so renaming an event means changing each literal.
            /// </summary>
            public void dot_Hearts_3_dot_basic_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event dot_Hearts_3 dot_basic");
                    ContextMarshaller.Marshal(Game, () => _dot_Hearts_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_basic")));
                }
                else
                {
                    _dot_Hearts_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_basic"));
                }
            }
            /// <summary>
            /// Methods from here to the next element repeat the _dot_Hearts_3 set against
            /// _dot_Clubs_3 with the same event strings. Each element's state machine receives the
            /// same vocabulary independently.
            /// </summary>
            public void dot_Clubs_3_dot_hide()
            {
                // The log text names the field and the event so that a log entry can be traced
                // back to this method.
                Log.Info("Sending event dot_Clubs_3 dot_hide");
                // The lambda reads _dot_Clubs_3 only when MarshalAsync's work runs, not at the
                // time of this call.
                ContextMarshaller.MarshalAsync(Game, () => _dot_Clubs_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_hide")));
            }
            /// <summary>
            /// Sends "dot_hide" to _dot_Clubs_3, with marshalling unless marshal is false.
            /// </summary>
            public void dot_Clubs_3_dot_hide_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event dot_Clubs_3 dot_hide");
                    ContextMarshaller.Marshal(Game, () => _dot_Clubs_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_hide")));
                }
                else
                {
                    // This direct path bypasses Game's context, so it suits only callers already
                    // running where the element may be touched.
                    _dot_Clubs_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_hide"));
                }
            }
            /// <summary>
            /// Queues "dot_silver_static" for _dot_Clubs_3 without waiting for it to be handled.
            /// </summary>
            public void dot_Clubs_3_dot_silver_static()
            {
                Log.Info("Sending event dot_Clubs_3 dot_silver_static");
                ContextMarshaller.MarshalAsync(Game, () => _dot_Clubs_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver_static")));
            }
            /// <summary>
            /// Synchronous form of dot_silver_static for _dot_Clubs_3.
            /// </summary>
            public void dot_Clubs_3_dot_silver_static_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event dot_Clubs_3 dot_silver_static");
                    ContextMarshaller.Marshal(Game, () => _dot_Clubs_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver_static")));
                }
                else
                {
                    _dot_Clubs_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver_static"));
                }
            }
            /// <summary>
            /// Queues "gift_active_static" for _dot_Clubs_3.
            /// </summary>
            public void dot_Clubs_3_gift_active_static()
            {
                Log.Info("Sending event dot_Clubs_3 gift_active_static");
                ContextMarshaller.MarshalAsync(Game, () => _dot_Clubs_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active_static")));
            }
            /// <summary>
            /// Synchronous form of gift_active_static for _dot_Clubs_3; the default true keeps
            /// existing callers on the marshalled path.
            /// </summary>
            public void dot_Clubs_3_gift_active_static_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event dot_Clubs_3 gift_active_static");
                    ContextMarshaller.Marshal(Game, () => _dot_Clubs_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active_static")));
                }
                else
                {
                    _dot_Clubs_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active_static"));
                }
            }
            /// <summary>
            /// Queues "dot_silver" for _dot_Clubs_3.
            /// </summary>
            public void dot_Clubs_3_dot_silver()
            {
                Log.Info("Sending event dot_Clubs_3 dot_silver");
                ContextMarshaller.MarshalAsync(Game, () => _dot_Clubs_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver")));
            }
            /// <summary>
            /// Synchronous form of dot_silver for _dot_Clubs_3.
            /// </summary>
            public void dot_Clubs_3_dot_silver_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event dot_Clubs_3 dot_silver");
                    ContextMarshaller.Marshal(Game, () => _dot_Clubs_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver")));
                }
                else
                {
                    _dot_Clubs_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver"));
                }
            }
            /// <summary>
            /// Queues "gift_active" for _dot_Clubs_3. It affects only this element's state machine,
            /// not the other suits.
            /// </summary>
            public void dot_Clubs_3_gift_active()
            {
                Log.Info("Sending event dot_Clubs_3 gift_active");
                ContextMarshaller.MarshalAsync(Game, () => _dot_Clubs_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active")));
            }
            /// <summary>
            /// Synchronous form of gift_active for _dot_Clubs_3.
            /// </summary>
            public void dot_Clubs_3_gift_active_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event dot_Clubs_3 gift_active");
                    ContextMarshaller.Marshal(Game, () => _dot_Clubs_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active")));
                }
                else
                {
                    _dot_Clubs_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active"));
                }
            }
            /// <summary>
            /// Queues "gift_basic" for _dot_Clubs_3.
            /// </summary>
            public void dot_Clubs_3_gift_basic()
            {
                Log.Info("Sending event dot_Clubs_3 gift_basic");
                ContextMarshaller.MarshalAsync(Game, () => _dot_Clubs_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_basic")));
            }
            /// <summary>
            /// Synchronous form of gift_basic for _dot_Clubs_3.
            /// </summary>
            public void dot_Clubs_3_gift_basic_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event dot_Clubs_3 gift_basic");
                    ContextMarshaller.Marshal(Game, () => _dot_Clubs_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_basic")));
                }
                else
                {
                    _dot_Clubs_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_basic"));
                }
            }
            /// <summary>
            /// Queues "dot_basic" for _dot_Clubs_3.
            /// </summary>
            public void dot_Clubs_3_dot_basic()
            {
                Log.Info("Sending event dot_Clubs_3 dot_basic");
                ContextMarshaller.MarshalAsync(Game, () => _dot_Clubs_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_basic")));
            }
            /// <summary>
            /// Synchronous form of dot_basic for _dot_Clubs_3, the last _dot_Clubs_3 method here.
            /// </summary>
            public void dot_Clubs_3_dot_basic_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event dot_Clubs_3 dot_basic");
                    ContextMarshaller.Marshal(Game, () => _dot_Clubs_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_basic")));
                }
                else
                {
                    _dot_Clubs_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_basic"));
                }
            }
            /// <summary>
            /// Methods from here onward target _dot_Spades_3 using the same pattern and event
            /// names. To add a new event, copy both the plain and the _Sync form so that callers
            /// keep both choices.
            /// </summary>
            public void dot_Spades_3_dot_hide()
            {
                Log.Info("Sending event dot_Spades_3 dot_hide");
                // MarshalAsync receives Game as its context argument, as every marshalled call in
                // this file does.
                ContextMarshaller.MarshalAsync(Game, () => _dot_Spades_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_hide")));
            }
            /// <summary>
            /// Sends "dot_hide" to _dot_Spades_3, marshalled unless marshal is false.
            /// </summary>
            public void dot_Spades_3_dot_hide_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event dot_Spades_3 dot_hide");
                    ContextMarshaller.Marshal(Game, () => _dot_Spades_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_hide")));
                }
                else
                {
                    _dot_Spades_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_hide"));
                }
            }
            /// <summary>
            /// Queues "dot_silver_static" for _dot_Spades_3.
            /// </summary>
            public void dot_Spades_3_dot_silver_static()
            {
                Log.Info("Sending event dot_Spades_3 dot_silver_static");
                ContextMarshaller.MarshalAsync(Game, () => _dot_Spades_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver_static")));
            }
            /// <summary>
            /// Synchronous form of dot_silver_static for _dot_Spades_3.
            /// </summary>
            public void dot_Spades_3_dot_silver_static_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event dot_Spades_3 dot_silver_static");
                    ContextMarshaller.Marshal(Game, () => _dot_Spades_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver_static")));
                }
                else
                {
                    _dot_Spades_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver_static"));
                }
            }
            /// <summary>
            /// Queues "gift_active_static" for _dot_Spades_3.
            /// </summary>
            public void dot_Spades_3_gift_active_static()
            {
                Log.Info("Sending event dot_Spades_3 gift_active_static");
                ContextMarshaller.MarshalAsync(Game, () => _dot_Spades_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active_static")));
            }
            /// <summary>
            /// Synchronous form of gift_active_static for _dot_Spades_3.
            /// </summary>
            public void dot_Spades_3_gift_active_static_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event dot_Spades_3 gift_active_static");
                    ContextMarshaller.Marshal(Game, () => _dot_Spades_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active_static")));
                }
                else
                {
                    _dot_Spades_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active_static"));
                }
            }
            /// <summary>
            /// Queues "dot_silver" for _dot_Spades_3.
            /// </summary>
            public void dot_Spades_3_dot_silver()
            {
                Log.Info("Sending event dot_Spades_3 dot_silver");
                ContextMarshaller.MarshalAsync(Game, () => _dot_Spades_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver")));
            }
            /// <summary>
            /// Synchronous form of dot_silver for _dot_Spades_3.
            /// </summary>
            public void dot_Spades_3_dot_silver_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event dot_Spades_3 dot_silver");
                    ContextMarshaller.Marshal(Game, () => _dot_Spades_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver")));
                }
                else
                {
                    _dot_Spades_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver"));
                }
            }
            /// <summary>
            /// Queues "gift_active" for _dot_Spades_3.
            /// </summary>
            public void dot_Spades_3_gift_active()
            {
                Log.Info("Sending event dot_Spades_3 gift_active");
                ContextMarshaller.MarshalAsync(Game, () => _dot_Spades_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active")));
            }
            /// <summary>
            /// Synchronous form of gift_active for _dot_Spades_3.
            /// </summary>
            public void dot_Spades_3_gift_active_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event dot_Spades_3 gift_active");
                    ContextMarshaller.Marshal(Game, () => _dot_Spades_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active")));
                }
                else
                {
                    _dot_Spades_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active"));
                }
            }
            /// <summary>
            /// Queues "gift_basic" for _dot_Spades_3.
            /// </summary>
            public void dot_Spades_3_gift_basic()
            {
                Log.Info("Sending event dot_Spades_3 gift_basic");
                ContextMarshaller.MarshalAsync(Game, () => _dot_Spades_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_basic")));
            }
            /// <summary>
            /// Synchronous form of gift_basic for _dot_Spades_3.
            /// </summary>
            public void dot_Spades_3_gift_basic_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event dot_Spades_3 gift_basic");
                    ContextMarshaller.Marshal(Game, () => _dot_Spades_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_basic")));
                }
                else
                {
                    _dot_Spades_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_basic"));
                }
            }
            /// <summary>
            /// Queues "dot_basic" for _dot_Spades_3.
            /// </summary>
            public void dot_Spades_3_dot_basic()
            {
                Log.Info("Sending event dot_Spades_3 dot_basic");
                ContextMarshaller.MarshalAsync(Game, () => _dot_Spades_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_basic")));
            }
            /// <summary>
            /// Synchronous form of dot_basic for _dot_Spades_3.
            /// </summary>
            public void dot_Spades_3_dot_basic_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event dot_Spades_3 dot_basic");
                    ContextMarshaller.Marshal(Game, () => _dot_Spades_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_basic")));
                }
                else
                {
                    _dot_Spades_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_basic"));
                }
            }
            /// <summary>
            /// Methods from here onward target _dot_Diamonds_2. The suffix in the field name is
            /// part of the name as written, and the code does not interpret it.
            /// </summary>
            public void dot_Diamonds_2_dot_hide()
            {
                Log.Info("Sending event dot_Diamonds_2 dot_hide");
                // Events queued through MarshalAsync from several of these methods are handed to
                // ContextMarshaller in call order. Any ordering beyond that depends on
                // ContextMarshaller.
                ContextMarshaller.MarshalAsync(Game, () => _dot_Diamonds_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_hide")));
            }
            /// <summary>
            /// Sends "dot_hide" to _dot_Diamonds_2, marshalled unless marshal is false.
            /// </summary>
            public void dot_Diamonds_2_dot_hide_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event dot_Diamonds_2 dot_hide");
                    ContextMarshaller.Marshal(Game, () => _dot_Diamonds_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_hide")));
                }
                else
                {
                    _dot_Diamonds_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_hide"));
                }
            }
            /// <summary>
            /// Queues "dot_silver_static" for _dot_Diamonds_2.
            /// </summary>
            public void dot_Diamonds_2_dot_silver_static()
            {
                Log.Info("Sending event dot_Diamonds_2 dot_silver_static");
                ContextMarshaller.MarshalAsync(Game, () => _dot_Diamonds_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver_static")));
            }
            /// <summary>
            /// Synchronous form of dot_silver_static for _dot_Diamonds_2.
            /// </summary>
            public void dot_Diamonds_2_dot_silver_static_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event dot_Diamonds_2 dot_silver_static");
                    ContextMarshaller.Marshal(Game, () => _dot_Diamonds_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver_static")));
                }
                else
                {
                    _dot_Diamonds_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver_static"));
                }
            }
            /// <summary>
            /// Queues "gift_active_static" for _dot_Diamonds_2.
            /// </summary>
            public void dot_Diamonds_2_gift_active_static()
            {
                Log.Info("Sending event dot_Diamonds_2 gift_active_static");
                ContextMarshaller.MarshalAsync(Game, () => _dot_Diamonds_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active_static")));
            }
            /// <summary>
            /// Synchronous form of gift_active_static for _dot_Diamonds_2.
            /// </summary>
            public void dot_Diamonds_2_gift_active_static_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event dot_Diamonds_2 gift_active_static");
                    ContextMarshaller.Marshal(Game, () => _dot_Diamonds_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active_static")));
                }
                else
                {
                    _dot_Diamonds_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active_static"));
                }
            }
            /// <summary>
            /// Queues "dot_silver" for _dot_Diamonds_2.
            /// </summary>
            public void dot_Diamonds_2_dot_silver()
            {
                Log.Info("Sending event dot_Diamonds_2 dot_silver");
                ContextMarshaller.MarshalAsync(Game, () => _dot_Diamonds_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver")));
            }
            /// <summary>
            /// Synchronous form of dot_silver for _dot_Diamonds_2.
            /// </summary>
            public void dot_Diamonds_2_dot_silver_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event dot_Diamonds_2 dot_silver");
                    ContextMarshaller.Marshal(Game, () => _dot_Diamonds_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver")));
                }
                else
                {
                    _dot_Diamonds_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver"));
                }
            }
            /// <summary>
            /// Queues "gift_active" for _dot_Diamonds_2.
            /// </summary>
            public void dot_Diamonds_2_gift_active()
            {
                Log.Info("Sending event dot_Diamonds_2 gift_active");
                ContextMarshaller.MarshalAsync(Game, () => _dot_Diamonds_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active")));
            }
            /// <summary>
            /// Synchronous form of gift_active for _dot_Diamonds_2.
            /// </summary>
            public void dot_Diamonds_2_gift_active_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event dot_Diamonds_2 gift_active");
                    ContextMarshaller.Marshal(Game, () => _dot_Diamonds_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active")));
                }
                else
                {
                    _dot_Diamonds_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active"));
                }
            }
            /// <summary>
            /// Queues "gift_basic" for _dot_Diamonds_2.
            /// </summary>
            public void dot_Diamonds_2_gift_basic()
            {
                Log.Info("Sending event dot_Diamonds_2 gift_basic");
                ContextMarshaller.MarshalAsync(Game, () => _dot_Diamonds_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_basic")));
            }
            /// <summary>
            /// Synchronous form of gift_basic for _dot_Diamonds_2.
            /// </summary>
            public void dot_Diamonds_2_gift_basic_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event dot_Diamonds_2 gift_basic");
                    ContextMarshaller.Marshal(Game, () => _dot_Diamonds_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_basic")));
                }
                else
                {
                    _dot_Diamonds_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_basic"));
                }
            }
            /// <summary>
            /// Queues "dot_basic" for _dot_Diamonds_2.
            /// </summary>
            public void dot_Diamonds_2_dot_basic()
            {
                Log.Info("Sending event dot_Diamonds_2 dot_basic");
                ContextMarshaller.MarshalAsync(Game, () => _dot_Diamonds_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_basic")));
            }
            /// <summary>
            /// Synchronous form of dot_basic for _dot_Diamonds_2.
            /// </summary>
            public void dot_Diamonds_2_dot_basic_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event dot_Diamonds_2 dot_basic");
                    ContextMarshaller.Marshal(Game, () => _dot_Diamonds_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_basic")));
                }
                else
                {
                    _dot_Diamonds_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_basic"));
                }
            }
            /// <summary>
            /// Methods from here onward target _dot_Hearts_2, a separate field from _dot_Hearts_3.
            /// Events sent here do not reach the other Hearts element.
            /// </summary>
            public void dot_Hearts_2_dot_hide()
            {
                Log.Info("Sending event dot_Hearts_2 dot_hide");
                // As elsewhere, the field is read when the marshalled lambda runs, so
                // _dot_Hearts_2 must still be assigned at that time, not only at the time of the
                // call.
                ContextMarshaller.MarshalAsync(Game, () => _dot_Hearts_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_hide")));
            }
            /// <summary>
            /// Sends "dot_hide" to _dot_Hearts_2, marshalled unless marshal is false.
            /// </summary>
            public void dot_Hearts_2_dot_hide_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event dot_Hearts_2 dot_hide");
                    ContextMarshaller.Marshal(Game, () => _dot_Hearts_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_hide")));
                }
                else
                {
                    _dot_Hearts_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_hide"));
                }
            }
            /// <summary>
            /// Queues "dot_silver_static" for _dot_Hearts_2.
            /// </summary>
            public void dot_Hearts_2_dot_silver_static()
            {
                Log.Info("Sending event dot_Hearts_2 dot_silver_static");
                ContextMarshaller.MarshalAsync(Game, () => _dot_Hearts_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver_static")));
            }
            /// <summary>
            /// Synchronous form of dot_silver_static for _dot_Hearts_2.
            /// </summary>
            public void dot_Hearts_2_dot_silver_static_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event dot_Hearts_2 dot_silver_static");
                    ContextMarshaller.Marshal(Game, () => _dot_Hearts_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver_static")));
                }
                else
                {
                    _dot_Hearts_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver_static"));
                }
            }
            /// <summary>
            /// Queues "gift_active_static" for _dot_Hearts_2.
            /// </summary>
            public void dot_Hearts_2_gift_active_static()
            {
                Log.Info("Sending event dot_Hearts_2 gift_active_static");
                ContextMarshaller.MarshalAsync(Game, () => _dot_Hearts_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active_static")));
            }
            /// <summary>
            /// Synchronous form of gift_active_static for _dot_Hearts_2.
            /// </summary>
            public void dot_Hearts_2_gift_active_static_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event dot_Hearts_2 gift_active_static");
                    ContextMarshaller.Marshal(Game, () => _dot_Hearts_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active_static")));
                }
                else
                {
                    _dot_Hearts_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active_static"));
                }
            }
            /// <summary>
            /// Queues "dot_silver" for _dot_Hearts_2.
            /// </summary>
            public void dot_Hearts_2_dot_silver()
            {
                Log.Info("Sending event dot_Hearts_2 dot_silver");
                ContextMarshaller.MarshalAsync(Game, () => _dot_Hearts_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver")));
            }
            /// <summary>
            /// Synchronous form of dot_silver for _dot_Hearts_2.
            /// </summary>
            public void dot_Hearts_2_dot_silver_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event dot_Hearts_2 dot_silver");
                    ContextMarshaller.Marshal(Game, () => _dot_Hearts_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver")));
                }
                else
                {
                    _dot_Hearts_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver"));
                }
            }
            /// <summary>
            /// Queues "gift_active" for _dot_Hearts_2, the last plain-named method in this part of
            /// the class.
            /// </summary>
            public void dot_Hearts_2_gift_active()
            {
                Log.Info("Sending event dot_Hearts_2 gift_active");
                ContextMarshaller.MarshalAsync(Game, () => _dot_Hearts_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active")));
            }
            /// <summary>
            /// Synchronous form of gift_active for _dot_Hearts_2. Like every _Sync method here, a
            /// false marshal argument both skips logging and runs SendEvent on the caller's thread.
            /// </summary>
            public void dot_Hearts_2_gift_active_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event dot_Hearts_2 gift_active");
                    ContextMarshaller.Marshal(Game, () => _dot_Hearts_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active")));
                }
                else
                {
                    _dot_Hearts_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active"));
                }
            }
    }
}
