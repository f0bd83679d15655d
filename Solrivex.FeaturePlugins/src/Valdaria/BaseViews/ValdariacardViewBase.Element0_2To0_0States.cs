/*
 * Forwards named string events to the state machines of the card view's child elements,
 * _element_0_0, _element_0_1 and _element_0_2, and to the colour sub-elements of the last two.
 * Each method wraps a string literal in a new ParamEvent<string> and passes it to the target's
 * StateMachine.SendEvent. The plain variants log and then hand the send to
 * ContextMarshaller.MarshalAsync with Game. The _Sync variants choose with their marshal flag
 * between logging plus ContextMarshaller.Marshal, and an unlogged direct send on the calling
 * thread. Apart from the shared element fields, no state is kept here, so the order of events is
 * set entirely by the caller.
 */
using MetroLog;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Valdaria.BaseViews {
    public partial class ValdariacardViewBase : Node {
        /// <summary>
        /// Sends "present_static_number" to the number state machine of _element_0_2. With marshal
        /// left at its default of true, the send goes through ContextMarshaller.Marshal with Game,
        /// the same context every method in this file uses. This is the _Sync variant, which calls
        /// Marshal instead of MarshalAsync. Pass marshal: false only when the caller is already in
        /// a place where touching the element's state machine directly is acceptable.
        /// </summary>
        public void element_0_2_present_static_number_Sync(bool marshal = true) {
            // The flag is the only branch in every _Sync method. True means log and marshal, false
            // means send at once with no log line, so log-based tracing misses events sent with
            // false.
            if (marshal) {
                // Log.Info runs on the calling thread before marshalling. The line therefore
                // records that the event was requested, not that the state machine handled it. The
                // null second argument means no exception is attached to the entry.
                Log.Info("Sending event element_0_2 present_static_number", null);
                // The lambda reads _element_0_2 when the marshaller runs it, not when this method
                // is called, because a lambda captures this rather than the field's value. If the
                // field is reassigned in between, the later element receives the event.
                Pulse.ContextMarshaller.Marshal(Game, () => _element_0_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("present_static_number")));
            } else {
                // Direct path. SendEvent runs synchronously on the caller's thread with no
                // marshalling and no logging, and any exception it throws reaches the caller
                // directly.
                _element_0_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("present_static_number"));
            }
        }
        /// <summary>
        /// Fire-and-forget form of the anticipating_number event for _element_0_2. It queues the
        /// send through MarshalAsync and returns without waiting for the state machine.
        /// </summary>
        public void element_0_2_anticipating_number() {
            Log.Info("Sending event element_0_2 anticipating_number", null);
            // The event name appears twice, in the log text and in the ParamEvent. Edit both
            // together, or the log will report a different event than the one sent.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_0_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anticipating_number")));
        }
        /// <summary>
        /// Same event as the method above, but the send goes through Marshal instead of
        /// MarshalAsync, or runs directly when marshal is false.
        /// </summary>
        public void element_0_2_anticipating_number_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event element_0_2 anticipating_number", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _element_0_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anticipating_number")));
            } else {
                // Unmarshalled send of anticipating_number, useful when several events must reach
                // the same state machine back to back from code already on the right context.
                _element_0_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anticipating_number"));
            }
        }
        /// <summary>
        /// Queues present_hit_number for _element_0_2 through MarshalAsync. Calls made in sequence
        /// on this element can be delivered in the order the marshaller processes them, not the
        /// order these methods return.
        /// </summary>
        public void element_0_2_present_hit_number() {
            Log.Info("Sending event element_0_2 present_hit_number", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_0_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("present_hit_number")));
        }
        /// <summary>
        /// _Sync counterpart of present_hit_number. The marshal flag defaults to true, so a bare
        /// call still goes through the marshaller.
        /// </summary>
        public void element_0_2_present_hit_number_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event element_0_2 present_hit_number", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _element_0_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("present_hit_number")));
            } else {
                // A fresh ParamEvent<string> is built on every call, on this path and on the
                // others, so no event object is shared between sends.
                _element_0_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("present_hit_number"));
            }
        }
        /// <summary>
        /// Queues present_number for _element_0_2. Like every plain variant here, it logs first and
        /// then marshals asynchronously with Game.
        /// </summary>
        public void element_0_2_present_number() {
            Log.Info("Sending event element_0_2 present_number", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_0_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("present_number")));
        }
        /// <summary>
        /// Synchronous form of present_number. With marshal false it skips Log.Info, so only the
        /// true branch leaves a trace.
        /// </summary>
        public void element_0_2_present_number_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event element_0_2 present_number", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _element_0_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("present_number")));
            } else {
                _element_0_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("present_number"));
            }
        }
        /// <summary>
        /// Queues anticipating_number_last_present for _element_0_2. The name is sent verbatim, so
        /// it must match the event name defined in the element's state machine exactly, including
        /// every underscore.
        /// </summary>
        public void element_0_2_anticipating_number_last_present() {
            Log.Info("Sending event element_0_2 anticipating_number_last_present", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_0_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anticipating_number_last_present")));
        }
        /// <summary>
        /// _Sync form of anticipating_number_last_present, following the same two-branch pattern as
        /// the other _Sync methods.
        /// </summary>
        public void element_0_2_anticipating_number_last_present_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event element_0_2 anticipating_number_last_present", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _element_0_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anticipating_number_last_present")));
            } else {
                _element_0_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anticipating_number_last_present"));
            }
        }
        /// <summary>
        /// Queues hide_number for _element_0_2 through MarshalAsync, returning before the event is
        /// handled.
        /// </summary>
        public void element_0_2_hide_number() {
            Log.Info("Sending event element_0_2 hide_number", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_0_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_number")));
        }
        /// <summary>
        /// _Sync form of hide_number. When marshal is false the event is delivered before this
        /// method returns.
        /// </summary>
        public void element_0_2_hide_number_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event element_0_2 hide_number", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _element_0_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_number")));
            } else {
                _element_0_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_number"));
            }
        }
        /// <summary>
        /// Queues hit_static_number for _element_0_2 through MarshalAsync.
        /// </summary>
        public void element_0_2_hit_static_number() {
            Log.Info("Sending event element_0_2 hit_static_number", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_0_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hit_static_number")));
        }
        /// <summary>
        /// _Sync form of hit_static_number. It is the same logging and marshalling pattern,
        /// targeting _element_0_2's state machine.
        /// </summary>
        public void element_0_2_hit_static_number_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event element_0_2 hit_static_number", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _element_0_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hit_static_number")));
            } else {
                _element_0_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hit_static_number"));
            }
        }
        /// <summary>
        /// Queues default_number for _element_0_2 through MarshalAsync.
        /// </summary>
        public void element_0_2_default_number() {
            Log.Info("Sending event element_0_2 default_number", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_0_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default_number")));
        }
        /// <summary>
        /// _Sync form of default_number. The false branch bypasses both the log and the marshaller.
        /// </summary>
        public void element_0_2_default_number_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event element_0_2 default_number", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _element_0_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default_number")));
            } else {
                _element_0_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default_number"));
            }
        }
        /// <summary>
        /// Targets _element_0_2elementlColor, a separate field with its own StateMachine, not
        /// _element_0_2. Colour events sent here do not go to the number state machine through this
        /// code, and number events do not reach the colour machine.
        /// </summary>
        public void element_0_2elementlColor_elementColor_yellow() {
            Log.Info("Sending event element_0_2elementlColor elementColor_yellow", null);
            // The log text names the colour field, followed by the event, matching the naming the
            // number methods use for their target.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_0_2elementlColor.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("elementColor_yellow")));
        }
        /// <summary>
        /// _Sync form of elementColor_yellow for the colour state machine of _element_0_2.
        /// </summary>
        public void element_0_2elementlColor_elementColor_yellow_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event element_0_2elementlColor elementColor_yellow", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _element_0_2elementlColor.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("elementColor_yellow")));
            } else {
                // Direct send to the colour state machine, with no marshalling and no log entry.
                _element_0_2elementlColor.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("elementColor_yellow"));
            }
        }
        /// <summary>
        /// Queues elementColor_default for the colour state machine of _element_0_2 through
        /// MarshalAsync.
        /// </summary>
        public void element_0_2elementlColor_elementColor_default() {
            Log.Info("Sending event element_0_2elementlColor elementColor_default", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_0_2elementlColor.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("elementColor_default")));
        }
        /// <summary>
        /// _Sync form of elementColor_default. The branches are the same as in the number methods,
        /// applied to _element_0_2elementlColor.
        /// </summary>
        public void element_0_2elementlColor_elementColor_default_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event element_0_2elementlColor elementColor_default", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _element_0_2elementlColor.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("elementColor_default")));
            } else {
                _element_0_2elementlColor.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("elementColor_default"));
            }
        }
        /// <summary>
        /// Start of the _element_0_1 group. From here each event for _element_0_1 has a plain
        /// MarshalAsync method followed by a _Sync method. This first one queues hit_bingo.
        /// </summary>
        public void element_0_1_hit_bingo() {
            Log.Info("Sending event element_0_1 hit_bingo", null);
            // The target is _element_0_1, read when the marshalled lambda runs. The event string
            // hit_bingo is used only by _element_0_1 and _element_0_0 in this file.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_0_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hit_bingo")));
        }
        /// <summary>
        /// _Sync form of hit_bingo for _element_0_1.
        /// </summary>
        public void element_0_1_hit_bingo_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event element_0_1 hit_bingo", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _element_0_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hit_bingo")));
            } else {
                _element_0_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hit_bingo"));
            }
        }
        /// <summary>
        /// Queues hit_number for _element_0_1 through MarshalAsync.
        /// </summary>
        public void element_0_1_hit_number() {
            Log.Info("Sending event element_0_1 hit_number", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_0_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hit_number")));
        }
        /// <summary>
        /// _Sync form of hit_number. With marshal true it logs and calls Marshal, and with false it
        /// sends directly.
        /// </summary>
        public void element_0_1_hit_number_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event element_0_1 hit_number", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _element_0_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hit_number")));
            } else {
                _element_0_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hit_number"));
            }
        }
        /// <summary>
        /// Queues present_hit_number_big for _element_0_1. This event is sent only to _element_0_1
        /// and _element_0_0 here.
        /// </summary>
        public void element_0_1_present_hit_number_big() {
            Log.Info("Sending event element_0_1 present_hit_number_big", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_0_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("present_hit_number_big")));
        }
        /// <summary>
        /// _Sync form of present_hit_number_big.
        /// </summary>
        public void element_0_1_present_hit_number_big_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event element_0_1 present_hit_number_big", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _element_0_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("present_hit_number_big")));
            } else {
                _element_0_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("present_hit_number_big"));
            }
        }
        /// <summary>
        /// Queues anticipating_number_last for _element_0_1. This is a separate event string from
        /// anticipating_number_last_present, which has its own methods further down.
        /// </summary>
        public void element_0_1_anticipating_number_last() {
            Log.Info("Sending event element_0_1 anticipating_number_last", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_0_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anticipating_number_last")));
        }
        /// <summary>
        /// _Sync form of anticipating_number_last.
        /// </summary>
        public void element_0_1_anticipating_number_last_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event element_0_1 anticipating_number_last", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _element_0_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anticipating_number_last")));
            } else {
                _element_0_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anticipating_number_last"));
            }
        }
        /// <summary>
        /// Queues present_static_number for _element_0_1 through MarshalAsync.
        /// </summary>
        public void element_0_1_present_static_number() {
            Log.Info("Sending event element_0_1 present_static_number", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_0_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("present_static_number")));
        }
        /// <summary>
        /// _Sync form of present_static_number for _element_0_1.
        /// </summary>
        public void element_0_1_present_static_number_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event element_0_1 present_static_number", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _element_0_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("present_static_number")));
            } else {
                _element_0_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("present_static_number"));
            }
        }
        /// <summary>
        /// Queues anticipating_number for _element_0_1.
        /// </summary>
        public void element_0_1_anticipating_number() {
            Log.Info("Sending event element_0_1 anticipating_number", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_0_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anticipating_number")));
        }
        /// <summary>
        /// _Sync form of anticipating_number for _element_0_1.
        /// </summary>
        public void element_0_1_anticipating_number_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event element_0_1 anticipating_number", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _element_0_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anticipating_number")));
            } else {
                _element_0_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anticipating_number"));
            }
        }
        /// <summary>
        /// Queues present_hit_number for _element_0_1.
        /// </summary>
        public void element_0_1_present_hit_number() {
            Log.Info("Sending event element_0_1 present_hit_number", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_0_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("present_hit_number")));
        }
        /// <summary>
        /// _Sync form of present_hit_number for _element_0_1.
        /// </summary>
        public void element_0_1_present_hit_number_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event element_0_1 present_hit_number", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _element_0_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("present_hit_number")));
            } else {
                _element_0_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("present_hit_number"));
            }
        }
        /// <summary>
        /// Queues present_number for _element_0_1.
        /// </summary>
        public void element_0_1_present_number() {
            Log.Info("Sending event element_0_1 present_number", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_0_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("present_number")));
        }
        /// <summary>
        /// _Sync form of present_number for _element_0_1.
        /// </summary>
        public void element_0_1_present_number_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event element_0_1 present_number", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _element_0_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("present_number")));
            } else {
                _element_0_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("present_number"));
            }
        }
        /// <summary>
        /// Queues anticipating_number_last_present for _element_0_1.
        /// </summary>
        public void element_0_1_anticipating_number_last_present() {
            Log.Info("Sending event element_0_1 anticipating_number_last_present", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_0_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anticipating_number_last_present")));
        }
        /// <summary>
        /// _Sync form of anticipating_number_last_present for _element_0_1.
        /// </summary>
        public void element_0_1_anticipating_number_last_present_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event element_0_1 anticipating_number_last_present", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _element_0_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anticipating_number_last_present")));
            } else {
                _element_0_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anticipating_number_last_present"));
            }
        }
        /// <summary>
        /// Queues hide_number for _element_0_1.
        /// </summary>
        public void element_0_1_hide_number() {
            Log.Info("Sending event element_0_1 hide_number", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_0_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_number")));
        }
        /// <summary>
        /// _Sync form of hide_number for _element_0_1.
        /// </summary>
        public void element_0_1_hide_number_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event element_0_1 hide_number", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _element_0_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_number")));
            } else {
                _element_0_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_number"));
            }
        }
        /// <summary>
        /// Queues hit_static_number for _element_0_1.
        /// </summary>
        public void element_0_1_hit_static_number() {
            Log.Info("Sending event element_0_1 hit_static_number", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_0_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hit_static_number")));
        }
        /// <summary>
        /// _Sync form of hit_static_number for _element_0_1.
        /// </summary>
        public void element_0_1_hit_static_number_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event element_0_1 hit_static_number", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _element_0_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hit_static_number")));
            } else {
                _element_0_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hit_static_number"));
            }
        }
        /// <summary>
        /// Queues default_number for _element_0_1.
        /// </summary>
        public void element_0_1_default_number() {
            Log.Info("Sending event element_0_1 default_number", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_0_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default_number")));
        }
        /// <summary>
        /// _Sync form of default_number for _element_0_1.
        /// </summary>
        public void element_0_1_default_number_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event element_0_1 default_number", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _element_0_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default_number")));
            } else {
                _element_0_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default_number"));
            }
        }
        /// <summary>
        /// Colour events for _element_0_1 go to _element_0_1elementlColor, independent of the
        /// _element_0_1 number state machine. This one queues elementColor_yellow.
        /// </summary>
        public void element_0_1elementlColor_elementColor_yellow() {
            Log.Info("Sending event element_0_1elementlColor elementColor_yellow", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_0_1elementlColor.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("elementColor_yellow")));
        }
        /// <summary>
        /// _Sync form of elementColor_yellow for the colour state machine of _element_0_1.
        /// </summary>
        public void element_0_1elementlColor_elementColor_yellow_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event element_0_1elementlColor elementColor_yellow", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _element_0_1elementlColor.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("elementColor_yellow")));
            } else {
                _element_0_1elementlColor.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("elementColor_yellow"));
            }
        }
        /// <summary>
        /// Queues elementColor_default for the colour state machine of _element_0_1.
        /// </summary>
        public void element_0_1elementlColor_elementColor_default() {
            Log.Info("Sending event element_0_1elementlColor elementColor_default", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_0_1elementlColor.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("elementColor_default")));
        }
        /// <summary>
        /// _Sync form of elementColor_default for _element_0_1's colour state machine.
        /// </summary>
        public void element_0_1elementlColor_elementColor_default_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event element_0_1elementlColor elementColor_default", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _element_0_1elementlColor.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("elementColor_default")));
            } else {
                _element_0_1elementlColor.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("elementColor_default"));
            }
        }
        /// <summary>
        /// Start of the _element_0_0 group. It uses the same event names as _element_0_1 and the
        /// same plain-then-_Sync pairing. This first one queues hit_bingo.
        /// </summary>
        public void element_0_0_hit_bingo() {
            Log.Info("Sending event element_0_0 hit_bingo", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_0_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hit_bingo")));
        }
        /// <summary>
        /// _Sync form of hit_bingo for _element_0_0.
        /// </summary>
        public void element_0_0_hit_bingo_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event element_0_0 hit_bingo", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _element_0_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hit_bingo")));
            } else {
                _element_0_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hit_bingo"));
            }
        }
        /// <summary>
        /// Queues hit_number for _element_0_0.
        /// </summary>
        public void element_0_0_hit_number() {
            Log.Info("Sending event element_0_0 hit_number", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_0_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hit_number")));
        }
        /// <summary>
        /// _Sync form of hit_number for _element_0_0.
        /// </summary>
        public void element_0_0_hit_number_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event element_0_0 hit_number", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _element_0_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hit_number")));
            } else {
                _element_0_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hit_number"));
            }
        }
        /// <summary>
        /// Queues present_hit_number_big for _element_0_0.
        /// </summary>
        public void element_0_0_present_hit_number_big() {
            Log.Info("Sending event element_0_0 present_hit_number_big", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_0_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("present_hit_number_big")));
        }
        /// <summary>
        /// _Sync form of present_hit_number_big for _element_0_0.
        /// </summary>
        public void element_0_0_present_hit_number_big_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event element_0_0 present_hit_number_big", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _element_0_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("present_hit_number_big")));
            } else {
                _element_0_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("present_hit_number_big"));
            }
        }
        /// <summary>
        /// Queues anticipating_number_last for _element_0_0.
        /// </summary>
        public void element_0_0_anticipating_number_last() {
            Log.Info("Sending event element_0_0 anticipating_number_last", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_0_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anticipating_number_last")));
        }
        /// <summary>
        /// _Sync form of anticipating_number_last for _element_0_0.
        /// </summary>
        public void element_0_0_anticipating_number_last_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event element_0_0 anticipating_number_last", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _element_0_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anticipating_number_last")));
            } else {
                _element_0_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anticipating_number_last"));
            }
        }
        /// <summary>
        /// Queues present_static_number for _element_0_0.
        /// </summary>
        public void element_0_0_present_static_number() {
            Log.Info("Sending event element_0_0 present_static_number", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_0_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("present_static_number")));
        }
        /// <summary>
        /// _Sync form of present_static_number for _element_0_0.
        /// </summary>
        public void element_0_0_present_static_number_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event element_0_0 present_static_number", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _element_0_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("present_static_number")));
            } else {
                _element_0_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("present_static_number"));
            }
        }
        /// <summary>
        /// Queues anticipating_number for _element_0_0.
        /// </summary>
        public void element_0_0_anticipating_number() {
            Log.Info("Sending event element_0_0 anticipating_number", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_0_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anticipating_number")));
        }
        /// <summary>
        /// _Sync form of anticipating_number for _element_0_0.
        /// </summary>
        public void element_0_0_anticipating_number_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event element_0_0 anticipating_number", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _element_0_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anticipating_number")));
            } else {
                _element_0_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anticipating_number"));
            }
        }
        /// <summary>
        /// Queues present_hit_number for _element_0_0.
        /// </summary>
        public void element_0_0_present_hit_number() {
            Log.Info("Sending event element_0_0 present_hit_number", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_0_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("present_hit_number")));
        }
        /// <summary>
        /// _Sync form of present_hit_number for _element_0_0.
        /// </summary>
        public void element_0_0_present_hit_number_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event element_0_0 present_hit_number", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _element_0_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("present_hit_number")));
            } else {
                _element_0_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("present_hit_number"));
            }
        }
        /// <summary>
        /// Queues present_number for _element_0_0.
        /// </summary>
        public void element_0_0_present_number() {
            Log.Info("Sending event element_0_0 present_number", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_0_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("present_number")));
        }
        /// <summary>
        /// _Sync form of present_number for _element_0_0.
        /// </summary>
        public void element_0_0_present_number_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event element_0_0 present_number", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _element_0_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("present_number")));
            } else {
                _element_0_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("present_number"));
            }
        }
        /// <summary>
        /// Queues anticipating_number_last_present for _element_0_0.
        /// </summary>
        public void element_0_0_anticipating_number_last_present() {
            Log.Info("Sending event element_0_0 anticipating_number_last_present", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_0_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anticipating_number_last_present")));
        }
        /// <summary>
        /// _Sync form of anticipating_number_last_present for _element_0_0.
        /// </summary>
        public void element_0_0_anticipating_number_last_present_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event element_0_0 anticipating_number_last_present", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _element_0_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anticipating_number_last_present")));
            } else {
                _element_0_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anticipating_number_last_present"));
            }
        }
        /// <summary>
        /// Queues hide_number for _element_0_0.
        /// </summary>
        public void element_0_0_hide_number() {
            Log.Info("Sending event element_0_0 hide_number", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_0_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_number")));
        }
        /// <summary>
        /// _Sync form of hide_number for _element_0_0.
        /// </summary>
        public void element_0_0_hide_number_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event element_0_0 hide_number", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _element_0_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_number")));
            } else {
                _element_0_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_number"));
            }
        }
        /// <summary>
        /// Queues hit_static_number for _element_0_0 through MarshalAsync, logging first like the
        /// other plain variants.
        /// </summary>
        public void element_0_0_hit_static_number() {
            Log.Info("Sending event element_0_0 hit_static_number", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_0_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hit_static_number")));
        }
    }
}
