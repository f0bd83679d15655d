/*
 * Drives wheel sector nodes by posting named string events to the state machines of nodes held in
 * fields such as _seg_20_sector_7, _seg_8_sector_6, _seg_12_sector_6 and their sectroController
 * companions. Each public method writes a log line naming the target and the event, then sends a
 * new ParamEvent<string> carrying that event name to the target's StateMachine. Methods without a
 * suffix always route the send through Pulse.ContextMarshaller.MarshalAsync with Game. The _Sync
 * variants use ContextMarshaller.Marshal when marshal is true, which is the default. When marshal
 * is false they call SendEvent directly on the calling thread and write no log line. Nothing here
 * keeps state or enforces a call order, and the event names a target accepts are set by its own
 * state machine, not by this code.
 */
using Solrivex.Common;
using Autofac;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using reelengine;
using MetroLog;
using PEvent = Pulse.Events.Event;
namespace Solrivex.FeaturePlugins.WheelOfWins.BaseViews{
	public partial class WheelOfWinsViewBase : Pulse.Scene.Node{

		#region Accessors
		/// <summary>
		/// Sync variant for sector_white on _seg_20_sector_7. With the default marshal = true it
		/// logs and hands the send to ContextMarshaller.Marshal. With false it skips both the log
		/// and the marshaller.
		/// </summary>
		public void seg_20_sector_7_sector_white_Sync(bool marshal = true){
			// Both branches send the identical event name, so the flag changes only where
			// SendEvent runs and whether a log line is written.
			if(marshal) {
				Log.Info("Sending event seg_20_sector_7 sector_white");
				// The lambda reads the _seg_20_sector_7 field when it executes, not when it is
				// created, so whichever node is stored there at that moment gets the event; a null
				// field throws inside the marshalled call.
				Pulse.ContextMarshaller.Marshal(Game, ()=>_seg_20_sector_7.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
			} else {
				// Direct path: SendEvent runs before this method returns, and a null
				// _seg_20_sector_7 throws here in the caller rather than inside the marshaller.
				_seg_20_sector_7.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
			}
		}
		/// <summary>
		/// Logs before the send is even attempted, so the log line appears even when the marshalled
		/// send later throws.
		/// </summary>
		public void seg_20_sector_7_sector_black(){
			Log.Info("Sending event seg_20_sector_7 sector_black");
			// The ParamEvent<string> is constructed inside the lambda, so every call delivers its
			// own new event object carrying the text sector_black.
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_seg_20_sector_7.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));

		}
		/// <summary>
		/// Pairs with seg_20_sector_7_sector_black above; calling it with no argument takes the
		/// marshalled, logged branch because marshal defaults to true.
		/// </summary>
		public void seg_20_sector_7_sector_black_Sync(bool marshal = true){
			if(marshal) {
				Log.Info("Sending event seg_20_sector_7 sector_black");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_seg_20_sector_7.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
			} else {
				// Unmarshalled send of sector_black; Log.Info is not called on this path, so
				// direct sends leave no trace in the log.
				_seg_20_sector_7.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
			}
		}
		/// <summary>
		/// The event text is a plain string literal, so nothing in C# checks it against the names
		/// the target state machine actually handles; spelling must match exactly.
		/// </summary>
		public void seg_20_sector_7_valueAdd_black(){
			Log.Info("Sending event seg_20_sector_7 valueAdd_black");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_seg_20_sector_7.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));

		}
		/// <summary>
		/// Example: seg_20_sector_7_valueAdd_black_Sync(false) writes no log and sends
		/// valueAdd_black at once, while seg_20_sector_7_valueAdd_black_Sync() logs and routes the
		/// same send through Marshal.
		/// </summary>
		public void seg_20_sector_7_valueAdd_black_Sync(bool marshal = true){
			if(marshal) {
				Log.Info("Sending event seg_20_sector_7 valueAdd_black");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_seg_20_sector_7.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
			} else {
				_seg_20_sector_7.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
			}
		}
		/// <summary>
		/// The log text and the event text are separate literals, so renaming an event means
		/// editing both to keep the log matching what was sent.
		/// </summary>
		public void seg_20_sector_7_value_white(){
			Log.Info("Sending event seg_20_sector_7 value_white");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_seg_20_sector_7.StateMachine.SendEvent(new ParamEvent<string>("value_white")));

		}
		/// <summary>
		/// On the false branch this returns only after SendEvent itself returns for value_white, or
		/// propagates whatever it throws.
		/// </summary>
		public void seg_20_sector_7_value_white_Sync(bool marshal = true){
			if(marshal) {
				Log.Info("Sending event seg_20_sector_7 value_white");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_seg_20_sector_7.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
			} else {
				_seg_20_sector_7.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
			}
		}
		/// <summary>
		/// Same shape as the other unsuffixed senders; only the colour in the literal differs, and
		/// the resulting state is decided by how the target state machine handles valueAdd_yellow.
		/// </summary>
		public void seg_20_sector_7_valueAdd_yellow(){
			Log.Info("Sending event seg_20_sector_7 valueAdd_yellow");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_seg_20_sector_7.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));

		}
		/// <summary>
		/// Because the default is true, callers that omit the argument get the marshalled, logged
		/// path; changing the default would switch all of them to direct sends.
		/// </summary>
		public void seg_20_sector_7_valueAdd_yellow_Sync(bool marshal = true){
			if(marshal) {
				Log.Info("Sending event seg_20_sector_7 valueAdd_yellow");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_seg_20_sector_7.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
			} else {
				_seg_20_sector_7.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
			}
		}
		/// <summary>
		/// value_yellow and valueAdd_yellow are distinct literals, so each reaches the state
		/// machine as a different event.
		/// </summary>
		public void seg_20_sector_7_value_yellow(){
			Log.Info("Sending event seg_20_sector_7 value_yellow");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_seg_20_sector_7.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));

		}
		public void seg_20_sector_7_value_yellow_Sync(bool marshal = true){
			if(marshal) {
				Log.Info("Sending event seg_20_sector_7 value_yellow");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_seg_20_sector_7.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
			} else {
				_seg_20_sector_7.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
			}
		}
		/// <summary>
		/// Example: this logs "Sending event seg_20_sector_7 valueAdd_red", then passes
		/// MarshalAsync a lambda that sends valueAdd_red to _seg_20_sector_7.StateMachine.
		/// </summary>
		public void seg_20_sector_7_valueAdd_red(){
			Log.Info("Sending event seg_20_sector_7 valueAdd_red");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_seg_20_sector_7.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));

		}
		public void seg_20_sector_7_valueAdd_red_Sync(bool marshal = true){
			if(marshal) {
				Log.Info("Sending event seg_20_sector_7 valueAdd_red");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_seg_20_sector_7.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
			} else {
				_seg_20_sector_7.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
			}
		}
		public void seg_20_sector_7_value_red(){
			Log.Info("Sending event seg_20_sector_7 value_red");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_seg_20_sector_7.StateMachine.SendEvent(new ParamEvent<string>("value_red")));

		}
		/// <summary>
		/// No marshaller is involved when marshal is false, so SendEvent runs on whatever thread
		/// called this method.
		/// </summary>
		public void seg_20_sector_7_value_red_Sync(bool marshal = true){
			if(marshal) {
				Log.Info("Sending event seg_20_sector_7 value_red");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_seg_20_sector_7.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
			} else {
				_seg_20_sector_7.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
			}
		}
		/// <summary>
		/// Unsuffixed sender for valueAdd_white; it returns void, so a caller cannot observe from
		/// here whether the send has happened.
		/// </summary>
		public void seg_20_sector_7_valueAdd_white(){
			Log.Info("Sending event seg_20_sector_7 valueAdd_white");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_seg_20_sector_7.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));

		}
		public void seg_20_sector_7_valueAdd_white_Sync(bool marshal = true){
			if(marshal) {
				Log.Info("Sending event seg_20_sector_7 valueAdd_white");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_seg_20_sector_7.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
			} else {
				_seg_20_sector_7.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
			}
		}
		/// <summary>
		/// Sends value_black through MarshalAsync with Game; the target is read from the field only
		/// when the lambda runs.
		/// </summary>
		public void seg_20_sector_7_value_black(){
			Log.Info("Sending event seg_20_sector_7 value_black");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_seg_20_sector_7.StateMachine.SendEvent(new ParamEvent<string>("value_black")));

		}
		/// <summary>
		/// Sync counterpart of seg_20_sector_7_value_black with the same marshal flag behaviour as
		/// every other _Sync method.
		/// </summary>
		public void seg_20_sector_7_value_black_Sync(bool marshal = true){
			if(marshal) {
				Log.Info("Sending event seg_20_sector_7 value_black");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_seg_20_sector_7.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
			} else {
				_seg_20_sector_7.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
			}
		}
		/// <summary>
		/// Targets the separate _seg_20_sector_7sectroController node, not _seg_20_sector_7, so
		/// prize events and colour events go to different state machines and this file imposes no
		/// ordering between them.
		/// </summary>
		public void seg_20_sector_7sectroController_sectroController_increase_prize(){
			Log.Info("Sending event seg_20_sector_7sectroController sectroController_increase_prize");
			// The event name keeps the sectroController_ prefix, and that full literal is what the
			// controller's state machine receives.
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_seg_20_sector_7sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));

		}
		/// <summary>
		/// Marshalled or direct send of sectroController_increase_prize to the controller; the flag
		/// works exactly as in the sector senders.
		/// </summary>
		public void seg_20_sector_7sectroController_sectroController_increase_prize_Sync(bool marshal = true){
			if(marshal) {
				Log.Info("Sending event seg_20_sector_7sectroController sectroController_increase_prize");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_seg_20_sector_7sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
			} else {
				// Direct send to the controller on the caller's thread; a null
				// _seg_20_sector_7sectroController throws here.
				_seg_20_sector_7sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
			}
		}
		/// <summary>
		/// Sends sectroController_default to the same controller; nothing here issues it
		/// automatically after increase_prize, so each needs its own call.
		/// </summary>
		public void seg_20_sector_7sectroController_sectroController_default(){
			Log.Info("Sending event seg_20_sector_7sectroController sectroController_default");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_seg_20_sector_7sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));

		}
		/// <summary>
		/// With marshal true this logs and goes through Marshal; with false it sends
		/// sectroController_default immediately and silently.
		/// </summary>
		public void seg_20_sector_7sectroController_sectroController_default_Sync(bool marshal = true){
			if(marshal) {
				Log.Info("Sending event seg_20_sector_7sectroController sectroController_default");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_seg_20_sector_7sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
			} else {
				_seg_20_sector_7sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
			}
		}
		/// <summary>
		/// Senders for _seg_8_sector_6 begin here; each reaches only that field's state machine, so
		/// a colour sent here is not sent to _seg_20_sector_7 or _seg_12_sector_6.
		/// </summary>
		public void seg_8_sector_6_sector_red(){
			Log.Info("Sending event seg_8_sector_6 sector_red");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));

		}
		/// <summary>
		/// Sync form of sector_red for _seg_8_sector_6; omitting the argument means marshal = true.
		/// </summary>
		public void seg_8_sector_6_sector_red_Sync(bool marshal = true){
			if(marshal) {
				Log.Info("Sending event seg_8_sector_6 sector_red");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
			} else {
				_seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
			}
		}
		/// <summary>
		/// Unsuffixed sender: log first, then MarshalAsync with Game carrying a new sector_yellow
		/// event.
		/// </summary>
		public void seg_8_sector_6_sector_yellow(){
			Log.Info("Sending event seg_8_sector_6 sector_yellow");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));

		}
		public void seg_8_sector_6_sector_yellow_Sync(bool marshal = true){
			if(marshal) {
				Log.Info("Sending event seg_8_sector_6 sector_yellow");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
			} else {
				_seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
			}
		}
		/// <summary>
		/// Sends sector_white to _seg_8_sector_6; the same literal sent by the _seg_20_sector_7
		/// method above goes to a different node.
		/// </summary>
		public void seg_8_sector_6_sector_white(){
			Log.Info("Sending event seg_8_sector_6 sector_white");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));

		}
		public void seg_8_sector_6_sector_white_Sync(bool marshal = true){
			if(marshal) {
				Log.Info("Sending event seg_8_sector_6 sector_white");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
			} else {
				_seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
			}
		}
		/// <summary>
		/// Sends sector_black via MarshalAsync; the field is read when the lambda runs, not at call
		/// time.
		/// </summary>
		public void seg_8_sector_6_sector_black(){
			Log.Info("Sending event seg_8_sector_6 sector_black");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));

		}
		public void seg_8_sector_6_sector_black_Sync(bool marshal = true){
			if(marshal) {
				Log.Info("Sending event seg_8_sector_6 sector_black");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
			} else {
				_seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
			}
		}
		/// <summary>
		/// valueAdd_black for _seg_8_sector_6, routed the same way as the other unsuffixed senders.
		/// </summary>
		public void seg_8_sector_6_valueAdd_black(){
			Log.Info("Sending event seg_8_sector_6 valueAdd_black");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));

		}
		public void seg_8_sector_6_valueAdd_black_Sync(bool marshal = true){
			if(marshal) {
				Log.Info("Sending event seg_8_sector_6 valueAdd_black");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
			} else {
				_seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
			}
		}
		/// <summary>
		/// value_white for _seg_8_sector_6; the literal must match the state machine's event name
		/// exactly.
		/// </summary>
		public void seg_8_sector_6_value_white(){
			Log.Info("Sending event seg_8_sector_6 value_white");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_white")));

		}
		public void seg_8_sector_6_value_white_Sync(bool marshal = true){
			if(marshal) {
				Log.Info("Sending event seg_8_sector_6 value_white");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
			} else {
				_seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
			}
		}
		public void seg_8_sector_6_valueAdd_yellow(){
			Log.Info("Sending event seg_8_sector_6 valueAdd_yellow");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));

		}
		/// <summary>
		/// Example: seg_8_sector_6_valueAdd_yellow_Sync(false) skips logging and sends
		/// valueAdd_yellow on the current thread before returning.
		/// </summary>
		public void seg_8_sector_6_valueAdd_yellow_Sync(bool marshal = true){
			if(marshal) {
				Log.Info("Sending event seg_8_sector_6 valueAdd_yellow");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
			} else {
				_seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
			}
		}
		/// <summary>
		/// value_yellow for _seg_8_sector_6 through MarshalAsync.
		/// </summary>
		public void seg_8_sector_6_value_yellow(){
			Log.Info("Sending event seg_8_sector_6 value_yellow");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));

		}
		public void seg_8_sector_6_value_yellow_Sync(bool marshal = true){
			if(marshal) {
				Log.Info("Sending event seg_8_sector_6 value_yellow");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
			} else {
				_seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
			}
		}
		/// <summary>
		/// valueAdd_red for _seg_8_sector_6; a new ParamEvent is built per call.
		/// </summary>
		public void seg_8_sector_6_valueAdd_red(){
			Log.Info("Sending event seg_8_sector_6 valueAdd_red");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));

		}
		public void seg_8_sector_6_valueAdd_red_Sync(bool marshal = true){
			if(marshal) {
				Log.Info("Sending event seg_8_sector_6 valueAdd_red");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
			} else {
				_seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
			}
		}
		/// <summary>
		/// value_red for _seg_8_sector_6, logged before it is marshalled.
		/// </summary>
		public void seg_8_sector_6_value_red(){
			Log.Info("Sending event seg_8_sector_6 value_red");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_red")));

		}
		public void seg_8_sector_6_value_red_Sync(bool marshal = true){
			if(marshal) {
				Log.Info("Sending event seg_8_sector_6 value_red");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
			} else {
				_seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
			}
		}
		/// <summary>
		/// valueAdd_white for _seg_8_sector_6 through MarshalAsync with Game.
		/// </summary>
		public void seg_8_sector_6_valueAdd_white(){
			Log.Info("Sending event seg_8_sector_6 valueAdd_white");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));

		}
		public void seg_8_sector_6_valueAdd_white_Sync(bool marshal = true){
			if(marshal) {
				Log.Info("Sending event seg_8_sector_6 valueAdd_white");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
			} else {
				_seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
			}
		}
		/// <summary>
		/// value_black for _seg_8_sector_6; a null field surfaces only when the marshalled lambda
		/// executes.
		/// </summary>
		public void seg_8_sector_6_value_black(){
			Log.Info("Sending event seg_8_sector_6 value_black");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_black")));

		}
		/// <summary>
		/// Direct branch sends value_black without logging; the marshalled branch logs and uses
		/// Marshal.
		/// </summary>
		public void seg_8_sector_6_value_black_Sync(bool marshal = true){
			if(marshal) {
				Log.Info("Sending event seg_8_sector_6 value_black");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
			} else {
				_seg_8_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
			}
		}
		/// <summary>
		/// Prize event for _seg_8_sector_6sectroController, a separate node from _seg_8_sector_6
		/// with its own state machine.
		/// </summary>
		public void seg_8_sector_6sectroController_sectroController_increase_prize(){
			Log.Info("Sending event seg_8_sector_6sectroController sectroController_increase_prize");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_seg_8_sector_6sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));

		}
		/// <summary>
		/// Sync send of sectroController_increase_prize; the default marshal = true gives the
		/// logged, marshalled path.
		/// </summary>
		public void seg_8_sector_6sectroController_sectroController_increase_prize_Sync(bool marshal = true){
			if(marshal) {
				Log.Info("Sending event seg_8_sector_6sectroController sectroController_increase_prize");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_seg_8_sector_6sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
			} else {
				_seg_8_sector_6sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
			}
		}
		/// <summary>
		/// Sends sectroController_default to the _seg_8_sector_6 controller via MarshalAsync.
		/// </summary>
		public void seg_8_sector_6sectroController_sectroController_default(){
			Log.Info("Sending event seg_8_sector_6sectroController sectroController_default");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_seg_8_sector_6sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));

		}
		/// <summary>
		/// false sends sectroController_default directly and unlogged; true logs and uses Marshal.
		/// </summary>
		public void seg_8_sector_6sectroController_sectroController_default_Sync(bool marshal = true){
			if(marshal) {
				Log.Info("Sending event seg_8_sector_6sectroController sectroController_default");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_seg_8_sector_6sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
			} else {
				_seg_8_sector_6sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
			}
		}
		/// <summary>
		/// Senders for _seg_12_sector_6 start here: same event literals and method pairs as above,
		/// different target field.
		/// </summary>
		public void seg_12_sector_6_sector_red(){
			Log.Info("Sending event seg_12_sector_6 sector_red");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));

		}
		/// <summary>
		/// Sync sector_red for _seg_12_sector_6; behaves like the other _Sync methods for both flag
		/// values.
		/// </summary>
		public void seg_12_sector_6_sector_red_Sync(bool marshal = true){
			if(marshal) {
				Log.Info("Sending event seg_12_sector_6 sector_red");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
			} else {
				_seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
			}
		}
		/// <summary>
		/// sector_yellow for _seg_12_sector_6 through MarshalAsync.
		/// </summary>
		public void seg_12_sector_6_sector_yellow(){
			Log.Info("Sending event seg_12_sector_6 sector_yellow");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));

		}
		public void seg_12_sector_6_sector_yellow_Sync(bool marshal = true){
			if(marshal) {
				Log.Info("Sending event seg_12_sector_6 sector_yellow");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
			} else {
				_seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
			}
		}
		/// <summary>
		/// sector_white for _seg_12_sector_6, logged before marshalling.
		/// </summary>
		public void seg_12_sector_6_sector_white(){
			Log.Info("Sending event seg_12_sector_6 sector_white");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));

		}
		public void seg_12_sector_6_sector_white_Sync(bool marshal = true){
			if(marshal) {
				Log.Info("Sending event seg_12_sector_6 sector_white");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
			} else {
				_seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
			}
		}
		/// <summary>
		/// sector_black for _seg_12_sector_6; each call builds its own event.
		/// </summary>
		public void seg_12_sector_6_sector_black(){
			Log.Info("Sending event seg_12_sector_6 sector_black");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));

		}
		public void seg_12_sector_6_sector_black_Sync(bool marshal = true){
			if(marshal) {
				Log.Info("Sending event seg_12_sector_6 sector_black");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
			} else {
				_seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
			}
		}
		/// <summary>
		/// valueAdd_black for _seg_12_sector_6 through MarshalAsync with Game.
		/// </summary>
		public void seg_12_sector_6_valueAdd_black(){
			Log.Info("Sending event seg_12_sector_6 valueAdd_black");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));

		}
		/// <summary>
		/// Passing false bypasses the marshaller and the log for valueAdd_black on
		/// _seg_12_sector_6.
		/// </summary>
		public void seg_12_sector_6_valueAdd_black_Sync(bool marshal = true){
			if(marshal) {
				Log.Info("Sending event seg_12_sector_6 valueAdd_black");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
			} else {
				_seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
			}
		}
		/// <summary>
		/// value_white for _seg_12_sector_6; the field is read when the lambda runs.
		/// </summary>
		public void seg_12_sector_6_value_white(){
			Log.Info("Sending event seg_12_sector_6 value_white");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_white")));

		}
		/// <summary>
		/// Sync value_white for _seg_12_sector_6 with the usual default of true.
		/// </summary>
		public void seg_12_sector_6_value_white_Sync(bool marshal = true){
			if(marshal) {
				Log.Info("Sending event seg_12_sector_6 value_white");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
			} else {
				_seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
			}
		}
		/// <summary>
		/// Logs, then passes the valueAdd_yellow send for _seg_12_sector_6 to MarshalAsync with
		/// Game, the route every unsuffixed method here takes.
		/// </summary>
		public void seg_12_sector_6_valueAdd_yellow(){
			Log.Info("Sending event seg_12_sector_6 valueAdd_yellow");
			// Game is handed over with every marshalled send, so it has to refer to a usable
			// context whenever this runs.
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));

		}
		#endregion
	}
}
