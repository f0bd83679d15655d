/*
 * Routes named string events to the state machines of the board map nodes held in _map_0, _map_1,
 * _map_5 and _map_6. Most map-and-event pairs come in two forms. The plain form always logs and
 * hands the send to Pulse.ContextMarshaller.MarshalAsync with Game. The _Sync form uses its
 * marshal flag to choose between ContextMarshaller.Marshal and a direct SendEvent call in the
 * caller's own code. Every send builds a new Pulse.Events.ParamEvent<string> whose payload is the
 * event name, so each map's state machine alone decides what that name does. The methods keep no
 * state of their own: they only read the map fields and Game.
 */
using Solrivex.BaseViews;
using Solrivex.Shared;

using Pulse.Scene;

using MetroLog;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{
    public partial class BoardGameBoardGameViewBase : Pulse.Scene.Node
    {
        #region Node Event Dispatch Methods

        /// <summary>
        /// Sends "tile_blue" to the _map_6 state machine. This is the only _map_6 method here and
        /// it has no MarshalAsync counterpart, so callers reach this map only through Marshal or a
        /// direct send.
        /// </summary>
        public void map_6_tile_blue_Sync(bool marshal = true)
        {
            // marshal defaults to true, so a bare call such as map_6_tile_blue_Sync() takes the
            // marshalled path. Passing false runs SendEvent directly in the calling code and skips
            // both the marshaller and the log line.
            if (marshal)
            {
                // Logging happens only inside this branch, so a send with marshal false leaves no
                // "Sending event" entry, and log output counts only marshalled sends.
                Log.Info("Sending event map_6 tile_blue");
                // The lambda captures this rather than the map node, so _map_6 is read when the
                // marshaller runs the delegate, not when this method is called. If the field is
                // replaced in between, the newer node receives the event. Game, by contrast, is
                // evaluated at once as an argument.
                Pulse.ContextMarshaller.Marshal(Game, () => _map_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_blue")));
            }
            else
            {
                // Direct path: SendEvent runs on the caller's thread before this method returns.
                // Any exception it throws reaches the caller directly instead of passing through
                // the marshaller.
                _map_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_blue"));
            }
        }


        /// <summary>
        /// Plain form for "tile_finish_overlay" on _map_5. It takes no flag, always logs and always
        /// goes through MarshalAsync. Whatever MarshalAsync returns is discarded, so the caller has
        /// nothing to wait on.
        /// </summary>
        public void map_5_tile_finish_overlay()
        {
            // The log text joins map and event with a space, as in "Sending event map_5
            // tile_finish_overlay", so a log search for the method name with its underscore
            // between map and event will not match.
            Log.Info("Sending event map_5 tile_finish_overlay");
            // The ParamEvent is built inside the lambda, so each dispatch creates its own instance
            // when the delegate runs. No event object is shared between calls, or between the
            // plain and _Sync forms.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_finish_overlay")));
        }

        /// <summary>
        /// Sends the same payload as map_5_tile_finish_overlay but lets the caller choose Marshal
        /// or a direct send. The literal appears three times in this method, once for the log and
        /// once for each send, and all three match.
        /// </summary>
        public void map_5_tile_finish_overlay_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_5 tile_finish_overlay");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_finish_overlay")));
            }
            else
            {
                // Trace: map_5_tile_finish_overlay_Sync(false) skips the log and calls
                // _map_5.StateMachine.SendEvent with "tile_finish_overlay" right here. If _map_5
                // is null, the NullReferenceException is thrown in the caller rather than inside a
                // marshalled delegate.
                _map_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_finish_overlay"));
            }
        }


        /// <summary>
        /// "tile_overlay" differs from "tile_finish_overlay" only by the missing finish_ segment.
        /// They are separate payloads, so calling the wrong method delivers the other event to
        /// _map_5.
        /// </summary>
        public void map_5_tile_overlay()
        {
            Log.Info("Sending event map_5 tile_overlay");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_overlay")));
        }

        public void map_5_tile_overlay_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_5 tile_overlay");
                // Log text and payload both read "tile_overlay", so each log entry from this
                // branch names exactly the string handed to Marshal.
                Pulse.ContextMarshaller.Marshal(Game, () => _map_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_overlay")));
            }
            else
            {
                _map_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_overlay"));
            }
        }


        /// <summary>
        /// The colour events for _map_5 come in plain and finish_ variants, such as "tile_yellow"
        /// here and "tile_finish_yellow" in map_5_tile_finish_yellow. Each name is passed verbatim
        /// as the payload, with no mapping or checking on the way.
        /// </summary>
        public void map_5_tile_yellow()
        {
            Log.Info("Sending event map_5 tile_yellow");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_yellow")));
        }

        public void map_5_tile_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_5 tile_yellow");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_yellow")));
            }
            else
            {
                _map_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_yellow"));
            }
        }


        /// <summary>
        /// Trace: map_5_tile_finish_green() logs "Sending event map_5 tile_finish_green". It then
        /// passes MarshalAsync a delegate that, when run, builds
        /// ParamEvent&lt;string&gt;("tile_finish_green") and hands it to _map_5.StateMachine.
        /// </summary>
        public void map_5_tile_finish_green()
        {
            Log.Info("Sending event map_5 tile_finish_green");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_finish_green")));
        }

        public void map_5_tile_finish_green_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_5 tile_finish_green");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_finish_green")));
            }
            else
            {
                _map_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_finish_green"));
            }
        }


        /// <summary>
        /// "tile_finish_blue" goes only to _map_5 here. The _map_0 and _map_1 methods with the same
        /// payload read their own fields, so one call never reaches two maps.
        /// </summary>
        public void map_5_tile_finish_blue()
        {
            Log.Info("Sending event map_5 tile_finish_blue");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_finish_blue")));
        }

        /// <summary>
        /// With the default marshal true, the log line is written before Marshal is called. The
        /// entry therefore appears even if the marshalled send later throws.
        /// </summary>
        public void map_5_tile_finish_blue_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_5 tile_finish_blue");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_finish_blue")));
            }
            else
            {
                _map_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_finish_blue"));
            }
        }


        /// <summary>
        /// This event is spelled "ttile_finish_white" with a doubled t, unlike the other finish_
        /// events. The method name, log text and payload all use that spelling, so a consumer
        /// comparing against "tile_finish_white" would not see it as equal.
        /// </summary>
        public void map_5_ttile_finish_white()
        {
            Log.Info("Sending event map_5 ttile_finish_white");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("ttile_finish_white")));
        }

        /// <summary>
        /// The _Sync form repeats the doubled-t literal in its log call, its marshalled send and
        /// its direct send. If one of the three is edited alone, the marshal flag would decide
        /// which string arrives.
        /// </summary>
        public void map_5_ttile_finish_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_5 ttile_finish_white");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("ttile_finish_white")));
            }
            else
            {
                _map_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("ttile_finish_white"));
            }
        }


        /// <summary>
        /// map_5_tile_red and map_5_tile_finish_red send different payloads to the same _map_5
        /// machine. Calling both hands MarshalAsync two separate delegates, and this code imposes
        /// no order on them beyond the order of the MarshalAsync calls.
        /// </summary>
        public void map_5_tile_red()
        {
            Log.Info("Sending event map_5 tile_red");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_red")));
        }

        public void map_5_tile_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_5 tile_red");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_red")));
            }
            else
            {
                _map_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_red"));
            }
        }


        public void map_5_tile_finish_red()
        {
            Log.Info("Sending event map_5 tile_finish_red");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_finish_red")));
        }

        /// <summary>
        /// With marshal false, the send has finished when this method returns, which gives a strict
        /// order against the caller's next call. With marshal true, the ordering depends on how
        /// Marshal runs the delegate.
        /// </summary>
        public void map_5_tile_finish_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_5 tile_finish_red");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_finish_red")));
            }
            else
            {
                _map_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_finish_red"));
            }
        }


        /// <summary>
        /// map_5_tile_green() and map_5_tile_green_Sync() write the same "Sending event map_5
        /// tile_green" text, so the log line alone cannot tell which form or which marshaller call
        /// sent it.
        /// </summary>
        public void map_5_tile_green()
        {
            Log.Info("Sending event map_5 tile_green");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_green")));
        }

        public void map_5_tile_green_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_5 tile_green");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_green")));
            }
            else
            {
                _map_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_green"));
            }
        }


        /// <summary>
        /// Trace: map_5_tile_white_Sync(marshal: false) writes no log and sends
        /// ParamEvent&lt;string&gt;("tile_white") to _map_5 at once. The same call with marshal:
        /// true logs first, then passes the matching delegate to Marshal along with Game.
        /// </summary>
        public void map_5_tile_white()
        {
            Log.Info("Sending event map_5 tile_white");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_white")));
        }

        public void map_5_tile_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_5 tile_white");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_white")));
            }
            else
            {
                _map_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_white"));
            }
        }


        /// <summary>
        /// "tile_finish_yellow" is the finish_ counterpart of "tile_yellow". Both map_5 methods for
        /// it read _map_5 only inside the delegate or at the direct call, never earlier.
        /// </summary>
        public void map_5_tile_finish_yellow()
        {
            Log.Info("Sending event map_5 tile_finish_yellow");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_finish_yellow")));
        }

        public void map_5_tile_finish_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_5 tile_finish_yellow");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_finish_yellow")));
            }
            else
            {
                _map_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_finish_yellow"));
            }
        }


        /// <summary>
        /// "tile_blue" here is the same string that map_6_tile_blue_Sync sends. Each method writes
        /// to its own map's state machine, so the two maps receive it independently.
        /// </summary>
        public void map_5_tile_blue()
        {
            Log.Info("Sending event map_5 tile_blue");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_blue")));
        }

        public void map_5_tile_blue_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_5 tile_blue");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_blue")));
            }
            else
            {
                _map_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_blue"));
            }
        }


        /// <summary>
        /// From here the same event names are sent to _map_0. Each method differs from its _map_5
        /// twin only in the field it reads and the map name in the log text.
        /// </summary>
        public void map_0_tile_finish_overlay()
        {
            Log.Info("Sending event map_0 tile_finish_overlay");
            // Because the delegate closes over this, _map_0 must be set by the time MarshalAsync
            // runs the delegate, not merely by the time this method is called.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_finish_overlay")));
        }

        /// <summary>
        /// Trace: map_0_tile_finish_overlay_Sync() with no argument takes marshal = true. It logs
        /// "Sending event map_0 tile_finish_overlay" and calls Marshal(Game, ...), whose delegate
        /// sends "tile_finish_overlay" to _map_0.StateMachine.
        /// </summary>
        public void map_0_tile_finish_overlay_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_0 tile_finish_overlay");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_finish_overlay")));
            }
            else
            {
                _map_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_finish_overlay"));
            }
        }


        /// <summary>
        /// Sends "tile_overlay" to _map_0. The finish_ and non-finish_ overlay events stay distinct
        /// payloads for this map as they do for _map_5.
        /// </summary>
        public void map_0_tile_overlay()
        {
            Log.Info("Sending event map_0 tile_overlay");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_overlay")));
        }

        public void map_0_tile_overlay_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_0 tile_overlay");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_overlay")));
            }
            else
            {
                _map_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_overlay"));
            }
        }


        /// <summary>
        /// Trace: map_0_tile_yellow() logs "Sending event map_0 tile_yellow" and hands MarshalAsync
        /// a delegate. The ParamEvent is created only when that delegate runs.
        /// </summary>
        public void map_0_tile_yellow()
        {
            Log.Info("Sending event map_0 tile_yellow");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_yellow")));
        }

        public void map_0_tile_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_0 tile_yellow");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_yellow")));
            }
            else
            {
                // Direct send for _map_0. This branch runs no logging or marshalling code, so it
                // is the only path here where the call reaches SendEvent inside this method's own
                // stack frame.
                _map_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_yellow"));
            }
        }


        /// <summary>
        /// The payload, the log text and the method name all carry the same "tile_finish_green"
        /// suffix, so the method name shows which string _map_0 receives.
        /// </summary>
        public void map_0_tile_finish_green()
        {
            Log.Info("Sending event map_0 tile_finish_green");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_finish_green")));
        }

        public void map_0_tile_finish_green_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_0 tile_finish_green");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_finish_green")));
            }
            else
            {
                _map_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_finish_green"));
            }
        }


        public void map_0_tile_finish_blue()
        {
            Log.Info("Sending event map_0 tile_finish_blue");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_finish_blue")));
        }

        public void map_0_tile_finish_blue_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_0 tile_finish_blue");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_finish_blue")));
            }
            else
            {
                _map_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_finish_blue"));
            }
        }


        /// <summary>
        /// The doubled-t payload "ttile_finish_white" is used for _map_0 as well, in the same
        /// spelling as the _map_5 and _map_1 methods.
        /// </summary>
        public void map_0_ttile_finish_white()
        {
            Log.Info("Sending event map_0 ttile_finish_white");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("ttile_finish_white")));
        }

        public void map_0_ttile_finish_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_0 ttile_finish_white");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("ttile_finish_white")));
            }
            else
            {
                _map_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("ttile_finish_white"));
            }
        }


        /// <summary>
        /// Trace: map_0_tile_red() sends "tile_red" to _map_0 through MarshalAsync.
        /// map_0_tile_red_Sync(false) sends the same payload directly and writes no log line.
        /// </summary>
        public void map_0_tile_red()
        {
            Log.Info("Sending event map_0 tile_red");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_red")));
        }

        public void map_0_tile_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_0 tile_red");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_red")));
            }
            else
            {
                _map_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_red"));
            }
        }


        public void map_0_tile_finish_red()
        {
            Log.Info("Sending event map_0 tile_finish_red");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_finish_red")));
        }

        public void map_0_tile_finish_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_0 tile_finish_red");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_finish_red")));
            }
            else
            {
                _map_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_finish_red"));
            }
        }


        /// <summary>
        /// Sends "tile_green" to _map_0. As with the other plain forms, the caller cannot pick the
        /// synchronous route here and has to use map_0_tile_green_Sync for that.
        /// </summary>
        public void map_0_tile_green()
        {
            Log.Info("Sending event map_0 tile_green");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_green")));
        }

        public void map_0_tile_green_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_0 tile_green");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_green")));
            }
            else
            {
                _map_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_green"));
            }
        }


        /// <summary>
        /// "tile_white" here and "ttile_finish_white" above are spelled differently beyond the
        /// finish_ segment, so a name-pattern search over these methods has to allow for both
        /// spellings.
        /// </summary>
        public void map_0_tile_white()
        {
            Log.Info("Sending event map_0 tile_white");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_white")));
        }

        public void map_0_tile_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_0 tile_white");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_white")));
            }
            else
            {
                _map_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_white"));
            }
        }


        public void map_0_tile_finish_yellow()
        {
            Log.Info("Sending event map_0 tile_finish_yellow");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_finish_yellow")));
        }

        /// <summary>
        /// Trace: with marshal true the send runs in the delegate given to Marshal. With marshal
        /// false it runs here, and in both cases _map_0.StateMachine receives a single
        /// "tile_finish_yellow" event per call.
        /// </summary>
        public void map_0_tile_finish_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_0 tile_finish_yellow");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_finish_yellow")));
            }
            else
            {
                _map_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_finish_yellow"));
            }
        }


        /// <summary>
        /// Last _map_0 event. It reads _map_0 lazily inside the lambda, like every plain form in
        /// this class.
        /// </summary>
        public void map_0_tile_blue()
        {
            Log.Info("Sending event map_0 tile_blue");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_blue")));
        }

        public void map_0_tile_blue_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_0 tile_blue");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_blue")));
            }
            else
            {
                _map_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_blue"));
            }
        }


        /// <summary>
        /// The same event names now go to _map_1. The log text "Sending event map_1
        /// tile_finish_overlay" is the only record of the call that this code produces.
        /// </summary>
        public void map_1_tile_finish_overlay()
        {
            Log.Info("Sending event map_1 tile_finish_overlay");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_finish_overlay")));
        }

        public void map_1_tile_finish_overlay_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_1 tile_finish_overlay");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_finish_overlay")));
            }
            else
            {
                _map_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_finish_overlay"));
            }
        }


        /// <summary>
        /// Trace: map_1_tile_overlay() logs "Sending event map_1 tile_overlay", then hands
        /// MarshalAsync a delegate that sends "tile_overlay" to _map_1.StateMachine.
        /// </summary>
        public void map_1_tile_overlay()
        {
            Log.Info("Sending event map_1 tile_overlay");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_overlay")));
        }

        public void map_1_tile_overlay_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_1 tile_overlay");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_overlay")));
            }
            else
            {
                _map_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_overlay"));
            }
        }


        public void map_1_tile_yellow()
        {
            Log.Info("Sending event map_1 tile_yellow");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_yellow")));
        }

        /// <summary>
        /// Passing false runs SendEvent at once on _map_1 without logging. Passing true or nothing
        /// logs first, then marshals through Game.
        /// </summary>
        public void map_1_tile_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_1 tile_yellow");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_yellow")));
            }
            else
            {
                _map_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_yellow"));
            }
        }


        public void map_1_tile_finish_green()
        {
            Log.Info("Sending event map_1 tile_finish_green");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_finish_green")));
        }

        public void map_1_tile_finish_green_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_1 tile_finish_green");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_finish_green")));
            }
            else
            {
                _map_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_finish_green"));
            }
        }


        /// <summary>
        /// Sends "tile_finish_blue" to _map_1 only. Changing _map_1 to another node affects which
        /// machine gets this event the next time a delegate runs, including delegates already
        /// handed to MarshalAsync.
        /// </summary>
        public void map_1_tile_finish_blue()
        {
            Log.Info("Sending event map_1 tile_finish_blue");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_finish_blue")));
        }

        public void map_1_tile_finish_blue_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_1 tile_finish_blue");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_finish_blue")));
            }
            else
            {
                _map_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_finish_blue"));
            }
        }


        /// <summary>
        /// The _map_1 copy of the doubled-t event. Its method name, log text and payload use
        /// "ttile_finish_white" like the other maps.
        /// </summary>
        public void map_1_ttile_finish_white()
        {
            Log.Info("Sending event map_1 ttile_finish_white");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("ttile_finish_white")));
        }

        public void map_1_ttile_finish_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_1 ttile_finish_white");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("ttile_finish_white")));
            }
            else
            {
                _map_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("ttile_finish_white"));
            }
        }


        /// <summary>
        /// "tile_red" for _map_1. Trace: map_1_tile_red_Sync(marshal: false) delivers it directly,
        /// while map_1_tile_red() defers it to MarshalAsync.
        /// </summary>
        public void map_1_tile_red()
        {
            Log.Info("Sending event map_1 tile_red");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_red")));
        }

        public void map_1_tile_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_1 tile_red");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_red")));
            }
            else
            {
                _map_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_red"));
            }
        }


        public void map_1_tile_finish_red()
        {
            Log.Info("Sending event map_1 tile_finish_red");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_finish_red")));
        }

        public void map_1_tile_finish_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_1 tile_finish_red");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_finish_red")));
            }
            else
            {
                _map_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_finish_red"));
            }
        }


        /// <summary>
        /// Sends "tile_green" to _map_1. Both forms build the event from the same literal, so
        /// switching a caller between them leaves the payload the same.
        /// </summary>
        public void map_1_tile_green()
        {
            Log.Info("Sending event map_1 tile_green");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_green")));
        }

        public void map_1_tile_green_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_1 tile_green");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_green")));
            }
            else
            {
                _map_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_green"));
            }
        }


        /// <summary>
        /// Trace: map_1_tile_white() writes "Sending event map_1 tile_white", then passes
        /// MarshalAsync a delegate that sends "tile_white" to _map_1.StateMachine.
        /// </summary>
        public void map_1_tile_white()
        {
            Log.Info("Sending event map_1 tile_white");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_white")));
        }

        public void map_1_tile_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_1 tile_white");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_white")));
            }
            else
            {
                _map_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_white"));
            }
        }


        /// <summary>
        /// Plain form for "tile_finish_yellow" on _map_1. It always logs and always marshals
        /// asynchronously through Game.
        /// </summary>
        public void map_1_tile_finish_yellow()
        {
            Log.Info("Sending event map_1 tile_finish_yellow");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_finish_yellow")));
        }

        /// <summary>
        /// The final _Sync method follows the same two-branch rule as the others: log and Marshal
        /// when marshal is true, or an unlogged direct SendEvent on _map_1 when it is false.
        /// </summary>
        public void map_1_tile_finish_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_1 tile_finish_yellow");
                Pulse.ContextMarshaller.Marshal(Game, () => _map_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_finish_yellow")));
            }
            else
            {
                _map_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tile_finish_yellow"));
            }
        }

        #endregion
    }
}
