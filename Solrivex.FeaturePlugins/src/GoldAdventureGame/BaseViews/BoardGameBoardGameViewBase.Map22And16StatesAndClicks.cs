/*
 * Sends named string events to the state machines of three map nodes, _map_24, _map_22 and
 * _map_16, and passes four button clicks on to delegates. Each event has a pair of methods. The
 * plain one logs and hands the send to ContextMarshaller.MarshalAsync with Game. The _Sync one
 * logs and uses ContextMarshaller.Marshal, or, with marshal false, sends on the calling thread
 * without logging. Every call builds a new ParamEvent<string> that carries only the event name, so
 * the literal must match what the target state machine listens for. Dispose removes the click
 * handlers from the four buttons before the base class disposes.
 */
using Solrivex.Common;
using Solrivex.Common.View;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Components;
using Newtonsoft.Json;
using Machines = Solrivex.Machines;
using Autofac;
using Solrivex.Features;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{
    public partial class BoardGameBoardGameViewBase : Node
    {
        /// <summary>
        /// Static, so one logger serves every instance of the class; the name given to GetLogger
        /// tags the Info lines below and the Trace line in Dispose.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("BoardGameBoardGameViewBase");

        /// <summary>
        /// Sends tile_white to _map_24 through MarshalAsync without waiting on or reading anything
        /// it returns. _map_24 is read inside the lambda, so its value is taken when the marshaller
        /// runs the lambda, not when this method is called.
        /// </summary>
        public void map_24_tile_white()
        {
            Log.Info("Sending event map_24 tile_white");
            // Logging comes before marshalling, so the request is recorded even if the send inside
            // the lambda throws.
            ContextMarshaller.MarshalAsync(Game, () =>
                _map_24.StateMachine.SendEvent(new ParamEvent<string>("tile_white")));
        }

        /// <summary>
        /// Same event as map_24_tile_white but through ContextMarshaller.Marshal; with marshal
        /// false the logging and the marshaller are both skipped.
        /// </summary>
        public void map_24_tile_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_24 tile_white");
                ContextMarshaller.Marshal(Game, () =>
                    _map_24.StateMachine.SendEvent(new ParamEvent<string>("tile_white")));
            }
            else
            {
                // Direct path: SendEvent runs on whatever thread called this method, nothing is
                // logged, and any exception from SendEvent reaches the caller straight away.
                _map_24.StateMachine.SendEvent(new ParamEvent<string>("tile_white"));
            }
        }
        /// <summary>
        /// Sends tile_finish_yellow to _map_24; the finish and plain colour events are separate
        /// strings, so the state machine must accept each one on its own.
        /// </summary>
        public void map_24_tile_finish_yellow()
        {
            Log.Info("Sending event map_24 tile_finish_yellow");
            ContextMarshaller.MarshalAsync(Game, () =>
                _map_24.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_yellow")));
        }

        /// <summary>
        /// With the default marshal true, this logs and marshals exactly like the async variant,
        /// differing only in using Marshal instead of MarshalAsync.
        /// </summary>
        public void map_24_tile_finish_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_24 tile_finish_yellow");
                ContextMarshaller.Marshal(Game, () =>
                    _map_24.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_yellow")));
            }
            else
            {
                // Unmarshalled call with no log entry, so log output does not show sends made this
                // way.
                _map_24.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_yellow"));
            }
        }
        /// <summary>
        /// Sends tile_blue to _map_24 through the asynchronous marshaller.
        /// </summary>
        public void map_24_tile_blue()
        {
            Log.Info("Sending event map_24 tile_blue");
            ContextMarshaller.MarshalAsync(Game, () =>
                _map_24.StateMachine.SendEvent(new ParamEvent<string>("tile_blue")));
        }

        /// <summary>
        /// Synchronous counterpart of map_24_tile_blue; passing false sends on the caller's thread.
        /// </summary>
        public void map_24_tile_blue_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_24 tile_blue");
                ContextMarshaller.Marshal(Game, () =>
                    _map_24.StateMachine.SendEvent(new ParamEvent<string>("tile_blue")));
            }
            else
            {
                _map_24.StateMachine.SendEvent(new ParamEvent<string>("tile_blue"));
            }
        }

        /// <summary>
        /// Start of the _map_22 methods, which follow the same pattern as the _map_24 ones but
        /// target a different node; the same event string sent to another map drives only that
        /// map's state machine.
        /// </summary>
        public void map_22_tile_finish_overlay()
        {
            Log.Info("Sending event map_22 tile_finish_overlay");
            // The log text names the map and the event, so entries from the three maps can be told
            // apart.
            ContextMarshaller.MarshalAsync(Game, () =>
                _map_22.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_overlay")));
        }

        /// <summary>
        /// Marshal path by default; marshal false bypasses both the log and the marshaller.
        /// </summary>
        public void map_22_tile_finish_overlay_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_22 tile_finish_overlay");
                ContextMarshaller.Marshal(Game, () =>
                    _map_22.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_overlay")));
            }
            else
            {
                _map_22.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_overlay"));
            }
        }
        /// <summary>
        /// Sends tile_overlay to _map_22, a separate event from tile_finish_overlay above.
        /// </summary>
        public void map_22_tile_overlay()
        {
            Log.Info("Sending event map_22 tile_overlay");
            ContextMarshaller.MarshalAsync(Game, () =>
                _map_22.StateMachine.SendEvent(new ParamEvent<string>("tile_overlay")));
        }

        /// <summary>
        /// With marshal false the event goes straight to SendEvent, with no log line.
        /// </summary>
        public void map_22_tile_overlay_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_22 tile_overlay");
                ContextMarshaller.Marshal(Game, () =>
                    _map_22.StateMachine.SendEvent(new ParamEvent<string>("tile_overlay")));
            }
            else
            {
                _map_22.StateMachine.SendEvent(new ParamEvent<string>("tile_overlay"));
            }
        }
        /// <summary>
        /// Sends tile_yellow to _map_22 through MarshalAsync.
        /// </summary>
        public void map_22_tile_yellow()
        {
            Log.Info("Sending event map_22 tile_yellow");
            ContextMarshaller.MarshalAsync(Game, () =>
                _map_22.StateMachine.SendEvent(new ParamEvent<string>("tile_yellow")));
        }

        /// <summary>
        /// Synchronous variant of map_22_tile_yellow.
        /// </summary>
        public void map_22_tile_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_22 tile_yellow");
                ContextMarshaller.Marshal(Game, () =>
                    _map_22.StateMachine.SendEvent(new ParamEvent<string>("tile_yellow")));
            }
            else
            {
                _map_22.StateMachine.SendEvent(new ParamEvent<string>("tile_yellow"));
            }
        }
        /// <summary>
        /// Sends tile_finish_green to _map_22; the event name is fixed in the code and cannot be
        /// chosen by the caller.
        /// </summary>
        public void map_22_tile_finish_green()
        {
            Log.Info("Sending event map_22 tile_finish_green");
            ContextMarshaller.MarshalAsync(Game, () =>
                _map_22.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_green")));
        }

        /// <summary>
        /// Direct sending when marshal is false leaves no trace in the log.
        /// </summary>
        public void map_22_tile_finish_green_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_22 tile_finish_green");
                ContextMarshaller.Marshal(Game, () =>
                    _map_22.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_green")));
            }
            else
            {
                _map_22.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_green"));
            }
        }
        /// <summary>
        /// Sends tile_finish_blue to _map_22 through the asynchronous marshaller.
        /// </summary>
        public void map_22_tile_finish_blue()
        {
            Log.Info("Sending event map_22 tile_finish_blue");
            ContextMarshaller.MarshalAsync(Game, () =>
                _map_22.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_blue")));
        }

        /// <summary>
        /// Synchronous variant; the log line and the marshalled send stay together in the true
        /// branch.
        /// </summary>
        public void map_22_tile_finish_blue_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_22 tile_finish_blue");
                ContextMarshaller.Marshal(Game, () =>
                    _map_22.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_blue")));
            }
            else
            {
                _map_22.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_blue"));
            }
        }
        /// <summary>
        /// The event string is ttile_finish_white exactly as written, and it is distinct from
        /// tile_white; the state machine gets only this literal, so renaming the event means
        /// changing the string in the log text and in the SendEvent call of both methods.
        /// </summary>
        public void map_22_ttile_finish_white()
        {
            Log.Info("Sending event map_22 ttile_finish_white");
            ContextMarshaller.MarshalAsync(Game, () =>
                _map_22.StateMachine.SendEvent(new ParamEvent<string>("ttile_finish_white")));
        }

        /// <summary>
        /// Sync variant for ttile_finish_white; the same literal appears in all three places below
        /// and must stay identical.
        /// </summary>
        public void map_22_ttile_finish_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_22 ttile_finish_white");
                ContextMarshaller.Marshal(Game, () =>
                    _map_22.StateMachine.SendEvent(new ParamEvent<string>("ttile_finish_white")));
            }
            else
            {
                _map_22.StateMachine.SendEvent(new ParamEvent<string>("ttile_finish_white"));
            }
        }
        /// <summary>
        /// Sends tile_red to _map_22 via MarshalAsync.
        /// </summary>
        public void map_22_tile_red()
        {
            Log.Info("Sending event map_22 tile_red");
            ContextMarshaller.MarshalAsync(Game, () =>
                _map_22.StateMachine.SendEvent(new ParamEvent<string>("tile_red")));
        }

        /// <summary>
        /// Synchronous variant of map_22_tile_red.
        /// </summary>
        public void map_22_tile_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_22 tile_red");
                ContextMarshaller.Marshal(Game, () =>
                    _map_22.StateMachine.SendEvent(new ParamEvent<string>("tile_red")));
            }
            else
            {
                _map_22.StateMachine.SendEvent(new ParamEvent<string>("tile_red"));
            }
        }
        /// <summary>
        /// Sends tile_finish_red to _map_22; the send runs inside the lambda, so a null _map_22
        /// fails when the marshaller runs it, not here.
        /// </summary>
        public void map_22_tile_finish_red()
        {
            Log.Info("Sending event map_22 tile_finish_red");
            ContextMarshaller.MarshalAsync(Game, () =>
                _map_22.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_red")));
        }

        /// <summary>
        /// Direct path when marshal is false; a null _map_22 then throws in the caller.
        /// </summary>
        public void map_22_tile_finish_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_22 tile_finish_red");
                ContextMarshaller.Marshal(Game, () =>
                    _map_22.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_red")));
            }
            else
            {
                _map_22.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_red"));
            }
        }
        /// <summary>
        /// Sends tile_green to _map_22 through the asynchronous marshaller.
        /// </summary>
        public void map_22_tile_green()
        {
            Log.Info("Sending event map_22 tile_green");
            ContextMarshaller.MarshalAsync(Game, () =>
                _map_22.StateMachine.SendEvent(new ParamEvent<string>("tile_green")));
        }

        /// <summary>
        /// Synchronous variant of map_22_tile_green.
        /// </summary>
        public void map_22_tile_green_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_22 tile_green");
                ContextMarshaller.Marshal(Game, () =>
                    _map_22.StateMachine.SendEvent(new ParamEvent<string>("tile_green")));
            }
            else
            {
                _map_22.StateMachine.SendEvent(new ParamEvent<string>("tile_green"));
            }
        }
        /// <summary>
        /// Sends tile_white to _map_22; this string is the same one used for _map_24, and the field
        /// read in the lambda decides which node receives it.
        /// </summary>
        public void map_22_tile_white()
        {
            Log.Info("Sending event map_22 tile_white");
            ContextMarshaller.MarshalAsync(Game, () =>
                _map_22.StateMachine.SendEvent(new ParamEvent<string>("tile_white")));
        }

        /// <summary>
        /// Synchronous variant; marshal false skips logging.
        /// </summary>
        public void map_22_tile_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_22 tile_white");
                ContextMarshaller.Marshal(Game, () =>
                    _map_22.StateMachine.SendEvent(new ParamEvent<string>("tile_white")));
            }
            else
            {
                _map_22.StateMachine.SendEvent(new ParamEvent<string>("tile_white"));
            }
        }
        /// <summary>
        /// Sends tile_finish_yellow to _map_22 via MarshalAsync.
        /// </summary>
        public void map_22_tile_finish_yellow()
        {
            Log.Info("Sending event map_22 tile_finish_yellow");
            ContextMarshaller.MarshalAsync(Game, () =>
                _map_22.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_yellow")));
        }

        /// <summary>
        /// Synchronous variant of map_22_tile_finish_yellow.
        /// </summary>
        public void map_22_tile_finish_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_22 tile_finish_yellow");
                ContextMarshaller.Marshal(Game, () =>
                    _map_22.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_yellow")));
            }
            else
            {
                _map_22.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_yellow"));
            }
        }
        /// <summary>
        /// Sends tile_blue to _map_22, the last of the _map_22 events.
        /// </summary>
        public void map_22_tile_blue()
        {
            Log.Info("Sending event map_22 tile_blue");
            ContextMarshaller.MarshalAsync(Game, () =>
                _map_22.StateMachine.SendEvent(new ParamEvent<string>("tile_blue")));
        }

        /// <summary>
        /// Synchronous variant of map_22_tile_blue.
        /// </summary>
        public void map_22_tile_blue_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_22 tile_blue");
                ContextMarshaller.Marshal(Game, () =>
                    _map_22.StateMachine.SendEvent(new ParamEvent<string>("tile_blue")));
            }
            else
            {
                _map_22.StateMachine.SendEvent(new ParamEvent<string>("tile_blue"));
            }
        }

        /// <summary>
        /// Start of the _map_16 methods, which use the same event names as the _map_22 group; each
        /// one builds its own ParamEvent for _map_16's state machine.
        /// </summary>
        public void map_16_tile_finish_overlay()
        {
            Log.Info("Sending event map_16 tile_finish_overlay");
            ContextMarshaller.MarshalAsync(Game, () =>
                _map_16.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_overlay")));
        }

        /// <summary>
        /// Marshal path by default; marshal false sends directly and logs nothing.
        /// </summary>
        public void map_16_tile_finish_overlay_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_16 tile_finish_overlay");
                ContextMarshaller.Marshal(Game, () =>
                    _map_16.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_overlay")));
            }
            else
            {
                _map_16.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_overlay"));
            }
        }
        /// <summary>
        /// Sends tile_overlay to _map_16 through MarshalAsync.
        /// </summary>
        public void map_16_tile_overlay()
        {
            Log.Info("Sending event map_16 tile_overlay");
            ContextMarshaller.MarshalAsync(Game, () =>
                _map_16.StateMachine.SendEvent(new ParamEvent<string>("tile_overlay")));
        }

        /// <summary>
        /// Synchronous variant of map_16_tile_overlay.
        /// </summary>
        public void map_16_tile_overlay_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_16 tile_overlay");
                ContextMarshaller.Marshal(Game, () =>
                    _map_16.StateMachine.SendEvent(new ParamEvent<string>("tile_overlay")));
            }
            else
            {
                _map_16.StateMachine.SendEvent(new ParamEvent<string>("tile_overlay"));
            }
        }
        /// <summary>
        /// Sends tile_yellow to _map_16.
        /// </summary>
        public void map_16_tile_yellow()
        {
            Log.Info("Sending event map_16 tile_yellow");
            ContextMarshaller.MarshalAsync(Game, () =>
                _map_16.StateMachine.SendEvent(new ParamEvent<string>("tile_yellow")));
        }

        /// <summary>
        /// Synchronous variant; the unmarshalled branch depends on the caller's thread being one
        /// where _map_16's state machine may be used.
        /// </summary>
        public void map_16_tile_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_16 tile_yellow");
                ContextMarshaller.Marshal(Game, () =>
                    _map_16.StateMachine.SendEvent(new ParamEvent<string>("tile_yellow")));
            }
            else
            {
                _map_16.StateMachine.SendEvent(new ParamEvent<string>("tile_yellow"));
            }
        }
        /// <summary>
        /// Sends tile_finish_green to _map_16 through the asynchronous marshaller.
        /// </summary>
        public void map_16_tile_finish_green()
        {
            Log.Info("Sending event map_16 tile_finish_green");
            ContextMarshaller.MarshalAsync(Game, () =>
                _map_16.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_green")));
        }

        /// <summary>
        /// Synchronous variant of map_16_tile_finish_green.
        /// </summary>
        public void map_16_tile_finish_green_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_16 tile_finish_green");
                ContextMarshaller.Marshal(Game, () =>
                    _map_16.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_green")));
            }
            else
            {
                _map_16.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_green"));
            }
        }
        /// <summary>
        /// Sends tile_finish_blue to _map_16.
        /// </summary>
        public void map_16_tile_finish_blue()
        {
            Log.Info("Sending event map_16 tile_finish_blue");
            ContextMarshaller.MarshalAsync(Game, () =>
                _map_16.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_blue")));
        }

        /// <summary>
        /// Synchronous variant of map_16_tile_finish_blue.
        /// </summary>
        public void map_16_tile_finish_blue_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_16 tile_finish_blue");
                ContextMarshaller.Marshal(Game, () =>
                    _map_16.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_blue")));
            }
            else
            {
                _map_16.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_blue"));
            }
        }
        /// <summary>
        /// Sends ttile_finish_white exactly as written, matching the _map_22 method, so the two
        /// maps must accept the same literal.
        /// </summary>
        public void map_16_ttile_finish_white()
        {
            Log.Info("Sending event map_16 ttile_finish_white");
            ContextMarshaller.MarshalAsync(Game, () =>
                _map_16.StateMachine.SendEvent(new ParamEvent<string>("ttile_finish_white")));
        }

        /// <summary>
        /// Synchronous variant; keep the log text and both SendEvent literals identical.
        /// </summary>
        public void map_16_ttile_finish_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_16 ttile_finish_white");
                ContextMarshaller.Marshal(Game, () =>
                    _map_16.StateMachine.SendEvent(new ParamEvent<string>("ttile_finish_white")));
            }
            else
            {
                _map_16.StateMachine.SendEvent(new ParamEvent<string>("ttile_finish_white"));
            }
        }
        /// <summary>
        /// Sends tile_red to _map_16 via MarshalAsync.
        /// </summary>
        public void map_16_tile_red()
        {
            Log.Info("Sending event map_16 tile_red");
            ContextMarshaller.MarshalAsync(Game, () =>
                _map_16.StateMachine.SendEvent(new ParamEvent<string>("tile_red")));
        }

        /// <summary>
        /// Synchronous variant of map_16_tile_red.
        /// </summary>
        public void map_16_tile_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_16 tile_red");
                ContextMarshaller.Marshal(Game, () =>
                    _map_16.StateMachine.SendEvent(new ParamEvent<string>("tile_red")));
            }
            else
            {
                _map_16.StateMachine.SendEvent(new ParamEvent<string>("tile_red"));
            }
        }
        /// <summary>
        /// Sends tile_finish_red to _map_16.
        /// </summary>
        public void map_16_tile_finish_red()
        {
            Log.Info("Sending event map_16 tile_finish_red");
            ContextMarshaller.MarshalAsync(Game, () =>
                _map_16.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_red")));
        }

        /// <summary>
        /// Synchronous variant of map_16_tile_finish_red.
        /// </summary>
        public void map_16_tile_finish_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_16 tile_finish_red");
                ContextMarshaller.Marshal(Game, () =>
                    _map_16.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_red")));
            }
            else
            {
                _map_16.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_red"));
            }
        }
        /// <summary>
        /// Sends tile_green to _map_16 through the asynchronous marshaller.
        /// </summary>
        public void map_16_tile_green()
        {
            Log.Info("Sending event map_16 tile_green");
            ContextMarshaller.MarshalAsync(Game, () =>
                _map_16.StateMachine.SendEvent(new ParamEvent<string>("tile_green")));
        }

        /// <summary>
        /// Synchronous variant of map_16_tile_green.
        /// </summary>
        public void map_16_tile_green_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_16 tile_green");
                ContextMarshaller.Marshal(Game, () =>
                    _map_16.StateMachine.SendEvent(new ParamEvent<string>("tile_green")));
            }
            else
            {
                _map_16.StateMachine.SendEvent(new ParamEvent<string>("tile_green"));
            }
        }
        /// <summary>
        /// Sends tile_white to _map_16.
        /// </summary>
        public void map_16_tile_white()
        {
            Log.Info("Sending event map_16 tile_white");
            ContextMarshaller.MarshalAsync(Game, () =>
                _map_16.StateMachine.SendEvent(new ParamEvent<string>("tile_white")));
        }

        /// <summary>
        /// Synchronous variant of map_16_tile_white.
        /// </summary>
        public void map_16_tile_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_16 tile_white");
                ContextMarshaller.Marshal(Game, () =>
                    _map_16.StateMachine.SendEvent(new ParamEvent<string>("tile_white")));
            }
            else
            {
                _map_16.StateMachine.SendEvent(new ParamEvent<string>("tile_white"));
            }
        }
        /// <summary>
        /// Sends tile_finish_yellow to _map_16.
        /// </summary>
        public void map_16_tile_finish_yellow()
        {
            Log.Info("Sending event map_16 tile_finish_yellow");
            ContextMarshaller.MarshalAsync(Game, () =>
                _map_16.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_yellow")));
        }

        /// <summary>
        /// Synchronous variant of map_16_tile_finish_yellow.
        /// </summary>
        public void map_16_tile_finish_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_16 tile_finish_yellow");
                ContextMarshaller.Marshal(Game, () =>
                    _map_16.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_yellow")));
            }
            else
            {
                _map_16.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_yellow"));
            }
        }
        /// <summary>
        /// Sends tile_blue to _map_16, the last event method in this file.
        /// </summary>
        public void map_16_tile_blue()
        {
            Log.Info("Sending event map_16 tile_blue");
            ContextMarshaller.MarshalAsync(Game, () =>
                _map_16.StateMachine.SendEvent(new ParamEvent<string>("tile_blue")));
        }

        /// <summary>
        /// Synchronous variant of map_16_tile_blue.
        /// </summary>
        public void map_16_tile_blue_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_16 tile_blue");
                ContextMarshaller.Marshal(Game, () =>
                    _map_16.StateMachine.SendEvent(new ParamEvent<string>("tile_blue")));
            }
            else
            {
                _map_16.StateMachine.SendEvent(new ParamEvent<string>("tile_blue"));
            }
        }

        /// <summary>
        /// Wired to _fakeBtn.Clicked and removed in Dispose; it logs the click, then calls the
        /// fakeBtnClicked delegate. Being protected virtual, an override that does not call this
        /// version drops both the log line and the forwarding.
        /// </summary>
        protected virtual void OnfakeBtnClicked()
        {
            Log.Info("fakeBtnClicked");
            // The null check lets a click with no subscriber do nothing instead of throwing a
            // NullReferenceException.
            if (fakeBtnClicked != null) { fakeBtnClicked(); }
        }
        /// <summary>
        /// Handler for _spinBtn.Clicked: logs, then calls spinBtnClicked if it is set.
        /// </summary>
        protected virtual void OnspinBtnClicked()
        {
            Log.Info("spinBtnClicked");
            if (spinBtnClicked != null) { spinBtnClicked(); }
        }
        /// <summary>
        /// Handler for _closeBtn.Clicked: logs, then calls closeBtnClicked if it is set.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            if (closeBtnClicked != null) { closeBtnClicked(); }
        }
        /// <summary>
        /// Handler for _infoBtn.Clicked: logs, then calls infoBtnClicked if it is set.
        /// </summary>
        protected virtual void OninfoBtnClicked()
        {
            Log.Info("infoBtnClicked");
            if (infoBtnClicked != null) { infoBtnClicked(); }
        }


        /// <summary>
        /// Removes the four click handlers before base disposal, so the buttons no longer hold
        /// delegates to this view's methods. This happens whether disposing is true or false.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // Each null test lets disposal go on when a button field was never assigned.
            if (_fakeBtn != null) _fakeBtn.Clicked -= OnfakeBtnClicked;
            if (_spinBtn != null) _spinBtn.Clicked -= OnspinBtnClicked;
            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            if (_infoBtn != null) _infoBtn.Clicked -= OninfoBtnClicked;
            // Base disposal runs last, so all the handlers are removed before the base class tears
            // anything down.
            base.Dispose(disposing);
        }
    }
}
