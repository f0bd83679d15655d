/*
 * Turns named method calls into string events sent to the state machines of several wheel segment
 * nodes held as fields of this partial view class. Most events have two entry points: a plain
 * method that logs and passes the send to ContextMarshaller.MarshalAsync with the Game object, and
 * a _Sync method whose marshal flag picks between ContextMarshaller.Marshal and a direct SendEvent
 * on the caller's thread. The segment fields are the only shared state, and every marshalled
 * lambda reads its field when it runs, not when it is created. Sector fields receive colour events
 * (sector_, valueAdd_ and value_ for red, yellow, white and black). The sectroController fields
 * receive sectroController_increase_prize and sectroController_default.
 */
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.WheelOfWins.BaseViews
{
    public partial class WheelOfWinsViewBase : Node
    {
                    /// <summary>
                    /// Sends sectroController_increase_prize to the seg_8 controller's state
                    /// machine. With the default marshal = true, the send is wrapped in a delegate
                    /// for ContextMarshaller.Marshal. Passing false calls SendEvent inside this
                    /// call on the current thread and writes no log line, so false suits only
                    /// callers that need no hand-off through ContextMarshaller.
                    /// </summary>
                    public void seg_8_sector_3sectroController_sectroController_increase_prize_Sync(bool marshal = true)
            {
                // The flag is the only branch. Both paths send the same event name and differ only
                // in how the call reaches the state machine and whether it is logged.
                if (marshal)
                {
                    // Logging runs on the calling thread before the hand-off, so the line records
                    // that the event was requested, not that the state machine handled it.
                    Log.Info("Sending event seg_8_sector_3sectroController sectroController_increase_prize");
                    // The closure captures this and reads _seg_8_sector_3sectroController only
                    // when ContextMarshaller invokes it. A null field therefore throws when the
                    // delegate runs, not when it is created.
                    ContextMarshaller.Marshal(Game, () => _seg_8_sector_3sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
                }
                else
                {
                    // Direct path: a new ParamEvent<string> is built for each call and SendEvent
                    // runs before this method returns. A null field throws NullReferenceException
                    // straight to the caller.
                    _seg_8_sector_3sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
                }
            }
            /// <summary>
            /// Asynchronous sender for sectroController_default on the seg_8 controller. It takes
            /// no flag and goes through MarshalAsync on every call.
            /// </summary>
            public void seg_8_sector_3sectroController_sectroController_default()
            {
                Log.Info("Sending event seg_8_sector_3sectroController sectroController_default");
                // MarshalAsync receives Game as the context plus a closure. Because this method
                // returns void, the caller gets nothing back to learn when, or whether, the state
                // machine handled the event.
                ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_3sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
            }

            /// <summary>
            /// Example: seg_8_sector_3sectroController_sectroController_default_Sync(false) skips
            /// both Log.Info and ContextMarshaller and fires the event inline. With no argument, it
            /// logs and goes through Marshal.
            /// </summary>
            public void seg_8_sector_3sectroController_sectroController_default_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    // The log text joins the target name and the event name with a space, the same
                    // text the asynchronous sender above writes, so both entry points log
                    // identical lines for one event.
                    Log.Info("Sending event seg_8_sector_3sectroController sectroController_default");
                    ContextMarshaller.Marshal(Game, () => _seg_8_sector_3sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
                }
                else
                {
                    // Unlogged inline send. A trace of calls made with marshal = false will not
                    // show this event.
                    _seg_8_sector_3sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
                }
            }


            /// <summary>
            /// Starts the seg_12_sector_3 group. Each method name is the field name without its
            /// leading underscore, then an underscore, then the event string; here field
            /// _seg_12_sector_3 gets "sector_red". The state machine alone decides what the name
            /// triggers.
            /// </summary>
            public void seg_12_sector_3_sector_red()
            {
                Log.Info("Sending event seg_12_sector_3 sector_red");
                // The event string must match a name the segment's state machine knows. Nothing
                // here checks that before sending.
                ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
            }

            /// <summary>
            /// Same event through the selectable path. The flag defaults to true, so existing calls
            /// with no argument stay marshalled.
            /// </summary>
            public void seg_12_sector_3_sector_red_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event seg_12_sector_3 sector_red");
                    // Marshal, not MarshalAsync, is the only difference from the asynchronous
                    // sender of sector_red above.
                    ContextMarshaller.Marshal(Game, () => _seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
                }
                else
                {
                    // Runs on whatever thread the caller is on, with no marshalling and no log.
                    _seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
                }
            }


            /// <summary>
            /// Sends sector_yellow to _seg_12_sector_3 through the asynchronous marshaller, after
            /// logging.
            /// </summary>
            public void seg_12_sector_3_sector_yellow()
            {
                Log.Info("Sending event seg_12_sector_3 sector_yellow");
                // A separate closure is created per call. Two quick calls queue two sends, and
                // this code does not merge duplicates.
                ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
            }

            /// <summary>
            /// Flag-selectable variant of the sector_yellow send for the same segment.
            /// </summary>
            public void seg_12_sector_3_sector_yellow_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event seg_12_sector_3 sector_yellow");
                    // Marshalled path with logging.
                    ContextMarshaller.Marshal(Game, () => _seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
                }
                else
                {
                    // Inline path, unlogged.
                    _seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
                }
            }


            /// <summary>
            /// Sends sector_white to the seg_12 sector through MarshalAsync.
            /// </summary>
            public void seg_12_sector_3_sector_white()
            {
                Log.Info("Sending event seg_12_sector_3 sector_white");
                ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
            }

            /// <summary>
            /// Example: seg_12_sector_3_sector_white_Sync() takes the marshalled branch because
            /// marshal defaults to true. Passing false reaches SendEvent directly.
            /// </summary>
            public void seg_12_sector_3_sector_white_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event seg_12_sector_3 sector_white");
                    ContextMarshaller.Marshal(Game, () => _seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
                }
                else
                {
                    // Bypasses ContextMarshaller, so the state machine's handling of sector_white
                    // happens within this call.
                    _seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
                }
            }


            /// <summary>
            /// Completes the four sector_ colour events for seg_12_sector_3 (red, yellow, white,
            /// black).
            /// </summary>
            public void seg_12_sector_3_sector_black()
            {
                Log.Info("Sending event seg_12_sector_3 sector_black");
                ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
            }

            /// <summary>
            /// sector_black counterpart with the marshal choice.
            /// </summary>
            public void seg_12_sector_3_sector_black_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event seg_12_sector_3 sector_black");
                    ContextMarshaller.Marshal(Game, () => _seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
                }
                else
                {
                    // Direct send; any exception from SendEvent propagates to this method's
                    // caller.
                    _seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
                }
            }


            /// <summary>
            /// First of the valueAdd_ events, which go to the same _seg_12_sector_3 field as the
            /// sector_ events, not to its sectroController field.
            /// </summary>
            public void seg_12_sector_3_valueAdd_black()
            {
                Log.Info("Sending event seg_12_sector_3 valueAdd_black");
                // The logged name and the sent name are both valueAdd_black; changing one string
                // without the other makes the logs describe a different event from the one
                // actually sent.
                ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
            }

            /// <summary>
            /// Flag-selectable sender for valueAdd_black.
            /// </summary>
            public void seg_12_sector_3_valueAdd_black_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event seg_12_sector_3 valueAdd_black");
                    ContextMarshaller.Marshal(Game, () => _seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
                }
                else
                {
                    // Inline, unlogged send of valueAdd_black.
                    _seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
                }
            }


            /// <summary>
            /// value_ events differ from valueAdd_ events only by their string. Which one to send
            /// is the caller's choice; this method does nothing to keep them in step.
            /// </summary>
            public void seg_12_sector_3_value_white()
            {
                Log.Info("Sending event seg_12_sector_3 value_white");
                ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
            }

            /// <summary>
            /// value_white through the marshal choice.
            /// </summary>
            public void seg_12_sector_3_value_white_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event seg_12_sector_3 value_white");
                    ContextMarshaller.Marshal(Game, () => _seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
                }
                else
                {
                    // Direct path; no ContextMarshaller and no Log.Info.
                    _seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
                }
            }


            /// <summary>
            /// Sends valueAdd_yellow asynchronously to the seg_12 sector.
            /// </summary>
            public void seg_12_sector_3_valueAdd_yellow()
            {
                Log.Info("Sending event seg_12_sector_3 valueAdd_yellow");
                ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
            }

            /// <summary>
            /// Selectable-path sender for valueAdd_yellow.
            /// </summary>
            public void seg_12_sector_3_valueAdd_yellow_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event seg_12_sector_3 valueAdd_yellow");
                    ContextMarshaller.Marshal(Game, () => _seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
                }
                else
                {
                    // Unmarshalled and unlogged.
                    _seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
                }
            }


            /// <summary>
            /// Sends value_yellow asynchronously.
            /// </summary>
            public void seg_12_sector_3_value_yellow()
            {
                Log.Info("Sending event seg_12_sector_3 value_yellow");
                ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
            }

            /// <summary>
            /// value_yellow with the marshal flag; true logs and goes through Marshal.
            /// </summary>
            public void seg_12_sector_3_value_yellow_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event seg_12_sector_3 value_yellow");
                    ContextMarshaller.Marshal(Game, () => _seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
                }
                else
                {
                    // Inline send on the caller's thread.
                    _seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
                }
            }


            /// <summary>
            /// Sends valueAdd_red asynchronously.
            /// </summary>
            public void seg_12_sector_3_valueAdd_red()
            {
                Log.Info("Sending event seg_12_sector_3 valueAdd_red");
                ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
            }

            /// <summary>
            /// valueAdd_red with the path choice.
            /// </summary>
            public void seg_12_sector_3_valueAdd_red_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event seg_12_sector_3 valueAdd_red");
                    ContextMarshaller.Marshal(Game, () => _seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
                }
                else
                {
                    // Direct send, no log.
                    _seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
                }
            }


            /// <summary>
            /// Sends value_red asynchronously.
            /// </summary>
            public void seg_12_sector_3_value_red()
            {
                Log.Info("Sending event seg_12_sector_3 value_red");
                ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
            }

            /// <summary>
            /// value_red with the marshal flag.
            /// </summary>
            public void seg_12_sector_3_value_red_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event seg_12_sector_3 value_red");
                    ContextMarshaller.Marshal(Game, () => _seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
                }
                else
                {
                    // Inline send.
                    _seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
                }
            }


            /// <summary>
            /// Sends valueAdd_white asynchronously.
            /// </summary>
            public void seg_12_sector_3_valueAdd_white()
            {
                Log.Info("Sending event seg_12_sector_3 valueAdd_white");
                ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
            }

            /// <summary>
            /// valueAdd_white through the selectable path.
            /// </summary>
            public void seg_12_sector_3_valueAdd_white_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event seg_12_sector_3 valueAdd_white");
                    ContextMarshaller.Marshal(Game, () => _seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
                }
                else
                {
                    // Direct, unlogged send.
                    _seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
                }
            }


            /// <summary>
            /// Last colour event of the seg_12 sector group, sent asynchronously.
            /// </summary>
            public void seg_12_sector_3_value_black()
            {
                Log.Info("Sending event seg_12_sector_3 value_black");
                ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
            }

            /// <summary>
            /// value_black with the marshal flag.
            /// </summary>
            public void seg_12_sector_3_value_black_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event seg_12_sector_3 value_black");
                    ContextMarshaller.Marshal(Game, () => _seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
                }
                else
                {
                    // Inline send.
                    _seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
                }
            }


            /// <summary>
            /// Targets _seg_12_sector_3sectroController, a separate field from _seg_12_sector_3 (no
            /// underscore before sectroController). Controller events go to that field's own state
            /// machine, not the sector's.
            /// </summary>
            public void seg_12_sector_3sectroController_sectroController_increase_prize()
            {
                Log.Info("Sending event seg_12_sector_3sectroController sectroController_increase_prize");
                // The controller accepts sectroController_ events. Sending it a colour event
                // string instead would only compile-check as a string and is not validated here.
                ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_3sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
            }

            /// <summary>
            /// increase_prize for the seg_12 controller with the path choice.
            /// </summary>
            public void seg_12_sector_3sectroController_sectroController_increase_prize_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event seg_12_sector_3sectroController sectroController_increase_prize");
                    // Marshalled, logged send to the controller.
                    ContextMarshaller.Marshal(Game, () => _seg_12_sector_3sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
                }
                else
                {
                    // Inline send to the controller.
                    _seg_12_sector_3sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
                }
            }


            /// <summary>
            /// Sends sectroController_default to the seg_12 controller asynchronously.
            /// </summary>
            public void seg_12_sector_3sectroController_sectroController_default()
            {
                Log.Info("Sending event seg_12_sector_3sectroController sectroController_default");
                ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_3sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
            }

            /// <summary>
            /// sectroController_default with the marshal flag.
            /// </summary>
            public void seg_12_sector_3sectroController_sectroController_default_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event seg_12_sector_3sectroController sectroController_default");
                    ContextMarshaller.Marshal(Game, () => _seg_12_sector_3sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
                }
                else
                {
                    // Direct send, no log.
                    _seg_12_sector_3sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
                }
            }


            /// <summary>
            /// Starts the seg_16_sector_3 group, which repeats the seg_12 event set against field
            /// _seg_16_sector_3. Only the field and the logged target name change.
            /// </summary>
            public void seg_16_sector_3_sector_red()
            {
                Log.Info("Sending event seg_16_sector_3 sector_red");
                // Logs, then queues sector_red for the seg_16 sector.
                ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
            }

            /// <summary>
            /// sector_red with the marshal flag.
            /// </summary>
            public void seg_16_sector_3_sector_red_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event seg_16_sector_3 sector_red");
                    ContextMarshaller.Marshal(Game, () => _seg_16_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
                }
                else
                {
                    // Inline send.
                    _seg_16_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
                }
            }


            /// <summary>
            /// Sends sector_yellow asynchronously to seg_16.
            /// </summary>
            public void seg_16_sector_3_sector_yellow()
            {
                Log.Info("Sending event seg_16_sector_3 sector_yellow");
                ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
            }

            /// <summary>
            /// sector_yellow with the path choice.
            /// </summary>
            public void seg_16_sector_3_sector_yellow_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event seg_16_sector_3 sector_yellow");
                    ContextMarshaller.Marshal(Game, () => _seg_16_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
                }
                else
                {
                    // Direct send.
                    _seg_16_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
                }
            }


            /// <summary>
            /// Sends sector_white asynchronously.
            /// </summary>
            public void seg_16_sector_3_sector_white()
            {
                Log.Info("Sending event seg_16_sector_3 sector_white");
                ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
            }

            /// <summary>
            /// sector_white with the marshal flag.
            /// </summary>
            public void seg_16_sector_3_sector_white_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event seg_16_sector_3 sector_white");
                    ContextMarshaller.Marshal(Game, () => _seg_16_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
                }
                else
                {
                    // Inline send.
                    _seg_16_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
                }
            }


            /// <summary>
            /// Sends sector_black asynchronously.
            /// </summary>
            public void seg_16_sector_3_sector_black()
            {
                Log.Info("Sending event seg_16_sector_3 sector_black");
                ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
            }

            /// <summary>
            /// sector_black with the path choice.
            /// </summary>
            public void seg_16_sector_3_sector_black_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event seg_16_sector_3 sector_black");
                    ContextMarshaller.Marshal(Game, () => _seg_16_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
                }
                else
                {
                    // Direct, unlogged send.
                    _seg_16_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
                }
            }


            /// <summary>
            /// Sends valueAdd_black to the seg_16 sector, not its controller.
            /// </summary>
            public void seg_16_sector_3_valueAdd_black()
            {
                Log.Info("Sending event seg_16_sector_3 valueAdd_black");
                ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
            }

            /// <summary>
            /// valueAdd_black with the marshal flag.
            /// </summary>
            public void seg_16_sector_3_valueAdd_black_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event seg_16_sector_3 valueAdd_black");
                    ContextMarshaller.Marshal(Game, () => _seg_16_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
                }
                else
                {
                    // Inline send.
                    _seg_16_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
                }
            }


            /// <summary>
            /// Sends value_white asynchronously.
            /// </summary>
            public void seg_16_sector_3_value_white()
            {
                Log.Info("Sending event seg_16_sector_3 value_white");
                ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
            }

            /// <summary>
            /// value_white with the path choice.
            /// </summary>
            public void seg_16_sector_3_value_white_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event seg_16_sector_3 value_white");
                    ContextMarshaller.Marshal(Game, () => _seg_16_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
                }
                else
                {
                    // Direct send.
                    _seg_16_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
                }
            }


            /// <summary>
            /// Sends valueAdd_yellow asynchronously.
            /// </summary>
            public void seg_16_sector_3_valueAdd_yellow()
            {
                Log.Info("Sending event seg_16_sector_3 valueAdd_yellow");
                ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
            }

            /// <summary>
            /// valueAdd_yellow with the marshal flag.
            /// </summary>
            public void seg_16_sector_3_valueAdd_yellow_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event seg_16_sector_3 valueAdd_yellow");
                    ContextMarshaller.Marshal(Game, () => _seg_16_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
                }
                else
                {
                    // Inline send.
                    _seg_16_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
                }
            }


            /// <summary>
            /// Sends value_yellow asynchronously.
            /// </summary>
            public void seg_16_sector_3_value_yellow()
            {
                Log.Info("Sending event seg_16_sector_3 value_yellow");
                ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
            }

            /// <summary>
            /// value_yellow with the path choice.
            /// </summary>
            public void seg_16_sector_3_value_yellow_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event seg_16_sector_3 value_yellow");
                    ContextMarshaller.Marshal(Game, () => _seg_16_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
                }
                else
                {
                    // Direct send.
                    _seg_16_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
                }
            }


            /// <summary>
            /// Sends valueAdd_red asynchronously.
            /// </summary>
            public void seg_16_sector_3_valueAdd_red()
            {
                Log.Info("Sending event seg_16_sector_3 valueAdd_red");
                ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
            }

            /// <summary>
            /// valueAdd_red with the marshal flag.
            /// </summary>
            public void seg_16_sector_3_valueAdd_red_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event seg_16_sector_3 valueAdd_red");
                    ContextMarshaller.Marshal(Game, () => _seg_16_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
                }
                else
                {
                    // Inline send.
                    _seg_16_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
                }
            }


            /// <summary>
            /// Sends value_red asynchronously.
            /// </summary>
            public void seg_16_sector_3_value_red()
            {
                Log.Info("Sending event seg_16_sector_3 value_red");
                ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
            }

            /// <summary>
            /// value_red with the path choice.
            /// </summary>
            public void seg_16_sector_3_value_red_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event seg_16_sector_3 value_red");
                    ContextMarshaller.Marshal(Game, () => _seg_16_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
                }
                else
                {
                    // Direct send.
                    _seg_16_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
                }
            }


            /// <summary>
            /// Sends valueAdd_white asynchronously.
            /// </summary>
            public void seg_16_sector_3_valueAdd_white()
            {
                Log.Info("Sending event seg_16_sector_3 valueAdd_white");
                ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
            }

            /// <summary>
            /// valueAdd_white with the marshal flag.
            /// </summary>
            public void seg_16_sector_3_valueAdd_white_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event seg_16_sector_3 valueAdd_white");
                    ContextMarshaller.Marshal(Game, () => _seg_16_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
                }
                else
                {
                    // Inline send.
                    _seg_16_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
                }
            }


            /// <summary>
            /// Sends value_black asynchronously, closing the seg_16 sector colour events.
            /// </summary>
            public void seg_16_sector_3_value_black()
            {
                Log.Info("Sending event seg_16_sector_3 value_black");
                ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
            }

            /// <summary>
            /// value_black with the path choice.
            /// </summary>
            public void seg_16_sector_3_value_black_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event seg_16_sector_3 value_black");
                    ContextMarshaller.Marshal(Game, () => _seg_16_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
                }
                else
                {
                    // Direct send.
                    _seg_16_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
                }
            }


            /// <summary>
            /// Controller events for seg_16 go to _seg_16_sector_3sectroController, mirroring the
            /// seg_12 controller pair above.
            /// </summary>
            public void seg_16_sector_3sectroController_sectroController_increase_prize()
            {
                Log.Info("Sending event seg_16_sector_3sectroController sectroController_increase_prize");
                // The closure reads the controller field at run time. If the field is reassigned
                // between this call and the marshalled run, the new instance receives the event.
                ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_3sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
            }

            /// <summary>
            /// increase_prize for the seg_16 controller with the marshal flag.
            /// </summary>
            public void seg_16_sector_3sectroController_sectroController_increase_prize_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event seg_16_sector_3sectroController sectroController_increase_prize");
                    ContextMarshaller.Marshal(Game, () => _seg_16_sector_3sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
                }
                else
                {
                    // Inline send to the controller.
                    _seg_16_sector_3sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
                }
            }


            /// <summary>
            /// Sends sectroController_default to the seg_16 controller asynchronously.
            /// </summary>
            public void seg_16_sector_3sectroController_sectroController_default()
            {
                Log.Info("Sending event seg_16_sector_3sectroController sectroController_default");
                ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_3sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
            }

            /// <summary>
            /// sectroController_default with the path choice.
            /// </summary>
            public void seg_16_sector_3sectroController_sectroController_default_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event seg_16_sector_3sectroController sectroController_default");
                    ContextMarshaller.Marshal(Game, () => _seg_16_sector_3sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
                }
                else
                {
                    // Direct, unlogged send.
                    _seg_16_sector_3sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
                }
            }


            /// <summary>
            /// Starts the seg_20_sector_3 group against field _seg_20_sector_3, with the same event
            /// strings as the other sector groups.
            /// </summary>
            public void seg_20_sector_3_sector_red()
            {
                Log.Info("Sending event seg_20_sector_3 sector_red");
                // Logs, then queues sector_red for the seg_20 sector.
                ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
            }

            /// <summary>
            /// sector_red with the marshal flag.
            /// </summary>
            public void seg_20_sector_3_sector_red_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event seg_20_sector_3 sector_red");
                    ContextMarshaller.Marshal(Game, () => _seg_20_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
                }
                else
                {
                    // Inline send.
                    _seg_20_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
                }
            }


            /// <summary>
            /// Sends sector_yellow asynchronously to seg_20.
            /// </summary>
            public void seg_20_sector_3_sector_yellow()
            {
                Log.Info("Sending event seg_20_sector_3 sector_yellow");
                ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
            }

            /// <summary>
            /// sector_yellow with the path choice.
            /// </summary>
            public void seg_20_sector_3_sector_yellow_Sync(bool marshal = true)
            {
                if (marshal)
                {
                    Log.Info("Sending event seg_20_sector_3 sector_yellow");
                    ContextMarshaller.Marshal(Game, () => _seg_20_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
                }
                else
                {
                    // Direct send.
                    _seg_20_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
                }
            }


            /// <summary>
            /// Sends sector_white to the seg_20 sector; this method offers only the asynchronous
            /// marshalled path.
            /// </summary>
            public void seg_20_sector_3_sector_white()
            {
                Log.Info("Sending event seg_20_sector_3 sector_white");
                // Logging precedes the MarshalAsync call here too, so the log shows the request
                // even though handling happens later under Game's context.
                ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
            }
    }
}
