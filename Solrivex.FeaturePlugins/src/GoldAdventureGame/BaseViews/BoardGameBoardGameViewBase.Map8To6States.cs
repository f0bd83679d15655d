/*
 * Forwards named string events to the state machines of three map members, `_map_8`, `_map_7` and
 * `_map_6`, and each map gets the same set of event names. Each plain method logs and then hands
 * the send to `Pulse.ContextMarshaller.MarshalAsync` against `Game`, without waiting for it. Each
 * `_Sync` method instead uses `Marshal` when `marshal` is true. When `marshal` is false it calls
 * `SendEvent` directly on the calling thread and skips the log. No state is kept here beyond the
 * map fields the lambdas read, so calls can come in any order.
 */
using System.Linq;
using Pulse.Scene;
using Pulse.Events;
using Pulse;
using MetroLog;
using Autofac;


namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews {
    public partial class BoardGameBoardGameViewBase : Node {
        #region Methods
        /// <summary>
        /// Fire-and-forget sender of "tile_finish_overlay" to map 8. It returns as soon as the work
        /// is handed to the marshaller, and whatever `MarshalAsync` returns is neither awaited nor
        /// stored.
        /// </summary>
        public void map_8_tile_finish_overlay() {
            // Concatenating with "" yields the message unchanged. The entry is written before the
            // send is queued, so seeing it in the log does not prove the state machine handled the
            // event.
            Log.Info(string.Concat("Sending event map_8 tile_finish_overlay",""));
            // The lambda captures `this` and reads `_map_8` only when the marshaller runs it. If
            // the field is reassigned in between, the new map receives the event. If it is null
            // then, the `NullReferenceException` is raised inside the marshalled delegate rather
            // than here.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_8.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_overlay")));
        }
        /// <summary>
        /// Because `marshal` defaults to true, calling `map_8_tile_finish_overlay_Sync()` with no
        /// argument takes the logged `Marshal` path. Only an explicit false bypasses the `Game`
        /// context.
        /// </summary>
        public void map_8_tile_finish_overlay_Sync(bool marshal = true ) {
            if ( marshal ) {
                Log.Info(string.Concat("Sending event map_8 tile_finish_overlay",""));
                // Uses `Marshal` rather than `MarshalAsync` on the same `Game` context and the
                // same event. This is the only difference from the plain method above.
                Pulse.ContextMarshaller.Marshal(Game, () => _map_8.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_overlay")));
            } else {
                // Direct call: nothing is logged, no context switch happens, and any exception
                // from `SendEvent` or a null `_map_8` reaches the caller of this method
                // immediately.
                _map_8.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_overlay"));
            }
        }
        /// <summary>
        /// Same pattern as above with the "tile_overlay" string. A new `ParamEvent&lt;string&gt;`
        /// is created each time the delegate runs, so repeated calls never share an event object.
        /// </summary>
        public void map_8_tile_overlay() {
            Log.Info(string.Concat("Sending event map_8 tile_overlay",""));
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_8.StateMachine.SendEvent(new ParamEvent<string>("tile_overlay")));
        }
        /// <summary>
        /// Example: `map_8_tile_overlay_Sync(false)` sends "tile_overlay" straight to
        /// `_map_8.StateMachine` on the caller's thread and writes no log line.
        /// `map_8_tile_overlay_Sync()` logs first and then marshals.
        /// </summary>
        public void map_8_tile_overlay_Sync(bool marshal = true ) {
            if ( marshal ) {
                Log.Info(string.Concat("Sending event map_8 tile_overlay",""));
                Pulse.ContextMarshaller.Marshal(Game, () => _map_8.StateMachine.SendEvent(new ParamEvent<string>("tile_overlay")));
            } else {
                // The event string here must stay identical to the one in the marshalled branch
                // above. Otherwise the two paths of one method would send different events.
                _map_8.StateMachine.SendEvent(new ParamEvent<string>("tile_overlay"));
            }
        }
        /// <summary>
        /// Queues "tile_yellow" for map 8 through `MarshalAsync`. The caller cannot tell from this
        /// method when or whether the state machine processed it.
        /// </summary>
        public void map_8_tile_yellow() {
            Log.Info(string.Concat("Sending event map_8 tile_yellow",""));
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_8.StateMachine.SendEvent(new ParamEvent<string>("tile_yellow")));
        }
        /// <summary>
        /// Choice between the two paths is made per call by `marshal`, so the same method can be
        /// used from code that already runs where `SendEvent` may be called directly.
        /// </summary>
        public void map_8_tile_yellow_Sync(bool marshal = true ) {
            if ( marshal ) {
                Log.Info(string.Concat("Sending event map_8 tile_yellow",""));
                Pulse.ContextMarshaller.Marshal(Game, () => _map_8.StateMachine.SendEvent(new ParamEvent<string>("tile_yellow")));
            } else {
                // Unlogged direct send of "tile_yellow". Diagnostics for this path rely only on
                // whatever `SendEvent` itself reports.
                _map_8.StateMachine.SendEvent(new ParamEvent<string>("tile_yellow"));
            }
        }
        /// <summary>
        /// Sends "tile_finish_green" to map 8 asynchronously. This is the same three-step shape as
        /// every plain method: log, build the lambda, hand it to `MarshalAsync`.
        /// </summary>
        public void map_8_tile_finish_green() {
            Log.Info(string.Concat("Sending event map_8 tile_finish_green",""));
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_8.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_green")));
        }
        /// <summary>
        /// The `Sync` name reflects the `Marshal` call in its default branch. With `marshal` false
        /// it is synchronous as well, just outside the marshaller.
        /// </summary>
        public void map_8_tile_finish_green_Sync(bool marshal = true ) {
            if ( marshal ) {
                Log.Info(string.Concat("Sending event map_8 tile_finish_green",""));
                Pulse.ContextMarshaller.Marshal(Game, () => _map_8.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_green")));
            } else {
                // Skipping the marshaller also skips the log, so a trace of map 8 events gathered
                // from the log omits every call made with `marshal` false.
                _map_8.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_green"));
            }
        }
        /// <summary>
        /// Asynchronous "tile_finish_blue" for map 8. Successive plain calls each queue a separate
        /// delegate, and this method adds no merging or de-duplication.
        /// </summary>
        public void map_8_tile_finish_blue() {
            Log.Info(string.Concat("Sending event map_8 tile_finish_blue",""));
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_8.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_blue")));
        }
        /// <summary>
        /// Pairs with `map_8_tile_finish_blue`. The marshalled branch logs the same text as the
        /// async method, so the log alone cannot tell which of the two was used.
        /// </summary>
        public void map_8_tile_finish_blue_Sync(bool marshal = true ) {
            if ( marshal ) {
                Log.Info(string.Concat("Sending event map_8 tile_finish_blue",""));
                Pulse.ContextMarshaller.Marshal(Game, () => _map_8.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_blue")));
            } else {
                // Direct "tile_finish_blue" send to `_map_8` with no logging.
                _map_8.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_blue"));
            }
        }
        /// <summary>
        /// The literal "ttile_finish_white" is sent exactly as written, double t included, and the
        /// method name mirrors it. Renaming one without the other changes which event this method
        /// sends.
        /// </summary>
        public void map_8_ttile_finish_white() {
            Log.Info(string.Concat("Sending event map_8 ttile_finish_white",""));
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_8.StateMachine.SendEvent(new ParamEvent<string>("ttile_finish_white")));
        }
        /// <summary>
        /// The same "ttile_finish_white" literal appears in all three branches: the log text, the
        /// marshalled lambda and the direct call.
        /// </summary>
        public void map_8_ttile_finish_white_Sync(bool marshal = true ) {
            if ( marshal ) {
                Log.Info(string.Concat("Sending event map_8 ttile_finish_white",""));
                Pulse.ContextMarshaller.Marshal(Game, () => _map_8.StateMachine.SendEvent(new ParamEvent<string>("ttile_finish_white")));
            } else {
                // Unmarshalled send of "ttile_finish_white". It runs on the calling thread, and
                // exceptions surface here.
                _map_8.StateMachine.SendEvent(new ParamEvent<string>("ttile_finish_white"));
            }
        }
        /// <summary>
        /// Queues "tile_red" for map 8. `Game` is passed as the marshalling target on every call in
        /// this file, so all three maps share one context.
        /// </summary>
        public void map_8_tile_red() {
            Log.Info(string.Concat("Sending event map_8 tile_red",""));
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_8.StateMachine.SendEvent(new ParamEvent<string>("tile_red")));
        }
        /// <summary>
        /// Example: `map_8_tile_red_Sync(true)` logs "Sending event map_8 tile_red" and then runs
        /// the send through `Marshal` on `Game`.
        /// </summary>
        public void map_8_tile_red_Sync(bool marshal = true ) {
            if ( marshal ) {
                Log.Info(string.Concat("Sending event map_8 tile_red",""));
                Pulse.ContextMarshaller.Marshal(Game, () => _map_8.StateMachine.SendEvent(new ParamEvent<string>("tile_red")));
            } else {
                // Direct "tile_red" send. It reads `_map_8` at call time, unlike the marshalled
                // branches, which read it when the delegate runs.
                _map_8.StateMachine.SendEvent(new ParamEvent<string>("tile_red"));
            }
        }
        /// <summary>
        /// Async "tile_finish_red" sender for map 8. The `finish_` events exist for each of red,
        /// green, blue and yellow, while white uses the "ttile" spelling.
        /// </summary>
        public void map_8_tile_finish_red() {
            Log.Info(string.Concat("Sending event map_8 tile_finish_red",""));
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_8.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_red")));
        }
        /// <summary>
        /// Synchronous counterpart for "tile_finish_red". The default argument makes the logged,
        /// marshalled branch the normal case.
        /// </summary>
        public void map_8_tile_finish_red_Sync(bool marshal = true ) {
            if ( marshal ) {
                Log.Info(string.Concat("Sending event map_8 tile_finish_red",""));
                Pulse.ContextMarshaller.Marshal(Game, () => _map_8.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_red")));
            } else {
                // Bypasses both logging and the marshaller for "tile_finish_red".
                _map_8.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_red"));
            }
        }
        /// <summary>
        /// Queues "tile_green" for map 8 via `MarshalAsync`.
        /// </summary>
        public void map_8_tile_green() {
            Log.Info(string.Concat("Sending event map_8 tile_green",""));
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_8.StateMachine.SendEvent(new ParamEvent<string>("tile_green")));
        }
        /// <summary>
        /// Two-way switch on `marshal`. There is no third mode, for example async without logging.
        /// </summary>
        public void map_8_tile_green_Sync(bool marshal = true ) {
            if ( marshal ) {
                Log.Info(string.Concat("Sending event map_8 tile_green",""));
                Pulse.ContextMarshaller.Marshal(Game, () => _map_8.StateMachine.SendEvent(new ParamEvent<string>("tile_green")));
            } else {
                // Direct "tile_green" send, unlogged.
                _map_8.StateMachine.SendEvent(new ParamEvent<string>("tile_green"));
            }
        }
        /// <summary>
        /// Queues "tile_white" for map 8. Note the single t here, in contrast to the finish-white
        /// event.
        /// </summary>
        public void map_8_tile_white() {
            Log.Info(string.Concat("Sending event map_8 tile_white",""));
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_8.StateMachine.SendEvent(new ParamEvent<string>("tile_white")));
        }
        /// <summary>
        /// Logged, marshalled "tile_white" by default. Direct and unlogged when `marshal` is false.
        /// </summary>
        public void map_8_tile_white_Sync(bool marshal = true ) {
            if ( marshal ) {
                Log.Info(string.Concat("Sending event map_8 tile_white",""));
                Pulse.ContextMarshaller.Marshal(Game, () => _map_8.StateMachine.SendEvent(new ParamEvent<string>("tile_white")));
            } else {
                // Direct "tile_white" send to `_map_8.StateMachine`.
                _map_8.StateMachine.SendEvent(new ParamEvent<string>("tile_white"));
            }
        }
        /// <summary>
        /// Async "tile_finish_yellow" for map 8.
        /// </summary>
        public void map_8_tile_finish_yellow() {
            Log.Info(string.Concat("Sending event map_8 tile_finish_yellow",""));
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_8.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_yellow")));
        }
        /// <summary>
        /// Sync form of "tile_finish_yellow". Its marshalled branch writes the same log text as the
        /// async method.
        /// </summary>
        public void map_8_tile_finish_yellow_Sync(bool marshal = true ) {
            if ( marshal ) {
                Log.Info(string.Concat("Sending event map_8 tile_finish_yellow",""));
                Pulse.ContextMarshaller.Marshal(Game, () => _map_8.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_yellow")));
            } else {
                // Unlogged direct send of "tile_finish_yellow".
                _map_8.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_yellow"));
            }
        }
        /// <summary>
        /// Async "tile_blue", the last map 8 event here. From the next method onward the same event
        /// names are sent to `_map_7` instead.
        /// </summary>
        public void map_8_tile_blue() {
            Log.Info(string.Concat("Sending event map_8 tile_blue",""));
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_8.StateMachine.SendEvent(new ParamEvent<string>("tile_blue")));
        }
        /// <summary>
        /// Sync form of "tile_blue" for map 8.
        /// </summary>
        public void map_8_tile_blue_Sync(bool marshal = true ) {
            if ( marshal ) {
                Log.Info(string.Concat("Sending event map_8 tile_blue",""));
                Pulse.ContextMarshaller.Marshal(Game, () => _map_8.StateMachine.SendEvent(new ParamEvent<string>("tile_blue")));
            } else {
                // Direct "tile_blue" send on the calling thread.
                _map_8.StateMachine.SendEvent(new ParamEvent<string>("tile_blue"));
            }
        }
        /// <summary>
        /// Map 7 block: it mirrors the map 8 block event for event, except that every lambda reads
        /// `_map_7`. A state change in one map's machine is therefore not caused by these calls on
        /// another map.
        /// </summary>
        public void map_7_tile_finish_overlay() {
            Log.Info(string.Concat("Sending event map_7 tile_finish_overlay",""));
            // `_map_7` is resolved inside the lambda when `MarshalAsync` runs it, not when this
            // method is called.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_7.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_overlay")));
        }
        /// <summary>
        /// Default `marshal` true gives the logged `Marshal` path for "tile_finish_overlay" on map
        /// 7.
        /// </summary>
        public void map_7_tile_finish_overlay_Sync(bool marshal = true ) {
            if ( marshal ) {
                Log.Info(string.Concat("Sending event map_7 tile_finish_overlay",""));
                Pulse.ContextMarshaller.Marshal(Game, () => _map_7.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_overlay")));
            } else {
                // Direct map 7 send. No log, and errors reach the caller.
                _map_7.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_overlay"));
            }
        }
        /// <summary>
        /// Async "tile_overlay" for map 7.
        /// </summary>
        public void map_7_tile_overlay() {
            Log.Info(string.Concat("Sending event map_7 tile_overlay",""));
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_7.StateMachine.SendEvent(new ParamEvent<string>("tile_overlay")));
        }
        /// <summary>
        /// Sync "tile_overlay" for map 7, switched by `marshal`.
        /// </summary>
        public void map_7_tile_overlay_Sync(bool marshal = true ) {
            if ( marshal ) {
                Log.Info(string.Concat("Sending event map_7 tile_overlay",""));
                Pulse.ContextMarshaller.Marshal(Game, () => _map_7.StateMachine.SendEvent(new ParamEvent<string>("tile_overlay")));
            } else {
                _map_7.StateMachine.SendEvent(new ParamEvent<string>("tile_overlay"));
            }
        }
        /// <summary>
        /// Async "tile_yellow" for map 7.
        /// </summary>
        public void map_7_tile_yellow() {
            Log.Info(string.Concat("Sending event map_7 tile_yellow",""));
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_7.StateMachine.SendEvent(new ParamEvent<string>("tile_yellow")));
        }
        /// <summary>
        /// Example: `map_7_tile_yellow_Sync(false)` calls `_map_7.StateMachine.SendEvent` with a
        /// new "tile_yellow" `ParamEvent` and returns once that call returns.
        /// </summary>
        public void map_7_tile_yellow_Sync(bool marshal = true ) {
            if ( marshal ) {
                Log.Info(string.Concat("Sending event map_7 tile_yellow",""));
                Pulse.ContextMarshaller.Marshal(Game, () => _map_7.StateMachine.SendEvent(new ParamEvent<string>("tile_yellow")));
            } else {
                _map_7.StateMachine.SendEvent(new ParamEvent<string>("tile_yellow"));
            }
        }
        /// <summary>
        /// Async "tile_finish_green" for map 7.
        /// </summary>
        public void map_7_tile_finish_green() {
            Log.Info(string.Concat("Sending event map_7 tile_finish_green",""));
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_7.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_green")));
        }
        /// <summary>
        /// Sync "tile_finish_green" for map 7.
        /// </summary>
        public void map_7_tile_finish_green_Sync(bool marshal = true ) {
            if ( marshal ) {
                Log.Info(string.Concat("Sending event map_7 tile_finish_green",""));
                Pulse.ContextMarshaller.Marshal(Game, () => _map_7.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_green")));
            } else {
                _map_7.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_green"));
            }
        }
        /// <summary>
        /// Async "tile_finish_blue" for map 7.
        /// </summary>
        public void map_7_tile_finish_blue() {
            Log.Info(string.Concat("Sending event map_7 tile_finish_blue",""));
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_7.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_blue")));
        }
        /// <summary>
        /// Sync "tile_finish_blue" for map 7.
        /// </summary>
        public void map_7_tile_finish_blue_Sync(bool marshal = true ) {
            if ( marshal ) {
                Log.Info(string.Concat("Sending event map_7 tile_finish_blue",""));
                Pulse.ContextMarshaller.Marshal(Game, () => _map_7.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_blue")));
            } else {
                _map_7.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_blue"));
            }
        }
        /// <summary>
        /// Sends "ttile_finish_white", double t included, to map 7 through `MarshalAsync`.
        /// </summary>
        public void map_7_ttile_finish_white() {
            Log.Info(string.Concat("Sending event map_7 ttile_finish_white",""));
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_7.StateMachine.SendEvent(new ParamEvent<string>("ttile_finish_white")));
        }
        /// <summary>
        /// Sync form, with the same literal in the log, marshalled and direct branches.
        /// </summary>
        public void map_7_ttile_finish_white_Sync(bool marshal = true ) {
            if ( marshal ) {
                Log.Info(string.Concat("Sending event map_7 ttile_finish_white",""));
                Pulse.ContextMarshaller.Marshal(Game, () => _map_7.StateMachine.SendEvent(new ParamEvent<string>("ttile_finish_white")));
            } else {
                _map_7.StateMachine.SendEvent(new ParamEvent<string>("ttile_finish_white"));
            }
        }
        /// <summary>
        /// Async "tile_red" for map 7.
        /// </summary>
        public void map_7_tile_red() {
            Log.Info(string.Concat("Sending event map_7 tile_red",""));
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_7.StateMachine.SendEvent(new ParamEvent<string>("tile_red")));
        }
        /// <summary>
        /// Sync "tile_red" for map 7.
        /// </summary>
        public void map_7_tile_red_Sync(bool marshal = true ) {
            if ( marshal ) {
                Log.Info(string.Concat("Sending event map_7 tile_red",""));
                Pulse.ContextMarshaller.Marshal(Game, () => _map_7.StateMachine.SendEvent(new ParamEvent<string>("tile_red")));
            } else {
                _map_7.StateMachine.SendEvent(new ParamEvent<string>("tile_red"));
            }
        }
        /// <summary>
        /// Async "tile_finish_red" for map 7.
        /// </summary>
        public void map_7_tile_finish_red() {
            Log.Info(string.Concat("Sending event map_7 tile_finish_red",""));
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_7.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_red")));
        }
        /// <summary>
        /// Sync "tile_finish_red" for map 7.
        /// </summary>
        public void map_7_tile_finish_red_Sync(bool marshal = true ) {
            if ( marshal ) {
                Log.Info(string.Concat("Sending event map_7 tile_finish_red",""));
                Pulse.ContextMarshaller.Marshal(Game, () => _map_7.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_red")));
            } else {
                _map_7.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_red"));
            }
        }
        /// <summary>
        /// Async "tile_green" for map 7.
        /// </summary>
        public void map_7_tile_green() {
            Log.Info(string.Concat("Sending event map_7 tile_green",""));
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_7.StateMachine.SendEvent(new ParamEvent<string>("tile_green")));
        }
        /// <summary>
        /// Sync "tile_green" for map 7.
        /// </summary>
        public void map_7_tile_green_Sync(bool marshal = true ) {
            if ( marshal ) {
                Log.Info(string.Concat("Sending event map_7 tile_green",""));
                Pulse.ContextMarshaller.Marshal(Game, () => _map_7.StateMachine.SendEvent(new ParamEvent<string>("tile_green")));
            } else {
                _map_7.StateMachine.SendEvent(new ParamEvent<string>("tile_green"));
            }
        }
        /// <summary>
        /// Async "tile_white" for map 7.
        /// </summary>
        public void map_7_tile_white() {
            Log.Info(string.Concat("Sending event map_7 tile_white",""));
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_7.StateMachine.SendEvent(new ParamEvent<string>("tile_white")));
        }
        /// <summary>
        /// Sync "tile_white" for map 7.
        /// </summary>
        public void map_7_tile_white_Sync(bool marshal = true ) {
            if ( marshal ) {
                Log.Info(string.Concat("Sending event map_7 tile_white",""));
                Pulse.ContextMarshaller.Marshal(Game, () => _map_7.StateMachine.SendEvent(new ParamEvent<string>("tile_white")));
            } else {
                _map_7.StateMachine.SendEvent(new ParamEvent<string>("tile_white"));
            }
        }
        /// <summary>
        /// Async "tile_finish_yellow" for map 7.
        /// </summary>
        public void map_7_tile_finish_yellow() {
            Log.Info(string.Concat("Sending event map_7 tile_finish_yellow",""));
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_7.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_yellow")));
        }
        /// <summary>
        /// Sync "tile_finish_yellow" for map 7.
        /// </summary>
        public void map_7_tile_finish_yellow_Sync(bool marshal = true ) {
            if ( marshal ) {
                Log.Info(string.Concat("Sending event map_7 tile_finish_yellow",""));
                Pulse.ContextMarshaller.Marshal(Game, () => _map_7.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_yellow")));
            } else {
                _map_7.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_yellow"));
            }
        }
        /// <summary>
        /// Async "tile_blue" for map 7.
        /// </summary>
        public void map_7_tile_blue() {
            Log.Info(string.Concat("Sending event map_7 tile_blue",""));
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_7.StateMachine.SendEvent(new ParamEvent<string>("tile_blue")));
        }
        /// <summary>
        /// Sync "tile_blue" for map 7. The map 6 block follows with the same event names.
        /// </summary>
        public void map_7_tile_blue_Sync(bool marshal = true ) {
            if ( marshal ) {
                Log.Info(string.Concat("Sending event map_7 tile_blue",""));
                Pulse.ContextMarshaller.Marshal(Game, () => _map_7.StateMachine.SendEvent(new ParamEvent<string>("tile_blue")));
            } else {
                _map_7.StateMachine.SendEvent(new ParamEvent<string>("tile_blue"));
            }
        }
        /// <summary>
        /// Map 6 block: same pattern and strings, with every lambda and direct call reading
        /// `_map_6`.
        /// </summary>
        public void map_6_tile_finish_overlay() {
            Log.Info(string.Concat("Sending event map_6 tile_finish_overlay",""));
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_6.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_overlay")));
        }
        /// <summary>
        /// Sync "tile_finish_overlay" for map 6. The logged `Marshal` path is the default.
        /// </summary>
        public void map_6_tile_finish_overlay_Sync(bool marshal = true ) {
            if ( marshal ) {
                Log.Info(string.Concat("Sending event map_6 tile_finish_overlay",""));
                Pulse.ContextMarshaller.Marshal(Game, () => _map_6.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_overlay")));
            } else {
                // Direct map 6 send without logging or context switch.
                _map_6.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_overlay"));
            }
        }
        /// <summary>
        /// Async "tile_overlay" for map 6.
        /// </summary>
        public void map_6_tile_overlay() {
            Log.Info(string.Concat("Sending event map_6 tile_overlay",""));
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_6.StateMachine.SendEvent(new ParamEvent<string>("tile_overlay")));
        }
        /// <summary>
        /// Sync "tile_overlay" for map 6.
        /// </summary>
        public void map_6_tile_overlay_Sync(bool marshal = true ) {
            if ( marshal ) {
                Log.Info(string.Concat("Sending event map_6 tile_overlay",""));
                Pulse.ContextMarshaller.Marshal(Game, () => _map_6.StateMachine.SendEvent(new ParamEvent<string>("tile_overlay")));
            } else {
                _map_6.StateMachine.SendEvent(new ParamEvent<string>("tile_overlay"));
            }
        }
        /// <summary>
        /// Async "tile_yellow" for map 6.
        /// </summary>
        public void map_6_tile_yellow() {
            Log.Info(string.Concat("Sending event map_6 tile_yellow",""));
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_6.StateMachine.SendEvent(new ParamEvent<string>("tile_yellow")));
        }
        /// <summary>
        /// Sync "tile_yellow" for map 6.
        /// </summary>
        public void map_6_tile_yellow_Sync(bool marshal = true ) {
            if ( marshal ) {
                Log.Info(string.Concat("Sending event map_6 tile_yellow",""));
                Pulse.ContextMarshaller.Marshal(Game, () => _map_6.StateMachine.SendEvent(new ParamEvent<string>("tile_yellow")));
            } else {
                _map_6.StateMachine.SendEvent(new ParamEvent<string>("tile_yellow"));
            }
        }
        /// <summary>
        /// Async "tile_finish_green" for map 6.
        /// </summary>
        public void map_6_tile_finish_green() {
            Log.Info(string.Concat("Sending event map_6 tile_finish_green",""));
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_6.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_green")));
        }
        /// <summary>
        /// Sync "tile_finish_green" for map 6.
        /// </summary>
        public void map_6_tile_finish_green_Sync(bool marshal = true ) {
            if ( marshal ) {
                Log.Info(string.Concat("Sending event map_6 tile_finish_green",""));
                Pulse.ContextMarshaller.Marshal(Game, () => _map_6.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_green")));
            } else {
                _map_6.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_green"));
            }
        }
        /// <summary>
        /// Async "tile_finish_blue" for map 6.
        /// </summary>
        public void map_6_tile_finish_blue() {
            Log.Info(string.Concat("Sending event map_6 tile_finish_blue",""));
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_6.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_blue")));
        }
        /// <summary>
        /// Sync "tile_finish_blue" for map 6.
        /// </summary>
        public void map_6_tile_finish_blue_Sync(bool marshal = true ) {
            if ( marshal ) {
                Log.Info(string.Concat("Sending event map_6 tile_finish_blue",""));
                Pulse.ContextMarshaller.Marshal(Game, () => _map_6.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_blue")));
            } else {
                _map_6.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_blue"));
            }
        }
        /// <summary>
        /// Sends "ttile_finish_white", spelled as written, to map 6 asynchronously.
        /// </summary>
        public void map_6_ttile_finish_white() {
            Log.Info(string.Concat("Sending event map_6 ttile_finish_white",""));
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_6.StateMachine.SendEvent(new ParamEvent<string>("ttile_finish_white")));
        }
        /// <summary>
        /// Sync "ttile_finish_white" for map 6.
        /// </summary>
        public void map_6_ttile_finish_white_Sync(bool marshal = true ) {
            if ( marshal ) {
                Log.Info(string.Concat("Sending event map_6 ttile_finish_white",""));
                Pulse.ContextMarshaller.Marshal(Game, () => _map_6.StateMachine.SendEvent(new ParamEvent<string>("ttile_finish_white")));
            } else {
                _map_6.StateMachine.SendEvent(new ParamEvent<string>("ttile_finish_white"));
            }
        }
        /// <summary>
        /// Async "tile_red" for map 6.
        /// </summary>
        public void map_6_tile_red() {
            Log.Info(string.Concat("Sending event map_6 tile_red",""));
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_6.StateMachine.SendEvent(new ParamEvent<string>("tile_red")));
        }
        /// <summary>
        /// Sync "tile_red" for map 6.
        /// </summary>
        public void map_6_tile_red_Sync(bool marshal = true ) {
            if ( marshal ) {
                Log.Info(string.Concat("Sending event map_6 tile_red",""));
                Pulse.ContextMarshaller.Marshal(Game, () => _map_6.StateMachine.SendEvent(new ParamEvent<string>("tile_red")));
            } else {
                _map_6.StateMachine.SendEvent(new ParamEvent<string>("tile_red"));
            }
        }
        /// <summary>
        /// Async "tile_finish_red" for map 6.
        /// </summary>
        public void map_6_tile_finish_red() {
            Log.Info(string.Concat("Sending event map_6 tile_finish_red",""));
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_6.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_red")));
        }
        /// <summary>
        /// Sync "tile_finish_red" for map 6.
        /// </summary>
        public void map_6_tile_finish_red_Sync(bool marshal = true ) {
            if ( marshal ) {
                Log.Info(string.Concat("Sending event map_6 tile_finish_red",""));
                Pulse.ContextMarshaller.Marshal(Game, () => _map_6.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_red")));
            } else {
                _map_6.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_red"));
            }
        }
        /// <summary>
        /// Async "tile_green" for map 6.
        /// </summary>
        public void map_6_tile_green() {
            Log.Info(string.Concat("Sending event map_6 tile_green",""));
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_6.StateMachine.SendEvent(new ParamEvent<string>("tile_green")));
        }
        /// <summary>
        /// Sync "tile_green" for map 6.
        /// </summary>
        public void map_6_tile_green_Sync(bool marshal = true ) {
            if ( marshal ) {
                Log.Info(string.Concat("Sending event map_6 tile_green",""));
                Pulse.ContextMarshaller.Marshal(Game, () => _map_6.StateMachine.SendEvent(new ParamEvent<string>("tile_green")));
            } else {
                _map_6.StateMachine.SendEvent(new ParamEvent<string>("tile_green"));
            }
        }
        /// <summary>
        /// Async "tile_white" for map 6.
        /// </summary>
        public void map_6_tile_white() {
            Log.Info(string.Concat("Sending event map_6 tile_white",""));
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_6.StateMachine.SendEvent(new ParamEvent<string>("tile_white")));
        }
        /// <summary>
        /// Sync "tile_white" for map 6.
        /// </summary>
        public void map_6_tile_white_Sync(bool marshal = true ) {
            if ( marshal ) {
                Log.Info(string.Concat("Sending event map_6 tile_white",""));
                Pulse.ContextMarshaller.Marshal(Game, () => _map_6.StateMachine.SendEvent(new ParamEvent<string>("tile_white")));
            } else {
                _map_6.StateMachine.SendEvent(new ParamEvent<string>("tile_white"));
            }
        }
        /// <summary>
        /// Async "tile_finish_yellow" for map 6.
        /// </summary>
        public void map_6_tile_finish_yellow() {
            Log.Info(string.Concat("Sending event map_6 tile_finish_yellow",""));
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_6.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_yellow")));
        }
        /// <summary>
        /// Sync "tile_finish_yellow" for map 6.
        /// </summary>
        public void map_6_tile_finish_yellow_Sync(bool marshal = true ) {
            if ( marshal ) {
                Log.Info(string.Concat("Sending event map_6 tile_finish_yellow",""));
                Pulse.ContextMarshaller.Marshal(Game, () => _map_6.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_yellow")));
            } else {
                _map_6.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_yellow"));
            }
        }
        /// <summary>
        /// Async "tile_blue" for map 6. It logs, then queues a lambda that reads `_map_6` when
        /// `MarshalAsync` runs it, and it does not wait for the result.
        /// </summary>
        public void map_6_tile_blue() {
            Log.Info(string.Concat("Sending event map_6 tile_blue",""));
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_6.StateMachine.SendEvent(new ParamEvent<string>("tile_blue")));
        }
        #endregion
    }
} // end namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
