/*
 * Sends fixed, string-named events to the state machines of four scene nodes, held in the fields
 * _mapScript, _tooltipPrize, _wheelStates and _tooltipsWheel. Each send wraps one string literal
 * in a new ParamEvent<string> and passes it to that node's StateMachine.SendEvent. Methods without
 * a suffix write an Info log line, then hand the send to ContextMarshaller.MarshalAsync together
 * with Game. The _Sync methods log and use ContextMarshaller.Marshal while marshal is true, which
 * is the default. With marshal false they call SendEvent directly, without logging.
 */
using Pulse.Scene;
using Pulse;
using Pulse.Events;
using MetroLog;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews {
    public partial class RedBeardTreasuremap_2ViewBase : Node {
        ///<summary>
        ///Send event mapScript_step_5_6 to mapScript node StateMachine.
        ///</summary>
        public void mapScript_mapScript_step_5_6_Sync(bool marshal = true) {
            // The marshal flag picks the path. A call with no argument, as in
            // mapScript_mapScript_step_5_6_Sync(), takes this marshalled branch. A call with false
            // goes to the else branch, which skips both the marshaller and the log line.
            if (marshal) {
                // The log line is written before the send is handed over, so the log shows it even
                // if the send then throws. The null second argument means no exception is attached
                // to the entry.
                Log.Info("Sending event mapScript mapScript_step_5_6", null);
                // The lambda reads the _mapScript field when it runs, not when this method is
                // called. If the field is reassigned in between, the new node receives the event.
                // If the field is null at that moment, the dereference throws inside the
                // marshalled call.
                ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_5_6")));
            } else {
                // This direct call runs SendEvent on the caller's own thread and writes no log
                // line. Anyone passing false gets no Info trace that the event was sent.
                _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_5_6"));
            }
        }
        ///<summary>
        ///Send event mapScript_step_2_3 to mapScript node StateMachine.
        ///</summary>
        public void mapScript_mapScript_step_2_3() {
            // The log text repeats the event literal by hand. If the event string on the next line
            // is renamed, change this message too, or the log will name an event that is never
            // sent.
            Log.Info("Sending event mapScript mapScript_step_2_3", null);
            // Any value MarshalAsync returns is discarded. This method returns without awaiting
            // the send and without seeing any exception the lambda throws.
            ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_2_3")));
        }
        ///<summary>
        ///Send event mapScript_step_2_3 to mapScript node StateMachine.
        ///</summary>
        public void mapScript_mapScript_step_2_3_Sync(bool marshal = true) {
            // This sends the same "mapScript_step_2_3" literal as the method above. It differs
            // only in calling Marshal instead of MarshalAsync when marshal is true, and in
            // offering a direct send when marshal is false.
            if (marshal) {
                Log.Info("Sending event mapScript mapScript_step_2_3", null);
                // Game is passed as the context argument exactly as in the asynchronous variant,
                // so both variants give the marshaller the same target.
                ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_2_3")));
            } else {
                // Each call builds a new ParamEvent<string>, and no event instance is cached or
                // reused between sends. Sending the same event twice creates two separate objects.
                _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_2_3"));
            }
        }
        ///<summary>
        ///Send event mapScript_step_island to mapScript node StateMachine.
        ///</summary>
        public void mapScript_mapScript_step_island() {
            // Method names follow the pattern node field name, underscore, event literal. The node
            // mapScript plus the event "mapScript_step_island" gives
            // mapScript_mapScript_step_island, which is why the prefix appears twice.
            Log.Info("Sending event mapScript mapScript_step_island", null);
            // The compiler does not check the event literal. A typo compiles and still sends a
            // ParamEvent, just with a string that differs from the intended event name.
            ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_island")));
        }
        ///<summary>
        ///Send event mapScript_step_island to mapScript node StateMachine.
        ///</summary>
        public void mapScript_mapScript_step_island_Sync(bool marshal = true) {
            // The optional parameter keeps a call with no argument on the marshalled path.
            // However, C# does not count optional parameters in method group conversion, so this
            // method cannot be assigned to an Action as it stands, while the parameterless variant
            // above can.
            if (marshal) {
                Log.Info("Sending event mapScript mapScript_step_island", null);
                // Marshal receives the same lambda shape as MarshalAsync. Only the choice of
                // marshaller method separates the two variants on this path.
                ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_island")));
            } else {
                // The unmarshalled send uses a third hand-written copy of the literal, after the
                // log message and the lambda. All three must stay identical when the event is
                // renamed.
                _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_island"));
            }
        }
        ///<summary>
        ///Send event mapScript_step_static_7 to mapScript node StateMachine.
        ///</summary>
        public void mapScript_mapScript_step_static_7() {
            // Both "mapScript_step_static_7" here and "mapScript_step_7_8" further down reach the
            // same _mapScript StateMachine. Any ordering between them is for callers and that
            // state machine to keep, since neither method checks the current state.
            Log.Info("Sending event mapScript mapScript_step_static_7", null);
            // Nothing is returned to the caller, so there is no way to learn from here whether the
            // state machine accepted the event.
            ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_7")));
        }
        ///<summary>
        ///Send event mapScript_step_static_7 to mapScript node StateMachine.
        ///</summary>
        public void mapScript_mapScript_step_static_7_Sync(bool marshal = true) {
            // A true marshal value is the default, so switching a caller from the plain variant to
            // this one changes only the marshaller method, not whether logging happens.
            if (marshal) {
                Log.Info("Sending event mapScript mapScript_step_static_7", null);
                // The event literal "mapScript_step_static_7" is built inside the lambda, so the
                // ParamEvent is only created when the marshaller runs the lambda.
                ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_7")));
            } else {
                // With marshal false the ParamEvent is created immediately on the calling thread,
                // right before SendEvent.
                _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_7"));
            }
        }
        ///<summary>
        ///Send event mapScript_step_static_6 to mapScript node StateMachine.
        ///</summary>
        public void mapScript_mapScript_step_static_6() {
            // The numbered static events (0 through 7) are separate literals, each with its own
            // pair of methods. Adding one means adding both the plain and the _Sync method with
            // matching strings.
            Log.Info("Sending event mapScript mapScript_step_static_6", null);
            // The lambda captures this, not a copy of _mapScript. The field value in effect when
            // the marshaller runs decides the target.
            ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_6")));
        }
        ///<summary>
        ///Send event mapScript_step_static_6 to mapScript node StateMachine.
        ///</summary>
        public void mapScript_mapScript_step_static_6_Sync(bool marshal = true) {
            // The branch is taken on the flag alone. Nothing here checks the current thread or
            // whether the caller is already inside Game's context.
            if (marshal) {
                Log.Info("Sending event mapScript mapScript_step_static_6", null);
                // Passing true when the caller could send directly still routes through Marshal
                // and still writes the log line.
                ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_6")));
            } else {
                // If _mapScript is null, this line throws a NullReferenceException straight to the
                // caller, because no marshaller sits in between.
                _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_6"));
            }
        }
        ///<summary>
        ///Send event mapScript_step_static_5 to mapScript node StateMachine.
        ///</summary>
        public void mapScript_mapScript_step_static_5() {
            // The log category is whatever Log resolves to for this class. The message text is the
            // only place the node name and the event appear together.
            Log.Info("Sending event mapScript mapScript_step_static_5", null);
            // Like every method without a suffix, this one logs unconditionally and always goes
            // through MarshalAsync. It offers no direct-send option.
            ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_5")));
        }
        ///<summary>
        ///Send event mapScript_step_static_5 to mapScript node StateMachine.
        ///</summary>
        public void mapScript_mapScript_step_static_5_Sync(bool marshal = true) {
            // Callers that need the event sent through Marshal rather than MarshalAsync use this
            // variant with the default argument.
            if (marshal) {
                Log.Info("Sending event mapScript mapScript_step_static_5", null);
                // The string here must equal the one on the direct-send path two lines below, or
                // the two branches would send different events.
                ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_5")));
            } else {
                // The direct path's order is construct, then send, with nothing in between.
                _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_5"));
            }
        }
        ///<summary>
        ///Send event mapScript_step_static_4 to mapScript node StateMachine.
        ///</summary>
        public void mapScript_mapScript_step_static_4() {
            // "mapScript_step_static_4" goes to the same node as the numbered step events. The
            // methods themselves do not prevent sending static and step events in any mix.
            Log.Info("Sending event mapScript mapScript_step_static_4", null);
            // Game is read when this line runs and passed as an argument, unlike _mapScript, which
            // is read later inside the lambda.
            ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_4")));
        }
        ///<summary>
        ///Send event mapScript_step_static_4 to mapScript node StateMachine.
        ///</summary>
        public void mapScript_mapScript_step_static_4_Sync(bool marshal = true) {
            // On the marshalled branch, Game is evaluated when this method runs, while _mapScript
            // is evaluated inside the lambda.
            if (marshal) {
                Log.Info("Sending event mapScript mapScript_step_static_4", null);
                // Here the marshalled branch sends "mapScript_step_static_4", with the log message
                // written just before it.
                ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_4")));
            } else {
                // Here the direct branch sends the same literal, but without the log message.
                _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_4"));
            }
        }
        ///<summary>
        ///Send event mapScript_step_static_3 to mapScript node StateMachine.
        ///</summary>
        public void mapScript_mapScript_step_static_3() {
            // "mapScript_step_static_3" and "mapScript_step_static_3_wheel" are distinct strings.
            // A state machine matching by name treats them as unrelated events.
            Log.Info("Sending event mapScript mapScript_step_static_3", null);
            // No argument, not even a null one, reaches SendEvent beyond the ParamEvent wrapping
            // the literal.
            ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_3")));
        }
        ///<summary>
        ///Send event mapScript_step_static_3 to mapScript node StateMachine.
        ///</summary>
        public void mapScript_mapScript_step_static_3_Sync(bool marshal = true) {
            // Defaulting marshal to true means an omitted argument can never accidentally take the
            // unlogged direct path.
            if (marshal) {
                Log.Info("Sending event mapScript mapScript_step_static_3", null);
                // The marshalled send here goes through Marshal, not MarshalAsync.
                ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_3")));
            } else {
                // Reaching this line requires an explicit false from the caller.
                _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_3"));
            }
        }
        ///<summary>
        ///Send event mapScript_step_static_2 to mapScript node StateMachine.
        ///</summary>
        public void mapScript_mapScript_step_static_2() {
            // Every method in this group differs only in the literal it sends. Copying one to add
            // a new event needs the literal changed in each place it appears.
            Log.Info("Sending event mapScript mapScript_step_static_2", null);
            // The send is queued through MarshalAsync keyed by Game, the same as for every other
            // plain method here.
            ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_2")));
        }
        ///<summary>
        ///Send event mapScript_step_static_2 to mapScript node StateMachine.
        ///</summary>
        public void mapScript_mapScript_step_static_2_Sync(bool marshal = true) {
            // The flag has no effect on which event is sent. It changes only the route and whether
            // a log line is written.
            if (marshal) {
                Log.Info("Sending event mapScript mapScript_step_static_2", null);
                ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_2")));
            } else {
                // This is the same SendEvent call the marshalled lambda makes, just without the
                // wrapper.
                _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_2"));
            }
        }
        ///<summary>
        ///Send event mapScript_step_static_1 to mapScript node StateMachine.
        ///</summary>
        public void mapScript_mapScript_step_static_1() {
            // "mapScript_step_static_1" has a sibling "mapScript_step_static_1_chest" further
            // down. Keep the two distinct when renaming, as a search for the shorter string also
            // matches the longer one.
            Log.Info("Sending event mapScript mapScript_step_static_1", null);
            // The string inside the lambda is the one the state machine sees. The log message two
            // lines up is informational only.
            ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_1")));
        }
        ///<summary>
        ///Send event mapScript_step_static_1 to mapScript node StateMachine.
        ///</summary>
        public void mapScript_mapScript_step_static_1_Sync(bool marshal = true) {
            // Like every _Sync method, this returns void on both branches.
            if (marshal) {
                Log.Info("Sending event mapScript mapScript_step_static_1", null);
                ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_1")));
            } else {
                // Any exception from SendEvent on this branch reaches the caller directly.
                _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_1"));
            }
        }
        ///<summary>
        ///Send event mapScript_step_5_chest to mapScript node StateMachine.
        ///</summary>
        public void mapScript_mapScript_step_5_chest() {
            // "mapScript_step_5_chest" differs from "mapScript_step_5_6" only in its suffix. Both
            // target _mapScript, and this file never sends one automatically after the other.
            Log.Info("Sending event mapScript mapScript_step_5_chest", null);
            // The asynchronous hand-off means two calls in quick succession reach the state
            // machine in whatever order MarshalAsync delivers them.
            ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_5_chest")));
        }
        ///<summary>
        ///Send event mapScript_step_5_chest to mapScript node StateMachine.
        ///</summary>
        public void mapScript_mapScript_step_5_chest_Sync(bool marshal = true) {
            // Use this variant when a caller needs the event handed to Marshal rather than to
            // MarshalAsync.
            if (marshal) {
                Log.Info("Sending event mapScript mapScript_step_5_chest", null);
                ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_5_chest")));
            } else {
                // The direct send bypasses Game entirely, so it works even before Game is set.
                _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_5_chest"));
            }
        }
        ///<summary>
        ///Send event mapScript_step_3_4 to mapScript node StateMachine.
        ///</summary>
        public void mapScript_mapScript_step_3_4() {
            // The name "mapScript_step_3_4" is only a string to this code. No number in it is
            // parsed or checked.
            Log.Info("Sending event mapScript mapScript_step_3_4", null);
            // Fire-and-forget: the method returns after the hand-off, and the returned value, if
            // any, is dropped.
            ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_3_4")));
        }
        ///<summary>
        ///Send event mapScript_step_3_4 to mapScript node StateMachine.
        ///</summary>
        public void mapScript_mapScript_step_3_4_Sync(bool marshal = true) {
            // The marshal parameter is a plain bool, so passing a variable lets one call site
            // choose the route at run time.
            if (marshal) {
                Log.Info("Sending event mapScript mapScript_step_3_4", null);
                ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_3_4")));
            } else {
                // This direct call is the only one in the method that runs unconditionally once
                // the else branch is chosen.
                _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_3_4"));
            }
        }
        ///<summary>
        ///Send event mapScript_step_6_7 to mapScript node StateMachine.
        ///</summary>
        public void mapScript_mapScript_step_6_7() {
            // This sends "mapScript_step_6_7" to _mapScript. This file puts no check or guard
            // ahead of the send.
            Log.Info("Sending event mapScript mapScript_step_6_7", null);
            // The plain variant cannot skip the log line; only a _Sync call with false does.
            ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_6_7")));
        }
        ///<summary>
        ///Send event mapScript_step_6_7 to mapScript node StateMachine.
        ///</summary>
        public void mapScript_mapScript_step_6_7_Sync(bool marshal = true) {
            // Both branches target the same node field, so changing the target node means editing
            // each branch.
            if (marshal) {
                Log.Info("Sending event mapScript mapScript_step_6_7", null);
                ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_6_7")));
            } else {
                // The payload type stays ParamEvent<string> on both paths, so the receiving state
                // machine sees the same event type either way.
                _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_6_7"));
            }
        }
        ///<summary>
        ///Send event mapScript_step_7_8 to mapScript node StateMachine.
        ///</summary>
        public void mapScript_mapScript_step_7_8() {
            // "mapScript_step_7_8" is sent to the same StateMachine as every other mapScript event
            // in this file.
            Log.Info("Sending event mapScript mapScript_step_7_8", null);
            // MarshalAsync receives Game and a parameterless lambda that produces no value.
            ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_7_8")));
        }
        ///<summary>
        ///Send event mapScript_step_7_8 to mapScript node StateMachine.
        ///</summary>
        public void mapScript_mapScript_step_7_8_Sync(bool marshal = true) {
            // The two branches are mutually exclusive, so exactly one send happens per call.
            if (marshal) {
                Log.Info("Sending event mapScript mapScript_step_7_8", null);
                ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_7_8")));
            } else {
                // This branch writes no log, so "mapScript_step_7_8" sent this way leaves no trace
                // here.
                _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_7_8"));
            }
        }
        ///<summary>
        ///Send event mapScript_step_static_1_chest to mapScript node StateMachine.
        ///</summary>
        public void mapScript_mapScript_step_static_1_chest() {
            // "mapScript_step_static_1_chest" is a separate event from "mapScript_step_static_1".
            // Renaming one without the other changes which state-machine event each method
            // reaches.
            Log.Info("Sending event mapScript mapScript_step_static_1_chest", null);
            // Each call creates its own lambda and its own ParamEvent; nothing is shared between
            // calls.
            ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_1_chest")));
        }
        ///<summary>
        ///Send event mapScript_step_static_1_chest to mapScript node StateMachine.
        ///</summary>
        public void mapScript_mapScript_step_static_1_chest_Sync(bool marshal = true) {
            // This follows the same branch structure as the other _Sync methods, with the
            // "mapScript_step_static_1_chest" literal.
            if (marshal) {
                Log.Info("Sending event mapScript mapScript_step_static_1_chest", null);
                ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_1_chest")));
            } else {
                // Only an explicit false reaches this direct send.
                _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_1_chest"));
            }
        }
        ///<summary>
        ///Send event mapScript_step_static_5_chest to mapScript node StateMachine.
        ///</summary>
        public void mapScript_mapScript_step_static_5_chest() {
            // The chest-suffixed static event has its own method pair. No method here sends two
            // events in one call.
            Log.Info("Sending event mapScript mapScript_step_static_5_chest", null);
            // Game is passed unchanged as the marshaller context.
            ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_5_chest")));
        }
        ///<summary>
        ///Send event mapScript_step_static_5_chest to mapScript node StateMachine.
        ///</summary>
        public void mapScript_mapScript_step_static_5_chest_Sync(bool marshal = true) {
            // Routing through Marshal here rather than MarshalAsync is the only difference from
            // the method above.
            if (marshal) {
                Log.Info("Sending event mapScript mapScript_step_static_5_chest", null);
                ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_5_chest")));
            } else {
                // The literal on this direct branch must match the one in the marshalled lambda
                // above.
                _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_5_chest"));
            }
        }
        ///<summary>
        ///Send event mapScript_step_4_5 to mapScript node StateMachine.
        ///</summary>
        public void mapScript_mapScript_step_4_5() {
            // "mapScript_step_4_5" is one of the numbered step events. Together, the methods here
            // cover 0_1, 2_3, 3_4, 4_5, 5_6, 6_7 and 7_8.
            Log.Info("Sending event mapScript mapScript_step_4_5", null);
            // This method never touches the marshal flag, because it has none.
            ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_4_5")));
        }
        ///<summary>
        ///Send event mapScript_step_4_5 to mapScript node StateMachine.
        ///</summary>
        public void mapScript_mapScript_step_4_5_Sync(bool marshal = true) {
            // Omitting the argument selects Marshal, and false selects the direct call.
            if (marshal) {
                Log.Info("Sending event mapScript mapScript_step_4_5", null);
                ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_4_5")));
            } else {
                // The direct call runs before this method returns.
                _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_4_5"));
            }
        }
        ///<summary>
        ///Send event mapScript_step_3_wheel to mapScript node StateMachine.
        ///</summary>
        public void mapScript_mapScript_step_3_wheel() {
            // "mapScript_step_3_wheel" goes to _mapScript, not _wheelStates, even though the name
            // mentions the wheel. The target is set by the field used, not by the string.
            Log.Info("Sending event mapScript mapScript_step_3_wheel", null);
            // To reach the wheel node instead, the lambda would have to use _wheelStates, as the
            // wheelStates_ methods below do.
            ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_3_wheel")));
        }
        ///<summary>
        ///Send event mapScript_step_3_wheel to mapScript node StateMachine.
        ///</summary>
        public void mapScript_mapScript_step_3_wheel_Sync(bool marshal = true) {
            // As elsewhere, the flag decides only the route and logging, never which node receives
            // the event.
            if (marshal) {
                Log.Info("Sending event mapScript mapScript_step_3_wheel", null);
                ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_3_wheel")));
            } else {
                // This branch also sends to the _mapScript field.
                _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_3_wheel"));
            }
        }
        ///<summary>
        ///Send event mapScript_step_static_island to mapScript node StateMachine.
        ///</summary>
        public void mapScript_mapScript_step_static_island() {
            // "mapScript_step_static_island" is distinct from "mapScript_step_island" earlier in
            // this file, and each has its own pair of methods.
            Log.Info("Sending event mapScript mapScript_step_static_island", null);
            // Any exception from the lambda surfaces wherever MarshalAsync runs it, not in this
            // method.
            ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_island")));
        }
        ///<summary>
        ///Send event mapScript_step_static_island to mapScript node StateMachine.
        ///</summary>
        public void mapScript_mapScript_step_static_island_Sync(bool marshal = true) {
            // Marshalling by default keeps callers that omit the argument on the logged path.
            if (marshal) {
                Log.Info("Sending event mapScript mapScript_step_static_island", null);
                ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_island")));
            } else {
                // Renaming this event means changing this literal as well as the two above it.
                _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_island"));
            }
        }
        ///<summary>
        ///Send event mapScript_end to mapScript node StateMachine.
        ///</summary>
        public void mapScript_mapScript_end() {
            // "mapScript_end" is sent like any other event here. Nothing in these methods stops
            // later mapScript events from being sent after it.
            Log.Info("Sending event mapScript mapScript_end", null);
            // The method does not clear or reset _mapScript after sending "mapScript_end", so the
            // field stays usable for later calls.
            ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_end")));
        }
        ///<summary>
        ///Send event mapScript_end to mapScript node StateMachine.
        ///</summary>
        public void mapScript_mapScript_end_Sync(bool marshal = true) {
            // The _Sync form of the end event follows the same branch rules as every other _Sync
            // method.
            if (marshal) {
                Log.Info("Sending event mapScript mapScript_end", null);
                ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_end")));
            } else {
                // The direct send leaves the node field unchanged, just like the marshalled send.
                _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_end"));
            }
        }
        ///<summary>
        ///Send event mapScript_step_0_1 to mapScript node StateMachine.
        ///</summary>
        public void mapScript_mapScript_step_0_1() {
            // "mapScript_step_0_1" is the lowest numbered step literal here. The methods do not
            // enforce that it is sent first.
            Log.Info("Sending event mapScript mapScript_step_0_1", null);
            // The hand-off to MarshalAsync is the method's last step, so nothing here runs after
            // the send.
            ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_0_1")));
        }
        ///<summary>
        ///Send event mapScript_step_0_1 to mapScript node StateMachine.
        ///</summary>
        public void mapScript_mapScript_step_0_1_Sync(bool marshal = true) {
            // The default true keeps this method's behaviour matched to the plain variant's
            // logging.
            if (marshal) {
                Log.Info("Sending event mapScript mapScript_step_0_1", null);
                ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_0_1")));
            } else {
                // Callers passing false must make sure that _mapScript is already set.
                _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_0_1"));
            }
        }
        ///<summary>
        ///Send event mapScript_step_static_3_wheel to mapScript node StateMachine.
        ///</summary>
        public void mapScript_mapScript_step_static_3_wheel() {
            // "mapScript_step_static_3_wheel" targets _mapScript, like "mapScript_step_3_wheel".
            Log.Info("Sending event mapScript mapScript_step_static_3_wheel", null);
            // This asynchronous variant is built the same way as every other plain method, with
            // the log written first.
            ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_3_wheel")));
        }
        ///<summary>
        ///Send event mapScript_step_static_3_wheel to mapScript node StateMachine.
        ///</summary>
        public void mapScript_mapScript_step_static_3_wheel_Sync(bool marshal = true) {
            // The branch shape matches the others, which keeps all the _Sync methods
            // interchangeable apart from their literal.
            if (marshal) {
                Log.Info("Sending event mapScript mapScript_step_static_3_wheel", null);
                ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_3_wheel")));
            } else {
                // The direct call sends the same literal as the marshalled branch.
                _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_3_wheel"));
            }
        }
        ///<summary>
        ///Send event mapScript_step_static_0 to mapScript node StateMachine.
        ///</summary>
        public void mapScript_mapScript_step_static_0() {
            // "mapScript_step_static_0" is the last mapScript event in this file. Its literal
            // appears once in this method and three times in its _Sync twin.
            Log.Info("Sending event mapScript mapScript_step_static_0", null);
            // The plain variant keeps the same log-first, then hand-off order.
            ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_0")));
        }
        ///<summary>
        ///Send event mapScript_step_static_0 to mapScript node StateMachine.
        ///</summary>
        public void mapScript_mapScript_step_static_0_Sync(bool marshal = true) {
            // After this method, every remaining group targets a different node field.
            if (marshal) {
                Log.Info("Sending event mapScript mapScript_step_static_0", null);
                ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_0")));
            } else {
                // This direct send is the last one in the file aimed at _mapScript.
                _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_0"));
            }
        }
        ///<summary>
        ///Send event tooltipPrize_hide to tooltipPrize node StateMachine.
        ///</summary>
        public void tooltipPrize_tooltipPrize_hide() {
            // Here the target switches to _tooltipPrize. Its event literals carry the
            // "tooltipPrize_" prefix, so the method name again repeats the node name.
            Log.Info("Sending event tooltipPrize tooltipPrize_hide", null);
            // A null _tooltipPrize at run time fails inside the marshalled lambda, not in this
            // method.
            ContextMarshaller.MarshalAsync(Game, () => _tooltipPrize.StateMachine.SendEvent(new ParamEvent<string>("tooltipPrize_hide")));
        }
        ///<summary>
        ///Send event tooltipPrize_hide to tooltipPrize node StateMachine.
        ///</summary>
        public void tooltipPrize_tooltipPrize_hide_Sync(bool marshal = true) {
            // The same flag rules apply to the tooltip node as to the map node.
            if (marshal) {
                Log.Info("Sending event tooltipPrize tooltipPrize_hide", null);
                ContextMarshaller.Marshal(Game, () => _tooltipPrize.StateMachine.SendEvent(new ParamEvent<string>("tooltipPrize_hide")));
            } else {
                // With false, "tooltipPrize_hide" is sent immediately on the calling thread.
                _tooltipPrize.StateMachine.SendEvent(new ParamEvent<string>("tooltipPrize_hide"));
            }
        }
        ///<summary>
        ///Send event tooltipPrize_show to tooltipPrize node StateMachine.
        ///</summary>
        public void tooltipPrize_tooltipPrize_show() {
            // "tooltipPrize_show" and "tooltipPrize_hide" are independent methods. Calling both
            // sends both events, in call order as far as this method goes.
            Log.Info("Sending event tooltipPrize tooltipPrize_show", null);
            // Two asynchronous calls, such as show followed by hide, each queue a separate lambda.
            ContextMarshaller.MarshalAsync(Game, () => _tooltipPrize.StateMachine.SendEvent(new ParamEvent<string>("tooltipPrize_show")));
        }
        ///<summary>
        ///Send event tooltipPrize_show to tooltipPrize node StateMachine.
        ///</summary>
        public void tooltipPrize_tooltipPrize_show_Sync(bool marshal = true) {
            // The marshalled branch logs and sends through Marshal.
            if (marshal) {
                Log.Info("Sending event tooltipPrize tooltipPrize_show", null);
                ContextMarshaller.Marshal(Game, () => _tooltipPrize.StateMachine.SendEvent(new ParamEvent<string>("tooltipPrize_show")));
            } else {
                // The direct branch sends the same "tooltipPrize_show" literal.
                _tooltipPrize.StateMachine.SendEvent(new ParamEvent<string>("tooltipPrize_show"));
            }
        }
        ///<summary>
        ///Send event tooltipPrize_empty to tooltipPrize node StateMachine.
        ///</summary>
        public void tooltipPrize_tooltipPrize_empty() {
            // "tooltipPrize_empty" is a third, separate tooltip event with its own method pair.
            Log.Info("Sending event tooltipPrize tooltipPrize_empty", null);
            // The send goes to _tooltipPrize, the same field as show and hide.
            ContextMarshaller.MarshalAsync(Game, () => _tooltipPrize.StateMachine.SendEvent(new ParamEvent<string>("tooltipPrize_empty")));
        }
        ///<summary>
        ///Send event tooltipPrize_empty to tooltipPrize node StateMachine.
        ///</summary>
        public void tooltipPrize_tooltipPrize_empty_Sync(bool marshal = true) {
            // The flag defaults to true, which matches the other tooltip methods.
            if (marshal) {
                Log.Info("Sending event tooltipPrize tooltipPrize_empty", null);
                ContextMarshaller.Marshal(Game, () => _tooltipPrize.StateMachine.SendEvent(new ParamEvent<string>("tooltipPrize_empty")));
            } else {
                // With false, this sends "tooltipPrize_empty" with no log line.
                _tooltipPrize.StateMachine.SendEvent(new ParamEvent<string>("tooltipPrize_empty"));
            }
        }
        ///<summary>
        ///Send event wheel_hide to wheelStates node StateMachine.
        ///</summary>
        public void wheelStates_wheel_hide() {
            // The wheel literals lack the node prefix: the field is _wheelStates, but the event is
            // just "wheel_hide". So the method name is built from the field name plus a literal
            // that doesn't start with it.
            Log.Info("Sending event wheelStates wheel_hide", null);
            // The state machine sees "wheel_hide", not "wheelStates_wheel_hide". Keep the literal
            // free of the method-name prefix.
            ContextMarshaller.MarshalAsync(Game, () => _wheelStates.StateMachine.SendEvent(new ParamEvent<string>("wheel_hide")));
        }
        ///<summary>
        ///Send event wheel_hide to wheelStates node StateMachine.
        ///</summary>
        public void wheelStates_wheel_hide_Sync(bool marshal = true) {
            // The same flag semantics apply to the wheel node as to the other nodes.
            if (marshal) {
                Log.Info("Sending event wheelStates wheel_hide", null);
                ContextMarshaller.Marshal(Game, () => _wheelStates.StateMachine.SendEvent(new ParamEvent<string>("wheel_hide")));
            } else {
                // The direct send targets _wheelStates with the bare "wheel_hide" literal.
                _wheelStates.StateMachine.SendEvent(new ParamEvent<string>("wheel_hide"));
            }
        }
        ///<summary>
        ///Send event wheel_anim to wheelStates node StateMachine.
        ///</summary>
        public void wheelStates_wheel_anim() {
            // "wheel_anim" goes to _wheelStates. This method is unrelated to the mapScript wheel
            // events, which go to a different node.
            Log.Info("Sending event wheelStates wheel_anim", null);
            // As with the other plain methods, there is no return value and nothing is awaited.
            ContextMarshaller.MarshalAsync(Game, () => _wheelStates.StateMachine.SendEvent(new ParamEvent<string>("wheel_anim")));
        }
        ///<summary>
        ///Send event wheel_anim to wheelStates node StateMachine.
        ///</summary>
        public void wheelStates_wheel_anim_Sync(bool marshal = true) {
            // Passing false here sends "wheel_anim" without the marshaller.
            if (marshal) {
                Log.Info("Sending event wheelStates wheel_anim", null);
                ContextMarshaller.Marshal(Game, () => _wheelStates.StateMachine.SendEvent(new ParamEvent<string>("wheel_anim")));
            } else {
                // The literal here matches the one in the marshalled branch, so both routes send
                // the same event.
                _wheelStates.StateMachine.SendEvent(new ParamEvent<string>("wheel_anim"));
            }
        }
        ///<summary>
        ///Send event wheel_hide_anim to wheelStates node StateMachine.
        ///</summary>
        public void wheelStates_wheel_hide_anim() {
            // "wheel_hide_anim" is its own string and does not combine "wheel_hide" with
            // "wheel_anim". Sending it does not trigger either of the other two.
            Log.Info("Sending event wheelStates wheel_hide_anim", null);
            // Exactly one ParamEvent is queued per call.
            ContextMarshaller.MarshalAsync(Game, () => _wheelStates.StateMachine.SendEvent(new ParamEvent<string>("wheel_hide_anim")));
        }
        ///<summary>
        ///Send event wheel_hide_anim to wheelStates node StateMachine.
        ///</summary>
        public void wheelStates_wheel_hide_anim_Sync(bool marshal = true) {
            // This _Sync method has the same two-branch shape as the others.
            if (marshal) {
                Log.Info("Sending event wheelStates wheel_hide_anim", null);
                ContextMarshaller.Marshal(Game, () => _wheelStates.StateMachine.SendEvent(new ParamEvent<string>("wheel_hide_anim")));
            } else {
                // The direct branch sends "wheel_hide_anim" unlogged.
                _wheelStates.StateMachine.SendEvent(new ParamEvent<string>("wheel_hide_anim"));
            }
        }
        ///<summary>
        ///Send event wheel_default to wheelStates node StateMachine.
        ///</summary>
        public void wheelStates_wheel_default() {
            // "wheel_default" is sent to _wheelStates like the other wheel events. No method here
            // sends it automatically.
            Log.Info("Sending event wheelStates wheel_default", null);
            // The marshaller receives Game as its context, the same as for every other node.
            ContextMarshaller.MarshalAsync(Game, () => _wheelStates.StateMachine.SendEvent(new ParamEvent<string>("wheel_default")));
        }
        ///<summary>
        ///Send event wheel_default to wheelStates node StateMachine.
        ///</summary>
        public void wheelStates_wheel_default_Sync(bool marshal = true) {
            // The same flag rules apply here.
            if (marshal) {
                Log.Info("Sending event wheelStates wheel_default", null);
                ContextMarshaller.Marshal(Game, () => _wheelStates.StateMachine.SendEvent(new ParamEvent<string>("wheel_default")));
            } else {
                // The direct branch needs _wheelStates to be non-null when called.
                _wheelStates.StateMachine.SendEvent(new ParamEvent<string>("wheel_default"));
            }
        }
        ///<summary>
        ///Send event tooltipsWheel_top_show to tooltipsWheel node StateMachine.
        ///</summary>
        public void tooltipsWheel_tooltipsWheel_top_show() {
            // The last node, _tooltipsWheel, uses literals prefixed "tooltipsWheel_", so the
            // method names repeat the node name, as with the mapScript and tooltipPrize events.
            Log.Info("Sending event tooltipsWheel tooltipsWheel_top_show", null);
            // "tooltipsWheel_top_show" and the top and bottom hide events are separate strings,
            // each with its own method.
            ContextMarshaller.MarshalAsync(Game, () => _tooltipsWheel.StateMachine.SendEvent(new ParamEvent<string>("tooltipsWheel_top_show")));
        }
        ///<summary>
        ///Send event tooltipsWheel_top_show to tooltipsWheel node StateMachine.
        ///</summary>
        public void tooltipsWheel_tooltipsWheel_top_show_Sync(bool marshal = true) {
            // The flag defaults to the marshalled, logged path.
            if (marshal) {
                Log.Info("Sending event tooltipsWheel tooltipsWheel_top_show", null);
                ContextMarshaller.Marshal(Game, () => _tooltipsWheel.StateMachine.SendEvent(new ParamEvent<string>("tooltipsWheel_top_show")));
            } else {
                // With false, this sends "tooltipsWheel_top_show" directly.
                _tooltipsWheel.StateMachine.SendEvent(new ParamEvent<string>("tooltipsWheel_top_show"));
            }
        }
        ///<summary>
        ///Send event tooltipsWheel_top_hide to tooltipsWheel node StateMachine.
        ///</summary>
        public void tooltipsWheel_tooltipsWheel_top_hide() {
            // "tooltipsWheel_top_hide" affects only what this event does in _tooltipsWheel's state
            // machine. It is distinct from "tooltipsWheel_bottom_hide".
            Log.Info("Sending event tooltipsWheel tooltipsWheel_top_hide", null);
            // This is a fire-and-forget hand-off keyed by Game.
            ContextMarshaller.MarshalAsync(Game, () => _tooltipsWheel.StateMachine.SendEvent(new ParamEvent<string>("tooltipsWheel_top_hide")));
        }
        ///<summary>
        ///Send event tooltipsWheel_top_hide to tooltipsWheel node StateMachine.
        ///</summary>
        public void tooltipsWheel_tooltipsWheel_top_hide_Sync(bool marshal = true) {
            // This _Sync method follows the same rules as all the others.
            if (marshal) {
                Log.Info("Sending event tooltipsWheel tooltipsWheel_top_hide", null);
                ContextMarshaller.Marshal(Game, () => _tooltipsWheel.StateMachine.SendEvent(new ParamEvent<string>("tooltipsWheel_top_hide")));
            } else {
                // The direct branch sends "tooltipsWheel_top_hide" with no log line.
                _tooltipsWheel.StateMachine.SendEvent(new ParamEvent<string>("tooltipsWheel_top_hide"));
            }
        }
        ///<summary>
        ///Send event tooltipsWheel_bottom_hide to tooltipsWheel node StateMachine.
        ///</summary>
        public void tooltipsWheel_tooltipsWheel_bottom_hide() {
            // "tooltipsWheel_bottom_hide" goes to the same _tooltipsWheel node as the top events.
            Log.Info("Sending event tooltipsWheel tooltipsWheel_bottom_hide", null);
            // As with every plain method here, the send runs through MarshalAsync, and any result
            // from it is discarded.
            ContextMarshaller.MarshalAsync(Game, () => _tooltipsWheel.StateMachine.SendEvent(new ParamEvent<string>("tooltipsWheel_bottom_hide")));
        }
    }
}
