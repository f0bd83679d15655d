/*
 * Forwards named string events to the state machines of six scene nodes held by the wheel view:
 * the sector nodes _seg_16_sector_1, _seg_20_sector_1 and _seg_8_sector_0, and the three companion
 * nodes whose field names end in sectroController. Each call builds a ParamEvent<string> carrying
 * a fixed name such as value_red, valueAdd_yellow, sector_black or sectroController_default. The
 * receiving state machine decides what that name does. Most events come as a pair: a plain method
 * that logs and passes the send to ContextMarshaller.MarshalAsync with Game, and a _Sync method
 * that either goes through ContextMarshaller.Marshal or, when marshal is false, sends at once on
 * the caller's thread without logging. No method here keeps state of its own, and each node field
 * is read only when its send actually runs.
 */
using Newtonsoft.Json;
using MetroLog;
using Pulse.Events;
using Pulse.Scene;
using Pulse;
using Solrivex.Machines;
using Solrivex.Common;
using ReelEngine;
namespace Solrivex.FeaturePlugins.WheelOfWinsHRR.BaseViews
{
    public partial class WheelOfWinsViewBase : Node
    {    
        /// <summary>
        /// Sends valueAdd_red to _seg_16_sector_1. With the default marshal = true, the send goes
        /// through ContextMarshaller.Marshal against Game. Passing false skips both the log line
        /// and the marshaller, so the state machine is driven directly from whatever thread calls
        /// this method.
        /// </summary>
        public void seg_16_sector_1_valueAdd_red_Sync(bool marshal = true)
        {
            // The flag alone picks the path, and only one branch runs. Each branch builds its own
            // ParamEvent<string>, so every call sends a fresh event object.
            if(marshal) {
                // Logging exists only in the marshalled branch and comes before the hand-off. The
                // message therefore shows that a send was requested, not that the state machine
                // has handled it.
                Log.Info("Sending event seg_16_sector_1 valueAdd_red");
                // The lambda captures this rather than the node, so the _seg_16_sector_1 field is
                // read when Marshal runs the action, not when this line executes.
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
            } else {
                // This uses the same event name as the marshalled branch, so both settings of
                // marshal deliver the same event and differ only in logging and in how the send
                // reaches the node.
                _seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
            } 
        }
    
        /// <summary>
        /// Asynchronous form of value_red for _seg_16_sector_1. It logs, passes the send to
        /// ContextMarshaller.MarshalAsync with Game, and returns without using anything that call
        /// gives back.
        /// </summary>
        public void seg_16_sector_1_value_red()
        {
            Log.Info("Sending event seg_16_sector_1 value_red");
            // As in every lambda here, the field is read only when the marshalled action executes.
            // If _seg_16_sector_1 is replaced in between, the event goes to whichever node the
            // field holds at that moment.
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
        }
    
        /// <summary>
        /// Delivers the same value_red event as the method above, either through Marshal or, with
        /// marshal = false, immediately. Example: seg_16_sector_1_value_red_Sync(false) writes no
        /// log entry and calls SendEvent on the current thread before returning.
        /// </summary>
        public void seg_16_sector_1_value_red_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info("Sending event seg_16_sector_1 value_red");
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
            } else {
                _seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
            } 
        }
    
        /// <summary>
        /// Asynchronous send of valueAdd_white to _seg_16_sector_1. The log line is written on the
        /// caller's thread before the action is handed to MarshalAsync.
        /// </summary>
        public void seg_16_sector_1_valueAdd_white()
        {
            Log.Info("Sending event seg_16_sector_1 valueAdd_white");
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
        }
    
        /// <summary>
        /// _Sync counterpart of valueAdd_white. The default call logs "Sending event
        /// seg_16_sector_1 valueAdd_white" and then marshals, while passing false sends silently
        /// and directly.
        /// </summary>
        public void seg_16_sector_1_valueAdd_white_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info("Sending event seg_16_sector_1 valueAdd_white");
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
            } else {
                _seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
            } 
        }
    
        /// <summary>
        /// Asynchronous send of value_black to _seg_16_sector_1, following the same
        /// log-then-MarshalAsync order as the other plain methods.
        /// </summary>
        public void seg_16_sector_1_value_black()
        {
            Log.Info("Sending event seg_16_sector_1 value_black");
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
        }
    
        /// <summary>
        /// _Sync counterpart of value_black. Only the true branch writes to the log.
        /// </summary>
        public void seg_16_sector_1_value_black_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info("Sending event seg_16_sector_1 value_black");
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
            } else {
                _seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
            } 
        }
    
        /// <summary>
        /// Targets the separate _seg_16_sector_1sectroController node, not _seg_16_sector_1 itself.
        /// The sector and its controller each expose their own StateMachine, so the field chosen
        /// decides which machine receives sectroController_increase_prize.
        /// </summary>
        public void seg_16_sector_1sectroController_sectroController_increase_prize()
        {
            Log.Info("Sending event seg_16_sector_1sectroController sectroController_increase_prize");
            // Log text is the node name followed by the event name, separated by a space, which is
            // the same pattern every method here uses.
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_1sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
        }
    
        /// <summary>
        /// _Sync form of sectroController_increase_prize for the seg_16 controller. With marshal =
        /// false the controller's state machine receives the event before this method returns.
        /// </summary>
        public void seg_16_sector_1sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info("Sending event seg_16_sector_1sectroController sectroController_increase_prize");
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_1sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
            } else {
                _seg_16_sector_1sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
            } 
        }
    
        /// <summary>
        /// Asynchronous send of sectroController_default to the seg_16 controller node.
        /// </summary>
        public void seg_16_sector_1sectroController_sectroController_default()
        {
            Log.Info("Sending event seg_16_sector_1sectroController sectroController_default");
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_1sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
        }
    
        /// <summary>
        /// _Sync form of sectroController_default for the seg_16 controller. Both branches send the
        /// identical event name.
        /// </summary>
        public void seg_16_sector_1sectroController_sectroController_default_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info("Sending event seg_16_sector_1sectroController sectroController_default");
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_1sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
            } else {
                _seg_16_sector_1sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
            } 
        }
    
        /// <summary>
        /// Begins the events for _seg_20_sector_1 with the sector_ colour group: red, yellow, white
        /// and black. Each colour has an asynchronous and a _Sync method whose bodies differ only
        /// in the event name.
        /// </summary>
        public void seg_20_sector_1_sector_red()
        {
            Log.Info("Sending event seg_20_sector_1 sector_red");
            // The event name here is the literal passed to ParamEvent<string>. The method name
            // only mirrors it, so renaming the method does not change what the state machine
            // receives.
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
        }
    
        /// <summary>
        /// _Sync form of sector_red for _seg_20_sector_1. Default marshal = true logs and uses
        /// Marshal, while false sends immediately and silently.
        /// </summary>
        public void seg_20_sector_1_sector_red_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info("Sending event seg_20_sector_1 sector_red");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
            } else {
                _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
            } 
        }
    
        /// <summary>
        /// Asynchronous send of sector_yellow to _seg_20_sector_1.
        /// </summary>
        public void seg_20_sector_1_sector_yellow()
        {
            Log.Info("Sending event seg_20_sector_1 sector_yellow");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
        }
    
        /// <summary>
        /// _Sync form of sector_yellow. Both branches build the same event, so the flag changes
        /// only the route and the logging.
        /// </summary>
        public void seg_20_sector_1_sector_yellow_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info("Sending event seg_20_sector_1 sector_yellow");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
            } else {
                _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
            } 
        }
    
        /// <summary>
        /// Asynchronous send of sector_white to _seg_20_sector_1.
        /// </summary>
        public void seg_20_sector_1_sector_white()
        {
            Log.Info("Sending event seg_20_sector_1 sector_white");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
        }
    
        /// <summary>
        /// _Sync form of sector_white for _seg_20_sector_1.
        /// </summary>
        public void seg_20_sector_1_sector_white_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info("Sending event seg_20_sector_1 sector_white");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
            } else {
                _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
            } 
        }
    
        /// <summary>
        /// Asynchronous send of sector_black to _seg_20_sector_1.
        /// </summary>
        public void seg_20_sector_1_sector_black()
        {
            Log.Info("Sending event seg_20_sector_1 sector_black");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
        }
    
        /// <summary>
        /// _Sync form of sector_black. Calling it with no argument is the same as passing true.
        /// </summary>
        public void seg_20_sector_1_sector_black_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info("Sending event seg_20_sector_1 sector_black");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
            } else {
                _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
            } 
        }

        /// <summary>
        /// Starts the value_ and valueAdd_ events for _seg_20_sector_1. These are the same event
        /// names used for _seg_16_sector_1 above, but they go to a different node's state machine.
        /// </summary>
        public void seg_20_sector_1_valueAdd_black()
        {
            Log.Info("Sending event seg_20_sector_1 valueAdd_black");
            // MarshalAsync receives Game as its first argument in every method here, so all sends
            // in this group go through the same context.
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
        }
    
        /// <summary>
        /// _Sync form of valueAdd_black for _seg_20_sector_1.
        /// </summary>
        public void seg_20_sector_1_valueAdd_black_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info("Sending event seg_20_sector_1 valueAdd_black");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
            } else {
                _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
            } 
        }
    
        /// <summary>
        /// Asynchronous send of value_white to _seg_20_sector_1.
        /// </summary>
        public void seg_20_sector_1_value_white()
        {
            Log.Info("Sending event seg_20_sector_1 value_white");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
        }
    
        /// <summary>
        /// _Sync form of value_white. With false, no log line records the event, so log-based
        /// tracing will not show these direct sends.
        /// </summary>
        public void seg_20_sector_1_value_white_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info("Sending event seg_20_sector_1 value_white");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
            } else {
                _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
            } 
        }
    
        /// <summary>
        /// Asynchronous send of valueAdd_yellow to _seg_20_sector_1.
        /// </summary>
        public void seg_20_sector_1_valueAdd_yellow()
        {
            Log.Info("Sending event seg_20_sector_1 valueAdd_yellow");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
        }
    
        /// <summary>
        /// _Sync form of valueAdd_yellow for _seg_20_sector_1.
        /// </summary>
        public void seg_20_sector_1_valueAdd_yellow_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info("Sending event seg_20_sector_1 valueAdd_yellow");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
            } else {
                _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
            } 
        }
    
        /// <summary>
        /// Asynchronous send of value_yellow to _seg_20_sector_1.
        /// </summary>
        public void seg_20_sector_1_value_yellow()
        {
            Log.Info("Sending event seg_20_sector_1 value_yellow");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
        }
    
        /// <summary>
        /// _Sync form of value_yellow for _seg_20_sector_1.
        /// </summary>
        public void seg_20_sector_1_value_yellow_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info("Sending event seg_20_sector_1 value_yellow");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
            } else {
                _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
            } 
        }
    
        /// <summary>
        /// Asynchronous send of valueAdd_red to _seg_20_sector_1.
        /// </summary>
        public void seg_20_sector_1_valueAdd_red()
        {
            Log.Info("Sending event seg_20_sector_1 valueAdd_red");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
        }
    
        /// <summary>
        /// _Sync form of valueAdd_red. Apart from the target field and log text, it matches the
        /// seg_16 method of the same event.
        /// </summary>
        public void seg_20_sector_1_valueAdd_red_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info("Sending event seg_20_sector_1 valueAdd_red");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
            } else {
                _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
            } 
        }
    
        /// <summary>
        /// Asynchronous send of value_red to _seg_20_sector_1.
        /// </summary>
        public void seg_20_sector_1_value_red()
        {
            Log.Info("Sending event seg_20_sector_1 value_red");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
        }
    
        /// <summary>
        /// _Sync form of value_red for _seg_20_sector_1.
        /// </summary>
        public void seg_20_sector_1_value_red_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info("Sending event seg_20_sector_1 value_red");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
            } else {
                _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
            } 
        }
    
        /// <summary>
        /// Asynchronous send of valueAdd_white to _seg_20_sector_1.
        /// </summary>
        public void seg_20_sector_1_valueAdd_white()
        {
            Log.Info("Sending event seg_20_sector_1 valueAdd_white");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
        }
    
        /// <summary>
        /// _Sync form of valueAdd_white for _seg_20_sector_1.
        /// </summary>
        public void seg_20_sector_1_valueAdd_white_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info("Sending event seg_20_sector_1 valueAdd_white");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
            } else {
                _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
            } 
        }
    
        /// <summary>
        /// Asynchronous send of value_black to _seg_20_sector_1.
        /// </summary>
        public void seg_20_sector_1_value_black()
        {
            Log.Info("Sending event seg_20_sector_1 value_black");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
        }
    
        /// <summary>
        /// _Sync form of value_black for _seg_20_sector_1.
        /// </summary>
        public void seg_20_sector_1_value_black_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info("Sending event seg_20_sector_1 value_black");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
            } else {
                _seg_20_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
            } 
        }
    
        /// <summary>
        /// Sends sectroController_increase_prize to _seg_20_sector_1sectroController, the
        /// controller paired with the seg_20 sector, through MarshalAsync.
        /// </summary>
        public void seg_20_sector_1sectroController_sectroController_increase_prize()
        {
            Log.Info("Sending event seg_20_sector_1sectroController sectroController_increase_prize");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_1sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
        }
    
        /// <summary>
        /// _Sync form of the seg_20 controller's increase_prize event. Example: the default call
        /// logs "Sending event seg_20_sector_1sectroController sectroController_increase_prize" and
        /// then runs the send through Marshal.
        /// </summary>
        public void seg_20_sector_1sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info("Sending event seg_20_sector_1sectroController sectroController_increase_prize");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_1sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
            } else {
                _seg_20_sector_1sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
            } 
        }
    
        /// <summary>
        /// Asynchronous send of sectroController_default to the seg_20 controller node.
        /// </summary>
        public void seg_20_sector_1sectroController_sectroController_default()
        {
            Log.Info("Sending event seg_20_sector_1sectroController sectroController_default");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_1sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
        }
    
        /// <summary>
        /// _Sync form of sectroController_default for the seg_20 controller.
        /// </summary>
        public void seg_20_sector_1sectroController_sectroController_default_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info("Sending event seg_20_sector_1sectroController sectroController_default");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_1sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
            } else {
                _seg_20_sector_1sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
            } 
        }
    
        /// <summary>
        /// Begins the events for _seg_8_sector_0. It receives the same value_, valueAdd_ and
        /// sector_ names as the other two sectors in a different order; method order in the class
        /// has no effect on behaviour.
        /// </summary>
        public void seg_8_sector_0_valueAdd_black()
        {
            Log.Info("Sending event seg_8_sector_0 valueAdd_black");
            // The lambda reads _seg_8_sector_0 when the marshalled action runs, just as the other
            // asynchronous methods read their fields.
            ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
        }
    
        /// <summary>
        /// _Sync form of valueAdd_black for _seg_8_sector_0.
        /// </summary>
        public void seg_8_sector_0_valueAdd_black_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info("Sending event seg_8_sector_0 valueAdd_black");
                ContextMarshaller.Marshal(Game, () => _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
            } else {
                _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
            } 
        }
    
        /// <summary>
        /// Asynchronous send of value_white to _seg_8_sector_0.
        /// </summary>
        public void seg_8_sector_0_value_white()
        {
            Log.Info("Sending event seg_8_sector_0 value_white");
            ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
        }
    
        /// <summary>
        /// _Sync form of value_white for _seg_8_sector_0.
        /// </summary>
        public void seg_8_sector_0_value_white_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info("Sending event seg_8_sector_0 value_white");
                ContextMarshaller.Marshal(Game, () => _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
            } else {
                _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
            } 
        }
    
        /// <summary>
        /// Asynchronous send of valueAdd_yellow to _seg_8_sector_0.
        /// </summary>
        public void seg_8_sector_0_valueAdd_yellow()
        {
            Log.Info("Sending event seg_8_sector_0 valueAdd_yellow");
            ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
        }
    
        /// <summary>
        /// _Sync form of valueAdd_yellow for _seg_8_sector_0.
        /// </summary>
        public void seg_8_sector_0_valueAdd_yellow_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info("Sending event seg_8_sector_0 valueAdd_yellow");
                ContextMarshaller.Marshal(Game, () => _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
            } else {
                _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
            } 
        }
    
        /// <summary>
        /// Asynchronous send of value_yellow to _seg_8_sector_0.
        /// </summary>
        public void seg_8_sector_0_value_yellow()
        {
            Log.Info("Sending event seg_8_sector_0 value_yellow");
            ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
        }
    
        /// <summary>
        /// _Sync form of value_yellow for _seg_8_sector_0.
        /// </summary>
        public void seg_8_sector_0_value_yellow_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info("Sending event seg_8_sector_0 value_yellow");
                ContextMarshaller.Marshal(Game, () => _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
            } else {
                _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
            } 
        }
    
        /// <summary>
        /// Asynchronous send of valueAdd_red to _seg_8_sector_0.
        /// </summary>
        public void seg_8_sector_0_valueAdd_red()
        {
            Log.Info("Sending event seg_8_sector_0 valueAdd_red");
            ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
        }
    
        /// <summary>
        /// _Sync form of valueAdd_red for _seg_8_sector_0.
        /// </summary>
        public void seg_8_sector_0_valueAdd_red_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info("Sending event seg_8_sector_0 valueAdd_red");
                ContextMarshaller.Marshal(Game, () => _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
            } else {
                _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
            } 
        }
    
        /// <summary>
        /// Asynchronous send of value_red to _seg_8_sector_0.
        /// </summary>
        public void seg_8_sector_0_value_red()
        {
            Log.Info("Sending event seg_8_sector_0 value_red");
            ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
        }
    
        /// <summary>
        /// _Sync form of value_red for _seg_8_sector_0.
        /// </summary>
        public void seg_8_sector_0_value_red_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info("Sending event seg_8_sector_0 value_red");
                ContextMarshaller.Marshal(Game, () => _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
            } else {
                _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
            } 
        }
    
        /// <summary>
        /// Asynchronous send of valueAdd_white to _seg_8_sector_0.
        /// </summary>
        public void seg_8_sector_0_valueAdd_white()
        {
            Log.Info("Sending event seg_8_sector_0 valueAdd_white");
            ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
        }
    
        /// <summary>
        /// _Sync form of valueAdd_white for _seg_8_sector_0.
        /// </summary>
        public void seg_8_sector_0_valueAdd_white_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info("Sending event seg_8_sector_0 valueAdd_white");
                ContextMarshaller.Marshal(Game, () => _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
            } else {
                _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
            } 
        }
    
        /// <summary>
        /// Asynchronous send of value_black to _seg_8_sector_0.
        /// </summary>
        public void seg_8_sector_0_value_black()
        {
            Log.Info("Sending event seg_8_sector_0 value_black");
            ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
        }
    
        /// <summary>
        /// _Sync form of value_black for _seg_8_sector_0.
        /// </summary>
        public void seg_8_sector_0_value_black_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info("Sending event seg_8_sector_0 value_black");
                ContextMarshaller.Marshal(Game, () => _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
            } else {
                _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
            } 
        }
    
        /// <summary>
        /// Starts the sector_ colour events for _seg_8_sector_0, mirroring the seg_20 group but
        /// aimed at this node's state machine.
        /// </summary>
        public void seg_8_sector_0_sector_red()
        {
            Log.Info("Sending event seg_8_sector_0 sector_red");
            ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
        }
    
        /// <summary>
        /// _Sync form of sector_red for _seg_8_sector_0.
        /// </summary>
        public void seg_8_sector_0_sector_red_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info("Sending event seg_8_sector_0 sector_red");
                ContextMarshaller.Marshal(Game, () => _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
            } else {
                _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
            } 
        }
    
        /// <summary>
        /// Asynchronous send of sector_yellow to _seg_8_sector_0.
        /// </summary>
        public void seg_8_sector_0_sector_yellow()
        {
            Log.Info("Sending event seg_8_sector_0 sector_yellow");
            ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
        }
    
        /// <summary>
        /// _Sync form of sector_yellow for _seg_8_sector_0.
        /// </summary>
        public void seg_8_sector_0_sector_yellow_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info("Sending event seg_8_sector_0 sector_yellow");
                ContextMarshaller.Marshal(Game, () => _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
            } else {
                _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
            } 
        }
    
        /// <summary>
        /// Asynchronous send of sector_white to _seg_8_sector_0.
        /// </summary>
        public void seg_8_sector_0_sector_white()
        {
            Log.Info("Sending event seg_8_sector_0 sector_white");
            ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
        }
    
        /// <summary>
        /// _Sync form of sector_white for _seg_8_sector_0.
        /// </summary>
        public void seg_8_sector_0_sector_white_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info("Sending event seg_8_sector_0 sector_white");
                ContextMarshaller.Marshal(Game, () => _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
            } else {
                _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
            } 
        }
    
        /// <summary>
        /// Asynchronous send of sector_black to _seg_8_sector_0.
        /// </summary>
        public void seg_8_sector_0_sector_black()
        {
            Log.Info("Sending event seg_8_sector_0 sector_black");
            ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
        }
    
        /// <summary>
        /// _Sync form of sector_black for _seg_8_sector_0. Passing false sends the event directly,
        /// with no log entry.
        /// </summary>
        public void seg_8_sector_0_sector_black_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info("Sending event seg_8_sector_0 sector_black");
                ContextMarshaller.Marshal(Game, () => _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
            } else {
                _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
            } 
        }
    
        /// <summary>
        /// Asynchronous send of sectroController_increase_prize to _seg_8_sector_0sectroController,
        /// the controller paired with the seg_8 sector. It logs first, then passes the send to
        /// MarshalAsync with Game.
        /// </summary>
        public void seg_8_sector_0sectroController_sectroController_increase_prize()
        {
            Log.Info("Sending event seg_8_sector_0sectroController sectroController_increase_prize");
            // The lambda targets the controller field, not _seg_8_sector_0, so only the
            // controller's state machine receives this event from this call.
            ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_0sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
        }
    }
}
