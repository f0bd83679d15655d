/*
 * Lets callers drive the wheel's sector nodes by name: each public method sends one fixed string
 * event, wrapped in a ParamEvent<string>, to the StateMachine of one of five node fields:
 * _seg_16_sector_11, _seg_20_sector_11, their two sectroController counterparts, and
 * _seg_12_sector_10. Methods without a suffix log the request and pass the send to
 * ContextMarshaller.MarshalAsync with Game. The _Sync methods take a marshal flag: true logs and
 * goes through ContextMarshaller.Marshal, while false skips both and calls SendEvent directly on
 * the caller's thread. No state is kept here beyond the node fields, which each lambda reads when
 * it runs.
 */
using Pulse;
using Pulse.Events;
using MetroLog;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.WheelOfWins.BaseViews
{
    public partial class WheelOfWinsViewBase : Node{

        /// <summary>
        /// With the default marshal = true, the send goes through ContextMarshaller.Marshal on
        /// Game. Passing false sends "valueAdd_yellow" inline and writes no log entry.
        /// </summary>
        public void seg_16_sector_11_valueAdd_yellow_Sync(bool marshal = true)
        {
            // The flag only picks the route. Both branches deliver the same "valueAdd_yellow"
            // event to the same node.
            if (marshal)
            {
                // The log line is written on the caller's side before marshalling, so the entry
                // exists even if the marshalled send later throws.
                Log.Info("Sending event seg_16_sector_11 valueAdd_yellow");
                // The lambda reads _seg_16_sector_11 when it executes, not when it is created. If
                // the field is reassigned in between, the new node receives the event.
                ContextMarshaller.Marshal(Game,
                    () => _seg_16_sector_11.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
            }
            else
            {
                // On the direct path there is no marshaller and no log, so SendEvent is invoked on
                // the calling thread before this method returns.
                _seg_16_sector_11.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
            }
        }

        /// <summary>
        /// This variant has no flag: it logs and routes through MarshalAsync on every call, so it
        /// can never send inline.
        /// </summary>
        public void seg_16_sector_11_value_yellow()
        {
            Log.Info("Sending event seg_16_sector_11 value_yellow");
            // The ParamEvent is constructed inside the lambda, so a fresh instance is created when
            // the marshalled call runs rather than at call time.
            ContextMarshaller.MarshalAsync(Game,
                () => _seg_16_sector_11.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
        }

        /// <summary>
        /// Counterpart of seg_16_sector_11_value_yellow that uses Marshal instead of MarshalAsync
        /// when marshal is true, and the direct SendEvent route when it is false.
        /// </summary>
        public void seg_16_sector_11_value_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                // The log text repeats the event string by hand, so renaming an event means
                // editing both this literal and the one passed to ParamEvent.
                Log.Info("Sending event seg_16_sector_11 value_yellow");
                ContextMarshaller.Marshal(Game,
                    () => _seg_16_sector_11.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
            }
            else
            {
                // Without marshalling, the event is handled in whatever context the caller is
                // running in.
                _seg_16_sector_11.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
            }
        }

        /// <summary>
        /// Only the payload differs from the other seg_16_sector_11 senders. "valueAdd_red" is the
        /// exact string handed to the state machine.
        /// </summary>
        public void seg_16_sector_11_valueAdd_red()
        {
            Log.Info("Sending event seg_16_sector_11 valueAdd_red");
            // The target is Game's context as seen by ContextMarshaller. This method itself does
            // nothing with the state machine beyond scheduling the lambda.
            ContextMarshaller.MarshalAsync(Game,
                () => _seg_16_sector_11.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
        }

        /// <summary>
        /// Trace: valueAdd_red_Sync() takes the default true, logs, and calls Marshal.
        /// valueAdd_red_Sync(false) goes straight to SendEvent with "valueAdd_red" and logs
        /// nothing.
        /// </summary>
        public void seg_16_sector_11_valueAdd_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_11 valueAdd_red");
                ContextMarshaller.Marshal(Game,
                    () => _seg_16_sector_11.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
            }
            else
            {
                _seg_16_sector_11.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
            }
        }

        /// <summary>
        /// Uses the node, log prefix and MarshalAsync route shared by the unsuffixed
        /// seg_16_sector_11 senders, with "value_red" as the payload.
        /// </summary>
        public void seg_16_sector_11_value_red()
        {
            Log.Info("Sending event seg_16_sector_11 value_red");
            ContextMarshaller.MarshalAsync(Game,
                () => _seg_16_sector_11.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
        }

        /// <summary>
        /// If _seg_16_sector_11 is null, the false branch throws immediately in the caller, whereas
        /// the true branch throws only when the lambda runs inside the marshaller.
        /// </summary>
        public void seg_16_sector_11_value_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_11 value_red");
                ContextMarshaller.Marshal(Game,
                    () => _seg_16_sector_11.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
            }
            else
            {
                // The same event string as the marshalled branch, so both routes leave the state
                // machine with an identical request.
                _seg_16_sector_11.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
            }
        }

        /// <summary>
        /// Logs, then hands "valueAdd_white" to MarshalAsync, following the pattern of the other
        /// unsuffixed senders.
        /// </summary>
        public void seg_16_sector_11_valueAdd_white()
        {
            Log.Info("Sending event seg_16_sector_11 valueAdd_white");
            ContextMarshaller.MarshalAsync(Game,
                () => _seg_16_sector_11.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
        }

        /// <summary>
        /// Choosing marshal = false here also suppresses the log line, so logs alone cannot show
        /// that a direct send happened.
        /// </summary>
        public void seg_16_sector_11_valueAdd_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_11 valueAdd_white");
                ContextMarshaller.Marshal(Game,
                    () => _seg_16_sector_11.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
            }
            else
            {
                _seg_16_sector_11.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
            }
        }

        /// <summary>
        /// Sends "value_black" to _seg_16_sector_11 through MarshalAsync after logging the request.
        /// </summary>
        public void seg_16_sector_11_value_black()
        {
            Log.Info("Sending event seg_16_sector_11 value_black");
            ContextMarshaller.MarshalAsync(Game,
                () => _seg_16_sector_11.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
        }

        /// <summary>
        /// Sync form of the "value_black" sender. Marshal is used by default, and the inline
        /// SendEvent is used when the flag is false.
        /// </summary>
        public void seg_16_sector_11_value_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_11 value_black");
                ContextMarshaller.Marshal(Game,
                    () => _seg_16_sector_11.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
            }
            else
            {
                _seg_16_sector_11.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
            }
        }

        /// <summary>
        /// Targets _seg_16_sector_11sectroController, a separate field from _seg_16_sector_11, so
        /// this event goes to the controller's state machine and not to the sector's.
        /// </summary>
        public void seg_16_sector_11sectroController_sectroController_increase_prize()
        {
            Log.Info("Sending event seg_16_sector_11sectroController sectroController_increase_prize");
            // The SendEvent call spans two lines but remains a single expression evaluated inside
            // the lambda when it runs.
            ContextMarshaller.MarshalAsync(Game,
                () => _seg_16_sector_11sectroController.StateMachine.SendEvent(
                    new ParamEvent<string>("sectroController_increase_prize")));
        }

        /// <summary>
        /// Controller event with both routes. The payload keeps its full prefixed name
        /// "sectroController_increase_prize" in each branch.
        /// </summary>
        public void seg_16_sector_11sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_11sectroController sectroController_increase_prize");
                ContextMarshaller.Marshal(Game,
                    () => _seg_16_sector_11sectroController.StateMachine.SendEvent(
                        new ParamEvent<string>("sectroController_increase_prize")));
            }
            else
            {
                // The direct branch reaches the controller node without the marshaller and without
                // a log entry.
                _seg_16_sector_11sectroController.StateMachine.SendEvent(
                    new ParamEvent<string>("sectroController_increase_prize"));
            }
        }

        /// <summary>
        /// Sends "sectroController_default" to the controller node. The whole prefixed string is
        /// the event name, not just "default".
        /// </summary>
        public void seg_16_sector_11sectroController_sectroController_default()
        {
            Log.Info("Sending event seg_16_sector_11sectroController sectroController_default");
            ContextMarshaller.MarshalAsync(Game,
                () => _seg_16_sector_11sectroController.StateMachine.SendEvent(
                    new ParamEvent<string>("sectroController_default")));
        }

        /// <summary>
        /// Sync form of the controller's default event. With marshal = true it logs and marshals,
        /// and with false it sends inline.
        /// </summary>
        public void seg_16_sector_11sectroController_sectroController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_11sectroController sectroController_default");
                ContextMarshaller.Marshal(Game,
                    () => _seg_16_sector_11sectroController.StateMachine.SendEvent(
                        new ParamEvent<string>("sectroController_default")));
            }
            else
            {
                _seg_16_sector_11sectroController.StateMachine.SendEvent(
                    new ParamEvent<string>("sectroController_default"));
            }
        }

        /// <summary>
        /// First sender for _seg_20_sector_11. Besides the value_ and valueAdd_ events, this node
        /// is also given sector_ colour events such as "sector_red".
        /// </summary>
        public void seg_20_sector_11_sector_red()
        {
            Log.Info("Sending event seg_20_sector_11 sector_red");
            ContextMarshaller.MarshalAsync(Game,
                () => _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
        }

        /// <summary>
        /// Trace: seg_20_sector_11_sector_red_Sync(false) calls SendEvent with "sector_red" on the
        /// current thread. The default call logs and marshals the same send.
        /// </summary>
        public void seg_20_sector_11_sector_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_11 sector_red");
                ContextMarshaller.Marshal(Game,
                    () => _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
            }
            else
            {
                _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
            }
        }

        /// <summary>
        /// Sends "sector_yellow" to _seg_20_sector_11 through MarshalAsync after logging.
        /// </summary>
        public void seg_20_sector_11_sector_yellow()
        {
            Log.Info("Sending event seg_20_sector_11 sector_yellow");
            ContextMarshaller.MarshalAsync(Game,
                () => _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
        }

        /// <summary>
        /// Routes "sector_yellow" through Marshal, or directly when marshal is false.
        /// </summary>
        public void seg_20_sector_11_sector_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_11 sector_yellow");
                ContextMarshaller.Marshal(Game,
                    () => _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
            }
            else
            {
                _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
            }
        }

        /// <summary>
        /// Sends "sector_white". Only the string differs from the neighbouring sector_ senders for
        /// this node.
        /// </summary>
        public void seg_20_sector_11_sector_white()
        {
            Log.Info("Sending event seg_20_sector_11 sector_white");
            ContextMarshaller.MarshalAsync(Game,
                () => _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
        }

        /// <summary>
        /// Both branches send "sector_white" to _seg_20_sector_11. Only the marshalled branch is
        /// logged.
        /// </summary>
        public void seg_20_sector_11_sector_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_11 sector_white");
                ContextMarshaller.Marshal(Game,
                    () => _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
            }
            else
            {
                _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
            }
        }

        /// <summary>
        /// Logs and marshals "sector_black" to _seg_20_sector_11.
        /// </summary>
        public void seg_20_sector_11_sector_black()
        {
            Log.Info("Sending event seg_20_sector_11 sector_black");
            ContextMarshaller.MarshalAsync(Game,
                () => _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
        }

        /// <summary>
        /// Sync "sector_black" sender. A null node surfaces either in the caller or inside the
        /// marshalled call, depending on the flag.
        /// </summary>
        public void seg_20_sector_11_sector_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_11 sector_black");
                ContextMarshaller.Marshal(Game,
                    () => _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
            }
            else
            {
                _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
            }
        }

        /// <summary>
        /// Sends "valueAdd_black" to _seg_20_sector_11 through MarshalAsync.
        /// </summary>
        public void seg_20_sector_11_valueAdd_black()
        {
            Log.Info("Sending event seg_20_sector_11 valueAdd_black");
            ContextMarshaller.MarshalAsync(Game,
                () => _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
        }

        /// <summary>
        /// Sync form of "valueAdd_black". The direct branch bypasses Game's marshaller entirely.
        /// </summary>
        public void seg_20_sector_11_valueAdd_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_11 valueAdd_black");
                ContextMarshaller.Marshal(Game,
                    () => _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
            }
            else
            {
                _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
            }
        }

        /// <summary>
        /// Logs, then marshals "value_white" to _seg_20_sector_11.
        /// </summary>
        public void seg_20_sector_11_value_white()
        {
            Log.Info("Sending event seg_20_sector_11 value_white");
            ContextMarshaller.MarshalAsync(Game,
                () => _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
        }

        /// <summary>
        /// Sends "value_white" through Marshal by default, or inline when the caller passes false.
        /// </summary>
        public void seg_20_sector_11_value_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_11 value_white");
                ContextMarshaller.Marshal(Game,
                    () => _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
            }
            else
            {
                _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
            }
        }

        /// <summary>
        /// Sends "valueAdd_yellow" to _seg_20_sector_11. The string is the same as the seg_16
        /// event, but it goes to a different node.
        /// </summary>
        public void seg_20_sector_11_valueAdd_yellow()
        {
            Log.Info("Sending event seg_20_sector_11 valueAdd_yellow");
            ContextMarshaller.MarshalAsync(Game,
                () => _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
        }

        /// <summary>
        /// Sync "valueAdd_yellow" sender for _seg_20_sector_11.
        /// </summary>
        public void seg_20_sector_11_valueAdd_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_11 valueAdd_yellow");
                ContextMarshaller.Marshal(Game,
                    () => _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
            }
            else
            {
                _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
            }
        }

        /// <summary>
        /// Sends "value_yellow" to _seg_20_sector_11 after logging, through MarshalAsync.
        /// </summary>
        public void seg_20_sector_11_value_yellow()
        {
            Log.Info("Sending event seg_20_sector_11 value_yellow");
            ContextMarshaller.MarshalAsync(Game,
                () => _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
        }

        /// <summary>
        /// Sync form of "value_yellow". Which route runs is decided per call by the marshal
        /// argument.
        /// </summary>
        public void seg_20_sector_11_value_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_11 value_yellow");
                ContextMarshaller.Marshal(Game,
                    () => _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
            }
            else
            {
                _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
            }
        }

        /// <summary>
        /// Logs and marshals "valueAdd_red" to _seg_20_sector_11.
        /// </summary>
        public void seg_20_sector_11_valueAdd_red()
        {
            Log.Info("Sending event seg_20_sector_11 valueAdd_red");
            ContextMarshaller.MarshalAsync(Game,
                () => _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
        }

        /// <summary>
        /// Sends "valueAdd_red" through Marshal or inline. Only the marshalled branch leaves a log
        /// line.
        /// </summary>
        public void seg_20_sector_11_valueAdd_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_11 valueAdd_red");
                ContextMarshaller.Marshal(Game,
                    () => _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
            }
            else
            {
                _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
            }
        }

        /// <summary>
        /// Sends "value_red" to _seg_20_sector_11 through MarshalAsync.
        /// </summary>
        public void seg_20_sector_11_value_red()
        {
            Log.Info("Sending event seg_20_sector_11 value_red");
            ContextMarshaller.MarshalAsync(Game,
                () => _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
        }

        /// <summary>
        /// Sync "value_red" sender. The same literal appears in the log text and in both branch
        /// payloads.
        /// </summary>
        public void seg_20_sector_11_value_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_11 value_red");
                ContextMarshaller.Marshal(Game,
                    () => _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
            }
            else
            {
                _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
            }
        }

        /// <summary>
        /// Logs and marshals "valueAdd_white" to _seg_20_sector_11.
        /// </summary>
        public void seg_20_sector_11_valueAdd_white()
        {
            Log.Info("Sending event seg_20_sector_11 valueAdd_white");
            ContextMarshaller.MarshalAsync(Game,
                () => _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
        }

        /// <summary>
        /// Sync form of "valueAdd_white" for _seg_20_sector_11.
        /// </summary>
        public void seg_20_sector_11_valueAdd_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_11 valueAdd_white");
                ContextMarshaller.Marshal(Game,
                    () => _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
            }
            else
            {
                _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
            }
        }

        /// <summary>
        /// Sends "value_black" to _seg_20_sector_11 through MarshalAsync after logging.
        /// </summary>
        public void seg_20_sector_11_value_black()
        {
            Log.Info("Sending event seg_20_sector_11 value_black");
            ContextMarshaller.MarshalAsync(Game,
                () => _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
        }

        /// <summary>
        /// Sync "value_black" sender, using Marshal or direct SendEvent.
        /// </summary>
        public void seg_20_sector_11_value_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_11 value_black");
                ContextMarshaller.Marshal(Game,
                    () => _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
            }
            else
            {
                _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
            }
        }

        /// <summary>
        /// Targets _seg_20_sector_11sectroController, the controller field paired by name with
        /// _seg_20_sector_11, and not the sector node itself.
        /// </summary>
        public void seg_20_sector_11sectroController_sectroController_increase_prize()
        {
            Log.Info("Sending event seg_20_sector_11sectroController sectroController_increase_prize");
            ContextMarshaller.MarshalAsync(Game,
                () => _seg_20_sector_11sectroController.StateMachine.SendEvent(
                    new ParamEvent<string>("sectroController_increase_prize")));
        }

        /// <summary>
        /// Sync controller sender. Its payload matches the seg_16 controller event, but it reaches
        /// a different state machine.
        /// </summary>
        public void seg_20_sector_11sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_11sectroController sectroController_increase_prize");
                ContextMarshaller.Marshal(Game,
                    () => _seg_20_sector_11sectroController.StateMachine.SendEvent(
                        new ParamEvent<string>("sectroController_increase_prize")));
            }
            else
            {
                _seg_20_sector_11sectroController.StateMachine.SendEvent(
                    new ParamEvent<string>("sectroController_increase_prize"));
            }
        }

        /// <summary>
        /// Sends "sectroController_default" to the seg_20 controller node through MarshalAsync.
        /// </summary>
        public void seg_20_sector_11sectroController_sectroController_default()
        {
            Log.Info("Sending event seg_20_sector_11sectroController sectroController_default");
            ContextMarshaller.MarshalAsync(Game,
                () => _seg_20_sector_11sectroController.StateMachine.SendEvent(
                    new ParamEvent<string>("sectroController_default")));
        }

        /// <summary>
        /// Sync "sectroController_default" sender for the seg_20 controller. Passing false sends
        /// inline without a log entry.
        /// </summary>
        public void seg_20_sector_11sectroController_sectroController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_11sectroController sectroController_default");
                ContextMarshaller.Marshal(Game,
                    () => _seg_20_sector_11sectroController.StateMachine.SendEvent(
                        new ParamEvent<string>("sectroController_default")));
            }
            else
            {
                _seg_20_sector_11sectroController.StateMachine.SendEvent(
                    new ParamEvent<string>("sectroController_default"));
            }
        }

        /// <summary>
        /// First sender for _seg_12_sector_10, which follows the same event names and routes as
        /// _seg_20_sector_11.
        /// </summary>
        public void seg_12_sector_10_sector_red()
        {
            Log.Info("Sending event seg_12_sector_10 sector_red");
            ContextMarshaller.MarshalAsync(Game,
                () => _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
        }

        /// <summary>
        /// Trace: seg_12_sector_10_sector_red_Sync() logs "Sending event seg_12_sector_10
        /// sector_red" and calls Marshal. With false, only SendEvent runs.
        /// </summary>
        public void seg_12_sector_10_sector_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_10 sector_red");
                ContextMarshaller.Marshal(Game,
                    () => _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
            }
            else
            {
                _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
            }
        }

        /// <summary>
        /// Sends "sector_yellow" to _seg_12_sector_10 through MarshalAsync.
        /// </summary>
        public void seg_12_sector_10_sector_yellow()
        {
            Log.Info("Sending event seg_12_sector_10 sector_yellow");
            ContextMarshaller.MarshalAsync(Game,
                () => _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
        }

        /// <summary>
        /// Sync form of "sector_yellow" for _seg_12_sector_10.
        /// </summary>
        public void seg_12_sector_10_sector_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_10 sector_yellow");
                ContextMarshaller.Marshal(Game,
                    () => _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
            }
            else
            {
                _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
            }
        }

        /// <summary>
        /// Logs and marshals "sector_white" to _seg_12_sector_10.
        /// </summary>
        public void seg_12_sector_10_sector_white()
        {
            Log.Info("Sending event seg_12_sector_10 sector_white");
            ContextMarshaller.MarshalAsync(Game,
                () => _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
        }

        /// <summary>
        /// Sends "sector_white" through Marshal, or inline when marshal is false.
        /// </summary>
        public void seg_12_sector_10_sector_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_10 sector_white");
                ContextMarshaller.Marshal(Game,
                    () => _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
            }
            else
            {
                _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
            }
        }

        /// <summary>
        /// Sends "sector_black" to _seg_12_sector_10 after logging.
        /// </summary>
        public void seg_12_sector_10_sector_black()
        {
            Log.Info("Sending event seg_12_sector_10 sector_black");
            ContextMarshaller.MarshalAsync(Game,
                () => _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
        }

        /// <summary>
        /// Sync "sector_black" sender for _seg_12_sector_10.
        /// </summary>
        public void seg_12_sector_10_sector_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_10 sector_black");
                ContextMarshaller.Marshal(Game,
                    () => _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
            }
            else
            {
                _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
            }
        }

        /// <summary>
        /// Logs and marshals "valueAdd_black" to _seg_12_sector_10.
        /// </summary>
        public void seg_12_sector_10_valueAdd_black()
        {
            Log.Info("Sending event seg_12_sector_10 valueAdd_black");
            ContextMarshaller.MarshalAsync(Game,
                () => _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
        }

        /// <summary>
        /// Sync form of "valueAdd_black". The direct branch runs on the caller's thread.
        /// </summary>
        public void seg_12_sector_10_valueAdd_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_10 valueAdd_black");
                ContextMarshaller.Marshal(Game,
                    () => _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
            }
            else
            {
                _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
            }
        }

        /// <summary>
        /// Sends "value_white" to _seg_12_sector_10 through MarshalAsync.
        /// </summary>
        public void seg_12_sector_10_value_white()
        {
            Log.Info("Sending event seg_12_sector_10 value_white");
            ContextMarshaller.MarshalAsync(Game,
                () => _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
        }

        /// <summary>
        /// Sync "value_white" sender for _seg_12_sector_10.
        /// </summary>
        public void seg_12_sector_10_value_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_10 value_white");
                ContextMarshaller.Marshal(Game,
                    () => _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
            }
            else
            {
                _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
            }
        }

        /// <summary>
        /// Logs and marshals "valueAdd_yellow" to _seg_12_sector_10.
        /// </summary>
        public void seg_12_sector_10_valueAdd_yellow()
        {
            Log.Info("Sending event seg_12_sector_10 valueAdd_yellow");
            ContextMarshaller.MarshalAsync(Game,
                () => _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
        }

        /// <summary>
        /// Sync form of "valueAdd_yellow". The log line is written only on the marshalled route.
        /// </summary>
        public void seg_12_sector_10_valueAdd_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_10 valueAdd_yellow");
                ContextMarshaller.Marshal(Game,
                    () => _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
            }
            else
            {
                _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
            }
        }

        /// <summary>
        /// Sends "value_yellow" to _seg_12_sector_10 through MarshalAsync.
        /// </summary>
        public void seg_12_sector_10_value_yellow()
        {
            Log.Info("Sending event seg_12_sector_10 value_yellow");
            ContextMarshaller.MarshalAsync(Game,
                () => _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
        }

        /// <summary>
        /// Sync "value_yellow" sender for _seg_12_sector_10.
        /// </summary>
        public void seg_12_sector_10_value_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_10 value_yellow");
                ContextMarshaller.Marshal(Game,
                    () => _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
            }
            else
            {
                _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
            }
        }

        /// <summary>
        /// Logs and marshals "valueAdd_red" to _seg_12_sector_10.
        /// </summary>
        public void seg_12_sector_10_valueAdd_red()
        {
            Log.Info("Sending event seg_12_sector_10 valueAdd_red");
            ContextMarshaller.MarshalAsync(Game,
                () => _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
        }

        /// <summary>
        /// Sends "valueAdd_red" through Marshal, or directly when marshal is false.
        /// </summary>
        public void seg_12_sector_10_valueAdd_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_10 valueAdd_red");
                ContextMarshaller.Marshal(Game,
                    () => _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
            }
            else
            {
                _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
            }
        }

        /// <summary>
        /// Sends "value_red" to _seg_12_sector_10 after logging.
        /// </summary>
        public void seg_12_sector_10_value_red()
        {
            Log.Info("Sending event seg_12_sector_10 value_red");
            ContextMarshaller.MarshalAsync(Game,
                () => _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
        }

        /// <summary>
        /// Sync form of "value_red" for _seg_12_sector_10.
        /// </summary>
        public void seg_12_sector_10_value_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_10 value_red");
                ContextMarshaller.Marshal(Game,
                    () => _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
            }
            else
            {
                _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
            }
        }

        /// <summary>
        /// Sends "valueAdd_white" to _seg_12_sector_10 through MarshalAsync. It takes no flag, so
        /// it cannot send inline.
        /// </summary>
        public void seg_12_sector_10_valueAdd_white()
        {
            Log.Info("Sending event seg_12_sector_10 valueAdd_white");
            ContextMarshaller.MarshalAsync(Game,
                () => _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
        }
    }
}
