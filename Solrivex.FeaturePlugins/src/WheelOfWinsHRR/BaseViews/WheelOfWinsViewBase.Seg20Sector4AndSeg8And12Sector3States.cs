using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.WheelOfWinsHRR.BaseViews
{
    public partial class WheelOfWinsViewBase : Node
    {
        /// <summary>
        /// Sends the event sector_white to segment or orbit seg_20_sector_4.
        /// </summary>
        public void seg_20_sector_4_sector_white_Sync(bool marshal = true)
        {
            // The marshal flag chooses between two routes. True logs and routes through
            // ContextMarshaller; false skips both the log and the marshalling.
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_4 sector_white");
                // Marshal runs the send on Game's context and this call does not return until it
                // finishes. The state machine has therefore handled sector_white before the caller
                // goes on, so calls that follow can count on the new state.
                ContextMarshaller.Marshal(Game, () =>_seg_20_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
            }
            else
            {
                // With marshal false the event goes straight to the state machine on the calling
                // thread and no log line is written. Pass false only when the caller is already on
                // Game's context, or the send happens outside the marshaller's ordering.
                _seg_20_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
            }
        }

        /// <summary>
        /// Sends the event sector_black to segment or orbit seg_20_sector_4.
        /// </summary>
        public void seg_20_sector_4_sector_black()
        {
            // The log is written before the event is queued, so this line shows the request was
            // made, not that the state machine has handled it.
            Log.Info("Sending event seg_20_sector_4 sector_black");
            // MarshalAsync only queues the lambda, so this method can return before sector_black
            // reaches the state machine. A caller that needs the new state right away should use
            // the _Sync variant instead.
            ContextMarshaller.MarshalAsync(Game, () =>_seg_20_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
        }

        /// <summary>
        /// Sends the event sector_black to segment or orbit seg_20_sector_4.
        /// </summary>
        public void seg_20_sector_4_sector_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_4 sector_black");
                ContextMarshaller.Marshal(Game, () =>_seg_20_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
            }
            else
            {
                _seg_20_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
            }
        }

        /// <summary>
        /// Sends the event valueAdd_black to segment or orbit seg_20_sector_4.
        /// </summary>
        public void seg_20_sector_4_valueAdd_black()
        {
            // The logged name must match the event string passed below. Renaming one without the
            // other makes the log show a different event from the one actually sent.
            Log.Info("Sending event seg_20_sector_4 valueAdd_black");
            // The lambda captures this instance and reads _seg_20_sector_4 only when it runs. If
            // the field is changed between queueing and running, the event goes to the new object,
            // not the one present at call time.
            ContextMarshaller.MarshalAsync(Game, () =>_seg_20_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
        }

        /// <summary>
        /// Sends the event valueAdd_black to segment or orbit seg_20_sector_4.
        /// </summary>
        public void seg_20_sector_4_valueAdd_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_4 valueAdd_black");
                // The string valueAdd_black must match an event name the segment's state machine
                // knows exactly, including case.
                ContextMarshaller.Marshal(Game, () =>_seg_20_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
            }
            else
            {
                // This direct send runs on the caller's thread and writes no log entry.
                _seg_20_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
            }
        }

        /// <summary>
        /// Sends the event value_white to segment or orbit seg_20_sector_4.
        /// </summary>
        public void seg_20_sector_4_value_white()
        {
            Log.Info("Sending event seg_20_sector_4 value_white");
            // Each async call queues its own lambda. Calling value_white and then another async
            // method queues two sends, and the marshaller decides the order they run in.
            ContextMarshaller.MarshalAsync(Game, () =>_seg_20_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
        }

        /// <summary>
        /// Sends the event value_white to segment or orbit seg_20_sector_4.
        /// </summary>
        public void seg_20_sector_4_value_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_4 value_white");
                // This blocks the caller until Game's context has run the send. A caller already
                // waiting on that context may therefore stall here.
                ContextMarshaller.Marshal(Game, () =>_seg_20_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
            }
            else
            {
                // This branch sends value_white without marshalling or logging. Use it only from
                // code already running on Game's context.
                _seg_20_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
            }
        }

        /// <summary>
        /// Sends the event valueAdd_yellow to segment or orbit seg_20_sector_4.
        /// </summary>
        public void seg_20_sector_4_valueAdd_yellow()
        {
            Log.Info("Sending event seg_20_sector_4 valueAdd_yellow");
            // A new ParamEvent is created each time the lambda runs, so repeated calls send
            // separate event objects rather than sharing one.
            ContextMarshaller.MarshalAsync(Game, () =>_seg_20_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
        }

        /// <summary>
        /// Sends the event valueAdd_yellow to segment or orbit seg_20_sector_4.
        /// </summary>
        public void seg_20_sector_4_valueAdd_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_4 valueAdd_yellow");
                // This is the same event as the async method above, but the caller waits here
                // until the send has run.
                ContextMarshaller.Marshal(Game, () =>_seg_20_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
            }
            else
            {
                // No log entry is written on this unmarshalled path.
                _seg_20_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
            }
        }

        /// <summary>
        /// Sends the event value_yellow to segment or orbit seg_20_sector_4.
        /// </summary>
        public void seg_20_sector_4_value_yellow()
        {
            Log.Info("Sending event seg_20_sector_4 value_yellow");
            // This only queues the send, so the state machine may still be in its earlier state
            // when the method returns.
            ContextMarshaller.MarshalAsync(Game, () =>_seg_20_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
        }

        /// <summary>
        /// Sends the event value_yellow to segment or orbit seg_20_sector_4.
        /// </summary>
        public void seg_20_sector_4_value_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_4 value_yellow");
                // This blocks until Game's context has sent value_yellow.
                ContextMarshaller.Marshal(Game, () =>_seg_20_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
            }
            else
            {
                // This sends directly on the calling thread, with no log or marshalling.
                _seg_20_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
            }
        }

        /// <summary>
        /// Sends the event valueAdd_red to segment or orbit seg_20_sector_4.
        /// </summary>
        public void seg_20_sector_4_valueAdd_red()
        {
            Log.Info("Sending event seg_20_sector_4 valueAdd_red");
            // This queues valueAdd_red for Game's context and returns without waiting.
            ContextMarshaller.MarshalAsync(Game, () =>_seg_20_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
        }

        /// <summary>
        /// Sends the event valueAdd_red to segment or orbit seg_20_sector_4.
        /// </summary>
        public void seg_20_sector_4_valueAdd_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_4 valueAdd_red");
                // This waits for the send to finish on Game's context before returning.
                ContextMarshaller.Marshal(Game, () =>_seg_20_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
            }
            else
            {
                // This branch gives no log line, so runs taken this way leave no trace in the
                // event log.
                _seg_20_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
            }
        }

        /// <summary>
        /// Sends the event value_red to segment or orbit seg_20_sector_4.
        /// </summary>
        public void seg_20_sector_4_value_red()
        {
            Log.Info("Sending event seg_20_sector_4 value_red");
            // This queues value_red, and the method returns at once.
            ContextMarshaller.MarshalAsync(Game, () =>_seg_20_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
        }

        /// <summary>
        /// Sends the event value_red to segment or orbit seg_20_sector_4.
        /// </summary>
        public void seg_20_sector_4_value_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_4 value_red");
                // The caller waits until value_red has been handed to the state machine on Game's
                // context.
                ContextMarshaller.Marshal(Game, () =>_seg_20_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
            }
            else
            {
                // This sends directly and writes no log, so it is only suited to callers on Game's
                // context.
                _seg_20_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
            }
        }

        /// <summary>
        /// Sends the event valueAdd_white to segment or orbit seg_20_sector_4.
        /// </summary>
        public void seg_20_sector_4_valueAdd_white()
        {
            Log.Info("Sending event seg_20_sector_4 valueAdd_white");
            // This queues valueAdd_white without waiting for it to be sent.
            ContextMarshaller.MarshalAsync(Game, () =>_seg_20_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
        }

        /// <summary>
        /// Sends the event valueAdd_white to segment or orbit seg_20_sector_4.
        /// </summary>
        public void seg_20_sector_4_valueAdd_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_4 valueAdd_white");
                // This blocks until the send has run on Game's context.
                ContextMarshaller.Marshal(Game, () =>_seg_20_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
            }
            else
            {
                // This sends directly on the caller's thread, without a log entry.
                _seg_20_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
            }
        }

        /// <summary>
        /// Sends the event value_black to segment or orbit seg_20_sector_4.
        /// </summary>
        public void seg_20_sector_4_value_black()
        {
            Log.Info("Sending event seg_20_sector_4 value_black");
            // This queues value_black, and the send may happen after this method returns.
            ContextMarshaller.MarshalAsync(Game, () =>_seg_20_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
        }

        /// <summary>
        /// Sends the event value_black to segment or orbit seg_20_sector_4.
        /// </summary>
        public void seg_20_sector_4_value_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_4 value_black");
                // This waits for value_black to be sent on Game's context.
                ContextMarshaller.Marshal(Game, () =>_seg_20_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
            }
            else
            {
                // This branch sends without marshalling or logging.
                _seg_20_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
            }
        }

        /// <summary>
        /// Sends the event sectroController_increase_prize to segment or orbit seg_20_sector_4sectroController.
        /// </summary>
        public void seg_20_sector_4sectroController_sectroController_increase_prize()
        {
            // The log names the controller target, so controller events can be told apart from
            // segment events in the log.
            Log.Info("Sending event seg_20_sector_4sectroController sectroController_increase_prize");
            // The event goes to the state machine of the separate _seg_20_sector_4sectroController
            // field, not to _seg_20_sector_4. Events meant for the segment itself must use the
            // methods above.
            ContextMarshaller.MarshalAsync(Game, () =>_seg_20_sector_4sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
        }

        /// <summary>
        /// Sends the event sectroController_increase_prize to segment or orbit seg_20_sector_4sectroController.
        /// </summary>
        public void seg_20_sector_4sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_4sectroController sectroController_increase_prize");
                // This blocks until sectroController_increase_prize has been sent to the
                // controller on Game's context.
                ContextMarshaller.Marshal(Game, () =>_seg_20_sector_4sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
            }
            else
            {
                // This sends directly to the controller with no log line.
                _seg_20_sector_4sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
            }
        }

        /// <summary>
        /// Sends the event sectroController_default to segment or orbit seg_20_sector_4sectroController.
        /// </summary>
        public void seg_20_sector_4sectroController_sectroController_default()
        {
            Log.Info("Sending event seg_20_sector_4sectroController sectroController_default");
            // This queues sectroController_default for the controller and returns before it is
            // sent.
            ContextMarshaller.MarshalAsync(Game, () =>_seg_20_sector_4sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
        }

        /// <summary>
        /// Sends the event sectroController_default to segment or orbit seg_20_sector_4sectroController.
        /// </summary>
        public void seg_20_sector_4sectroController_sectroController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_4sectroController sectroController_default");
                // This waits until the controller has been sent sectroController_default.
                ContextMarshaller.Marshal(Game, () =>_seg_20_sector_4sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
            }
            else
            {
                // This sends directly on the caller's thread, without a log entry.
                _seg_20_sector_4sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
            }
        }

        /// <summary>
        /// Sends the event valueAdd_black to segment or orbit seg_8_sector_3.
        /// </summary>
        public void seg_8_sector_3_valueAdd_black()
        {
            Log.Info("Sending event seg_8_sector_3 valueAdd_black");
            // The target is _seg_8_sector_3. The event names are shared with other segments, so
            // only the field decides which wheel segment reacts.
            ContextMarshaller.MarshalAsync(Game, () =>_seg_8_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
        }

        /// <summary>
        /// Sends the event valueAdd_black to segment or orbit seg_8_sector_3.
        /// </summary>
        public void seg_8_sector_3_valueAdd_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_3 valueAdd_black");
                // This blocks until the send has run on Game's context.
                ContextMarshaller.Marshal(Game, () =>_seg_8_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
            }
            else
            {
                // This sends directly and writes no log line.
                _seg_8_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
            }
        }

        /// <summary>
        /// Sends the event value_white to segment or orbit seg_8_sector_3.
        /// </summary>
        public void seg_8_sector_3_value_white()
        {
            Log.Info("Sending event seg_8_sector_3 value_white");
            // This queues the event and returns before it is sent.
            ContextMarshaller.MarshalAsync(Game, () =>_seg_8_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
        }

        /// <summary>
        /// Sends the event value_white to segment or orbit seg_8_sector_3.
        /// </summary>
        public void seg_8_sector_3_value_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_3 value_white");
                // The caller waits for value_white to reach the state machine.
                ContextMarshaller.Marshal(Game, () =>_seg_8_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
            }
            else
            {
                // This branch is unmarshalled and unlogged.
                _seg_8_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
            }
        }

        /// <summary>
        /// Sends the event valueAdd_yellow to segment or orbit seg_8_sector_3.
        /// </summary>
        public void seg_8_sector_3_valueAdd_yellow()
        {
            Log.Info("Sending event seg_8_sector_3 valueAdd_yellow");
            // This queues valueAdd_yellow without waiting.
            ContextMarshaller.MarshalAsync(Game, () =>_seg_8_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
        }

        /// <summary>
        /// Sends the event valueAdd_yellow to segment or orbit seg_8_sector_3.
        /// </summary>
        public void seg_8_sector_3_valueAdd_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_3 valueAdd_yellow");
                // This blocks until the send completes on Game's context.
                ContextMarshaller.Marshal(Game, () =>_seg_8_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
            }
            else
            {
                // This sends directly, without logging.
                _seg_8_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
            }
        }

        /// <summary>
        /// Sends the event value_yellow to segment or orbit seg_8_sector_3.
        /// </summary>
        public void seg_8_sector_3_value_yellow()
        {
            Log.Info("Sending event seg_8_sector_3 value_yellow");
            // This only queues value_yellow.
            ContextMarshaller.MarshalAsync(Game, () =>_seg_8_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
        }

        /// <summary>
        /// Sends the event value_yellow to segment or orbit seg_8_sector_3.
        /// </summary>
        public void seg_8_sector_3_value_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_3 value_yellow");
                // This waits for the send on Game's context.
                ContextMarshaller.Marshal(Game, () =>_seg_8_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
            }
            else
            {
                // This sends directly on the calling thread.
                _seg_8_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
            }
        }

        /// <summary>
        /// Sends the event valueAdd_red to segment or orbit seg_8_sector_3.
        /// </summary>
        public void seg_8_sector_3_valueAdd_red()
        {
            Log.Info("Sending event seg_8_sector_3 valueAdd_red");
            // This queues valueAdd_red and returns at once.
            ContextMarshaller.MarshalAsync(Game, () =>_seg_8_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
        }

        /// <summary>
        /// Sends the event valueAdd_red to segment or orbit seg_8_sector_3.
        /// </summary>
        public void seg_8_sector_3_valueAdd_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_3 valueAdd_red");
                // This blocks until valueAdd_red has been sent.
                ContextMarshaller.Marshal(Game, () =>_seg_8_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
            }
            else
            {
                // No log entry is written on this path.
                _seg_8_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
            }
        }

        /// <summary>
        /// Sends the event value_red to segment or orbit seg_8_sector_3.
        /// </summary>
        public void seg_8_sector_3_value_red()
        {
            Log.Info("Sending event seg_8_sector_3 value_red");
            // This queues value_red.
            ContextMarshaller.MarshalAsync(Game, () =>_seg_8_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
        }

        /// <summary>
        /// Sends the event value_red to segment or orbit seg_8_sector_3.
        /// </summary>
        public void seg_8_sector_3_value_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_3 value_red");
                // This waits for value_red to be sent on Game's context.
                ContextMarshaller.Marshal(Game, () =>_seg_8_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
            }
            else
            {
                // This sends directly, without a log line.
                _seg_8_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
            }
        }

        /// <summary>
        /// Sends the event valueAdd_white to segment or orbit seg_8_sector_3.
        /// </summary>
        public void seg_8_sector_3_valueAdd_white()
        {
            Log.Info("Sending event seg_8_sector_3 valueAdd_white");
            // This queues valueAdd_white.
            ContextMarshaller.MarshalAsync(Game, () =>_seg_8_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
        }

        /// <summary>
        /// Sends the event valueAdd_white to segment or orbit seg_8_sector_3.
        /// </summary>
        public void seg_8_sector_3_valueAdd_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_3 valueAdd_white");
                // This blocks until the send has run.
                ContextMarshaller.Marshal(Game, () =>_seg_8_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
            }
            else
            {
                // This sends directly and writes no log.
                _seg_8_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
            }
        }

        /// <summary>
        /// Sends the event value_black to segment or orbit seg_8_sector_3.
        /// </summary>
        public void seg_8_sector_3_value_black()
        {
            Log.Info("Sending event seg_8_sector_3 value_black");
            // This queues value_black without waiting.
            ContextMarshaller.MarshalAsync(Game, () =>_seg_8_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
        }

        /// <summary>
        /// Sends the event value_black to segment or orbit seg_8_sector_3.
        /// </summary>
        public void seg_8_sector_3_value_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_3 value_black");
                // This waits for value_black to be sent.
                ContextMarshaller.Marshal(Game, () =>_seg_8_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
            }
            else
            {
                // This sends directly on the caller's thread.
                _seg_8_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
            }
        }

        /// <summary>
        /// Sends the event sector_red to segment or orbit seg_8_sector_3.
        /// </summary>
        public void seg_8_sector_3_sector_red()
        {
            Log.Info("Sending event seg_8_sector_3 sector_red");
            // This queues sector_red for _seg_8_sector_3.
            ContextMarshaller.MarshalAsync(Game, () =>_seg_8_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
        }

        /// <summary>
        /// Sends the event sector_red to segment or orbit seg_8_sector_3.
        /// </summary>
        public void seg_8_sector_3_sector_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_3 sector_red");
                // This blocks until sector_red has been sent.
                ContextMarshaller.Marshal(Game, () =>_seg_8_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
            }
            else
            {
                // This is unmarshalled and writes no log.
                _seg_8_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
            }
        }

        /// <summary>
        /// Sends the event sector_yellow to segment or orbit seg_8_sector_3.
        /// </summary>
        public void seg_8_sector_3_sector_yellow()
        {
            Log.Info("Sending event seg_8_sector_3 sector_yellow");
            // This queues sector_yellow.
            ContextMarshaller.MarshalAsync(Game, () =>_seg_8_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
        }

        /// <summary>
        /// Sends the event sector_yellow to segment or orbit seg_8_sector_3.
        /// </summary>
        public void seg_8_sector_3_sector_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_3 sector_yellow");
                // This waits for the send on Game's context.
                ContextMarshaller.Marshal(Game, () =>_seg_8_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
            }
            else
            {
                // This sends directly, without logging.
                _seg_8_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
            }
        }

        /// <summary>
        /// Sends the event sector_white to segment or orbit seg_8_sector_3.
        /// </summary>
        public void seg_8_sector_3_sector_white()
        {
            Log.Info("Sending event seg_8_sector_3 sector_white");
            // This queues sector_white.
            ContextMarshaller.MarshalAsync(Game, () =>_seg_8_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
        }

        /// <summary>
        /// Sends the event sector_white to segment or orbit seg_8_sector_3.
        /// </summary>
        public void seg_8_sector_3_sector_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_3 sector_white");
                // This blocks until sector_white has been sent.
                ContextMarshaller.Marshal(Game, () =>_seg_8_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
            }
            else
            {
                // This sends directly on the calling thread.
                _seg_8_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
            }
        }

        /// <summary>
        /// Sends the event sector_black to segment or orbit seg_8_sector_3.
        /// </summary>
        public void seg_8_sector_3_sector_black()
        {
            Log.Info("Sending event seg_8_sector_3 sector_black");
            // This queues sector_black.
            ContextMarshaller.MarshalAsync(Game, () =>_seg_8_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
        }

        /// <summary>
        /// Sends the event sector_black to segment or orbit seg_8_sector_3.
        /// </summary>
        public void seg_8_sector_3_sector_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_3 sector_black");
                // This waits for sector_black to be sent.
                ContextMarshaller.Marshal(Game, () =>_seg_8_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
            }
            else
            {
                // No log entry is written on this path.
                _seg_8_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
            }
        }

        /// <summary>
        /// Sends the event sectroController_increase_prize to segment or orbit seg_8_sector_3sectroController.
        /// </summary>
        public void seg_8_sector_3sectroController_sectroController_increase_prize()
        {
            Log.Info("Sending event seg_8_sector_3sectroController sectroController_increase_prize");
            // The target is the controller field for seg_8_sector_3, not the segment itself.
            ContextMarshaller.MarshalAsync(Game, () =>_seg_8_sector_3sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
        }

        /// <summary>
        /// Sends the event sectroController_increase_prize to segment or orbit seg_8_sector_3sectroController.
        /// </summary>
        public void seg_8_sector_3sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_3sectroController sectroController_increase_prize");
                // This blocks until the controller has been sent the event.
                ContextMarshaller.Marshal(Game, () =>_seg_8_sector_3sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
            }
            else
            {
                // This sends directly to the controller, with no log.
                _seg_8_sector_3sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
            }
        }

        /// <summary>
        /// Sends the event sectroController_default to segment or orbit seg_8_sector_3sectroController.
        /// </summary>
        public void seg_8_sector_3sectroController_sectroController_default()
        {
            Log.Info("Sending event seg_8_sector_3sectroController sectroController_default");
            // This queues sectroController_default for the controller.
            ContextMarshaller.MarshalAsync(Game, () =>_seg_8_sector_3sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
        }

        /// <summary>
        /// Sends the event sectroController_default to segment or orbit seg_8_sector_3sectroController.
        /// </summary>
        public void seg_8_sector_3sectroController_sectroController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_3sectroController sectroController_default");
                // This waits for the controller to be sent sectroController_default.
                ContextMarshaller.Marshal(Game, () =>_seg_8_sector_3sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
            }
            else
            {
                // This sends directly and writes no log line.
                _seg_8_sector_3sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
            }
        }

        /// <summary>
        /// Sends the event sector_red to segment or orbit seg_12_sector_3.
        /// </summary>
        public void seg_12_sector_3_sector_red()
        {
            Log.Info("Sending event seg_12_sector_3 sector_red");
            // The target is _seg_12_sector_3. The event string is the same one used for other
            // segments.
            ContextMarshaller.MarshalAsync(Game, () =>_seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
        }

        /// <summary>
        /// Sends the event sector_red to segment or orbit seg_12_sector_3.
        /// </summary>
        public void seg_12_sector_3_sector_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_3 sector_red");
                // This blocks until sector_red has been sent on Game's context.
                ContextMarshaller.Marshal(Game, () =>_seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
            }
            else
            {
                // This sends directly, without logging.
                _seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
            }
        }

        /// <summary>
        /// Sends the event sector_yellow to segment or orbit seg_12_sector_3.
        /// </summary>
        public void seg_12_sector_3_sector_yellow()
        {
            Log.Info("Sending event seg_12_sector_3 sector_yellow");
            // This queues sector_yellow.
            ContextMarshaller.MarshalAsync(Game, () =>_seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
        }

        /// <summary>
        /// Sends the event sector_yellow to segment or orbit seg_12_sector_3.
        /// </summary>
        public void seg_12_sector_3_sector_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_3 sector_yellow");
                // This waits for the send to finish.
                ContextMarshaller.Marshal(Game, () =>_seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
            }
            else
            {
                // This is unmarshalled and unlogged.
                _seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
            }
        }

        /// <summary>
        /// Sends the event sector_white to segment or orbit seg_12_sector_3.
        /// </summary>
        public void seg_12_sector_3_sector_white()
        {
            Log.Info("Sending event seg_12_sector_3 sector_white");
            // This queues sector_white.
            ContextMarshaller.MarshalAsync(Game, () =>_seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
        }

        /// <summary>
        /// Sends the event sector_white to segment or orbit seg_12_sector_3.
        /// </summary>
        public void seg_12_sector_3_sector_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_3 sector_white");
                // This blocks until sector_white has been sent.
                ContextMarshaller.Marshal(Game, () =>_seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
            }
            else
            {
                // This sends directly on the caller's thread.
                _seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
            }
        }

        /// <summary>
        /// Sends the event sector_black to segment or orbit seg_12_sector_3.
        /// </summary>
        public void seg_12_sector_3_sector_black()
        {
            Log.Info("Sending event seg_12_sector_3 sector_black");
            // This queues sector_black.
            ContextMarshaller.MarshalAsync(Game, () =>_seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
        }

        /// <summary>
        /// Sends the event sector_black to segment or orbit seg_12_sector_3.
        /// </summary>
        public void seg_12_sector_3_sector_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_3 sector_black");
                // This waits for sector_black to be sent.
                ContextMarshaller.Marshal(Game, () =>_seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
            }
            else
            {
                // No log entry is written here.
                _seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
            }
        }

        /// <summary>
        /// Sends the event valueAdd_black to segment or orbit seg_12_sector_3.
        /// </summary>
        public void seg_12_sector_3_valueAdd_black()
        {
            Log.Info("Sending event seg_12_sector_3 valueAdd_black");
            // This queues valueAdd_black.
            ContextMarshaller.MarshalAsync(Game, () =>_seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
        }

        /// <summary>
        /// Sends the event valueAdd_black to segment or orbit seg_12_sector_3.
        /// </summary>
        public void seg_12_sector_3_valueAdd_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_3 valueAdd_black");
                // This blocks until the send has run.
                ContextMarshaller.Marshal(Game, () =>_seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
            }
            else
            {
                // This sends directly, without a log line.
                _seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
            }
        }

        /// <summary>
        /// Sends the event value_white to segment or orbit seg_12_sector_3.
        /// </summary>
        public void seg_12_sector_3_value_white()
        {
            Log.Info("Sending event seg_12_sector_3 value_white");
            // This queues value_white.
            ContextMarshaller.MarshalAsync(Game, () =>_seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
        }

        /// <summary>
        /// Sends the event value_white to segment or orbit seg_12_sector_3.
        /// </summary>
        public void seg_12_sector_3_value_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_3 value_white");
                // This waits for value_white to be sent.
                ContextMarshaller.Marshal(Game, () =>_seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
            }
            else
            {
                // This sends directly on the calling thread.
                _seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
            }
        }

        /// <summary>
        /// Sends the event valueAdd_yellow to segment or orbit seg_12_sector_3.
        /// </summary>
        public void seg_12_sector_3_valueAdd_yellow()
        {
            Log.Info("Sending event seg_12_sector_3 valueAdd_yellow");
            // This queues valueAdd_yellow and returns before it is sent.
            ContextMarshaller.MarshalAsync(Game, () =>_seg_12_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
        }
    }
}
