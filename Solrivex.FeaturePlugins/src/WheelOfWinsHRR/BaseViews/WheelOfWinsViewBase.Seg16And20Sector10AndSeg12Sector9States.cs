/*
 * Sends named events to the state machines of five scene objects: _seg_16_sector_10,
 * _seg_20_sector_10, _seg_12_sector_9 and the two sectroController fields for segments 16 and 20.
 * Every method wraps one event string in a new ParamEvent<string> and passes it to that object's
 * StateMachine.SendEvent, so the string literal alone decides which event the machine receives.
 * Most events have two methods. A plain method logs and hands the send to
 * ContextMarshaller.MarshalAsync with Game as the context. A _Sync method uses its marshal flag to
 * choose between ContextMarshaller.Marshal and a direct call on the caller's thread. The methods
 * share no state beyond these fields and Game.
 */
#pragma warning disable 4014
#pragma warning disable 4008
#pragma warning disable 4014
#pragma warning disable 0219
#pragma warning disable 0168
#pragma warning disable 0414
using Newtonsoft.Json;
using Autofac;
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common;
using Solrivex.Machines;
namespace Solrivex.FeaturePlugins.WheelOfWinsHRR.BaseViews
{
    public partial class WheelOfWinsViewBase : Node
    {
        /// <summary>
        /// With the default marshal = true, the log line is written and the send runs through
        /// ContextMarshaller.Marshal with Game. Passing false skips both the log and the marshaller
        /// and calls SendEvent on whatever thread the caller is on.
        /// </summary>
        public void seg_16_sector_10_valueAdd_black_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info($"Sending event seg_16_sector_10 valueAdd_black",null);
                // The lambda reads _seg_16_sector_10 when it runs, not when this method is called,
                // so the event goes to whatever object the field holds at that moment.
                ContextMarshaller.Marshal(Game,()=>_seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
            } else {
                // This branch has no Log.Info, so events sent with marshal: false leave no trace
                // in the log.
                _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
            }
        }
        /// <summary>
        /// This method does not await or keep the result of MarshalAsync. Code after a call
        /// therefore cannot assume the state machine has already handled value_white.
        /// </summary>
        public void seg_16_sector_10_value_white()
        {
            // The interpolated string has no placeholders, so the message is fixed text. It is
            // built as "Sending event", the field name without its leading underscore, then the
            // event name; here that gives "Sending event seg_16_sector_10 value_white".
            Log.Info($"Sending event seg_16_sector_10 value_white",null);
            ContextMarshaller.MarshalAsync(Game,()=>_seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
        }
        /// <summary>
        /// Sends the same event as value_white above. Use this form when the caller needs control
        /// back only after Marshal returns, or pass false to send at once without the marshaller.
        /// </summary>
        public void seg_16_sector_10_value_white_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info($"Sending event seg_16_sector_10 value_white",null);
                ContextMarshaller.Marshal(Game,()=>_seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
            } else {
                _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
            }
        }
        /// <summary>
        /// Each sector object has valueAdd_ and value_ events for black, white, yellow and red. The
        /// strings differ only by that prefix and the colour, and case matters, so value_Yellow
        /// would be a different event name from value_yellow.
        /// </summary>
        public void seg_16_sector_10_valueAdd_yellow()
        {
            Log.Info($"Sending event seg_16_sector_10 valueAdd_yellow",null);
            ContextMarshaller.MarshalAsync(Game,()=>_seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
        }
        /// <summary>
        /// Example: seg_16_sector_10_valueAdd_yellow_Sync(false) sends valueAdd_yellow straight to
        /// _seg_16_sector_10.StateMachine and writes no log line.
        /// seg_16_sector_10_valueAdd_yellow_Sync() logs first and then goes through Marshal.
        /// </summary>
        public void seg_16_sector_10_valueAdd_yellow_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info($"Sending event seg_16_sector_10 valueAdd_yellow",null);
                ContextMarshaller.Marshal(Game,()=>_seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
            } else {
                _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
            }
        }
        /// <summary>
        /// Logging runs on the calling thread before the send is handed over, so the log line can
        /// appear before the state machine has received the event.
        /// </summary>
        public void seg_16_sector_10_value_yellow()
        {
            Log.Info($"Sending event seg_16_sector_10 value_yellow",null);
            ContextMarshaller.MarshalAsync(Game,()=>_seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
        }
        public void seg_16_sector_10_value_yellow_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info($"Sending event seg_16_sector_10 value_yellow",null);
                ContextMarshaller.Marshal(Game,()=>_seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
            } else {
                _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
            }
        }
        /// <summary>
        /// Any exception from SendEvent or from a null field is raised inside the lambda. Where it
        /// surfaces depends on ContextMarshaller, not on this method.
        /// </summary>
        public void seg_16_sector_10_valueAdd_red()
        {
            Log.Info($"Sending event seg_16_sector_10 valueAdd_red",null);
            ContextMarshaller.MarshalAsync(Game,()=>_seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
        }
        /// <summary>
        /// On the marshal: false path, an exception from SendEvent reaches the caller directly,
        /// because nothing here catches it.
        /// </summary>
        public void seg_16_sector_10_valueAdd_red_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info($"Sending event seg_16_sector_10 valueAdd_red",null);
                ContextMarshaller.Marshal(Game,()=>_seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
            } else {
                _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
            }
        }
        public void seg_16_sector_10_value_red()
        {
            Log.Info($"Sending event seg_16_sector_10 value_red",null);
            // Game is read when this method runs, while _seg_16_sector_10 is read later inside the
            // lambda. The two values can come from different moments if either is reassigned in
            // between.
            ContextMarshaller.MarshalAsync(Game,()=>_seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
        }
        public void seg_16_sector_10_value_red_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info($"Sending event seg_16_sector_10 value_red",null);
                ContextMarshaller.Marshal(Game,()=>_seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
            } else {
                _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
            }
        }
        /// <summary>
        /// Each colour has its own method pair instead of one method taking a colour argument.
        /// Supporting another colour means adding new methods with the new event string.
        /// </summary>
        public void seg_16_sector_10_valueAdd_white()
        {
            Log.Info($"Sending event seg_16_sector_10 valueAdd_white",null);
            ContextMarshaller.MarshalAsync(Game,()=>_seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
        }
        public void seg_16_sector_10_valueAdd_white_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info($"Sending event seg_16_sector_10 valueAdd_white",null);
                ContextMarshaller.Marshal(Game,()=>_seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
            } else {
                _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
            }
        }
        /// <summary>
        /// A new ParamEvent&lt;string&gt; is created inside the lambda on every send, so no event
        /// object is shared between calls.
        /// </summary>
        public void seg_16_sector_10_value_black()
        {
            Log.Info($"Sending event seg_16_sector_10 value_black",null);
            ContextMarshaller.MarshalAsync(Game,()=>_seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
        }
        public void seg_16_sector_10_value_black_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info($"Sending event seg_16_sector_10 value_black",null);
                ContextMarshaller.Marshal(Game,()=>_seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
            } else {
                _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
            }
        }
        /// <summary>
        /// Targets _seg_16_sector_10sectroController, which is a separate field from
        /// _seg_16_sector_10 and has its own StateMachine. Its event strings carry the
        /// sectroController_ prefix, which is why that word appears twice in the method name.
        /// </summary>
        public void seg_16_sector_10sectroController_sectroController_increase_prize()
        {
            Log.Info($"Sending event seg_16_sector_10sectroController sectroController_increase_prize",null);
            ContextMarshaller.MarshalAsync(Game,()=>_seg_16_sector_10sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
        }
        /// <summary>
        /// Sending sectroController_increase_prize here does not touch _seg_16_sector_10's state
        /// machine. This code does not pass it on to any other object.
        /// </summary>
        public void seg_16_sector_10sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info($"Sending event seg_16_sector_10sectroController sectroController_increase_prize",null);
                ContextMarshaller.Marshal(Game,()=>_seg_16_sector_10sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
            } else {
                _seg_16_sector_10sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
            }
        }
        /// <summary>
        /// sectroController_default is the second of the two event strings this file sends to the
        /// segment 16 controller.
        /// </summary>
        public void seg_16_sector_10sectroController_sectroController_default()
        {
            Log.Info($"Sending event seg_16_sector_10sectroController sectroController_default",null);
            ContextMarshaller.MarshalAsync(Game,()=>_seg_16_sector_10sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
        }
        public void seg_16_sector_10sectroController_sectroController_default_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info($"Sending event seg_16_sector_10sectroController sectroController_default",null);
                ContextMarshaller.Marshal(Game,()=>_seg_16_sector_10sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
            } else {
                _seg_16_sector_10sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
            }
        }
        /// <summary>
        /// The segment 20 and segment 12 sector objects also receive sector_red, sector_yellow,
        /// sector_white and sector_black. This file never sends those events to _seg_16_sector_10.
        /// </summary>
        public void seg_20_sector_10_sector_red()
        {
            Log.Info($"Sending event seg_20_sector_10 sector_red",null);
            ContextMarshaller.MarshalAsync(Game,()=>_seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
        }
        /// <summary>
        /// Like every _Sync method in this file, marshal defaults to true, so leaving out the
        /// argument never bypasses ContextMarshaller.
        /// </summary>
        public void seg_20_sector_10_sector_red_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info($"Sending event seg_20_sector_10 sector_red",null);
                ContextMarshaller.Marshal(Game,()=>_seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
            } else {
                _seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
            }
        }
        /// <summary>
        /// Example: seg_20_sector_10_sector_yellow() logs "Sending event seg_20_sector_10
        /// sector_yellow", then passes MarshalAsync a lambda that sends sector_yellow to
        /// _seg_20_sector_10.StateMachine.
        /// </summary>
        public void seg_20_sector_10_sector_yellow()
        {
            Log.Info($"Sending event seg_20_sector_10 sector_yellow",null);
            ContextMarshaller.MarshalAsync(Game,()=>_seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
        }
        public void seg_20_sector_10_sector_yellow_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info($"Sending event seg_20_sector_10 sector_yellow",null);
                ContextMarshaller.Marshal(Game,()=>_seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
            } else {
                _seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
            }
        }
        public void seg_20_sector_10_sector_white()
        {
            Log.Info($"Sending event seg_20_sector_10 sector_white",null);
            // sector_white, value_white and valueAdd_white are three distinct strings. Sending one
            // of them here never sends the others.
            ContextMarshaller.MarshalAsync(Game,()=>_seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
        }
        public void seg_20_sector_10_sector_white_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info($"Sending event seg_20_sector_10 sector_white",null);
                ContextMarshaller.Marshal(Game,()=>_seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
            } else {
                _seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
            }
        }
        public void seg_20_sector_10_sector_black()
        {
            Log.Info($"Sending event seg_20_sector_10 sector_black",null);
            ContextMarshaller.MarshalAsync(Game,()=>_seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
        }
        public void seg_20_sector_10_sector_black_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info($"Sending event seg_20_sector_10 sector_black",null);
                ContextMarshaller.Marshal(Game,()=>_seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
            } else {
                _seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
            }
        }
        /// <summary>
        /// The valueAdd_/value_ block for segment 20 uses exactly the same event strings as segment
        /// 16. Only the target field differs, so a renamed event must be changed in both blocks to
        /// keep them matching.
        /// </summary>
        public void seg_20_sector_10_valueAdd_black()
        {
            Log.Info($"Sending event seg_20_sector_10 valueAdd_black",null);
            ContextMarshaller.MarshalAsync(Game,()=>_seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
        }
        public void seg_20_sector_10_valueAdd_black_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info($"Sending event seg_20_sector_10 valueAdd_black",null);
                ContextMarshaller.Marshal(Game,()=>_seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
            } else {
                // If _seg_20_sector_10 is null, this direct call throws NullReferenceException in
                // this method itself, before any state machine is reached.
                _seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
            }
        }
        public void seg_20_sector_10_value_white()
        {
            Log.Info($"Sending event seg_20_sector_10 value_white",null);
            // This async form returns without running SendEvent itself. Two quick calls, such as
            // value_white followed by value_black, reach the machine in whatever order the
            // marshaller runs them.
            ContextMarshaller.MarshalAsync(Game,()=>_seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
        }
        public void seg_20_sector_10_value_white_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info($"Sending event seg_20_sector_10 value_white",null);
                ContextMarshaller.Marshal(Game,()=>_seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
            } else {
                _seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
            }
        }
        public void seg_20_sector_10_valueAdd_yellow()
        {
            Log.Info($"Sending event seg_20_sector_10 valueAdd_yellow",null);
            ContextMarshaller.MarshalAsync(Game,()=>_seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
        }
        public void seg_20_sector_10_valueAdd_yellow_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info($"Sending event seg_20_sector_10 valueAdd_yellow",null);
                ContextMarshaller.Marshal(Game,()=>_seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
            } else {
                _seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
            }
        }
        public void seg_20_sector_10_value_yellow()
        {
            Log.Info($"Sending event seg_20_sector_10 value_yellow",null);
            ContextMarshaller.MarshalAsync(Game,()=>_seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
        }
        /// <summary>
        /// The marshal flag is the only parameter, so the event name cannot be chosen at run time;
        /// each string has its own method.
        /// </summary>
        public void seg_20_sector_10_value_yellow_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info($"Sending event seg_20_sector_10 value_yellow",null);
                ContextMarshaller.Marshal(Game,()=>_seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
            } else {
                _seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
            }
        }
        public void seg_20_sector_10_valueAdd_red()
        {
            Log.Info($"Sending event seg_20_sector_10 valueAdd_red",null);
            ContextMarshaller.MarshalAsync(Game,()=>_seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
        }
        public void seg_20_sector_10_valueAdd_red_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info($"Sending event seg_20_sector_10 valueAdd_red",null);
                ContextMarshaller.Marshal(Game,()=>_seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
            } else {
                _seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
            }
        }
        public void seg_20_sector_10_value_red()
        {
            Log.Info($"Sending event seg_20_sector_10 value_red",null);
            // value_red and valueAdd_red for the same segment go to the same StateMachine, so they
            // can affect each other's outcome there. They are still sent as separate events.
            ContextMarshaller.MarshalAsync(Game,()=>_seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
        }
        public void seg_20_sector_10_value_red_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info($"Sending event seg_20_sector_10 value_red",null);
                ContextMarshaller.Marshal(Game,()=>_seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
            } else {
                _seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
            }
        }
        public void seg_20_sector_10_valueAdd_white()
        {
            Log.Info($"Sending event seg_20_sector_10 valueAdd_white",null);
            // Apart from the event string, this method matches seg_16_sector_10_valueAdd_white
            // except for the target field, _seg_20_sector_10.
            ContextMarshaller.MarshalAsync(Game,()=>_seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
        }
        public void seg_20_sector_10_valueAdd_white_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info($"Sending event seg_20_sector_10 valueAdd_white",null);
                ContextMarshaller.Marshal(Game,()=>_seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
            } else {
                _seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
            }
        }
        public void seg_20_sector_10_value_black()
        {
            Log.Info($"Sending event seg_20_sector_10 value_black",null);
            ContextMarshaller.MarshalAsync(Game,()=>_seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
        }
        public void seg_20_sector_10_value_black_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info($"Sending event seg_20_sector_10 value_black",null);
                ContextMarshaller.Marshal(Game,()=>_seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
            } else {
                _seg_20_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
            }
        }
        /// <summary>
        /// Controller for segment 20: it receives the same two event strings as the segment 16
        /// controller, sent to _seg_20_sector_10sectroController instead.
        /// </summary>
        public void seg_20_sector_10sectroController_sectroController_increase_prize()
        {
            Log.Info($"Sending event seg_20_sector_10sectroController sectroController_increase_prize",null);
            ContextMarshaller.MarshalAsync(Game,()=>_seg_20_sector_10sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
        }
        public void seg_20_sector_10sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info($"Sending event seg_20_sector_10sectroController sectroController_increase_prize",null);
                ContextMarshaller.Marshal(Game,()=>_seg_20_sector_10sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
            } else {
                _seg_20_sector_10sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
            }
        }
        public void seg_20_sector_10sectroController_sectroController_default()
        {
            Log.Info($"Sending event seg_20_sector_10sectroController sectroController_default",null);
            ContextMarshaller.MarshalAsync(Game,()=>_seg_20_sector_10sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
        }
        /// <summary>
        /// With marshal false, both controller events can be sent to
        /// _seg_20_sector_10sectroController from the caller's thread. No log line is written for
        /// either.
        /// </summary>
        public void seg_20_sector_10sectroController_sectroController_default_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info($"Sending event seg_20_sector_10sectroController sectroController_default",null);
                ContextMarshaller.Marshal(Game,()=>_seg_20_sector_10sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
            } else {
                _seg_20_sector_10sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
            }
        }
        /// <summary>
        /// Segment 12 uses sector index 9 rather than 10. Its field _seg_12_sector_9 receives the
        /// same sector_ colour events as segment 20.
        /// </summary>
        public void seg_12_sector_9_sector_red()
        {
            Log.Info($"Sending event seg_12_sector_9 sector_red",null);
            // If _seg_12_sector_9 is null when the lambda runs, accessing StateMachine throws
            // there, inside the marshalled call.
            ContextMarshaller.MarshalAsync(Game,()=>_seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
        }
        public void seg_12_sector_9_sector_red_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info($"Sending event seg_12_sector_9 sector_red",null);
                ContextMarshaller.Marshal(Game,()=>_seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
            } else {
                _seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
            }
        }
        public void seg_12_sector_9_sector_yellow()
        {
            Log.Info($"Sending event seg_12_sector_9 sector_yellow",null);
            ContextMarshaller.MarshalAsync(Game,()=>_seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
        }
        public void seg_12_sector_9_sector_yellow_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info($"Sending event seg_12_sector_9 sector_yellow",null);
                ContextMarshaller.Marshal(Game,()=>_seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
            } else {
                _seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
            }
        }
        public void seg_12_sector_9_sector_white()
        {
            Log.Info($"Sending event seg_12_sector_9 sector_white",null);
            ContextMarshaller.MarshalAsync(Game,()=>_seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
        }
        public void seg_12_sector_9_sector_white_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info($"Sending event seg_12_sector_9 sector_white",null);
                ContextMarshaller.Marshal(Game,()=>_seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
            } else {
                _seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
            }
        }
        public void seg_12_sector_9_sector_black()
        {
            Log.Info($"Sending event seg_12_sector_9 sector_black",null);
            ContextMarshaller.MarshalAsync(Game,()=>_seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
        }
        /// <summary>
        /// The log message names both the field and the event, so a marshalled send to
        /// _seg_12_sector_9 can be matched to the method that made it.
        /// </summary>
        public void seg_12_sector_9_sector_black_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info($"Sending event seg_12_sector_9 sector_black",null);
                ContextMarshaller.Marshal(Game,()=>_seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
            } else {
                _seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
            }
        }
        /// <summary>
        /// The valueAdd_/value_ events for _seg_12_sector_9 come in the same colour order as for
        /// the other two sector objects: black, white, yellow, then red.
        /// </summary>
        public void seg_12_sector_9_valueAdd_black()
        {
            Log.Info($"Sending event seg_12_sector_9 valueAdd_black",null);
            ContextMarshaller.MarshalAsync(Game,()=>_seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
        }
        public void seg_12_sector_9_valueAdd_black_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info($"Sending event seg_12_sector_9 valueAdd_black",null);
                ContextMarshaller.Marshal(Game,()=>_seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
            } else {
                _seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
            }
        }
        public void seg_12_sector_9_value_white()
        {
            Log.Info($"Sending event seg_12_sector_9 value_white",null);
            ContextMarshaller.MarshalAsync(Game,()=>_seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
        }
        public void seg_12_sector_9_value_white_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info($"Sending event seg_12_sector_9 value_white",null);
                ContextMarshaller.Marshal(Game,()=>_seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
            } else {
                _seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
            }
        }
        public void seg_12_sector_9_valueAdd_yellow()
        {
            Log.Info($"Sending event seg_12_sector_9 valueAdd_yellow",null);
            ContextMarshaller.MarshalAsync(Game,()=>_seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
        }
        /// <summary>
        /// Example: seg_12_sector_9_valueAdd_yellow_Sync(true) behaves the same as calling it with
        /// no argument. It logs, then sends valueAdd_yellow through ContextMarshaller.Marshal with
        /// Game.
        /// </summary>
        public void seg_12_sector_9_valueAdd_yellow_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info($"Sending event seg_12_sector_9 valueAdd_yellow",null);
                ContextMarshaller.Marshal(Game,()=>_seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
            } else {
                _seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
            }
        }
        public void seg_12_sector_9_value_yellow()
        {
            Log.Info($"Sending event seg_12_sector_9 value_yellow",null);
            ContextMarshaller.MarshalAsync(Game,()=>_seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
        }
        public void seg_12_sector_9_value_yellow_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info($"Sending event seg_12_sector_9 value_yellow",null);
                ContextMarshaller.Marshal(Game,()=>_seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
            } else {
                _seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
            }
        }
        /// <summary>
        /// Fire-and-forget send of valueAdd_red to _seg_12_sector_9. The method takes no marshal
        /// parameter, so it always goes through MarshalAsync and always writes its log line first.
        /// </summary>
        public void seg_12_sector_9_valueAdd_red()
        {
            Log.Info($"Sending event seg_12_sector_9 valueAdd_red",null);
            ContextMarshaller.MarshalAsync(Game,()=>_seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
        }
    }
}
#pragma warning restore 169
#pragma warning restore 414
#pragma warning restore 8008
#pragma warning restore 4014
#pragma warning restore 0219
#pragma warning restore 0168
#pragma warning restore 0414
#pragma warning restore 4008
