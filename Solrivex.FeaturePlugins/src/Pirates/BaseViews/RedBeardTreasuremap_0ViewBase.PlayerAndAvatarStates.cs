/*
 * Drives the display and animation states of several child nodes of this view by sending each one
 * a named string event through its StateMachine. Each event comes in two forms. The first always
 * hands the send to ContextMarshaller.MarshalAsync with Game. The second is a _Sync form whose
 * marshal flag chooses between ContextMarshaller.Marshal and a direct SendEvent on the caller's
 * thread. Marshalled paths log before sending and the direct path logs nothing. The methods share
 * only the node fields they target and require no call order among themselves.
 */
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews {
	/// <summary>
	/// RedBeardTreasuremap_0View
	/// </summary>
	public partial class RedBeardTreasuremap_0ViewBase : Node {
		/// <summary>
		/// With marshal left at its default of true, the send goes through
		/// ContextMarshaller.Marshal on Game rather than MarshalAsync. Passing false skips both
		/// ContextMarshaller and the log line and calls SendEvent straight away on whatever thread
		/// called this method.
		/// </summary>
		public void tooltipsWheel_tooltipsWheel_bottom_hide_Sync (bool marshal = true) {
			if (marshal) {
				// The log entry is written on the calling thread before the delegate is handed
				// over, so it records that the event was requested, not that the state machine has
				// processed it.
				Log.Info("Sending event tooltipsWheel tooltipsWheel_bottom_hide");
				// The lambda captures this, so _tooltipsWheel and its StateMachine are read, and
				// the ParamEvent is built, only when Marshal runs the delegate, not at the moment
				// this method is entered.
				ContextMarshaller.Marshal(Game, () => _tooltipsWheel.StateMachine.SendEvent(new ParamEvent<string>("tooltipsWheel_bottom_hide")));
			}
			else {
				// Unmarshalled branch: it sends the same event string as the branch above but
				// makes no Log.Info call, so sends made with marshal set to false leave nothing in
				// the log.
				_tooltipsWheel.StateMachine.SendEvent(new ParamEvent<string>("tooltipsWheel_bottom_hide"));
			}
		}

		/// <summary>
		/// Form with no marshal flag: every call goes through MarshalAsync. Any value MarshalAsync
		/// returns is discarded, so the caller gets no handle for knowing when the event reaches
		/// the state machine.
		/// </summary>
		public void tooltipsWheel_tooltipsWheel_bottom_show () {
			Log.Info("Sending event tooltipsWheel tooltipsWheel_bottom_show");
			// The event name is an ordinary string literal that must match the name the
			// tooltipsWheel state machine expects. A misspelling still compiles, because nothing
			// here checks the name.
			ContextMarshaller.MarshalAsync(Game, () => _tooltipsWheel.StateMachine.SendEvent(new ParamEvent<string>("tooltipsWheel_bottom_show")));
		}

		/// <summary>
		/// Same choice as the bottom_hide _Sync method. With true it logs and sends through
		/// Marshal. With false it sends directly and writes no log.
		/// </summary>
		public void tooltipsWheel_tooltipsWheel_bottom_show_Sync (bool marshal = true) {
			if (marshal) {
				// The text logged here matches the text logged by the MarshalAsync form just
				// above, so the log does not show which of the two methods made the request.
				Log.Info("Sending event tooltipsWheel tooltipsWheel_bottom_show");
				ContextMarshaller.Marshal(Game, () => _tooltipsWheel.StateMachine.SendEvent(new ParamEvent<string>("tooltipsWheel_bottom_show")));
			}
			else {
				_tooltipsWheel.StateMachine.SendEvent(new ParamEvent<string>("tooltipsWheel_bottom_show"));
			}
		}

		/// <summary>
		/// Sends the tooltipsWheel_empty event. What state that leads to is decided by the
		/// tooltipsWheel state machine, not by this method.
		/// </summary>
		public void tooltipsWheel_tooltipsWheel_empty () {
			Log.Info("Sending event tooltipsWheel tooltipsWheel_empty");
			ContextMarshaller.MarshalAsync(Game, () => _tooltipsWheel.StateMachine.SendEvent(new ParamEvent<string>("tooltipsWheel_empty")));
		}

		/// <summary>
		/// The default marshal value of true makes a bare call behave like the other _Sync methods:
		/// logged and sent through ContextMarshaller.Marshal.
		/// </summary>
		public void tooltipsWheel_tooltipsWheel_empty_Sync (bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event tooltipsWheel tooltipsWheel_empty");
				ContextMarshaller.Marshal(Game, () => _tooltipsWheel.StateMachine.SendEvent(new ParamEvent<string>("tooltipsWheel_empty")));
			}
			else {
				// Direct send with no marshalling. Here _tooltipsWheel is dereferenced
				// immediately, so a null field throws inside this method instead of inside a
				// marshalled delegate.
				_tooltipsWheel.StateMachine.SendEvent(new ParamEvent<string>("tooltipsWheel_empty"));
			}
		}

		/// <summary>
		/// The same pair pattern now targets _playerController. Each method name is the field name
		/// joined to the event name, so this method sends "playerController_shot_front".
		/// </summary>
		public void playerController_playerController_shot_front () {
			Log.Info("Sending event playerController playerController_shot_front");
			// The ParamEvent carries only the event name as its string payload. No other data is
			// sent alongside the event.
			ContextMarshaller.MarshalAsync(Game, () => _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_shot_front")));
		}

		/// <summary>
		/// The shot_front _Sync variant. Its flag only chooses how the same event is delivered:
		/// through Marshal with a log line, or directly without one.
		/// </summary>
		public void playerController_playerController_shot_front_Sync (bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event playerController playerController_shot_front");
				ContextMarshaller.Marshal(Game, () => _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_shot_front")));
			}
			else {
				_playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_shot_front"));
			}
		}

		/// <summary>
		/// Sends "playerController_shot_back". It is independent of shot_front, so calling both
		/// sends two separate events in the order they are marshalled.
		/// </summary>
		public void playerController_playerController_shot_back () {
			Log.Info("Sending event playerController playerController_shot_back");
			ContextMarshaller.MarshalAsync(Game, () => _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_shot_back")));
		}

		/// <summary>
		/// With marshal set to true the log line comes first and the marshalled send second. With
		/// false there is only the direct send.
		/// </summary>
		public void playerController_playerController_shot_back_Sync (bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event playerController playerController_shot_back");
				ContextMarshaller.Marshal(Game, () => _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_shot_back")));
			}
			else {
				_playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_shot_back"));
			}
		}

		/// <summary>
		/// Sends "playerController_getDamage" to the player controller. This is separate from the
		/// playerStates damage events further down, and neither method calls the other.
		/// </summary>
		public void playerController_playerController_getDamage () {
			Log.Info("Sending event playerController playerController_getDamage");
			ContextMarshaller.MarshalAsync(Game, () => _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_getDamage")));
		}

		/// <summary>
		/// Marshalled or direct delivery of getDamage, chosen by the flag. The event string is
		/// identical in both branches.
		/// </summary>
		public void playerController_playerController_getDamage_Sync (bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event playerController playerController_getDamage");
				ContextMarshaller.Marshal(Game, () => _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_getDamage")));
			}
			else {
				_playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_getDamage"));
			}
		}

		/// <summary>
		/// Sends "playerController_move". The event carries no position or direction, only the
		/// event name.
		/// </summary>
		public void playerController_playerController_move () {
			Log.Info("Sending event playerController playerController_move");
			ContextMarshaller.MarshalAsync(Game, () => _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_move")));
		}

		/// <summary>
		/// The move event in its _Sync form. A bare call marshals through Marshal, as with the
		/// other _Sync methods.
		/// </summary>
		public void playerController_playerController_move_Sync (bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event playerController playerController_move");
				ContextMarshaller.Marshal(Game, () => _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_move")));
			}
			else {
				_playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_move"));
			}
		}

		/// <summary>
		/// Sends "playerController_repair". It is a different literal from
		/// "playerController_repair_cycle" below, so the state machine receives them as two
		/// distinct events.
		/// </summary>
		public void playerController_playerController_repair () {
			Log.Info("Sending event playerController playerController_repair");
			ContextMarshaller.MarshalAsync(Game, () => _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_repair")));
		}

		public void playerController_playerController_repair_Sync (bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event playerController playerController_repair");
				ContextMarshaller.Marshal(Game, () => _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_repair")));
			}
			else {
				_playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_repair"));
			}
		}

		/// <summary>
		/// Sends the repair_cycle event. It is not triggered by the repair method above, so a
		/// caller wanting both events must make both calls.
		/// </summary>
		public void playerController_playerController_repair_cycle () {
			Log.Info("Sending event playerController playerController_repair_cycle");
			ContextMarshaller.MarshalAsync(Game, () => _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_repair_cycle")));
		}

		/// <summary>
		/// The repair_cycle _Sync form. Passing false sends at once and leaves no log entry.
		/// </summary>
		public void playerController_playerController_repair_cycle_Sync (bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event playerController playerController_repair_cycle");
				ContextMarshaller.Marshal(Game, () => _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_repair_cycle")));
			}
			else {
				_playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_repair_cycle"));
			}
		}

		/// <summary>
		/// Sends "playerController_hide". Nothing here tracks whether the controller is already
		/// hidden, so repeated calls send repeated events.
		/// </summary>
		public void playerController_playerController_hide () {
			Log.Info("Sending event playerController playerController_hide");
			ContextMarshaller.MarshalAsync(Game, () => _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_hide")));
		}

		/// <summary>
		/// With false, _playerController is dereferenced immediately on the calling thread.
		/// </summary>
		public void playerController_playerController_hide_Sync (bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event playerController playerController_hide");
				ContextMarshaller.Marshal(Game, () => _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_hide")));
			}
			else {
				_playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_hide"));
			}
		}

		/// <summary>
		/// Sends "playerController_default" to the player controller's state machine.
		/// </summary>
		public void playerController_playerController_default () {
			Log.Info("Sending event playerController playerController_default");
			ContextMarshaller.MarshalAsync(Game, () => _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_default")));
		}

		/// <summary>
		/// The default event in its _Sync form. As elsewhere, the marshal flag chooses the delivery
		/// path and logging together.
		/// </summary>
		public void playerController_playerController_default_Sync (bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event playerController playerController_default");
				ContextMarshaller.Marshal(Game, () => _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_default")));
			}
			else {
				_playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_default"));
			}
		}

		/// <summary>
		/// The pair pattern switches to _userAvatarController. Every event string here begins with
		/// "userAvatarController_".
		/// </summary>
		public void userAvatarController_userAvatarController_staticTopProgress () {
			Log.Info("Sending event userAvatarController userAvatarController_staticTopProgress");
			ContextMarshaller.MarshalAsync(Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_staticTopProgress")));
		}

		/// <summary>
		/// The staticTopProgress _Sync form. It uses Marshal when marshal is true and a direct
		/// SendEvent otherwise.
		/// </summary>
		public void userAvatarController_userAvatarController_staticTopProgress_Sync (bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event userAvatarController userAvatarController_staticTopProgress");
				ContextMarshaller.Marshal(Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_staticTopProgress")));
			}
			else {
				_userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_staticTopProgress"));
			}
		}

		/// <summary>
		/// Sends "userAvatarController_showProgress". No progress value is passed, only the event
		/// name.
		/// </summary>
		public void userAvatarController_userAvatarController_showProgress () {
			Log.Info("Sending event userAvatarController userAvatarController_showProgress");
			ContextMarshaller.MarshalAsync(Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_showProgress")));
		}

		/// <summary>
		/// The showProgress _Sync form. Its logged text is the same as that of the MarshalAsync
		/// form.
		/// </summary>
		public void userAvatarController_userAvatarController_showProgress_Sync (bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event userAvatarController userAvatarController_showProgress");
				ContextMarshaller.Marshal(Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_showProgress")));
			}
			else {
				_userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_showProgress"));
			}
		}

		/// <summary>
		/// Sends "userAvatarController_hideAnim". This is a separate event from the plain hide
		/// event below, and neither call sends the other.
		/// </summary>
		public void userAvatarController_userAvatarController_hideAnim () {
			Log.Info("Sending event userAvatarController userAvatarController_hideAnim");
			ContextMarshaller.MarshalAsync(Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_hideAnim")));
		}

		/// <summary>
		/// The hideAnim _Sync form. With false it bypasses ContextMarshaller and the log.
		/// </summary>
		public void userAvatarController_userAvatarController_hideAnim_Sync (bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event userAvatarController userAvatarController_hideAnim");
				ContextMarshaller.Marshal(Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_hideAnim")));
			}
			else {
				_userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_hideAnim"));
			}
		}

		/// <summary>
		/// Sends "userAvatarController_hideTopProgress". It pairs by name with showTopProgress, but
		/// nothing here enforces calling them in any order.
		/// </summary>
		public void userAvatarController_userAvatarController_hideTopProgress () {
			Log.Info("Sending event userAvatarController userAvatarController_hideTopProgress");
			ContextMarshaller.MarshalAsync(Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_hideTopProgress")));
		}

		/// <summary>
		/// The hideTopProgress _Sync form. The event is built inside the lambda in the marshalled
		/// branch and inline in the direct one.
		/// </summary>
		public void userAvatarController_userAvatarController_hideTopProgress_Sync (bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event userAvatarController userAvatarController_hideTopProgress");
				ContextMarshaller.Marshal(Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_hideTopProgress")));
			}
			else {
				_userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_hideTopProgress"));
			}
		}

		/// <summary>
		/// Sends "userAvatarController_showAnim" through MarshalAsync.
		/// </summary>
		public void userAvatarController_userAvatarController_showAnim () {
			Log.Info("Sending event userAvatarController userAvatarController_showAnim");
			ContextMarshaller.MarshalAsync(Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_showAnim")));
		}

		/// <summary>
		/// The showAnim _Sync form. A bare call logs and marshals.
		/// </summary>
		public void userAvatarController_userAvatarController_showAnim_Sync (bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event userAvatarController userAvatarController_showAnim");
				ContextMarshaller.Marshal(Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_showAnim")));
			}
			else {
				_userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_showAnim"));
			}
		}

		/// <summary>
		/// Sends "userAvatarController_win". The method takes no arguments, so any outcome data has
		/// to reach the avatar node by some other route.
		/// </summary>
		public void userAvatarController_userAvatarController_win () {
			Log.Info("Sending event userAvatarController userAvatarController_win");
			ContextMarshaller.MarshalAsync(Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_win")));
		}

		/// <summary>
		/// The win _Sync form. It makes the same delivery choice as the other _Sync methods.
		/// </summary>
		public void userAvatarController_userAvatarController_win_Sync (bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event userAvatarController userAvatarController_win");
				ContextMarshaller.Marshal(Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_win")));
			}
			else {
				_userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_win"));
			}
		}

		/// <summary>
		/// Sends "userAvatarController_showTopProgress" through MarshalAsync.
		/// </summary>
		public void userAvatarController_userAvatarController_showTopProgress () {
			Log.Info("Sending event userAvatarController userAvatarController_showTopProgress");
			ContextMarshaller.MarshalAsync(Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_showTopProgress")));
		}

		/// <summary>
		/// The showTopProgress _Sync form. With false it sends directly with no log.
		/// </summary>
		public void userAvatarController_userAvatarController_showTopProgress_Sync (bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event userAvatarController userAvatarController_showTopProgress");
				ContextMarshaller.Marshal(Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_showTopProgress")));
			}
			else {
				_userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_showTopProgress"));
			}
		}

		/// <summary>
		/// Sends "userAvatarController_hide", which is distinct from hideAnim, hideProgress and
		/// hideTopProgress.
		/// </summary>
		public void userAvatarController_userAvatarController_hide () {
			Log.Info("Sending event userAvatarController userAvatarController_hide");
			ContextMarshaller.MarshalAsync(Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_hide")));
		}

		/// <summary>
		/// The hide _Sync form. Each call builds a new ParamEvent.
		/// </summary>
		public void userAvatarController_userAvatarController_hide_Sync (bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event userAvatarController userAvatarController_hide");
				ContextMarshaller.Marshal(Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_hide")));
			}
			else {
				_userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_hide"));
			}
		}

		/// <summary>
		/// Sends "userAvatarController_hideProgress". It pairs by name with showProgress.
		/// </summary>
		public void userAvatarController_userAvatarController_hideProgress () {
			Log.Info("Sending event userAvatarController userAvatarController_hideProgress");
			ContextMarshaller.MarshalAsync(Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_hideProgress")));
		}

		/// <summary>
		/// The hideProgress _Sync form.
		/// </summary>
		public void userAvatarController_userAvatarController_hideProgress_Sync (bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event userAvatarController userAvatarController_hideProgress");
				ContextMarshaller.Marshal(Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_hideProgress")));
			}
			else {
				_userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_hideProgress"));
			}
		}

		/// <summary>
		/// Sends "userAvatarController_staticProgress". This is a different literal from
		/// "userAvatarController_staticTopProgress" above.
		/// </summary>
		public void userAvatarController_userAvatarController_staticProgress () {
			Log.Info("Sending event userAvatarController userAvatarController_staticProgress");
			ContextMarshaller.MarshalAsync(Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_staticProgress")));
		}

		/// <summary>
		/// The staticProgress _Sync form. A bare call marshals through Marshal.
		/// </summary>
		public void userAvatarController_userAvatarController_staticProgress_Sync (bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event userAvatarController userAvatarController_staticProgress");
				ContextMarshaller.Marshal(Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_staticProgress")));
			}
			else {
				_userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_staticProgress"));
			}
		}

		/// <summary>
		/// Sends "userAvatarController_default" to the avatar state machine.
		/// </summary>
		public void userAvatarController_userAvatarController_default () {
			Log.Info("Sending event userAvatarController userAvatarController_default");
			ContextMarshaller.MarshalAsync(Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_default")));
		}

		/// <summary>
		/// The default event for the avatar in its _Sync form.
		/// </summary>
		public void userAvatarController_userAvatarController_default_Sync (bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event userAvatarController userAvatarController_default");
				ContextMarshaller.Marshal(Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_default")));
			}
			else {
				_userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_default"));
			}
		}

		/// <summary>
		/// Targets _expSts with the "expSts_anim" event. The event strings for this node drop the
		/// duplicated prefix that appears in the method name.
		/// </summary>
		public void expSts_expSts_anim () {
			Log.Info("Sending event expSts expSts_anim");
			ContextMarshaller.MarshalAsync(Game, () => _expSts.StateMachine.SendEvent(new ParamEvent<string>("expSts_anim")));
		}

		/// <summary>
		/// The anim _Sync form for _expSts. With false, _expSts is read immediately.
		/// </summary>
		public void expSts_expSts_anim_Sync (bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event expSts expSts_anim");
				ContextMarshaller.Marshal(Game, () => _expSts.StateMachine.SendEvent(new ParamEvent<string>("expSts_anim")));
			}
			else {
				_expSts.StateMachine.SendEvent(new ParamEvent<string>("expSts_anim"));
			}
		}

		/// <summary>
		/// Sends "expSts_default" through MarshalAsync.
		/// </summary>
		public void expSts_expSts_default () {
			Log.Info("Sending event expSts expSts_default");
			ContextMarshaller.MarshalAsync(Game, () => _expSts.StateMachine.SendEvent(new ParamEvent<string>("expSts_default")));
		}

		/// <summary>
		/// The expSts default event in its _Sync form.
		/// </summary>
		public void expSts_expSts_default_Sync (bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event expSts expSts_default");
				ContextMarshaller.Marshal(Game, () => _expSts.StateMachine.SendEvent(new ParamEvent<string>("expSts_default")));
			}
			else {
				_expSts.StateMachine.SendEvent(new ParamEvent<string>("expSts_default"));
			}
		}

		/// <summary>
		/// Targets _playerStates. The three damage events differ only in their trailing digit, and
		/// nothing here maps a damage amount to a digit, so the caller must choose which method to
		/// call.
		/// </summary>
		public void playerStates_playerStates_damage_2 () {
			Log.Info("Sending event playerStates playerStates_damage_2");
			ContextMarshaller.MarshalAsync(Game, () => _playerStates.StateMachine.SendEvent(new ParamEvent<string>("playerStates_damage_2")));
		}

		/// <summary>
		/// The damage_2 _Sync form. The flag chooses between Marshal with logging and a direct
		/// unlogged send.
		/// </summary>
		public void playerStates_playerStates_damage_2_Sync (bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event playerStates playerStates_damage_2");
				ContextMarshaller.Marshal(Game, () => _playerStates.StateMachine.SendEvent(new ParamEvent<string>("playerStates_damage_2")));
			}
			else {
				_playerStates.StateMachine.SendEvent(new ParamEvent<string>("playerStates_damage_2"));
			}
		}

		/// <summary>
		/// Sends "playerStates_damage_1". It is a separate event from damage_2 and damage_0 and is
		/// not chained to them.
		/// </summary>
		public void playerStates_playerStates_damage_1 () {
			Log.Info("Sending event playerStates playerStates_damage_1");
			ContextMarshaller.MarshalAsync(Game, () => _playerStates.StateMachine.SendEvent(new ParamEvent<string>("playerStates_damage_1")));
		}

		/// <summary>
		/// The damage_1 _Sync form.
		/// </summary>
		public void playerStates_playerStates_damage_1_Sync (bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event playerStates playerStates_damage_1");
				ContextMarshaller.Marshal(Game, () => _playerStates.StateMachine.SendEvent(new ParamEvent<string>("playerStates_damage_1")));
			}
			else {
				_playerStates.StateMachine.SendEvent(new ParamEvent<string>("playerStates_damage_1"));
			}
		}

		/// <summary>
		/// Sends "playerStates_damage_0" through MarshalAsync.
		/// </summary>
		public void playerStates_playerStates_damage_0 () {
			Log.Info("Sending event playerStates playerStates_damage_0");
			ContextMarshaller.MarshalAsync(Game, () => _playerStates.StateMachine.SendEvent(new ParamEvent<string>("playerStates_damage_0")));
		}

		/// <summary>
		/// The damage_0 _Sync form. Pass false to send on the calling thread without logging.
		/// </summary>
		public void playerStates_playerStates_damage_0_Sync (bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event playerStates playerStates_damage_0");
				ContextMarshaller.Marshal(Game, () => _playerStates.StateMachine.SendEvent(new ParamEvent<string>("playerStates_damage_0")));
			}
			else {
				_playerStates.StateMachine.SendEvent(new ParamEvent<string>("playerStates_damage_0"));
			}
		}

		/// <summary>
		/// Sends "playerStates_default" to the player states node.
		/// </summary>
		public void playerStates_playerStates_default () {
			Log.Info("Sending event playerStates playerStates_default");
			ContextMarshaller.MarshalAsync(Game, () => _playerStates.StateMachine.SendEvent(new ParamEvent<string>("playerStates_default")));
		}

		/// <summary>
		/// The playerStates default event in its _Sync form.
		/// </summary>
		public void playerStates_playerStates_default_Sync (bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event playerStates playerStates_default");
				ContextMarshaller.Marshal(Game, () => _playerStates.StateMachine.SendEvent(new ParamEvent<string>("playerStates_default")));
			}
			else {
				_playerStates.StateMachine.SendEvent(new ParamEvent<string>("playerStates_default"));
			}
		}

		/// <summary>
		/// This node's field is _playerControllershipGlowController, but its event strings begin
		/// with "shipGlowController_". For this node the string is the state machine's own event
		/// name and is not built from the field name.
		/// </summary>
		public void playerControllershipGlowController_shipGlowController_hide_anim () {
			Log.Info("Sending event playerControllershipGlowController shipGlowController_hide_anim");
			ContextMarshaller.MarshalAsync(Game, () => _playerControllershipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim")));
		}

		/// <summary>
		/// The hide_anim _Sync form. The log text names the field and then the event, following the
		/// pattern used throughout the class.
		/// </summary>
		public void playerControllershipGlowController_shipGlowController_hide_anim_Sync (bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event playerControllershipGlowController shipGlowController_hide_anim");
				ContextMarshaller.Marshal(Game, () => _playerControllershipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim")));
			}
			else {
				_playerControllershipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim"));
			}
		}

		/// <summary>
		/// Sends "shipGlowController_show_anim". This is a different literal from the plain show
		/// event below.
		/// </summary>
		public void playerControllershipGlowController_shipGlowController_show_anim () {
			Log.Info("Sending event playerControllershipGlowController shipGlowController_show_anim");
			ContextMarshaller.MarshalAsync(Game, () => _playerControllershipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim")));
		}

		/// <summary>
		/// The show_anim _Sync form.
		/// </summary>
		public void playerControllershipGlowController_shipGlowController_show_anim_Sync (bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event playerControllershipGlowController shipGlowController_show_anim");
				ContextMarshaller.Marshal(Game, () => _playerControllershipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim")));
			}
			else {
				_playerControllershipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim"));
			}
		}

		/// <summary>
		/// Sends "shipGlowController_show" through MarshalAsync.
		/// </summary>
		public void playerControllershipGlowController_shipGlowController_show () {
			Log.Info("Sending event playerControllershipGlowController shipGlowController_show");
			ContextMarshaller.MarshalAsync(Game, () => _playerControllershipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show")));
		}

		/// <summary>
		/// The show _Sync form. With false, the glow controller field is dereferenced immediately.
		/// </summary>
		public void playerControllershipGlowController_shipGlowController_show_Sync (bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event playerControllershipGlowController shipGlowController_show");
				ContextMarshaller.Marshal(Game, () => _playerControllershipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show")));
			}
			else {
				_playerControllershipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show"));
			}
		}

		/// <summary>
		/// Sends "shipGlowController_empty" to the glow controller's state machine.
		/// </summary>
		public void playerControllershipGlowController_shipGlowController_empty () {
			Log.Info("Sending event playerControllershipGlowController shipGlowController_empty");
			ContextMarshaller.MarshalAsync(Game, () => _playerControllershipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty")));
		}

		/// <summary>
		/// The empty _Sync form. It makes the same delivery choice as the other _Sync methods.
		/// </summary>
		public void playerControllershipGlowController_shipGlowController_empty_Sync (bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event playerControllershipGlowController shipGlowController_empty");
				ContextMarshaller.Marshal(Game, () => _playerControllershipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty")));
			}
			else {
				_playerControllershipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty"));
			}
		}

		/// <summary>
		/// Targets _enemyController_0 with "enemyController_shot_back". The string has no _0
		/// suffix, so only the field decides which enemy node receives the event.
		/// </summary>
		public void enemyController_0_enemyController_shot_back () {
			Log.Info("Sending event enemyController_0 enemyController_shot_back");
			// As in the other MarshalAsync forms, _enemyController_0 is dereferenced only when the
			// delegate runs, not when this method is called.
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back")));
		}
	}
}
