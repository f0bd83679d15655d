#pragma warning disable 109,1591

using Pulse.Events;

namespace Solrivex.FeaturePlugins.WheelOfWins.BaseViews
{
    public partial class WheelOfWinsViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// The marshal flag picks one of two routes to the same SendEvent. A bare call takes the
        /// default true: the event is logged and handed to ContextMarshaller.Marshal with Game as
        /// the target context. With false, both the log and the marshaller are skipped, so the
        /// state machine is driven on whichever thread made the call.
        /// </summary>
        public void seg_16_sector_1_sector_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_1 sector_red");
                // The lambda reads the _seg_16_sector_1 field when the marshaller invokes it, not
                // when the lambda is created. A node assigned to that field in between is
                // therefore the one that receives the event, and a null field fails only at that
                // later point.
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
            }
            else
            {
                // On the direct path no log line is written, so a trace shows only the marshalled
                // sends. If _seg_16_sector_1 is null, the failure happens here, on the caller's
                // thread.
                _seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
            }
        }
        /// <summary>
        /// This is the fire-and-forget form. The log entry is written on the calling thread before
        /// the send is handed to MarshalAsync, and nothing MarshalAsync gives back is kept or
        /// awaited, so the method returns without waiting on it.
        /// </summary>
        public void seg_16_sector_1_sector_yellow() {
            Log.Info("Sending event seg_16_sector_1 sector_yellow");
            // A new ParamEvent<string> carrying "sector_yellow" is built each time the delegate
            // runs. Nothing here checks that the name is one the state machine knows; the literal
            // is passed through exactly as written.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
        }

        /// <summary>
        /// The log text is identical to that of seg_16_sector_1_sector_yellow, so the log alone
        /// does not show whether the async method or this one sent the event.
        /// </summary>
        public void seg_16_sector_1_sector_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_1 sector_yellow");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
            }
            else
            {
                // With marshal false this line is the whole method, so the event reaches the state
                // machine without going through Game's context.
                _seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
            }
        }
        /// <summary>
        /// Like the other sector_ methods, it differs from its neighbours only in the string
        /// literal, which appears twice: once in the log message and once in the event. Editing one
        /// without the other makes the log report an event that was not sent.
        /// </summary>
        public void seg_16_sector_1_sector_white() {
            Log.Info("Sending event seg_16_sector_1 sector_white");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
        }

        /// <summary>
        /// The default marshal = true means existing callers that pass no argument keep going
        /// through the marshaller. Adding a call with false changes both the thread the event runs
        /// on and whether it is logged.
        /// </summary>
        public void seg_16_sector_1_sector_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_1 sector_white");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
            }
            else
            {
                _seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
            }
        }
        /// <summary>
        /// Sends "sector_black" to the same _seg_16_sector_1 state machine that receives the other
        /// sector_ colours. The order in which callers send these events is up to them; nothing
        /// here prevents two colour events in a row.
        /// </summary>
        public void seg_16_sector_1_sector_black() {
            Log.Info("Sending event seg_16_sector_1 sector_black");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
        }

        /// <summary>
        /// Same two-route pattern as the other _Sync methods, aimed at _seg_16_sector_1 with
        /// "sector_black".
        /// </summary>
        public void seg_16_sector_1_sector_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_1 sector_black");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
            }
            else
            {
                _seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
            }
        }
        /// <summary>
        /// "valueAdd_black" is a separate string from "value_black" and "sector_black". Each is
        /// sent on its own, so triggering one of them sends no other event to the node.
        /// </summary>
        public void seg_16_sector_1_valueAdd_black() {
            Log.Info("Sending event seg_16_sector_1 valueAdd_black");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
        }

        /// <summary>
        /// Mirrors seg_16_sector_1_valueAdd_black. The marshalled branch and the direct branch
        /// build their own ParamEvent, so the event object is never shared between calls.
        /// </summary>
        public void seg_16_sector_1_valueAdd_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_1 valueAdd_black");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
            }
            else
            {
                _seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
            }
        }
        /// <summary>
        /// Sends "value_white" to _seg_16_sector_1 through MarshalAsync, after logging the node and
        /// event name.
        /// </summary>
        public void seg_16_sector_1_value_white() {
            Log.Info("Sending event seg_16_sector_1 value_white");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
        }

        /// <summary>
        /// Blocking or direct counterpart of seg_16_sector_1_value_white, chosen by the marshal
        /// flag.
        /// </summary>
        public void seg_16_sector_1_value_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_1 value_white");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
            }
            else
            {
                _seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
            }
        }
        /// <summary>
        /// Sends "valueAdd_yellow" to the same node as the sector_ and value_ events. All of these
        /// share one StateMachine, so whatever transition one causes is the starting point for the
        /// next.
        /// </summary>
        public void seg_16_sector_1_valueAdd_yellow() {
            Log.Info("Sending event seg_16_sector_1 valueAdd_yellow");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
        }

        /// <summary>
        /// _Sync form for "valueAdd_yellow". The marshal argument is read only once, at the top, to
        /// pick the branch.
        /// </summary>
        public void seg_16_sector_1_valueAdd_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_1 valueAdd_yellow");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
            }
            else
            {
                _seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
            }
        }
        /// <summary>
        /// Queues "value_yellow" for _seg_16_sector_1 on Game's context via MarshalAsync.
        /// </summary>
        public void seg_16_sector_1_value_yellow() {
            Log.Info("Sending event seg_16_sector_1 value_yellow");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
        }

        /// <summary>
        /// Counterpart of seg_16_sector_1_value_yellow using Marshal, or a direct SendEvent when
        /// marshal is false.
        /// </summary>
        public void seg_16_sector_1_value_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_1 value_yellow");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
            }
            else
            {
                _seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
            }
        }
        /// <summary>
        /// Queues "valueAdd_red" for _seg_16_sector_1. Like every plain method here, it takes no
        /// arguments and returns nothing, so the caller gets no indication of whether the event was
        /// handled.
        /// </summary>
        public void seg_16_sector_1_valueAdd_red() {
            Log.Info("Sending event seg_16_sector_1 valueAdd_red");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
        }

        /// <summary>
        /// _Sync form for "valueAdd_red", following the same marshal-or-direct split.
        /// </summary>
        public void seg_16_sector_1_valueAdd_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_1 valueAdd_red");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
            }
            else
            {
                _seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
            }
        }
        /// <summary>
        /// Queues "value_red" for _seg_16_sector_1 after logging it.
        /// </summary>
        public void seg_16_sector_1_value_red() {
            Log.Info("Sending event seg_16_sector_1 value_red");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
        }

        /// <summary>
        /// Counterpart of seg_16_sector_1_value_red. The log line is written only on the marshalled
        /// branch.
        /// </summary>
        public void seg_16_sector_1_value_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_1 value_red");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
            }
            else
            {
                _seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
            }
        }
        /// <summary>
        /// Queues "valueAdd_white" for _seg_16_sector_1.
        /// </summary>
        public void seg_16_sector_1_valueAdd_white() {
            Log.Info("Sending event seg_16_sector_1 valueAdd_white");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
        }

        /// <summary>
        /// _Sync form for "valueAdd_white".
        /// </summary>
        public void seg_16_sector_1_valueAdd_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_1 valueAdd_white");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
            }
            else
            {
                _seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
            }
        }
        /// <summary>
        /// Queues "value_black" for _seg_16_sector_1.
        /// </summary>
        public void seg_16_sector_1_value_black() {
            Log.Info("Sending event seg_16_sector_1 value_black");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
        }

        /// <summary>
        /// _Sync form for "value_black".
        /// </summary>
        public void seg_16_sector_1_value_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_1 value_black");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
            }
            else
            {
                _seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
            }
        }
        /// <summary>
        /// The controller is a separate field, _seg_16_sector_1sectroController, with its own
        /// StateMachine. Events sent here do not reach _seg_16_sector_1, and sector events do not
        /// reach the controller, so a change meant for both needs a call to each. The spelling
        /// sectroController appears unchanged in the field name, the event strings and the log
        /// text.
        /// </summary>
        public void seg_16_sector_1sectroController_sectroController_increase_prize() {
            Log.Info("Sending event seg_16_sector_1sectroController sectroController_increase_prize");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_1sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
        }

        /// <summary>
        /// Same marshal-or-direct split as the sector methods, applied to the controller's state
        /// machine with "sectroController_increase_prize".
        /// </summary>
        public void seg_16_sector_1sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_1sectroController sectroController_increase_prize");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_1sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
            }
            else
            {
                _seg_16_sector_1sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
            }
        }
        /// <summary>
        /// Sends "sectroController_default" to the same controller as the increase_prize event,
        /// through MarshalAsync.
        /// </summary>
        public void seg_16_sector_1sectroController_sectroController_default() {
            Log.Info("Sending event seg_16_sector_1sectroController sectroController_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_1sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
        }

        /// <summary>
        /// _Sync form for "sectroController_default". With marshal false the controller changes
        /// state on the caller's thread.
        /// </summary>
        public void seg_16_sector_1sectroController_sectroController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_1sectroController sectroController_default");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_1sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
            }
            else
            {
                _seg_16_sector_1sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
            }
        }
        /// <summary>
        /// The seg_20 methods repeat the seg_16 ones event for event, with _seg_20_sector_1 as the
        /// target and seg_20_sector_1 in the log prefix. The event strings are the same, so one
        /// name reaches a different node depending on which method is called.
        /// </summary>
        public void seg_20_sector_1_sector_red() {
            Log.Info("Sending event seg_20_sector_1 sector_red");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
        }

        /// <summary>
        /// Same two routes as seg_16_sector_1_sector_red_Sync, but aimed at _seg_20_sector_1.
        /// </summary>
        public void seg_20_sector_1_sector_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_1 sector_red");
                // As in the other marshalled lambdas, the _seg_20_sector_1 field is read when the
                // delegate runs, not when Marshal is called.
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
            }
            else
            {
                _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
            }
        }
        /// <summary>
        /// Queues "sector_yellow" for _seg_20_sector_1.
        /// </summary>
        public void seg_20_sector_1_sector_yellow() {
            Log.Info("Sending event seg_20_sector_1 sector_yellow");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
        }

        /// <summary>
        /// _Sync form for "sector_yellow" on seg_20.
        /// </summary>
        public void seg_20_sector_1_sector_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_1 sector_yellow");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
            }
            else
            {
                _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
            }
        }
        /// <summary>
        /// Queues "sector_white" for _seg_20_sector_1.
        /// </summary>
        public void seg_20_sector_1_sector_white() {
            Log.Info("Sending event seg_20_sector_1 sector_white");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
        }

        /// <summary>
        /// _Sync form for "sector_white" on seg_20.
        /// </summary>
        public void seg_20_sector_1_sector_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_1 sector_white");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
            }
            else
            {
                _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
            }
        }
        /// <summary>
        /// Queues "sector_black" for _seg_20_sector_1.
        /// </summary>
        public void seg_20_sector_1_sector_black() {
            Log.Info("Sending event seg_20_sector_1 sector_black");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
        }

        /// <summary>
        /// _Sync form for "sector_black" on seg_20.
        /// </summary>
        public void seg_20_sector_1_sector_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_1 sector_black");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
            }
            else
            {
                _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
            }
        }
        /// <summary>
        /// Queues "valueAdd_black" for _seg_20_sector_1. It is independent of the seg_16 call with
        /// the same event name, so calling one does not affect the other node.
        /// </summary>
        public void seg_20_sector_1_valueAdd_black() {
            Log.Info("Sending event seg_20_sector_1 valueAdd_black");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
        }

        /// <summary>
        /// _Sync form for "valueAdd_black" on seg_20.
        /// </summary>
        public void seg_20_sector_1_valueAdd_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_1 valueAdd_black");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
            }
            else
            {
                _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
            }
        }
        /// <summary>
        /// Queues "value_white" for _seg_20_sector_1.
        /// </summary>
        public void seg_20_sector_1_value_white() {
            Log.Info("Sending event seg_20_sector_1 value_white");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
        }

        /// <summary>
        /// _Sync form for "value_white" on seg_20.
        /// </summary>
        public void seg_20_sector_1_value_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_1 value_white");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
            }
            else
            {
                _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
            }
        }
        /// <summary>
        /// Queues "valueAdd_yellow" for _seg_20_sector_1.
        /// </summary>
        public void seg_20_sector_1_valueAdd_yellow() {
            Log.Info("Sending event seg_20_sector_1 valueAdd_yellow");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
        }

        /// <summary>
        /// _Sync form for "valueAdd_yellow" on seg_20.
        /// </summary>
        public void seg_20_sector_1_valueAdd_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_1 valueAdd_yellow");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
            }
            else
            {
                _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
            }
        }
        /// <summary>
        /// Queues "value_yellow" for _seg_20_sector_1.
        /// </summary>
        public void seg_20_sector_1_value_yellow() {
            Log.Info("Sending event seg_20_sector_1 value_yellow");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
        }

        /// <summary>
        /// _Sync form for "value_yellow" on seg_20.
        /// </summary>
        public void seg_20_sector_1_value_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_1 value_yellow");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
            }
            else
            {
                _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
            }
        }
        /// <summary>
        /// Queues "valueAdd_red" for _seg_20_sector_1.
        /// </summary>
        public void seg_20_sector_1_valueAdd_red() {
            Log.Info("Sending event seg_20_sector_1 valueAdd_red");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
        }

        /// <summary>
        /// _Sync form for "valueAdd_red" on seg_20.
        /// </summary>
        public void seg_20_sector_1_valueAdd_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_1 valueAdd_red");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
            }
            else
            {
                _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
            }
        }
        /// <summary>
        /// Queues "value_red" for _seg_20_sector_1.
        /// </summary>
        public void seg_20_sector_1_value_red() {
            Log.Info("Sending event seg_20_sector_1 value_red");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
        }

        /// <summary>
        /// _Sync form for "value_red" on seg_20.
        /// </summary>
        public void seg_20_sector_1_value_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_1 value_red");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
            }
            else
            {
                _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
            }
        }
        /// <summary>
        /// Queues "valueAdd_white" for _seg_20_sector_1.
        /// </summary>
        public void seg_20_sector_1_valueAdd_white() {
            Log.Info("Sending event seg_20_sector_1 valueAdd_white");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
        }

        /// <summary>
        /// _Sync form for "valueAdd_white" on seg_20.
        /// </summary>
        public void seg_20_sector_1_valueAdd_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_1 valueAdd_white");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
            }
            else
            {
                _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
            }
        }
        /// <summary>
        /// Queues "value_black" for _seg_20_sector_1.
        /// </summary>
        public void seg_20_sector_1_value_black() {
            Log.Info("Sending event seg_20_sector_1 value_black");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
        }

        /// <summary>
        /// _Sync form for "value_black" on seg_20.
        /// </summary>
        public void seg_20_sector_1_value_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_1 value_black");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
            }
            else
            {
                _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
            }
        }
        /// <summary>
        /// Targets _seg_20_sector_1sectroController, the controller paired by name with
        /// _seg_20_sector_1. As with seg_16, it has its own StateMachine, separate from the sector
        /// node's.
        /// </summary>
        public void seg_20_sector_1sectroController_sectroController_increase_prize() {
            Log.Info("Sending event seg_20_sector_1sectroController sectroController_increase_prize");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_1sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
        }

        /// <summary>
        /// _Sync form for "sectroController_increase_prize" on the seg_20 controller.
        /// </summary>
        public void seg_20_sector_1sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_1sectroController sectroController_increase_prize");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_1sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
            }
            else
            {
                _seg_20_sector_1sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
            }
        }
        /// <summary>
        /// Queues "sectroController_default" for the seg_20 controller.
        /// </summary>
        public void seg_20_sector_1sectroController_sectroController_default() {
            Log.Info("Sending event seg_20_sector_1sectroController sectroController_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_1sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
        }

        /// <summary>
        /// _Sync form for "sectroController_default" on the seg_20 controller.
        /// </summary>
        public void seg_20_sector_1sectroController_sectroController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_1sectroController sectroController_default");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_1sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
            }
            else
            {
                _seg_20_sector_1sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
            }
        }
        /// <summary>
        /// The seg_8 methods target _seg_8_sector_0 and use the same event strings and the same
        /// two-form pattern as seg_16 and seg_20.
        /// </summary>
        public void seg_8_sector_0_sector_red() {
            Log.Info("Sending event seg_8_sector_0 sector_red");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
        }

        /// <summary>
        /// _Sync form for "sector_red" on seg_8. With marshal false, no log entry records the
        /// event.
        /// </summary>
        public void seg_8_sector_0_sector_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_0 sector_red");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
            }
            else
            {
                _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
            }
        }
        /// <summary>
        /// Queues "sector_yellow" for _seg_8_sector_0.
        /// </summary>
        public void seg_8_sector_0_sector_yellow() {
            Log.Info("Sending event seg_8_sector_0 sector_yellow");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
        }

        /// <summary>
        /// _Sync form for "sector_yellow" on seg_8.
        /// </summary>
        public void seg_8_sector_0_sector_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_0 sector_yellow");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
            }
            else
            {
                _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
            }
        }
        /// <summary>
        /// Queues "sector_white" for _seg_8_sector_0.
        /// </summary>
        public void seg_8_sector_0_sector_white() {
            Log.Info("Sending event seg_8_sector_0 sector_white");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
        }

        /// <summary>
        /// _Sync form for "sector_white" on seg_8.
        /// </summary>
        public void seg_8_sector_0_sector_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_0 sector_white");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
            }
            else
            {
                _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
            }
        }
        /// <summary>
        /// Queues "sector_black" for _seg_8_sector_0.
        /// </summary>
        public void seg_8_sector_0_sector_black() {
            Log.Info("Sending event seg_8_sector_0 sector_black");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
        }

        /// <summary>
        /// _Sync form for "sector_black" on seg_8.
        /// </summary>
        public void seg_8_sector_0_sector_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_0 sector_black");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
            }
            else
            {
                _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
            }
        }
        /// <summary>
        /// Queues "valueAdd_black" for _seg_8_sector_0 through MarshalAsync, logging first like the
        /// other plain methods.
        /// </summary>
        public void seg_8_sector_0_valueAdd_black() {
            Log.Info("Sending event seg_8_sector_0 valueAdd_black");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
        }
    }
}
