#pragma warning disable 0436

using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Utils;
using Pulse.Input;
using Solrivex.Common.Operations;
using MetroLog;
using Newtonsoft.Json;
using System.Net.Http;
using Autofac;



namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
	public partial class RedBeardTreasuremap_2ViewBase : Pulse.Scene.Node
	{
		/// <summary>
		/// The _Sync variants exist so a caller can order a cue against its next step. With marshal
		/// true, the send runs through the game context and is waited for. With marshal false, it
		/// runs on the caller's thread and writes no log line, so pass false only when already on
		/// the game context.
		/// </summary>
		public void tooltipsWheel_tooltipsWheel_bottom_hide_Sync(bool marshal = true) {
			// The flag is the only branch in each _Sync method, and it defaults to true. A bare
			// call such as tooltipsWheel_tooltipsWheel_bottom_hide_Sync() therefore logs and goes
			// through Marshal, and only an explicit false takes the direct path below.
			if(marshal) {
				// The log entry is written on the caller's thread before Marshal is entered, so it
				// appears even if the marshalled send fails afterwards. The logged text is a
				// separate literal from the event string, and editing only one lets them drift
				// apart.
				Log.Info("Sending event tooltipsWheel tooltipsWheel_bottom_hide");
				// The lambda captures this rather than the element itself, so _tooltipsWheel is
				// read when the lambda runs, not when this method is called. If the field is
				// reassigned in between, the new element gets the cue. A fresh ParamEvent<string>
				// is built on each run of the lambda.
				ContextMarshaller.Marshal(Game, () => _tooltipsWheel.StateMachine.SendEvent (new ParamEvent<string>(
						"tooltipsWheel_bottom_hide"
					)));
			} else {
				// This direct send skips both ContextMarshaller and the log entry, so a cue sent
				// this way leaves no trace in the log.
				_tooltipsWheel.StateMachine.SendEvent (new ParamEvent<string>(
						"tooltipsWheel_bottom_hide"
					));
			}
		}
		
		/// <summary>
		/// The plain variant hands the send to the game context and returns without waiting. Cues
		/// sent back to back this way reach the state machine in the order they were queued, but
		/// the caller cannot tell when any of them has taken effect.
		/// </summary>
		public void tooltipsWheel_tooltipsWheel_bottom_show() {
			// Logging happens before queueing, so the entry marks when the cue was requested, not
			// when the state machine handled it.
			Log.Info("Sending event tooltipsWheel tooltipsWheel_bottom_show");
			// The event string must match the event name the tooltipsWheel state machine expects;
			// the method name only mirrors it. Renaming one without the other leaves the method
			// sending a cue under the old name.
			ContextMarshaller.MarshalAsync(Game, () => _tooltipsWheel.StateMachine.SendEvent (new ParamEvent<string>(
						"tooltipsWheel_bottom_show"
					)));
		}
		
		/// <summary>
		/// Waited-for form of tooltipsWheel_bottom_show. The log line is written only when marshal
		/// is true.
		/// </summary>
		public void tooltipsWheel_tooltipsWheel_bottom_show_Sync(bool marshal = true) {
			// With the default flag, calling tooltipsWheel_tooltipsWheel_bottom_hide_Sync() and
			// then this method sends hide before show. Each call returns only after its own
			// Marshal call has returned.
			if(marshal) {
				Log.Info("Sending event tooltipsWheel tooltipsWheel_bottom_show");
				ContextMarshaller.Marshal(Game, () => _tooltipsWheel.StateMachine.SendEvent (new ParamEvent<string>(
						"tooltipsWheel_bottom_show"
					)));
			} else {
				// On this path a null _tooltipsWheel or StateMachine throws NullReferenceException
				// straight to the caller. On the marshalled paths the same null is met only when
				// the lambda runs inside the marshalled call.
				_tooltipsWheel.StateMachine.SendEvent (new ParamEvent<string>(
						"tooltipsWheel_bottom_show"
					));
			}
		}
		
		/// <summary>
		/// Sends the tooltipsWheel_empty cue, kept separate from the show and hide cues.
		/// </summary>
		public void tooltipsWheel_tooltipsWheel_empty() {
			// tooltipsWheel_empty is a third event name on the same state machine. The state it
			// leads to is decided by that machine; this method only names the cue.
			Log.Info("Sending event tooltipsWheel tooltipsWheel_empty");
			// The call is a statement, so any value MarshalAsync returns is dropped here. This
			// void method gives the caller nothing to await and no way to see a failure of the
			// send.
			ContextMarshaller.MarshalAsync(Game, () => _tooltipsWheel.StateMachine.SendEvent (new ParamEvent<string>(
						"tooltipsWheel_empty"
					)));
		}
		
		/// <summary>
		/// Waited-for form of tooltipsWheel_empty. Pass false only when already running on the game
		/// context.
		/// </summary>
		public void tooltipsWheel_tooltipsWheel_empty_Sync(bool marshal = true) {
			// The three tooltipsWheel cues share this two-path shape and differ only in their
			// literals. A change to how sends are made has to be repeated in each method,
			// including its log literal.
			if(marshal) {
				Log.Info("Sending event tooltipsWheel tooltipsWheel_empty");
				ContextMarshaller.Marshal(Game, () => _tooltipsWheel.StateMachine.SendEvent (new ParamEvent<string>(
						"tooltipsWheel_empty"
					)));
			} else {
				// This branch bypasses ContextMarshaller, so SendEvent runs on whatever thread
				// made the call. Nothing in this method orders it against sends already queued
				// through MarshalAsync.
				_tooltipsWheel.StateMachine.SendEvent (new ParamEvent<string>(
						"tooltipsWheel_empty"
					));
			}
		}
		
		/// <summary>
		/// Player ship cues all go to _playerController, while the damage levels go to the separate
		/// _playerStates machine. A hit may need cues to both elements.
		/// </summary>
		public void playerController_playerController_shot_front() {
			// The log names the element as playerController and repeats it as the prefix of the
			// event string. A log search for playerController_shot_front therefore finds this
			// entry.
			Log.Info("Sending event playerController playerController_shot_front");
			// shot_front and shot_back are two separate literals sent to the same machine. Nothing
			// here maps a direction value to a name, so the caller chooses the method.
			ContextMarshaller.MarshalAsync(Game, () => _playerController.StateMachine.SendEvent (new ParamEvent<string>(
						"playerController_shot_front"
					)));
		}
		
		/// <summary>
		/// Waited-for form of shot_front. Use it when the next step depends on the cue having been
		/// sent first.
		/// </summary>
		public void playerController_playerController_shot_front_Sync(bool marshal = true) {
			// Passing marshal false sends shot_front at once on the calling thread. The default
			// true logs first and then runs the same SendEvent inside Marshal.
			if(marshal) {
				Log.Info("Sending event playerController playerController_shot_front");
				ContextMarshaller.Marshal(Game, () => _playerController.StateMachine.SendEvent (new ParamEvent<string>(
						"playerController_shot_front"
					)));
			} else {
				_playerController.StateMachine.SendEvent (new ParamEvent<string>(
						"playerController_shot_front"
					));
			}
		}
		
		/// <summary>
		/// Queued form of shot_back. The log line is written at call time, and the send itself
		/// happens when the game context runs the queued lambda.
		/// </summary>
		public void playerController_playerController_shot_back() {
			Log.Info("Sending event playerController playerController_shot_back");
			ContextMarshaller.MarshalAsync(Game, () => _playerController.StateMachine.SendEvent (new ParamEvent<string>(
						"playerController_shot_back"
					)));
		}
		
		/// <summary>
		/// Trace with marshal true: the log reads "Sending event playerController
		/// playerController_shot_back", then Marshal runs the lambda, which reads _playerController
		/// and sends a new ParamEvent carrying playerController_shot_back.
		/// </summary>
		public void playerController_playerController_shot_back_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event playerController playerController_shot_back");
				ContextMarshaller.Marshal(Game, () => _playerController.StateMachine.SendEvent (new ParamEvent<string>(
						"playerController_shot_back"
					)));
			} else {
				_playerController.StateMachine.SendEvent (new ParamEvent<string>(
						"playerController_shot_back"
					));
			}
		}
		
		/// <summary>
		/// A hit that also sets a damage level takes two calls: one to this method and one to a
		/// playerStates_ method. The order of those two calls is left to the caller.
		/// </summary>
		public void playerController_playerController_getDamage() {
			Log.Info("Sending event playerController playerController_getDamage");
			ContextMarshaller.MarshalAsync(Game, () => _playerController.StateMachine.SendEvent (new ParamEvent<string>(
						"playerController_getDamage"
					)));
		}
		
		/// <summary>
		/// Waited-for form of getDamage. Use it when the next step depends on the damage cue having
		/// been sent first.
		/// </summary>
		public void playerController_playerController_getDamage_Sync(bool marshal = true) {
			// If a damage level must follow this cue, call this with the default flag before a
			// playerStates _Sync call. Each returns only after its Marshal call does, so the two
			// sends keep that order.
			if(marshal) {
				Log.Info("Sending event playerController playerController_getDamage");
				ContextMarshaller.Marshal(Game, () => _playerController.StateMachine.SendEvent (new ParamEvent<string>(
						"playerController_getDamage"
					)));
			} else {
				_playerController.StateMachine.SendEvent (new ParamEvent<string>(
						"playerController_getDamage"
					));
			}
		}
		
		/// <summary>
		/// move carries no position or direction. The ParamEvent holds only the event name, so no
		/// movement data reaches the element through this method.
		/// </summary>
		public void playerController_playerController_move() {
			Log.Info("Sending event playerController playerController_move");
			ContextMarshaller.MarshalAsync(Game, () => _playerController.StateMachine.SendEvent (new ParamEvent<string>(
						"playerController_move"
					)));
		}
		
		/// <summary>
		/// With marshal false, the send to _playerController happens inside this call, on the
		/// caller's thread, before the method returns.
		/// </summary>
		public void playerController_playerController_move_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event playerController playerController_move");
				ContextMarshaller.Marshal(Game, () => _playerController.StateMachine.SendEvent (new ParamEvent<string>(
						"playerController_move"
					)));
			} else {
				_playerController.StateMachine.SendEvent (new ParamEvent<string>(
						"playerController_move"
					));
			}
		}
		
		/// <summary>
		/// repair is one cue on its own. repair_cycle further down is a different event name with
		/// its own pair of methods.
		/// </summary>
		public void playerController_playerController_repair() {
			Log.Info("Sending event playerController playerController_repair");
			ContextMarshaller.MarshalAsync(Game, () => _playerController.StateMachine.SendEvent (new ParamEvent<string>(
						"playerController_repair"
					)));
		}
		
		public void playerController_playerController_repair_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event playerController playerController_repair");
				ContextMarshaller.Marshal(Game, () => _playerController.StateMachine.SendEvent (new ParamEvent<string>(
						"playerController_repair"
					)));
			} else {
				_playerController.StateMachine.SendEvent (new ParamEvent<string>(
						"playerController_repair"
					));
			}
		}
		
		/// <summary>
		/// repair and repair_cycle are distinct event names. Send the one the state machine's
		/// current state accepts.
		/// </summary>
		public void playerController_playerController_repair_cycle() {
			// The logged text and the event string both end in repair_cycle. In the log, this
			// entry differs from a repair entry only by that suffix.
			Log.Info("Sending event playerController playerController_repair_cycle");
			ContextMarshaller.MarshalAsync(Game, () => _playerController.StateMachine.SendEvent (new ParamEvent<string>(
						"playerController_repair_cycle"
					)));
		}
		
		public void playerController_playerController_repair_cycle_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event playerController playerController_repair_cycle");
				ContextMarshaller.Marshal(Game, () => _playerController.StateMachine.SendEvent (new ParamEvent<string>(
						"playerController_repair_cycle"
					)));
			} else {
				_playerController.StateMachine.SendEvent (new ParamEvent<string>(
						"playerController_repair_cycle"
					));
			}
		}
		
		/// <summary>
		/// playerController_hide is a different literal from userAvatarController_hide and
		/// tooltipsWheel_bottom_hide. Every method in this file sends to exactly one element, so
		/// hiding several elements takes one call per element.
		/// </summary>
		public void playerController_playerController_hide() {
			Log.Info("Sending event playerController playerController_hide");
			ContextMarshaller.MarshalAsync(Game, () => _playerController.StateMachine.SendEvent (new ParamEvent<string>(
						"playerController_hide"
					)));
		}
		
		public void playerController_playerController_hide_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event playerController playerController_hide");
				ContextMarshaller.Marshal(Game, () => _playerController.StateMachine.SendEvent (new ParamEvent<string>(
						"playerController_hide"
					)));
			} else {
				_playerController.StateMachine.SendEvent (new ParamEvent<string>(
						"playerController_hide"
					));
			}
		}
		
		/// <summary>
		/// Each element has a _default cue alongside its animation cues.
		/// </summary>
		public void playerController_playerController_default() {
			// default is sent like any other cue, as a plain event name. What it does is decided
			// by how the state machine handles playerController_default.
			Log.Info("Sending event playerController playerController_default");
			ContextMarshaller.MarshalAsync(Game, () => _playerController.StateMachine.SendEvent (new ParamEvent<string>(
						"playerController_default"
					)));
		}
		
		public void playerController_playerController_default_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event playerController playerController_default");
				ContextMarshaller.Marshal(Game, () => _playerController.StateMachine.SendEvent (new ParamEvent<string>(
						"playerController_default"
					)));
			} else {
				_playerController.StateMachine.SendEvent (new ParamEvent<string>(
						"playerController_default"
					));
			}
		}
		
		/// <summary>
		/// Avatar cues come in show/hide/static pairs for both progress and top progress. They
		/// target one state machine, so sending two of them queues both in call order rather than
		/// merging them.
		/// </summary>
		public void userAvatarController_userAvatarController_staticTopProgress() {
			// Counting both families, _userAvatarController gets eleven cues from this file. These
			// are the six progress cues, plus showAnim, hideAnim, hide, win and default, each with
			// its own literal.
			Log.Info("Sending event userAvatarController userAvatarController_staticTopProgress");
			ContextMarshaller.MarshalAsync(Game, () => _userAvatarController.StateMachine.SendEvent (new ParamEvent<string>(
						"userAvatarController_staticTopProgress"
					)));
		}
		
		/// <summary>
		/// With marshal false, staticTopProgress is sent at once and leaves no log entry. With
		/// true, it is logged and sent through Marshal.
		/// </summary>
		public void userAvatarController_userAvatarController_staticTopProgress_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event userAvatarController userAvatarController_staticTopProgress");
				ContextMarshaller.Marshal(Game, () => _userAvatarController.StateMachine.SendEvent (new ParamEvent<string>(
						"userAvatarController_staticTopProgress"
					)));
			} else {
				_userAvatarController.StateMachine.SendEvent (new ParamEvent<string>(
						"userAvatarController_staticTopProgress"
					));
			}
		}
		
		/// <summary>
		/// showProgress sends only its name. No progress amount travels with the ParamEvent.
		/// </summary>
		public void userAvatarController_userAvatarController_showProgress() {
			Log.Info("Sending event userAvatarController userAvatarController_showProgress");
			ContextMarshaller.MarshalAsync(Game, () => _userAvatarController.StateMachine.SendEvent (new ParamEvent<string>(
						"userAvatarController_showProgress"
					)));
		}
		
		public void userAvatarController_userAvatarController_showProgress_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event userAvatarController userAvatarController_showProgress");
				ContextMarshaller.Marshal(Game, () => _userAvatarController.StateMachine.SendEvent (new ParamEvent<string>(
						"userAvatarController_showProgress"
					)));
			} else {
				_userAvatarController.StateMachine.SendEvent (new ParamEvent<string>(
						"userAvatarController_showProgress"
					));
			}
		}
		
		/// <summary>
		/// hideAnim and hide are separate literals, so calling one of these methods does not send
		/// the other's cue.
		/// </summary>
		public void userAvatarController_userAvatarController_hideAnim() {
			Log.Info("Sending event userAvatarController userAvatarController_hideAnim");
			ContextMarshaller.MarshalAsync(Game, () => _userAvatarController.StateMachine.SendEvent (new ParamEvent<string>(
						"userAvatarController_hideAnim"
					)));
		}
		
		public void userAvatarController_userAvatarController_hideAnim_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event userAvatarController userAvatarController_hideAnim");
				ContextMarshaller.Marshal(Game, () => _userAvatarController.StateMachine.SendEvent (new ParamEvent<string>(
						"userAvatarController_hideAnim"
					)));
			} else {
				_userAvatarController.StateMachine.SendEvent (new ParamEvent<string>(
						"userAvatarController_hideAnim"
					));
			}
		}
		
		/// <summary>
		/// hideTopProgress and hideProgress differ only by "Top" in the literal. Calling the wrong
		/// method sends the other cue without any error here.
		/// </summary>
		public void userAvatarController_userAvatarController_hideTopProgress() {
			Log.Info("Sending event userAvatarController userAvatarController_hideTopProgress");
			ContextMarshaller.MarshalAsync(Game, () => _userAvatarController.StateMachine.SendEvent (new ParamEvent<string>(
						"userAvatarController_hideTopProgress"
					)));
		}
		
		public void userAvatarController_userAvatarController_hideTopProgress_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event userAvatarController userAvatarController_hideTopProgress");
				ContextMarshaller.Marshal(Game, () => _userAvatarController.StateMachine.SendEvent (new ParamEvent<string>(
						"userAvatarController_hideTopProgress"
					)));
			} else {
				_userAvatarController.StateMachine.SendEvent (new ParamEvent<string>(
						"userAvatarController_hideTopProgress"
					));
			}
		}
		
		/// <summary>
		/// showAnim is sent by name alone. Nothing here checks whether hideAnim or hide was sent
		/// before it.
		/// </summary>
		public void userAvatarController_userAvatarController_showAnim() {
			Log.Info("Sending event userAvatarController userAvatarController_showAnim");
			ContextMarshaller.MarshalAsync(Game, () => _userAvatarController.StateMachine.SendEvent (new ParamEvent<string>(
						"userAvatarController_showAnim"
					)));
		}
		
		public void userAvatarController_userAvatarController_showAnim_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event userAvatarController userAvatarController_showAnim");
				ContextMarshaller.Marshal(Game, () => _userAvatarController.StateMachine.SendEvent (new ParamEvent<string>(
						"userAvatarController_showAnim"
					)));
			} else {
				_userAvatarController.StateMachine.SendEvent (new ParamEvent<string>(
						"userAvatarController_showAnim"
					));
			}
		}
		
		/// <summary>
		/// win, like every cue here, is sent each time the method is called. Nothing records an
		/// earlier send, so two calls send it twice.
		/// </summary>
		public void userAvatarController_userAvatarController_win() {
			Log.Info("Sending event userAvatarController userAvatarController_win");
			ContextMarshaller.MarshalAsync(Game, () => _userAvatarController.StateMachine.SendEvent (new ParamEvent<string>(
						"userAvatarController_win"
					)));
		}
		
		public void userAvatarController_userAvatarController_win_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event userAvatarController userAvatarController_win");
				ContextMarshaller.Marshal(Game, () => _userAvatarController.StateMachine.SendEvent (new ParamEvent<string>(
						"userAvatarController_win"
					)));
			} else {
				_userAvatarController.StateMachine.SendEvent (new ParamEvent<string>(
						"userAvatarController_win"
					));
			}
		}
		
		/// <summary>
		/// showTopProgress goes through MarshalAsync like the other plain avatar methods. The
		/// caller gets control back as soon as the send is queued.
		/// </summary>
		public void userAvatarController_userAvatarController_showTopProgress() {
			Log.Info("Sending event userAvatarController userAvatarController_showTopProgress");
			ContextMarshaller.MarshalAsync(Game, () => _userAvatarController.StateMachine.SendEvent (new ParamEvent<string>(
						"userAvatarController_showTopProgress"
					)));
		}
		
		/// <summary>
		/// Waited-for form of showTopProgress. Avatar cues sent this way reach the state machine in
		/// call order.
		/// </summary>
		public void userAvatarController_userAvatarController_showTopProgress_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event userAvatarController userAvatarController_showTopProgress");
				ContextMarshaller.Marshal(Game, () => _userAvatarController.StateMachine.SendEvent (new ParamEvent<string>(
						"userAvatarController_showTopProgress"
					)));
			} else {
				_userAvatarController.StateMachine.SendEvent (new ParamEvent<string>(
						"userAvatarController_showTopProgress"
					));
			}
		}
		
		/// <summary>
		/// userAvatarController_hide is sent on its own. A caller that also wants the progress
		/// hidden must call hideProgress or hideTopProgress as well.
		/// </summary>
		public void userAvatarController_userAvatarController_hide() {
			Log.Info("Sending event userAvatarController userAvatarController_hide");
			ContextMarshaller.MarshalAsync(Game, () => _userAvatarController.StateMachine.SendEvent (new ParamEvent<string>(
						"userAvatarController_hide"
					)));
		}
		
		public void userAvatarController_userAvatarController_hide_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event userAvatarController userAvatarController_hide");
				ContextMarshaller.Marshal(Game, () => _userAvatarController.StateMachine.SendEvent (new ParamEvent<string>(
						"userAvatarController_hide"
					)));
			} else {
				_userAvatarController.StateMachine.SendEvent (new ParamEvent<string>(
						"userAvatarController_hide"
					));
			}
		}
		
		/// <summary>
		/// hideProgress has a matching showProgress and staticProgress. The three differ only in
		/// their literal.
		/// </summary>
		public void userAvatarController_userAvatarController_hideProgress() {
			Log.Info("Sending event userAvatarController userAvatarController_hideProgress");
			ContextMarshaller.MarshalAsync(Game, () => _userAvatarController.StateMachine.SendEvent (new ParamEvent<string>(
						"userAvatarController_hideProgress"
					)));
		}
		
		public void userAvatarController_userAvatarController_hideProgress_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event userAvatarController userAvatarController_hideProgress");
				ContextMarshaller.Marshal(Game, () => _userAvatarController.StateMachine.SendEvent (new ParamEvent<string>(
						"userAvatarController_hideProgress"
					)));
			} else {
				_userAvatarController.StateMachine.SendEvent (new ParamEvent<string>(
						"userAvatarController_hideProgress"
					));
			}
		}
		
		/// <summary>
		/// staticProgress is a separate name from staticTopProgress, and each is sent by its own
		/// pair of methods.
		/// </summary>
		public void userAvatarController_userAvatarController_staticProgress() {
			Log.Info("Sending event userAvatarController userAvatarController_staticProgress");
			ContextMarshaller.MarshalAsync(Game, () => _userAvatarController.StateMachine.SendEvent (new ParamEvent<string>(
						"userAvatarController_staticProgress"
					)));
		}
		
		public void userAvatarController_userAvatarController_staticProgress_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event userAvatarController userAvatarController_staticProgress");
				ContextMarshaller.Marshal(Game, () => _userAvatarController.StateMachine.SendEvent (new ParamEvent<string>(
						"userAvatarController_staticProgress"
					)));
			} else {
				_userAvatarController.StateMachine.SendEvent (new ParamEvent<string>(
						"userAvatarController_staticProgress"
					));
			}
		}
		
		/// <summary>
		/// The avatar's default cue is userAvatarController_default. It has no link to
		/// playerController_default or the other default cues, so each element is reset by its own
		/// call.
		/// </summary>
		public void userAvatarController_userAvatarController_default() {
			Log.Info("Sending event userAvatarController userAvatarController_default");
			ContextMarshaller.MarshalAsync(Game, () => _userAvatarController.StateMachine.SendEvent (new ParamEvent<string>(
						"userAvatarController_default"
					)));
		}
		
		public void userAvatarController_userAvatarController_default_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event userAvatarController userAvatarController_default");
				ContextMarshaller.Marshal(Game, () => _userAvatarController.StateMachine.SendEvent (new ParamEvent<string>(
						"userAvatarController_default"
					)));
			} else {
				_userAvatarController.StateMachine.SendEvent (new ParamEvent<string>(
						"userAvatarController_default"
					));
			}
		}
		
		/// <summary>
		/// _expSts takes only two cues, anim and default.
		/// </summary>
		public void expSts_expSts_anim() {
			// expSts_anim is logged and then queued. A repeated call queues a second send rather
			// than replacing the first.
			Log.Info("Sending event expSts expSts_anim");
			ContextMarshaller.MarshalAsync(Game, () => _expSts.StateMachine.SendEvent (new ParamEvent<string>(
						"expSts_anim"
					)));
		}
		
		public void expSts_expSts_anim_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event expSts expSts_anim");
				ContextMarshaller.Marshal(Game, () => _expSts.StateMachine.SendEvent (new ParamEvent<string>(
						"expSts_anim"
					)));
			} else {
				_expSts.StateMachine.SendEvent (new ParamEvent<string>(
						"expSts_anim"
					));
			}
		}
		
		public void expSts_expSts_default() {
			Log.Info("Sending event expSts expSts_default");
			ContextMarshaller.MarshalAsync(Game, () => _expSts.StateMachine.SendEvent (new ParamEvent<string>(
						"expSts_default"
					)));
		}
		
		/// <summary>
		/// With marshal false, expSts_default reaches _expSts directly on the calling thread.
		/// </summary>
		public void expSts_expSts_default_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event expSts expSts_default");
				ContextMarshaller.Marshal(Game, () => _expSts.StateMachine.SendEvent (new ParamEvent<string>(
						"expSts_default"
					)));
			} else {
				_expSts.StateMachine.SendEvent (new ParamEvent<string>(
						"expSts_default"
					));
			}
		}
		
		/// <summary>
		/// Damage cues are numbered 2, 1, 0 and are separate event names, so the caller picks the
		/// level explicitly. No level is computed here.
		/// </summary>
		public void playerStates_playerStates_damage_2() {
			// The level is part of the literal, not a parameter. Adding a level such as 3 needs a
			// new pair of methods carrying its own string, since nothing here builds the name from
			// a number.
			Log.Info("Sending event playerStates playerStates_damage_2");
			ContextMarshaller.MarshalAsync(Game, () => _playerStates.StateMachine.SendEvent (new ParamEvent<string>(
						"playerStates_damage_2"
					)));
		}
		
		/// <summary>
		/// With the default flag, this logs "Sending event playerStates playerStates_damage_2" and
		/// then sends that literal through Marshal.
		/// </summary>
		public void playerStates_playerStates_damage_2_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event playerStates playerStates_damage_2");
				ContextMarshaller.Marshal(Game, () => _playerStates.StateMachine.SendEvent (new ParamEvent<string>(
						"playerStates_damage_2"
					)));
			} else {
				_playerStates.StateMachine.SendEvent (new ParamEvent<string>(
						"playerStates_damage_2"
					));
			}
		}
		
		/// <summary>
		/// damage_1 is queued like damage_2. Two quick calls to different damage methods queue two
		/// separate sends, one per call.
		/// </summary>
		public void playerStates_playerStates_damage_1() {
			Log.Info("Sending event playerStates playerStates_damage_1");
			ContextMarshaller.MarshalAsync(Game, () => _playerStates.StateMachine.SendEvent (new ParamEvent<string>(
						"playerStates_damage_1"
					)));
		}
		
		/// <summary>
		/// Waited-for form of damage_1. With marshal false, the event reaches _playerStates
		/// directly, with no log entry.
		/// </summary>
		public void playerStates_playerStates_damage_1_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event playerStates playerStates_damage_1");
				ContextMarshaller.Marshal(Game, () => _playerStates.StateMachine.SendEvent (new ParamEvent<string>(
						"playerStates_damage_1"
					)));
			} else {
				_playerStates.StateMachine.SendEvent (new ParamEvent<string>(
						"playerStates_damage_1"
					));
			}
		}
		
		/// <summary>
		/// damage_0 has the lowest number, but the number is only text in the literal. Nothing here
		/// compares, counts or clamps levels.
		/// </summary>
		public void playerStates_playerStates_damage_0() {
			Log.Info("Sending event playerStates playerStates_damage_0");
			ContextMarshaller.MarshalAsync(Game, () => _playerStates.StateMachine.SendEvent (new ParamEvent<string>(
						"playerStates_damage_0"
					)));
		}
		
		public void playerStates_playerStates_damage_0_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event playerStates playerStates_damage_0");
				ContextMarshaller.Marshal(Game, () => _playerStates.StateMachine.SendEvent (new ParamEvent<string>(
						"playerStates_damage_0"
					)));
			} else {
				_playerStates.StateMachine.SendEvent (new ParamEvent<string>(
						"playerStates_damage_0"
					));
			}
		}
		
		/// <summary>
		/// playerStates_default is a fourth literal alongside the three damage cues, sent to the
		/// same _playerStates machine.
		/// </summary>
		public void playerStates_playerStates_default() {
			Log.Info("Sending event playerStates playerStates_default");
			ContextMarshaller.MarshalAsync(Game, () => _playerStates.StateMachine.SendEvent (new ParamEvent<string>(
						"playerStates_default"
					)));
		}
		
		/// <summary>
		/// The marshal false path sends playerStates_default on the caller's thread with no log
		/// entry.
		/// </summary>
		public void playerStates_playerStates_default_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event playerStates playerStates_default");
				ContextMarshaller.Marshal(Game, () => _playerStates.StateMachine.SendEvent (new ParamEvent<string>(
						"playerStates_default"
					)));
			} else {
				_playerStates.StateMachine.SendEvent (new ParamEvent<string>(
						"playerStates_default"
					));
			}
		}
		
		/// <summary>
		/// The element field is _playerControllershipGlowController, but the event strings use the
		/// shipGlowController_ prefix. The string sent is what the state machine sees, not the
		/// method or field name.
		/// </summary>
		public void playerControllershipGlowController_shipGlowController_hide_anim() {
			// The log names the element as playerControllershipGlowController, while the event
			// carries shipGlowController_. A log search by element field name therefore finds the
			// entry, and a search by event prefix does too.
			Log.Info("Sending event playerControllershipGlowController shipGlowController_hide_anim");
			ContextMarshaller.MarshalAsync(Game, () => _playerControllershipGlowController.StateMachine.SendEvent (new ParamEvent<string>(
						"shipGlowController_hide_anim"
					)));
		}
		
		/// <summary>
		/// Waited-for form of hide_anim for the ship glow. Its string still uses the
		/// shipGlowController_ prefix.
		/// </summary>
		public void playerControllershipGlowController_shipGlowController_hide_anim_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event playerControllershipGlowController shipGlowController_hide_anim");
				ContextMarshaller.Marshal(Game, () => _playerControllershipGlowController.StateMachine.SendEvent (new ParamEvent<string>(
						"shipGlowController_hide_anim"
					)));
			} else {
				_playerControllershipGlowController.StateMachine.SendEvent (new ParamEvent<string>(
						"shipGlowController_hide_anim"
					));
			}
		}
		
		/// <summary>
		/// show_anim is queued through MarshalAsync. Its log line uses the same element and event
		/// text as its _Sync form below.
		/// </summary>
		public void playerControllershipGlowController_shipGlowController_show_anim() {
			Log.Info("Sending event playerControllershipGlowController shipGlowController_show_anim");
			ContextMarshaller.MarshalAsync(Game, () => _playerControllershipGlowController.StateMachine.SendEvent (new ParamEvent<string>(
						"shipGlowController_show_anim"
					)));
		}
		
		/// <summary>
		/// With marshal true, shipGlowController_show_anim is logged and sent through Marshal. With
		/// false, it is sent directly to _playerControllershipGlowController.
		/// </summary>
		public void playerControllershipGlowController_shipGlowController_show_anim_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event playerControllershipGlowController shipGlowController_show_anim");
				ContextMarshaller.Marshal(Game, () => _playerControllershipGlowController.StateMachine.SendEvent (new ParamEvent<string>(
						"shipGlowController_show_anim"
					)));
			} else {
				_playerControllershipGlowController.StateMachine.SendEvent (new ParamEvent<string>(
						"shipGlowController_show_anim"
					));
			}
		}
		
		/// <summary>
		/// show and show_anim are distinct event names, as are hide_anim and empty. Sending one
		/// does not imply the other.
		/// </summary>
		public void playerControllershipGlowController_shipGlowController_show() {
			Log.Info("Sending event playerControllershipGlowController shipGlowController_show");
			ContextMarshaller.MarshalAsync(Game, () => _playerControllershipGlowController.StateMachine.SendEvent (new ParamEvent<string>(
						"shipGlowController_show"
					)));
		}
		
		public void playerControllershipGlowController_shipGlowController_show_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event playerControllershipGlowController shipGlowController_show");
				ContextMarshaller.Marshal(Game, () => _playerControllershipGlowController.StateMachine.SendEvent (new ParamEvent<string>(
						"shipGlowController_show"
					)));
			} else {
				_playerControllershipGlowController.StateMachine.SendEvent (new ParamEvent<string>(
						"shipGlowController_show"
					));
			}
		}
		
		/// <summary>
		/// shipGlowController_empty goes to the ship glow machine only, not to _tooltipsWheel. Its
		/// literal differs from tooltipsWheel_empty by prefix.
		/// </summary>
		public void playerControllershipGlowController_shipGlowController_empty() {
			Log.Info("Sending event playerControllershipGlowController shipGlowController_empty");
			ContextMarshaller.MarshalAsync(Game, () => _playerControllershipGlowController.StateMachine.SendEvent (new ParamEvent<string>(
						"shipGlowController_empty"
					)));
		}
		
		/// <summary>
		/// The default flag logs and marshals shipGlowController_empty. Passing false sends it
		/// directly and writes no log line.
		/// </summary>
		public void playerControllershipGlowController_shipGlowController_empty_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event playerControllershipGlowController shipGlowController_empty");
				ContextMarshaller.Marshal(Game, () => _playerControllershipGlowController.StateMachine.SendEvent (new ParamEvent<string>(
						"shipGlowController_empty"
					)));
			} else {
				_playerControllershipGlowController.StateMachine.SendEvent (new ParamEvent<string>(
						"shipGlowController_empty"
					));
			}
		}
		
		/// <summary>
		/// The target element carries the index 0, but the event name has no index. Another enemy
		/// element would receive the same event string through its own field.
		/// </summary>
		public void enemyController_0_enemyController_shot_back() {
			// The log keeps the index as enemyController_0, while the event string does not. Only
			// the log line tells which enemy field received the cue.
			Log.Info("Sending event enemyController_0 enemyController_shot_back");
			// Queued like the other plain variants. No waited-for or direct form of this cue
			// appears alongside it.
			ContextMarshaller.MarshalAsync(Game, () => _enemyController_0.StateMachine.SendEvent (new ParamEvent<string>(
						"enemyController_shot_back"
					)));
		}
	}
}
