/*
 * Wraps each named event of seven state machines (panels 12, 13 and 14, a lock-number machine for
 * each panel, and a timer machine) in a pair of public methods. In each plain method, the caller's
 * thread writes a log line and then passes Game and a lambda to ContextMarshaller.MarshalAsync.
 * That lambda calls StateMachine.SendEvent with a new ParamEvent<string>. The matching _Sync
 * method takes the same route through ContextMarshaller.Marshal when marshal is true. When marshal
 * is false, it calls SendEvent directly and logs nothing. No method here keeps state of its own:
 * each one reads Game and one state-machine field, and that field must be non-null when SendEvent
 * runs.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.PuzzleHl.BaseViews {
    public partial class PuzzleHlViewBase {
        /// <summary>
        /// Sends puzzle_lock_anim to the panel-12 machine. The log line is written before the
        /// lambda is handed to MarshalAsync, so the entry is already recorded even if the send
        /// later throws.
        /// </summary>
        public void puzzlePr_12_puzzle_lock_anim() {
            Log.Info("Sending event puzzlePr_12 puzzle_lock_anim");
            // The lambda captures this, not the state machine itself. So _puzzlePr_12 is read when
            // the lambda runs, and if the field is reassigned before then, the new machine
            // receives the event.
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_12.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_anim")));
        }
                
        /// <summary>
        /// Offers the same event with a choice of route. A call with no argument takes the
        /// marshalled branch because marshal defaults to true.
        /// </summary>
        public void puzzlePr_12_puzzle_lock_anim_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event puzzlePr_12 puzzle_lock_anim");
                // Passes the lambda to ContextMarshaller.Marshal rather than MarshalAsync. This is
                // the only difference from the plain method's path.
                ContextMarshaller.Marshal(Game, () => _puzzlePr_12.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_anim")));
            } else {
                // With marshal false, no marshaller is involved and nothing is logged. SendEvent
                // runs inside this call, so any exception it raises, including a
                // NullReferenceException for a null _puzzlePr_12, reaches the caller directly.
                _puzzlePr_12.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_anim"));
            }
        }
        /// <summary>
        /// Sends puzzle_lock_open_static to panel 12. Like every plain wrapper here it takes no
        /// parameters, so it can be used directly as an Action delegate.
        /// </summary>
        public void puzzlePr_12_puzzle_lock_open_static() {
            Log.Info("Sending event puzzlePr_12 puzzle_lock_open_static");
            // The event name appears once in the log text and once in the lambda; both copies must
            // be changed together if the event is renamed.
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_12.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_static")));
        }
                
        /// <summary>
        /// Here the event name appears three times, in the log text and in both SendEvent calls, so
        /// a rename must update every copy or the two branches will send different events.
        /// </summary>
        public void puzzlePr_12_puzzle_lock_open_static_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event puzzlePr_12 puzzle_lock_open_static");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_12.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_static")));
            } else {
                // This direct branch sends exactly the same string as the marshalled branch above
                // it; only the calling route differs.
                _puzzlePr_12.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_static"));
            }
        }
        /// <summary>
        /// Panel 12 has three events in this file: puzzle_lock_anim, puzzle_lock_open_static and
        /// puzzle_green. Panels 13 and 14 have six each.
        /// </summary>
        public void puzzlePr_12_puzzle_green() {
            Log.Info("Sending event puzzlePr_12 puzzle_green");
            // A new ParamEvent<string> is built inside the lambda, so each invocation creates its
            // own event object at the moment of sending, not at the moment of the call.
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_12.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green")));
        }
                
        /// <summary>
        /// Sync counterpart of puzzlePr_12_puzzle_green. Passing false skips both the log line and
        /// the marshaller.
        /// </summary>
        public void puzzlePr_12_puzzle_green_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event puzzlePr_12 puzzle_green");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_12.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green")));
            } else {
                // Unmarshalled path: the event reaches _puzzlePr_12 before this method returns.
                _puzzlePr_12.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green"));
            }
        }
        /// <summary>
        /// Begins the four wrappers for _puzzlePr_12lockNumberStates, a machine separate from
        /// _puzzlePr_12. Its events are declared in the order lock_4, lock_2, lock_3, lock_1;
        /// declaration order has no effect on behaviour.
        /// </summary>
        public void puzzlePr_12lockNumberStates_lock_4() {
            Log.Info("Sending event puzzlePr_12lockNumberStates lock_4");
            // The log text names the machine and the event separately, for example
            // "puzzlePr_12lockNumberStates lock_4", which matches the method name with its last
            // underscore replaced by a space.
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_12lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_4")));
        }
                
        /// <summary>
        /// Sync counterpart for lock_4 on the panel-12 lock-number machine.
        /// </summary>
        public void puzzlePr_12lockNumberStates_lock_4_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event puzzlePr_12lockNumberStates lock_4");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_12lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_4")));
            } else {
                // Sends lock_4 on the calling thread without any log entry.
                _puzzlePr_12lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_4"));
            }
        }
        /// <summary>
        /// Sends lock_2 to the panel-12 lock-number machine via MarshalAsync.
        /// </summary>
        public void puzzlePr_12lockNumberStates_lock_2() {
            Log.Info("Sending event puzzlePr_12lockNumberStates lock_2");
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_12lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_2")));
        }
                
        /// <summary>
        /// With the default argument this goes through Marshal. Pass false only when the direct
        /// call is wanted.
        /// </summary>
        public void puzzlePr_12lockNumberStates_lock_2_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event puzzlePr_12lockNumberStates lock_2");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_12lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_2")));
            } else {
                // Direct send of lock_2. A null _puzzlePr_12lockNumberStates throws here, in the
                // caller.
                _puzzlePr_12lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_2"));
            }
        }
        /// <summary>
        /// Sends lock_3 to the panel-12 lock-number machine via MarshalAsync.
        /// </summary>
        public void puzzlePr_12lockNumberStates_lock_3() {
            Log.Info("Sending event puzzlePr_12lockNumberStates lock_3");
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_12lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_3")));
        }
                
        /// <summary>
        /// Sync counterpart for lock_3 on the same machine.
        /// </summary>
        public void puzzlePr_12lockNumberStates_lock_3_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event puzzlePr_12lockNumberStates lock_3");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_12lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_3")));
            } else {
                _puzzlePr_12lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_3"));
            }
        }
        /// <summary>
        /// Sends lock_1, the last of the four lock-number events for panel 12.
        /// </summary>
        public void puzzlePr_12lockNumberStates_lock_1() {
            Log.Info("Sending event puzzlePr_12lockNumberStates lock_1");
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_12lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_1")));
        }
                
        /// <summary>
        /// Sync counterpart for lock_1. Like every _Sync method here, it returns void, so it
        /// reports nothing about the outcome of the send.
        /// </summary>
        public void puzzlePr_12lockNumberStates_lock_1_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event puzzlePr_12lockNumberStates lock_1");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_12lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_1")));
            } else {
                _puzzlePr_12lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_1"));
            }
        }
        /// <summary>
        /// Starts the panel-13 wrappers. Unlike panel 12, panel 13 also has puzzle_lock,
        /// puzzle_lock_open_anim and puzzle_green_anim.
        /// </summary>
        public void puzzlePr_13_puzzle_lock() {
            Log.Info("Sending event puzzlePr_13 puzzle_lock");
            // The lambda reads _puzzlePr_13 when it executes, so the panel-13 machine must be
            // assigned by then.
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_13.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock")));
        }
                
        /// <summary>
        /// Sync counterpart of puzzlePr_13_puzzle_lock.
        /// </summary>
        public void puzzlePr_13_puzzle_lock_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event puzzlePr_13 puzzle_lock");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_13.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock")));
            } else {
                // Direct send of puzzle_lock on the calling thread, with no log entry.
                _puzzlePr_13.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock"));
            }
        }
        /// <summary>
        /// Sends puzzle_lock_open_anim to panel 13. Panel 12 has puzzle_lock_open_static but no
        /// _anim wrapper in this file.
        /// </summary>
        public void puzzlePr_13_puzzle_lock_open_anim() {
            Log.Info("Sending event puzzlePr_13 puzzle_lock_open_anim");
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_13.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_anim")));
        }
                
        /// <summary>
        /// Sync counterpart; marshal defaults to true.
        /// </summary>
        public void puzzlePr_13_puzzle_lock_open_anim_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event puzzlePr_13 puzzle_lock_open_anim");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_13.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_anim")));
            } else {
                _puzzlePr_13.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_anim"));
            }
        }
        /// <summary>
        /// Sends puzzle_green_anim to panel 13 via MarshalAsync.
        /// </summary>
        public void puzzlePr_13_puzzle_green_anim() {
            Log.Info("Sending event puzzlePr_13 puzzle_green_anim");
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_13.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green_anim")));
        }
                
        /// <summary>
        /// Sync counterpart of puzzle_green_anim for panel 13.
        /// </summary>
        public void puzzlePr_13_puzzle_green_anim_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event puzzlePr_13 puzzle_green_anim");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_13.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green_anim")));
            } else {
                _puzzlePr_13.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green_anim"));
            }
        }
        /// <summary>
        /// Sends puzzle_lock_anim to panel 13. The string is the same as panel 12's, but it goes to
        /// a different machine.
        /// </summary>
        public void puzzlePr_13_puzzle_lock_anim() {
            Log.Info("Sending event puzzlePr_13 puzzle_lock_anim");
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_13.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_anim")));
        }
                
        /// <summary>
        /// Sync counterpart of puzzle_lock_anim for panel 13.
        /// </summary>
        public void puzzlePr_13_puzzle_lock_anim_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event puzzlePr_13 puzzle_lock_anim");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_13.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_anim")));
            } else {
                _puzzlePr_13.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_anim"));
            }
        }
        /// <summary>
        /// Sends puzzle_lock_open_static to panel 13 via MarshalAsync.
        /// </summary>
        public void puzzlePr_13_puzzle_lock_open_static() {
            Log.Info("Sending event puzzlePr_13 puzzle_lock_open_static");
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_13.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_static")));
        }
                
        /// <summary>
        /// Sync counterpart for puzzle_lock_open_static on panel 13.
        /// </summary>
        public void puzzlePr_13_puzzle_lock_open_static_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event puzzlePr_13 puzzle_lock_open_static");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_13.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_static")));
            } else {
                _puzzlePr_13.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_static"));
            }
        }
        /// <summary>
        /// Sends puzzle_green to panel 13. puzzle_green and puzzle_green_anim are distinct strings
        /// and are delivered as different events.
        /// </summary>
        public void puzzlePr_13_puzzle_green() {
            Log.Info("Sending event puzzlePr_13 puzzle_green");
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_13.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green")));
        }
                
        /// <summary>
        /// Sync counterpart of puzzle_green for panel 13.
        /// </summary>
        public void puzzlePr_13_puzzle_green_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event puzzlePr_13 puzzle_green");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_13.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green")));
            } else {
                _puzzlePr_13.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green"));
            }
        }
        /// <summary>
        /// Starts the four wrappers for _puzzlePr_13lockNumberStates, using the same event names as
        /// panel 12's lock-number machine.
        /// </summary>
        public void puzzlePr_13lockNumberStates_lock_4() {
            Log.Info("Sending event puzzlePr_13lockNumberStates lock_4");
            // Only the receiving field differs from puzzlePr_12lockNumberStates_lock_4; the event
            // string is identical.
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_13lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_4")));
        }
                
        /// <summary>
        /// Sync counterpart for lock_4 on the panel-13 lock-number machine.
        /// </summary>
        public void puzzlePr_13lockNumberStates_lock_4_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event puzzlePr_13lockNumberStates lock_4");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_13lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_4")));
            } else {
                _puzzlePr_13lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_4"));
            }
        }
        /// <summary>
        /// Sends lock_2 to the panel-13 lock-number machine via MarshalAsync.
        /// </summary>
        public void puzzlePr_13lockNumberStates_lock_2() {
            Log.Info("Sending event puzzlePr_13lockNumberStates lock_2");
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_13lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_2")));
        }
                
        /// <summary>
        /// Sync counterpart for lock_2 on panel 13.
        /// </summary>
        public void puzzlePr_13lockNumberStates_lock_2_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event puzzlePr_13lockNumberStates lock_2");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_13lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_2")));
            } else {
                _puzzlePr_13lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_2"));
            }
        }
        /// <summary>
        /// Sends lock_3 to the panel-13 lock-number machine via MarshalAsync.
        /// </summary>
        public void puzzlePr_13lockNumberStates_lock_3() {
            Log.Info("Sending event puzzlePr_13lockNumberStates lock_3");
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_13lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_3")));
        }
                
        /// <summary>
        /// Sync counterpart for lock_3 on panel 13.
        /// </summary>
        public void puzzlePr_13lockNumberStates_lock_3_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event puzzlePr_13lockNumberStates lock_3");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_13lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_3")));
            } else {
                _puzzlePr_13lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_3"));
            }
        }
        /// <summary>
        /// Sends lock_1 to the panel-13 lock-number machine via MarshalAsync.
        /// </summary>
        public void puzzlePr_13lockNumberStates_lock_1() {
            Log.Info("Sending event puzzlePr_13lockNumberStates lock_1");
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_13lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_1")));
        }
                
        /// <summary>
        /// Sync counterpart for lock_1 on panel 13.
        /// </summary>
        public void puzzlePr_13lockNumberStates_lock_1_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event puzzlePr_13lockNumberStates lock_1");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_13lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_1")));
            } else {
                _puzzlePr_13lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_1"));
            }
        }
        /// <summary>
        /// Starts the panel-14 wrappers. They have the same six events, in the same order, as panel
        /// 13.
        /// </summary>
        public void puzzlePr_14_puzzle_lock() {
            Log.Info("Sending event puzzlePr_14 puzzle_lock");
            // Reads _puzzlePr_14 when the lambda executes. A null field throws there, not in this
            // method.
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_14.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock")));
        }
                
        /// <summary>
        /// Sync counterpart of puzzle_lock for panel 14.
        /// </summary>
        public void puzzlePr_14_puzzle_lock_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event puzzlePr_14 puzzle_lock");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_14.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock")));
            } else {
                _puzzlePr_14.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock"));
            }
        }
        /// <summary>
        /// Sends puzzle_lock_open_anim to panel 14 via MarshalAsync.
        /// </summary>
        public void puzzlePr_14_puzzle_lock_open_anim() {
            Log.Info("Sending event puzzlePr_14 puzzle_lock_open_anim");
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_14.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_anim")));
        }
                
        /// <summary>
        /// Sync counterpart of puzzle_lock_open_anim for panel 14.
        /// </summary>
        public void puzzlePr_14_puzzle_lock_open_anim_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event puzzlePr_14 puzzle_lock_open_anim");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_14.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_anim")));
            } else {
                _puzzlePr_14.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_anim"));
            }
        }
        /// <summary>
        /// Sends puzzle_green_anim to panel 14 via MarshalAsync.
        /// </summary>
        public void puzzlePr_14_puzzle_green_anim() {
            Log.Info("Sending event puzzlePr_14 puzzle_green_anim");
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_14.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green_anim")));
        }
                
        /// <summary>
        /// Sync counterpart of puzzle_green_anim for panel 14.
        /// </summary>
        public void puzzlePr_14_puzzle_green_anim_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event puzzlePr_14 puzzle_green_anim");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_14.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green_anim")));
            } else {
                _puzzlePr_14.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green_anim"));
            }
        }
        /// <summary>
        /// Sends puzzle_lock_anim to panel 14 via MarshalAsync.
        /// </summary>
        public void puzzlePr_14_puzzle_lock_anim() {
            Log.Info("Sending event puzzlePr_14 puzzle_lock_anim");
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_14.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_anim")));
        }
                
        /// <summary>
        /// Sync counterpart of puzzle_lock_anim for panel 14.
        /// </summary>
        public void puzzlePr_14_puzzle_lock_anim_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event puzzlePr_14 puzzle_lock_anim");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_14.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_anim")));
            } else {
                _puzzlePr_14.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_anim"));
            }
        }
        /// <summary>
        /// Sends puzzle_lock_open_static to panel 14 via MarshalAsync.
        /// </summary>
        public void puzzlePr_14_puzzle_lock_open_static() {
            Log.Info("Sending event puzzlePr_14 puzzle_lock_open_static");
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_14.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_static")));
        }
                
        /// <summary>
        /// Sync counterpart of puzzle_lock_open_static for panel 14.
        /// </summary>
        public void puzzlePr_14_puzzle_lock_open_static_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event puzzlePr_14 puzzle_lock_open_static");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_14.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_static")));
            } else {
                _puzzlePr_14.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_static"));
            }
        }
        /// <summary>
        /// Sends puzzle_green to panel 14 via MarshalAsync.
        /// </summary>
        public void puzzlePr_14_puzzle_green() {
            Log.Info("Sending event puzzlePr_14 puzzle_green");
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_14.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green")));
        }
                
        /// <summary>
        /// Sync counterpart of puzzle_green for panel 14.
        /// </summary>
        public void puzzlePr_14_puzzle_green_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event puzzlePr_14 puzzle_green");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_14.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green")));
            } else {
                _puzzlePr_14.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green"));
            }
        }
        /// <summary>
        /// Starts the four wrappers for _puzzlePr_14lockNumberStates, the third lock-number
        /// machine. Its layout is identical to those for panels 12 and 13.
        /// </summary>
        public void puzzlePr_14lockNumberStates_lock_4() {
            Log.Info("Sending event puzzlePr_14lockNumberStates lock_4");
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_14lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_4")));
        }
                
        /// <summary>
        /// Sync counterpart for lock_4 on panel 14.
        /// </summary>
        public void puzzlePr_14lockNumberStates_lock_4_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event puzzlePr_14lockNumberStates lock_4");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_14lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_4")));
            } else {
                _puzzlePr_14lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_4"));
            }
        }
        /// <summary>
        /// Sends lock_2 to the panel-14 lock-number machine via MarshalAsync.
        /// </summary>
        public void puzzlePr_14lockNumberStates_lock_2() {
            Log.Info("Sending event puzzlePr_14lockNumberStates lock_2");
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_14lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_2")));
        }
                
        /// <summary>
        /// Sync counterpart for lock_2 on panel 14.
        /// </summary>
        public void puzzlePr_14lockNumberStates_lock_2_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event puzzlePr_14lockNumberStates lock_2");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_14lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_2")));
            } else {
                _puzzlePr_14lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_2"));
            }
        }
        /// <summary>
        /// Sends lock_3 to the panel-14 lock-number machine via MarshalAsync.
        /// </summary>
        public void puzzlePr_14lockNumberStates_lock_3() {
            Log.Info("Sending event puzzlePr_14lockNumberStates lock_3");
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_14lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_3")));
        }
                
        /// <summary>
        /// Sync counterpart for lock_3 on panel 14.
        /// </summary>
        public void puzzlePr_14lockNumberStates_lock_3_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event puzzlePr_14lockNumberStates lock_3");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_14lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_3")));
            } else {
                _puzzlePr_14lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_3"));
            }
        }
        /// <summary>
        /// Sends lock_1 to the panel-14 lock-number machine via MarshalAsync.
        /// </summary>
        public void puzzlePr_14lockNumberStates_lock_1() {
            Log.Info("Sending event puzzlePr_14lockNumberStates lock_1");
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_14lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_1")));
        }
                
        /// <summary>
        /// Sync counterpart for lock_1 on panel 14.
        /// </summary>
        public void puzzlePr_14lockNumberStates_lock_1_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event puzzlePr_14lockNumberStates lock_1");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_14lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_1")));
            } else {
                _puzzlePr_14lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_1"));
            }
        }
        /// <summary>
        /// Starts the three wrappers for _timerStates, the only machine here not tied to a numbered
        /// panel. Its events are last_day_timer, hide_timer and default_timer.
        /// </summary>
        public void timerStates_last_day_timer() {
            Log.Info("Sending event timerStates last_day_timer");
            // Same pattern as the puzzle wrappers: the log is written first, then the lambda is
            // queued through MarshalAsync with Game.
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
        }
                
        /// <summary>
        /// Sync counterpart of last_day_timer.
        /// </summary>
        public void timerStates_last_day_timer_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event timerStates last_day_timer");
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
            } else {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
            }
        }
        /// <summary>
        /// Sends hide_timer to the timer machine via MarshalAsync.
        /// </summary>
        public void timerStates_hide_timer() {
            Log.Info("Sending event timerStates hide_timer");
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer")));
        }
                
        /// <summary>
        /// Sync counterpart of hide_timer.
        /// </summary>
        public void timerStates_hide_timer_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event timerStates hide_timer");
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer")));
            } else {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer"));
            }
        }
        /// <summary>
        /// Sends default_timer to the timer machine via MarshalAsync.
        /// </summary>
        public void timerStates_default_timer() {
            Log.Info("Sending event timerStates default_timer");
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
        }
                
        /// <summary>
        /// Sync counterpart of default_timer, the last wrapper in this part of the class.
        /// </summary>
        public void timerStates_default_timer_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event timerStates default_timer");
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
            } else {
                // Direct send of default_timer on the calling thread, without a log entry.
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
            }
        }
    }
}
