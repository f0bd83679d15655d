/*
 * Sends fixed string events, each wrapped in a Pulse ParamEvent<String>, to the state machines of
 * node fields held by this partial class. The targets are the _puzzlePr_6, _puzzlePr_7,
 * _puzzlePr_8 and _puzzlePr_9 machines, plus the separate lockNumberStates machines for 6, 7 and
 * 8. Most events come as a pair of methods. The plain method logs and hands the send to
 * ContextMarshaller.MarshalAsync with this.Game. The _Sync method, by default, logs and hands it
 * to ContextMarshaller.Marshal; with marshal set to false it calls SendEvent directly on the
 * caller's thread and writes no log line. The fields and Game come from elsewhere in the partial
 * class, and must be usable by the time the send actually executes.
 */
#pragma warning disable
using System;
namespace Solrivex.FeaturePlugins.PuzzleHl.BaseViews
{
    public partial class PuzzleHlViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// Sends puzzle_lock_open_static to the _puzzlePr_6 machine through MarshalAsync and
        /// discards any value that call returns. The caller therefore gets nothing to await or
        /// inspect, and cannot assume the machine has changed state when this method returns.
        /// </summary>
        public void puzzlePr_6_puzzle_lock_open_static()
        {
            // The log line is written before the marshal call, on the caller's side. It records
            // that a send was requested, not that the machine accepted the event. If Log.Info
            // throws, nothing is marshalled.
            Log.Info("Sending event puzzlePr_6 puzzle_lock_open_static");
            // this.Game is evaluated now, as the context argument. The lambda captures this rather
            // than the node, so _puzzlePr_6 is read only when the lambda runs. If the field is
            // reassigned in between, the event goes to the new node. The ParamEvent is also built
            // at run time.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._puzzlePr_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_lock_open_static")));
        }
        /// <summary>
        /// Counterpart of the method above. marshal defaults to true, so calling it with no
        /// argument goes through ContextMarshaller.Marshal instead of MarshalAsync, with the same
        /// log text.
        /// </summary>
        public void puzzlePr_6_puzzle_lock_open_static_Sync(bool marshal = true)
        {
            // Passing false bypasses the marshaller entirely. The caller then takes on whatever
            // context requirement the state machine has, because nothing here checks which thread
            // or context is current.
            if (marshal)
            {
                Log.Info("Sending event puzzlePr_6 puzzle_lock_open_static");
                // This is the same lambda as the async path. The field read and the event
                // construction happen wherever Marshal executes it, which need not be the calling
                // thread.
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._puzzlePr_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_lock_open_static")));
            }
            else
            {
                // This branch reads _puzzlePr_6 immediately and writes no "Sending event" line, so
                // direct sends leave no trace in the log. If _puzzlePr_6 is null, this caller
                // receives the NullReferenceException itself.
                _puzzlePr_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_lock_open_static"));
            }
        }
        /// <summary>
        /// The literal puzzle_green occurs once in this method and twice in the _Sync method below,
        /// plus in both log messages. Renaming the event means changing all of them, or the pair
        /// stops being equivalent.
        /// </summary>
        public void puzzlePr_6_puzzle_green()
        {
            Log.Info("Sending event puzzlePr_6 puzzle_green");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._puzzlePr_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_green")));
        }
        /// <summary>
        /// With marshal left at true, this method and puzzlePr_6_puzzle_green differ only in
        /// Marshal versus MarshalAsync. The log text is identical, so the log alone does not show
        /// which path was taken.
        /// </summary>
        public void puzzlePr_6_puzzle_green_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event puzzlePr_6 puzzle_green");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._puzzlePr_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_green")));
            }
            else
            {
                _puzzlePr_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_green"));
            }
        }
        /// <summary>
        /// Targets _puzzlePr_6lockNumberStates, a different field and machine from _puzzlePr_6.
        /// Nothing in this code links the two, so lock number events and puzzle_* events can be
        /// sent independently and in any order.
        /// </summary>
        public void puzzlePr_6lockNumberStates_lock_4()
        {
            Log.Info("Sending event puzzlePr_6lockNumberStates lock_4");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._puzzlePr_6lockNumberStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lock_4")));
        }
        /// <summary>
        /// Method names follow the field name without its leading underscore, then an underscore,
        /// then the event literal. For example, puzzlePr_6lockNumberStates_lock_4 maps to field
        /// _puzzlePr_6lockNumberStates and event "lock_4", so a target can be read off the name.
        /// </summary>
        public void puzzlePr_6lockNumberStates_lock_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event puzzlePr_6lockNumberStates lock_4");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._puzzlePr_6lockNumberStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lock_4")));
            }
            else
            {
                // Direct send of lock_4, which skips both the marshaller and the log.
                _puzzlePr_6lockNumberStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lock_4"));
            }
        }
        /// <summary>
        /// For each lockNumberStates machine, the four lock_N senders appear in the order 4, 2, 3,
        /// 1. That order has no effect, because every method stands alone and sends only its own
        /// literal.
        /// </summary>
        public void puzzlePr_6lockNumberStates_lock_2()
        {
            Log.Info("Sending event puzzlePr_6lockNumberStates lock_2");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._puzzlePr_6lockNumberStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lock_2")));
        }
        public void puzzlePr_6lockNumberStates_lock_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event puzzlePr_6lockNumberStates lock_2");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._puzzlePr_6lockNumberStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lock_2")));
            }
            else
            {
                _puzzlePr_6lockNumberStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lock_2"));
            }
        }
        /// <summary>
        /// Each call allocates a new ParamEvent&lt;String&gt; around "lock_3"; no event object is
        /// cached or shared. Repeated calls therefore send repeated events, and whether a duplicate
        /// changes anything is decided by the receiving machine.
        /// </summary>
        public void puzzlePr_6lockNumberStates_lock_3()
        {
            Log.Info("Sending event puzzlePr_6lockNumberStates lock_3");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._puzzlePr_6lockNumberStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lock_3")));
        }
        public void puzzlePr_6lockNumberStates_lock_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event puzzlePr_6lockNumberStates lock_3");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._puzzlePr_6lockNumberStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lock_3")));
            }
            else
            {
                _puzzlePr_6lockNumberStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lock_3"));
            }
        }
        /// <summary>
        /// Differs from the other three lock senders for this machine only in the literal "lock_1".
        /// The log prefix and the target field are the same.
        /// </summary>
        public void puzzlePr_6lockNumberStates_lock_1()
        {
            Log.Info("Sending event puzzlePr_6lockNumberStates lock_1");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._puzzlePr_6lockNumberStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lock_1")));
        }
        public void puzzlePr_6lockNumberStates_lock_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event puzzlePr_6lockNumberStates lock_1");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._puzzlePr_6lockNumberStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lock_1")));
            }
            else
            {
                _puzzlePr_6lockNumberStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lock_1"));
            }
        }
        /// <summary>
        /// Begins the _puzzlePr_7 group, which has six events: puzzle_lock, puzzle_lock_open_anim,
        /// puzzle_green_anim, puzzle_lock_anim, puzzle_lock_open_static and puzzle_green. Each has
        /// a plain method and a _Sync twin.
        /// </summary>
        public void puzzlePr_7_puzzle_lock()
        {
            Log.Info("Sending event puzzlePr_7 puzzle_lock");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._puzzlePr_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_lock")));
        }
        /// <summary>
        /// If _puzzlePr_7 is null, the direct branch throws NullReferenceException in this caller.
        /// The marshalled branch throws inside the lambda instead, and how that reaches the caller
        /// depends on Marshal.
        /// </summary>
        public void puzzlePr_7_puzzle_lock_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event puzzlePr_7 puzzle_lock");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._puzzlePr_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_lock")));
            }
            else
            {
                _puzzlePr_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_lock"));
            }
        }
        /// <summary>
        /// These methods only send an event. Nothing waits for an animation or checks the machine's
        /// current state, so sending puzzle_lock_open_anim before puzzle_lock is allowed here and
        /// left to the machine.
        /// </summary>
        public void puzzlePr_7_puzzle_lock_open_anim()
        {
            Log.Info("Sending event puzzlePr_7 puzzle_lock_open_anim");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._puzzlePr_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_lock_open_anim")));
        }
        public void puzzlePr_7_puzzle_lock_open_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event puzzlePr_7 puzzle_lock_open_anim");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._puzzlePr_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_lock_open_anim")));
            }
            else
            {
                _puzzlePr_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_lock_open_anim"));
            }
        }
        /// <summary>
        /// Two quick calls to this method hand two separate lambdas to MarshalAsync. The order in
        /// which they reach the machine is whatever ordering the marshaller provides for this.Game.
        /// </summary>
        public void puzzlePr_7_puzzle_green_anim()
        {
            Log.Info("Sending event puzzlePr_7 puzzle_green_anim");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._puzzlePr_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_green_anim")));
        }
        public void puzzlePr_7_puzzle_green_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event puzzlePr_7 puzzle_green_anim");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._puzzlePr_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_green_anim")));
            }
            else
            {
                _puzzlePr_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_green_anim"));
            }
        }
        /// <summary>
        /// puzzle_lock_anim and puzzle_lock are distinct literals and therefore distinct events.
        /// The method name is the only thing telling their senders apart, so check the suffix when
        /// choosing one.
        /// </summary>
        public void puzzlePr_7_puzzle_lock_anim()
        {
            Log.Info("Sending event puzzlePr_7 puzzle_lock_anim");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._puzzlePr_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_lock_anim")));
        }
        public void puzzlePr_7_puzzle_lock_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event puzzlePr_7 puzzle_lock_anim");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._puzzlePr_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_lock_anim")));
            }
            else
            {
                _puzzlePr_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_lock_anim"));
            }
        }
        /// <summary>
        /// Uses the same event name as puzzlePr_6_puzzle_lock_open_static but reaches _puzzlePr_7's
        /// machine. The machine name in the log text is what tells the two apart.
        /// </summary>
        public void puzzlePr_7_puzzle_lock_open_static()
        {
            Log.Info("Sending event puzzlePr_7 puzzle_lock_open_static");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._puzzlePr_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_lock_open_static")));
        }
        /// <summary>
        /// The marshal flag applies to this call only; no state is kept, so each call chooses its
        /// own path.
        /// </summary>
        public void puzzlePr_7_puzzle_lock_open_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event puzzlePr_7 puzzle_lock_open_static");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._puzzlePr_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_lock_open_static")));
            }
            else
            {
                _puzzlePr_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_lock_open_static"));
            }
        }
        /// <summary>
        /// Sends puzzle_green to _puzzlePr_7. Any other machine receives nothing, so groups that
        /// should change together need one call per machine.
        /// </summary>
        public void puzzlePr_7_puzzle_green()
        {
            Log.Info("Sending event puzzlePr_7 puzzle_green");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._puzzlePr_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_green")));
        }
        public void puzzlePr_7_puzzle_green_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event puzzlePr_7 puzzle_green");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._puzzlePr_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_green")));
            }
            else
            {
                _puzzlePr_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_green"));
            }
        }
        /// <summary>
        /// Starts the lock number senders for _puzzlePr_7lockNumberStates, with the same four
        /// events and the same 4, 2, 3, 1 order as the puzzlePr_6 set.
        /// </summary>
        public void puzzlePr_7lockNumberStates_lock_4()
        {
            Log.Info("Sending event puzzlePr_7lockNumberStates lock_4");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._puzzlePr_7lockNumberStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lock_4")));
        }
        public void puzzlePr_7lockNumberStates_lock_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event puzzlePr_7lockNumberStates lock_4");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._puzzlePr_7lockNumberStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lock_4")));
            }
            else
            {
                _puzzlePr_7lockNumberStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lock_4"));
            }
        }
        /// <summary>
        /// Sends lock_2. A mistyped literal would still compile, because the event name is only a
        /// string that the machine itself interprets.
        /// </summary>
        public void puzzlePr_7lockNumberStates_lock_2()
        {
            Log.Info("Sending event puzzlePr_7lockNumberStates lock_2");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._puzzlePr_7lockNumberStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lock_2")));
        }
        public void puzzlePr_7lockNumberStates_lock_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event puzzlePr_7lockNumberStates lock_2");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._puzzlePr_7lockNumberStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lock_2")));
            }
            else
            {
                _puzzlePr_7lockNumberStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lock_2"));
            }
        }
        public void puzzlePr_7lockNumberStates_lock_3()
        {
            Log.Info("Sending event puzzlePr_7lockNumberStates lock_3");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._puzzlePr_7lockNumberStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lock_3")));
        }
        public void puzzlePr_7lockNumberStates_lock_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event puzzlePr_7lockNumberStates lock_3");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._puzzlePr_7lockNumberStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lock_3")));
            }
            else
            {
                _puzzlePr_7lockNumberStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lock_3"));
            }
        }
        /// <summary>
        /// Sends lock_1 to the puzzlePr_7 lock number machine. The plain method logs and marshals
        /// asynchronously, while the _Sync method can send directly.
        /// </summary>
        public void puzzlePr_7lockNumberStates_lock_1()
        {
            Log.Info("Sending event puzzlePr_7lockNumberStates lock_1");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._puzzlePr_7lockNumberStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lock_1")));
        }
        public void puzzlePr_7lockNumberStates_lock_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event puzzlePr_7lockNumberStates lock_1");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._puzzlePr_7lockNumberStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lock_1")));
            }
            else
            {
                _puzzlePr_7lockNumberStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lock_1"));
            }
        }
        /// <summary>
        /// The _puzzlePr_8 group mirrors the _puzzlePr_7 group event for event. The methods are
        /// separate code, so a change to one group's events does not carry over to the other.
        /// </summary>
        public void puzzlePr_8_puzzle_lock()
        {
            Log.Info("Sending event puzzlePr_8 puzzle_lock");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._puzzlePr_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_lock")));
        }
        public void puzzlePr_8_puzzle_lock_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event puzzlePr_8 puzzle_lock");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._puzzlePr_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_lock")));
            }
            else
            {
                _puzzlePr_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_lock"));
            }
        }
        /// <summary>
        /// Sends puzzle_lock_open_anim to _puzzlePr_8 via MarshalAsync. Game is the context
        /// argument, evaluated when the call is made.
        /// </summary>
        public void puzzlePr_8_puzzle_lock_open_anim()
        {
            Log.Info("Sending event puzzlePr_8 puzzle_lock_open_anim");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._puzzlePr_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_lock_open_anim")));
        }
        public void puzzlePr_8_puzzle_lock_open_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event puzzlePr_8 puzzle_lock_open_anim");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._puzzlePr_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_lock_open_anim")));
            }
            else
            {
                _puzzlePr_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_lock_open_anim"));
            }
        }
        public void puzzlePr_8_puzzle_green_anim()
        {
            Log.Info("Sending event puzzlePr_8 puzzle_green_anim");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._puzzlePr_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_green_anim")));
        }
        public void puzzlePr_8_puzzle_green_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event puzzlePr_8 puzzle_green_anim");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._puzzlePr_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_green_anim")));
            }
            else
            {
                _puzzlePr_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_green_anim"));
            }
        }
        /// <summary>
        /// Like the others, this method touches only one field, and shares no mutable state with
        /// other methods in this group.
        /// </summary>
        public void puzzlePr_8_puzzle_lock_anim()
        {
            Log.Info("Sending event puzzlePr_8 puzzle_lock_anim");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._puzzlePr_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_lock_anim")));
        }
        public void puzzlePr_8_puzzle_lock_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event puzzlePr_8 puzzle_lock_anim");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._puzzlePr_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_lock_anim")));
            }
            else
            {
                _puzzlePr_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_lock_anim"));
            }
        }
        /// <summary>
        /// Sends puzzle_lock_open_static to _puzzlePr_8. Where it sits in the lock and animation
        /// sequence is up to the machine, not this method.
        /// </summary>
        public void puzzlePr_8_puzzle_lock_open_static()
        {
            Log.Info("Sending event puzzlePr_8 puzzle_lock_open_static");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._puzzlePr_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_lock_open_static")));
        }
        public void puzzlePr_8_puzzle_lock_open_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event puzzlePr_8 puzzle_lock_open_static");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._puzzlePr_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_lock_open_static")));
            }
            else
            {
                _puzzlePr_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_lock_open_static"));
            }
        }
        public void puzzlePr_8_puzzle_green()
        {
            Log.Info("Sending event puzzlePr_8 puzzle_green");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._puzzlePr_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_green")));
        }
        public void puzzlePr_8_puzzle_green_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event puzzlePr_8 puzzle_green");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._puzzlePr_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_green")));
            }
            else
            {
                _puzzlePr_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_green"));
            }
        }
        /// <summary>
        /// Lock number senders for _puzzlePr_8lockNumberStates, structured exactly like the 6 and 7
        /// sets.
        /// </summary>
        public void puzzlePr_8lockNumberStates_lock_4()
        {
            Log.Info("Sending event puzzlePr_8lockNumberStates lock_4");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._puzzlePr_8lockNumberStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lock_4")));
        }
        public void puzzlePr_8lockNumberStates_lock_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event puzzlePr_8lockNumberStates lock_4");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._puzzlePr_8lockNumberStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lock_4")));
            }
            else
            {
                _puzzlePr_8lockNumberStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lock_4"));
            }
        }
        public void puzzlePr_8lockNumberStates_lock_2()
        {
            Log.Info("Sending event puzzlePr_8lockNumberStates lock_2");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._puzzlePr_8lockNumberStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lock_2")));
        }
        public void puzzlePr_8lockNumberStates_lock_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event puzzlePr_8lockNumberStates lock_2");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._puzzlePr_8lockNumberStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lock_2")));
            }
            else
            {
                _puzzlePr_8lockNumberStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lock_2"));
            }
        }
        /// <summary>
        /// Sends lock_3. The log message reads "Sending event puzzlePr_8lockNumberStates lock_3",
        /// which makes the log searchable by machine and event.
        /// </summary>
        public void puzzlePr_8lockNumberStates_lock_3()
        {
            Log.Info("Sending event puzzlePr_8lockNumberStates lock_3");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._puzzlePr_8lockNumberStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lock_3")));
        }
        public void puzzlePr_8lockNumberStates_lock_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event puzzlePr_8lockNumberStates lock_3");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._puzzlePr_8lockNumberStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lock_3")));
            }
            else
            {
                _puzzlePr_8lockNumberStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lock_3"));
            }
        }
        public void puzzlePr_8lockNumberStates_lock_1()
        {
            Log.Info("Sending event puzzlePr_8lockNumberStates lock_1");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._puzzlePr_8lockNumberStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lock_1")));
        }
        /// <summary>
        /// With marshal false, the send happens before this method returns. Any state change the
        /// machine makes synchronously in SendEvent is visible to the caller immediately
        /// afterwards.
        /// </summary>
        public void puzzlePr_8lockNumberStates_lock_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event puzzlePr_8lockNumberStates lock_1");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._puzzlePr_8lockNumberStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lock_1")));
            }
            else
            {
                _puzzlePr_8lockNumberStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lock_1"));
            }
        }
        /// <summary>
        /// Begins the _puzzlePr_9 group, using the same event names and pattern as the 7 and 8
        /// groups.
        /// </summary>
        public void puzzlePr_9_puzzle_lock()
        {
            Log.Info("Sending event puzzlePr_9 puzzle_lock");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._puzzlePr_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_lock")));
        }
        public void puzzlePr_9_puzzle_lock_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event puzzlePr_9 puzzle_lock");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._puzzlePr_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_lock")));
            }
            else
            {
                _puzzlePr_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_lock"));
            }
        }
        /// <summary>
        /// Sends puzzle_lock_open_anim to _puzzlePr_9. The field is read inside the lambda, when
        /// the marshaller runs it.
        /// </summary>
        public void puzzlePr_9_puzzle_lock_open_anim()
        {
            Log.Info("Sending event puzzlePr_9 puzzle_lock_open_anim");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._puzzlePr_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_lock_open_anim")));
        }
        public void puzzlePr_9_puzzle_lock_open_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event puzzlePr_9 puzzle_lock_open_anim");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._puzzlePr_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_lock_open_anim")));
            }
            else
            {
                _puzzlePr_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_lock_open_anim"));
            }
        }
        /// <summary>
        /// Sends puzzle_green_anim to _puzzlePr_9 asynchronously, and logs before marshalling.
        /// </summary>
        public void puzzlePr_9_puzzle_green_anim()
        {
            Log.Info("Sending event puzzlePr_9 puzzle_green_anim");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._puzzlePr_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_green_anim")));
        }
        public void puzzlePr_9_puzzle_green_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event puzzlePr_9 puzzle_green_anim");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._puzzlePr_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_green_anim")));
            }
            else
            {
                _puzzlePr_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_green_anim"));
            }
        }
        /// <summary>
        /// Sends puzzle_lock_anim to _puzzlePr_9. As with every plain sender, the event reaches the
        /// machine only once the marshaller runs the lambda.
        /// </summary>
        public void puzzlePr_9_puzzle_lock_anim()
        {
            Log.Info("Sending event puzzlePr_9 puzzle_lock_anim");
            // Any exception from SendEvent occurs inside the marshalled lambda rather than in this
            // method's own body.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._puzzlePr_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("puzzle_lock_anim")));
        }
    }
}
