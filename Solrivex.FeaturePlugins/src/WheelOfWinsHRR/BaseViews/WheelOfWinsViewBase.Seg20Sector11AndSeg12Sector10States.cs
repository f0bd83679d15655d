/*
 * Forwards named string events to the state machines held in five fields of WheelOfWinsViewBase,
 * with one public method per target and event. Each event can have two entry points. A
 * fire-and-forget method logs and then hands the send to ContextMarshaller.MarshalAsync with Game
 * as the context. A _Sync method either routes the send through ContextMarshaller.Marshal or, when
 * marshal is false, calls SendEvent directly on the calling thread. The methods keep no state of
 * their own, return nothing and never call each other, so the caller alone decides which events
 * reach each machine and in what order.
 */
using Solrivex.Common;
using Solrivex.Network;
using MetroLog;
using Newtonsoft.Json.Linq;
using Pulse.Events;
using Pulse.Scene;
using Pulse;

namespace Solrivex.FeaturePlugins.WheelOfWinsHRR.BaseViews {
    public partial class WheelOfWinsViewBase : Node {
        
		/// <summary>
		/// When marshal is true the send goes through ContextMarshaller.Marshal on Game, and true
		/// is the default, so a bare call takes this path. When marshal is false the send runs in
		/// place. Example: seg_20_sector_11_sector_red_Sync(false) skips the log line and calls
		/// SendEvent("sector_red") at once on whatever thread called it.
		/// </summary>
		public void seg_20_sector_11_sector_red_Sync(bool marshal = true){
            // The log line sits only in the marshalled branch, so direct sends leave no "Sending
            // event" trace in the log.
            if (marshal) {
                Log.Info("Sending event seg_20_sector_11 sector_red", null);
                // The lambda reads _seg_20_sector_11 when ContextMarshaller invokes it, not when
                // this method is called. A field replaced in between is the one that receives the
                // event, and a null field or StateMachine throws NullReferenceException inside the
                // lambda rather than here.
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
            }
            else {
                // Nothing in this branch checks or switches the current thread, so it relies on
                // the caller already being where SendEvent may run. A null target throws
                // NullReferenceException directly in the caller.
                _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
            }
        }
		/// <summary>
		/// Logs on the calling thread, then passes the send to ContextMarshaller.MarshalAsync. It
		/// does not await or keep anything MarshalAsync returns, so the log line can appear before
		/// the state machine has handled "sector_yellow".
		/// </summary>
		public void seg_20_sector_11_sector_yellow(){
            Log.Info("Sending event seg_20_sector_11 sector_yellow", null);
            // A new ParamEvent<string> is built inside the lambda, so each dispatch carries its
            // own event object whose only payload is the event name.
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
        }
		/// <summary>
		/// Same split as the sector_red _Sync method: the default true goes through Marshal and
		/// logs, while false sends directly and silently.
		/// </summary>
		public void seg_20_sector_11_sector_yellow_Sync(bool marshal = true){
            if (marshal) {
                Log.Info("Sending event seg_20_sector_11 sector_yellow", null);
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
            }
            else {
                _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
            }
        }
		/// <summary>
		/// Queues "sector_white" for _seg_20_sector_11. The string literal is the only thing that
		/// differs from the neighbouring methods, so renaming the event in the state machine means
		/// changing it here and in the _Sync twin below.
		/// </summary>
		public void seg_20_sector_11_sector_white(){
            Log.Info("Sending event seg_20_sector_11 sector_white", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
        }
		/// <summary>
		/// The event name appears three times here, in the log text and in both branches. Changing
		/// one copy without the others makes the log disagree with the event sent, or makes the two
		/// branches send different events.
		/// </summary>
		public void seg_20_sector_11_sector_white_Sync(bool marshal = true){
            if (marshal) {
                Log.Info("Sending event seg_20_sector_11 sector_white", null);
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
            }
            else {
                _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
            }
        }
		/// <summary>
		/// Queues "sector_black" for _seg_20_sector_11. As with every asynchronous method here, two
		/// quick calls each produce a separate lambda, and whether they run in call order is
		/// decided inside ContextMarshaller.MarshalAsync.
		/// </summary>
		public void seg_20_sector_11_sector_black(){
            Log.Info("Sending event seg_20_sector_11 sector_black", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
        }
		/// <summary>
		/// Choosing marshal=false trades the Game-context dispatch for an immediate send. Example:
		/// inside code that is already running through ContextMarshaller, a direct send avoids a
		/// second hop.
		/// </summary>
		public void seg_20_sector_11_sector_black_Sync(bool marshal = true){
            if (marshal) {
                Log.Info("Sending event seg_20_sector_11 sector_black", null);
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
            }
            else {
                _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
            }
        }
		/// <summary>
		/// Queues "valueAdd_black" for _seg_20_sector_11. The valueAdd_ events and the value_
		/// events below are distinct strings sent to the same machine, and nothing here links one
		/// to the other.
		/// </summary>
		public void seg_20_sector_11_valueAdd_black(){
            Log.Info("Sending event seg_20_sector_11 valueAdd_black", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
        }
		/// <summary>
		/// Synchronous form of valueAdd_black. It follows the same marshal flag rules as the sector
		/// events: logging happens only when marshalling.
		/// </summary>
		public void seg_20_sector_11_valueAdd_black_Sync(bool marshal = true){
            if (marshal) {
                Log.Info("Sending event seg_20_sector_11 valueAdd_black", null);
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
            }
            else {
                _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
            }
        }
		/// <summary>
		/// Queues "value_white" for _seg_20_sector_11 on Game's context via MarshalAsync.
		/// </summary>
		public void seg_20_sector_11_value_white(){
            Log.Info("Sending event seg_20_sector_11 value_white", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
        }
		/// <summary>
		/// Default call seg_20_sector_11_value_white_Sync() logs "Sending event seg_20_sector_11
		/// value_white" and then sends through Marshal. Passing false sends the same event with no
		/// log.
		/// </summary>
		public void seg_20_sector_11_value_white_Sync(bool marshal = true){
            if (marshal) {
                Log.Info("Sending event seg_20_sector_11 value_white", null);
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
            }
            else {
                _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
            }
        }
		/// <summary>
		/// Queues "valueAdd_yellow"; the log text names the target field and the event, separated
		/// by a space, so log lines can be traced back to the method that wrote them.
		/// </summary>
		public void seg_20_sector_11_valueAdd_yellow(){
            Log.Info("Sending event seg_20_sector_11 valueAdd_yellow", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
        }
		/// <summary>
		/// _Sync form of valueAdd_yellow. With marshal=false any exception thrown by SendEvent
		/// reaches the caller directly, since no marshaller stands between them.
		/// </summary>
		public void seg_20_sector_11_valueAdd_yellow_Sync(bool marshal = true){
            if (marshal) {
                Log.Info("Sending event seg_20_sector_11 valueAdd_yellow", null);
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
            }
            else {
                _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
            }
        }
		/// <summary>
		/// Queues "value_yellow" for _seg_20_sector_11. The log second argument is null in every
		/// method here, so no exception or extra data is attached to the entry.
		/// </summary>
		public void seg_20_sector_11_value_yellow(){
            Log.Info("Sending event seg_20_sector_11 value_yellow", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
        }
		/// <summary>
		/// _Sync form of value_yellow, with the usual logged-and-marshalled default and the silent
		/// direct branch.
		/// </summary>
		public void seg_20_sector_11_value_yellow_Sync(bool marshal = true){
            if (marshal) {
                Log.Info("Sending event seg_20_sector_11 value_yellow", null);
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
            }
            else {
                _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
            }
        }
		/// <summary>
		/// Queues "valueAdd_red" for _seg_20_sector_11 through MarshalAsync.
		/// </summary>
		public void seg_20_sector_11_valueAdd_red(){
            Log.Info("Sending event seg_20_sector_11 valueAdd_red", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
        }
		/// <summary>
		/// _Sync form of valueAdd_red. Both branches build the event the same way, so the only
		/// behavioural difference is the thread the send runs on and the log line.
		/// </summary>
		public void seg_20_sector_11_valueAdd_red_Sync(bool marshal = true){
            if (marshal) {
                Log.Info("Sending event seg_20_sector_11 valueAdd_red", null);
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
            }
            else {
                _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
            }
        }
		/// <summary>
		/// Queues "value_red" for _seg_20_sector_11. The method takes no arguments, so the event
		/// name is fixed at compile time and cannot be chosen by the caller.
		/// </summary>
		public void seg_20_sector_11_value_red(){
            Log.Info("Sending event seg_20_sector_11 value_red", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
        }
		/// <summary>
		/// _Sync form of value_red; marshal defaults to true.
		/// </summary>
		public void seg_20_sector_11_value_red_Sync(bool marshal = true){
            if (marshal) {
                Log.Info("Sending event seg_20_sector_11 value_red", null);
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
            }
            else {
                _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
            }
        }
		/// <summary>
		/// Queues "valueAdd_white" for _seg_20_sector_11 via MarshalAsync.
		/// </summary>
		public void seg_20_sector_11_valueAdd_white(){
            Log.Info("Sending event seg_20_sector_11 valueAdd_white", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
        }
		/// <summary>
		/// _Sync form of valueAdd_white. Calling it with false from a thread other than Game's
		/// context sends the event from that thread unchanged.
		/// </summary>
		public void seg_20_sector_11_valueAdd_white_Sync(bool marshal = true){
            if (marshal) {
                Log.Info("Sending event seg_20_sector_11 valueAdd_white", null);
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
            }
            else {
                _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
            }
        }
		/// <summary>
		/// Queues "value_black", the last of the events this file sends to _seg_20_sector_11.
		/// </summary>
		public void seg_20_sector_11_value_black(){
            Log.Info("Sending event seg_20_sector_11 value_black", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
        }
		/// <summary>
		/// _Sync form of value_black with the same marshal flag handling as above.
		/// </summary>
		public void seg_20_sector_11_value_black_Sync(bool marshal = true){
            if (marshal) {
                Log.Info("Sending event seg_20_sector_11 value_black", null);
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
            }
            else {
                _seg_20_sector_11.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
            }
        }
		/// <summary>
		/// Targets a separate field, _seg_20_sector_11sectroController, whose own state machine
		/// receives "sectroController_increase_prize". Sector and value events never touch this
		/// machine, so keeping the two in step is left to the caller.
		/// </summary>
		public void seg_20_sector_11sectroController_sectroController_increase_prize(){
            Log.Info("Sending event seg_20_sector_11sectroController sectroController_increase_prize", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_11sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
        }
		/// <summary>
		/// _Sync form for the controller. The log text uses the controller field name, so its
		/// entries can be told apart from those of _seg_20_sector_11.
		/// </summary>
		public void seg_20_sector_11sectroController_sectroController_increase_prize_Sync(bool marshal = true){
            if (marshal) {
                Log.Info("Sending event seg_20_sector_11sectroController sectroController_increase_prize", null);
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_11sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
            }
            else {
                _seg_20_sector_11sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
            }
        }
		/// <summary>
		/// Queues "sectroController_default" for the same controller. Together with increase_prize,
		/// these are the only two events this file sends to it.
		/// </summary>
		public void seg_20_sector_11sectroController_sectroController_default(){
            Log.Info("Sending event seg_20_sector_11sectroController sectroController_default", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_11sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
        }
		/// <summary>
		/// _Sync form of sectroController_default, following the same logged-marshalled or
		/// silent-direct choice.
		/// </summary>
		public void seg_20_sector_11sectroController_sectroController_default_Sync(bool marshal = true){
            if (marshal) {
                Log.Info("Sending event seg_20_sector_11sectroController sectroController_default", null);
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_11sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
            }
            else {
                _seg_20_sector_11sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
            }
        }
		/// <summary>
		/// From here the same event names are sent to _seg_12_sector_10. The methods differ from
		/// the seg_20_sector_11 group only in the field read and the target name in the log text.
		/// </summary>
		public void seg_12_sector_10_sector_red(){
            Log.Info("Sending event seg_12_sector_10 sector_red", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
        }
		/// <summary>
		/// _Sync form of sector_red for _seg_12_sector_10. The lambda captures this, so it reads
		/// the field at run time like the others.
		/// </summary>
		public void seg_12_sector_10_sector_red_Sync(bool marshal = true){
            if (marshal) {
                Log.Info("Sending event seg_12_sector_10 sector_red", null);
                ContextMarshaller.Marshal(Game, () => _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
            }
            else {
                _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
            }
        }
		/// <summary>
		/// Queues "sector_yellow" for _seg_12_sector_10 through MarshalAsync.
		/// </summary>
		public void seg_12_sector_10_sector_yellow(){
            Log.Info("Sending event seg_12_sector_10 sector_yellow", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
        }
		/// <summary>
		/// _Sync form of sector_yellow for _seg_12_sector_10.
		/// </summary>
		public void seg_12_sector_10_sector_yellow_Sync(bool marshal = true){
            if (marshal) {
                Log.Info("Sending event seg_12_sector_10 sector_yellow", null);
                ContextMarshaller.Marshal(Game, () => _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
            }
            else {
                _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
            }
        }
		/// <summary>
		/// Queues "sector_white" for _seg_12_sector_10. Sending the same name to another field's
		/// machine does not affect this one, since each call reads exactly one field.
		/// </summary>
		public void seg_12_sector_10_sector_white(){
            Log.Info("Sending event seg_12_sector_10 sector_white", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
        }
		public void seg_12_sector_10_sector_white_Sync(bool marshal = true){
            if (marshal) {
                Log.Info("Sending event seg_12_sector_10 sector_white", null);
                ContextMarshaller.Marshal(Game, () => _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
            }
            else {
                _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
            }
        }
		/// <summary>
		/// Queues "sector_black" for _seg_12_sector_10.
		/// </summary>
		public void seg_12_sector_10_sector_black(){
            Log.Info("Sending event seg_12_sector_10 sector_black", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
        }
		public void seg_12_sector_10_sector_black_Sync(bool marshal = true){
            if (marshal) {
                Log.Info("Sending event seg_12_sector_10 sector_black", null);
                ContextMarshaller.Marshal(Game, () => _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
            }
            else {
                _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
            }
        }
		/// <summary>
		/// Queues "valueAdd_black" for _seg_12_sector_10.
		/// </summary>
		public void seg_12_sector_10_valueAdd_black(){
            Log.Info("Sending event seg_12_sector_10 valueAdd_black", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
        }
		public void seg_12_sector_10_valueAdd_black_Sync(bool marshal = true){
            if (marshal) {
                Log.Info("Sending event seg_12_sector_10 valueAdd_black", null);
                ContextMarshaller.Marshal(Game, () => _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
            }
            else {
                _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
            }
        }
		/// <summary>
		/// Queues "value_white" for _seg_12_sector_10.
		/// </summary>
		public void seg_12_sector_10_value_white(){
            Log.Info("Sending event seg_12_sector_10 value_white", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
        }
		public void seg_12_sector_10_value_white_Sync(bool marshal = true){
            if (marshal) {
                Log.Info("Sending event seg_12_sector_10 value_white", null);
                ContextMarshaller.Marshal(Game, () => _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
            }
            else {
                _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
            }
        }
		/// <summary>
		/// Queues "valueAdd_yellow" for _seg_12_sector_10.
		/// </summary>
		public void seg_12_sector_10_valueAdd_yellow(){
            Log.Info("Sending event seg_12_sector_10 valueAdd_yellow", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
        }
		public void seg_12_sector_10_valueAdd_yellow_Sync(bool marshal = true){
            if (marshal) {
                Log.Info("Sending event seg_12_sector_10 valueAdd_yellow", null);
                ContextMarshaller.Marshal(Game, () => _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
            }
            else {
                _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
            }
        }
		/// <summary>
		/// Queues "value_yellow" for _seg_12_sector_10.
		/// </summary>
		public void seg_12_sector_10_value_yellow(){
            Log.Info("Sending event seg_12_sector_10 value_yellow", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
        }
		public void seg_12_sector_10_value_yellow_Sync(bool marshal = true){
            if (marshal) {
                Log.Info("Sending event seg_12_sector_10 value_yellow", null);
                ContextMarshaller.Marshal(Game, () => _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
            }
            else {
                _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
            }
        }
		/// <summary>
		/// Queues "valueAdd_red" for _seg_12_sector_10.
		/// </summary>
		public void seg_12_sector_10_valueAdd_red(){
            Log.Info("Sending event seg_12_sector_10 valueAdd_red", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
        }
		public void seg_12_sector_10_valueAdd_red_Sync(bool marshal = true){
            if (marshal) {
                Log.Info("Sending event seg_12_sector_10 valueAdd_red", null);
                ContextMarshaller.Marshal(Game, () => _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
            }
            else {
                _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
            }
        }
		/// <summary>
		/// Queues "value_red" for _seg_12_sector_10.
		/// </summary>
		public void seg_12_sector_10_value_red(){
            Log.Info("Sending event seg_12_sector_10 value_red", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
        }
		public void seg_12_sector_10_value_red_Sync(bool marshal = true){
            if (marshal) {
                Log.Info("Sending event seg_12_sector_10 value_red", null);
                ContextMarshaller.Marshal(Game, () => _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
            }
            else {
                _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
            }
        }
		/// <summary>
		/// Queues "valueAdd_white" for _seg_12_sector_10.
		/// </summary>
		public void seg_12_sector_10_valueAdd_white(){
            Log.Info("Sending event seg_12_sector_10 valueAdd_white", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
        }
		public void seg_12_sector_10_valueAdd_white_Sync(bool marshal = true){
            if (marshal) {
                Log.Info("Sending event seg_12_sector_10 valueAdd_white", null);
                ContextMarshaller.Marshal(Game, () => _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
            }
            else {
                _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
            }
        }
		/// <summary>
		/// Queues "value_black" for _seg_12_sector_10.
		/// </summary>
		public void seg_12_sector_10_value_black(){
            Log.Info("Sending event seg_12_sector_10 value_black", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
        }
		public void seg_12_sector_10_value_black_Sync(bool marshal = true){
            if (marshal) {
                Log.Info("Sending event seg_12_sector_10 value_black", null);
                ContextMarshaller.Marshal(Game, () => _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
            }
            else {
                _seg_12_sector_10.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
            }
        }
		/// <summary>
		/// Sends "sectroController_increase_prize" to _seg_12_sector_10sectroController, the
		/// controller machine paired by name with _seg_12_sector_10 and kept separate from it.
		/// </summary>
		public void seg_12_sector_10sectroController_sectroController_increase_prize(){
            Log.Info("Sending event seg_12_sector_10sectroController sectroController_increase_prize", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_10sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
        }
		/// <summary>
		/// _Sync form for the seg_12 controller. A null controller field throws in the caller when
		/// marshal is false, and inside the lambda when it is true.
		/// </summary>
		public void seg_12_sector_10sectroController_sectroController_increase_prize_Sync(bool marshal = true){
            if (marshal) {
                Log.Info("Sending event seg_12_sector_10sectroController sectroController_increase_prize", null);
                ContextMarshaller.Marshal(Game, () => _seg_12_sector_10sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
            }
            else {
                _seg_12_sector_10sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
            }
        }
		/// <summary>
		/// Queues "sectroController_default" for _seg_12_sector_10sectroController.
		/// </summary>
		public void seg_12_sector_10sectroController_sectroController_default(){
            Log.Info("Sending event seg_12_sector_10sectroController sectroController_default", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_10sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
        }
		public void seg_12_sector_10sectroController_sectroController_default_Sync(bool marshal = true){
            if (marshal) {
                Log.Info("Sending event seg_12_sector_10sectroController sectroController_default", null);
                ContextMarshaller.Marshal(Game, () => _seg_12_sector_10sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
            }
            else {
                _seg_12_sector_10sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
            }
        }
		/// <summary>
		/// The same sector events are now sent to _seg_16_sector_10, again reading the field inside
		/// each lambda.
		/// </summary>
		public void seg_16_sector_10_sector_red(){
            Log.Info("Sending event seg_16_sector_10 sector_red", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
        }
		/// <summary>
		/// _Sync form of sector_red for _seg_16_sector_10, following the same marshal flag
		/// handling.
		/// </summary>
		public void seg_16_sector_10_sector_red_Sync(bool marshal = true){
            if (marshal) {
                Log.Info("Sending event seg_16_sector_10 sector_red", null);
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
            }
            else {
                _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
            }
        }
		/// <summary>
		/// Queues "sector_yellow" for _seg_16_sector_10.
		/// </summary>
		public void seg_16_sector_10_sector_yellow(){
            Log.Info("Sending event seg_16_sector_10 sector_yellow", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
        }
		public void seg_16_sector_10_sector_yellow_Sync(bool marshal = true){
            if (marshal) {
                Log.Info("Sending event seg_16_sector_10 sector_yellow", null);
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
            }
            else {
                _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
            }
        }
		/// <summary>
		/// Queues "sector_white" for _seg_16_sector_10.
		/// </summary>
		public void seg_16_sector_10_sector_white(){
            Log.Info("Sending event seg_16_sector_10 sector_white", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
        }
		public void seg_16_sector_10_sector_white_Sync(bool marshal = true){
            if (marshal) {
                Log.Info("Sending event seg_16_sector_10 sector_white", null);
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
            }
            else {
                _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
            }
        }
		/// <summary>
		/// Queues "sector_black" for _seg_16_sector_10.
		/// </summary>
		public void seg_16_sector_10_sector_black(){
            Log.Info("Sending event seg_16_sector_10 sector_black", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
        }
		public void seg_16_sector_10_sector_black_Sync(bool marshal = true){
            if (marshal) {
                Log.Info("Sending event seg_16_sector_10 sector_black", null);
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
            }
            else {
                _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
            }
        }
		/// <summary>
		/// Queues "valueAdd_black" for _seg_16_sector_10 through MarshalAsync. Like every
		/// asynchronous method here, it gives the caller no way to learn when or whether the event
		/// was handled.
		/// </summary>
		public void seg_16_sector_10_valueAdd_black(){
            Log.Info("Sending event seg_16_sector_10 valueAdd_black", null);
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_10.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
        }
        
    }
}
