/*
 * Forwards named string events to the state machines of wheel-sector and sector-controller members
 * of WheelOfWinsViewBase, with one public method per target and event. Each event comes in two
 * forms: a plain method that logs and passes the send to ContextMarshaller.MarshalAsync with Game
 * as context, and a _Sync method whose marshal flag, true by default, picks between
 * ContextMarshaller.Marshal and sending straight from the caller. The sector targets get sector_,
 * value_ and valueAdd_ events named by colour, while the sectroController targets get
 * sectroController_increase_prize and sectroController_default. No method keeps state of its own.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.WheelOfWinsHRR.BaseViews
{
    public partial class WheelOfWinsViewBase : Node
    {
        /// <summary>
        /// Sends sectroController_increase_prize to _seg_8_sector_0sectroController. When marshal
        /// is left at its default of true, the send is logged and run through
        /// ContextMarshaller.Marshal with Game as the context. When marshal is false, the send
        /// happens at once, inside this call, with no logging.
        /// </summary>
        public void seg_8_sector_0sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            // The flag only chooses the route. Both branches build the same ParamEvent with the
            // same string, so the target's state machine receives an identical event whichever
            // branch runs.
            if (marshal) {
                // Logging happens before the marshaller is called, and only on this branch. A call
                // with marshal false leaves no log line, so the log cannot show every event that
                // was sent.
                Log.Info("Sending event seg_8_sector_0sectroController sectroController_increase_prize");
                // Game is passed as the context argument on every marshalled path in this class,
                // both here and in the MarshalAsync variants.
                ContextMarshaller.Marshal(Game, () => {
                    // The lambda reaches _seg_8_sector_0sectroController through this when it
                    // runs, not when the method is entered. The event therefore goes to whatever
                    // object the member holds at that moment.
                    _seg_8_sector_0sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
                });
            } else {
                // This is the unmarshalled path. SendEvent runs within this call, so anything it
                // throws reaches the caller directly. If the member is null, the .StateMachine
                // access fails right here.
                _seg_8_sector_0sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
            }
        }
        /// <summary>
        /// This variant has no flag. It always logs and always hands the send to
        /// ContextMarshaller.MarshalAsync; it never uses Marshal and never sends directly.
        /// </summary>
        public void seg_8_sector_0sectroController_sectroController_default()
        {
            // The logged text is the target name and the event string separated by a space, for
            // example "Sending event seg_8_sector_0sectroController sectroController_default".
            // Searching logs for either part finds these calls.
            Log.Info("Sending event seg_8_sector_0sectroController sectroController_default");
            ContextMarshaller.MarshalAsync(Game, () => {
                // A new ParamEvent<string> is built for each send. Its string is the only thing
                // that identifies the event, so it must match the name the target's state machine
                // reacts to.
                _seg_8_sector_0sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
            });
        }
        /// <summary>
        /// Same dispatch as the increase_prize _Sync method above, with sectroController_default
        /// instead. Calling it with no argument behaves exactly like passing true.
        /// </summary>
        public void seg_8_sector_0sectroController_sectroController_default_Sync(bool marshal = true)
        {
            if (marshal) {
                // The log message is the same as the plain variant's, so a log line alone does not
                // show which of the two methods sent the event.
                Log.Info("Sending event seg_8_sector_0sectroController sectroController_default");
                ContextMarshaller.Marshal(Game, () => {
                    _seg_8_sector_0sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
                });
            } else {
                // For example, seg_8_sector_0sectroController_sectroController_default_Sync(false)
                // skips Log.Info and ContextMarshaller and reaches this SendEvent directly.
                _seg_8_sector_0sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
            }
        }
        /// <summary>
        /// Starts the seg_12_sector_0 group. Each method in it differs only in the event string it
        /// sends to _seg_12_sector_0. That member is separate from
        /// _seg_12_sector_0sectroController, which receives the controller events further down.
        /// </summary>
        public void seg_12_sector_0_sector_red()
        {
            // Logs on the caller's side before marshalling. The log line therefore appears even if
            // the marshalled lambda later throws.
            Log.Info("Sending event seg_12_sector_0 sector_red");
            ContextMarshaller.MarshalAsync(Game, () => {
                // sector_red is one of four sector_ colour events for this target, along with
                // yellow, white and black. Each colour has a plain method and a _Sync method.
                _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
            });
        }
        /// <summary>
        /// Pairs with seg_12_sector_0_sector_red. Calling both sends sector_red twice, once per
        /// call; nothing here merges or drops repeated events.
        /// </summary>
        public void seg_12_sector_0_sector_red_Sync(bool marshal = true)
        {
            // marshal defaults to true, so callers that omit it get the logged, marshalled path.
            if (marshal) {
                Log.Info("Sending event seg_12_sector_0 sector_red");
                ContextMarshaller.Marshal(Game, () => {
                    _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
                });
            } else {
                // Runs on whatever thread or context the caller is in, because this method never
                // checks where it was called from.
                _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
            }
        }
        /// <summary>
        /// Sends sector_yellow to _seg_12_sector_0, with the same log-then-MarshalAsync steps as
        /// the sector_red method.
        /// </summary>
        public void seg_12_sector_0_sector_yellow()
        {
            Log.Info("Sending event seg_12_sector_0 sector_yellow");
            ContextMarshaller.MarshalAsync(Game, () => {
                _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
            });
        }
        /// <summary>
        /// The _Sync form of sector_yellow. The marshal flag controls both the logging and the
        /// marshaller together, never one without the other.
        /// </summary>
        public void seg_12_sector_0_sector_yellow_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event seg_12_sector_0 sector_yellow");
                ContextMarshaller.Marshal(Game, () => {
                    _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
                });
            } else {
                // Direct send. When it returns, SendEvent has already been called on
                // _seg_12_sector_0's state machine.
                _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
            }
        }
        /// <summary>
        /// Sends sector_white to _seg_12_sector_0 through MarshalAsync, logging first.
        /// </summary>
        public void seg_12_sector_0_sector_white()
        {
            Log.Info("Sending event seg_12_sector_0 sector_white");
            ContextMarshaller.MarshalAsync(Game, () => {
                _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
            });
        }
        /// <summary>
        /// The _Sync form of sector_white. Calling it with true routes through Marshal rather than
        /// MarshalAsync; these two are the only marshaller entry points used in this class.
        /// </summary>
        public void seg_12_sector_0_sector_white_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event seg_12_sector_0 sector_white");
                ContextMarshaller.Marshal(Game, () => {
                    _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
                });
            } else {
                _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
            }
        }
        /// <summary>
        /// Sends sector_black to _seg_12_sector_0, completing the four sector_ colour events for
        /// this target.
        /// </summary>
        public void seg_12_sector_0_sector_black()
        {
            Log.Info("Sending event seg_12_sector_0 sector_black");
            ContextMarshaller.MarshalAsync(Game, () => {
                _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
            });
        }
        /// <summary>
        /// The _Sync form of sector_black. With marshal false the only step is the SendEvent call
        /// on the last branch.
        /// </summary>
        public void seg_12_sector_0_sector_black_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event seg_12_sector_0 sector_black");
                ContextMarshaller.Marshal(Game, () => {
                    _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
                });
            } else {
                _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
            }
        }
        /// <summary>
        /// The valueAdd_ and value_ events give this target two more events per colour:
        /// valueAdd_black here and value_black further down. Each has its own plain and _Sync
        /// method.
        /// </summary>
        public void seg_12_sector_0_valueAdd_black()
        {
            Log.Info("Sending event seg_12_sector_0 valueAdd_black");
            ContextMarshaller.MarshalAsync(Game, () => {
                _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
            });
        }
        /// <summary>
        /// The _Sync form of valueAdd_black, with the same branch layout as every other _Sync
        /// method here.
        /// </summary>
        public void seg_12_sector_0_valueAdd_black_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event seg_12_sector_0 valueAdd_black");
                ContextMarshaller.Marshal(Game, () => {
                    _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
                });
            } else {
                _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
            }
        }
        /// <summary>
        /// Sends value_white to _seg_12_sector_0. The string carries no payload beyond the name, so
        /// there is no value argument.
        /// </summary>
        public void seg_12_sector_0_value_white()
        {
            Log.Info("Sending event seg_12_sector_0 value_white");
            ContextMarshaller.MarshalAsync(Game, () => {
                _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
            });
        }
        /// <summary>
        /// The _Sync form of value_white. Leaving out the argument is the same as passing true.
        /// </summary>
        public void seg_12_sector_0_value_white_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event seg_12_sector_0 value_white");
                ContextMarshaller.Marshal(Game, () => {
                    _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
                });
            } else {
                _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
            }
        }
        /// <summary>
        /// Sends valueAdd_yellow through MarshalAsync after logging.
        /// </summary>
        public void seg_12_sector_0_valueAdd_yellow()
        {
            Log.Info("Sending event seg_12_sector_0 valueAdd_yellow");
            ContextMarshaller.MarshalAsync(Game, () => {
                _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
            });
        }
        /// <summary>
        /// The _Sync form of valueAdd_yellow.
        /// </summary>
        public void seg_12_sector_0_valueAdd_yellow_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event seg_12_sector_0 valueAdd_yellow");
                ContextMarshaller.Marshal(Game, () => {
                    _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
                });
            } else {
                _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
            }
        }
        /// <summary>
        /// Sends value_yellow. Like every event here, it is wrapped in a new
        /// ParamEvent&lt;string&gt; created inside the lambda, not when the method is entered.
        /// </summary>
        public void seg_12_sector_0_value_yellow()
        {
            Log.Info("Sending event seg_12_sector_0 value_yellow");
            ContextMarshaller.MarshalAsync(Game, () => {
                _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
            });
        }
        /// <summary>
        /// The _Sync form of value_yellow. With marshal false, the log line for this event is
        /// skipped.
        /// </summary>
        public void seg_12_sector_0_value_yellow_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event seg_12_sector_0 value_yellow");
                ContextMarshaller.Marshal(Game, () => {
                    _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
                });
            } else {
                _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
            }
        }
        /// <summary>
        /// Sends valueAdd_red to _seg_12_sector_0.
        /// </summary>
        public void seg_12_sector_0_valueAdd_red()
        {
            Log.Info("Sending event seg_12_sector_0 valueAdd_red");
            ContextMarshaller.MarshalAsync(Game, () => {
                _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
            });
        }
        /// <summary>
        /// The _Sync form of valueAdd_red.
        /// </summary>
        public void seg_12_sector_0_valueAdd_red_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event seg_12_sector_0 valueAdd_red");
                ContextMarshaller.Marshal(Game, () => {
                    _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
                });
            } else {
                _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
            }
        }
        /// <summary>
        /// Sends value_red to _seg_12_sector_0.
        /// </summary>
        public void seg_12_sector_0_value_red()
        {
            Log.Info("Sending event seg_12_sector_0 value_red");
            ContextMarshaller.MarshalAsync(Game, () => {
                _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
            });
        }
        /// <summary>
        /// The _Sync form of value_red. For example, seg_12_sector_0_value_red_Sync() logs "Sending
        /// event seg_12_sector_0 value_red" and then calls Marshal with Game and the send lambda.
        /// </summary>
        public void seg_12_sector_0_value_red_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event seg_12_sector_0 value_red");
                ContextMarshaller.Marshal(Game, () => {
                    _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
                });
            } else {
                _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
            }
        }
        /// <summary>
        /// Sends valueAdd_white to _seg_12_sector_0.
        /// </summary>
        public void seg_12_sector_0_valueAdd_white()
        {
            Log.Info("Sending event seg_12_sector_0 valueAdd_white");
            ContextMarshaller.MarshalAsync(Game, () => {
                _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
            });
        }
        /// <summary>
        /// The _Sync form of valueAdd_white.
        /// </summary>
        public void seg_12_sector_0_valueAdd_white_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event seg_12_sector_0 valueAdd_white");
                ContextMarshaller.Marshal(Game, () => {
                    _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
                });
            } else {
                _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
            }
        }
        /// <summary>
        /// Sends value_black, the last colour event for _seg_12_sector_0 in this group.
        /// </summary>
        public void seg_12_sector_0_value_black()
        {
            Log.Info("Sending event seg_12_sector_0 value_black");
            ContextMarshaller.MarshalAsync(Game, () => {
                _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
            });
        }
        /// <summary>
        /// The _Sync form of value_black.
        /// </summary>
        public void seg_12_sector_0_value_black_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event seg_12_sector_0 value_black");
                ContextMarshaller.Marshal(Game, () => {
                    _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
                });
            } else {
                _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
            }
        }
        /// <summary>
        /// Controller events for the seg_12 sector. These match the seg_8 controller methods above
        /// but target _seg_12_sector_0sectroController, so they never reach _seg_12_sector_0
        /// itself.
        /// </summary>
        public void seg_12_sector_0sectroController_sectroController_increase_prize()
        {
            Log.Info("Sending event seg_12_sector_0sectroController sectroController_increase_prize");
            ContextMarshaller.MarshalAsync(Game, () => {
                // sectroController_increase_prize must match the name the controller's state
                // machine uses. The same string is sent to every controller target in this class.
                _seg_12_sector_0sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
            });
        }
        /// <summary>
        /// The _Sync form of increase_prize for the seg_12 controller.
        /// </summary>
        public void seg_12_sector_0sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event seg_12_sector_0sectroController sectroController_increase_prize");
                ContextMarshaller.Marshal(Game, () => {
                    _seg_12_sector_0sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
                });
            } else {
                _seg_12_sector_0sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
            }
        }
        /// <summary>
        /// Sends sectroController_default to the seg_12 controller through MarshalAsync.
        /// </summary>
        public void seg_12_sector_0sectroController_sectroController_default()
        {
            Log.Info("Sending event seg_12_sector_0sectroController sectroController_default");
            ContextMarshaller.MarshalAsync(Game, () => {
                _seg_12_sector_0sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
            });
        }
        /// <summary>
        /// The _Sync form of sectroController_default for the seg_12 controller.
        /// </summary>
        public void seg_12_sector_0sectroController_sectroController_default_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event seg_12_sector_0sectroController sectroController_default");
                ContextMarshaller.Marshal(Game, () => {
                    _seg_12_sector_0sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
                });
            } else {
                _seg_12_sector_0sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
            }
        }
        /// <summary>
        /// The seg_16_sector_0 group matches the seg_12 group event for event. Only the target
        /// member and the name in the log line change.
        /// </summary>
        public void seg_16_sector_0_sector_red()
        {
            Log.Info("Sending event seg_16_sector_0 sector_red");
            ContextMarshaller.MarshalAsync(Game, () => {
                _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
            });
        }
        /// <summary>
        /// The _Sync form of sector_red for _seg_16_sector_0.
        /// </summary>
        public void seg_16_sector_0_sector_red_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event seg_16_sector_0 sector_red");
                ContextMarshaller.Marshal(Game, () => {
                    _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
                });
            } else {
                _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
            }
        }
        /// <summary>
        /// Sends sector_yellow to _seg_16_sector_0.
        /// </summary>
        public void seg_16_sector_0_sector_yellow()
        {
            Log.Info("Sending event seg_16_sector_0 sector_yellow");
            ContextMarshaller.MarshalAsync(Game, () => {
                _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
            });
        }
        /// <summary>
        /// The _Sync form of sector_yellow for _seg_16_sector_0.
        /// </summary>
        public void seg_16_sector_0_sector_yellow_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event seg_16_sector_0 sector_yellow");
                ContextMarshaller.Marshal(Game, () => {
                    _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
                });
            } else {
                _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
            }
        }
        /// <summary>
        /// Sends sector_white to _seg_16_sector_0.
        /// </summary>
        public void seg_16_sector_0_sector_white()
        {
            Log.Info("Sending event seg_16_sector_0 sector_white");
            ContextMarshaller.MarshalAsync(Game, () => {
                _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
            });
        }
        /// <summary>
        /// The _Sync form of sector_white for _seg_16_sector_0.
        /// </summary>
        public void seg_16_sector_0_sector_white_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event seg_16_sector_0 sector_white");
                ContextMarshaller.Marshal(Game, () => {
                    _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
                });
            } else {
                _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
            }
        }
        /// <summary>
        /// Sends sector_black to _seg_16_sector_0.
        /// </summary>
        public void seg_16_sector_0_sector_black()
        {
            Log.Info("Sending event seg_16_sector_0 sector_black");
            ContextMarshaller.MarshalAsync(Game, () => {
                _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
            });
        }
        /// <summary>
        /// The _Sync form of sector_black for _seg_16_sector_0.
        /// </summary>
        public void seg_16_sector_0_sector_black_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event seg_16_sector_0 sector_black");
                ContextMarshaller.Marshal(Game, () => {
                    _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
                });
            } else {
                _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
            }
        }
        /// <summary>
        /// Sends valueAdd_black to _seg_16_sector_0.
        /// </summary>
        public void seg_16_sector_0_valueAdd_black()
        {
            Log.Info("Sending event seg_16_sector_0 valueAdd_black");
            ContextMarshaller.MarshalAsync(Game, () => {
                _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
            });
        }
        /// <summary>
        /// The _Sync form of valueAdd_black for _seg_16_sector_0.
        /// </summary>
        public void seg_16_sector_0_valueAdd_black_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event seg_16_sector_0 valueAdd_black");
                ContextMarshaller.Marshal(Game, () => {
                    _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
                });
            } else {
                _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
            }
        }
        /// <summary>
        /// Sends value_white to _seg_16_sector_0.
        /// </summary>
        public void seg_16_sector_0_value_white()
        {
            Log.Info("Sending event seg_16_sector_0 value_white");
            ContextMarshaller.MarshalAsync(Game, () => {
                _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
            });
        }
        /// <summary>
        /// The _Sync form of value_white for _seg_16_sector_0.
        /// </summary>
        public void seg_16_sector_0_value_white_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event seg_16_sector_0 value_white");
                ContextMarshaller.Marshal(Game, () => {
                    _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
                });
            } else {
                _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
            }
        }
        /// <summary>
        /// Sends valueAdd_yellow to _seg_16_sector_0.
        /// </summary>
        public void seg_16_sector_0_valueAdd_yellow()
        {
            Log.Info("Sending event seg_16_sector_0 valueAdd_yellow");
            ContextMarshaller.MarshalAsync(Game, () => {
                _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
            });
        }
        /// <summary>
        /// The _Sync form of valueAdd_yellow for _seg_16_sector_0.
        /// </summary>
        public void seg_16_sector_0_valueAdd_yellow_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event seg_16_sector_0 valueAdd_yellow");
                ContextMarshaller.Marshal(Game, () => {
                    _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
                });
            } else {
                _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
            }
        }
        /// <summary>
        /// Sends value_yellow to _seg_16_sector_0.
        /// </summary>
        public void seg_16_sector_0_value_yellow()
        {
            Log.Info("Sending event seg_16_sector_0 value_yellow");
            ContextMarshaller.MarshalAsync(Game, () => {
                _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
            });
        }
        /// <summary>
        /// The _Sync form of value_yellow for _seg_16_sector_0.
        /// </summary>
        public void seg_16_sector_0_value_yellow_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event seg_16_sector_0 value_yellow");
                ContextMarshaller.Marshal(Game, () => {
                    _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
                });
            } else {
                _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
            }
        }
        /// <summary>
        /// Sends valueAdd_red to _seg_16_sector_0.
        /// </summary>
        public void seg_16_sector_0_valueAdd_red()
        {
            Log.Info("Sending event seg_16_sector_0 valueAdd_red");
            ContextMarshaller.MarshalAsync(Game, () => {
                _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
            });
        }
        /// <summary>
        /// The _Sync form of valueAdd_red for _seg_16_sector_0.
        /// </summary>
        public void seg_16_sector_0_valueAdd_red_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event seg_16_sector_0 valueAdd_red");
                ContextMarshaller.Marshal(Game, () => {
                    _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
                });
            } else {
                _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
            }
        }
        /// <summary>
        /// Sends value_red to _seg_16_sector_0.
        /// </summary>
        public void seg_16_sector_0_value_red()
        {
            Log.Info("Sending event seg_16_sector_0 value_red");
            ContextMarshaller.MarshalAsync(Game, () => {
                _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
            });
        }
        /// <summary>
        /// The _Sync form of value_red for _seg_16_sector_0.
        /// </summary>
        public void seg_16_sector_0_value_red_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event seg_16_sector_0 value_red");
                ContextMarshaller.Marshal(Game, () => {
                    _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
                });
            } else {
                _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
            }
        }
        /// <summary>
        /// Sends valueAdd_white to _seg_16_sector_0.
        /// </summary>
        public void seg_16_sector_0_valueAdd_white()
        {
            Log.Info("Sending event seg_16_sector_0 valueAdd_white");
            ContextMarshaller.MarshalAsync(Game, () => {
                _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
            });
        }
        /// <summary>
        /// The _Sync form of valueAdd_white for _seg_16_sector_0.
        /// </summary>
        public void seg_16_sector_0_valueAdd_white_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event seg_16_sector_0 valueAdd_white");
                ContextMarshaller.Marshal(Game, () => {
                    _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
                });
            } else {
                _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
            }
        }
        /// <summary>
        /// Sends value_black to _seg_16_sector_0.
        /// </summary>
        public void seg_16_sector_0_value_black()
        {
            Log.Info("Sending event seg_16_sector_0 value_black");
            ContextMarshaller.MarshalAsync(Game, () => {
                _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
            });
        }
        /// <summary>
        /// The _Sync form of value_black for _seg_16_sector_0.
        /// </summary>
        public void seg_16_sector_0_value_black_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event seg_16_sector_0 value_black");
                ContextMarshaller.Marshal(Game, () => {
                    _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
                });
            } else {
                _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
            }
        }
        /// <summary>
        /// Controller events for the seg_16 sector, sent to _seg_16_sector_0sectroController.
        /// </summary>
        public void seg_16_sector_0sectroController_sectroController_increase_prize()
        {
            Log.Info("Sending event seg_16_sector_0sectroController sectroController_increase_prize");
            ContextMarshaller.MarshalAsync(Game, () => {
                _seg_16_sector_0sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
            });
        }
        /// <summary>
        /// The _Sync form of increase_prize for the seg_16 controller.
        /// </summary>
        public void seg_16_sector_0sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event seg_16_sector_0sectroController sectroController_increase_prize");
                ContextMarshaller.Marshal(Game, () => {
                    _seg_16_sector_0sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
                });
            } else {
                _seg_16_sector_0sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
            }
        }
        /// <summary>
        /// Sends sectroController_default to the seg_16 controller.
        /// </summary>
        public void seg_16_sector_0sectroController_sectroController_default()
        {
            Log.Info("Sending event seg_16_sector_0sectroController sectroController_default");
            ContextMarshaller.MarshalAsync(Game, () => {
                _seg_16_sector_0sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
            });
        }
        /// <summary>
        /// The _Sync form of sectroController_default for the seg_16 controller.
        /// </summary>
        public void seg_16_sector_0sectroController_sectroController_default_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event seg_16_sector_0sectroController sectroController_default");
                ContextMarshaller.Marshal(Game, () => {
                    _seg_16_sector_0sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
                });
            } else {
                _seg_16_sector_0sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
            }
        }
        /// <summary>
        /// Starts the seg_20_sector_0 group. Its sector_red, sector_yellow and sector_white events
        /// follow the same pattern, sent to _seg_20_sector_0.
        /// </summary>
        public void seg_20_sector_0_sector_red()
        {
            Log.Info("Sending event seg_20_sector_0 sector_red");
            ContextMarshaller.MarshalAsync(Game, () => {
                _seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
            });
        }
        /// <summary>
        /// The _Sync form of sector_red for _seg_20_sector_0.
        /// </summary>
        public void seg_20_sector_0_sector_red_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event seg_20_sector_0 sector_red");
                ContextMarshaller.Marshal(Game, () => {
                    _seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
                });
            } else {
                _seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
            }
        }
        /// <summary>
        /// Sends sector_yellow to _seg_20_sector_0.
        /// </summary>
        public void seg_20_sector_0_sector_yellow()
        {
            Log.Info("Sending event seg_20_sector_0 sector_yellow");
            ContextMarshaller.MarshalAsync(Game, () => {
                _seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
            });
        }
        /// <summary>
        /// The _Sync form of sector_yellow for _seg_20_sector_0.
        /// </summary>
        public void seg_20_sector_0_sector_yellow_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event seg_20_sector_0 sector_yellow");
                ContextMarshaller.Marshal(Game, () => {
                    _seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
                });
            } else {
                _seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
            }
        }
        /// <summary>
        /// Sends sector_white to _seg_20_sector_0 through MarshalAsync. It has no _Sync counterpart
        /// among the methods shown here.
        /// </summary>
        public void seg_20_sector_0_sector_white()
        {
            Log.Info("Sending event seg_20_sector_0 sector_white");
            ContextMarshaller.MarshalAsync(Game, () => {
                _seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
            });
        }
    }
}
