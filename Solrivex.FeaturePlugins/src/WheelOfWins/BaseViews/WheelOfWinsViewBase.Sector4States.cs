/*
 * Sends named string events to the state machines of five scene nodes held in fields of this
 * partial class: three sector nodes and two sector controllers. Most events have two entry points:
 * a parameterless method that logs and hands the send to ContextMarshaller.MarshalAsync with Game
 * as context, and a _Sync method whose marshal flag chooses between logging and sending through
 * ContextMarshaller.Marshal, or calling SendEvent directly, unlogged, on the caller's thread. The
 * only shared data are the node fields, read when each send runs. No call order is enforced here;
 * sequencing of colour, value and prize events is left to callers and the target state machines.
 */
using Pulse.Scene;

using Pulse.Events;

namespace Solrivex.FeaturePlugins.WheelOfWins.BaseViews
{
    public partial class WheelOfWinsViewBase : Pulse.Scene.Node
    {

        #region Methods








//--Methods for calling state machine events on WheelOfWinsView.prefab:seg_8_sector_4

        public void seg_8_sector_4_valueAdd_black_Sync(bool marshal = true)
        {
            // marshal defaults to true, so a bare call takes this branch and only an explicit
            // false reaches the direct send. Example: seg_8_sector_4_valueAdd_black_Sync() logs
            // and goes through Marshal, while seg_8_sector_4_valueAdd_black_Sync(false) skips to
            // the last line with no log.
            if (marshal)
            {
                // The log is written before the hand-off, so it records that the event was
                // requested, not that the state machine accepted it or changed state.
                Log.Info("Sending event seg_8_sector_4 valueAdd_black");
                // The lambda captures this, not the node, so _seg_8_sector_4 is read only when the
                // marshaller invokes the delegate. Reassigning that field in between changes which
                // node receives valueAdd_black, and a null field would fail inside the delegate
                // rather than at this call.
                Pulse.ContextMarshaller.Marshal(Game, () => { _seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")); });
                // Without this return, control would fall through to the direct SendEvent below,
                // and the state machine would receive valueAdd_black twice: once marshalled and
                // once on the caller's thread.
                return;
            }
            // Reached only with marshal false. There is no log entry and no marshaller, and any
            // exception thrown by SendEvent propagates straight to the caller instead of arising
            // inside a marshalled delegate.
            _seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
        }

        /// <summary>
        /// Unlike the _Sync form, this takes no flag, so every call logs and routes through
        /// MarshalAsync. There is no way from this method to send value_white directly.
        /// </summary>
        public void seg_8_sector_4_value_white
()
        {
            Log.Info("Sending event seg_8_sector_4 value_white");
            // The string given to ParamEvent is the only payload. It repeats the name in the log
            // text, so changing one spelling without the other makes the log disagree with what
            // was actually sent.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_white")); });
        }

        /// <summary>
        /// Targets the seg_8 node only. seg_12 and seg_16 have their own methods that send the same
        /// value_white string to their own state machines, so the method chosen, not the event
        /// name, decides the receiver.
        /// </summary>
        public void seg_8_sector_4_value_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_4 value_white");
                // A new ParamEvent<string> is built inside the delegate each time it runs, so no
                // event object is shared between calls or between the marshalled and direct paths.
                Pulse.ContextMarshaller.Marshal(Game, () => { _seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_white")); });
                return;
            }
            // Example: seg_8_sector_4_value_white_Sync(false) calls SendEvent here immediately
            // with "value_white" and writes nothing to the log.
            _seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
        }

        /// <summary>
        /// valueAdd_yellow and value_yellow are distinct event names with distinct methods. This
        /// one sends only valueAdd_yellow, so a caller wanting both must call both methods in the
        /// order its state machine needs.
        /// </summary>
        public void seg_8_sector_4_valueAdd_yellow
()
        {
            Log.Info("Sending event seg_8_sector_4 valueAdd_yellow");
            // The method is void and returns once MarshalAsync returns, so the caller gets no
            // result and no notice of when the send takes place.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")); });
        }

        /// <summary>
        /// Same shape as the other _Sync methods, with valueAdd_yellow as the event. Passing false
        /// is the only way in this pair to send without going through the marshaller.
        /// </summary>
        public void seg_8_sector_4_valueAdd_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_4 valueAdd_yellow");
                // Using Marshal here versus MarshalAsync in the parameterless method above is the
                // only difference between the two marshalled paths for valueAdd_yellow; the log
                // text and the event are identical.
                Pulse.ContextMarshaller.Marshal(Game, () => { _seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")); });
                return;
            }
            // Direct send for marshal false. Because nothing is logged, this path leaves no trace
            // in Log when tracing which events a sector received.
            _seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
        }

        public void seg_8_sector_4_value_yellow
()
        {
            Log.Info("Sending event seg_8_sector_4 value_yellow");
            // Logs first, then passes the delegate to MarshalAsync with Game, the same context
            // every method in this file uses.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")); });
        }

        /// <summary>
        /// Because of the early return, value_yellow is sent exactly once on either path: through
        /// Marshal below, or by the unlogged direct call at the end.
        /// </summary>
        public void seg_8_sector_4_value_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_4 value_yellow");
                Pulse.ContextMarshaller.Marshal(Game, () => { _seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")); });
                return;
            }
            // Example: seg_8_sector_4_value_yellow_Sync(false) lands here and sends "value_yellow"
            // synchronously with no log line.
            _seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
        }

        public void seg_8_sector_4_valueAdd_red
()
        {
            Log.Info("Sending event seg_8_sector_4 valueAdd_red");
            // The red, yellow, white and black senders for this node differ only in the event
            // string and the log text, so each colour needs its own matching pair of methods.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")); });
        }

        public void seg_8_sector_4_valueAdd_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                // Messages follow the form node name, space, event name. A log search for "Sending
                // event seg_8_sector_4 " finds this node's marshalled sends only when the trailing
                // space is kept; without the space it also matches the
                // seg_8_sector_4sectroController lines.
                Log.Info("Sending event seg_8_sector_4 valueAdd_red");
                Pulse.ContextMarshaller.Marshal(Game, () => { _seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")); });
                return;
            }
            _seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
        }

        public void seg_8_sector_4_value_red
()
        {
            Log.Info("Sending event seg_8_sector_4 value_red");
            // Sends value_red to the seg_8 node asynchronously. Calling this and then
            // value_red_Sync(true) would deliver the event twice, since neither method checks what
            // has already been sent.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_red")); });
        }

        /// <summary>
        /// With marshal true this blocks on nothing shown here beyond the Marshal call itself;
        /// whatever ordering Marshal gives relative to earlier MarshalAsync sends is decided inside
        /// ContextMarshaller.
        /// </summary>
        public void seg_8_sector_4_value_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_4 value_red");
                Pulse.ContextMarshaller.Marshal(Game, () => { _seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_red")); });
                return;
            }
            // Direct send of value_red, bypassing Game as the marshalling context entirely.
            _seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
        }

        public void seg_8_sector_4_valueAdd_white
()
        {
            Log.Info("Sending event seg_8_sector_4 valueAdd_white");
            // Delivers valueAdd_white to _seg_8_sector_4, read when the delegate runs.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")); });
        }

        /// <summary>
        /// Example: seg_8_sector_4_valueAdd_white_Sync() logs "Sending event seg_8_sector_4
        /// valueAdd_white" and sends through Marshal; passing false sends the same string with no
        /// log.
        /// </summary>
        public void seg_8_sector_4_valueAdd_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_4 valueAdd_white");
                Pulse.ContextMarshaller.Marshal(Game, () => { _seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")); });
                return;
            }
            _seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
        }

        public void seg_8_sector_4_value_black
()
        {
            Log.Info("Sending event seg_8_sector_4 value_black");
            // value_black, like the other colours, is one event per call; there is no batching, so
            // setting several colours costs one marshalled delegate each.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_black")); });
        }

        public void seg_8_sector_4_value_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_4 value_black");
                Pulse.ContextMarshaller.Marshal(Game, () => { _seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_black")); });
                return;
            }
            // Direct, unlogged send of value_black for callers that pass marshal false.
            _seg_8_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
        }

//--Methods for calling state machine events on WheelOfWinsView.prefab:seg_8_sector_4sectroController

        public void seg_8_sector_4sectroController_sectroController_increase_prize
()
        {
            // These methods send only to _seg_8_sector_4sectroController's state machine, a
            // separate field and object from _seg_8_sector_4, whose events are sent by the methods
            // above.
            Log.Info("Sending event seg_8_sector_4sectroController sectroController_increase_prize");
            // The string is passed through unchanged, so any spelling change here, including to
            // sectroController, alters the event name the state machine receives.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _seg_8_sector_4sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")); });
        }

        /// <summary>
        /// marshal selects between the Marshal branch and the direct call; only the marshalled
        /// branch logs.
        /// </summary>
        public void seg_8_sector_4sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_4sectroController sectroController_increase_prize");
                Pulse.ContextMarshaller.Marshal(Game, () => { _seg_8_sector_4sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")); });
                return;
            }
            // Repeated calls each send a new increase_prize event; nothing here counts, merges or
            // limits them.
            _seg_8_sector_4sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
        }

        public void seg_8_sector_4sectroController_sectroController_default
()
        {
            Log.Info("Sending event seg_8_sector_4sectroController sectroController_default");
            // Hands sectroController_default to MarshalAsync for the seg_8 controller node.
            // Whether it runs after an earlier increase_prize send depends on how
            // ContextMarshaller orders delegates.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _seg_8_sector_4sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")); });
        }

        /// <summary>
        /// Same early-return structure as every _Sync method, so sectroController_default is never
        /// sent twice by one call.
        /// </summary>
        public void seg_8_sector_4sectroController_sectroController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_4sectroController sectroController_default");
                Pulse.ContextMarshaller.Marshal(Game, () => { _seg_8_sector_4sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")); });
                return;
            }
            _seg_8_sector_4sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
        }

//--Methods for calling state machine events on WheelOfWinsView.prefab:seg_12_sector_4

        public void seg_12_sector_4_sector_red
()
        {
            // The seg_12 node receives sector_ colour events as well as value_ and valueAdd_
            // events; the seg_8 methods in this file send no sector_ events.
            Log.Info("Sending event seg_12_sector_4 sector_red");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_red")); });
        }

        /// <summary>
        /// Example: seg_12_sector_4_sector_red_Sync(true) logs and sends through Marshal;
        /// seg_12_sector_4_sector_red_Sync(false) calls SendEvent at once on the current thread.
        /// </summary>
        public void seg_12_sector_4_sector_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_4 sector_red");
                Pulse.ContextMarshaller.Marshal(Game, () => { _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_red")); });
                return;
            }
            _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
        }

        public void seg_12_sector_4_sector_yellow
()
        {
            Log.Info("Sending event seg_12_sector_4 sector_yellow");
            // The sector_yellow string is identical to the one the seg_16 method sends; only
            // _seg_12_sector_4 in the delegate routes it here.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")); });
        }

        public void seg_12_sector_4_sector_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_4 sector_yellow");
                Pulse.ContextMarshaller.Marshal(Game, () => { _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")); });
                return;
            }
            // Direct, unlogged sector_yellow send to the seg_12 node.
            _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
        }

        public void seg_12_sector_4_sector_white
()
        {
            Log.Info("Sending event seg_12_sector_4 sector_white");
            // The delegate captures this and reads _seg_12_sector_4 when it runs, not when this
            // method is called.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_white")); });
        }

        public void seg_12_sector_4_sector_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_4 sector_white");
                Pulse.ContextMarshaller.Marshal(Game, () => { _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_white")); });
                return;
            }
            _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
        }

        public void seg_12_sector_4_sector_black
()
        {
            Log.Info("Sending event seg_12_sector_4 sector_black");
            // sector_black for seg_12; the log line is written even if the later send fails inside
            // the marshaller.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_black")); });
        }

        public void seg_12_sector_4_sector_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_4 sector_black");
                Pulse.ContextMarshaller.Marshal(Game, () => { _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_black")); });
                return;
            }
            _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
        }

        public void seg_12_sector_4_valueAdd_black
()
        {
            Log.Info("Sending event seg_12_sector_4 valueAdd_black");
            // Sends valueAdd_black to seg_12 through MarshalAsync; the caller cannot observe
            // completion, since the method returns void.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")); });
        }

        public void seg_12_sector_4_valueAdd_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_4 valueAdd_black");
                Pulse.ContextMarshaller.Marshal(Game, () => { _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")); });
                return;
            }
            // The marshal false path sends valueAdd_black without logging; exceptions from
            // SendEvent reach the caller directly.
            _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
        }

        public void seg_12_sector_4_value_white
()
        {
            Log.Info("Sending event seg_12_sector_4 value_white");
            // value_white for the seg_12 node. The string matches the one the seg_8 and seg_16
            // methods send, but it goes to this node's own state machine.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_white")); });
        }

        public void seg_12_sector_4_value_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_4 value_white");
                Pulse.ContextMarshaller.Marshal(Game, () => { _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_white")); });
                return;
            }
            _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
        }

        public void seg_12_sector_4_valueAdd_yellow
()
        {
            Log.Info("Sending event seg_12_sector_4 valueAdd_yellow");
            // Each colour has separate value_ and valueAdd_ events and separate methods; this
            // sends only valueAdd_yellow.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")); });
        }

        public void seg_12_sector_4_valueAdd_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_4 valueAdd_yellow");
                Pulse.ContextMarshaller.Marshal(Game, () => { _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")); });
                return;
            }
            _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
        }

        public void seg_12_sector_4_value_yellow
()
        {
            Log.Info("Sending event seg_12_sector_4 value_yellow");
            // Logs, then hands value_yellow for seg_12 to MarshalAsync with Game.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")); });
        }

        public void seg_12_sector_4_value_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_4 value_yellow");
                Pulse.ContextMarshaller.Marshal(Game, () => { _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")); });
                return;
            }
            _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
        }

        public void seg_12_sector_4_valueAdd_red
()
        {
            Log.Info("Sending event seg_12_sector_4 valueAdd_red");
            // valueAdd_red for seg_12; like every sender here, it allocates a new ParamEvent
            // inside the delegate.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")); });
        }

        public void seg_12_sector_4_valueAdd_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_4 valueAdd_red");
                Pulse.ContextMarshaller.Marshal(Game, () => { _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")); });
                return;
            }
            // Direct valueAdd_red send, reached only when marshal is false.
            _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
        }

        public void seg_12_sector_4_value_red
()
        {
            Log.Info("Sending event seg_12_sector_4 value_red");
            // Sends value_red through MarshalAsync. A following value_red_Sync(true) would send
            // the event again, because no sent state is kept.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_red")); });
        }

        public void seg_12_sector_4_value_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_4 value_red");
                Pulse.ContextMarshaller.Marshal(Game, () => { _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_red")); });
                return;
            }
            _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
        }

        public void seg_12_sector_4_valueAdd_white
()
        {
            Log.Info("Sending event seg_12_sector_4 valueAdd_white");
            // valueAdd_white for the seg_12 node via MarshalAsync.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")); });
        }

        public void seg_12_sector_4_valueAdd_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_4 valueAdd_white");
                Pulse.ContextMarshaller.Marshal(Game, () => { _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")); });
                return;
            }
            _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
        }

        public void seg_12_sector_4_value_black
()
        {
            Log.Info("Sending event seg_12_sector_4 value_black");
            // value_black for seg_12. The log text and event string must be changed together to
            // stay consistent.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_black")); });
        }

        public void seg_12_sector_4_value_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_4 value_black");
                Pulse.ContextMarshaller.Marshal(Game, () => { _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_black")); });
                return;
            }
            _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
        }

//--Methods for calling state machine events on WheelOfWinsView.prefab:seg_12_sector_4sectroController

        public void seg_12_sector_4sectroController_sectroController_increase_prize
()
        {
            // Targets _seg_12_sector_4sectroController, a separate object from _seg_12_sector_4,
            // so colour events sent above do not go to this state machine by way of these methods.
            Log.Info("Sending event seg_12_sector_4sectroController sectroController_increase_prize");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _seg_12_sector_4sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")); });
        }

        public void seg_12_sector_4sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_4sectroController sectroController_increase_prize");
                Pulse.ContextMarshaller.Marshal(Game, () => { _seg_12_sector_4sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")); });
                return;
            }
            // Direct increase_prize send. Repeated calls each deliver a fresh event with no guard.
            _seg_12_sector_4sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
        }

        public void seg_12_sector_4sectroController_sectroController_default
()
        {
            Log.Info("Sending event seg_12_sector_4sectroController sectroController_default");
            // sectroController_default for the seg_12 controller, handed to MarshalAsync.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _seg_12_sector_4sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")); });
        }

        public void seg_12_sector_4sectroController_sectroController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_4sectroController sectroController_default");
                Pulse.ContextMarshaller.Marshal(Game, () => { _seg_12_sector_4sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")); });
                return;
            }
            // Unlogged direct send of sectroController_default when marshal is false.
            _seg_12_sector_4sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
        }

//--Methods for calling state machine events on WheelOfWinsView.prefab:seg_16_sector_4

        public void seg_16_sector_4_sector_red
()
        {
            Log.Info("Sending event seg_16_sector_4 sector_red");
            // The seg_16 node takes the same sector_, value_ and valueAdd_ event names as seg_12;
            // only the field in the delegate differs.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_red")); });
        }

        public void seg_16_sector_4_sector_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_4 sector_red");
                Pulse.ContextMarshaller.Marshal(Game, () => { _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_red")); });
                return;
            }
            // Example: seg_16_sector_4_sector_red_Sync(false) sends "sector_red" here immediately
            // with no log entry.
            _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
        }

        public void seg_16_sector_4_sector_yellow
()
        {
            Log.Info("Sending event seg_16_sector_4 sector_yellow");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")); });
        }

        public void seg_16_sector_4_sector_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_4 sector_yellow");
                Pulse.ContextMarshaller.Marshal(Game, () => { _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")); });
                return;
            }
            _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
        }

        public void seg_16_sector_4_sector_white
()
        {
            Log.Info("Sending event seg_16_sector_4 sector_white");
            // sector_white for seg_16, logged before the hand-off to MarshalAsync.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_white")); });
        }

        public void seg_16_sector_4_sector_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_4 sector_white");
                Pulse.ContextMarshaller.Marshal(Game, () => { _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_white")); });
                return;
            }
            _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
        }

        public void seg_16_sector_4_sector_black
()
        {
            Log.Info("Sending event seg_16_sector_4 sector_black");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_black")); });
        }

        public void seg_16_sector_4_sector_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_4 sector_black");
                Pulse.ContextMarshaller.Marshal(Game, () => { _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_black")); });
                return;
            }
            _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
        }

        public void seg_16_sector_4_valueAdd_black
()
        {
            Log.Info("Sending event seg_16_sector_4 valueAdd_black");
            // valueAdd_black for seg_16; the field is read only when the marshalled delegate runs.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")); });
        }

        public void seg_16_sector_4_valueAdd_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_4 valueAdd_black");
                Pulse.ContextMarshaller.Marshal(Game, () => { _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")); });
                return;
            }
            _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
        }

        public void seg_16_sector_4_value_white
()
        {
            Log.Info("Sending event seg_16_sector_4 value_white");
            // value_white for the seg_16 node, sent through MarshalAsync with Game as context.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_white")); });
        }

        public void seg_16_sector_4_value_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_4 value_white");
                Pulse.ContextMarshaller.Marshal(Game, () => { _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_white")); });
                return;
            }
            _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
        }

        public void seg_16_sector_4_valueAdd_yellow
()
        {
            Log.Info("Sending event seg_16_sector_4 valueAdd_yellow");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")); });
        }

        public void seg_16_sector_4_valueAdd_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_4 valueAdd_yellow");
                Pulse.ContextMarshaller.Marshal(Game, () => { _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")); });
                return;
            }
            _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
        }

        public void seg_16_sector_4_value_yellow
()
        {
            Log.Info("Sending event seg_16_sector_4 value_yellow");
            // value_yellow for seg_16. It is a separate event from valueAdd_yellow, each with its
            // own method.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")); });
        }

        public void seg_16_sector_4_value_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_4 value_yellow");
                Pulse.ContextMarshaller.Marshal(Game, () => { _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")); });
                return;
            }
            _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
        }

        public void seg_16_sector_4_valueAdd_red
()
        {
            Log.Info("Sending event seg_16_sector_4 valueAdd_red");
            // Hands valueAdd_red for seg_16 to MarshalAsync and returns without a result, like
            // every parameterless sender in this file.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")); });
        }
        #endregion
    }
}
