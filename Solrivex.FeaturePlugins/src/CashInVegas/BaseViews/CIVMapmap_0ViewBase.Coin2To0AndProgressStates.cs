/*
 * Sends named string events to the animation state machines of three coin nodes and a numbered run
 * of progress-anticipation nodes. Every method wraps one hard-coded event name in a
 * ParamEvent<string> and passes it to the target node's StateMachine.SendEvent. Methods without a
 * suffix queue the send through ContextMarshaller.MarshalAsync against Game. The _Sync methods use
 * ContextMarshaller.Marshal by default, or call SendEvent directly on the calling thread when
 * marshal is false. No state is kept here beyond the node fields read inside each call, and the
 * receiving state machine decides what each event does.
 */
using System.Xml.Serialization;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
    public partial class CIVMapmap_0ViewBase : Node
    {
        /// <summary>
        /// With marshal left at true, the send goes through ContextMarshaller.Marshal against Game;
        /// passing false sends straight from the caller's thread. For example,
        /// coin_2_anim_wheel_Sync(false) calls SendEvent with "anim_wheel" on _coin_2 and writes no
        /// log line.
        /// </summary>
        public void coin_2_anim_wheel_Sync(bool marshal = true) 
        {
            if (marshal)
            {            
                // Logging happens only on the marshalled branch, so direct sends with marshal set
                // to false leave no trace in the log.
                Log.Info("Sending event coin_2 anim_wheel");
                // The lambda captures this, so _coin_2 is read when the marshaller runs the
                // lambda, not when this method is called. If the field is replaced in between, the
                // new node receives the event.
                Pulse.ContextMarshaller.Marshal(Game, () => _coin_2.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel")));
            }
            else
            {
                // This branch neither marshals nor logs: the event is sent synchronously from
                // whichever thread called the method.
                _coin_2.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel"));
            }

        }

        /// <summary>
        /// This is the fire-and-forget form. Any result of MarshalAsync is discarded, so the caller
        /// gets no signal of when the event reaches the state machine or whether sending it failed.
        /// </summary>
        public void coin_2_active() 
        {
            Log.Info("Sending event coin_2 active");
            // The log line is written before the send is scheduled, so it records the request, not
            // the moment the state machine handles "active".
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_2.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }

        /// <summary>
        /// Sends the same event as coin_2_active, but the marshalled branch uses Marshal instead of
        /// MarshalAsync, and the caller can bypass marshalling with marshal set to false.
        /// </summary>
        public void coin_2_active_Sync(bool marshal = true) 
        {
            if (marshal)
            {            
                Log.Info("Sending event coin_2 active");
                Pulse.ContextMarshaller.Marshal(Game, () => _coin_2.StateMachine.SendEvent(new ParamEvent<string>("active")));
            }
            else
            {
                // Sends "active" directly, with the same node and payload as the marshalled branch
                // above; the two branches differ only in dispatch and logging.
                _coin_2.StateMachine.SendEvent(new ParamEvent<string>("active"));
            }

        }

        /// <summary>
        /// Sends "dis_wheel" to _coin_2. The event name is a plain string literal, so a misspelling
        /// still compiles and is caught, if at all, only by the receiving state machine.
        /// </summary>
        public void coin_2_dis_wheel() 
        {
            Log.Info("Sending event coin_2 dis_wheel");
            // A fresh ParamEvent is built inside the lambda each time it runs, so no event object
            // is shared between calls or between nodes.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_2.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel")));
        }

        /// <summary>
        /// marshal is optional and defaults to true, so a bare coin_2_dis_wheel_Sync() call takes
        /// the Marshal path and logs.
        /// </summary>
        public void coin_2_dis_wheel_Sync(bool marshal = true) 
        {
            if (marshal)
            {            
                Log.Info("Sending event coin_2 dis_wheel");
                // Game is the context handed to the marshaller here and in every other method in
                // this class part, so all marshalled sends go through the same target.
                Pulse.ContextMarshaller.Marshal(Game, () => _coin_2.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel")));
            }
            else
            {
                _coin_2.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel"));
            }

        }

        /// <summary>
        /// "active_wheel" differs from "active" only in the string sent; the coin node and the
        /// dispatch path are the same.
        /// </summary>
        public void coin_2_active_wheel() 
        {
            Log.Info("Sending event coin_2 active_wheel");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_2.StateMachine.SendEvent(new ParamEvent<string>("active_wheel")));
        }

        /// <summary>
        /// Example: coin_2_active_wheel_Sync() logs "Sending event coin_2 active_wheel", then
        /// passes Marshal a lambda that calls SendEvent with "active_wheel" on _coin_2.
        /// </summary>
        public void coin_2_active_wheel_Sync(bool marshal = true) 
        {
            if (marshal)
            {            
                Log.Info("Sending event coin_2 active_wheel");
                Pulse.ContextMarshaller.Marshal(Game, () => _coin_2.StateMachine.SendEvent(new ParamEvent<string>("active_wheel")));
            }
            else
            {
                _coin_2.StateMachine.SendEvent(new ParamEvent<string>("active_wheel"));
            }

        }

        /// <summary>
        /// Queues "dis" for _coin_2. Two quick calls such as coin_2_active() then coin_2_dis() each
        /// queue their own lambda, and the order in which they reach the state machine depends on
        /// how MarshalAsync schedules work on Game.
        /// </summary>
        public void coin_2_dis() 
        {
            Log.Info("Sending event coin_2 dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_2.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        /// <summary>
        /// Synchronous counterpart of coin_2_dis, with the same marshal switch as the other _Sync
        /// methods.
        /// </summary>
        public void coin_2_dis_Sync(bool marshal = true) 
        {
            if (marshal)
            {            
                Log.Info("Sending event coin_2 dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _coin_2.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _coin_2.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }

        }

        /// <summary>
        /// The _coin_1 methods follow the same pattern; only the field read inside the lambda and
        /// the log text change. When adding or copying a sender, edit the field, the event literal
        /// and the log message together so the log matches what was actually sent.
        /// </summary>
        public void coin_1_active_static() 
        {
            Log.Info("Sending event coin_1 active_static");
            // Sends "active_static" to _coin_1 without waiting; nothing in this method checks the
            // node's current state before sending.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_1.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
        }

        /// <summary>
        /// With marshal true, Marshal is used rather than MarshalAsync; with false, SendEvent runs
        /// inline on the caller's thread and nothing is logged.
        /// </summary>
        public void coin_1_active_static_Sync(bool marshal = true) 
        {
            if (marshal)
            {            
                Log.Info("Sending event coin_1 active_static");
                Pulse.ContextMarshaller.Marshal(Game, () => _coin_1.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
            }
            else
            {
                _coin_1.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
            }

        }

        /// <summary>
        /// Queues "active_static_wheel" for _coin_1. Like every sender here, it returns immediately
        /// after handing the lambda to MarshalAsync.
        /// </summary>
        public void coin_1_active_static_wheel() 
        {
            Log.Info("Sending event coin_1 active_static_wheel");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_1.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel")));
        }

        /// <summary>
        /// Example: coin_1_active_static_wheel_Sync(true) logs once and marshals;
        /// coin_1_active_static_wheel_Sync(false) sends the same "active_static_wheel" event
        /// directly with no log entry.
        /// </summary>
        public void coin_1_active_static_wheel_Sync(bool marshal = true) 
        {
            if (marshal)
            {            
                Log.Info("Sending event coin_1 active_static_wheel");
                Pulse.ContextMarshaller.Marshal(Game, () => _coin_1.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel")));
            }
            else
            {
                _coin_1.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel"));
            }

        }

        /// <summary>
        /// Queues "anim_wheel" for _coin_1. The string literal here and in the _Sync variant below
        /// must stay identical, or the two entry points would drive different transitions.
        /// </summary>
        public void coin_1_anim_wheel() 
        {
            Log.Info("Sending event coin_1 anim_wheel");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_1.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel")));
        }

        /// <summary>
        /// Direct or marshalled send of "anim_wheel" to _coin_1, chosen by marshal.
        /// </summary>
        public void coin_1_anim_wheel_Sync(bool marshal = true) 
        {
            if (marshal)
            {            
                Log.Info("Sending event coin_1 anim_wheel");
                Pulse.ContextMarshaller.Marshal(Game, () => _coin_1.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel")));
            }
            else
            {
                _coin_1.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel"));
            }

        }

        /// <summary>
        /// Queues "active" for _coin_1, the same event name used for _coin_2 and _coin_0, delivered
        /// only to this coin's state machine.
        /// </summary>
        public void coin_1_active() 
        {
            Log.Info("Sending event coin_1 active");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_1.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }

        /// <summary>
        /// Synchronous "active" sender for _coin_1. Passing false skips both the marshaller and the
        /// log call.
        /// </summary>
        public void coin_1_active_Sync(bool marshal = true) 
        {
            if (marshal)
            {            
                Log.Info("Sending event coin_1 active");
                Pulse.ContextMarshaller.Marshal(Game, () => _coin_1.StateMachine.SendEvent(new ParamEvent<string>("active")));
            }
            else
            {
                _coin_1.StateMachine.SendEvent(new ParamEvent<string>("active"));
            }

        }

        /// <summary>
        /// Queues "dis_wheel" for _coin_1 through MarshalAsync against Game.
        /// </summary>
        public void coin_1_dis_wheel() 
        {
            Log.Info("Sending event coin_1 dis_wheel");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_1.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel")));
        }

        /// <summary>
        /// Sends "dis_wheel" to _coin_1 through Marshal, or inline when marshal is false.
        /// </summary>
        public void coin_1_dis_wheel_Sync(bool marshal = true) 
        {
            if (marshal)
            {            
                Log.Info("Sending event coin_1 dis_wheel");
                Pulse.ContextMarshaller.Marshal(Game, () => _coin_1.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel")));
            }
            else
            {
                _coin_1.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel"));
            }

        }

        /// <summary>
        /// Queues "active_wheel" for _coin_1; the message logged just before names the coin and the
        /// event exactly as sent.
        /// </summary>
        public void coin_1_active_wheel() 
        {
            Log.Info("Sending event coin_1 active_wheel");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_1.StateMachine.SendEvent(new ParamEvent<string>("active_wheel")));
        }

        /// <summary>
        /// Marshalled or direct "active_wheel" sender for _coin_1.
        /// </summary>
        public void coin_1_active_wheel_Sync(bool marshal = true) 
        {
            if (marshal)
            {            
                Log.Info("Sending event coin_1 active_wheel");
                Pulse.ContextMarshaller.Marshal(Game, () => _coin_1.StateMachine.SendEvent(new ParamEvent<string>("active_wheel")));
            }
            else
            {
                _coin_1.StateMachine.SendEvent(new ParamEvent<string>("active_wheel"));
            }

        }

        /// <summary>
        /// Queues "dis" for _coin_1. Because the field is read when the queued lambda runs, a null
        /// _coin_1 at that moment would fail inside the marshalled work, not in this method.
        /// </summary>
        public void coin_1_dis() 
        {
            Log.Info("Sending event coin_1 dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_1.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        /// <summary>
        /// Synchronous "dis" sender for _coin_1. On the direct branch, any exception from SendEvent
        /// propagates straight to the caller.
        /// </summary>
        public void coin_1_dis_Sync(bool marshal = true) 
        {
            if (marshal)
            {            
                Log.Info("Sending event coin_1 dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _coin_1.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _coin_1.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }

        }

        /// <summary>
        /// The _coin_0 methods mirror the _coin_1 set one for one: the same event names, the same
        /// two dispatch forms and the same logging rule.
        /// </summary>
        public void coin_0_active_static() 
        {
            Log.Info("Sending event coin_0 active_static");
            // Sends "active_static" to _coin_0 through the asynchronous marshaller.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_0.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
        }

        /// <summary>
        /// Synchronous "active_static" sender for _coin_0, with logging only when marshal is true.
        /// </summary>
        public void coin_0_active_static_Sync(bool marshal = true) 
        {
            if (marshal)
            {            
                Log.Info("Sending event coin_0 active_static");
                Pulse.ContextMarshaller.Marshal(Game, () => _coin_0.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
            }
            else
            {
                _coin_0.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
            }

        }

        /// <summary>
        /// Queues "active_static_wheel" for _coin_0.
        /// </summary>
        public void coin_0_active_static_wheel() 
        {
            Log.Info("Sending event coin_0 active_static_wheel");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_0.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel")));
        }

        /// <summary>
        /// Sends "active_static_wheel" to _coin_0 through Marshal by default, or directly when
        /// marshal is false.
        /// </summary>
        public void coin_0_active_static_wheel_Sync(bool marshal = true) 
        {
            if (marshal)
            {            
                Log.Info("Sending event coin_0 active_static_wheel");
                Pulse.ContextMarshaller.Marshal(Game, () => _coin_0.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel")));
            }
            else
            {
                _coin_0.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel"));
            }

        }

        /// <summary>
        /// Queues "anim_wheel" for _coin_0; the log line names coin_0 so it can be told apart from
        /// the identical events sent to the other coins.
        /// </summary>
        public void coin_0_anim_wheel() 
        {
            Log.Info("Sending event coin_0 anim_wheel");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_0.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel")));
        }

        /// <summary>
        /// Synchronous "anim_wheel" sender for _coin_0.
        /// </summary>
        public void coin_0_anim_wheel_Sync(bool marshal = true) 
        {
            if (marshal)
            {            
                Log.Info("Sending event coin_0 anim_wheel");
                Pulse.ContextMarshaller.Marshal(Game, () => _coin_0.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel")));
            }
            else
            {
                _coin_0.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel"));
            }

        }

        /// <summary>
        /// Queues "active" for _coin_0 without waiting for it to be handled.
        /// </summary>
        public void coin_0_active() 
        {
            Log.Info("Sending event coin_0 active");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_0.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }

        /// <summary>
        /// Synchronous "active" sender for _coin_0. Example: coin_0_active_Sync() logs "Sending
        /// event coin_0 active" and marshals the send.
        /// </summary>
        public void coin_0_active_Sync(bool marshal = true) 
        {
            if (marshal)
            {            
                Log.Info("Sending event coin_0 active");
                Pulse.ContextMarshaller.Marshal(Game, () => _coin_0.StateMachine.SendEvent(new ParamEvent<string>("active")));
            }
            else
            {
                _coin_0.StateMachine.SendEvent(new ParamEvent<string>("active"));
            }

        }

        /// <summary>
        /// Queues "dis_wheel" for _coin_0.
        /// </summary>
        public void coin_0_dis_wheel() 
        {
            Log.Info("Sending event coin_0 dis_wheel");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_0.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel")));
        }

        /// <summary>
        /// Sends "dis_wheel" to _coin_0 through Marshal, or inline when marshal is false.
        /// </summary>
        public void coin_0_dis_wheel_Sync(bool marshal = true) 
        {
            if (marshal)
            {            
                Log.Info("Sending event coin_0 dis_wheel");
                Pulse.ContextMarshaller.Marshal(Game, () => _coin_0.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel")));
            }
            else
            {
                _coin_0.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel"));
            }

        }

        /// <summary>
        /// Queues "active_wheel" for _coin_0.
        /// </summary>
        public void coin_0_active_wheel() 
        {
            Log.Info("Sending event coin_0 active_wheel");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_0.StateMachine.SendEvent(new ParamEvent<string>("active_wheel")));
        }

        /// <summary>
        /// Synchronous "active_wheel" sender for _coin_0.
        /// </summary>
        public void coin_0_active_wheel_Sync(bool marshal = true) 
        {
            if (marshal)
            {            
                Log.Info("Sending event coin_0 active_wheel");
                Pulse.ContextMarshaller.Marshal(Game, () => _coin_0.StateMachine.SendEvent(new ParamEvent<string>("active_wheel")));
            }
            else
            {
                _coin_0.StateMachine.SendEvent(new ParamEvent<string>("active_wheel"));
            }

        }

        /// <summary>
        /// Queues "dis" for _coin_0. As with the other coins, this method does not check the node's
        /// current state.
        /// </summary>
        public void coin_0_dis() 
        {
            Log.Info("Sending event coin_0 dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_0.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        /// <summary>
        /// Synchronous "dis" sender for _coin_0, with the same marshal switch and logging rule as
        /// every other _Sync method.
        /// </summary>
        public void coin_0_dis_Sync(bool marshal = true) 
        {
            if (marshal)
            {            
                Log.Info("Sending event coin_0 dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _coin_0.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _coin_0.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }

        }

        /// <summary>
        /// The progress-anticipation nodes are sent only two events in this class part, "play" and
        /// "empty". The number in each name selects the field, so
        /// progress_16progressAnticipation_play touches only _progress_16progressAnticipation.
        /// </summary>
        public void progress_16progressAnticipation_play() 
        {
            Log.Info("Sending event progress_16progressAnticipation play");
            // Queues "play" for node 16; the log message reuses the method's name stem, which
            // keeps log searches aligned with the method names.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _progress_16progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play")));
        }

        /// <summary>
        /// Sends "play" to node 16 through Marshal, or directly from the caller when marshal is
        /// false.
        /// </summary>
        public void progress_16progressAnticipation_play_Sync(bool marshal = true) 
        {
            if (marshal)
            {            
                Log.Info("Sending event progress_16progressAnticipation play");
                Pulse.ContextMarshaller.Marshal(Game, () => _progress_16progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play")));
            }
            else
            {
                _progress_16progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play"));
            }

        }

        /// <summary>
        /// Queues "empty" for node 16. Sending "empty" does not cancel a "play" still waiting in
        /// the marshaller; each is handled when its own lambda runs.
        /// </summary>
        public void progress_16progressAnticipation_empty() 
        {
            Log.Info("Sending event progress_16progressAnticipation empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _progress_16progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        /// <summary>
        /// Synchronous "empty" sender for node 16.
        /// </summary>
        public void progress_16progressAnticipation_empty_Sync(bool marshal = true) 
        {
            if (marshal)
            {            
                Log.Info("Sending event progress_16progressAnticipation empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _progress_16progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                _progress_16progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }

        }

        /// <summary>
        /// Queues "play" for _progress_15progressAnticipation, the same pattern as node 16 with the
        /// field and log text changed.
        /// </summary>
        public void progress_15progressAnticipation_play() 
        {
            Log.Info("Sending event progress_15progressAnticipation play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _progress_15progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play")));
        }

        /// <summary>
        /// Synchronous "play" sender for node 15.
        /// </summary>
        public void progress_15progressAnticipation_play_Sync(bool marshal = true) 
        {
            if (marshal)
            {            
                Log.Info("Sending event progress_15progressAnticipation play");
                Pulse.ContextMarshaller.Marshal(Game, () => _progress_15progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play")));
            }
            else
            {
                _progress_15progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play"));
            }

        }

        /// <summary>
        /// Queues "empty" for node 15.
        /// </summary>
        public void progress_15progressAnticipation_empty() 
        {
            Log.Info("Sending event progress_15progressAnticipation empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _progress_15progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        /// <summary>
        /// Synchronous "empty" sender for node 15; the marshal false branch writes no log line.
        /// </summary>
        public void progress_15progressAnticipation_empty_Sync(bool marshal = true) 
        {
            if (marshal)
            {            
                Log.Info("Sending event progress_15progressAnticipation empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _progress_15progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                _progress_15progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }

        }

        /// <summary>
        /// Queues "play" for _progress_14progressAnticipation.
        /// </summary>
        public void progress_14progressAnticipation_play() 
        {
            Log.Info("Sending event progress_14progressAnticipation play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _progress_14progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play")));
        }

        /// <summary>
        /// Synchronous "play" sender for node 14.
        /// </summary>
        public void progress_14progressAnticipation_play_Sync(bool marshal = true) 
        {
            if (marshal)
            {            
                Log.Info("Sending event progress_14progressAnticipation play");
                Pulse.ContextMarshaller.Marshal(Game, () => _progress_14progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play")));
            }
            else
            {
                _progress_14progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play"));
            }

        }

        /// <summary>
        /// Queues "empty" for node 14.
        /// </summary>
        public void progress_14progressAnticipation_empty() 
        {
            Log.Info("Sending event progress_14progressAnticipation empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _progress_14progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        /// <summary>
        /// Synchronous "empty" sender for node 14.
        /// </summary>
        public void progress_14progressAnticipation_empty_Sync(bool marshal = true) 
        {
            if (marshal)
            {            
                Log.Info("Sending event progress_14progressAnticipation empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _progress_14progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                _progress_14progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }

        }

        /// <summary>
        /// Queues "play" for _progress_13progressAnticipation.
        /// </summary>
        public void progress_13progressAnticipation_play() 
        {
            Log.Info("Sending event progress_13progressAnticipation play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _progress_13progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play")));
        }

        /// <summary>
        /// Synchronous "play" sender for node 13; Marshal is used when marshal is true.
        /// </summary>
        public void progress_13progressAnticipation_play_Sync(bool marshal = true) 
        {
            if (marshal)
            {            
                Log.Info("Sending event progress_13progressAnticipation play");
                Pulse.ContextMarshaller.Marshal(Game, () => _progress_13progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play")));
            }
            else
            {
                _progress_13progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play"));
            }

        }

        /// <summary>
        /// Queues "empty" for node 13.
        /// </summary>
        public void progress_13progressAnticipation_empty() 
        {
            Log.Info("Sending event progress_13progressAnticipation empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _progress_13progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        /// <summary>
        /// Synchronous "empty" sender for node 13.
        /// </summary>
        public void progress_13progressAnticipation_empty_Sync(bool marshal = true) 
        {
            if (marshal)
            {            
                Log.Info("Sending event progress_13progressAnticipation empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _progress_13progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                _progress_13progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }

        }

        /// <summary>
        /// Queues "play" for _progress_12progressAnticipation.
        /// </summary>
        public void progress_12progressAnticipation_play() 
        {
            Log.Info("Sending event progress_12progressAnticipation play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _progress_12progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play")));
        }

        /// <summary>
        /// Synchronous "play" sender for node 12.
        /// </summary>
        public void progress_12progressAnticipation_play_Sync(bool marshal = true) 
        {
            if (marshal)
            {            
                Log.Info("Sending event progress_12progressAnticipation play");
                Pulse.ContextMarshaller.Marshal(Game, () => _progress_12progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play")));
            }
            else
            {
                _progress_12progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play"));
            }

        }

        /// <summary>
        /// Queues "empty" for node 12.
        /// </summary>
        public void progress_12progressAnticipation_empty() 
        {
            Log.Info("Sending event progress_12progressAnticipation empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _progress_12progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        /// <summary>
        /// Synchronous "empty" sender for node 12.
        /// </summary>
        public void progress_12progressAnticipation_empty_Sync(bool marshal = true) 
        {
            if (marshal)
            {            
                Log.Info("Sending event progress_12progressAnticipation empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _progress_12progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                _progress_12progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }

        }

        /// <summary>
        /// Queues "play" for _progress_11progressAnticipation.
        /// </summary>
        public void progress_11progressAnticipation_play() 
        {
            Log.Info("Sending event progress_11progressAnticipation play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _progress_11progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play")));
        }

        /// <summary>
        /// Synchronous "play" sender for node 11.
        /// </summary>
        public void progress_11progressAnticipation_play_Sync(bool marshal = true) 
        {
            if (marshal)
            {            
                Log.Info("Sending event progress_11progressAnticipation play");
                Pulse.ContextMarshaller.Marshal(Game, () => _progress_11progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play")));
            }
            else
            {
                _progress_11progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play"));
            }

        }

        /// <summary>
        /// Queues "empty" for node 11.
        /// </summary>
        public void progress_11progressAnticipation_empty() 
        {
            Log.Info("Sending event progress_11progressAnticipation empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _progress_11progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        /// <summary>
        /// Synchronous "empty" sender for node 11.
        /// </summary>
        public void progress_11progressAnticipation_empty_Sync(bool marshal = true) 
        {
            if (marshal)
            {            
                Log.Info("Sending event progress_11progressAnticipation empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _progress_11progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                _progress_11progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }

        }

        /// <summary>
        /// Queues "play" for _progress_10progressAnticipation.
        /// </summary>
        public void progress_10progressAnticipation_play() 
        {
            Log.Info("Sending event progress_10progressAnticipation play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _progress_10progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play")));
        }

        /// <summary>
        /// Synchronous "play" sender for node 10.
        /// </summary>
        public void progress_10progressAnticipation_play_Sync(bool marshal = true) 
        {
            if (marshal)
            {            
                Log.Info("Sending event progress_10progressAnticipation play");
                Pulse.ContextMarshaller.Marshal(Game, () => _progress_10progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play")));
            }
            else
            {
                _progress_10progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play"));
            }

        }

        /// <summary>
        /// Queues "empty" for node 10.
        /// </summary>
        public void progress_10progressAnticipation_empty() 
        {
            Log.Info("Sending event progress_10progressAnticipation empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _progress_10progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        /// <summary>
        /// Synchronous "empty" sender for node 10.
        /// </summary>
        public void progress_10progressAnticipation_empty_Sync(bool marshal = true) 
        {
            if (marshal)
            {            
                Log.Info("Sending event progress_10progressAnticipation empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _progress_10progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                _progress_10progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }

        }

        /// <summary>
        /// Queues "play" for _progress_9progressAnticipation.
        /// </summary>
        public void progress_9progressAnticipation_play() 
        {
            Log.Info("Sending event progress_9progressAnticipation play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _progress_9progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play")));
        }

        /// <summary>
        /// Synchronous "play" sender for node 9.
        /// </summary>
        public void progress_9progressAnticipation_play_Sync(bool marshal = true) 
        {
            if (marshal)
            {            
                Log.Info("Sending event progress_9progressAnticipation play");
                Pulse.ContextMarshaller.Marshal(Game, () => _progress_9progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play")));
            }
            else
            {
                _progress_9progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play"));
            }

        }

        /// <summary>
        /// Queues "empty" for node 9.
        /// </summary>
        public void progress_9progressAnticipation_empty() 
        {
            Log.Info("Sending event progress_9progressAnticipation empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _progress_9progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        /// <summary>
        /// Synchronous "empty" sender for node 9. With marshal false, the send happens before the
        /// method returns.
        /// </summary>
        public void progress_9progressAnticipation_empty_Sync(bool marshal = true) 
        {
            if (marshal)
            {            
                Log.Info("Sending event progress_9progressAnticipation empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _progress_9progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                _progress_9progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }

        }

        /// <summary>
        /// Queues "play" for _progress_8progressAnticipation through MarshalAsync, on the same path
        /// as the higher-numbered progress play senders.
        /// </summary>
        public void progress_8progressAnticipation_play() 
        {
            Log.Info("Sending event progress_8progressAnticipation play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _progress_8progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("play")));
        }

    }
}
