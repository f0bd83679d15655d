/*
 * Gives the scene view named entry points that push fixed string events into the state machines of
 * child cell nodes and their mini-gift nodes, for cells 46, 37, 28, 19 and 10. Each event has up
 * to two forms. The plain method logs the request and hands a delegate to
 * ContextMarshaller.MarshalAsync with Game. The _Sync method, by default, logs and hands the same
 * delegate to ContextMarshaller.Marshal; with marshal set to false it sends the event at once on
 * the calling thread and logs nothing. Every path wraps the event name in a new ParamEvent<string>
 * and calls SendEvent on the child's StateMachine, reading the child field only at send time.
 */
using Debug = System.Diagnostics.Debug;
using System;
using System.Xml.Serialization;
using Pulse;
using Pulse.Scene;
using MetroLog;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.Words.BaseViews
{
    public partial class WildWordsplayTableSceneViewBase : Node
    {
		#region node members

        #region cell

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_46miniGiftStates_anim_gift_tutorial()
        {
            // The log entry is written at call time, before the marshaller runs the delegate, so
            // it records when the event was requested rather than when the child received it.
            Log.Info("Sending event cell_46miniGiftStates anim_gift_tutorial", null);
            // Game is passed as the marshalling context together with an anonymous method;
            // _cell_46miniGiftStates is read only when that delegate runs, so a field reassigned
            // in between receives the event, and a null field throws inside the delegate, not in
            // this method.
            Pulse.ContextMarshaller.MarshalAsync(Game, delegate
            {
                // A fresh ParamEvent<string> is built on every call; the string literal is the
                // event's whole payload, so editing it changes which event the child's state
                // machine sees.
                _cell_46miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"));
            });
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_46miniGiftStates_anim_gift_tutorial_Sync(bool marshal = true)
        {
            // With the default of true this branch matches the async method above, except that it
            // goes through Marshal instead of MarshalAsync; passing false bypasses both the
            // marshaller and the log entry.
            if (marshal)
            {
                // Logged only on the marshaled branch, so calls made with marshal set to false
                // leave no log line for this event.
                Log.Info("Sending event cell_46miniGiftStates anim_gift_tutorial", null);
                // Marshal receives the same Game context and the same kind of delegate that
                // MarshalAsync receives in the method above; only the marshaller entry point
                // differs.
                Pulse.ContextMarshaller.Marshal(Game, delegate
                {
                    _cell_46miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"));
                });
            }
            else
            {
                // Runs on whichever thread called this method; a null _cell_46miniGiftStates
                // throws here, straight back to the caller.
                _cell_46miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"));
            }
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_46miniGiftStates_anim_gift()
        {
            // Same flow as the tutorial event: log now, deliver later through the marshaller; only
            // the event string sent to the same mini-gift child differs.
            Log.Info("Sending event cell_46miniGiftStates anim_gift", null);
            // The delegate captures this instance, not the current child, so the child that gets
            // the event is whatever _cell_46miniGiftStates holds when the marshaller runs it.
            Pulse.ContextMarshaller.MarshalAsync(Game, delegate
            {
                // Sends "anim_gift" wrapped in a new ParamEvent<string>; the child decides what
                // this event does.
                _cell_46miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"));
            });
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_46miniGiftStates_anim_gift_Sync(bool marshal = true)
        {
            // Example: cell_46miniGiftStates_anim_gift_Sync() logs "Sending event
            // cell_46miniGiftStates anim_gift" and marshals, while
            // cell_46miniGiftStates_anim_gift_Sync(false) sends the event directly and logs
            // nothing.
            if (marshal)
            {
                Log.Info("Sending event cell_46miniGiftStates anim_gift", null);
                // Marshaled branch; it differs from the async method only in calling Marshal
                // rather than MarshalAsync.
                Pulse.ContextMarshaller.Marshal(Game, delegate
                {
                    _cell_46miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"));
                });
            }
            else
            {
                // Unmarshaled branch: no logging and no context switch, the event goes to the
                // child's StateMachine from the current thread.
                _cell_46miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"));
            }
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_46miniGiftStates_hide_gift()
        {
            // Last of the mini-gift events for cell 46; logging precedes the marshalled send in
            // the same way as the two events above.
            Log.Info("Sending event cell_46miniGiftStates hide_gift", null);
            // Any failure in SendEvent happens when the marshaller runs the delegate, after this
            // method has already returned.
            Pulse.ContextMarshaller.MarshalAsync(Game, delegate
            {
                _cell_46miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"));
            });
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_46miniGiftStates_hide_gift_Sync(bool marshal = true)
        {
            // The flag chooses between the two delivery paths; the event string is the same on
            // both, so the child sees the same event whichever path is taken.
            if (marshal)
            {
                Log.Info("Sending event cell_46miniGiftStates hide_gift", null);
                Pulse.ContextMarshaller.Marshal(Game, delegate
                {
                    _cell_46miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"));
                });
            }
            else
            {
                // Direct send with no log entry; callers passing false get no trace of this event
                // in the log.
                _cell_46miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"));
            }
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_37_blackout_turn_on()
        {
            // Cell events target _cell_37 itself, not its mini-gift child, so these go to a
            // different state machine than the cell_37miniGiftStates methods further down.
            Log.Info("Sending event cell_37 blackout_turn_on", null);
            // The send is deferred through MarshalAsync with Game; _cell_37 is read when the
            // delegate runs.
            Pulse.ContextMarshaller.MarshalAsync(Game, delegate
            {
                // The "blackout_turn_on" literal is the whole event; renaming it here alone
                // changes what _cell_37 receives.
                _cell_37.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"));
            });
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_37_blackout_turn_on_Sync(bool marshal = true)
        {
            // Example: cell_37_blackout_turn_on_Sync(false) sends "blackout_turn_on" to _cell_37
            // at once and writes no log line; the default true logs first and then calls Marshal.
            if (marshal)
            {
                Log.Info("Sending event cell_37 blackout_turn_on", null);
                // Marshaled branch; apart from the marshaller call it is identical to
                // cell_37_blackout_turn_on.
                Pulse.ContextMarshaller.Marshal(Game, delegate
                {
                    _cell_37.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"));
                });
            }
            else
            {
                // Direct send on the calling thread; a null _cell_37 throws here to the caller.
                _cell_37.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"));
            }
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_37_blackout_turn_off()
        {
            // Paired event to blackout_turn_on for the same _cell_37 state machine; these methods
            // enforce no order between the two, so calls pass straight through in whatever order
            // callers make them.
            Log.Info("Sending event cell_37 blackout_turn_off", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, delegate
            {
                // Sends "blackout_turn_off" as a new ParamEvent<string>; this method keeps no
                // blackout flag of its own.
                _cell_37.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"));
            });
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_37_blackout_turn_off_Sync(bool marshal = true)
        {
            // When two events go through different paths, for example one via MarshalAsync and one
            // with marshal false, the direct send can reach the child before the deferred one.
            if (marshal)
            {
                Log.Info("Sending event cell_37 blackout_turn_off", null);
                Pulse.ContextMarshaller.Marshal(Game, delegate
                {
                    _cell_37.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"));
                });
            }
            else
            {
                // Unlogged direct send to _cell_37.
                _cell_37.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"));
            }
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_37_holder_on()
        {
            // Holder events go to the same _cell_37 state machine as the blackout events.
            Log.Info("Sending event cell_37 holder_on", null);
            // Deferred through MarshalAsync with Game; the log line above has already been written
            // when this returns.
            Pulse.ContextMarshaller.MarshalAsync(Game, delegate
            {
                _cell_37.StateMachine.SendEvent(new ParamEvent<string>("holder_on"));
            });
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_37_holder_on_Sync(bool marshal = true)
        {
            // Default true routes through Marshal after logging; false sends directly without
            // logging.
            if (marshal)
            {
                Log.Info("Sending event cell_37 holder_on", null);
                Pulse.ContextMarshaller.Marshal(Game, delegate
                {
                    _cell_37.StateMachine.SendEvent(new ParamEvent<string>("holder_on"));
                });
            }
            else
            {
                // Direct send; _cell_37 is read at this moment, with no marshaller involved.
                _cell_37.StateMachine.SendEvent(new ParamEvent<string>("holder_on"));
            }
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_37_holder_show()
        {
            // Same pattern with the "holder_show" event string sent to _cell_37.
            Log.Info("Sending event cell_37 holder_show", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, delegate
            {
                // The child field is read inside the delegate, so its value at delivery time is
                // what counts.
                _cell_37.StateMachine.SendEvent(new ParamEvent<string>("holder_show"));
            });
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_37_holder_show_Sync(bool marshal = true)
        {
            // The marshal flag only picks the delivery path; the "holder_show" payload is
            // identical on both branches.
            if (marshal)
            {
                Log.Info("Sending event cell_37 holder_show", null);
                Pulse.ContextMarshaller.Marshal(Game, delegate
                {
                    _cell_37.StateMachine.SendEvent(new ParamEvent<string>("holder_show"));
                });
            }
            else
            {
                // Unlogged direct send of "holder_show".
                _cell_37.StateMachine.SendEvent(new ParamEvent<string>("holder_show"));
            }
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_37_default()
        {
            // Sends the literal event name "default" to _cell_37; here it is a plain string, not a
            // C# keyword or a default value.
            Log.Info("Sending event cell_37 default", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, delegate
            {
                // A new ParamEvent<string> carrying "default" is built each time the delegate
                // runs.
                _cell_37.StateMachine.SendEvent(new ParamEvent<string>("default"));
            });
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_37_default_Sync(bool marshal = true)
        {
            // Example: cell_37_default_Sync() logs "Sending event cell_37 default" and calls
            // Marshal, while cell_37_default_Sync(false) skips the log and calls SendEvent
            // directly.
            if (marshal)
            {
                Log.Info("Sending event cell_37 default", null);
                Pulse.ContextMarshaller.Marshal(Game, delegate
                {
                    _cell_37.StateMachine.SendEvent(new ParamEvent<string>("default"));
                });
            }
            else
            {
                // Direct send of "default" on the calling thread.
                _cell_37.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_37miniGiftStates_show_gift()
        {
            // Mini-gift events for cell 37 go to _cell_37miniGiftStates, a separate child from
            // _cell_37, so a cell event and a gift event reach two different state machines.
            Log.Info("Sending event cell_37miniGiftStates show_gift", null);
            // MarshalAsync with Game defers the send; any exception from SendEvent surfaces when
            // the delegate runs, not here.
            Pulse.ContextMarshaller.MarshalAsync(Game, delegate
            {
                // Sends "show_gift" to the mini-gift child of cell 37.
                _cell_37miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"));
            });
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_37miniGiftStates_show_gift_Sync(bool marshal = true)
        {
            // Same two-path choice as every _Sync method in this class: marshal and log by
            // default, or send directly and silently.
            if (marshal)
            {
                Log.Info("Sending event cell_37miniGiftStates show_gift", null);
                Pulse.ContextMarshaller.Marshal(Game, delegate
                {
                    _cell_37miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"));
                });
            }
            else
            {
                // No log entry on this branch.
                _cell_37miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"));
            }
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_37miniGiftStates_anim_gift_tutorial()
        {
            // Log at request time, deliver later; the same "anim_gift_tutorial" string used for
            // cell 46 is sent here to cell 37's mini-gift child.
            Log.Info("Sending event cell_37miniGiftStates anim_gift_tutorial", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, delegate
            {
                // Only the target field distinguishes this from the cell 46 version; the event
                // payload is the same literal.
                _cell_37miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"));
            });
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_37miniGiftStates_anim_gift_tutorial_Sync(bool marshal = true)
        {
            // False sends at once on the caller's thread, true goes through Marshal after logging.
            if (marshal)
            {
                Log.Info("Sending event cell_37miniGiftStates anim_gift_tutorial", null);
                Pulse.ContextMarshaller.Marshal(Game, delegate
                {
                    _cell_37miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"));
                });
            }
            else
            {
                // Direct, unlogged send of "anim_gift_tutorial".
                _cell_37miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"));
            }
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_37miniGiftStates_anim_gift()
        {
            // Non-tutorial gift animation event for cell 37's mini-gift child; the flow matches
            // the other async methods.
            Log.Info("Sending event cell_37miniGiftStates anim_gift", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, delegate
            {
                // _cell_37miniGiftStates is read when the delegate executes.
                _cell_37miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"));
            });
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_37miniGiftStates_anim_gift_Sync(bool marshal = true)
        {
            // Example: with marshal false, "anim_gift" is delivered before this method returns and
            // nothing is logged.
            if (marshal)
            {
                Log.Info("Sending event cell_37miniGiftStates anim_gift", null);
                Pulse.ContextMarshaller.Marshal(Game, delegate
                {
                    _cell_37miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"));
                });
            }
            else
            {
                // Unlogged direct send.
                _cell_37miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"));
            }
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_37miniGiftStates_hide_gift()
        {
            // Sends "hide_gift" to cell 37's mini-gift child after logging the request.
            Log.Info("Sending event cell_37miniGiftStates hide_gift", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, delegate
            {
                // A null _cell_37miniGiftStates at delivery time throws inside the marshalled
                // delegate.
                _cell_37miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"));
            });
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_37miniGiftStates_hide_gift_Sync(bool marshal = true)
        {
            // Marshaled by default; pass false only when sending from the current thread is
            // intended, since that branch also writes no log.
            if (marshal)
            {
                Log.Info("Sending event cell_37miniGiftStates hide_gift", null);
                Pulse.ContextMarshaller.Marshal(Game, delegate
                {
                    _cell_37miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"));
                });
            }
            else
            {
                // Direct send of "hide_gift".
                _cell_37miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"));
            }
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_28_blackout_turn_on()
        {
            // Cell 28 uses the same five cell events as cell 37, sent to _cell_28's state machine.
            Log.Info("Sending event cell_28 blackout_turn_on", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, delegate
            {
                // The "blackout_turn_on" literal is the whole event for _cell_28.
                _cell_28.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"));
            });
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_28_blackout_turn_on_Sync(bool marshal = true)
        {
            // Example: cell_28_blackout_turn_on_Sync() logs "Sending event cell_28
            // blackout_turn_on" and marshals; with false it only sends.
            if (marshal)
            {
                Log.Info("Sending event cell_28 blackout_turn_on", null);
                Pulse.ContextMarshaller.Marshal(Game, delegate
                {
                    _cell_28.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"));
                });
            }
            else
            {
                // Direct, unlogged send to _cell_28.
                _cell_28.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"));
            }
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_28_blackout_turn_off()
        {
            // Logged at call time; delivery of "blackout_turn_off" waits for the marshaller.
            Log.Info("Sending event cell_28 blackout_turn_off", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, delegate
            {
                // _cell_28 is read when the delegate runs, not when this method is called.
                _cell_28.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"));
            });
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_28_blackout_turn_off_Sync(bool marshal = true)
        {
            // Both branches deliver the same "blackout_turn_off" payload; only the path and the
            // logging differ.
            if (marshal)
            {
                Log.Info("Sending event cell_28 blackout_turn_off", null);
                Pulse.ContextMarshaller.Marshal(Game, delegate
                {
                    _cell_28.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"));
                });
            }
            else
            {
                // Runs on the caller's thread.
                _cell_28.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"));
            }
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_28_holder_on()
        {
            // Holder event for _cell_28, same shape as the cell 37 version.
            Log.Info("Sending event cell_28 holder_on", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, delegate
            {
                // Each call allocates a new ParamEvent<string> for "holder_on".
                _cell_28.StateMachine.SendEvent(new ParamEvent<string>("holder_on"));
            });
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_28_holder_on_Sync(bool marshal = true)
        {
            // Marshal is used when the flag is true; false sends directly.
            if (marshal)
            {
                Log.Info("Sending event cell_28 holder_on", null);
                Pulse.ContextMarshaller.Marshal(Game, delegate
                {
                    _cell_28.StateMachine.SendEvent(new ParamEvent<string>("holder_on"));
                });
            }
            else
            {
                // Unlogged direct send of "holder_on".
                _cell_28.StateMachine.SendEvent(new ParamEvent<string>("holder_on"));
            }
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_28_holder_show()
        {
            // "holder_show" for _cell_28, logged now and delivered through MarshalAsync.
            Log.Info("Sending event cell_28 holder_show", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, delegate
            {
                _cell_28.StateMachine.SendEvent(new ParamEvent<string>("holder_show"));
            });
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_28_holder_show_Sync(bool marshal = true)
        {
            // Same choice of path as the other _Sync methods; the flag has no effect on the
            // payload.
            if (marshal)
            {
                Log.Info("Sending event cell_28 holder_show", null);
                Pulse.ContextMarshaller.Marshal(Game, delegate
                {
                    _cell_28.StateMachine.SendEvent(new ParamEvent<string>("holder_show"));
                });
            }
            else
            {
                // Direct send; a null _cell_28 throws to the caller here.
                _cell_28.StateMachine.SendEvent(new ParamEvent<string>("holder_show"));
            }
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_28_default()
        {
            // The literal event "default" sent to _cell_28.
            Log.Info("Sending event cell_28 default", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, delegate
            {
                _cell_28.StateMachine.SendEvent(new ParamEvent<string>("default"));
            });
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_28_default_Sync(bool marshal = true)
        {
            // Example: cell_28_default_Sync(false) calls _cell_28.StateMachine.SendEvent at once
            // and writes no log line.
            if (marshal)
            {
                Log.Info("Sending event cell_28 default", null);
                Pulse.ContextMarshaller.Marshal(Game, delegate
                {
                    _cell_28.StateMachine.SendEvent(new ParamEvent<string>("default"));
                });
            }
            else
            {
                // Direct send of "default".
                _cell_28.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_28miniGiftStates_show_gift()
        {
            // Mini-gift events for cell 28 target _cell_28miniGiftStates, a different state
            // machine from _cell_28.
            Log.Info("Sending event cell_28miniGiftStates show_gift", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, delegate
            {
                // Sends "show_gift" when the marshaller runs the delegate.
                _cell_28miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"));
            });
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_28miniGiftStates_show_gift_Sync(bool marshal = true)
        {
            // Marshaled and logged by default; false sends without logging.
            if (marshal)
            {
                Log.Info("Sending event cell_28miniGiftStates show_gift", null);
                Pulse.ContextMarshaller.Marshal(Game, delegate
                {
                    _cell_28miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"));
                });
            }
            else
            {
                // Unlogged direct send.
                _cell_28miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"));
            }
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_28miniGiftStates_anim_gift_tutorial()
        {
            // The tutorial gift animation event, identical in form to the versions for cells 46
            // and 37.
            Log.Info("Sending event cell_28miniGiftStates anim_gift_tutorial", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, delegate
            {
                // The child field is read inside the delegate at delivery time.
                _cell_28miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"));
            });
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_28miniGiftStates_anim_gift_tutorial_Sync(bool marshal = true)
        {
            // The flag decides between Marshal plus a log entry and a silent direct send.
            if (marshal)
            {
                Log.Info("Sending event cell_28miniGiftStates anim_gift_tutorial", null);
                Pulse.ContextMarshaller.Marshal(Game, delegate
                {
                    _cell_28miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"));
                });
            }
            else
            {
                // Direct send of "anim_gift_tutorial".
                _cell_28miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"));
            }
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_28miniGiftStates_anim_gift()
        {
            // Logged at request time; "anim_gift" reaches cell 28's mini-gift child later, through
            // MarshalAsync.
            Log.Info("Sending event cell_28miniGiftStates anim_gift", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, delegate
            {
                _cell_28miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"));
            });
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_28miniGiftStates_anim_gift_Sync(bool marshal = true)
        {
            // Both branches carry the same "anim_gift" payload.
            if (marshal)
            {
                Log.Info("Sending event cell_28miniGiftStates anim_gift", null);
                Pulse.ContextMarshaller.Marshal(Game, delegate
                {
                    _cell_28miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"));
                });
            }
            else
            {
                // Runs on the calling thread with no log entry.
                _cell_28miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"));
            }
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_28miniGiftStates_hide_gift()
        {
            // Sends "hide_gift" to cell 28's mini-gift child after logging.
            Log.Info("Sending event cell_28miniGiftStates hide_gift", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, delegate
            {
                // An exception from SendEvent here surfaces in the marshaller's execution of the
                // delegate, after this method has returned.
                _cell_28miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"));
            });
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_28miniGiftStates_hide_gift_Sync(bool marshal = true)
        {
            // Default true marshals and logs; false sends directly.
            if (marshal)
            {
                Log.Info("Sending event cell_28miniGiftStates hide_gift", null);
                Pulse.ContextMarshaller.Marshal(Game, delegate
                {
                    _cell_28miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"));
                });
            }
            else
            {
                // Unlogged direct send of "hide_gift".
                _cell_28miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"));
            }
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_19_blackout_turn_on()
        {
            // Cell 19 repeats the cell 28 and cell 37 event set, sent to _cell_19.
            Log.Info("Sending event cell_19 blackout_turn_on", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, delegate
            {
                // _cell_19 is read when the delegate runs.
                _cell_19.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"));
            });
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_19_blackout_turn_on_Sync(bool marshal = true)
        {
            // Example: cell_19_blackout_turn_on_Sync() logs "Sending event cell_19
            // blackout_turn_on" before calling Marshal; false skips the log.
            if (marshal)
            {
                Log.Info("Sending event cell_19 blackout_turn_on", null);
                Pulse.ContextMarshaller.Marshal(Game, delegate
                {
                    _cell_19.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"));
                });
            }
            else
            {
                // Direct send to _cell_19.
                _cell_19.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"));
            }
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_19_blackout_turn_off()
        {
            // Logged now; "blackout_turn_off" is delivered when the marshaller runs the delegate.
            Log.Info("Sending event cell_19 blackout_turn_off", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, delegate
            {
                _cell_19.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"));
            });
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_19_blackout_turn_off_Sync(bool marshal = true)
        {
            // The same payload goes out on either branch.
            if (marshal)
            {
                Log.Info("Sending event cell_19 blackout_turn_off", null);
                Pulse.ContextMarshaller.Marshal(Game, delegate
                {
                    _cell_19.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"));
                });
            }
            else
            {
                // Unlogged direct send.
                _cell_19.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"));
            }
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_19_holder_on()
        {
            // Holder event for _cell_19.
            Log.Info("Sending event cell_19 holder_on", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, delegate
            {
                _cell_19.StateMachine.SendEvent(new ParamEvent<string>("holder_on"));
            });
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_19_holder_on_Sync(bool marshal = true)
        {
            // Marshal after logging by default, or a direct send with marshal false.
            if (marshal)
            {
                Log.Info("Sending event cell_19 holder_on", null);
                Pulse.ContextMarshaller.Marshal(Game, delegate
                {
                    _cell_19.StateMachine.SendEvent(new ParamEvent<string>("holder_on"));
                });
            }
            else
            {
                // Direct send of "holder_on".
                _cell_19.StateMachine.SendEvent(new ParamEvent<string>("holder_on"));
            }
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_19_holder_show()
        {
            // "holder_show" for _cell_19, deferred through MarshalAsync.
            Log.Info("Sending event cell_19 holder_show", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, delegate
            {
                _cell_19.StateMachine.SendEvent(new ParamEvent<string>("holder_show"));
            });
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_19_holder_show_Sync(bool marshal = true)
        {
            // The flag only changes the path and the logging, never the event.
            if (marshal)
            {
                Log.Info("Sending event cell_19 holder_show", null);
                Pulse.ContextMarshaller.Marshal(Game, delegate
                {
                    _cell_19.StateMachine.SendEvent(new ParamEvent<string>("holder_show"));
                });
            }
            else
            {
                // Runs on the caller's thread.
                _cell_19.StateMachine.SendEvent(new ParamEvent<string>("holder_show"));
            }
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_19_default()
        {
            // The literal event name "default" sent to _cell_19.
            Log.Info("Sending event cell_19 default", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, delegate
            {
                _cell_19.StateMachine.SendEvent(new ParamEvent<string>("default"));
            });
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_19_default_Sync(bool marshal = true)
        {
            // Example: cell_19_default_Sync(false) delivers "default" immediately and writes
            // nothing to the log.
            if (marshal)
            {
                Log.Info("Sending event cell_19 default", null);
                Pulse.ContextMarshaller.Marshal(Game, delegate
                {
                    _cell_19.StateMachine.SendEvent(new ParamEvent<string>("default"));
                });
            }
            else
            {
                // Direct send of "default".
                _cell_19.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_19miniGiftStates_show_gift()
        {
            // Mini-gift events for cell 19 target _cell_19miniGiftStates, separate from _cell_19.
            Log.Info("Sending event cell_19miniGiftStates show_gift", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, delegate
            {
                // Sends "show_gift" when the delegate runs.
                _cell_19miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"));
            });
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_19miniGiftStates_show_gift_Sync(bool marshal = true)
        {
            // Marshaled and logged by default.
            if (marshal)
            {
                Log.Info("Sending event cell_19miniGiftStates show_gift", null);
                Pulse.ContextMarshaller.Marshal(Game, delegate
                {
                    _cell_19miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"));
                });
            }
            else
            {
                // Unlogged direct send.
                _cell_19miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"));
            }
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_19miniGiftStates_anim_gift_tutorial()
        {
            // Tutorial gift animation event for cell 19's mini-gift child.
            Log.Info("Sending event cell_19miniGiftStates anim_gift_tutorial", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, delegate
            {
                _cell_19miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"));
            });
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_19miniGiftStates_anim_gift_tutorial_Sync(bool marshal = true)
        {
            // The flag picks the path; the payload is the same either way.
            if (marshal)
            {
                Log.Info("Sending event cell_19miniGiftStates anim_gift_tutorial", null);
                Pulse.ContextMarshaller.Marshal(Game, delegate
                {
                    _cell_19miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"));
                });
            }
            else
            {
                // Direct send of "anim_gift_tutorial".
                _cell_19miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"));
            }
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_19miniGiftStates_anim_gift()
        {
            // Logged now; "anim_gift" is delivered later through MarshalAsync.
            Log.Info("Sending event cell_19miniGiftStates anim_gift", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, delegate
            {
                _cell_19miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"));
            });
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_19miniGiftStates_anim_gift_Sync(bool marshal = true)
        {
            // Marshal is used when the flag is true.
            if (marshal)
            {
                Log.Info("Sending event cell_19miniGiftStates anim_gift", null);
                Pulse.ContextMarshaller.Marshal(Game, delegate
                {
                    _cell_19miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"));
                });
            }
            else
            {
                // Runs on the calling thread without logging.
                _cell_19miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"));
            }
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_19miniGiftStates_hide_gift()
        {
            // Sends "hide_gift" to cell 19's mini-gift child.
            Log.Info("Sending event cell_19miniGiftStates hide_gift", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, delegate
            {
                _cell_19miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"));
            });
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_19miniGiftStates_hide_gift_Sync(bool marshal = true)
        {
            // Default true logs and marshals; false sends directly.
            if (marshal)
            {
                Log.Info("Sending event cell_19miniGiftStates hide_gift", null);
                Pulse.ContextMarshaller.Marshal(Game, delegate
                {
                    _cell_19miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"));
                });
            }
            else
            {
                // Unlogged direct send.
                _cell_19miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"));
            }
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_10_blackout_turn_on()
        {
            // Cell 10 events target _cell_10 with the same event strings as the other cells.
            Log.Info("Sending event cell_10 blackout_turn_on", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, delegate
            {
                // _cell_10 is read at delivery time inside the delegate.
                _cell_10.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"));
            });
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_10_blackout_turn_on_Sync(bool marshal = true)
        {
            // Example: cell_10_blackout_turn_on_Sync(false) sends at once with no log line; the
            // default true logs and then calls Marshal.
            if (marshal)
            {
                Log.Info("Sending event cell_10 blackout_turn_on", null);
                Pulse.ContextMarshaller.Marshal(Game, delegate
                {
                    _cell_10.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"));
                });
            }
            else
            {
                // Direct send to _cell_10.
                _cell_10.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"));
            }
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_10_blackout_turn_off()
        {
            // Logged at call time; "blackout_turn_off" reaches _cell_10 when the marshaller runs
            // the delegate.
            Log.Info("Sending event cell_10 blackout_turn_off", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, delegate
            {
                _cell_10.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"));
            });
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_10_blackout_turn_off_Sync(bool marshal = true)
        {
            // Same payload on both branches.
            if (marshal)
            {
                Log.Info("Sending event cell_10 blackout_turn_off", null);
                Pulse.ContextMarshaller.Marshal(Game, delegate
                {
                    _cell_10.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"));
                });
            }
            else
            {
                // Unlogged direct send.
                _cell_10.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"));
            }
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_10_holder_on()
        {
            // Holder event for _cell_10, deferred through MarshalAsync.
            Log.Info("Sending event cell_10 holder_on", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, delegate
            {
                _cell_10.StateMachine.SendEvent(new ParamEvent<string>("holder_on"));
            });
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_10_holder_on_Sync(bool marshal = true)
        {
            // Marshal after logging by default, or a direct send with marshal false.
            if (marshal)
            {
                Log.Info("Sending event cell_10 holder_on", null);
                Pulse.ContextMarshaller.Marshal(Game, delegate
                {
                    _cell_10.StateMachine.SendEvent(new ParamEvent<string>("holder_on"));
                });
            }
            else
            {
                // Direct send of "holder_on".
                _cell_10.StateMachine.SendEvent(new ParamEvent<string>("holder_on"));
            }
        }

        /// <summary>
        /// Send event to child
        /// </summary>
        public void cell_10_holder_show()
        {
            // Logs, then defers "holder_show" for _cell_10 through MarshalAsync; no _Sync form of
            // this event appears alongside it here.
            Log.Info("Sending event cell_10 holder_show", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, delegate
            {
                // _cell_10 is read when the delegate executes, and a new ParamEvent<string> is
                // created for this send.
                _cell_10.StateMachine.SendEvent(new ParamEvent<string>("holder_show"));
            });
        }

        #endregion

		#endregion
    }
}
