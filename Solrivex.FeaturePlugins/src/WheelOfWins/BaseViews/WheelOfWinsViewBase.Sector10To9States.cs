/*
 * Turns named wheel-sector commands into string events for node state machines. Every method here
 * wraps one fixed event name in a new ParamEvent<string> and sends it to the StateMachine of one
 * node field: either a sector node such as _seg_16_sector_10, or its companion
 * _seg_16_sector_10sectroController. The plain methods log the event and pass the send to
 * ContextMarshaller.MarshalAsync, with Game as the context argument. The _Sync methods take a
 * marshal flag. When it is true they log and go through ContextMarshaller.Marshal; when it is
 * false they send directly on the calling thread and write no log. No state is kept between calls,
 * and each call builds and sends its own event object.
 */
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.WheelOfWins.BaseViews
{
    public partial class WheelOfWinsViewBase : Node
    {
        /// <summary>
        /// Sends valueAdd_white to the seg_12 sector-10 node, with the marshal flag choosing
        /// between routing through ContextMarshaller and calling the state machine in place.
        /// Because marshal defaults to true, a call with no argument takes the logged, marshalled
        /// route. C# compiles default parameter values into each call site, so changing this
        /// default reaches existing callers only once they are recompiled.
        /// </summary>
        public void seg_12_sector_10_valueAdd_white_Sync(bool marshal = true)
        {
            // Example: seg_12_sector_10_valueAdd_white_Sync() enters this branch and logs, whereas
            // seg_12_sector_10_valueAdd_white_Sync(false) goes to the else branch and produces no
            // log line at all.
            if (marshal)
            {
                // The log line is written before the send is attempted, so it records a request
                // rather than a delivered event, and it still appears if the send later throws.
                Log.Info($"Sending event seg_12_sector_10 valueAdd_white");
                // The lambda captures this, not the node itself. So _seg_12_sector_10 is read, and
                // the ParamEvent is created, only when Marshal runs the delegate. If the field is
                // reassigned or cleared in between, that changes which node, if any, receives the
                // event.
                ContextMarshaller.Marshal(Game, () => _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
            }
            else
            {
                // This branch bypasses ContextMarshaller, so SendEvent runs on whatever thread
                // called the method. Any exception from it, including one caused by a null field,
                // surfaces directly in the caller.
                _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
            }
        }
        /// <summary>
        /// Fire-and-forget form: there is no flag, the log always comes before the request, and
        /// whatever MarshalAsync returns is discarded. The caller therefore gets no handle on when,
        /// or whether, the send completes.
        /// </summary>
        public void seg_12_sector_10_value_black()
        {
            // The message is an interpolated string with no placeholders, so it is effectively
            // constant. It names the field without its leading underscore, followed by the event
            // name.
            Log.Info($"Sending event seg_12_sector_10 value_black");
            // The event string must match the name the state machine expects character for
            // character, including case; value_black and valueAdd_black are different events.
            ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
        }
        /// <summary>
        /// Sends the same value_black string as the method above. Keep the two strings identical
        /// when editing, or the async and synchronous routes will drive the state machine
        /// differently.
        /// </summary>
        public void seg_12_sector_10_value_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                // Logging happens only inside the marshalled branch, so log output shows every
                // marshalled send but none of the direct ones.
                Log.Info($"Sending event seg_12_sector_10 value_black");
                // Marshal is the non-async counterpart used in the marshalled branch of every
                // _Sync method, again with Game as the context argument and a lambda that builds
                // the event when it runs.
                ContextMarshaller.Marshal(Game, () => _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
            }
            else
            {
                // Direct send: no log and no marshalling, matching the else branch of every other
                // _Sync method.
                _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
            }
        }
        /// <summary>
        /// Targets a separate node, _seg_12_sector_10sectroController, whose state machine is
        /// distinct from the sector node's. The controller events carry the sectroController_
        /// prefix, which no sector-node method in this document sends.
        /// </summary>
        public void seg_12_sector_10sectroController_sectroController_increase_prize()
        {
            // A typical line reads "Sending event seg_12_sector_10sectroController
            // sectroController_increase_prize": the node name is followed by the full event name.
            Log.Info($"Sending event seg_12_sector_10sectroController sectroController_increase_prize");
            // As in the sector methods, the controller field is read inside the lambda. A
            // controller that is replaced before MarshalAsync runs the delegate therefore receives
            // the event in place of the one present at call time.
            ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_10sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
        }
        /// <summary>
        /// Same controller target and event string as the async form above; the marshal flag picks
        /// between a logged Marshal call and an unlogged direct SendEvent.
        /// </summary>
        public void seg_12_sector_10sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event seg_12_sector_10sectroController sectroController_increase_prize");
                // The lambda passed to Marshal has the same body as the one used with
                // MarshalAsync; only the marshaller entry point differs between the two forms.
                ContextMarshaller.Marshal(Game, () => _seg_12_sector_10sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
            }
            else
            {
                // A null _seg_12_sector_10sectroController throws NullReferenceException here on
                // the caller's thread, because StateMachine is dereferenced immediately rather
                // than inside a delegate.
                _seg_12_sector_10sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
            }
        }
        /// <summary>
        /// Sends sectroController_default to the seg_12 controller node. Like every event in this
        /// document it is a bare name in a ParamEvent&lt;string&gt;, so no amount or other data
        /// travels with it.
        /// </summary>
        public void seg_12_sector_10sectroController_sectroController_default()
        {
            Log.Info($"Sending event seg_12_sector_10sectroController sectroController_default");
            ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_10sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
        }
        /// <summary>
        /// Synchronous pair of the default event; the same event string is built in both branches,
        /// so switching the flag changes only the route and the logging, not what the machine
        /// receives.
        /// </summary>
        public void seg_12_sector_10sectroController_sectroController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event seg_12_sector_10sectroController sectroController_default");
                // Example: calling with marshal left at true logs "Sending event
                // seg_12_sector_10sectroController sectroController_default" and then hands the
                // send to Marshal.
                ContextMarshaller.Marshal(Game, () => _seg_12_sector_10sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
            }
            else
            {
                _seg_12_sector_10sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
            }
        }
        /// <summary>
        /// The same pattern repeats for the seg_16 sector-10 node. First come four sector_ colour
        /// events (red, yellow, white, black), then valueAdd_ and value_ colour events, each in an
        /// async and a _Sync form.
        /// </summary>
        public void seg_16_sector_10_sector_red()
        {
            Log.Info($"Sending event seg_16_sector_10 sector_red");
            // Each node name appears in the log text and in every field reference of both forms,
            // so renaming a node means editing all of those places consistently.
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
        }
        /// <summary>
        /// With marshal true, sector_red is logged and marshalled; with false it reaches
        /// _seg_16_sector_10.StateMachine immediately, so callers choose per call rather than per
        /// node.
        /// </summary>
        public void seg_16_sector_10_sector_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event seg_16_sector_10 sector_red");
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
            }
            else
            {
                _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
            }
        }
        /// <summary>
        /// Same node as sector_red; only the colour word in the event string differs, and the state
        /// machine alone decides what each colour event does.
        /// </summary>
        public void seg_16_sector_10_sector_yellow()
        {
            Log.Info($"Sending event seg_16_sector_10 sector_yellow");
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
        }
        public void seg_16_sector_10_sector_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event seg_16_sector_10 sector_yellow");
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
            }
            else
            {
                _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
            }
        }
        /// <summary>
        /// Each colour is its own event string and its own method pair, so supporting another
        /// colour needs a new pair of methods rather than a parameter.
        /// </summary>
        public void seg_16_sector_10_sector_white()
        {
            Log.Info($"Sending event seg_16_sector_10 sector_white");
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
        }
        public void seg_16_sector_10_sector_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event seg_16_sector_10 sector_white");
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
            }
            else
            {
                _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
            }
        }
        /// <summary>
        /// sector_black completes the four sector_ colours for this node; the valueAdd_ and value_
        /// events that follow go to the same _seg_16_sector_10 machine.
        /// </summary>
        public void seg_16_sector_10_sector_black()
        {
            Log.Info($"Sending event seg_16_sector_10 sector_black");
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
        }
        public void seg_16_sector_10_sector_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event seg_16_sector_10 sector_black");
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
            }
            else
            {
                _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
            }
        }
        /// <summary>
        /// valueAdd_ events use the same target node and marshalling as sector_ events; only the
        /// string differs, so the names are the sole way the machine tells them apart.
        /// </summary>
        public void seg_16_sector_10_valueAdd_black()
        {
            Log.Info($"Sending event seg_16_sector_10 valueAdd_black");
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
        }
        /// <summary>
        /// The marshal flag is not stored anywhere; each call decides its own route, and two calls
        /// with different flags may reach the machine by different paths.
        /// </summary>
        public void seg_16_sector_10_valueAdd_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event seg_16_sector_10 valueAdd_black");
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
            }
            else
            {
                _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
            }
        }
        /// <summary>
        /// value_white follows valueAdd_black in source order, so methods are not grouped by
        /// colour. Find an event by its exact name rather than by its position here.
        /// </summary>
        public void seg_16_sector_10_value_white()
        {
            Log.Info($"Sending event seg_16_sector_10 value_white");
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
        }
        /// <summary>
        /// As in every _Sync method, the unmarshalled branch skips the log, so a trace built from
        /// log lines will not include direct value_white sends.
        /// </summary>
        public void seg_16_sector_10_value_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event seg_16_sector_10 value_white");
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
            }
            else
            {
                _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
            }
        }
        /// <summary>
        /// valueAdd_yellow and value_yellow are two separate strings sent to the same machine.
        /// Calling one never sends the other, and no method here sends both.
        /// </summary>
        public void seg_16_sector_10_valueAdd_yellow()
        {
            Log.Info($"Sending event seg_16_sector_10 valueAdd_yellow");
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
        }
        public void seg_16_sector_10_valueAdd_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event seg_16_sector_10 valueAdd_yellow");
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
            }
            else
            {
                _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
            }
        }
        /// <summary>
        /// Because the lambda builds a new ParamEvent each time it runs, no event object is shared
        /// between calls or reused by the async and sync forms.
        /// </summary>
        public void seg_16_sector_10_value_yellow()
        {
            Log.Info($"Sending event seg_16_sector_10 value_yellow");
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
        }
        public void seg_16_sector_10_value_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event seg_16_sector_10 value_yellow");
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
            }
            else
            {
                _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
            }
        }
        /// <summary>
        /// valueAdd_red follows the same shape as the other valueAdd_ methods: log, then
        /// MarshalAsync with a lambda that reads _seg_16_sector_10 when it executes.
        /// </summary>
        public void seg_16_sector_10_valueAdd_red()
        {
            Log.Info($"Sending event seg_16_sector_10 valueAdd_red");
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
        }
        public void seg_16_sector_10_valueAdd_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event seg_16_sector_10 valueAdd_red");
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
            }
            else
            {
                _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
            }
        }
        /// <summary>
        /// value_red is distinct from sector_red, which is sent to the same node earlier in this
        /// block; the prefix alone separates them.
        /// </summary>
        public void seg_16_sector_10_value_red()
        {
            Log.Info($"Sending event seg_16_sector_10 value_red");
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
        }
        /// <summary>
        /// Example: seg_16_sector_10_value_red_Sync(false) sends
        /// ParamEvent&lt;string&gt;("value_red") straight to _seg_16_sector_10.StateMachine with no
        /// log. seg_16_sector_10_value_red_Sync() logs "Sending event seg_16_sector_10 value_red"
        /// and goes through Marshal.
        /// </summary>
        public void seg_16_sector_10_value_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event seg_16_sector_10 value_red");
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
            }
            else
            {
                _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
            }
        }
        /// <summary>
        /// Last of the valueAdd_ colours for seg_16; each of the four colours has both a valueAdd_
        /// and a value_ pair for this node.
        /// </summary>
        public void seg_16_sector_10_valueAdd_white()
        {
            Log.Info($"Sending event seg_16_sector_10 valueAdd_white");
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
        }
        public void seg_16_sector_10_valueAdd_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event seg_16_sector_10 valueAdd_white");
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
            }
            else
            {
                _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
            }
        }
        /// <summary>
        /// value_black ends the seg_16 sector-node events; the methods that follow switch targets
        /// to the seg_16 controller node.
        /// </summary>
        public void seg_16_sector_10_value_black()
        {
            Log.Info($"Sending event seg_16_sector_10 value_black");
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
        }
        public void seg_16_sector_10_value_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event seg_16_sector_10 value_black");
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
            }
            else
            {
                _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
            }
        }
        /// <summary>
        /// Switches target to _seg_16_sector_10sectroController. The event name is the same
        /// sectroController_increase_prize used for seg_12, but it goes to this segment's own
        /// controller field.
        /// </summary>
        public void seg_16_sector_10sectroController_sectroController_increase_prize()
        {
            Log.Info($"Sending event seg_16_sector_10sectroController sectroController_increase_prize");
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_10sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
        }
        /// <summary>
        /// Same flag handling as every other _Sync method; passing false here sends synchronously
        /// to the seg_16 controller machine with no log line.
        /// </summary>
        public void seg_16_sector_10sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event seg_16_sector_10sectroController sectroController_increase_prize");
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_10sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
            }
            else
            {
                _seg_16_sector_10sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
            }
        }
        /// <summary>
        /// sectroController_default for the seg_16 controller, built and routed exactly like the
        /// seg_12 version, with only the field and log prefix changed.
        /// </summary>
        public void seg_16_sector_10sectroController_sectroController_default()
        {
            Log.Info($"Sending event seg_16_sector_10sectroController sectroController_default");
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_10sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
        }
        public void seg_16_sector_10sectroController_sectroController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event seg_16_sector_10sectroController sectroController_default");
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_10sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
            }
            else
            {
                _seg_16_sector_10sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
            }
        }
        /// <summary>
        /// The seg_20 block repeats the seg_16 block event for event and in the same order: four
        /// sector_ colours, the valueAdd_ and value_ colours, then two controller events.
        /// </summary>
        public void seg_20_sector_10_sector_red()
        {
            Log.Info($"Sending event seg_20_sector_10 sector_red");
            // Only the field _seg_20_sector_10 and the log prefix change from the seg_16 version;
            // the event strings stay the same, so each segment's machine receives identical names.
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
        }
        public void seg_20_sector_10_sector_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event seg_20_sector_10 sector_red");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
            }
            else
            {
                _seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
            }
        }
        public void seg_20_sector_10_sector_yellow()
        {
            Log.Info($"Sending event seg_20_sector_10 sector_yellow");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
        }
        public void seg_20_sector_10_sector_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event seg_20_sector_10 sector_yellow");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
            }
            else
            {
                _seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
            }
        }
        /// <summary>
        /// The async form returns as soon as MarshalAsync returns, whether or not sector_white has
        /// yet reached the seg_20 machine.
        /// </summary>
        public void seg_20_sector_10_sector_white()
        {
            Log.Info($"Sending event seg_20_sector_10 sector_white");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
        }
        public void seg_20_sector_10_sector_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event seg_20_sector_10 sector_white");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
            }
            else
            {
                _seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
            }
        }
        public void seg_20_sector_10_sector_black()
        {
            Log.Info($"Sending event seg_20_sector_10 sector_black");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
        }
        public void seg_20_sector_10_sector_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event seg_20_sector_10 sector_black");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
            }
            else
            {
                _seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
            }
        }
        /// <summary>
        /// valueAdd_black on seg_20 goes through the same fire-and-forget path as the matching
        /// seg_16 and seg_12 methods, targeting this segment's field.
        /// </summary>
        public void seg_20_sector_10_valueAdd_black()
        {
            Log.Info($"Sending event seg_20_sector_10 valueAdd_black");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
        }
        public void seg_20_sector_10_valueAdd_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event seg_20_sector_10 valueAdd_black");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
            }
            else
            {
                _seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
            }
        }
        /// <summary>
        /// value_white for seg_20; as elsewhere, a null _seg_20_sector_10 fails inside the delegate
        /// rather than in this method.
        /// </summary>
        public void seg_20_sector_10_value_white()
        {
            Log.Info($"Sending event seg_20_sector_10 value_white");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
        }
        public void seg_20_sector_10_value_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event seg_20_sector_10 value_white");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
            }
            else
            {
                _seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
            }
        }
        public void seg_20_sector_10_valueAdd_yellow()
        {
            Log.Info($"Sending event seg_20_sector_10 valueAdd_yellow");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
        }
        public void seg_20_sector_10_valueAdd_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event seg_20_sector_10 valueAdd_yellow");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
            }
            else
            {
                _seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
            }
        }
        /// <summary>
        /// value_yellow for seg_20; the log line is written even if the later send fails, so log
        /// output alone does not confirm delivery.
        /// </summary>
        public void seg_20_sector_10_value_yellow()
        {
            Log.Info($"Sending event seg_20_sector_10 value_yellow");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
        }
        public void seg_20_sector_10_value_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event seg_20_sector_10 value_yellow");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
            }
            else
            {
                _seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
            }
        }
        public void seg_20_sector_10_valueAdd_red()
        {
            Log.Info($"Sending event seg_20_sector_10 valueAdd_red");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
        }
        public void seg_20_sector_10_valueAdd_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event seg_20_sector_10 valueAdd_red");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
            }
            else
            {
                _seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
            }
        }
        /// <summary>
        /// value_red for seg_20; the only difference from the seg_16 method is the field the lambda
        /// reads and the log prefix.
        /// </summary>
        public void seg_20_sector_10_value_red()
        {
            Log.Info($"Sending event seg_20_sector_10 value_red");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
        }
        public void seg_20_sector_10_value_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event seg_20_sector_10 value_red");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
            }
            else
            {
                _seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
            }
        }
        public void seg_20_sector_10_valueAdd_white()
        {
            Log.Info($"Sending event seg_20_sector_10 valueAdd_white");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
        }
        public void seg_20_sector_10_valueAdd_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event seg_20_sector_10 valueAdd_white");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
            }
            else
            {
                _seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
            }
        }
        /// <summary>
        /// value_black closes the seg_20 sector-node events; both routes send the same string and
        /// differ only in logging and marshalling.
        /// </summary>
        public void seg_20_sector_10_value_black()
        {
            Log.Info($"Sending event seg_20_sector_10 value_black");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
        }
        public void seg_20_sector_10_value_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event seg_20_sector_10 value_black");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
            }
            else
            {
                _seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
            }
        }
        /// <summary>
        /// Controller events for seg_20 target _seg_20_sector_10sectroController, separate from
        /// both _seg_20_sector_10 and the other segments' controllers.
        /// </summary>
        public void seg_20_sector_10sectroController_sectroController_increase_prize()
        {
            Log.Info($"Sending event seg_20_sector_10sectroController sectroController_increase_prize");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_10sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
        }
        public void seg_20_sector_10sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event seg_20_sector_10sectroController sectroController_increase_prize");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_10sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
            }
            else
            {
                _seg_20_sector_10sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
            }
        }
        /// <summary>
        /// Default event for the seg_20 controller, routed through MarshalAsync like every other
        /// method without the _Sync suffix.
        /// </summary>
        public void seg_20_sector_10sectroController_sectroController_default()
        {
            Log.Info($"Sending event seg_20_sector_10sectroController sectroController_default");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_10sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
        }
        /// <summary>
        /// Sync default for seg_20; leaving marshal at true logs and uses Marshal, while false
        /// sends directly with no log line.
        /// </summary>
        public void seg_20_sector_10sectroController_sectroController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event seg_20_sector_10sectroController sectroController_default");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_10sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
            }
            else
            {
                _seg_20_sector_10sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
            }
        }
        /// <summary>
        /// Targets _seg_12_sector_9, a separate node from _seg_12_sector_10, using the same
        /// log-then-MarshalAsync shape as the other plain methods.
        /// </summary>
        public void seg_12_sector_9_sector_red()
        {
            Log.Info($"Sending event seg_12_sector_9 sector_red");
            // The sector_red string matches the one sent to the sector-10 nodes, but it goes to
            // the sector-9 node's own state machine.
            ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
        }
    }
}
