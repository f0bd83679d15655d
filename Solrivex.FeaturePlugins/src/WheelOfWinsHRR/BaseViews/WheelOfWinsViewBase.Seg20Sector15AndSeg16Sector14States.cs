/*
 * Forwards named string events to the state machines of six view nodes held in fields of the
 * partial WheelOfWinsViewBase, with one public method per node and event pair. Each plain method
 * logs, then hands a lambda to ContextMarshaller.MarshalAsync with Game. Each _Sync twin takes a
 * marshal flag: true logs and goes through ContextMarshaller.Marshal, false calls SendEvent
 * directly with no log. Sector nodes get colour events in three families (sector_, valueAdd_,
 * value_), and the sectroController nodes get increase_prize and default. No method here keeps
 * state of its own; each send builds a new ParamEvent<string> and reads the target field at the
 * moment of sending.
 */
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.WheelOfWinsHRR.BaseViews
{
    public partial class WheelOfWinsViewBase : Node
    {
        /// <summary>
        /// With marshal left at its default of true this takes the logged, marshalled path. Passing
        /// false skips both the log line and the ContextMarshaller hop, so SendEvent runs on the
        /// calling thread before this method returns.
        /// </summary>
        public void seg_16_sector_15sectroController_sectroController_increase_prize_Sync(bool marshal = true){
            // Only this branch writes to Log, so sends made with marshal false never show up in
            // the event trace.
            if (marshal){
                Log.Info("Sending event seg_16_sector_15sectroController sectroController_increase_prize", null);
                // The lambda captures this, not the node, so _seg_16_sector_15sectroController is
                // read only when ContextMarshaller runs the delegate. If the field is replaced in
                // between, the new node gets the event; if it is null by then, the delegate throws
                // a NullReferenceException at that point instead of here.
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_15sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
            } else {
                // The event name is a separate literal in each branch, and nothing shares the
                // string. Editing only one copy would make the marshalled and direct paths send
                // different events to the same state machine.
                _seg_16_sector_15sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
            }
        }
        /// <summary>
        /// Fire-and-forget counterpart of the _Sync method below. It always logs and returns void,
        /// so nothing here tells the caller when the state machine has handled
        /// sectroController_default.
        /// </summary>
        public void seg_16_sector_15sectroController_sectroController_default(){
            Log.Info("Sending event seg_16_sector_15sectroController sectroController_default", null);
            // The log line is written before MarshalAsync is called, so it records that a send was
            // requested, not that the state changed.
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_15sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
        }
        /// <summary>
        /// Same marshal switch as the increase_prize pair: true logs and calls Marshal with Game,
        /// false calls SendEvent inline.
        /// </summary>
        public void seg_16_sector_15sectroController_sectroController_default_Sync(bool marshal = true){
            if (marshal){
                Log.Info("Sending event seg_16_sector_15sectroController sectroController_default", null);
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_15sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
            } else {
                _seg_16_sector_15sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
            }
        }
        /// <summary>
        /// First of the _seg_20_sector_15 senders. This node gets twelve event names: sector_,
        /// valueAdd_ and value_, each in red, yellow, white and black. Each name has a plain sender
        /// and a _Sync sender.
        /// </summary>
        public void seg_20_sector_15_sector_red(){
            Log.Info("Sending event seg_20_sector_15 sector_red", null);
            // The ParamEvent<string> is built inside the lambda, so the event object is created
            // when the delegate runs, not when this method is called.
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
        }
        /// <summary>
        /// Example: seg_20_sector_15_sector_red_Sync(false) sends "sector_red" to
        /// _seg_20_sector_15.StateMachine before returning and writes nothing to Log.
        /// seg_20_sector_15_sector_red_Sync() first logs "Sending event seg_20_sector_15
        /// sector_red", then routes the same send through Marshal.
        /// </summary>
        public void seg_20_sector_15_sector_red_Sync(bool marshal = true){
            if (marshal){
                Log.Info("Sending event seg_20_sector_15 sector_red", null);
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
            } else {
                _seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
            }
        }
        /// <summary>
        /// Same shape as sector_red; only the literals differ. Adding a colour means adding both a
        /// plain and a _Sync method whose log text and sends all carry the same event name.
        /// </summary>
        public void seg_20_sector_15_sector_yellow(){
            Log.Info("Sending event seg_20_sector_15 sector_yellow", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
        }
        public void seg_20_sector_15_sector_yellow_Sync(bool marshal = true){
            if (marshal){
                Log.Info("Sending event seg_20_sector_15 sector_yellow", null);
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
            } else {
                _seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
            }
        }
        /// <summary>
        /// When several plain senders are called in a row, the order in which they reach the state
        /// machine depends on how MarshalAsync schedules its delegates. From this code alone, only
        /// the _Sync path with marshal false is certain to have sent before the method returns.
        /// </summary>
        public void seg_20_sector_15_sector_white(){
            Log.Info("Sending event seg_20_sector_15 sector_white", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
        }
        public void seg_20_sector_15_sector_white_Sync(bool marshal = true){
            if (marshal){
                Log.Info("Sending event seg_20_sector_15 sector_white", null);
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
            } else {
                _seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
            }
        }
        /// <summary>
        /// Completes the sector_ family for _seg_20_sector_15. The position of a method in this
        /// file has no effect on when its event is sent.
        /// </summary>
        public void seg_20_sector_15_sector_black(){
            Log.Info("Sending event seg_20_sector_15 sector_black", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
        }
        public void seg_20_sector_15_sector_black_Sync(bool marshal = true){
            if (marshal){
                Log.Info("Sending event seg_20_sector_15 sector_black", null);
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
            } else {
                _seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
            }
        }
        /// <summary>
        /// valueAdd_ and value_ are distinct event strings to the state machine. valueAdd_black and
        /// value_black are not interchangeable, even though their methods have the same body.
        /// </summary>
        public void seg_20_sector_15_valueAdd_black(){
            Log.Info("Sending event seg_20_sector_15 valueAdd_black", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
        }
        public void seg_20_sector_15_valueAdd_black_Sync(bool marshal = true){
            if (marshal){
                Log.Info("Sending event seg_20_sector_15 valueAdd_black", null);
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
            } else {
                _seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
            }
        }
        /// <summary>
        /// The valueAdd_ and value_ methods alternate here (valueAdd_black, value_white,
        /// valueAdd_yellow, value_yellow, and so on). Find a method by its full name rather than
        /// assuming the colour order used in the sector_ group.
        /// </summary>
        public void seg_20_sector_15_value_white(){
            Log.Info("Sending event seg_20_sector_15 value_white", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
        }
        public void seg_20_sector_15_value_white_Sync(bool marshal = true){
            if (marshal){
                Log.Info("Sending event seg_20_sector_15 value_white", null);
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
            } else {
                _seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
            }
        }
        /// <summary>
        /// Logs, then passes the valueAdd_yellow send for _seg_20_sector_15 to MarshalAsync.
        /// </summary>
        public void seg_20_sector_15_valueAdd_yellow(){
            Log.Info("Sending event seg_20_sector_15 valueAdd_yellow", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
        }
        public void seg_20_sector_15_valueAdd_yellow_Sync(bool marshal = true){
            if (marshal){
                Log.Info("Sending event seg_20_sector_15 valueAdd_yellow", null);
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
            } else {
                _seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
            }
        }
        public void seg_20_sector_15_value_yellow(){
            Log.Info("Sending event seg_20_sector_15 value_yellow", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
        }
        public void seg_20_sector_15_value_yellow_Sync(bool marshal = true){
            if (marshal){
                Log.Info("Sending event seg_20_sector_15 value_yellow", null);
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
            } else {
                _seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
            }
        }
        /// <summary>
        /// Red pair of the valueAdd_ family; its _Sync twin follows the same marshal rule as every
        /// other _Sync method here.
        /// </summary>
        public void seg_20_sector_15_valueAdd_red(){
            Log.Info("Sending event seg_20_sector_15 valueAdd_red", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
        }
        public void seg_20_sector_15_valueAdd_red_Sync(bool marshal = true){
            if (marshal){
                Log.Info("Sending event seg_20_sector_15 valueAdd_red", null);
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
            } else {
                _seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
            }
        }
        /// <summary>
        /// Nothing here checks the node's current state before sending. Whether value_red has any
        /// effect in a given state is decided entirely inside _seg_20_sector_15.StateMachine.
        /// </summary>
        public void seg_20_sector_15_value_red(){
            Log.Info("Sending event seg_20_sector_15 value_red", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
        }
        public void seg_20_sector_15_value_red_Sync(bool marshal = true){
            if (marshal){
                Log.Info("Sending event seg_20_sector_15 value_red", null);
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
            } else {
                _seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
            }
        }
        /// <summary>
        /// White entry of the valueAdd_ family for _seg_20_sector_15.
        /// </summary>
        public void seg_20_sector_15_valueAdd_white(){
            Log.Info("Sending event seg_20_sector_15 valueAdd_white", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
        }
        public void seg_20_sector_15_valueAdd_white_Sync(bool marshal = true){
            if (marshal){
                Log.Info("Sending event seg_20_sector_15 valueAdd_white", null);
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
            } else {
                _seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
            }
        }
        /// <summary>
        /// Last event for the _seg_20_sector_15 node. The controller for this sector is the
        /// separate field _seg_20_sector_15sectroController, which has its own state machine.
        /// </summary>
        public void seg_20_sector_15_value_black(){
            Log.Info("Sending event seg_20_sector_15 value_black", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
        }
        public void seg_20_sector_15_value_black_Sync(bool marshal = true){
            if (marshal){
                Log.Info("Sending event seg_20_sector_15 value_black", null);
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
            } else {
                _seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
            }
        }
        /// <summary>
        /// In this file the controller fields get only sectroController_increase_prize and
        /// sectroController_default, and the sector fields get only colour events. Events are never
        /// sent across from one kind to the other.
        /// </summary>
        public void seg_20_sector_15sectroController_sectroController_increase_prize(){
            Log.Info("Sending event seg_20_sector_15sectroController sectroController_increase_prize", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_15sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
        }
        /// <summary>
        /// Sync form of this controller's increase_prize send. As elsewhere, the log line is
        /// written only when marshal is true.
        /// </summary>
        public void seg_20_sector_15sectroController_sectroController_increase_prize_Sync(bool marshal = true){
            if (marshal){
                Log.Info("Sending event seg_20_sector_15sectroController sectroController_increase_prize", null);
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_15sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
            } else {
                _seg_20_sector_15sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
            }
        }
        /// <summary>
        /// Sends sectroController_default to the seg_20_sector_15 controller through MarshalAsync.
        /// Its increase_prize sender above targets the same field.
        /// </summary>
        public void seg_20_sector_15sectroController_sectroController_default(){
            Log.Info("Sending event seg_20_sector_15sectroController sectroController_default", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_15sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
        }
        /// <summary>
        /// The direct branch sends to _seg_20_sector_15sectroController at once, on the caller's
        /// thread.
        /// </summary>
        public void seg_20_sector_15sectroController_sectroController_default_Sync(bool marshal = true){
            if (marshal){
                Log.Info("Sending event seg_20_sector_15sectroController sectroController_default", null);
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_15sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
            } else {
                _seg_20_sector_15sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
            }
        }
        /// <summary>
        /// Start of the _seg_16_sector_14 group, which gets the same twelve colour events as
        /// _seg_20_sector_15. The groups differ only in the field they read, so renaming an event
        /// in one group does not carry over to the other.
        /// </summary>
        public void seg_16_sector_14_sector_red(){
            Log.Info("Sending event seg_16_sector_14 sector_red", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
        }
        /// <summary>
        /// The default argument of true means callers that omit it get the marshalled, logged send.
        /// Changing that default would move all of them to the direct path at once.
        /// </summary>
        public void seg_16_sector_14_sector_red_Sync(bool marshal = true){
            if (marshal){
                Log.Info("Sending event seg_16_sector_14 sector_red", null);
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
            } else {
                _seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
            }
        }
        public void seg_16_sector_14_sector_yellow(){
            Log.Info("Sending event seg_16_sector_14 sector_yellow", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
        }
        public void seg_16_sector_14_sector_yellow_Sync(bool marshal = true){
            if (marshal){
                Log.Info("Sending event seg_16_sector_14 sector_yellow", null);
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
            } else {
                _seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
            }
        }
        public void seg_16_sector_14_sector_white(){
            Log.Info("Sending event seg_16_sector_14 sector_white", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
        }
        public void seg_16_sector_14_sector_white_Sync(bool marshal = true){
            if (marshal){
                Log.Info("Sending event seg_16_sector_14 sector_white", null);
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
            } else {
                _seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
            }
        }
        /// <summary>
        /// Sends sector_black, the last sector_ colour for _seg_16_sector_14.
        /// </summary>
        public void seg_16_sector_14_sector_black(){
            Log.Info("Sending event seg_16_sector_14 sector_black", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
        }
        public void seg_16_sector_14_sector_black_Sync(bool marshal = true){
            if (marshal){
                Log.Info("Sending event seg_16_sector_14 sector_black", null);
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
            } else {
                _seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
            }
        }
        /// <summary>
        /// Opens the alternating valueAdd_ and value_ run for _seg_16_sector_14, in the same order
        /// as the _seg_20_sector_15 run above.
        /// </summary>
        public void seg_16_sector_14_valueAdd_black(){
            Log.Info("Sending event seg_16_sector_14 valueAdd_black", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
        }
        public void seg_16_sector_14_valueAdd_black_Sync(bool marshal = true){
            if (marshal){
                Log.Info("Sending event seg_16_sector_14 valueAdd_black", null);
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
            } else {
                _seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
            }
        }
        /// <summary>
        /// Sends value_white; it is a different event string from valueAdd_white further down.
        /// </summary>
        public void seg_16_sector_14_value_white(){
            Log.Info("Sending event seg_16_sector_14 value_white", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
        }
        public void seg_16_sector_14_value_white_Sync(bool marshal = true){
            if (marshal){
                Log.Info("Sending event seg_16_sector_14 value_white", null);
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
            } else {
                _seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
            }
        }
        public void seg_16_sector_14_valueAdd_yellow(){
            Log.Info("Sending event seg_16_sector_14 valueAdd_yellow", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
        }
        public void seg_16_sector_14_valueAdd_yellow_Sync(bool marshal = true){
            if (marshal){
                Log.Info("Sending event seg_16_sector_14 valueAdd_yellow", null);
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
            } else {
                _seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
            }
        }
        /// <summary>
        /// Yellow entry of the value_ family for _seg_16_sector_14.
        /// </summary>
        public void seg_16_sector_14_value_yellow(){
            Log.Info("Sending event seg_16_sector_14 value_yellow", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
        }
        public void seg_16_sector_14_value_yellow_Sync(bool marshal = true){
            if (marshal){
                Log.Info("Sending event seg_16_sector_14 value_yellow", null);
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
            } else {
                _seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
            }
        }
        public void seg_16_sector_14_valueAdd_red(){
            Log.Info("Sending event seg_16_sector_14 valueAdd_red", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
        }
        public void seg_16_sector_14_valueAdd_red_Sync(bool marshal = true){
            if (marshal){
                Log.Info("Sending event seg_16_sector_14 valueAdd_red", null);
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
            } else {
                _seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
            }
        }
        /// <summary>
        /// Red entry of the value_ family; the event name must match what
        /// _seg_16_sector_14.StateMachine is set up to accept.
        /// </summary>
        public void seg_16_sector_14_value_red(){
            Log.Info("Sending event seg_16_sector_14 value_red", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
        }
        public void seg_16_sector_14_value_red_Sync(bool marshal = true){
            if (marshal){
                Log.Info("Sending event seg_16_sector_14 value_red", null);
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
            } else {
                _seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
            }
        }
        public void seg_16_sector_14_valueAdd_white(){
            Log.Info("Sending event seg_16_sector_14 valueAdd_white", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
        }
        public void seg_16_sector_14_valueAdd_white_Sync(bool marshal = true){
            if (marshal){
                Log.Info("Sending event seg_16_sector_14 valueAdd_white", null);
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
            } else {
                _seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
            }
        }
        /// <summary>
        /// Last colour event for _seg_16_sector_14; the controller senders for this sector follow.
        /// </summary>
        public void seg_16_sector_14_value_black(){
            Log.Info("Sending event seg_16_sector_14 value_black", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
        }
        public void seg_16_sector_14_value_black_Sync(bool marshal = true){
            if (marshal){
                Log.Info("Sending event seg_16_sector_14 value_black", null);
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
            } else {
                _seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
            }
        }
        /// <summary>
        /// Targets _seg_16_sector_14sectroController, a different field from the
        /// _seg_16_sector_15sectroController used at the top of this file, so the two controllers
        /// change state independently.
        /// </summary>
        public void seg_16_sector_14sectroController_sectroController_increase_prize(){
            Log.Info("Sending event seg_16_sector_14sectroController sectroController_increase_prize", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_14sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
        }
        /// <summary>
        /// With marshal false, increase_prize reaches this controller before the method returns and
        /// leaves no log entry.
        /// </summary>
        public void seg_16_sector_14sectroController_sectroController_increase_prize_Sync(bool marshal = true){
            if (marshal){
                Log.Info("Sending event seg_16_sector_14sectroController sectroController_increase_prize", null);
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_14sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
            } else {
                _seg_16_sector_14sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
            }
        }
        /// <summary>
        /// Sends sectroController_default through MarshalAsync to the seg_16_sector_14 controller.
        /// </summary>
        public void seg_16_sector_14sectroController_sectroController_default(){
            Log.Info("Sending event seg_16_sector_14sectroController sectroController_default", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_14sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
        }
        /// <summary>
        /// Same marshal rule as every other _Sync sender here: log and Marshal on true, direct send
        /// on false.
        /// </summary>
        public void seg_16_sector_14sectroController_sectroController_default_Sync(bool marshal = true){
            if (marshal){
                Log.Info("Sending event seg_16_sector_14sectroController sectroController_default", null);
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_14sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
            } else {
                _seg_16_sector_14sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
            }
        }
        /// <summary>
        /// Start of the _seg_20_sector_14 senders, which follow the sector_ colour order used by
        /// the other sector groups.
        /// </summary>
        public void seg_20_sector_14_sector_red(){
            Log.Info("Sending event seg_20_sector_14 sector_red", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
        }
        /// <summary>
        /// Each call builds its own ParamEvent&lt;string&gt;, so repeated calls send separate event
        /// objects with the same name "sector_red".
        /// </summary>
        public void seg_20_sector_14_sector_red_Sync(bool marshal = true){
            if (marshal){
                Log.Info("Sending event seg_20_sector_14 sector_red", null);
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
            } else {
                _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
            }
        }
        /// <summary>
        /// Sends sector_yellow to _seg_20_sector_14 through MarshalAsync after logging.
        /// </summary>
        public void seg_20_sector_14_sector_yellow(){
            Log.Info("Sending event seg_20_sector_14 sector_yellow", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
        }
        public void seg_20_sector_14_sector_yellow_Sync(bool marshal = true){
            if (marshal){
                Log.Info("Sending event seg_20_sector_14 sector_yellow", null);
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
            } else {
                _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
            }
        }
        /// <summary>
        /// Sends sector_white to _seg_20_sector_14. Like every plain sender here, it reads the
        /// field only when the marshalled delegate runs.
        /// </summary>
        public void seg_20_sector_14_sector_white(){
            Log.Info("Sending event seg_20_sector_14 sector_white", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
        }

    }
}
