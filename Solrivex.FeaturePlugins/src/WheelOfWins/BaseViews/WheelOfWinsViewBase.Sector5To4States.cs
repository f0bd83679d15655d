/*
 * Sends named string events to the state machines of three sector nodes (_seg_16_sector_5,
 * _seg_20_sector_5, _seg_8_sector_4) and two controller nodes (_seg_16_sector_5sectroController,
 * _seg_20_sector_5sectroController). Each method builds a new Pulse.Events.ParamEvent<string>
 * whose payload is a fixed literal and passes it to that node's StateMachine.SendEvent. Methods
 * without the _Sync suffix log the event, then hand the send to
 * Pulse.ContextMarshaller.MarshalAsync with this.Game. The _Sync methods log and go through
 * Pulse.ContextMarshaller.Marshal by default; when marshal is false they skip the log and send
 * directly on the calling thread. The methods keep no state of their own and read only the node
 * fields at the moment each send runs.
 */
using MetroLog;

namespace Solrivex.FeaturePlugins.WheelOfWins.BaseViews
{
    public partial class WheelOfWinsViewBase: Pulse.Scene.Node
    {
        /// <summary>
        /// Sends sector_red to _seg_16_sector_5's state machine. With marshal left at its default
        /// of true, the send goes through Pulse.ContextMarshaller.Marshal with this.Game. A caller
        /// that passes false gets the send run inline instead. Both branches build an equal event,
        /// so they differ only in the route taken and in whether a log line is written.
        /// </summary>
        public void seg_16_sector_5_sector_red_Sync(bool marshal = true)
        {
            // The log call sits only inside this branch, so a call with marshal false sends the
            // event but leaves no trace in the log.
            if (marshal)
            {
                // The text is the node field name without its leading underscore, followed by the
                // event name. The plain method writes the identical text, so the log cannot tell
                // which of the two routes sent the event.
                Log.Info("Sending event seg_16_sector_5 sector_red");
                // The lambda captures this, not the node, so _seg_16_sector_5 is read when the
                // marshaller runs the lambda, not when this method is called. If the field is
                // reassigned in between, the newer node gets the event; if it is null, the
                // NullReferenceException is raised inside the lambda.
                Pulse.ContextMarshaller.Marshal(this.Game, () =>
                {
                    // Runs when ContextMarshaller.Marshal invokes the lambda. Whether that happens
                    // before this method returns is decided by Marshal, not by anything in this
                    // method.
                    this._seg_16_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_red"));
                });
            }
            else
            {
                // Inline route: SendEvent is called on the caller's own thread before this method
                // returns, and nothing here checks which thread that is. Use it only where
                // touching the node directly from the current thread is acceptable.
                this._seg_16_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_red"));
            }
        }
        /// <summary>
        /// Counterpart without a flag. It logs, hands the send to MarshalAsync with this.Game, and
        /// returns. Whether the state machine has received sector_yellow by the time control comes
        /// back depends on MarshalAsync and cannot be assumed from this code.
        /// </summary>
        public void seg_16_sector_5_sector_yellow()
        {
            // Written before the hand-off, so the line is already in the log even if the queued
            // send later throws or targets a null field.
            Log.Info("Sending event seg_16_sector_5 sector_yellow");
           Pulse.ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                // A new ParamEvent is built for every send. The literal is not checked by the
                // compiler against the events the state machine handles, so renaming an event
                // there needs the same change in both the plain and the _Sync method here.
                this._seg_16_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_yellow"));
            });
        }
        /// <summary>
        /// Same two routes as the sector_red _Sync method above, with sector_yellow as the payload.
        /// The default of true keeps call sites that pass nothing on the marshalled route.
        /// </summary>
        public void seg_16_sector_5_sector_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                // Logged only on the marshalled route, as in every _Sync method in this file.
                Log.Info("Sending event seg_16_sector_5 sector_yellow");
                Pulse.ContextMarshaller.Marshal(this.Game, () =>
                {
                    this._seg_16_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_yellow"));
                });
            }
            else
            {
                // Inline send of sector_yellow on the calling thread, with no log line.
                this._seg_16_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_yellow"));
            }
        }
        /// <summary>
        /// Plain sector_white sender. It queues through MarshalAsync and takes no flag, so it
        /// cannot be told to send inline; the _Sync method below is the one to use for that.
        /// </summary>
        public void seg_16_sector_5_sector_white()
        {
            Log.Info("Sending event seg_16_sector_5 sector_white");
           Pulse.ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                this._seg_16_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_white"));
            });
        }
        /// <summary>
        /// Only a caller that explicitly passes false reaches the inline branch; every default call
        /// goes through Marshal.
        /// </summary>
        public void seg_16_sector_5_sector_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_5 sector_white");
                Pulse.ContextMarshaller.Marshal(this.Game, () =>
                {
                    this._seg_16_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_white"));
                });
            }
            else
            {
                this._seg_16_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_white"));
            }
        }
        /// <summary>
        /// sector_black is the last of the four sector_ colour events (red, yellow, white, black)
        /// sent to _seg_16_sector_5; each has a plain and a _Sync method.
        /// </summary>
        public void seg_16_sector_5_sector_black()
        {
            Log.Info("Sending event seg_16_sector_5 sector_black");
           Pulse.ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                this._seg_16_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_black"));
            });
        }
        /// <summary>
        /// Synchronous-path twin of sector_black, with the same marshal switch and the same logging
        /// only when marshal is true.
        /// </summary>
        public void seg_16_sector_5_sector_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_5 sector_black");
                Pulse.ContextMarshaller.Marshal(this.Game, () =>
                {
                    this._seg_16_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_black"));
                });
            }
            else
            {
                this._seg_16_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_black"));
            }
        }
        /// <summary>
        /// The valueAdd_ events form a separate set from the value_ events further down. Each of
        /// the four colours has both a valueAdd_ and a value_ event, and the payloads differ only
        /// in that prefix, so a slip between them still sends a real but different event.
        /// </summary>
        public void seg_16_sector_5_valueAdd_black()
        {
            Log.Info("Sending event seg_16_sector_5 valueAdd_black");
           Pulse.ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                this._seg_16_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_black"));
            });
        }
        /// <summary>
        /// Default true sends valueAdd_black through Marshal after logging; false sends it straight
        /// to the node with no log.
        /// </summary>
        public void seg_16_sector_5_valueAdd_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_5 valueAdd_black");
                Pulse.ContextMarshaller.Marshal(this.Game, () =>
                {
                    this._seg_16_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_black"));
                });
            }
            else
            {
                this._seg_16_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_black"));
            }
        }
        /// <summary>
        /// In every method here, the part of the name after the node name equals the payload
        /// string. For example, seg_16_sector_5_value_white sends "value_white". Keep that match
        /// when adding events so that call sites and log lines stay searchable.
        /// </summary>
        public void seg_16_sector_5_value_white()
        {
            Log.Info("Sending event seg_16_sector_5 value_white");
           Pulse.ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                this._seg_16_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_white"));
            });
        }
        /// <summary>
        /// Same marshal switch as the other _Sync methods; only the value_white literal differs.
        /// </summary>
        public void seg_16_sector_5_value_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_5 value_white");
                Pulse.ContextMarshaller.Marshal(this.Game, () =>
                {
                    this._seg_16_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_white"));
                });
            }
            else
            {
                this._seg_16_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_white"));
            }
        }
        /// <summary>
        /// Queues valueAdd_yellow for _seg_16_sector_5 through MarshalAsync after logging it.
        /// </summary>
        public void seg_16_sector_5_valueAdd_yellow()
        {
            Log.Info("Sending event seg_16_sector_5 valueAdd_yellow");
           Pulse.ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                this._seg_16_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_yellow"));
            });
        }
        /// <summary>
        /// _Sync form of valueAdd_yellow. The event object is created inside each branch, so with
        /// marshal true it is not built until the marshaller runs the lambda.
        /// </summary>
        public void seg_16_sector_5_valueAdd_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_5 valueAdd_yellow");
                Pulse.ContextMarshaller.Marshal(this.Game, () =>
                {
                    this._seg_16_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_yellow"));
                });
            }
            else
            {
                this._seg_16_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_yellow"));
            }
        }
        /// <summary>
        /// Plain value_yellow sender. Like the other plain methods, it returns once MarshalAsync
        /// has been called with the lambda.
        /// </summary>
        public void seg_16_sector_5_value_yellow()
        {
            Log.Info("Sending event seg_16_sector_5 value_yellow");
           Pulse.ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                this._seg_16_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_yellow"));
            });
        }
        /// <summary>
        /// _Sync form of value_yellow; the inline branch below sends on the caller's thread with no
        /// log.
        /// </summary>
        public void seg_16_sector_5_value_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_5 value_yellow");
                Pulse.ContextMarshaller.Marshal(this.Game, () =>
                {
                    this._seg_16_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_yellow"));
                });
            }
            else
            {
                this._seg_16_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_yellow"));
            }
        }
        /// <summary>
        /// Queues valueAdd_red; the payload is the only thing that separates this method from the
        /// value_red method after its _Sync twin.
        /// </summary>
        public void seg_16_sector_5_valueAdd_red()
        {
            Log.Info("Sending event seg_16_sector_5 valueAdd_red");
           Pulse.ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                this._seg_16_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_red"));
            });
        }
        /// <summary>
        /// With marshal false, valueAdd_red reaches the state machine before this method returns,
        /// because SendEvent is called directly.
        /// </summary>
        public void seg_16_sector_5_valueAdd_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_5 valueAdd_red");
                Pulse.ContextMarshaller.Marshal(this.Game, () =>
                {
                    this._seg_16_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_red"));
                });
            }
            else
            {
                this._seg_16_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_red"));
            }
        }
        /// <summary>
        /// value_red for _seg_16_sector_5, routed through MarshalAsync after the log line.
        /// </summary>
        public void seg_16_sector_5_value_red()
        {
            Log.Info("Sending event seg_16_sector_5 value_red");
           Pulse.ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                this._seg_16_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_red"));
            });
        }
        /// <summary>
        /// _Sync form of value_red, with the same default-true marshal switch.
        /// </summary>
        public void seg_16_sector_5_value_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_5 value_red");
                Pulse.ContextMarshaller.Marshal(this.Game, () =>
                {
                    this._seg_16_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_red"));
                });
            }
            else
            {
                this._seg_16_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_red"));
            }
        }
        /// <summary>
        /// valueAdd_white completes the four valueAdd_ colours for this node.
        /// </summary>
        public void seg_16_sector_5_valueAdd_white()
        {
            Log.Info("Sending event seg_16_sector_5 valueAdd_white");
           Pulse.ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                this._seg_16_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_white"));
            });
        }
        /// <summary>
        /// _Sync form of valueAdd_white; the log text matches the plain method's, so the route is
        /// not visible in the log.
        /// </summary>
        public void seg_16_sector_5_valueAdd_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_5 valueAdd_white");
                Pulse.ContextMarshaller.Marshal(this.Game, () =>
                {
                    this._seg_16_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_white"));
                });
            }
            else
            {
                this._seg_16_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_white"));
            }
        }
        /// <summary>
        /// value_black completes the four value_ colours for _seg_16_sector_5. Together with the
        /// sector_ and valueAdd_ events, this node receives twelve distinct payloads in this file.
        /// </summary>
        public void seg_16_sector_5_value_black()
        {
            Log.Info("Sending event seg_16_sector_5 value_black");
           Pulse.ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                this._seg_16_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_black"));
            });
        }
        /// <summary>
        /// _Sync form of value_black, the last sector event for _seg_16_sector_5.
        /// </summary>
        public void seg_16_sector_5_value_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_5 value_black");
                Pulse.ContextMarshaller.Marshal(this.Game, () =>
                {
                    this._seg_16_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_black"));
                });
            }
            else
            {
                this._seg_16_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_black"));
            }
        }
        /// <summary>
        /// Targets a different node, _seg_16_sector_5sectroController, not _seg_16_sector_5. Its
        /// events carry the sectroController_ prefix, and the method name is still the node name,
        /// an underscore, then the event name.
        /// </summary>
        public void seg_16_sector_5sectroController_sectroController_increase_prize()
        {
            Log.Info("Sending event seg_16_sector_5sectroController sectroController_increase_prize");
           Pulse.ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                // Sent only to the controller's own state machine. Nothing in this method also
                // sends to the sector node, so a caller that needs both must call a method for
                // each.
                this._seg_16_sector_5sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_increase_prize"));
            });
        }
        /// <summary>
        /// _Sync form of sectroController_increase_prize: Marshal by default, or an inline send
        /// with no log when marshal is false.
        /// </summary>
        public void seg_16_sector_5sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_5sectroController sectroController_increase_prize");
                Pulse.ContextMarshaller.Marshal(this.Game, () =>
                {
                    this._seg_16_sector_5sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_increase_prize"));
                });
            }
            else
            {
                // Inline send to the controller node. If _seg_16_sector_5sectroController is null,
                // this throws straight into the caller, not inside a marshalled lambda.
                this._seg_16_sector_5sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_increase_prize"));
            }
        }
        /// <summary>
        /// sectroController_default is the second controller event here. Together with
        /// sectroController_increase_prize, it gives each controller node in this file two events.
        /// </summary>
        public void seg_16_sector_5sectroController_sectroController_default()
        {
            Log.Info("Sending event seg_16_sector_5sectroController sectroController_default");
           Pulse.ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                this._seg_16_sector_5sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_default"));
            });
        }
        /// <summary>
        /// _Sync form of sectroController_default for the seg_16 controller.
        /// </summary>
        public void seg_16_sector_5sectroController_sectroController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_5sectroController sectroController_default");
                Pulse.ContextMarshaller.Marshal(this.Game, () =>
                {
                    this._seg_16_sector_5sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_default"));
                });
            }
            else
            {
                this._seg_16_sector_5sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_default"));
            }
        }
        /// <summary>
        /// From here on, the same twelve sector payloads go to _seg_20_sector_5. Only the field
        /// read in the lambda differs from the seg_16 methods, so an edit that changes the log text
        /// but not the field would log one node while sending to another.
        /// </summary>
        public void seg_20_sector_5_sector_red()
        {
            Log.Info("Sending event seg_20_sector_5 sector_red");
           Pulse.ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                this._seg_20_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_red"));
            });
        }
        /// <summary>
        /// _Sync form of sector_red for _seg_20_sector_5; it behaves exactly like the seg_16
        /// version apart from the target field.
        /// </summary>
        public void seg_20_sector_5_sector_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_5 sector_red");
                Pulse.ContextMarshaller.Marshal(this.Game, () =>
                {
                    this._seg_20_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_red"));
                });
            }
            else
            {
                this._seg_20_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_red"));
            }
        }
        /// <summary>
        /// Queues sector_yellow for _seg_20_sector_5 through MarshalAsync.
        /// </summary>
        public void seg_20_sector_5_sector_yellow()
        {
            Log.Info("Sending event seg_20_sector_5 sector_yellow");
           Pulse.ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                this._seg_20_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_yellow"));
            });
        }
        /// <summary>
        /// The marshal switch picks between Marshal and an inline send of sector_yellow to
        /// _seg_20_sector_5.
        /// </summary>
        public void seg_20_sector_5_sector_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_5 sector_yellow");
                Pulse.ContextMarshaller.Marshal(this.Game, () =>
                {
                    this._seg_20_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_yellow"));
                });
            }
            else
            {
                this._seg_20_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_yellow"));
            }
        }
        /// <summary>
        /// Queues sector_white for _seg_20_sector_5; the field is read when the lambda runs.
        /// </summary>
        public void seg_20_sector_5_sector_white()
        {
            Log.Info("Sending event seg_20_sector_5 sector_white");
           Pulse.ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                this._seg_20_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_white"));
            });
        }
        public void seg_20_sector_5_sector_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_5 sector_white");
                Pulse.ContextMarshaller.Marshal(this.Game, () =>
                {
                    this._seg_20_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_white"));
                });
            }
            else
            {
                this._seg_20_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_white"));
            }
        }
        /// <summary>
        /// sector_black for _seg_20_sector_5, queued after logging.
        /// </summary>
        public void seg_20_sector_5_sector_black()
        {
            Log.Info("Sending event seg_20_sector_5 sector_black");
           Pulse.ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                this._seg_20_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_black"));
            });
        }
        /// <summary>
        /// _Sync form of sector_black; false skips both the log and the marshaller.
        /// </summary>
        public void seg_20_sector_5_sector_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_5 sector_black");
                Pulse.ContextMarshaller.Marshal(this.Game, () =>
                {
                    this._seg_20_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_black"));
                });
            }
            else
            {
                this._seg_20_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_black"));
            }
        }
        /// <summary>
        /// valueAdd_black for _seg_20_sector_5; note the valueAdd_ prefix, not value_.
        /// </summary>
        public void seg_20_sector_5_valueAdd_black()
        {
            Log.Info("Sending event seg_20_sector_5 valueAdd_black");
           Pulse.ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                this._seg_20_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_black"));
            });
        }
        public void seg_20_sector_5_valueAdd_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_5 valueAdd_black");
                Pulse.ContextMarshaller.Marshal(this.Game, () =>
                {
                    this._seg_20_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_black"));
                });
            }
            else
            {
                this._seg_20_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_black"));
            }
        }
        /// <summary>
        /// value_white for _seg_20_sector_5, queued through MarshalAsync.
        /// </summary>
        public void seg_20_sector_5_value_white()
        {
            Log.Info("Sending event seg_20_sector_5 value_white");
           Pulse.ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                this._seg_20_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_white"));
            });
        }
        public void seg_20_sector_5_value_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_5 value_white");
                Pulse.ContextMarshaller.Marshal(this.Game, () =>
                {
                    this._seg_20_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_white"));
                });
            }
            else
            {
                this._seg_20_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_white"));
            }
        }
        /// <summary>
        /// valueAdd_yellow for _seg_20_sector_5.
        /// </summary>
        public void seg_20_sector_5_valueAdd_yellow()
        {
            Log.Info("Sending event seg_20_sector_5 valueAdd_yellow");
           Pulse.ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                this._seg_20_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_yellow"));
            });
        }
        public void seg_20_sector_5_valueAdd_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_5 valueAdd_yellow");
                Pulse.ContextMarshaller.Marshal(this.Game, () =>
                {
                    this._seg_20_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_yellow"));
                });
            }
            else
            {
                this._seg_20_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_yellow"));
            }
        }
        /// <summary>
        /// value_yellow for _seg_20_sector_5.
        /// </summary>
        public void seg_20_sector_5_value_yellow()
        {
            Log.Info("Sending event seg_20_sector_5 value_yellow");
           Pulse.ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                this._seg_20_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_yellow"));
            });
        }
        public void seg_20_sector_5_value_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_5 value_yellow");
                Pulse.ContextMarshaller.Marshal(this.Game, () =>
                {
                    this._seg_20_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_yellow"));
                });
            }
            else
            {
                this._seg_20_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_yellow"));
            }
        }
        /// <summary>
        /// valueAdd_red for _seg_20_sector_5, queued after logging.
        /// </summary>
        public void seg_20_sector_5_valueAdd_red()
        {
            Log.Info("Sending event seg_20_sector_5 valueAdd_red");
           Pulse.ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                this._seg_20_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_red"));
            });
        }
        public void seg_20_sector_5_valueAdd_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_5 valueAdd_red");
                Pulse.ContextMarshaller.Marshal(this.Game, () =>
                {
                    this._seg_20_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_red"));
                });
            }
            else
            {
                this._seg_20_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_red"));
            }
        }
        /// <summary>
        /// value_red for _seg_20_sector_5.
        /// </summary>
        public void seg_20_sector_5_value_red()
        {
            Log.Info("Sending event seg_20_sector_5 value_red");
           Pulse.ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                this._seg_20_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_red"));
            });
        }
        public void seg_20_sector_5_value_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_5 value_red");
                Pulse.ContextMarshaller.Marshal(this.Game, () =>
                {
                    this._seg_20_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_red"));
                });
            }
            else
            {
                this._seg_20_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_red"));
            }
        }
        /// <summary>
        /// valueAdd_white for _seg_20_sector_5.
        /// </summary>
        public void seg_20_sector_5_valueAdd_white()
        {
            Log.Info("Sending event seg_20_sector_5 valueAdd_white");
           Pulse.ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                this._seg_20_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_white"));
            });
        }
        public void seg_20_sector_5_valueAdd_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_5 valueAdd_white");
                Pulse.ContextMarshaller.Marshal(this.Game, () =>
                {
                    this._seg_20_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_white"));
                });
            }
            else
            {
                this._seg_20_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_white"));
            }
        }
        /// <summary>
        /// value_black for _seg_20_sector_5, the last of its twelve sector payloads.
        /// </summary>
        public void seg_20_sector_5_value_black()
        {
            Log.Info("Sending event seg_20_sector_5 value_black");
           Pulse.ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                this._seg_20_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_black"));
            });
        }
        /// <summary>
        /// _Sync form of value_black; with marshal true the send runs whenever Marshal invokes the
        /// lambda.
        /// </summary>
        public void seg_20_sector_5_value_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_5 value_black");
                Pulse.ContextMarshaller.Marshal(this.Game, () =>
                {
                    this._seg_20_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_black"));
                });
            }
            else
            {
                this._seg_20_sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_black"));
            }
        }
        /// <summary>
        /// Controller for seg_20: sectroController_increase_prize goes to
        /// _seg_20_sector_5sectroController, which is a separate node from _seg_20_sector_5.
        /// </summary>
        public void seg_20_sector_5sectroController_sectroController_increase_prize()
        {
            Log.Info("Sending event seg_20_sector_5sectroController sectroController_increase_prize");
           Pulse.ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                this._seg_20_sector_5sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_increase_prize"));
            });
        }
        /// <summary>
        /// _Sync form of the seg_20 controller's increase_prize event, with the same default-true
        /// marshal switch.
        /// </summary>
        public void seg_20_sector_5sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_5sectroController sectroController_increase_prize");
                Pulse.ContextMarshaller.Marshal(this.Game, () =>
                {
                    this._seg_20_sector_5sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_increase_prize"));
                });
            }
            else
            {
                this._seg_20_sector_5sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_increase_prize"));
            }
        }
        /// <summary>
        /// sectroController_default for the seg_20 controller, queued through MarshalAsync.
        /// </summary>
        public void seg_20_sector_5sectroController_sectroController_default()
        {
            Log.Info("Sending event seg_20_sector_5sectroController sectroController_default");
           Pulse.ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                this._seg_20_sector_5sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_default"));
            });
        }
        /// <summary>
        /// _Sync form of sectroController_default for seg_20; false sends inline with no log.
        /// </summary>
        public void seg_20_sector_5sectroController_sectroController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_5sectroController sectroController_default");
                Pulse.ContextMarshaller.Marshal(this.Game, () =>
                {
                    this._seg_20_sector_5sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_default"));
                });
            }
            else
            {
                this._seg_20_sector_5sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_default"));
            }
        }
        /// <summary>
        /// _seg_8_sector_4 receives the same sector_ payloads as the sector_5 nodes. The event name
        /// alone does not say which node it reaches; the field read in the lambda decides that.
        /// </summary>
        public void seg_8_sector_4_sector_red()
        {
            Log.Info("Sending event seg_8_sector_4 sector_red");
           Pulse.ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                this._seg_8_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_red"));
            });
        }
        /// <summary>
        /// _Sync form of sector_red for _seg_8_sector_4: Marshal by default, or inline when marshal
        /// is false.
        /// </summary>
        public void seg_8_sector_4_sector_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_4 sector_red");
                Pulse.ContextMarshaller.Marshal(this.Game, () =>
                {
                    this._seg_8_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_red"));
                });
            }
            else
            {
                this._seg_8_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_red"));
            }
        }
        /// <summary>
        /// Queues sector_yellow for _seg_8_sector_4.
        /// </summary>
        public void seg_8_sector_4_sector_yellow()
        {
            Log.Info("Sending event seg_8_sector_4 sector_yellow");
           Pulse.ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                this._seg_8_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_yellow"));
            });
        }
        public void seg_8_sector_4_sector_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_4 sector_yellow");
                Pulse.ContextMarshaller.Marshal(this.Game, () =>
                {
                    this._seg_8_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_yellow"));
                });
            }
            else
            {
                this._seg_8_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_yellow"));
            }
        }
        /// <summary>
        /// Queues sector_white for _seg_8_sector_4.
        /// </summary>
        public void seg_8_sector_4_sector_white()
        {
            Log.Info("Sending event seg_8_sector_4 sector_white");
           Pulse.ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                this._seg_8_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_white"));
            });
        }
        public void seg_8_sector_4_sector_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_4 sector_white");
                Pulse.ContextMarshaller.Marshal(this.Game, () =>
                {
                    this._seg_8_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_white"));
                });
            }
            else
            {
                this._seg_8_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_white"));
            }
        }
        /// <summary>
        /// Queues sector_black for _seg_8_sector_4.
        /// </summary>
        public void seg_8_sector_4_sector_black()
        {
            Log.Info("Sending event seg_8_sector_4 sector_black");
           Pulse.ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                this._seg_8_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_black"));
            });
        }
        /// <summary>
        /// _Sync form of sector_black for _seg_8_sector_4; the inline branch skips the log.
        /// </summary>
        public void seg_8_sector_4_sector_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_4 sector_black");
                Pulse.ContextMarshaller.Marshal(this.Game, () =>
                {
                    this._seg_8_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_black"));
                });
            }
            else
            {
                this._seg_8_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_black"));
            }
        }
        /// <summary>
        /// Queues valueAdd_black for _seg_8_sector_4 through MarshalAsync after logging it. Because
        /// it takes no flag, it offers no inline route.
        /// </summary>
        public void seg_8_sector_4_valueAdd_black()
        {
            Log.Info("Sending event seg_8_sector_4 valueAdd_black");
           Pulse.ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                // _seg_8_sector_4 is read when the queued lambda runs, so a null field at that
                // moment throws inside the marshaller's call, not here.
                this._seg_8_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_black"));
            });
        }
    }

}
