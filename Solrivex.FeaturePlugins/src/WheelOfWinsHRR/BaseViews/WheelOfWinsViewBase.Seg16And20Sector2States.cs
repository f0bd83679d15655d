/*
 * Forwards named string events to the state machines of five scene nodes held in fields of this
 * partial class: _seg_16_sector_2, _seg_16_sector_2sectroController, _seg_20_sector_2,
 * _seg_20_sector_2sectroController and _seg_8_sector_1. Most events come as a pair of methods. The
 * plain one logs and hands a lambda to ContextMarshaller.MarshalAsync with Game as the context.
 * The one suffixed _Sync logs and hands the same lambda to ContextMarshaller.Marshal, or, when
 * marshal is false, skips both logging and marshalling and calls SendEvent directly. The methods
 * keep no state of their own and only read the node fields, which must hold a node by the time
 * each lambda runs.
 */
using Autofac;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using MetroLog;

namespace Solrivex.FeaturePlugins.WheelOfWinsHRR.BaseViews
{
    public partial class WheelOfWinsViewBase : Node
    {
        /// <summary>
        /// Sends sector_red to the segment 16 sector node. marshal defaults to true, so a bare call
        /// such as seg_16_sector_2_sector_red_Sync() takes the ContextMarshaller.Marshal branch;
        /// passing false sends on the caller's own thread with no marshalling at all.
        /// </summary>
        public void seg_16_sector_2_sector_red_Sync(bool marshal = true)
        {
            // The flag only picks the delivery route; the target node and the event string are
            // identical on both branches.
            if (marshal)
            {
                // Logging happens only on the marshalled branch, so a call with marshal set to
                // false leaves no log line for this event.
                Log.Info("Sending event seg_16_sector_2 sector_red");
                // The lambda reads _seg_16_sector_2 when it runs, not when it is created, so a
                // node assigned to the field before the lambda executes is the one that receives
                // the event; a null field at that moment throws when the lambda runs.
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
            }
            else
            {
                // Direct send with no ContextMarshaller and no Game context involved: the calling
                // thread touches the state machine itself.
                _seg_16_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
            }
        }
    
        /// <summary>
        /// The method returns void and keeps nothing that MarshalAsync might return, so the caller
        /// has no way to wait on or check the send.
        /// </summary>
        public void seg_16_sector_2_sector_yellow()
        {
            Log.Info("Sending event seg_16_sector_2 sector_yellow");
            // The log entry is written on the calling thread before the lambda is handed over, so
            // it records the request rather than the moment the state machine handles the event.
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
        }

        /// <summary>
        /// Same two-branch shape as seg_16_sector_2_sector_red_Sync, with sector_yellow as the
        /// event string.
        /// </summary>
        public void seg_16_sector_2_sector_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_2 sector_yellow");
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
            }
            else
            {
                _seg_16_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
            }
        }
    
        /// <summary>
        /// The event is identified only by the string literal, and the log text repeats it
        /// separately; both must be edited together or the log will name a different event from the
        /// one actually sent.
        /// </summary>
        public void seg_16_sector_2_sector_white()
        {
            Log.Info("Sending event seg_16_sector_2 sector_white");
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
        }

        public void seg_16_sector_2_sector_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_2 sector_white");
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
            }
            else
            {
                _seg_16_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
            }
        }
    
        /// <summary>
        /// Each call builds a fresh ParamEvent&lt;string&gt;; nothing is cached, so two calls in a
        /// row send two separate event objects.
        /// </summary>
        public void seg_16_sector_2_sector_black()
        {
            Log.Info("Sending event seg_16_sector_2 sector_black");
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
        }

        /// <summary>
        /// With marshal true this differs from seg_16_sector_2_sector_black only in using Marshal
        /// instead of MarshalAsync, and the log text is the same, so the log alone does not show
        /// which variant ran.
        /// </summary>
        public void seg_16_sector_2_sector_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_2 sector_black");
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
            }
            else
            {
                _seg_16_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
            }
        }
    
        /// <summary>
        /// This node's events are named sector_, value_ and valueAdd_ followed by a colour; the
        /// methods only forward them and impose no order between a valueAdd event and its value
        /// counterpart.
        /// </summary>
        public void seg_16_sector_2_valueAdd_black()
        {
            Log.Info("Sending event seg_16_sector_2 valueAdd_black");
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
        }

        public void seg_16_sector_2_valueAdd_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_2 valueAdd_black");
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
            }
            else
            {
                _seg_16_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
            }
        }
    
        /// <summary>
        /// Asynchronous variant for value_white on the segment 16 sector node; nothing is sent
        /// directly from this method.
        /// </summary>
        public void seg_16_sector_2_value_white()
        {
            Log.Info("Sending event seg_16_sector_2 value_white");
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
        }

        /// <summary>
        /// Sync pair of value_white; the default of true keeps existing parameterless calls on the
        /// marshalled path.
        /// </summary>
        public void seg_16_sector_2_value_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_2 value_white");
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
            }
            else
            {
                _seg_16_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
            }
        }
    
        /// <summary>
        /// Forwards valueAdd_yellow through MarshalAsync; the lambda captures this, so the view
        /// must stay usable until the marshalled call runs.
        /// </summary>
        public void seg_16_sector_2_valueAdd_yellow()
        {
            Log.Info("Sending event seg_16_sector_2 valueAdd_yellow");
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
        }

        public void seg_16_sector_2_valueAdd_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_2 valueAdd_yellow");
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
            }
            else
            {
                _seg_16_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
            }
        }
    
        /// <summary>
        /// value_yellow on the segment 16 sector node, queued through MarshalAsync with Game as the
        /// context.
        /// </summary>
        public void seg_16_sector_2_value_yellow()
        {
            Log.Info("Sending event seg_16_sector_2 value_yellow");
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
        }

        /// <summary>
        /// False skips both Marshal and the log call; use it only where the direct SendEvent is
        /// acceptable from the current thread.
        /// </summary>
        public void seg_16_sector_2_value_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_2 value_yellow");
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
            }
            else
            {
                _seg_16_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
            }
        }
    
        /// <summary>
        /// valueAdd_red for segment 16, asynchronous form.
        /// </summary>
        public void seg_16_sector_2_valueAdd_red()
        {
            Log.Info("Sending event seg_16_sector_2 valueAdd_red");
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
        }

        public void seg_16_sector_2_valueAdd_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_2 valueAdd_red");
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
            }
            else
            {
                _seg_16_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
            }
        }
    
        /// <summary>
        /// value_red for segment 16; the event string is passed as the ParamEvent parameter with no
        /// other payload.
        /// </summary>
        public void seg_16_sector_2_value_red()
        {
            Log.Info("Sending event seg_16_sector_2 value_red");
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
        }

        /// <summary>
        /// Marshalled and direct branches send the same value_red string to the same node.
        /// </summary>
        public void seg_16_sector_2_value_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_2 value_red");
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
            }
            else
            {
                _seg_16_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
            }
        }
    
        /// <summary>
        /// valueAdd_white for segment 16, asynchronous form; the log line is written before the
        /// lambda is handed over.
        /// </summary>
        public void seg_16_sector_2_valueAdd_white()
        {
            Log.Info("Sending event seg_16_sector_2 valueAdd_white");
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
        }

        public void seg_16_sector_2_valueAdd_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_2 valueAdd_white");
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
            }
            else
            {
                _seg_16_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
            }
        }
    
        /// <summary>
        /// value_black, the last colour event sent to _seg_16_sector_2 in this file.
        /// </summary>
        public void seg_16_sector_2_value_black()
        {
            Log.Info("Sending event seg_16_sector_2 value_black");
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
        }

        public void seg_16_sector_2_value_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_2 value_black");
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
            }
            else
            {
                _seg_16_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
            }
        }
    
        /// <summary>
        /// Switches the target to _seg_16_sector_2sectroController, a separate node with its own
        /// state machine; only increase_prize and default events are sent to it here.
        /// </summary>
        public void seg_16_sector_2sectroController_sectroController_increase_prize()
        {
            Log.Info("Sending event seg_16_sector_2sectroController sectroController_increase_prize");
            // The event string carries the sectroController_ prefix, while the log names the field
            // without its leading underscore followed by the event.
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_2sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
        }

        /// <summary>
        /// Sync pair of the increase_prize event; with marshal false the controller node's state
        /// machine is called directly and nothing is logged.
        /// </summary>
        public void seg_16_sector_2sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_2sectroController sectroController_increase_prize");
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_2sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
            }
            else
            {
                _seg_16_sector_2sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
            }
        }
    
        /// <summary>
        /// Sends sectroController_default to the segment 16 controller node through MarshalAsync.
        /// </summary>
        public void seg_16_sector_2sectroController_sectroController_default()
        {
            Log.Info("Sending event seg_16_sector_2sectroController sectroController_default");
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_2sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
        }

        /// <summary>
        /// Sync pair of sectroController_default; the branch choice works exactly as in the sector
        /// methods above.
        /// </summary>
        public void seg_16_sector_2sectroController_sectroController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_2sectroController sectroController_default");
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_2sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
            }
            else
            {
                _seg_16_sector_2sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
            }
        }
    
        /// <summary>
        /// The segment 20 methods mirror the segment 16 ones with the same event strings; only the
        /// field and the log text change, so copying a method between the groups means changing
        /// both.
        /// </summary>
        public void seg_20_sector_2_sector_red()
        {
            Log.Info("Sending event seg_20_sector_2 sector_red");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
        }

        /// <summary>
        /// Sync form of sector_red for _seg_20_sector_2; a bare call uses Marshal.
        /// </summary>
        public void seg_20_sector_2_sector_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_2 sector_red");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
            }
            else
            {
                // Direct, unlogged send to the segment 20 sector node.
                _seg_20_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
            }
        }
    
        /// <summary>
        /// sector_yellow for segment 20, asynchronous form.
        /// </summary>
        public void seg_20_sector_2_sector_yellow()
        {
            Log.Info("Sending event seg_20_sector_2 sector_yellow");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
        }

        public void seg_20_sector_2_sector_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_2 sector_yellow");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
            }
            else
            {
                _seg_20_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
            }
        }
    
        /// <summary>
        /// sector_white for segment 20; the string must match the event name the node's state
        /// machine is built with, since nothing here checks it.
        /// </summary>
        public void seg_20_sector_2_sector_white()
        {
            Log.Info("Sending event seg_20_sector_2 sector_white");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
        }

        public void seg_20_sector_2_sector_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_2 sector_white");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
            }
            else
            {
                _seg_20_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
            }
        }
    
        /// <summary>
        /// sector_black for segment 20, asynchronous form.
        /// </summary>
        public void seg_20_sector_2_sector_black()
        {
            Log.Info("Sending event seg_20_sector_2 sector_black");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
        }

        public void seg_20_sector_2_sector_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_2 sector_black");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
            }
            else
            {
                _seg_20_sector_2.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
            }
        }
    
        /// <summary>
        /// valueAdd_black for segment 20; a new ParamEvent is created inside the lambda, so the
        /// object only exists once the lambda runs.
        /// </summary>
        public void seg_20_sector_2_valueAdd_black()
        {
            Log.Info("Sending event seg_20_sector_2 valueAdd_black");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
        }

        public void seg_20_sector_2_valueAdd_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_2 valueAdd_black");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
            }
            else
            {
                _seg_20_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
            }
        }
    
        /// <summary>
        /// value_white for segment 20, asynchronous form.
        /// </summary>
        public void seg_20_sector_2_value_white()
        {
            Log.Info("Sending event seg_20_sector_2 value_white");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
        }

        public void seg_20_sector_2_value_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_2 value_white");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
            }
            else
            {
                _seg_20_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
            }
        }
    
        /// <summary>
        /// valueAdd_yellow for segment 20, asynchronous form.
        /// </summary>
        public void seg_20_sector_2_valueAdd_yellow()
        {
            Log.Info("Sending event seg_20_sector_2 valueAdd_yellow");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
        }

        public void seg_20_sector_2_valueAdd_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_2 valueAdd_yellow");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
            }
            else
            {
                _seg_20_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
            }
        }
    
        /// <summary>
        /// value_yellow for segment 20; if _seg_20_sector_2 is null when the lambda runs, the
        /// exception arises inside the marshalled call.
        /// </summary>
        public void seg_20_sector_2_value_yellow()
        {
            Log.Info("Sending event seg_20_sector_2 value_yellow");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
        }

        public void seg_20_sector_2_value_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_2 value_yellow");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
            }
            else
            {
                _seg_20_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
            }
        }
    
        /// <summary>
        /// valueAdd_red for segment 20, asynchronous form.
        /// </summary>
        public void seg_20_sector_2_valueAdd_red()
        {
            Log.Info("Sending event seg_20_sector_2 valueAdd_red");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
        }

        public void seg_20_sector_2_valueAdd_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_2 valueAdd_red");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
            }
            else
            {
                _seg_20_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
            }
        }
    
        /// <summary>
        /// value_red for segment 20, asynchronous form.
        /// </summary>
        public void seg_20_sector_2_value_red()
        {
            Log.Info("Sending event seg_20_sector_2 value_red");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
        }

        public void seg_20_sector_2_value_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_2 value_red");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
            }
            else
            {
                _seg_20_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
            }
        }
    
        /// <summary>
        /// valueAdd_white for segment 20, asynchronous form.
        /// </summary>
        public void seg_20_sector_2_valueAdd_white()
        {
            Log.Info("Sending event seg_20_sector_2 valueAdd_white");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
        }

        public void seg_20_sector_2_valueAdd_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_2 valueAdd_white");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
            }
            else
            {
                _seg_20_sector_2.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
            }
        }
    
        /// <summary>
        /// value_black for segment 20, the last colour event for that sector node here.
        /// </summary>
        public void seg_20_sector_2_value_black()
        {
            Log.Info("Sending event seg_20_sector_2 value_black");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
        }

        public void seg_20_sector_2_value_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_2 value_black");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
            }
            else
            {
                _seg_20_sector_2.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
            }
        }
    
        /// <summary>
        /// Targets _seg_20_sector_2sectroController, the segment 20 counterpart of the segment 16
        /// controller node, with the same event strings.
        /// </summary>
        public void seg_20_sector_2sectroController_sectroController_increase_prize()
        {
            Log.Info("Sending event seg_20_sector_2sectroController sectroController_increase_prize");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_2sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
        }

        /// <summary>
        /// Sync pair of increase_prize for segment 20; a false argument sends directly with no log
        /// entry.
        /// </summary>
        public void seg_20_sector_2sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_2sectroController sectroController_increase_prize");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_2sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
            }
            else
            {
                _seg_20_sector_2sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
            }
        }
    
        /// <summary>
        /// sectroController_default for the segment 20 controller node, asynchronous form.
        /// </summary>
        public void seg_20_sector_2sectroController_sectroController_default()
        {
            Log.Info("Sending event seg_20_sector_2sectroController sectroController_default");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_2sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
        }

        /// <summary>
        /// Sync pair of sectroController_default for segment 20.
        /// </summary>
        public void seg_20_sector_2sectroController_sectroController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_2sectroController sectroController_default");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_2sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
            }
            else
            {
                _seg_20_sector_2sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
            }
        }
    
        /// <summary>
        /// The segment 8 node receives only value_ and valueAdd_ events here, sent to
        /// _seg_8_sector_1 in the same way as the other groups.
        /// </summary>
        public void seg_8_sector_1_valueAdd_black()
        {
            Log.Info("Sending event seg_8_sector_1 valueAdd_black");
            ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
        }

        /// <summary>
        /// Sync pair of valueAdd_black for segment 8; the default of true selects Marshal.
        /// </summary>
        public void seg_8_sector_1_valueAdd_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_1 valueAdd_black");
                ContextMarshaller.Marshal(Game, () => _seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
            }
            else
            {
                // Direct send to the segment 8 node; unlike the marshalled branch it writes no log
                // line.
                _seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
            }
        }
    
        /// <summary>
        /// value_white for segment 8, asynchronous form.
        /// </summary>
        public void seg_8_sector_1_value_white()
        {
            Log.Info("Sending event seg_8_sector_1 value_white");
            ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
        }

        public void seg_8_sector_1_value_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_1 value_white");
                ContextMarshaller.Marshal(Game, () => _seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
            }
            else
            {
                _seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
            }
        }
    
        /// <summary>
        /// valueAdd_yellow for segment 8, asynchronous form.
        /// </summary>
        public void seg_8_sector_1_valueAdd_yellow()
        {
            Log.Info("Sending event seg_8_sector_1 valueAdd_yellow");
            ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
        }

        public void seg_8_sector_1_valueAdd_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_1 valueAdd_yellow");
                ContextMarshaller.Marshal(Game, () => _seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
            }
            else
            {
                _seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
            }
        }
    
        /// <summary>
        /// value_yellow for segment 8, asynchronous form.
        /// </summary>
        public void seg_8_sector_1_value_yellow()
        {
            Log.Info("Sending event seg_8_sector_1 value_yellow");
            ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
        }

        public void seg_8_sector_1_value_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_1 value_yellow");
                ContextMarshaller.Marshal(Game, () => _seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
            }
            else
            {
                _seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
            }
        }
    
        /// <summary>
        /// valueAdd_red for segment 8. As in every method here, the string in the log line and the
        /// one passed to ParamEvent are separate literals.
        /// </summary>
        public void seg_8_sector_1_valueAdd_red()
        {
            Log.Info("Sending event seg_8_sector_1 valueAdd_red");
            ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
        }
    
    }
}
