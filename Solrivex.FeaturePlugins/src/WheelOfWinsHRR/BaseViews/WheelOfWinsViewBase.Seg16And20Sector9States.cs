/*
 * Turns named wheel-sector actions into string events and delivers them to the StateMachine of
 * three sector nodes and their sectroController nodes. Every public method here creates a new
 * ParamEvent<string> whose payload is the literal in its own name, and hands it to one target
 * field's StateMachine.SendEvent. Methods without a suffix log the event and pass the send to
 * ContextMarshaller.MarshalAsync together with Game. Each _Sync twin either logs and passes the
 * send to ContextMarshaller.Marshal, or, when marshal is false, calls SendEvent at once without
 * logging. The methods share only the target fields, Game and Log, and the code imposes no order
 * of calls among them.
 */
using Pulse.Events;
using Pulse.Scene;
using Pulse;
using Solrivex.Common;
using MetroLog;
using System.Runtime.CompilerServices;
using Solrivex.Shared;
namespace Solrivex.FeaturePlugins.WheelOfWinsHRR.BaseViews {
	public partial class WheelOfWinsViewBase : Node {

		/// <summary>
		/// Sends valueAdd_red to the StateMachine of _seg_12_sector_9. With the default marshal =
		/// true the send is logged and handed to ContextMarshaller.Marshal with Game. With marshal
		/// = false it runs on whatever thread called this method. For example,
		/// seg_12_sector_9_valueAdd_red_Sync(false) calls SendEvent with a ParamEvent carrying
		/// "valueAdd_red" and writes nothing to the log.
		/// </summary>
		public void seg_12_sector_9_valueAdd_red_Sync(bool marshal = true) {
			// The flag picks only the delivery route. Both branches send the same literal to the
			// same field, so callers can change routes without changing which event the state
			// machine receives.
			if (marshal)
			{
					Log.Info("Sending event seg_12_sector_9 valueAdd_red");
					// The lambda captures this and reads _seg_12_sector_9 only when it runs, not
					// when this line executes. If the field is reassigned before then, the value
					// current at run time is the one used.
					ContextMarshaller.Marshal(Game, () => _seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
			}
			else
			{
					// This branch makes no Log.Info call, so a send made with marshal = false
					// leaves no log line, unlike the branch above.
					_seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
			}
		}

		/// <summary>
		/// Plain variant: it logs first, then hands the send to ContextMarshaller.MarshalAsync with
		/// Game. It returns void, so the caller gets no value showing whether or when the state
		/// machine handled value_red.
		/// </summary>
		public void seg_12_sector_9_value_red() {
			// The message repeats the target and event names as hand-written text. If the literal
			// in the event below is changed and this message is not, the log will disagree with
			// what is actually sent.
			Log.Info("Sending event seg_12_sector_9 value_red");
			// The ParamEvent is built inside the lambda, so a new instance is created each time
			// the lambda runs. It is not shared with any earlier call.
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
		}

		/// <summary>
		/// Same two-route pattern as the valueAdd_red twin above, here for value_red on
		/// _seg_12_sector_9. Only the literal differs.
		/// </summary>
		public void seg_12_sector_9_value_red_Sync(bool marshal = true) {
			if (marshal)
			{
					Log.Info("Sending event seg_12_sector_9 value_red");
					ContextMarshaller.Marshal(Game, () => _seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
			}
			else
			{
					_seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
			}
		}

		/// <summary>
		/// Sends valueAdd_white to _seg_12_sector_9 through MarshalAsync. The value and valueAdd
		/// literals are separate strings, and nothing in this class converts one into the other.
		/// </summary>
		public void seg_12_sector_9_valueAdd_white() {
			Log.Info("Sending event seg_12_sector_9 valueAdd_white");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
		}

		/// <summary>
		/// With marshal = true the log line comes before Marshal is called, so the message is
		/// written even if the send later throws inside the marshalled call.
		/// </summary>
		public void seg_12_sector_9_valueAdd_white_Sync(bool marshal = true) {
			if (marshal)
			{
					Log.Info("Sending event seg_12_sector_9 valueAdd_white");
					ContextMarshaller.Marshal(Game, () => _seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
			}
			else
			{
					_seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
			}
		}

		/// <summary>
		/// Sends value_black to _seg_12_sector_9. It is the last of the seg_12 sector events in
		/// this file before the methods switch to the sectroController target.
		/// </summary>
		public void seg_12_sector_9_value_black() {
			Log.Info("Sending event seg_12_sector_9 value_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
		}

		/// <summary>
		/// The default argument means that a bare call seg_12_sector_9_value_black_Sync() takes the
		/// logged, Marshal route, not the direct one.
		/// </summary>
		public void seg_12_sector_9_value_black_Sync(bool marshal = true) {
			if (marshal)
			{
					Log.Info("Sending event seg_12_sector_9 value_black");
					ContextMarshaller.Marshal(Game, () => _seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
			}
			else
			{
					_seg_12_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
			}
		}

		/// <summary>
		/// Targets the separate _seg_12_sector_9sectroController field, not _seg_12_sector_9, and
		/// its event literals carry a sectroController_ prefix. The method name, target field, log
		/// text and literal all repeat that prefix and must be kept in step by hand.
		/// </summary>
		public void seg_12_sector_9sectroController_sectroController_increase_prize() {
			Log.Info("Sending event seg_12_sector_9sectroController sectroController_increase_prize");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_9sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
		}

		/// <summary>
		/// The direct branch reaches _seg_12_sector_9sectroController's StateMachine on the calling
		/// thread. It relies on that field being set at the moment of the call, because no lambda
		/// delays the read.
		/// </summary>
		public void seg_12_sector_9sectroController_sectroController_increase_prize_Sync(bool marshal = true) {
			if (marshal)
			{
					Log.Info("Sending event seg_12_sector_9sectroController sectroController_increase_prize");
					ContextMarshaller.Marshal(Game, () => _seg_12_sector_9sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
			}
			else
			{
					_seg_12_sector_9sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
			}
		}

		/// <summary>
		/// Sends sectroController_default to the same sectroController node. It is a separate
		/// literal from sectroController_increase_prize, and this class does not check which of the
		/// two was sent last.
		/// </summary>
		public void seg_12_sector_9sectroController_sectroController_default() {
			Log.Info("Sending event seg_12_sector_9sectroController sectroController_default");
			ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_9sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
		}

		/// <summary>
		/// Follows the same branch layout as the increase_prize twin. With marshal = false the call
		/// is one synchronous SendEvent and produces no log output.
		/// </summary>
		public void seg_12_sector_9sectroController_sectroController_default_Sync(bool marshal = true) {
			if (marshal)
			{
					Log.Info("Sending event seg_12_sector_9sectroController sectroController_default");
					ContextMarshaller.Marshal(Game, () => _seg_12_sector_9sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
			}
			else
			{
					_seg_12_sector_9sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
			}
		}

		/// <summary>
		/// The seg_16 group adds four sector_ events (red, yellow, white, black) alongside the
		/// value and valueAdd events. Each is an independent literal sent to _seg_16_sector_9, and
		/// nothing here prevents sending two sector_ events in a row.
		/// </summary>
		public void seg_16_sector_9_sector_red() {
			Log.Info("Sending event seg_16_sector_9 sector_red");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
		}

		/// <summary>
		/// Sends sector_red to _seg_16_sector_9. With marshal = true it is logged and passed to
		/// ContextMarshaller.Marshal, and with false it goes straight to SendEvent.
		/// </summary>
		public void seg_16_sector_9_sector_red_Sync(bool marshal = true) {
			if (marshal)
			{
					Log.Info("Sending event seg_16_sector_9 sector_red");
					ContextMarshaller.Marshal(Game, () => _seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
			}
			else
			{
					_seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
			}
		}

		/// <summary>
		/// Sends sector_yellow through MarshalAsync. Only the literal separates it from the red,
		/// white and black senders around it.
		/// </summary>
		public void seg_16_sector_9_sector_yellow() {
			Log.Info("Sending event seg_16_sector_9 sector_yellow");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
		}

		public void seg_16_sector_9_sector_yellow_Sync(bool marshal = true) {
			if (marshal)
			{
					Log.Info("Sending event seg_16_sector_9 sector_yellow");
					ContextMarshaller.Marshal(Game, () => _seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
			}
			else
			{
					_seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
			}
		}

		/// <summary>
		/// Sends sector_white. Like every suffix-less method here, it passes Game as the first
		/// argument to the marshaller, so all of these sends go through the same Game context
		/// object.
		/// </summary>
		public void seg_16_sector_9_sector_white() {
			Log.Info("Sending event seg_16_sector_9 sector_white");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
		}

		public void seg_16_sector_9_sector_white_Sync(bool marshal = true) {
			if (marshal)
			{
					Log.Info("Sending event seg_16_sector_9 sector_white");
					ContextMarshaller.Marshal(Game, () => _seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
			}
			else
			{
					_seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
			}
		}

		/// <summary>
		/// Sends sector_black, the last of the four sector_ literals for seg_16.
		/// </summary>
		public void seg_16_sector_9_sector_black() {
			Log.Info("Sending event seg_16_sector_9 sector_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
		}

		public void seg_16_sector_9_sector_black_Sync(bool marshal = true) {
			if (marshal)
			{
					Log.Info("Sending event seg_16_sector_9 sector_black");
					ContextMarshaller.Marshal(Game, () => _seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
			}
			else
			{
					_seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
			}
		}

		/// <summary>
		/// The value/valueAdd events for seg_16 begin here with valueAdd_black. They use the same
		/// literals as the seg_12 group but are sent to _seg_16_sector_9, so the two sectors
		/// receive them independently.
		/// </summary>
		public void seg_16_sector_9_valueAdd_black() {
			Log.Info("Sending event seg_16_sector_9 valueAdd_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
		}

		public void seg_16_sector_9_valueAdd_black_Sync(bool marshal = true) {
			if (marshal)
			{
					Log.Info("Sending event seg_16_sector_9 valueAdd_black");
					ContextMarshaller.Marshal(Game, () => _seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
			}
			else
			{
					_seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
			}
		}

		/// <summary>
		/// Sends value_white to _seg_16_sector_9. Both the log text and the event are built from
		/// fixed literals, so the line printed never depends on the state of the sector.
		/// </summary>
		public void seg_16_sector_9_value_white() {
			Log.Info("Sending event seg_16_sector_9 value_white");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
		}

		public void seg_16_sector_9_value_white_Sync(bool marshal = true) {
			if (marshal)
			{
					Log.Info("Sending event seg_16_sector_9 value_white");
					ContextMarshaller.Marshal(Game, () => _seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
			}
			else
			{
					_seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
			}
		}

		/// <summary>
		/// Sends valueAdd_yellow. Yellow appears only in the seg_16 and seg_20 groups here, as both
		/// sector_yellow and value/valueAdd yellow.
		/// </summary>
		public void seg_16_sector_9_valueAdd_yellow() {
			Log.Info("Sending event seg_16_sector_9 valueAdd_yellow");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
		}

		public void seg_16_sector_9_valueAdd_yellow_Sync(bool marshal = true) {
			if (marshal)
			{
					Log.Info("Sending event seg_16_sector_9 valueAdd_yellow");
					ContextMarshaller.Marshal(Game, () => _seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
			}
			else
			{
					_seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
			}
		}

		/// <summary>
		/// Sends value_yellow through MarshalAsync with Game. The caller does not wait for any
		/// value back.
		/// </summary>
		public void seg_16_sector_9_value_yellow() {
			Log.Info("Sending event seg_16_sector_9 value_yellow");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
		}

		public void seg_16_sector_9_value_yellow_Sync(bool marshal = true) {
			if (marshal)
			{
					Log.Info("Sending event seg_16_sector_9 value_yellow");
					ContextMarshaller.Marshal(Game, () => _seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
			}
			else
			{
					_seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
			}
		}

		/// <summary>
		/// Sends valueAdd_red to _seg_16_sector_9. It carries the same literal as
		/// seg_12_sector_9_valueAdd_red, but the target field is different.
		/// </summary>
		public void seg_16_sector_9_valueAdd_red() {
			Log.Info("Sending event seg_16_sector_9 valueAdd_red");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
		}

		public void seg_16_sector_9_valueAdd_red_Sync(bool marshal = true) {
			if (marshal)
			{
					Log.Info("Sending event seg_16_sector_9 valueAdd_red");
					ContextMarshaller.Marshal(Game, () => _seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
			}
			else
			{
					_seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
			}
		}

		/// <summary>
		/// Sends value_red for seg_16 through the asynchronous marshaller.
		/// </summary>
		public void seg_16_sector_9_value_red() {
			Log.Info("Sending event seg_16_sector_9 value_red");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
		}

		public void seg_16_sector_9_value_red_Sync(bool marshal = true) {
			if (marshal)
			{
					Log.Info("Sending event seg_16_sector_9 value_red");
					ContextMarshaller.Marshal(Game, () => _seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
			}
			else
			{
					_seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
			}
		}

		/// <summary>
		/// Sends valueAdd_white for seg_16. The pattern is unchanged: log, then MarshalAsync with a
		/// lambda that reads the field when it runs.
		/// </summary>
		public void seg_16_sector_9_valueAdd_white() {
			Log.Info("Sending event seg_16_sector_9 valueAdd_white");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
		}

		public void seg_16_sector_9_valueAdd_white_Sync(bool marshal = true) {
			if (marshal)
			{
					Log.Info("Sending event seg_16_sector_9 valueAdd_white");
					ContextMarshaller.Marshal(Game, () => _seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
			}
			else
			{
					_seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
			}
		}

		/// <summary>
		/// Sends value_black, the last value/valueAdd event for seg_16 before its sectroController
		/// senders.
		/// </summary>
		public void seg_16_sector_9_value_black() {
			Log.Info("Sending event seg_16_sector_9 value_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
		}

		public void seg_16_sector_9_value_black_Sync(bool marshal = true) {
			if (marshal)
			{
					Log.Info("Sending event seg_16_sector_9 value_black");
					ContextMarshaller.Marshal(Game, () => _seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
			}
			else
			{
					_seg_16_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
			}
		}

		/// <summary>
		/// Switches to _seg_16_sector_9sectroController. It sends the same
		/// sectroController_increase_prize literal as the seg_12 controller sender, but to a
		/// different node.
		/// </summary>
		public void seg_16_sector_9sectroController_sectroController_increase_prize() {
			Log.Info("Sending event seg_16_sector_9sectroController sectroController_increase_prize");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_9sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
		}

		public void seg_16_sector_9sectroController_sectroController_increase_prize_Sync(bool marshal = true) {
			if (marshal)
			{
					Log.Info("Sending event seg_16_sector_9sectroController sectroController_increase_prize");
					ContextMarshaller.Marshal(Game, () => _seg_16_sector_9sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
			}
			else
			{
					_seg_16_sector_9sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
			}
		}

		/// <summary>
		/// Sends sectroController_default to the seg_16 controller through MarshalAsync.
		/// </summary>
		public void seg_16_sector_9sectroController_sectroController_default() {
			Log.Info("Sending event seg_16_sector_9sectroController sectroController_default");
			ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_9sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
		}

		/// <summary>
		/// Direct and marshalled routes deliver the same event. Only the thread that runs SendEvent
		/// and the presence of the log line differ between them.
		/// </summary>
		public void seg_16_sector_9sectroController_sectroController_default_Sync(bool marshal = true) {
			if (marshal)
			{
					Log.Info("Sending event seg_16_sector_9sectroController sectroController_default");
					ContextMarshaller.Marshal(Game, () => _seg_16_sector_9sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
			}
			else
			{
					_seg_16_sector_9sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
			}
		}

		/// <summary>
		/// The seg_20 group repeats the seg_16 set of events against _seg_20_sector_9, beginning
		/// with sector_red.
		/// </summary>
		public void seg_20_sector_9_sector_red() {
			Log.Info("Sending event seg_20_sector_9 sector_red");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
		}

		public void seg_20_sector_9_sector_red_Sync(bool marshal = true) {
			if (marshal)
			{
					Log.Info("Sending event seg_20_sector_9 sector_red");
					ContextMarshaller.Marshal(Game, () => _seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
			}
			else
			{
					_seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
			}
		}

		/// <summary>
		/// Sends sector_yellow to _seg_20_sector_9 through MarshalAsync.
		/// </summary>
		public void seg_20_sector_9_sector_yellow() {
			Log.Info("Sending event seg_20_sector_9 sector_yellow");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
		}

		public void seg_20_sector_9_sector_yellow_Sync(bool marshal = true) {
			if (marshal)
			{
					Log.Info("Sending event seg_20_sector_9 sector_yellow");
					ContextMarshaller.Marshal(Game, () => _seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
			}
			else
			{
					_seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
			}
		}

		/// <summary>
		/// Sends sector_white for seg_20, again as a fresh ParamEvent built inside the marshalled
		/// lambda.
		/// </summary>
		public void seg_20_sector_9_sector_white() {
			Log.Info("Sending event seg_20_sector_9 sector_white");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
		}

		public void seg_20_sector_9_sector_white_Sync(bool marshal = true) {
			if (marshal)
			{
					Log.Info("Sending event seg_20_sector_9 sector_white");
					ContextMarshaller.Marshal(Game, () => _seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
			}
			else
			{
					_seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
			}
		}

		/// <summary>
		/// Sends sector_black for seg_20, the last of its sector_ literals.
		/// </summary>
		public void seg_20_sector_9_sector_black() {
			Log.Info("Sending event seg_20_sector_9 sector_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
		}

		public void seg_20_sector_9_sector_black_Sync(bool marshal = true) {
			if (marshal)
			{
					Log.Info("Sending event seg_20_sector_9 sector_black");
					ContextMarshaller.Marshal(Game, () => _seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
			}
			else
			{
					_seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
			}
		}

		/// <summary>
		/// Sends valueAdd_black to _seg_20_sector_9, opening the seg_20 value/valueAdd events.
		/// </summary>
		public void seg_20_sector_9_valueAdd_black() {
			Log.Info("Sending event seg_20_sector_9 valueAdd_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
		}

		public void seg_20_sector_9_valueAdd_black_Sync(bool marshal = true) {
			if (marshal)
			{
					Log.Info("Sending event seg_20_sector_9 valueAdd_black");
					ContextMarshaller.Marshal(Game, () => _seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
			}
			else
			{
					_seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
			}
		}

		/// <summary>
		/// Sends value_white for seg_20. The log line names seg_20_sector_9, which keeps its output
		/// apart from the identically worded seg_16 message.
		/// </summary>
		public void seg_20_sector_9_value_white() {
			Log.Info("Sending event seg_20_sector_9 value_white");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
		}

		public void seg_20_sector_9_value_white_Sync(bool marshal = true) {
			if (marshal)
			{
					Log.Info("Sending event seg_20_sector_9 value_white");
					ContextMarshaller.Marshal(Game, () => _seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
			}
			else
			{
					_seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
			}
		}

		/// <summary>
		/// Sends valueAdd_yellow for seg_20 through the asynchronous marshaller.
		/// </summary>
		public void seg_20_sector_9_valueAdd_yellow() {
			Log.Info("Sending event seg_20_sector_9 valueAdd_yellow");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
		}

		public void seg_20_sector_9_valueAdd_yellow_Sync(bool marshal = true) {
			if (marshal)
			{
					Log.Info("Sending event seg_20_sector_9 valueAdd_yellow");
					ContextMarshaller.Marshal(Game, () => _seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
			}
			else
			{
					_seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
			}
		}

		/// <summary>
		/// Sends value_yellow for seg_20.
		/// </summary>
		public void seg_20_sector_9_value_yellow() {
			Log.Info("Sending event seg_20_sector_9 value_yellow");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
		}

		public void seg_20_sector_9_value_yellow_Sync(bool marshal = true) {
			if (marshal)
			{
					Log.Info("Sending event seg_20_sector_9 value_yellow");
					ContextMarshaller.Marshal(Game, () => _seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
			}
			else
			{
					_seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
			}
		}

		/// <summary>
		/// Sends valueAdd_red to _seg_20_sector_9.
		/// </summary>
		public void seg_20_sector_9_valueAdd_red() {
			Log.Info("Sending event seg_20_sector_9 valueAdd_red");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
		}

		public void seg_20_sector_9_valueAdd_red_Sync(bool marshal = true) {
			if (marshal)
			{
					Log.Info("Sending event seg_20_sector_9 valueAdd_red");
					ContextMarshaller.Marshal(Game, () => _seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
			}
			else
			{
					_seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
			}
		}

		/// <summary>
		/// Sends value_red for seg_20 through MarshalAsync with Game.
		/// </summary>
		public void seg_20_sector_9_value_red() {
			Log.Info("Sending event seg_20_sector_9 value_red");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
		}

		public void seg_20_sector_9_value_red_Sync(bool marshal = true) {
			if (marshal)
			{
					Log.Info("Sending event seg_20_sector_9 value_red");
					ContextMarshaller.Marshal(Game, () => _seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
			}
			else
			{
					_seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
			}
		}

		/// <summary>
		/// Sends valueAdd_white for seg_20.
		/// </summary>
		public void seg_20_sector_9_valueAdd_white() {
			Log.Info("Sending event seg_20_sector_9 valueAdd_white");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
		}

		public void seg_20_sector_9_valueAdd_white_Sync(bool marshal = true) {
			if (marshal)
			{
					Log.Info("Sending event seg_20_sector_9 valueAdd_white");
					ContextMarshaller.Marshal(Game, () => _seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
			}
			else
			{
					_seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
			}
		}

		/// <summary>
		/// Sends value_black, the final value event for seg_20.
		/// </summary>
		public void seg_20_sector_9_value_black() {
			Log.Info("Sending event seg_20_sector_9 value_black");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
		}

		public void seg_20_sector_9_value_black_Sync(bool marshal = true) {
			if (marshal)
			{
					Log.Info("Sending event seg_20_sector_9 value_black");
					ContextMarshaller.Marshal(Game, () => _seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
			}
			else
			{
					_seg_20_sector_9.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
			}
		}

		/// <summary>
		/// Sends sectroController_increase_prize to _seg_20_sector_9sectroController. Like every
		/// suffix-less method here, it logs first and then hands the send to
		/// ContextMarshaller.MarshalAsync with Game.
		/// </summary>
		public void seg_20_sector_9sectroController_sectroController_increase_prize() {
			Log.Info("Sending event seg_20_sector_9sectroController sectroController_increase_prize");
			ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_9sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
		}
	}
}
