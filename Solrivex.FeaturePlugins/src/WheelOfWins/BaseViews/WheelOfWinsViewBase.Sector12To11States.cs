/*
 * Sends named string events into the state machines of five scene nodes held by this view: three
 * sector nodes and two controller nodes tied to the seg_20_sector_12 and seg_12_sector_11 sectors.
 * An operation comes as a plain method, a _Sync method, or both, and the two forms share the same
 * target field and event string. The plain form logs and hands the send to
 * Pulse.ContextMarshaller.MarshalAsync with Game as the context. In the _Sync form, the marshal
 * flag chooses between logging plus ContextMarshaller.Marshal and a bare, unlogged send on the
 * caller's thread. Sector nodes receive events that join sector_, value_ or valueAdd_ to a colour
 * (red, yellow, white, black), and controller nodes receive sectroController_increase_prize and
 * sectroController_default; no method keeps state, and each call builds a fresh
 * ParamEvent<string>.
 */
using Solrivex.Common;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.WheelOfWins.BaseViews
{
    public partial class WheelOfWinsViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// Sends event &quot;sector_white&quot; to seg_20_sector_12
        /// </summary>
        public void seg_20_sector_12_sector_white_Sync(bool marshal = true)
        {
            // The flag defaults to true, so a call with no argument takes the logged, marshalled
            // branch, and only an explicit false reaches the direct send below. For example,
            // seg_20_sector_12_sector_white_Sync() logs and marshals, while
            // seg_20_sector_12_sector_white_Sync(false) sends at once with no log line.
            if(marshal)
            {
                // The log line is written on the calling thread before the send is handed over, so
                // it records the request rather than the moment the state machine processes the
                // event.
                Log.Info("Sending event seg_20_sector_12 sector_white");
                // The lambda captures this, not the node, so _seg_20_sector_12 is read only when
                // the delegate runs. If the field has been reassigned by then, the delegate uses
                // the new value. If it is null, the NullReferenceException is raised inside the
                // delegate rather than on this line.
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
                // The return keeps the marshalled branch from falling through to the direct send
                // below, which would otherwise deliver sector_white a second time from the calling
                // thread.
                return;
            }
            // This path is reached only when the caller passes false. The event goes straight to
            // the state machine on whatever thread made the call, with no log entry and no
            // marshaller, so nothing here changes thread or context for the caller.
            _seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
        }
        /// <summary>
        /// Sends event &quot;sector_black&quot; to seg_20_sector_12
        /// </summary>
        public void seg_20_sector_12_sector_black()
        {
            // Unlike the _Sync form, this plain form takes no parameter and always logs and
            // marshals. No call to it can skip the marshaller.
            Log.Info("Sending event seg_20_sector_12 sector_black");
            // This method differs from the marshalled branch of its _Sync twin only in calling
            // MarshalAsync instead of Marshal. Both pass Game as the context and build an
            // identical lambda around the same event string.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
        }

        /// <summary>
        /// Sends event &quot;sector_black&quot; to seg_20_sector_12
        /// </summary>
        public void seg_20_sector_12_sector_black_Sync(bool marshal = true)
        {
            // This follows the same shape as every _Sync method here: log and call Marshal when
            // the flag is true, otherwise do a silent direct send.
            if(marshal)
            {
                // The log call comes before the marshal call rather than inside the lambda, so the
                // entry is already written even if the delegate later fails.
                Log.Info("Sending event seg_20_sector_12 sector_black");
                // A new ParamEvent<string> is built inside the lambda on each run, so no event
                // object is shared between calls or between the marshalled and direct paths.
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
                return;
            }
            // Because this line has no log call, sends made with marshal set to false leave no
            // trace in the log. Keep that in mind when rebuilding the order of sector_black and
            // sector_white events for this sector from log output.
            _seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
        }
        /// <summary>
        /// Sends event &quot;valueAdd_black&quot; to seg_20_sector_12
        /// </summary>
        public void seg_20_sector_12_valueAdd_black()
        {
            // The event name appears as separate literals in the log text and in the lambda.
            // Renaming the event means editing every copy, or the log will name an event that was
            // never sent.
            Log.Info("Sending event seg_20_sector_12 valueAdd_black");
            // Game is passed to the marshaller as the context for the delegate. The delegate
            // itself touches only the StateMachine of _seg_20_sector_12.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
        }

        /// <summary>
        /// Sends event &quot;valueAdd_black&quot; to seg_20_sector_12
        /// </summary>
        public void seg_20_sector_12_valueAdd_black_Sync(bool marshal = true)
        {
            // seg_20_sector_12_valueAdd_black_Sync(true) and
            // seg_20_sector_12_valueAdd_black_Sync() behave identically, because both take this
            // branch.
            if(marshal)
            {
                // Log.Info is called only on this branch, so in every _Sync method the marshal
                // flag also switches logging on or off.
                Log.Info("Sending event seg_20_sector_12 valueAdd_black");
                // valueAdd_black and value_black are separate event strings sent to the same
                // sector. This method only ever sends the valueAdd_ one, and nothing here sends
                // both together.
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
                return;
            }
            _seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
        }
        /// <summary>
        /// Sends event &quot;value_white&quot; to seg_20_sector_12
        /// </summary>
        public void seg_20_sector_12_value_white()
        {
            // value_white goes to the sector node's machine, not to the
            // seg_20_sector_12sectroController node further down, even though both names start
            // with the same sector prefix.
            Log.Info("Sending event seg_20_sector_12 value_white");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
        }

        /// <summary>
        /// Sends event &quot;value_white&quot; to seg_20_sector_12
        /// </summary>
        public void seg_20_sector_12_value_white_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event seg_20_sector_12 value_white");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
                return;
            }
            // All three branches of a _Sync method share one target and one event. Switching
            // marshal changes only how and where the send runs, never what is sent or to whom.
            _seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
        }
        /// <summary>
        /// Sends event &quot;valueAdd_yellow&quot; to seg_20_sector_12
        /// </summary>
        public void seg_20_sector_12_valueAdd_yellow()
        {
            // For seg_20_sector_12, the value_ and valueAdd_ families each cover red, yellow,
            // white and black, with one method pair per colour, all built the same way.
            Log.Info("Sending event seg_20_sector_12 valueAdd_yellow");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
        }

        /// <summary>
        /// Sends event &quot;valueAdd_yellow&quot; to seg_20_sector_12
        /// </summary>
        public void seg_20_sector_12_valueAdd_yellow_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event seg_20_sector_12 valueAdd_yellow");
                // Marshal receives the same Game context that MarshalAsync gets in the plain
                // method above, so both forms of a pair hand their delegate to the same context.
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
                return;
            }
            _seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
        }
        /// <summary>
        /// Sends event &quot;value_yellow&quot; to seg_20_sector_12
        /// </summary>
        public void seg_20_sector_12_value_yellow()
        {
            // Each call hands over a separate delegate with its own event. Calling this twice
            // gives MarshalAsync two independent sends, and nothing here merges or drops
            // duplicates.
            Log.Info("Sending event seg_20_sector_12 value_yellow");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
        }

        /// <summary>
        /// Sends event &quot;value_yellow&quot; to seg_20_sector_12
        /// </summary>
        public void seg_20_sector_12_value_yellow_Sync(bool marshal = true)
        {
            // With the default of true, callers that omit the argument are routed through Marshal.
            // Changing that default would quietly move all of them onto the unlogged direct path.
            if(marshal)
            {
                Log.Info("Sending event seg_20_sector_12 value_yellow");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
                return;
            }
            _seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
        }
        /// <summary>
        /// Sends event &quot;valueAdd_red&quot; to seg_20_sector_12
        /// </summary>
        public void seg_20_sector_12_valueAdd_red()
        {
            // No argument or state check happens before the send. Whether valueAdd_red fits the
            // sector's current state is not checked here at all.
            Log.Info("Sending event seg_20_sector_12 valueAdd_red");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
        }

        /// <summary>
        /// Sends event &quot;valueAdd_red&quot; to seg_20_sector_12
        /// </summary>
        public void seg_20_sector_12_valueAdd_red_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event seg_20_sector_12 valueAdd_red");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
                return;
            }
            _seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
        }
        /// <summary>
        /// Sends event &quot;value_red&quot; to seg_20_sector_12
        /// </summary>
        public void seg_20_sector_12_value_red()
        {
            Log.Info("Sending event seg_20_sector_12 value_red");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
        }

        /// <summary>
        /// Sends event &quot;value_red&quot; to seg_20_sector_12
        /// </summary>
        public void seg_20_sector_12_value_red_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event seg_20_sector_12 value_red");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
                return;
            }
            _seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
        }
        /// <summary>
        /// Sends event &quot;valueAdd_white&quot; to seg_20_sector_12
        /// </summary>
        public void seg_20_sector_12_valueAdd_white()
        {
            Log.Info("Sending event seg_20_sector_12 valueAdd_white");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
        }

        /// <summary>
        /// Sends event &quot;valueAdd_white&quot; to seg_20_sector_12
        /// </summary>
        public void seg_20_sector_12_valueAdd_white_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event seg_20_sector_12 valueAdd_white");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
                return;
            }
            _seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
        }
        /// <summary>
        /// Sends event &quot;value_black&quot; to seg_20_sector_12
        /// </summary>
        public void seg_20_sector_12_value_black()
        {
            Log.Info("Sending event seg_20_sector_12 value_black");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
        }

        /// <summary>
        /// Sends event &quot;value_black&quot; to seg_20_sector_12
        /// </summary>
        public void seg_20_sector_12_value_black_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event seg_20_sector_12 value_black");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
                return;
            }
            _seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
        }
        /// <summary>
        /// Sends event &quot;sectroController_increase_prize&quot; to seg_20_sector_12sectroController
        /// </summary>
        public void seg_20_sector_12sectroController_sectroController_increase_prize()
        {
            // The target switches here to _seg_20_sector_12sectroController, a separate field with
            // its own StateMachine. Its event strings carry a sectroController_ prefix, which is
            // why the method name repeats that word.
            Log.Info("Sending event seg_20_sector_12sectroController sectroController_increase_prize");
            // If this controller field is null when the delegate runs, the failure happens inside
            // the marshalled delegate rather than in this method. The field is dereferenced only
            // within the lambda.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_12sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
        }

        /// <summary>
        /// Sends event &quot;sectroController_increase_prize&quot; to seg_20_sector_12sectroController
        /// </summary>
        public void seg_20_sector_12sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event seg_20_sector_12sectroController sectroController_increase_prize");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_12sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
                return;
            }
            _seg_20_sector_12sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
        }
        /// <summary>
        /// Sends event &quot;sectroController_default&quot; to seg_20_sector_12sectroController
        /// </summary>
        public void seg_20_sector_12sectroController_sectroController_default()
        {
            // sectroController_default and sectroController_increase_prize are the controller
            // events used here. They go to the same controller field and differ only in their
            // string.
            Log.Info("Sending event seg_20_sector_12sectroController sectroController_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_12sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
        }

        /// <summary>
        /// Sends event &quot;sectroController_default&quot; to seg_20_sector_12sectroController
        /// </summary>
        public void seg_20_sector_12sectroController_sectroController_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event seg_20_sector_12sectroController sectroController_default");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_12sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
                return;
            }
            _seg_20_sector_12sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
        }
        /// <summary>
        /// Sends event &quot;sector_red&quot; to seg_12_sector_11
        /// </summary>
        public void seg_12_sector_11_sector_red()
        {
            // The same pattern now repeats for _seg_12_sector_11. Each method that has a
            // seg_20_sector_12 counterpart above differs from it only in the target field and the
            // target name in the log text.
            Log.Info("Sending event seg_12_sector_11 sector_red");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
        }

        /// <summary>
        /// Sends event &quot;sector_red&quot; to seg_12_sector_11
        /// </summary>
        public void seg_12_sector_11_sector_red_Sync(bool marshal = true)
        {
            // With marshal left at its default, the call logs first and then marshals. Passing
            // false is the only way to send sector_red to this sector from the calling thread.
            if(marshal)
            {
                Log.Info("Sending event seg_12_sector_11 sector_red");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_12_sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
                return;
            }
            _seg_12_sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
        }
        /// <summary>
        /// Sends event &quot;sector_yellow&quot; to seg_12_sector_11
        /// </summary>
        public void seg_12_sector_11_sector_yellow()
        {
            // For _seg_12_sector_11, the sector_ family has a method pair for each of red, yellow,
            // white and black, all addressed to the same field.
            Log.Info("Sending event seg_12_sector_11 sector_yellow");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
        }

        /// <summary>
        /// Sends event &quot;sector_yellow&quot; to seg_12_sector_11
        /// </summary>
        public void seg_12_sector_11_sector_yellow_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event seg_12_sector_11 sector_yellow");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_12_sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
                return;
            }
            _seg_12_sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
        }
        /// <summary>
        /// Sends event &quot;sector_white&quot; to seg_12_sector_11
        /// </summary>
        public void seg_12_sector_11_sector_white()
        {
            Log.Info("Sending event seg_12_sector_11 sector_white");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
        }

        /// <summary>
        /// Sends event &quot;sector_white&quot; to seg_12_sector_11
        /// </summary>
        public void seg_12_sector_11_sector_white_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event seg_12_sector_11 sector_white");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_12_sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
                return;
            }
            _seg_12_sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
        }
        /// <summary>
        /// Sends event &quot;sector_black&quot; to seg_12_sector_11
        /// </summary>
        public void seg_12_sector_11_sector_black()
        {
            Log.Info("Sending event seg_12_sector_11 sector_black");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
        }

        /// <summary>
        /// Sends event &quot;sector_black&quot; to seg_12_sector_11
        /// </summary>
        public void seg_12_sector_11_sector_black_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event seg_12_sector_11 sector_black");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_12_sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
                return;
            }
            // Like every direct send here, this one creates its ParamEvent<string> on the calling
            // thread. The marshalled branches create theirs inside the delegate, wherever the
            // marshaller runs it.
            _seg_12_sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
        }
        /// <summary>
        /// Sends event &quot;valueAdd_black&quot; to seg_12_sector_11
        /// </summary>
        public void seg_12_sector_11_valueAdd_black()
        {
            Log.Info("Sending event seg_12_sector_11 valueAdd_black");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_11.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
        }

        /// <summary>
        /// Sends event &quot;valueAdd_black&quot; to seg_12_sector_11
        /// </summary>
        public void seg_12_sector_11_valueAdd_black_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event seg_12_sector_11 valueAdd_black");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_12_sector_11.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
                return;
            }
            _seg_12_sector_11.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
        }
        /// <summary>
        /// Sends event &quot;value_white&quot; to seg_12_sector_11
        /// </summary>
        public void seg_12_sector_11_value_white()
        {
            Log.Info("Sending event seg_12_sector_11 value_white");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_11.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
        }

        /// <summary>
        /// Sends event &quot;value_white&quot; to seg_12_sector_11
        /// </summary>
        public void seg_12_sector_11_value_white_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event seg_12_sector_11 value_white");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_12_sector_11.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
                return;
            }
            _seg_12_sector_11.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
        }
        /// <summary>
        /// Sends event &quot;valueAdd_yellow&quot; to seg_12_sector_11
        /// </summary>
        public void seg_12_sector_11_valueAdd_yellow()
        {
            Log.Info("Sending event seg_12_sector_11 valueAdd_yellow");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_11.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
        }

        /// <summary>
        /// Sends event &quot;valueAdd_yellow&quot; to seg_12_sector_11
        /// </summary>
        public void seg_12_sector_11_valueAdd_yellow_Sync(bool marshal = true)
        {
            // With false, the method skips this block, jumps to the direct send, and produces a
            // ParamEvent<string> carrying valueAdd_yellow with no log line. With true or no
            // argument, it logs and passes the same construction to Marshal.
            if(marshal)
            {
                Log.Info("Sending event seg_12_sector_11 valueAdd_yellow");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_12_sector_11.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
                return;
            }
            _seg_12_sector_11.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
        }
        /// <summary>
        /// Sends event &quot;value_yellow&quot; to seg_12_sector_11
        /// </summary>
        public void seg_12_sector_11_value_yellow()
        {
            Log.Info("Sending event seg_12_sector_11 value_yellow");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_11.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
        }

        /// <summary>
        /// Sends event &quot;value_yellow&quot; to seg_12_sector_11
        /// </summary>
        public void seg_12_sector_11_value_yellow_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event seg_12_sector_11 value_yellow");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_12_sector_11.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
                return;
            }
            _seg_12_sector_11.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
        }
        /// <summary>
        /// Sends event &quot;valueAdd_red&quot; to seg_12_sector_11
        /// </summary>
        public void seg_12_sector_11_valueAdd_red()
        {
            Log.Info("Sending event seg_12_sector_11 valueAdd_red");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_11.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
        }

        /// <summary>
        /// Sends event &quot;valueAdd_red&quot; to seg_12_sector_11
        /// </summary>
        public void seg_12_sector_11_valueAdd_red_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event seg_12_sector_11 valueAdd_red");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_12_sector_11.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
                return;
            }
            _seg_12_sector_11.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
        }
        /// <summary>
        /// Sends event &quot;value_red&quot; to seg_12_sector_11
        /// </summary>
        public void seg_12_sector_11_value_red()
        {
            Log.Info("Sending event seg_12_sector_11 value_red");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_11.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
        }

        /// <summary>
        /// Sends event &quot;value_red&quot; to seg_12_sector_11
        /// </summary>
        public void seg_12_sector_11_value_red_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event seg_12_sector_11 value_red");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_12_sector_11.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
                return;
            }
            _seg_12_sector_11.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
        }
        /// <summary>
        /// Sends event &quot;valueAdd_white&quot; to seg_12_sector_11
        /// </summary>
        public void seg_12_sector_11_valueAdd_white()
        {
            Log.Info("Sending event seg_12_sector_11 valueAdd_white");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_11.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
        }

        /// <summary>
        /// Sends event &quot;valueAdd_white&quot; to seg_12_sector_11
        /// </summary>
        public void seg_12_sector_11_valueAdd_white_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event seg_12_sector_11 valueAdd_white");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_12_sector_11.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
                return;
            }
            _seg_12_sector_11.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
        }
        /// <summary>
        /// Sends event &quot;value_black&quot; to seg_12_sector_11
        /// </summary>
        public void seg_12_sector_11_value_black()
        {
            Log.Info("Sending event seg_12_sector_11 value_black");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_11.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
        }

        /// <summary>
        /// Sends event &quot;value_black&quot; to seg_12_sector_11
        /// </summary>
        public void seg_12_sector_11_value_black_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event seg_12_sector_11 value_black");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_12_sector_11.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
                return;
            }
            _seg_12_sector_11.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
        }
        /// <summary>
        /// Sends event &quot;sectroController_increase_prize&quot; to seg_12_sector_11sectroController
        /// </summary>
        public void seg_12_sector_11sectroController_sectroController_increase_prize()
        {
            // This controller field is separate from _seg_20_sector_12sectroController.
            // sectroController_increase_prize sent here reaches only this node's machine.
            Log.Info("Sending event seg_12_sector_11sectroController sectroController_increase_prize");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_11sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
        }

        /// <summary>
        /// Sends event &quot;sectroController_increase_prize&quot; to seg_12_sector_11sectroController
        /// </summary>
        public void seg_12_sector_11sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event seg_12_sector_11sectroController sectroController_increase_prize");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_12_sector_11sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
                return;
            }
            _seg_12_sector_11sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
        }
        /// <summary>
        /// Sends event &quot;sectroController_default&quot; to seg_12_sector_11sectroController
        /// </summary>
        public void seg_12_sector_11sectroController_sectroController_default()
        {
            Log.Info("Sending event seg_12_sector_11sectroController sectroController_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_11sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
        }

        /// <summary>
        /// Sends event &quot;sectroController_default&quot; to seg_12_sector_11sectroController
        /// </summary>
        public void seg_12_sector_11sectroController_sectroController_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event seg_12_sector_11sectroController sectroController_default");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_12_sector_11sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
                return;
            }
            _seg_12_sector_11sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
        }
        /// <summary>
        /// Sends event &quot;sector_red&quot; to seg_16_sector_11
        /// </summary>
        public void seg_16_sector_11_sector_red()
        {
            // The _seg_16_sector_11 group uses the same event strings as the _seg_12_sector_11
            // group. The shared sector_11 in both names does not make them share a node, because
            // each lambda reads its own field.
            Log.Info("Sending event seg_16_sector_11 sector_red");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
        }

        /// <summary>
        /// Sends event &quot;sector_red&quot; to seg_16_sector_11
        /// </summary>
        public void seg_16_sector_11_sector_red_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event seg_16_sector_11 sector_red");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
                return;
            }
            _seg_16_sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
        }
        /// <summary>
        /// Sends event &quot;sector_yellow&quot; to seg_16_sector_11
        /// </summary>
        public void seg_16_sector_11_sector_yellow()
        {
            Log.Info("Sending event seg_16_sector_11 sector_yellow");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
        }

        /// <summary>
        /// Sends event &quot;sector_yellow&quot; to seg_16_sector_11
        /// </summary>
        public void seg_16_sector_11_sector_yellow_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event seg_16_sector_11 sector_yellow");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
                return;
            }
            _seg_16_sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
        }
        /// <summary>
        /// Sends event &quot;sector_white&quot; to seg_16_sector_11
        /// </summary>
        public void seg_16_sector_11_sector_white()
        {
            Log.Info("Sending event seg_16_sector_11 sector_white");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
        }

        /// <summary>
        /// Sends event &quot;sector_white&quot; to seg_16_sector_11
        /// </summary>
        public void seg_16_sector_11_sector_white_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event seg_16_sector_11 sector_white");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
                return;
            }
            _seg_16_sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
        }
        /// <summary>
        /// Sends event &quot;sector_black&quot; to seg_16_sector_11
        /// </summary>
        public void seg_16_sector_11_sector_black()
        {
            Log.Info("Sending event seg_16_sector_11 sector_black");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
        }

        /// <summary>
        /// Sends event &quot;sector_black&quot; to seg_16_sector_11
        /// </summary>
        public void seg_16_sector_11_sector_black_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event seg_16_sector_11 sector_black");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
                return;
            }
            _seg_16_sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
        }
        /// <summary>
        /// Sends event &quot;valueAdd_black&quot; to seg_16_sector_11
        /// </summary>
        public void seg_16_sector_11_valueAdd_black()
        {
            Log.Info("Sending event seg_16_sector_11 valueAdd_black");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_11.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
        }

        /// <summary>
        /// Sends event &quot;valueAdd_black&quot; to seg_16_sector_11
        /// </summary>
        public void seg_16_sector_11_valueAdd_black_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event seg_16_sector_11 valueAdd_black");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_11.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
                return;
            }
            _seg_16_sector_11.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
        }
        /// <summary>
        /// Sends event &quot;value_white&quot; to seg_16_sector_11
        /// </summary>
        public void seg_16_sector_11_value_white()
        {
            Log.Info("Sending event seg_16_sector_11 value_white");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_11.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
        }

        /// <summary>
        /// Sends event &quot;value_white&quot; to seg_16_sector_11
        /// </summary>
        public void seg_16_sector_11_value_white_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event seg_16_sector_11 value_white");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_11.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
                return;
            }
            _seg_16_sector_11.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
        }
        /// <summary>
        /// Sends event &quot;valueAdd_yellow&quot; to seg_16_sector_11
        /// </summary>
        public void seg_16_sector_11_valueAdd_yellow()
        {
            // The plain form returns void, so the caller gets no handle on the marshalled send. It
            // cannot tell from this method when, or whether, valueAdd_yellow was processed.
            Log.Info("Sending event seg_16_sector_11 valueAdd_yellow");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_11.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
        }
    }
}
