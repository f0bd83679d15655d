/*
 * Forwards named string events to the state machines of four map nodes, _map_1 to _map_4, so
 * callers can drive a map's tile state with one method call instead of building the event
 * themselves. Every method wraps its event name in a Pulse.Events.ParamEvent<System.String> and
 * passes it to that map's StateMachine.SendEvent. The plain methods log the event and then hand
 * the send to Pulse.ContextMarshaller.MarshalAsync with Game as the context. The _Sync variants
 * use ContextMarshaller.Marshal instead, or, when marshal is false, skip both the log and the
 * marshaller and send directly on the calling thread. The methods keep no state of their own
 * beyond the map fields, Game and Log, and require no particular order of calls.
 */
using System;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{
    public partial class BoardGameBoardGameViewBase : Pulse.Scene.Node
    {
		#region events

        /// <summary>
        /// Sends tile_blue to map_1, the only event this file routes to that map. The log line is
        /// written before the hand-off, so it records when the request was made, not when the state
        /// machine receives the event.
        /// </summary>
        public void map_1_tile_blue()
        {
            // The log text and the event literal on the next line are separate strings. Renaming
            // the event means changing both, or the log will name an event that is no longer sent.
            Log.Info("Sending event map_1 tile_blue");
            // The lambda reads _map_1 when it runs, not when it is handed over, so if the field is
            // reassigned in between, the new map's state machine gets the event. The ParamEvent is
            // also built inside the lambda, so each call makes a fresh event object.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_blue")));
        }

        /// <summary>
        /// Two paths lead to the same event. With marshal true, the default, the send goes through
        /// ContextMarshaller.Marshal on Game; with marshal false, SendEvent is called directly. A
        /// call written as map_1_tile_blue_Sync() takes the first path.
        /// </summary>
        public void map_1_tile_blue_Sync(bool marshal = true)
        {
            // The flag is the only thing that decides the path; no check is made on the caller's
            // thread or context before the direct branch runs.
            if (marshal)
            {
                // Only the marshalled branch logs, so a trace built from these messages will not
                // show sends made with marshal false.
                Log.Info("Sending event map_1 tile_blue");
                // Marshal replaces the MarshalAsync used by map_1_tile_blue; the target and the
                // event string are identical, so the two methods differ only in how the send is
                // dispatched.
                Pulse.ContextMarshaller.Marshal(Game, () => _map_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_blue")));
            }
            else
            {
                // Direct branch: SendEvent runs inside this method, so any exception it throws
                // reaches the caller of map_1_tile_blue_Sync(false) instead of passing through the
                // marshaller.
                _map_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_blue"));
            }
        }

        /// <summary>
        /// Starts the map_2 group; map_2 and map_3 are sent the same twelve event strings in this
        /// file. This one sends tile_finish_overlay to map_2 through MarshalAsync.
        /// </summary>
        public void map_2_tile_finish_overlay()
        {
            Log.Info("Sending event map_2 tile_finish_overlay");
            // The same literal tile_finish_overlay also goes to map_3 and map_4; the field
            // captured in the lambda, not the string, decides which map reacts.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_finish_overlay")));
        }

        /// <summary>
        /// map_2_tile_finish_overlay_Sync(false) skips the log and the marshaller and sends
        /// tile_finish_overlay straight to _map_2's state machine.
        /// </summary>
        public void map_2_tile_finish_overlay_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_2 tile_finish_overlay");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_finish_overlay")));
            }
            else
            {
                _map_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_finish_overlay"));
            }
        }

        /// <summary>
        /// Sends tile_overlay to map_2. It is a separate event from tile_finish_overlay; each
        /// string is passed through unchanged, so the state machine sees exactly the text written
        /// here.
        /// </summary>
        public void map_2_tile_overlay()
        {
            Log.Info("Sending event map_2 tile_overlay");
            // As in the other plain methods, Game is passed as the marshalling context while the
            // work itself only touches _map_2.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_overlay")));
        }

        /// <summary>
        /// With the default argument, this logs and goes through Marshal; with false, it only
        /// sends, producing no log entry.
        /// </summary>
        public void map_2_tile_overlay_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_2 tile_overlay");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_overlay")));
            }
            else
            {
                _map_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_overlay"));
            }
        }

        /// <summary>
        /// Sends tile_yellow to map_2. The colour events come in pairs, tile_&lt;colour&gt; and
        /// tile_finish_&lt;colour&gt;, each with its own method; sending one has no effect on the
        /// other in this code.
        /// </summary>
        public void map_2_tile_yellow()
        {
            Log.Info("Sending event map_2 tile_yellow");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_yellow")));
        }

        /// <summary>
        /// Same two-branch shape as every _Sync method here: marshalled send with log, or direct
        /// send without it.
        /// </summary>
        public void map_2_tile_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_2 tile_yellow");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_yellow")));
            }
            else
            {
                _map_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_yellow"));
            }
        }

        /// <summary>
        /// Sends tile_finish_green to map_2 via MarshalAsync, following the same log-then-marshal
        /// order.
        /// </summary>
        public void map_2_tile_finish_green()
        {
            Log.Info("Sending event map_2 tile_finish_green");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_finish_green")));
        }

        /// <summary>
        /// For example, map_2_tile_finish_green_Sync(true) logs "Sending event map_2
        /// tile_finish_green" and then calls Marshal; map_2_tile_finish_green_Sync(false) produces
        /// no log and calls SendEvent at once.
        /// </summary>
        public void map_2_tile_finish_green_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_2 tile_finish_green");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_finish_green")));
            }
            else
            {
                _map_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_finish_green"));
            }
        }

        /// <summary>
        /// Sends tile_finish_blue to map_2; the structure matches tile_finish_green apart from the
        /// literal.
        /// </summary>
        public void map_2_tile_finish_blue()
        {
            Log.Info("Sending event map_2 tile_finish_blue");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_finish_blue")));
        }

        /// <summary>
        /// When changing this event name, the literal appears three times in this method alone: the
        /// log text and both SendEvent calls.
        /// </summary>
        public void map_2_tile_finish_blue_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_2 tile_finish_blue");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_finish_blue")));
            }
            else
            {
                _map_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_finish_blue"));
            }
        }

        /// <summary>
        /// The event name is ttile_finish_white in the method name, the log text and the ParamEvent
        /// literal alike. The map_2 state machine receives exactly this string.
        /// </summary>
        public void map_2_ttile_finish_white()
        {
            Log.Info("Sending event map_2 ttile_finish_white");
            // The string inside ParamEvent is what reaches the state machine; the log text is used
            // only for the log.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("ttile_finish_white")));
        }

        /// <summary>
        /// Keeps the ttile_finish_white spelling in both branches, so the marshalled and direct
        /// paths send the same string.
        /// </summary>
        public void map_2_ttile_finish_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_2 ttile_finish_white");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("ttile_finish_white")));
            }
            else
            {
                _map_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("ttile_finish_white"));
            }
        }

        /// <summary>
        /// Sends tile_red to map_2 through MarshalAsync.
        /// </summary>
        public void map_2_tile_red()
        {
            Log.Info("Sending event map_2 tile_red");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_red")));
        }

        /// <summary>
        /// The direct branch calls SendEvent before this method returns; the marshalled branch
        /// leaves timing to ContextMarshaller.Marshal.
        /// </summary>
        public void map_2_tile_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_2 tile_red");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_red")));
            }
            else
            {
                _map_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_red"));
            }
        }

        /// <summary>
        /// Sends tile_finish_red to map_2; paired with tile_red the same way the other colours are
        /// paired.
        /// </summary>
        public void map_2_tile_finish_red()
        {
            Log.Info("Sending event map_2 tile_finish_red");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_finish_red")));
        }

        /// <summary>
        /// Default argument true means existing callers that pass nothing get the logged,
        /// marshalled behaviour.
        /// </summary>
        public void map_2_tile_finish_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_2 tile_finish_red");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_finish_red")));
            }
            else
            {
                _map_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_finish_red"));
            }
        }

        /// <summary>
        /// Sends tile_green to map_2 through MarshalAsync.
        /// </summary>
        public void map_2_tile_green()
        {
            Log.Info("Sending event map_2 tile_green");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_green")));
        }

        /// <summary>
        /// Mirrors map_2_tile_finish_green_Sync but with the tile_green literal.
        /// </summary>
        public void map_2_tile_green_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_2 tile_green");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_green")));
            }
            else
            {
                _map_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_green"));
            }
        }

        /// <summary>
        /// Sends tile_white to map_2. The plain colour event is spelled tile_white, while the
        /// finish event for white is ttile_finish_white.
        /// </summary>
        public void map_2_tile_white()
        {
            Log.Info("Sending event map_2 tile_white");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_white")));
        }

        /// <summary>
        /// Both branches target _map_2; only the dispatch and the logging differ.
        /// </summary>
        public void map_2_tile_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_2 tile_white");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_white")));
            }
            else
            {
                _map_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_white"));
            }
        }

        /// <summary>
        /// Sends tile_finish_yellow to map_2, closing the finish colour set for this map together
        /// with green, blue, ttile_finish_white and red.
        /// </summary>
        public void map_2_tile_finish_yellow()
        {
            Log.Info("Sending event map_2 tile_finish_yellow");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_finish_yellow")));
        }

        /// <summary>
        /// Passing false sends tile_finish_yellow directly and quietly; passing nothing or true
        /// logs and marshals.
        /// </summary>
        public void map_2_tile_finish_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_2 tile_finish_yellow");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_finish_yellow")));
            }
            else
            {
                _map_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_finish_yellow"));
            }
        }

        /// <summary>
        /// Sends tile_blue to map_2, the same literal map_1_tile_blue sends to map_1; only the
        /// captured field differs.
        /// </summary>
        public void map_2_tile_blue()
        {
            Log.Info("Sending event map_2 tile_blue");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_blue")));
        }

        /// <summary>
        /// Last map_2 method; its direct branch sends tile_blue to _map_2 without logging.
        /// </summary>
        public void map_2_tile_blue_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_2 tile_blue");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_blue")));
            }
            else
            {
                _map_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_blue"));
            }
        }

        /// <summary>
        /// Starts the map_3 group, a copy of the map_2 set with _map_3 as the target and map_3 in
        /// the log text.
        /// </summary>
        public void map_3_tile_finish_overlay()
        {
            Log.Info("Sending event map_3 tile_finish_overlay");
            // A copy-edit that changes the log prefix but not the field, or the reverse, would log
            // one map while driving another; both must name map_3.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_finish_overlay")));
        }

        /// <summary>
        /// map_3_tile_finish_overlay_Sync() marshals and logs;
        /// map_3_tile_finish_overlay_Sync(false) sends straight to _map_3.
        /// </summary>
        public void map_3_tile_finish_overlay_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_3 tile_finish_overlay");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_finish_overlay")));
            }
            else
            {
                _map_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_finish_overlay"));
            }
        }

        /// <summary>
        /// Sends tile_overlay to map_3 through MarshalAsync.
        /// </summary>
        public void map_3_tile_overlay()
        {
            Log.Info("Sending event map_3 tile_overlay");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_overlay")));
        }

        /// <summary>
        /// Same branch split as the map_2 version, with _map_3 as the target.
        /// </summary>
        public void map_3_tile_overlay_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_3 tile_overlay");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_overlay")));
            }
            else
            {
                _map_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_overlay"));
            }
        }

        /// <summary>
        /// Sends tile_yellow to map_3.
        /// </summary>
        public void map_3_tile_yellow()
        {
            Log.Info("Sending event map_3 tile_yellow");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_yellow")));
        }

        /// <summary>
        /// Direct branch exceptions propagate to the caller; marshalled ones go wherever
        /// ContextMarshaller sends them.
        /// </summary>
        public void map_3_tile_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_3 tile_yellow");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_yellow")));
            }
            else
            {
                _map_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_yellow"));
            }
        }

        /// <summary>
        /// Sends tile_finish_green to map_3 through MarshalAsync.
        /// </summary>
        public void map_3_tile_finish_green()
        {
            Log.Info("Sending event map_3 tile_finish_green");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_finish_green")));
        }

        /// <summary>
        /// Two-branch variant of map_3_tile_finish_green.
        /// </summary>
        public void map_3_tile_finish_green_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_3 tile_finish_green");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_finish_green")));
            }
            else
            {
                _map_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_finish_green"));
            }
        }

        /// <summary>
        /// Sends tile_finish_blue to map_3.
        /// </summary>
        public void map_3_tile_finish_blue()
        {
            Log.Info("Sending event map_3 tile_finish_blue");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_finish_blue")));
        }

        /// <summary>
        /// With false, no log is written, so a missing log line for this event does not prove the
        /// event was not sent.
        /// </summary>
        public void map_3_tile_finish_blue_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_3 tile_finish_blue");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_finish_blue")));
            }
            else
            {
                _map_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_finish_blue"));
            }
        }

        /// <summary>
        /// Sends ttile_finish_white to map_3, with the same spelling used for map_2 and map_4.
        /// </summary>
        public void map_3_ttile_finish_white()
        {
            Log.Info("Sending event map_3 ttile_finish_white");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("ttile_finish_white")));
        }

        /// <summary>
        /// Both branches carry the ttile_finish_white literal; changing one alone would make the
        /// marshalled and direct paths send different events.
        /// </summary>
        public void map_3_ttile_finish_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_3 ttile_finish_white");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("ttile_finish_white")));
            }
            else
            {
                _map_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("ttile_finish_white"));
            }
        }

        /// <summary>
        /// Sends tile_red to map_3.
        /// </summary>
        public void map_3_tile_red()
        {
            Log.Info("Sending event map_3 tile_red");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_red")));
        }

        /// <summary>
        /// Marshalled or direct send of tile_red to _map_3, chosen by the flag.
        /// </summary>
        public void map_3_tile_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_3 tile_red");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_red")));
            }
            else
            {
                _map_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_red"));
            }
        }

        /// <summary>
        /// Sends tile_finish_red to map_3 through MarshalAsync.
        /// </summary>
        public void map_3_tile_finish_red()
        {
            Log.Info("Sending event map_3 tile_finish_red");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_finish_red")));
        }

        /// <summary>
        /// The default argument keeps the marshalled path for callers that pass nothing.
        /// </summary>
        public void map_3_tile_finish_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_3 tile_finish_red");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_finish_red")));
            }
            else
            {
                _map_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_finish_red"));
            }
        }

        /// <summary>
        /// Sends tile_green to map_3.
        /// </summary>
        public void map_3_tile_green()
        {
            Log.Info("Sending event map_3 tile_green");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_green")));
        }

        /// <summary>
        /// Two-branch form; only the true branch logs.
        /// </summary>
        public void map_3_tile_green_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_3 tile_green");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_green")));
            }
            else
            {
                _map_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_green"));
            }
        }

        /// <summary>
        /// Sends tile_white to map_3.
        /// </summary>
        public void map_3_tile_white()
        {
            Log.Info("Sending event map_3 tile_white");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_white")));
        }

        /// <summary>
        /// The direct branch reads _map_3 immediately; the marshalled branch reads it when the
        /// lambda runs.
        /// </summary>
        public void map_3_tile_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_3 tile_white");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_white")));
            }
            else
            {
                _map_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_white"));
            }
        }

        /// <summary>
        /// Sends tile_finish_yellow to map_3.
        /// </summary>
        public void map_3_tile_finish_yellow()
        {
            Log.Info("Sending event map_3 tile_finish_yellow");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_finish_yellow")));
        }

        /// <summary>
        /// Mirrors map_2_tile_finish_yellow_Sync with _map_3 as the target.
        /// </summary>
        public void map_3_tile_finish_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_3 tile_finish_yellow");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_finish_yellow")));
            }
            else
            {
                _map_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_finish_yellow"));
            }
        }

        /// <summary>
        /// Sends tile_blue to map_3, the last member of the map_3 group.
        /// </summary>
        public void map_3_tile_blue()
        {
            Log.Info("Sending event map_3 tile_blue");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_blue")));
        }

        /// <summary>
        /// Passing false delivers tile_blue to _map_3 directly with no log entry.
        /// </summary>
        public void map_3_tile_blue_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_3 tile_blue");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_blue")));
            }
            else
            {
                _map_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_blue"));
            }
        }

        /// <summary>
        /// Starts the map_4 group: same event strings and structure as map_3, targeting _map_4.
        /// </summary>
        public void map_4_tile_finish_overlay()
        {
            Log.Info("Sending event map_4 tile_finish_overlay");
            // The log line and this hand-off both name map_4; keep them in step when editing.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_finish_overlay")));
        }

        /// <summary>
        /// map_4_tile_finish_overlay_Sync(false) bypasses both the log and ContextMarshaller.
        /// </summary>
        public void map_4_tile_finish_overlay_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_4 tile_finish_overlay");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_finish_overlay")));
            }
            else
            {
                _map_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_finish_overlay"));
            }
        }

        /// <summary>
        /// Sends tile_overlay to map_4.
        /// </summary>
        public void map_4_tile_overlay()
        {
            Log.Info("Sending event map_4 tile_overlay");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_overlay")));
        }

        /// <summary>
        /// Same branch split as the other _Sync methods, with _map_4 as the target.
        /// </summary>
        public void map_4_tile_overlay_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_4 tile_overlay");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_overlay")));
            }
            else
            {
                _map_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_overlay"));
            }
        }

        /// <summary>
        /// Sends tile_yellow to map_4 via MarshalAsync.
        /// </summary>
        public void map_4_tile_yellow()
        {
            Log.Info("Sending event map_4 tile_yellow");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_yellow")));
        }

        /// <summary>
        /// Default true marshals through Game; false sends in place.
        /// </summary>
        public void map_4_tile_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_4 tile_yellow");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_yellow")));
            }
            else
            {
                _map_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_yellow"));
            }
        }

        /// <summary>
        /// Sends tile_finish_green to map_4.
        /// </summary>
        public void map_4_tile_finish_green()
        {
            Log.Info("Sending event map_4 tile_finish_green");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_finish_green")));
        }

        /// <summary>
        /// Two-branch variant; only the marshalled path is logged.
        /// </summary>
        public void map_4_tile_finish_green_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_4 tile_finish_green");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_finish_green")));
            }
            else
            {
                _map_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_finish_green"));
            }
        }

        /// <summary>
        /// Sends tile_finish_blue to map_4.
        /// </summary>
        public void map_4_tile_finish_blue()
        {
            Log.Info("Sending event map_4 tile_finish_blue");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_finish_blue")));
        }

        /// <summary>
        /// The direct branch finishes the send before returning; exceptions from SendEvent reach
        /// the caller.
        /// </summary>
        public void map_4_tile_finish_blue_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_4 tile_finish_blue");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_finish_blue")));
            }
            else
            {
                _map_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_finish_blue"));
            }
        }

        /// <summary>
        /// Sends ttile_finish_white to map_4, with the spelling shared across all three maps.
        /// </summary>
        public void map_4_ttile_finish_white()
        {
            Log.Info("Sending event map_4 ttile_finish_white");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("ttile_finish_white")));
        }

        /// <summary>
        /// Both branches must carry the same literal so the two paths send the same event.
        /// </summary>
        public void map_4_ttile_finish_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_4 ttile_finish_white");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("ttile_finish_white")));
            }
            else
            {
                _map_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("ttile_finish_white"));
            }
        }

        /// <summary>
        /// Sends tile_red to map_4.
        /// </summary>
        public void map_4_tile_red()
        {
            Log.Info("Sending event map_4 tile_red");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_red")));
        }

        /// <summary>
        /// Marshalled with a log, or direct without one, depending on the flag.
        /// </summary>
        public void map_4_tile_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_4 tile_red");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_red")));
            }
            else
            {
                _map_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_red"));
            }
        }

        /// <summary>
        /// Sends tile_finish_red to map_4.
        /// </summary>
        public void map_4_tile_finish_red()
        {
            Log.Info("Sending event map_4 tile_finish_red");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_finish_red")));
        }

        /// <summary>
        /// The default argument keeps callers that omit the flag on the marshalled path.
        /// </summary>
        public void map_4_tile_finish_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_4 tile_finish_red");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_finish_red")));
            }
            else
            {
                _map_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_finish_red"));
            }
        }

        /// <summary>
        /// Sends tile_green to map_4.
        /// </summary>
        public void map_4_tile_green()
        {
            Log.Info("Sending event map_4 tile_green");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_green")));
        }

        /// <summary>
        /// Same shape as map_3_tile_green_Sync, targeting _map_4.
        /// </summary>
        public void map_4_tile_green_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_4 tile_green");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_green")));
            }
            else
            {
                _map_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_green"));
            }
        }

        /// <summary>
        /// Sends tile_white to map_4 through MarshalAsync.
        /// </summary>
        public void map_4_tile_white()
        {
            Log.Info("Sending event map_4 tile_white");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_white")));
        }

        /// <summary>
        /// Passing false sends tile_white directly, which is useful only where calling SendEvent
        /// without Game's marshaller is acceptable; nothing here checks that.
        /// </summary>
        public void map_4_tile_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_4 tile_white");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_white")));
            }
            else
            {
                _map_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_white"));
            }
        }

        /// <summary>
        /// Sends tile_finish_yellow to map_4, logging first and then handing the send to
        /// MarshalAsync like every other plain method in this region.
        /// </summary>
        public void map_4_tile_finish_yellow()
        {
            Log.Info("Sending event map_4 tile_finish_yellow");
            // As elsewhere, the lambda reads _map_4 when it runs, so the map present at that
            // moment receives tile_finish_yellow.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("tile_finish_yellow")));
        }

        #endregion
	}
}
