/*
 * Sends named string events to the state machines of the wheel's sector nodes and their
 * sectroController nodes, with one public method per target field and event name. Each event has
 * two forms. The plain method logs, then hands a send lambda and Game to
 * ContextMarshaller.MarshalAsync. The _Sync method uses its marshal flag to choose between logging
 * plus ContextMarshaller.Marshal and sending directly on the calling thread. No method keeps
 * state; each send reads a node field of the partial class and wraps the event name in a new
 * ParamEvent<string>, and the string is the only payload.
 */
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.WheelOfWins.BaseViews
{
    public partial class WheelOfWinsViewBase : Node
    {
        /// <summary>
        /// Sync form for _seg_20_sector_2 and the valueAdd_white event. With the default marshal =
        /// true, the send goes through ContextMarshaller.Marshal. With false, it goes straight to
        /// the state machine on the caller's thread before this method returns.
        /// </summary>
        public void seg_20_sector_2_valueAdd_white_Sync(bool marshal = true)
        {
            // Callers that omit the argument land here, because the parameter defaults to true;
            // only an explicit false reaches the direct branch.
            if (marshal)
            {
                // Only the marshalled branch writes a log line, so a direct send of the same event
                // leaves no entry from this method.
                Log.Info("Sending event seg_20_sector_2 valueAdd_white");
                // The lambda captures this and reads _seg_20_sector_2 when it runs, not when it is
                // handed over. If the field is reassigned in between, the node that is current at
                // run time receives the event.
                ContextMarshaller.Marshal(Game, 
                    () => _seg_20_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
            }
            else
            {
                // Direct path with no marshaller and no log. If _seg_20_sector_2 or its
                // StateMachine is null, the NullReferenceException surfaces here in the caller,
                // not inside a marshalled callback.
                _seg_20_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
            }
        }

        /// <summary>
        /// Fire-and-forget form for value_black on _seg_20_sector_2. It has no marshal flag and no
        /// return value, so nothing here lets the caller observe when or whether the event was
        /// delivered.
        /// </summary>
        public void seg_20_sector_2_value_black()
        {
            Log.Info("Sending event seg_20_sector_2 value_black");
            // The task-like result of MarshalAsync, if any, is discarded; any exception thrown by
            // the lambda is not seen by this method's caller.
            ContextMarshaller.MarshalAsync(Game, 
                () => _seg_20_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
        }
        /// <summary>
        /// Counterpart of the method above that can skip marshalling. For example,
        /// seg_20_sector_2_value_black_Sync(false) bypasses the log and ContextMarshaller and sends
        /// "value_black" immediately.
        /// </summary>
        public void seg_20_sector_2_value_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_2 value_black");
                // The ParamEvent is constructed inside the lambda, so a new instance is made each
                // time the lambda runs rather than once per method call.
                ContextMarshaller.Marshal(Game, 
                    () => _seg_20_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
            }
            else
            {
                // Unmarshalled send of the same event name as the branch above; the two branches
                // differ only in routing and logging, not in the event sent.
                _seg_20_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
            }
        }

        /// <summary>
        /// Targets _seg_20_sector_2sectroController, a separate field from _seg_20_sector_2, so
        /// this event goes to a different state machine than the sector events above.
        /// </summary>
        public void seg_20_sector_2sectroController_sectroController_increase_prize()
        {
            Log.Info("Sending event seg_20_sector_2sectroController sectroController_increase_prize");
            // The event name keeps its sectroController_ prefix as it stands; because the name is
            // only a string, a misspelling here still compiles.
            ContextMarshaller.MarshalAsync(Game, 
                () => _seg_20_sector_2sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
        }
        /// <summary>
        /// Sync form of the increase_prize event for the same controller field. marshal chooses
        /// between Marshal with logging and an immediate direct send.
        /// </summary>
        public void seg_20_sector_2sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_2sectroController sectroController_increase_prize");
                ContextMarshaller.Marshal(Game, 
                    () => _seg_20_sector_2sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
            }
            else
            {
                // With marshal false, the controller receives sectroController_increase_prize
                // synchronously before this method returns.
                _seg_20_sector_2sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
            }
        }

        /// <summary>
        /// Sends sectroController_default to the same controller field, through the asynchronous
        /// marshaller.
        /// </summary>
        public void seg_20_sector_2sectroController_sectroController_default()
        {
            Log.Info("Sending event seg_20_sector_2sectroController sectroController_default");
            ContextMarshaller.MarshalAsync(Game, 
                () => _seg_20_sector_2sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
        }
        /// <summary>
        /// Sync form of the default event. The branching pattern matches every other _Sync method
        /// in this class.
        /// </summary>
        public void seg_20_sector_2sectroController_sectroController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_2sectroController sectroController_default");
                // Game is passed as the marshalling context on every call; the direct branch below
                // does not use it.
                ContextMarshaller.Marshal(Game, 
                    () => _seg_20_sector_2sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
            }
            else
            {
                _seg_20_sector_2sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
            }
        }

        /// <summary>
        /// First method for _seg_8_sector_1. The sector_ events for this field come in four
        /// colours, red, yellow, white and black, each with an async and a Sync method.
        /// </summary>
        public void seg_8_sector_1_sector_red()
        {
            Log.Info("Sending event seg_8_sector_1 sector_red");
            // The log line is written before MarshalAsync is called, so it records the request
            // even if the send later runs late or fails.
            ContextMarshaller.MarshalAsync(Game, 
                () => _seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
        }
        /// <summary>
        /// Trace of seg_8_sector_1_sector_red_Sync() with no argument: marshal is true, the message
        /// is logged, then Marshal runs the lambda that sends "sector_red" to _seg_8_sector_1.
        /// </summary>
        public void seg_8_sector_1_sector_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_1 sector_red");
                ContextMarshaller.Marshal(Game, 
                    () => _seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
            }
            else
            {
                // A null _seg_8_sector_1 throws here directly; in the marshalled branch above, the
                // same null is only discovered when the lambda executes.
                _seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
            }
        }

        /// <summary>
        /// Same routing as sector_red, with the string "sector_yellow"; the method name, the log
        /// text and the event string all carry the same suffix.
        /// </summary>
        public void seg_8_sector_1_sector_yellow()
        {
            Log.Info("Sending event seg_8_sector_1 sector_yellow");
            ContextMarshaller.MarshalAsync(Game, 
                () => _seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
        }
        public void seg_8_sector_1_sector_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_1 sector_yellow");
                ContextMarshaller.Marshal(Game, 
                    () => _seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
            }
            else
            {
                _seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
            }
        }

        /// <summary>
        /// sector_white event for _seg_8_sector_1, sent asynchronously with logging.
        /// </summary>
        public void seg_8_sector_1_sector_white()
        {
            Log.Info("Sending event seg_8_sector_1 sector_white");
            ContextMarshaller.MarshalAsync(Game, 
                () => _seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
        }
        public void seg_8_sector_1_sector_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_1 sector_white");
                ContextMarshaller.Marshal(Game, 
                    () => _seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
            }
            else
            {
                _seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
            }
        }

        /// <summary>
        /// sector_black event for _seg_8_sector_1; this completes the four sector_ colours for this
        /// field.
        /// </summary>
        public void seg_8_sector_1_sector_black()
        {
            Log.Info("Sending event seg_8_sector_1 sector_black");
            ContextMarshaller.MarshalAsync(Game, 
                () => _seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
        }
        public void seg_8_sector_1_sector_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_1 sector_black");
                ContextMarshaller.Marshal(Game, 
                    () => _seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
            }
            else
            {
                _seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
            }
        }

        /// <summary>
        /// Starts the valueAdd_ events for _seg_8_sector_1. They are separate strings from the
        /// value_ events that follow and are sent to the same state machine.
        /// </summary>
        public void seg_8_sector_1_valueAdd_black()
        {
            Log.Info("Sending event seg_8_sector_1 valueAdd_black");
            ContextMarshaller.MarshalAsync(Game, 
                () => _seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
        }
        /// <summary>
        /// Sync form of valueAdd_black; marshal = false sends immediately and writes no log entry.
        /// </summary>
        public void seg_8_sector_1_valueAdd_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_1 valueAdd_black");
                ContextMarshaller.Marshal(Game, 
                    () => _seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
            }
            else
            {
                _seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
            }
        }

        /// <summary>
        /// Sends value_white, which is distinct from valueAdd_white further down even though both
        /// go to _seg_8_sector_1.
        /// </summary>
        public void seg_8_sector_1_value_white()
        {
            Log.Info("Sending event seg_8_sector_1 value_white");
            ContextMarshaller.MarshalAsync(Game, 
                () => _seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
        }
        /// <summary>
        /// Trace of seg_8_sector_1_value_white_Sync(false): the if fails, so the else branch sends
        /// new ParamEvent&lt;string&gt;("value_white") straight to _seg_8_sector_1.StateMachine.
        /// </summary>
        public void seg_8_sector_1_value_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_1 value_white");
                ContextMarshaller.Marshal(Game, 
                    () => _seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
            }
            else
            {
                _seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
            }
        }

        /// <summary>
        /// valueAdd_yellow event for _seg_8_sector_1 through MarshalAsync.
        /// </summary>
        public void seg_8_sector_1_valueAdd_yellow()
        {
            Log.Info("Sending event seg_8_sector_1 valueAdd_yellow");
            ContextMarshaller.MarshalAsync(Game, 
                () => _seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
        }
        public void seg_8_sector_1_valueAdd_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_1 valueAdd_yellow");
                ContextMarshaller.Marshal(Game, 
                    () => _seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
            }
            else
            {
                _seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
            }
        }

        /// <summary>
        /// value_yellow event for _seg_8_sector_1 through MarshalAsync.
        /// </summary>
        public void seg_8_sector_1_value_yellow()
        {
            Log.Info("Sending event seg_8_sector_1 value_yellow");
            ContextMarshaller.MarshalAsync(Game, 
                () => _seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
        }
        public void seg_8_sector_1_value_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_1 value_yellow");
                ContextMarshaller.Marshal(Game, 
                    () => _seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
            }
            else
            {
                _seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
            }
        }

        /// <summary>
        /// valueAdd_red for _seg_8_sector_1. Two calls in a row each create their own lambda and
        /// event, and this class does nothing to merge or deduplicate them.
        /// </summary>
        public void seg_8_sector_1_valueAdd_red()
        {
            Log.Info("Sending event seg_8_sector_1 valueAdd_red");
            ContextMarshaller.MarshalAsync(Game, 
                () => _seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
        }
        public void seg_8_sector_1_valueAdd_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_1 valueAdd_red");
                ContextMarshaller.Marshal(Game, 
                    () => _seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
            }
            else
            {
                _seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
            }
        }

        /// <summary>
        /// value_red event for _seg_8_sector_1 through MarshalAsync.
        /// </summary>
        public void seg_8_sector_1_value_red()
        {
            Log.Info("Sending event seg_8_sector_1 value_red");
            ContextMarshaller.MarshalAsync(Game, 
                () => _seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
        }
        public void seg_8_sector_1_value_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_1 value_red");
                ContextMarshaller.Marshal(Game, 
                    () => _seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
            }
            else
            {
                _seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
            }
        }

        /// <summary>
        /// valueAdd_white event for _seg_8_sector_1 through MarshalAsync.
        /// </summary>
        public void seg_8_sector_1_valueAdd_white()
        {
            Log.Info("Sending event seg_8_sector_1 valueAdd_white");
            ContextMarshaller.MarshalAsync(Game, 
                () => _seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
        }
        public void seg_8_sector_1_valueAdd_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_1 valueAdd_white");
                ContextMarshaller.Marshal(Game, 
                    () => _seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
            }
            else
            {
                _seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
            }
        }

        /// <summary>
        /// value_black for _seg_8_sector_1, the last of the value_ events for this field.
        /// </summary>
        public void seg_8_sector_1_value_black()
        {
            Log.Info("Sending event seg_8_sector_1 value_black");
            ContextMarshaller.MarshalAsync(Game, 
                () => _seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
        }
        public void seg_8_sector_1_value_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_1 value_black");
                ContextMarshaller.Marshal(Game, 
                    () => _seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
            }
            else
            {
                _seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
            }
        }

        /// <summary>
        /// Switches to _seg_8_sector_1sectroController. The two controller events mirror those sent
        /// to _seg_20_sector_2sectroController but reach this segment's own controller field.
        /// </summary>
        public void seg_8_sector_1sectroController_sectroController_increase_prize()
        {
            Log.Info("Sending event seg_8_sector_1sectroController sectroController_increase_prize");
            ContextMarshaller.MarshalAsync(Game, 
                () => _seg_8_sector_1sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
        }
        /// <summary>
        /// Sync form of increase_prize for the seg_8 controller; the routing is the same as every
        /// other _Sync method.
        /// </summary>
        public void seg_8_sector_1sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_1sectroController sectroController_increase_prize");
                ContextMarshaller.Marshal(Game, 
                    () => _seg_8_sector_1sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
            }
            else
            {
                _seg_8_sector_1sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
            }
        }

        /// <summary>
        /// sectroController_default for the seg_8 controller, sent asynchronously.
        /// </summary>
        public void seg_8_sector_1sectroController_sectroController_default()
        {
            Log.Info("Sending event seg_8_sector_1sectroController sectroController_default");
            ContextMarshaller.MarshalAsync(Game, 
                () => _seg_8_sector_1sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
        }
        /// <summary>
        /// Sync form of the default event for the seg_8 controller.
        /// </summary>
        public void seg_8_sector_1sectroController_sectroController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_1sectroController sectroController_default");
                ContextMarshaller.Marshal(Game, 
                    () => _seg_8_sector_1sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
            }
            else
            {
                _seg_8_sector_1sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
            }
        }

        /// <summary>
        /// Start of the _seg_12_sector_1 group. It uses the same event names as the seg_8 group, so
        /// a change to an event string has to be repeated in each group to keep them consistent.
        /// </summary>
        public void seg_12_sector_1_sector_red()
        {
            Log.Info("Sending event seg_12_sector_1 sector_red");
            ContextMarshaller.MarshalAsync(Game, 
                () => _seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
        }
        /// <summary>
        /// Sync form of sector_red for _seg_12_sector_1; explicit false skips both logging and
        /// ContextMarshaller.
        /// </summary>
        public void seg_12_sector_1_sector_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_1 sector_red");
                ContextMarshaller.Marshal(Game, 
                    () => _seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
            }
            else
            {
                _seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
            }
        }

        /// <summary>
        /// sector_yellow event for _seg_12_sector_1 through MarshalAsync.
        /// </summary>
        public void seg_12_sector_1_sector_yellow()
        {
            Log.Info("Sending event seg_12_sector_1 sector_yellow");
            ContextMarshaller.MarshalAsync(Game, 
                () => _seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
        }
        public void seg_12_sector_1_sector_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_1 sector_yellow");
                ContextMarshaller.Marshal(Game, 
                    () => _seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
            }
            else
            {
                _seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
            }
        }

        /// <summary>
        /// sector_white event for _seg_12_sector_1 through MarshalAsync.
        /// </summary>
        public void seg_12_sector_1_sector_white()
        {
            Log.Info("Sending event seg_12_sector_1 sector_white");
            ContextMarshaller.MarshalAsync(Game, 
                () => _seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
        }
        public void seg_12_sector_1_sector_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_1 sector_white");
                ContextMarshaller.Marshal(Game, 
                    () => _seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
            }
            else
            {
                _seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
            }
        }

        /// <summary>
        /// sector_black event for _seg_12_sector_1 through MarshalAsync.
        /// </summary>
        public void seg_12_sector_1_sector_black()
        {
            Log.Info("Sending event seg_12_sector_1 sector_black");
            ContextMarshaller.MarshalAsync(Game, 
                () => _seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
        }
        public void seg_12_sector_1_sector_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_1 sector_black");
                ContextMarshaller.Marshal(Game, 
                    () => _seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
            }
            else
            {
                _seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
            }
        }

        /// <summary>
        /// valueAdd_black event for _seg_12_sector_1; it is sent only to this field and not to any
        /// other segment.
        /// </summary>
        public void seg_12_sector_1_valueAdd_black()
        {
            Log.Info("Sending event seg_12_sector_1 valueAdd_black");
            ContextMarshaller.MarshalAsync(Game, 
                () => _seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
        }
        public void seg_12_sector_1_valueAdd_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_1 valueAdd_black");
                ContextMarshaller.Marshal(Game, 
                    () => _seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
            }
            else
            {
                _seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
            }
        }

        /// <summary>
        /// value_white event for _seg_12_sector_1 through MarshalAsync.
        /// </summary>
        public void seg_12_sector_1_value_white()
        {
            Log.Info("Sending event seg_12_sector_1 value_white");
            ContextMarshaller.MarshalAsync(Game, 
                () => _seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
        }
        public void seg_12_sector_1_value_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_1 value_white");
                ContextMarshaller.Marshal(Game, 
                    () => _seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
            }
            else
            {
                _seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
            }
        }

        /// <summary>
        /// valueAdd_yellow event for _seg_12_sector_1 through MarshalAsync.
        /// </summary>
        public void seg_12_sector_1_valueAdd_yellow()
        {
            Log.Info("Sending event seg_12_sector_1 valueAdd_yellow");
            ContextMarshaller.MarshalAsync(Game, 
                () => _seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
        }
        public void seg_12_sector_1_valueAdd_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_1 valueAdd_yellow");
                ContextMarshaller.Marshal(Game, 
                    () => _seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
            }
            else
            {
                _seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
            }
        }

        /// <summary>
        /// value_yellow event for _seg_12_sector_1 through MarshalAsync.
        /// </summary>
        public void seg_12_sector_1_value_yellow()
        {
            Log.Info("Sending event seg_12_sector_1 value_yellow");
            ContextMarshaller.MarshalAsync(Game, 
                () => _seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
        }
        public void seg_12_sector_1_value_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_1 value_yellow");
                ContextMarshaller.Marshal(Game, 
                    () => _seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
            }
            else
            {
                _seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
            }
        }

        /// <summary>
        /// valueAdd_red event for _seg_12_sector_1 through MarshalAsync.
        /// </summary>
        public void seg_12_sector_1_valueAdd_red()
        {
            Log.Info("Sending event seg_12_sector_1 valueAdd_red");
            ContextMarshaller.MarshalAsync(Game, 
                () => _seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
        }
        public void seg_12_sector_1_valueAdd_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_1 valueAdd_red");
                ContextMarshaller.Marshal(Game, 
                    () => _seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
            }
            else
            {
                _seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
            }
        }

        /// <summary>
        /// value_red event for _seg_12_sector_1 through MarshalAsync.
        /// </summary>
        public void seg_12_sector_1_value_red()
        {
            Log.Info("Sending event seg_12_sector_1 value_red");
            ContextMarshaller.MarshalAsync(Game, 
                () => _seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
        }
        public void seg_12_sector_1_value_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_1 value_red");
                ContextMarshaller.Marshal(Game, 
                    () => _seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
            }
            else
            {
                _seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
            }
        }

        /// <summary>
        /// valueAdd_white event for _seg_12_sector_1 through MarshalAsync.
        /// </summary>
        public void seg_12_sector_1_valueAdd_white()
        {
            Log.Info("Sending event seg_12_sector_1 valueAdd_white");
            ContextMarshaller.MarshalAsync(Game, 
                () => _seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
        }
        public void seg_12_sector_1_valueAdd_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_1 valueAdd_white");
                ContextMarshaller.Marshal(Game, 
                    () => _seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
            }
            else
            {
                _seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
            }
        }

        /// <summary>
        /// value_black event for _seg_12_sector_1 through MarshalAsync.
        /// </summary>
        public void seg_12_sector_1_value_black()
        {
            Log.Info("Sending event seg_12_sector_1 value_black");
            ContextMarshaller.MarshalAsync(Game, 
                () => _seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
        }
        public void seg_12_sector_1_value_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_1 value_black");
                ContextMarshaller.Marshal(Game, 
                    () => _seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
            }
            else
            {
                _seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
            }
        }

        /// <summary>
        /// increase_prize for _seg_12_sector_1sectroController. Each segment's controller is
        /// addressed through its own field, so this never reaches the seg_8 or seg_20 controllers.
        /// </summary>
        public void seg_12_sector_1sectroController_sectroController_increase_prize()
        {
            Log.Info("Sending event seg_12_sector_1sectroController sectroController_increase_prize");
            ContextMarshaller.MarshalAsync(Game, 
                () => _seg_12_sector_1sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
        }
        /// <summary>
        /// Sync form of the seg_12 controller's increase_prize event.
        /// </summary>
        public void seg_12_sector_1sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_1sectroController sectroController_increase_prize");
                ContextMarshaller.Marshal(Game, 
                    () => _seg_12_sector_1sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
            }
            else
            {
                _seg_12_sector_1sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
            }
        }

        /// <summary>
        /// sectroController_default for the seg_12 controller through MarshalAsync.
        /// </summary>
        public void seg_12_sector_1sectroController_sectroController_default()
        {
            Log.Info("Sending event seg_12_sector_1sectroController sectroController_default");
            ContextMarshaller.MarshalAsync(Game, 
                () => _seg_12_sector_1sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
        }
        /// <summary>
        /// Sync form of the seg_12 controller's default event; with marshal false, the event is
        /// delivered before the method returns.
        /// </summary>
        public void seg_12_sector_1sectroController_sectroController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_1sectroController sectroController_default");
                ContextMarshaller.Marshal(Game, 
                    () => _seg_12_sector_1sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
            }
            else
            {
                _seg_12_sector_1sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
            }
        }

        /// <summary>
        /// sector_red for _seg_16_sector_1 through the asynchronous marshaller.
        /// </summary>
        public void seg_16_sector_1_sector_red()
        {
            Log.Info("Sending event seg_16_sector_1 sector_red");
            // Like the other async sends, the lambda reads _seg_16_sector_1 only when it runs, so
            // that field must be set by then or the send throws inside the marshalled callback.
            ContextMarshaller.MarshalAsync(Game, 
                () => _seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
        }
    }
}
