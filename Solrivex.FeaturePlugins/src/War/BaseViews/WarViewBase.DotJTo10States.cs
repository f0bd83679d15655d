using Pulse;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.War.BaseViews
{
    public partial class WarViewBase : Pulse.Scene.Node
    {
        #region Event Forwarding

        /// <summary>Forwards event: "gift_active" to machine on node _dot_Diamonds_J</summary>
        public void dot_Diamonds_J_gift_active()
        {
            // The logged text and the event name are separate literals. Renaming one without the
            // other makes the log line describe an event that was never sent.
            Log.Info("Sending event dot_Diamonds_J gift_active", null);
            // The lambda reads _dot_Diamonds_J when it runs, not when it is queued. If the field
            // is reassigned in between, the event reaches whichever node the field holds at that
            // moment.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _dot_Diamonds_J.StateMachine.SendEvent(new ParamEvent<string>("gift_active")));
        }

        /// <summary>Forwards event synchronously (forced as not thread-safe): "gift_active" to machine on node _dot_Diamonds_J</summary>
        public void dot_Diamonds_J_gift_active_Sync(bool marshal = true)
        {
            // Only the marshalled branch writes a log entry. Calls made with marshal set to false
            // leave no "Sending event" line, so logs understate how often this event fires.
            if (marshal)
            {
                Log.Info("Sending event dot_Diamonds_J gift_active", null);
                // Uses Marshal where the plain variant uses MarshalAsync. This is the marshalled
                // path that marshal=true, the default, selects.
                Pulse.ContextMarshaller.Marshal(Game, () => _dot_Diamonds_J.StateMachine.SendEvent(new ParamEvent<string>("gift_active")));
            }
            else
            {
                // Runs SendEvent directly on the caller's thread. The summary marks this path as
                // not thread-safe, so pass marshal=false only when the caller is already on the
                // Game context.
                _dot_Diamonds_J.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
            }
        }

        /// <summary>Forwards event: "gift_basic" to machine on node _dot_Diamonds_J</summary>
        public void dot_Diamonds_J_gift_basic()
        {
            Log.Info("Sending event dot_Diamonds_J gift_basic", null);
            // The string "gift_basic" must match an event name the node's state machine accepts
            // exactly, including case. Nothing here checks it at compile time.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _dot_Diamonds_J.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")));
        }

        /// <summary>Forwards event synchronously (forced as not thread-safe): "gift_basic" to machine on node _dot_Diamonds_J</summary>
        public void dot_Diamonds_J_gift_basic_Sync(bool marshal = true)
        {
            // Because marshal defaults to true, a bare dot_Diamonds_J_gift_basic_Sync() call takes
            // this branch and logs like the plain variant.
            if (marshal)
            {
                Log.Info("Sending event dot_Diamonds_J gift_basic", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _dot_Diamonds_J.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")));
            }
            else
            {
                // Skips both the marshaller and the log. The caller takes on the thread
                // requirement that the marshalled branch would otherwise meet.
                _dot_Diamonds_J.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
            }
        }

        /// <summary>Forwards event: "dot_basic" to machine on node _dot_Diamonds_J</summary>
        public void dot_Diamonds_J_dot_basic()
        {
            Log.Info("Sending event dot_Diamonds_J dot_basic", null);
            // Every call builds a new ParamEvent, so two calls in a row send two separate events.
            // They are not merged into one.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _dot_Diamonds_J.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")));
        }

        /// <summary>Forwards event synchronously (forced as not thread-safe): "dot_basic" to machine on node _dot_Diamonds_J</summary>
        public void dot_Diamonds_J_dot_basic_Sync(bool marshal = true)
        {
            // The parameter only chooses between dispatching through Game and sending inline. The
            // event that is sent is the same either way.
            if (marshal)
            {
                Log.Info("Sending event dot_Diamonds_J dot_basic", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _dot_Diamonds_J.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")));
            }
            else
            {
                // The null argument to Log.Info elsewhere never applies here, because this branch
                // does not log at all.
                _dot_Diamonds_J.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
            }
        }

        /// <summary>Forwards event: "dot_hide" to machine on node _dot_Hearts_J</summary>
        public void dot_Hearts_J_dot_hide()
        {
            Log.Info("Sending event dot_Hearts_J dot_hide", null);
            // "dot_hide" is one of the shared event names. Each node gets its own forwarding
            // method rather than a loop over nodes, so every new node needs its own pair of
            // methods.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _dot_Hearts_J.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")));
        }

        /// <summary>Forwards event synchronously (forced as not thread-safe): "dot_hide" to machine on node _dot_Hearts_J</summary>
        public void dot_Hearts_J_dot_hide_Sync(bool marshal = true)
        {
            // Pairs with dot_Hearts_J_dot_hide. Both send the same string to the same machine and
            // differ only in how the call is dispatched.
            if (marshal)
            {
                Log.Info("Sending event dot_Hearts_J dot_hide", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _dot_Hearts_J.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")));
            }
            else
            {
                // A null _dot_Hearts_J throws here, on the caller's thread. On the marshalled
                // paths the same failure happens inside the lambda when Game runs it.
                _dot_Hearts_J.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
            }
        }

        /// <summary>Forwards event: "dot_silver_static" to machine on node _dot_Hearts_J</summary>
        public void dot_Hearts_J_dot_silver_static()
        {
            Log.Info("Sending event dot_Hearts_J dot_silver_static", null);
            // The "_static" suffix is part of the event name itself. "dot_silver_static" and
            // "dot_silver" are two distinct events to the state machine.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _dot_Hearts_J.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")));
        }

        /// <summary>Forwards event synchronously (forced as not thread-safe): "dot_silver_static" to machine on node _dot_Hearts_J</summary>
        public void dot_Hearts_J_dot_silver_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Hearts_J dot_silver_static", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _dot_Hearts_J.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")));
            }
            else
            {
                // The node's state machine sees this event immediately, before any events still
                // queued for it through MarshalAsync. Mixing the two paths can therefore reorder
                // events.
                _dot_Hearts_J.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
            }
        }

        /// <summary>Forwards event: "gift_active_static" to machine on node _dot_Hearts_J</summary>
        public void dot_Hearts_J_gift_active_static()
        {
            Log.Info("Sending event dot_Hearts_J gift_active_static", null);
            // "gift_active_static" is sent to the Hearts, Clubs, Spades and Diamonds_10 nodes.
            // _dot_Diamonds_J has no forwarding method for it in this region.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _dot_Hearts_J.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static")));
        }

        /// <summary>Forwards event synchronously (forced as not thread-safe): "gift_active_static" to machine on node _dot_Hearts_J</summary>
        public void dot_Hearts_J_gift_active_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Hearts_J gift_active_static", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _dot_Hearts_J.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static")));
            }
            else
            {
                _dot_Hearts_J.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
            }
        }

        /// <summary>Forwards event: "dot_silver" to machine on node _dot_Hearts_J</summary>
        public void dot_Hearts_J_dot_silver()
        {
            Log.Info("Sending event dot_Hearts_J dot_silver", null);
            // The dot_silver forwarder is separate from dot_silver_static. Calling the wrong one
            // drives the marker to a different state.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _dot_Hearts_J.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")));
        }

        /// <summary>Forwards event synchronously (forced as not thread-safe): "dot_silver" to machine on node _dot_Hearts_J</summary>
        public void dot_Hearts_J_dot_silver_Sync(bool marshal = true)
        {
            // Same split as the other _Sync methods: true routes through Game with a log line,
            // false sends inline with no log.
            if (marshal)
            {
                Log.Info("Sending event dot_Hearts_J dot_silver", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _dot_Hearts_J.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")));
            }
            else
            {
                _dot_Hearts_J.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
            }
        }

        /// <summary>Forwards event: "gift_active" to machine on node _dot_Hearts_J</summary>
        public void dot_Hearts_J_gift_active()
        {
            Log.Info("Sending event dot_Hearts_J gift_active", null);
            // Identical in shape to dot_Diamonds_J_gift_active. Only the captured field and the
            // log text change.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _dot_Hearts_J.StateMachine.SendEvent(new ParamEvent<string>("gift_active")));
        }

        /// <summary>Forwards event synchronously (forced as not thread-safe): "gift_active" to machine on node _dot_Hearts_J</summary>
        public void dot_Hearts_J_gift_active_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Hearts_J gift_active", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _dot_Hearts_J.StateMachine.SendEvent(new ParamEvent<string>("gift_active")));
            }
            else
            {
                _dot_Hearts_J.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
            }
        }

        /// <summary>Forwards event: "gift_basic" to machine on node _dot_Hearts_J</summary>
        public void dot_Hearts_J_gift_basic()
        {
            Log.Info("Sending event dot_Hearts_J gift_basic", null);
            // The Game argument selects the context the lambda runs on. All forwarders in this
            // class target that same context.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _dot_Hearts_J.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")));
        }

        /// <summary>Forwards event synchronously (forced as not thread-safe): "gift_basic" to machine on node _dot_Hearts_J</summary>
        public void dot_Hearts_J_gift_basic_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Hearts_J gift_basic", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _dot_Hearts_J.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")));
            }
            else
            {
                _dot_Hearts_J.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
            }
        }

        /// <summary>Forwards event: "dot_basic" to machine on node _dot_Hearts_J</summary>
        public void dot_Hearts_J_dot_basic()
        {
            Log.Info("Sending event dot_Hearts_J dot_basic", null);
            // "dot_basic" appears as the last event of each node's group. The order of the methods
            // has no effect at run time.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _dot_Hearts_J.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")));
        }

        /// <summary>Forwards event synchronously (forced as not thread-safe): "dot_basic" to machine on node _dot_Hearts_J</summary>
        public void dot_Hearts_J_dot_basic_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Hearts_J dot_basic", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _dot_Hearts_J.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")));
            }
            else
            {
                _dot_Hearts_J.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
            }
        }

        /// <summary>Forwards event: "dot_hide" to machine on node _dot_Clubs_J</summary>
        public void dot_Clubs_J_dot_hide()
        {
            Log.Info("Sending event dot_Clubs_J dot_hide", null);
            // The Clubs J group repeats the Hearts J set of six events. Keep the sets aligned when
            // adding an event to one suit.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _dot_Clubs_J.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")));
        }

        /// <summary>Forwards event synchronously (forced as not thread-safe): "dot_hide" to machine on node _dot_Clubs_J</summary>
        public void dot_Clubs_J_dot_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Clubs_J dot_hide", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _dot_Clubs_J.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")));
            }
            else
            {
                _dot_Clubs_J.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
            }
        }

        /// <summary>Forwards event: "dot_silver_static" to machine on node _dot_Clubs_J</summary>
        public void dot_Clubs_J_dot_silver_static()
        {
            Log.Info("Sending event dot_Clubs_J dot_silver_static", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _dot_Clubs_J.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")));
        }

        /// <summary>Forwards event synchronously (forced as not thread-safe): "dot_silver_static" to machine on node _dot_Clubs_J</summary>
        public void dot_Clubs_J_dot_silver_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Clubs_J dot_silver_static", null);
                // A blocking-style marshal from the Game context itself depends on how
                // ContextMarshaller handles re-entry. The code here does not guard against that
                // case.
                Pulse.ContextMarshaller.Marshal(Game, () => _dot_Clubs_J.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")));
            }
            else
            {
                _dot_Clubs_J.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
            }
        }

        /// <summary>Forwards event: "gift_active_static" to machine on node _dot_Clubs_J</summary>
        public void dot_Clubs_J_gift_active_static()
        {
            Log.Info("Sending event dot_Clubs_J gift_active_static", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _dot_Clubs_J.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static")));
        }

        /// <summary>Forwards event synchronously (forced as not thread-safe): "gift_active_static" to machine on node _dot_Clubs_J</summary>
        public void dot_Clubs_J_gift_active_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Clubs_J gift_active_static", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _dot_Clubs_J.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static")));
            }
            else
            {
                _dot_Clubs_J.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
            }
        }

        /// <summary>Forwards event: "dot_silver" to machine on node _dot_Clubs_J</summary>
        public void dot_Clubs_J_dot_silver()
        {
            Log.Info("Sending event dot_Clubs_J dot_silver", null);
            // The log line is written before the lambda runs, so it records that the event was
            // requested, not that it was delivered.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _dot_Clubs_J.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")));
        }

        /// <summary>Forwards event synchronously (forced as not thread-safe): "dot_silver" to machine on node _dot_Clubs_J</summary>
        public void dot_Clubs_J_dot_silver_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Clubs_J dot_silver", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _dot_Clubs_J.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")));
            }
            else
            {
                _dot_Clubs_J.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
            }
        }

        /// <summary>Forwards event: "gift_active" to machine on node _dot_Clubs_J</summary>
        public void dot_Clubs_J_gift_active()
        {
            Log.Info("Sending event dot_Clubs_J gift_active", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _dot_Clubs_J.StateMachine.SendEvent(new ParamEvent<string>("gift_active")));
        }

        /// <summary>Forwards event synchronously (forced as not thread-safe): "gift_active" to machine on node _dot_Clubs_J</summary>
        public void dot_Clubs_J_gift_active_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Clubs_J gift_active", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _dot_Clubs_J.StateMachine.SendEvent(new ParamEvent<string>("gift_active")));
            }
            else
            {
                _dot_Clubs_J.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
            }
        }

        /// <summary>Forwards event: "gift_basic" to machine on node _dot_Clubs_J</summary>
        public void dot_Clubs_J_gift_basic()
        {
            Log.Info("Sending event dot_Clubs_J gift_basic", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _dot_Clubs_J.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")));
        }

        /// <summary>Forwards event synchronously (forced as not thread-safe): "gift_basic" to machine on node _dot_Clubs_J</summary>
        public void dot_Clubs_J_gift_basic_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Clubs_J gift_basic", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _dot_Clubs_J.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")));
            }
            else
            {
                _dot_Clubs_J.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
            }
        }

        /// <summary>Forwards event: "dot_basic" to machine on node _dot_Clubs_J</summary>
        public void dot_Clubs_J_dot_basic()
        {
            Log.Info("Sending event dot_Clubs_J dot_basic", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _dot_Clubs_J.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")));
        }

        /// <summary>Forwards event synchronously (forced as not thread-safe): "dot_basic" to machine on node _dot_Clubs_J</summary>
        public void dot_Clubs_J_dot_basic_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Clubs_J dot_basic", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _dot_Clubs_J.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")));
            }
            else
            {
                _dot_Clubs_J.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
            }
        }

        /// <summary>Forwards event: "dot_hide" to machine on node _dot_Spades_J</summary>
        public void dot_Spades_J_dot_hide()
        {
            Log.Info("Sending event dot_Spades_J dot_hide", null);
            // Spades J starts its group with dot_hide, like Hearts J and Clubs J.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _dot_Spades_J.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")));
        }

        /// <summary>Forwards event synchronously (forced as not thread-safe): "dot_hide" to machine on node _dot_Spades_J</summary>
        public void dot_Spades_J_dot_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Spades_J dot_hide", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _dot_Spades_J.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")));
            }
            else
            {
                _dot_Spades_J.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
            }
        }

        /// <summary>Forwards event: "dot_silver_static" to machine on node _dot_Spades_J</summary>
        public void dot_Spades_J_dot_silver_static()
        {
            Log.Info("Sending event dot_Spades_J dot_silver_static", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _dot_Spades_J.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")));
        }

        /// <summary>Forwards event synchronously (forced as not thread-safe): "dot_silver_static" to machine on node _dot_Spades_J</summary>
        public void dot_Spades_J_dot_silver_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Spades_J dot_silver_static", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _dot_Spades_J.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")));
            }
            else
            {
                _dot_Spades_J.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
            }
        }

        /// <summary>Forwards event: "gift_active_static" to machine on node _dot_Spades_J</summary>
        public void dot_Spades_J_gift_active_static()
        {
            Log.Info("Sending event dot_Spades_J gift_active_static", null);
            // The event string is repeated in the summary, the log text and the ParamEvent. All
            // three must change together.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _dot_Spades_J.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static")));
        }

        /// <summary>Forwards event synchronously (forced as not thread-safe): "gift_active_static" to machine on node _dot_Spades_J</summary>
        public void dot_Spades_J_gift_active_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Spades_J gift_active_static", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _dot_Spades_J.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static")));
            }
            else
            {
                _dot_Spades_J.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
            }
        }

        /// <summary>Forwards event: "dot_silver" to machine on node _dot_Spades_J</summary>
        public void dot_Spades_J_dot_silver()
        {
            Log.Info("Sending event dot_Spades_J dot_silver", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _dot_Spades_J.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")));
        }

        /// <summary>Forwards event synchronously (forced as not thread-safe): "dot_silver" to machine on node _dot_Spades_J</summary>
        public void dot_Spades_J_dot_silver_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Spades_J dot_silver", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _dot_Spades_J.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")));
            }
            else
            {
                _dot_Spades_J.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
            }
        }

        /// <summary>Forwards event: "gift_active" to machine on node _dot_Spades_J</summary>
        public void dot_Spades_J_gift_active()
        {
            Log.Info("Sending event dot_Spades_J gift_active", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _dot_Spades_J.StateMachine.SendEvent(new ParamEvent<string>("gift_active")));
        }

        /// <summary>Forwards event synchronously (forced as not thread-safe): "gift_active" to machine on node _dot_Spades_J</summary>
        public void dot_Spades_J_gift_active_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Spades_J gift_active", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _dot_Spades_J.StateMachine.SendEvent(new ParamEvent<string>("gift_active")));
            }
            else
            {
                _dot_Spades_J.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
            }
        }

        /// <summary>Forwards event: "gift_basic" to machine on node _dot_Spades_J</summary>
        public void dot_Spades_J_gift_basic()
        {
            Log.Info("Sending event dot_Spades_J gift_basic", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _dot_Spades_J.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")));
        }

        /// <summary>Forwards event synchronously (forced as not thread-safe): "gift_basic" to machine on node _dot_Spades_J</summary>
        public void dot_Spades_J_gift_basic_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Spades_J gift_basic", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _dot_Spades_J.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")));
            }
            else
            {
                _dot_Spades_J.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
            }
        }

        /// <summary>Forwards event: "dot_basic" to machine on node _dot_Spades_J</summary>
        public void dot_Spades_J_dot_basic()
        {
            Log.Info("Sending event dot_Spades_J dot_basic", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _dot_Spades_J.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")));
        }

        /// <summary>Forwards event synchronously (forced as not thread-safe): "dot_basic" to machine on node _dot_Spades_J</summary>
        public void dot_Spades_J_dot_basic_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Spades_J dot_basic", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _dot_Spades_J.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")));
            }
            else
            {
                _dot_Spades_J.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
            }
        }

        /// <summary>Forwards event: "dot_hide" to machine on node _dot_Diamonds_10</summary>
        public void dot_Diamonds_10_dot_hide()
        {
            Log.Info("Sending event dot_Diamonds_10 dot_hide", null);
            // The rank-10 nodes use the same event names as the J nodes. The node field alone
            // decides which marker reacts.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _dot_Diamonds_10.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")));
        }

        /// <summary>Forwards event synchronously (forced as not thread-safe): "dot_hide" to machine on node _dot_Diamonds_10</summary>
        public void dot_Diamonds_10_dot_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Diamonds_10 dot_hide", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _dot_Diamonds_10.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")));
            }
            else
            {
                _dot_Diamonds_10.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
            }
        }

        /// <summary>Forwards event: "dot_silver_static" to machine on node _dot_Diamonds_10</summary>
        public void dot_Diamonds_10_dot_silver_static()
        {
            Log.Info("Sending event dot_Diamonds_10 dot_silver_static", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _dot_Diamonds_10.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")));
        }

        /// <summary>Forwards event synchronously (forced as not thread-safe): "dot_silver_static" to machine on node _dot_Diamonds_10</summary>
        public void dot_Diamonds_10_dot_silver_static_Sync(bool marshal = true)
        {
            // Same marshal flag contract as the J nodes. The default of true keeps existing
            // callers on the marshalled path.
            if (marshal)
            {
                Log.Info("Sending event dot_Diamonds_10 dot_silver_static", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _dot_Diamonds_10.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")));
            }
            else
            {
                _dot_Diamonds_10.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
            }
        }

        /// <summary>Forwards event: "gift_active_static" to machine on node _dot_Diamonds_10</summary>
        public void dot_Diamonds_10_gift_active_static()
        {
            Log.Info("Sending event dot_Diamonds_10 gift_active_static", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _dot_Diamonds_10.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static")));
        }

        /// <summary>Forwards event synchronously (forced as not thread-safe): "gift_active_static" to machine on node _dot_Diamonds_10</summary>
        public void dot_Diamonds_10_gift_active_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Diamonds_10 gift_active_static", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _dot_Diamonds_10.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static")));
            }
            else
            {
                _dot_Diamonds_10.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
            }
        }

        /// <summary>Forwards event: "dot_silver" to machine on node _dot_Diamonds_10</summary>
        public void dot_Diamonds_10_dot_silver()
        {
            Log.Info("Sending event dot_Diamonds_10 dot_silver", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _dot_Diamonds_10.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")));
        }

        /// <summary>Forwards event synchronously (forced as not thread-safe): "dot_silver" to machine on node _dot_Diamonds_10</summary>
        public void dot_Diamonds_10_dot_silver_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Diamonds_10 dot_silver", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _dot_Diamonds_10.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")));
            }
            else
            {
                _dot_Diamonds_10.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
            }
        }

        /// <summary>Forwards event: "gift_active" to machine on node _dot_Diamonds_10</summary>
        public void dot_Diamonds_10_gift_active()
        {
            Log.Info("Sending event dot_Diamonds_10 gift_active", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _dot_Diamonds_10.StateMachine.SendEvent(new ParamEvent<string>("gift_active")));
        }

        /// <summary>Forwards event synchronously (forced as not thread-safe): "gift_active" to machine on node _dot_Diamonds_10</summary>
        public void dot_Diamonds_10_gift_active_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Diamonds_10 gift_active", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _dot_Diamonds_10.StateMachine.SendEvent(new ParamEvent<string>("gift_active")));
            }
            else
            {
                _dot_Diamonds_10.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
            }
        }

        /// <summary>Forwards event: "gift_basic" to machine on node _dot_Diamonds_10</summary>
        public void dot_Diamonds_10_gift_basic()
        {
            Log.Info("Sending event dot_Diamonds_10 gift_basic", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _dot_Diamonds_10.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")));
        }

        /// <summary>Forwards event synchronously (forced as not thread-safe): "gift_basic" to machine on node _dot_Diamonds_10</summary>
        public void dot_Diamonds_10_gift_basic_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Diamonds_10 gift_basic", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _dot_Diamonds_10.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")));
            }
            else
            {
                _dot_Diamonds_10.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
            }
        }

        /// <summary>Forwards event: "dot_basic" to machine on node _dot_Diamonds_10</summary>
        public void dot_Diamonds_10_dot_basic()
        {
            Log.Info("Sending event dot_Diamonds_10 dot_basic", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _dot_Diamonds_10.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")));
        }

        /// <summary>Forwards event synchronously (forced as not thread-safe): "dot_basic" to machine on node _dot_Diamonds_10</summary>
        public void dot_Diamonds_10_dot_basic_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Diamonds_10 dot_basic", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _dot_Diamonds_10.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")));
            }
            else
            {
                _dot_Diamonds_10.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
            }
        }

        /// <summary>Forwards event: "dot_hide" to machine on node _dot_Hearts_10</summary>
        public void dot_Hearts_10_dot_hide()
        {
            Log.Info("Sending event dot_Hearts_10 dot_hide", null);
            // The Hearts 10 node follows the same order as the others, with dot_hide first.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _dot_Hearts_10.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")));
        }

        /// <summary>Forwards event synchronously (forced as not thread-safe): "dot_hide" to machine on node _dot_Hearts_10</summary>
        public void dot_Hearts_10_dot_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Hearts_10 dot_hide", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _dot_Hearts_10.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")));
            }
            else
            {
                _dot_Hearts_10.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
            }
        }

        /// <summary>Forwards event: "dot_silver_static" to machine on node _dot_Hearts_10</summary>
        public void dot_Hearts_10_dot_silver_static()
        {
            Log.Info("Sending event dot_Hearts_10 dot_silver_static", null);
            // As with the other suits, this sends dot_silver_static to _dot_Hearts_10 only; no
            // other node receives it from this call.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _dot_Hearts_10.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")));
        }

        #endregion
    }
}
