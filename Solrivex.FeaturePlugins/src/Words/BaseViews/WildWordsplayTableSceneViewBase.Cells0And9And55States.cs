/*
 * Turns method calls into named string events for the state machines of the cell fields and their
 * miniGiftStates companions, with one method per cell and event. Each event has two entry points.
 * The plain method logs, then hands a lambda to Pulse.ContextMarshaller.MarshalAsync together with
 * Game. The _Sync method either logs and goes through Marshal or, when marshal is false, calls
 * SendEvent directly with no log line. The lambdas read the field and build the ParamEvent only
 * when they run, no state is kept between calls, and nothing here checks the order in which events
 * are sent.
 */
namespace Solrivex.FeaturePlugins.Words.BaseViews
{
    public partial class WildWordsplayTableSceneViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// Sends "hide_gift" to _cell_18miniGiftStates, the only event this file sends to that
        /// node. The method returns as soon as MarshalAsync has the lambda and keeps no handle to
        /// its result, so callers cannot tell here when, or whether, the event ran.
        /// </summary>
        public void cell_18miniGiftStates_hide_gift()
        {
            // The log line is written before the hand-off, so an entry in the log records the
            // request, not a delivered event.
            Log.Info("Sending event cell_18miniGiftStates hide_gift");
            // The lambda captures this, so _cell_18miniGiftStates is read and the ParamEvent is
            // built when the marshaller invokes it. If the field is reassigned in between, the
            // node it holds at that moment gets the event.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_18miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_gift")));
        }

        /// <summary>
        /// Same event as cell_18miniGiftStates_hide_gift, but it uses Marshal instead of
        /// MarshalAsync. Because marshal defaults to true, a call with no argument takes the
        /// logged, marshalled branch.
        /// </summary>
        public void cell_18miniGiftStates_hide_gift_Sync(bool marshal = true)
        {
            // Only the marshalled branch logs, so direct sends made with marshal set to false
            // leave no trace in the log.
            if (marshal)
            {
                Log.Info("Sending event cell_18miniGiftStates hide_gift");
                // Game is passed as the first argument to Marshal, just as it is to MarshalAsync
                // in the plain variant, so both marshalled paths use the same context object.
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_18miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_gift")));
            }
            else
            {
                // Direct path: SendEvent runs on the caller's own thread inside this call, with no
                // hand-off through the marshaller.
                _cell_18miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_gift"));
            }
        }



        /// <summary>
        /// Queues "blackout_turn_on" for _cell_9's state machine through MarshalAsync.
        /// cell_9_blackout_turn_off sends the counterpart event, and nothing in this class stops
        /// either event from being sent twice or in either order.
        /// </summary>
        public void cell_9_blackout_turn_on()
        {
            // The cell name in the log text is a literal typed separately from the field read
            // below. Changing the field leaves the log reading "cell_9" until this string is
            // edited too.
            Log.Info("Sending event cell_9 blackout_turn_on");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_on")));
        }

        /// <summary>
        /// Marshal-based twin of cell_9_blackout_turn_on. Passing false sends the event at once on
        /// the calling thread and skips both the marshaller and the log.
        /// </summary>
        public void cell_9_blackout_turn_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_9 blackout_turn_on");
                // The lambda is the same as the async variant's. Only the marshaller call differs,
                // so the event that reaches _cell_9 is identical on both paths.
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_on")));
            }
            else
            {
                _cell_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_on"));
            }
        }

        /// <summary>
        /// Sends "blackout_turn_off" to _cell_9 without looking at any state first. A call made
        /// when no blackout was turned on still reaches the state machine as a plain event.
        /// </summary>
        public void cell_9_blackout_turn_off()
        {
            Log.Info("Sending event cell_9 blackout_turn_off");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_off")));
        }

        /// <summary>
        /// With marshal true the send goes through Pulse.ContextMarshaller.Marshal, and with false
        /// it runs inline. Either way the string delivered is "blackout_turn_off".
        /// </summary>
        public void cell_9_blackout_turn_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_9 blackout_turn_off");
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_off")));
            }
            else
            {
                _cell_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_off"));
            }
        }

        /// <summary>
        /// "holder_on" goes to the same _cell_9 state machine that receives the blackout and
        /// default events, so all of them act on one machine whose current state they share.
        /// </summary>
        public void cell_9_holder_on()
        {
            Log.Info("Sending event cell_9 holder_on");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_on")));
        }

        /// <summary>
        /// For example, cell_9_holder_on_Sync(false) sends "holder_on" to _cell_9 inside the call
        /// with no log, while cell_9_holder_on_Sync() logs and goes through Marshal with Game.
        /// </summary>
        public void cell_9_holder_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_9 holder_on");
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_on")));
            }
            else
            {
                // No null check guards _cell_9 or its StateMachine here, so whatever those hold at
                // this moment decides the outcome of the direct call.
                _cell_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_on"));
            }
        }

        /// <summary>
        /// "holder_show" is a different literal from "holder_on". Both go to _cell_9's machine, and
        /// this code neither orders nor links the two.
        /// </summary>
        public void cell_9_holder_show()
        {
            Log.Info("Sending event cell_9 holder_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_show")));
        }

        /// <summary>
        /// The _Sync suffix only means Marshal is used instead of MarshalAsync when marshal is
        /// true. With false, the marshaller is bypassed entirely.
        /// </summary>
        public void cell_9_holder_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_9 holder_show");
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_show")));
            }
            else
            {
                _cell_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_show"));
            }
        }

        /// <summary>
        /// Sends "default" to _cell_9. The state machine receives the literal, not the method name,
        /// so renaming the method leaves behaviour unchanged while editing the string changes which
        /// event is sent.
        /// </summary>
        public void cell_9_default()
        {
            Log.Info("Sending event cell_9 default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
        }

        /// <summary>
        /// Both branches build a new ParamEvent&lt;string&gt; for each send, so no event object is
        /// reused across calls.
        /// </summary>
        public void cell_9_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_9 default");
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
            }
            else
            {
                _cell_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// Targets _cell_9miniGiftStates, a separate field from _cell_9 with its own StateMachine.
        /// Gift events sent here never reach the cell's own machine, and the blackout, holder and
        /// default events never reach this one.
        /// </summary>
        public void cell_9miniGiftStates_show_gift()
        {
            Log.Info("Sending event cell_9miniGiftStates show_gift");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_9miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_gift")));
        }

        /// <summary>
        /// Marshal-based twin of cell_9miniGiftStates_show_gift. With marshal false the event is
        /// sent inline and nothing is logged.
        /// </summary>
        public void cell_9miniGiftStates_show_gift_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_9miniGiftStates show_gift");
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_9miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_gift")));
            }
            else
            {
                _cell_9miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_gift"));
            }
        }

        /// <summary>
        /// Sends "anim_gift_tutorial". It and "anim_gift" are distinct strings sent by separate
        /// methods, and neither method sends the other's event.
        /// </summary>
        public void cell_9miniGiftStates_anim_gift_tutorial()
        {
            Log.Info("Sending event cell_9miniGiftStates anim_gift_tutorial");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_9miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift_tutorial")));
        }

        /// <summary>
        /// As in every _Sync method here, the log text is repeated in the marshalled branch only,
        /// so the two variants log the same line for the same event.
        /// </summary>
        public void cell_9miniGiftStates_anim_gift_tutorial_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_9miniGiftStates anim_gift_tutorial");
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_9miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift_tutorial")));
            }
            else
            {
                _cell_9miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift_tutorial"));
            }
        }

        /// <summary>
        /// Sends "anim_gift" to _cell_9miniGiftStates through MarshalAsync. Nothing here checks
        /// that "show_gift" was sent first.
        /// </summary>
        public void cell_9miniGiftStates_anim_gift()
        {
            Log.Info("Sending event cell_9miniGiftStates anim_gift");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_9miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift")));
        }

        /// <summary>
        /// With marshal true the send is handed to Marshal along with Game; with false, SendEvent
        /// is called here directly.
        /// </summary>
        public void cell_9miniGiftStates_anim_gift_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_9miniGiftStates anim_gift");
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_9miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift")));
            }
            else
            {
                _cell_9miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift"));
            }
        }

        /// <summary>
        /// Sends "hide_gift" to _cell_9miniGiftStates. It is the same literal
        /// cell_18miniGiftStates_hide_gift uses, but it reaches a different node's machine.
        /// </summary>
        public void cell_9miniGiftStates_hide_gift()
        {
            Log.Info("Sending event cell_9miniGiftStates hide_gift");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_9miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_gift")));
        }

        /// <summary>
        /// Passing false skips the marshaller, so the event is handled, or fails, inside this call
        /// rather than later through the marshaller.
        /// </summary>
        public void cell_9miniGiftStates_hide_gift_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_9miniGiftStates hide_gift");
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_9miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_gift")));
            }
            else
            {
                _cell_9miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_gift"));
            }
        }



        /// <summary>
        /// The same event set as cell_9, aimed at _cell_0. Each cell_0 method differs from its
        /// cell_9 twin only in the field it reads and the cell name in the log text.
        /// </summary>
        public void cell_0_blackout_turn_on()
        {
            Log.Info("Sending event cell_0 blackout_turn_on");
            // The lambda reads _cell_0 when it runs, so the node that receives "blackout_turn_on"
            // is the one the field holds at that time.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_on")));
        }

        /// <summary>
        /// Marshal-based twin of cell_0_blackout_turn_on. With marshal false the event goes to
        /// _cell_0 inline with no log line.
        /// </summary>
        public void cell_0_blackout_turn_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_0 blackout_turn_on");
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_on")));
            }
            else
            {
                _cell_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_on"));
            }
        }

        /// <summary>
        /// Sends "blackout_turn_off" to _cell_0 through MarshalAsync and returns without waiting
        /// for the send.
        /// </summary>
        public void cell_0_blackout_turn_off()
        {
            Log.Info("Sending event cell_0 blackout_turn_off");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_off")));
        }

        /// <summary>
        /// Either branch delivers "blackout_turn_off". Only the path through the marshaller, and
        /// the log line, depend on marshal.
        /// </summary>
        public void cell_0_blackout_turn_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_0 blackout_turn_off");
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_off")));
            }
            else
            {
                _cell_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_off"));
            }
        }

        /// <summary>
        /// "holder_on" for _cell_0's state machine, queued through MarshalAsync with Game.
        /// </summary>
        public void cell_0_holder_on()
        {
            Log.Info("Sending event cell_0 holder_on");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_on")));
        }

        /// <summary>
        /// marshal false sends "holder_on" to _cell_0 on the calling thread, with no log entry.
        /// </summary>
        public void cell_0_holder_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_0 holder_on");
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_on")));
            }
            else
            {
                _cell_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_on"));
            }
        }

        /// <summary>
        /// Sends "holder_show" to _cell_0. This code does not relate it to "holder_on" or to the
        /// blackout events.
        /// </summary>
        public void cell_0_holder_show()
        {
            Log.Info("Sending event cell_0 holder_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_show")));
        }

        /// <summary>
        /// Marshal path when marshal is true; otherwise an inline SendEvent on _cell_0.
        /// </summary>
        public void cell_0_holder_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_0 holder_show");
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_show")));
            }
            else
            {
                _cell_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_show"));
            }
        }

        /// <summary>
        /// Sends "default" to _cell_0. As with cell_9, the literal is what the state machine
        /// matches on.
        /// </summary>
        public void cell_0_default()
        {
            Log.Info("Sending event cell_0 default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
        }

        /// <summary>
        /// Marshal-based twin of cell_0_default; the default argument true selects the logged path.
        /// </summary>
        public void cell_0_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_0 default");
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
            }
            else
            {
                _cell_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// Targets _cell_0miniGiftStates, whose machine is separate from _cell_0's own.
        /// </summary>
        public void cell_0miniGiftStates_show_gift()
        {
            Log.Info("Sending event cell_0miniGiftStates show_gift");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_0miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_gift")));
        }

        /// <summary>
        /// With false, "show_gift" reaches _cell_0miniGiftStates inside this call and nothing is
        /// logged.
        /// </summary>
        public void cell_0miniGiftStates_show_gift_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_0miniGiftStates show_gift");
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_0miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_gift")));
            }
            else
            {
                _cell_0miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_gift"));
            }
        }

        /// <summary>
        /// Sends "anim_gift_tutorial" to _cell_0miniGiftStates through MarshalAsync.
        /// </summary>
        public void cell_0miniGiftStates_anim_gift_tutorial()
        {
            Log.Info("Sending event cell_0miniGiftStates anim_gift_tutorial");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_0miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift_tutorial")));
        }

        /// <summary>
        /// Both branches send the same literal; only the route and the log line differ.
        /// </summary>
        public void cell_0miniGiftStates_anim_gift_tutorial_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_0miniGiftStates anim_gift_tutorial");
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_0miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift_tutorial")));
            }
            else
            {
                _cell_0miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift_tutorial"));
            }
        }

        /// <summary>
        /// "anim_gift" for _cell_0miniGiftStates, sent without checking which gift state the
        /// machine is in.
        /// </summary>
        public void cell_0miniGiftStates_anim_gift()
        {
            Log.Info("Sending event cell_0miniGiftStates anim_gift");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_0miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift")));
        }

        /// <summary>
        /// Marshal-based twin of cell_0miniGiftStates_anim_gift.
        /// </summary>
        public void cell_0miniGiftStates_anim_gift_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_0miniGiftStates anim_gift");
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_0miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift")));
            }
            else
            {
                _cell_0miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift"));
            }
        }

        /// <summary>
        /// Sends "hide_gift" to _cell_0miniGiftStates, queued through MarshalAsync with Game.
        /// </summary>
        public void cell_0miniGiftStates_hide_gift()
        {
            Log.Info("Sending event cell_0miniGiftStates hide_gift");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_0miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_gift")));
        }

        /// <summary>
        /// With marshal false the hide event is sent inline and leaves no log entry.
        /// </summary>
        public void cell_0miniGiftStates_hide_gift_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_0miniGiftStates hide_gift");
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_0miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_gift")));
            }
            else
            {
                _cell_0miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_gift"));
            }
        }



        /// <summary>
        /// The same event set again, aimed at _cell_55. The log literals name cell_55 to match the
        /// field read below.
        /// </summary>
        public void cell_55_blackout_turn_on()
        {
            Log.Info("Sending event cell_55 blackout_turn_on");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_55.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_on")));
        }

        /// <summary>
        /// Marshal-based twin of cell_55_blackout_turn_on. Passing false bypasses the marshaller
        /// and the log.
        /// </summary>
        public void cell_55_blackout_turn_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_55 blackout_turn_on");
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_55.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_on")));
            }
            else
            {
                _cell_55.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_on"));
            }
        }

        /// <summary>
        /// Sends "blackout_turn_off" to _cell_55 through MarshalAsync without waiting for the
        /// result.
        /// </summary>
        public void cell_55_blackout_turn_off()
        {
            Log.Info("Sending event cell_55 blackout_turn_off");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_55.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_off")));
        }

        /// <summary>
        /// The event string is the same on both branches; marshal picks only the route.
        /// </summary>
        public void cell_55_blackout_turn_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_55 blackout_turn_off");
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_55.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_off")));
            }
            else
            {
                _cell_55.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_off"));
            }
        }

        /// <summary>
        /// "holder_on" for _cell_55's state machine, queued with Game through MarshalAsync.
        /// </summary>
        public void cell_55_holder_on()
        {
            Log.Info("Sending event cell_55 holder_on");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_55.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_on")));
        }

        /// <summary>
        /// With false, "holder_on" is delivered inline to _cell_55.
        /// </summary>
        public void cell_55_holder_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_55 holder_on");
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_55.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_on")));
            }
            else
            {
                _cell_55.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_on"));
            }
        }

        /// <summary>
        /// Sends "holder_show" to _cell_55 through MarshalAsync.
        /// </summary>
        public void cell_55_holder_show()
        {
            Log.Info("Sending event cell_55 holder_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_55.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_show")));
        }

        /// <summary>
        /// Marshal path when marshal is true; otherwise SendEvent runs here without logging.
        /// </summary>
        public void cell_55_holder_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_55 holder_show");
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_55.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_show")));
            }
            else
            {
                _cell_55.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_show"));
            }
        }

        /// <summary>
        /// Sends "default" to _cell_55's state machine.
        /// </summary>
        public void cell_55_default()
        {
            Log.Info("Sending event cell_55 default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_55.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
        }

        /// <summary>
        /// Marshal-based twin of cell_55_default.
        /// </summary>
        public void cell_55_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_55 default");
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_55.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
            }
            else
            {
                _cell_55.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// Targets _cell_55miniGiftStates, which has a separate machine from _cell_55's own.
        /// </summary>
        public void cell_55miniGiftStates_show_gift()
        {
            Log.Info("Sending event cell_55miniGiftStates show_gift");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_55miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_gift")));
        }

        /// <summary>
        /// With false, "show_gift" is delivered to _cell_55miniGiftStates inside this call.
        /// </summary>
        public void cell_55miniGiftStates_show_gift_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_55miniGiftStates show_gift");
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_55miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_gift")));
            }
            else
            {
                _cell_55miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_gift"));
            }
        }

        /// <summary>
        /// Sends "anim_gift_tutorial" to _cell_55miniGiftStates through MarshalAsync.
        /// </summary>
        public void cell_55miniGiftStates_anim_gift_tutorial()
        {
            Log.Info("Sending event cell_55miniGiftStates anim_gift_tutorial");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_55miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift_tutorial")));
        }

        /// <summary>
        /// Marshal-based twin; both branches send "anim_gift_tutorial".
        /// </summary>
        public void cell_55miniGiftStates_anim_gift_tutorial_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_55miniGiftStates anim_gift_tutorial");
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_55miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift_tutorial")));
            }
            else
            {
                _cell_55miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift_tutorial"));
            }
        }

        /// <summary>
        /// "anim_gift" for _cell_55miniGiftStates, with no check of its current state.
        /// </summary>
        public void cell_55miniGiftStates_anim_gift()
        {
            Log.Info("Sending event cell_55miniGiftStates anim_gift");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_55miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift")));
        }

        /// <summary>
        /// Marshal path when true, inline send when false; only the marshalled branch logs.
        /// </summary>
        public void cell_55miniGiftStates_anim_gift_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_55miniGiftStates anim_gift");
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_55miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift")));
            }
            else
            {
                _cell_55miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift"));
            }
        }

        /// <summary>
        /// Sends "hide_gift" to _cell_55miniGiftStates through MarshalAsync.
        /// </summary>
        public void cell_55miniGiftStates_hide_gift()
        {
            Log.Info("Sending event cell_55miniGiftStates hide_gift");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_55miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_gift")));
        }

        /// <summary>
        /// With false, the hide event runs inline on _cell_55miniGiftStates with no log entry.
        /// </summary>
        public void cell_55miniGiftStates_hide_gift_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_55miniGiftStates hide_gift");
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_55miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_gift")));
            }
            else
            {
                _cell_55miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_gift"));
            }
        }



        /// <summary>
        /// The same cell event set, aimed at _cell_46. Only the field and the log text differ from
        /// the cell_9 methods.
        /// </summary>
        public void cell_46_blackout_turn_on()
        {
            Log.Info("Sending event cell_46 blackout_turn_on");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_46.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_on")));
        }

        /// <summary>
        /// Marshal-based twin of cell_46_blackout_turn_on. Passing false sends inline and unlogged.
        /// </summary>
        public void cell_46_blackout_turn_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_46 blackout_turn_on");
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_46.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_on")));
            }
            else
            {
                _cell_46.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_on"));
            }
        }

        /// <summary>
        /// Sends "blackout_turn_off" to _cell_46 through MarshalAsync.
        /// </summary>
        public void cell_46_blackout_turn_off()
        {
            Log.Info("Sending event cell_46 blackout_turn_off");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_46.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_off")));
        }

        /// <summary>
        /// marshal chooses between Marshal and a direct SendEvent on _cell_46.
        /// </summary>
        public void cell_46_blackout_turn_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_46 blackout_turn_off");
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_46.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_off")));
            }
            else
            {
                _cell_46.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_off"));
            }
        }

        /// <summary>
        /// "holder_on" for _cell_46's state machine.
        /// </summary>
        public void cell_46_holder_on()
        {
            Log.Info("Sending event cell_46 holder_on");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_46.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_on")));
        }

        /// <summary>
        /// With false, "holder_on" reaches _cell_46 on the calling thread.
        /// </summary>
        public void cell_46_holder_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_46 holder_on");
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_46.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_on")));
            }
            else
            {
                _cell_46.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_on"));
            }
        }

        /// <summary>
        /// Sends "holder_show" to _cell_46 through MarshalAsync.
        /// </summary>
        public void cell_46_holder_show()
        {
            Log.Info("Sending event cell_46 holder_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_46.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_show")));
        }

        /// <summary>
        /// Marshal-based twin of cell_46_holder_show.
        /// </summary>
        public void cell_46_holder_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_46 holder_show");
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_46.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_show")));
            }
            else
            {
                _cell_46.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_show"));
            }
        }

        /// <summary>
        /// Sends "default" to _cell_46's state machine.
        /// </summary>
        public void cell_46_default()
        {
            Log.Info("Sending event cell_46 default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_46.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
        }

        /// <summary>
        /// Marshal path when true; otherwise an inline send with no log line.
        /// </summary>
        public void cell_46_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_46 default");
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_46.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
            }
            else
            {
                _cell_46.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// "show_gift" is the only event this file sends to _cell_46miniGiftStates, whose machine
        /// is separate from _cell_46's.
        /// </summary>
        public void cell_46miniGiftStates_show_gift()
        {
            Log.Info("Sending event cell_46miniGiftStates show_gift");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_46miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_gift")));
        }

        /// <summary>
        /// Marshal-based twin of cell_46miniGiftStates_show_gift. Passing false delivers the event
        /// inside this call without logging.
        /// </summary>
        public void cell_46miniGiftStates_show_gift_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_46miniGiftStates show_gift");
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_46miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_gift")));
            }
            else
            {
                _cell_46miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_gift"));
            }
        }
    }
}
