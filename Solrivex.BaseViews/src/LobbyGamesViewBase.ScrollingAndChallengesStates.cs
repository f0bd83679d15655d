/*
 * Sends named string events to the state machines of the lobby view's child elements: a time bonus
 * button, label states, timer states, two scrolling buttons, a background controller, a challenges
 * button and a challenge tip. Most events have a pair of methods. The plain method logs the event
 * and hands a lambda to ContextMarshaller.MarshalAsync together with Game. The _Sync method either
 * logs and hands the same lambda to ContextMarshaller.Marshal, or, when marshal is false, calls
 * SendEvent directly on the calling thread. The class keeps no state of its own here; every method
 * only reads one element field, and each element's current state lives in its own state machine.
 */
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using System;

namespace Solrivex.BaseViews {
	public partial class LobbyGamesViewBase
		: Node {

		/// <summary>
		/// With the default marshal of true, this logs and hands the send to
		/// ContextMarshaller.Marshal with Game. Passing false skips both the log and the
		/// marshaller, so the event reaches _timeBonusBtn's state machine before this method
		/// returns. The "up" string goes only to this button's machine, even though the scrolling
		/// and challenges buttons are also sent an event named "up".
		/// </summary>
		public void TimeBonusBtn_up_Sync(
			bool marshal = true) {
			if (marshal) {
				Log.Info(
					"Sending event TimeBonusBtn up");
				// The lambda captures this rather than the button, so _timeBonusBtn is read when
				// the delegate runs, not when this method is called. If the field is reassigned in
				// between, the newer element receives the event.
				ContextMarshaller.Marshal(
					Game,
					() => _timeBonusBtn.StateMachine.SendEvent(
						new ParamEvent<String>("up")));
				// Without this return, the marshalled send and the direct send below would both
				// run, and "up" would be sent twice.
				return;
			}
			_timeBonusBtn.StateMachine.SendEvent(
				new ParamEvent<String>("up"));
		}

		/// <summary>
		/// The log line is written on the caller before the send is handed to
		/// ContextMarshaller.MarshalAsync. An entry in the log therefore shows that the event was
		/// queued by this method, not that the state machine acted on it.
		/// </summary>
		public void LabelStates_label_Xtra() {
			Log.Info(
				"Sending event LabelStates label_Xtra");
			ContextMarshaller.MarshalAsync(
				Game,
				() => _labelStates.StateMachine.SendEvent(
					new ParamEvent<String>("label_Xtra")));
		}
		/// <summary>
		/// Every _Sync method follows this shape. Logging happens only on the marshalled branch, so
		/// direct sends made with marshal false leave no "Sending event" entry, and the log alone
		/// does not show them.
		/// </summary>
		public void LabelStates_label_Xtra_Sync(
			bool marshal = true) {
			if (marshal) {
				Log.Info(
					"Sending event LabelStates label_Xtra");
				ContextMarshaller.Marshal(
					Game,
					() => _labelStates.StateMachine.SendEvent(
						new ParamEvent<String>("label_Xtra")));
				return;
			}
			// Each call builds a new ParamEvent<String>; the event name string is its only
			// payload, and the compiler does not check it against the state machine's events.
			_labelStates.StateMachine.SendEvent(
				new ParamEvent<String>("label_Xtra"));
		}
		/// <summary>
		/// The four LabelStates events all go to the same _labelStates machine. This class keeps no
		/// record of which label event was sent last, so any ordering rule between label_default,
		/// label_Xtra, label_Xpress and label_hide is up to the callers and the machine.
		/// </summary>
		public void LabelStates_label_default() {
			Log.Info(
				"Sending event LabelStates label_default");
			ContextMarshaller.MarshalAsync(
				Game,
				() => _labelStates.StateMachine.SendEvent(
					new ParamEvent<String>("label_default")));
		}
		public void LabelStates_label_default_Sync(
			bool marshal = true) {
			if (marshal) {
				Log.Info(
					"Sending event LabelStates label_default");
				ContextMarshaller.Marshal(
					Game,
					() => _labelStates.StateMachine.SendEvent(
						new ParamEvent<String>("label_default")));
				return;
			}
			_labelStates.StateMachine.SendEvent(
				new ParamEvent<String>("label_default"));
		}
		/// <summary>
		/// Differs from LabelStates_label_Xtra only in the event string, "label_Xpress" against
		/// "label_Xtra". The two strings are easy to confuse, and each method sends only its own.
		/// </summary>
		public void LabelStates_label_Xpress() {
			Log.Info(
				"Sending event LabelStates label_Xpress");
			ContextMarshaller.MarshalAsync(
				Game,
				() => _labelStates.StateMachine.SendEvent(
					new ParamEvent<String>("label_Xpress")));
		}
		public void LabelStates_label_Xpress_Sync(
			bool marshal = true) {
			if (marshal) {
				Log.Info(
					"Sending event LabelStates label_Xpress");
				ContextMarshaller.Marshal(
					Game,
					() => _labelStates.StateMachine.SendEvent(
						new ParamEvent<String>("label_Xpress")));
				return;
			}
			_labelStates.StateMachine.SendEvent(
				new ParamEvent<String>("label_Xpress"));
		}
		/// <summary>
		/// Sends "label_hide" to _labelStates just as the other label events are sent; hiding is
		/// not special-cased here.
		/// </summary>
		public void LabelStates_label_hide() {
			Log.Info(
				"Sending event LabelStates label_hide");
			ContextMarshaller.MarshalAsync(
				Game,
				() => _labelStates.StateMachine.SendEvent(
					new ParamEvent<String>("label_hide")));
		}
		public void LabelStates_label_hide_Sync(
			bool marshal = true) {
			if (marshal) {
				Log.Info(
					"Sending event LabelStates label_hide");
				ContextMarshaller.Marshal(
					Game,
					() => _labelStates.StateMachine.SendEvent(
						new ParamEvent<String>("label_hide")));
				return;
			}
			_labelStates.StateMachine.SendEvent(
				new ParamEvent<String>("label_hide"));
		}
		/// <summary>
		/// The timer events go to _timerStates, a machine separate from _labelStates. A timer event
		/// never changes the label machine, and a label event never changes the timer machine.
		/// </summary>
		public void timerStates_green() {
			Log.Info(
				"Sending event timerStates green");
			ContextMarshaller.MarshalAsync(
				Game,
				() => _timerStates.StateMachine.SendEvent(
					new ParamEvent<String>("green")));
		}
		/// <summary>
		/// Worked example: timerStates_green_Sync(false) writes no log and calls
		/// _timerStates.StateMachine.SendEvent with a new ParamEvent&lt;String&gt;("green") at
		/// once. timerStates_green_Sync() logs "Sending event timerStates green" and passes that
		/// same send to ContextMarshaller.Marshal.
		/// </summary>
		public void timerStates_green_Sync(
			bool marshal = true) {
			if (marshal) {
				Log.Info(
					"Sending event timerStates green");
				ContextMarshaller.Marshal(
					Game,
					() => _timerStates.StateMachine.SendEvent(
						new ParamEvent<String>("green")));
				return;
			}
			_timerStates.StateMachine.SendEvent(
				new ParamEvent<String>("green"));
		}
		/// <summary>
		/// Same path as timerStates_green, with the event string "white".
		/// </summary>
		public void timerStates_white() {
			Log.Info(
				"Sending event timerStates white");
			ContextMarshaller.MarshalAsync(
				Game,
				() => _timerStates.StateMachine.SendEvent(
					new ParamEvent<String>("white")));
		}
		public void timerStates_white_Sync(
			bool marshal = true) {
			if (marshal) {
				Log.Info(
					"Sending event timerStates white");
				ContextMarshaller.Marshal(
					Game,
					() => _timerStates.StateMachine.SendEvent(
						new ParamEvent<String>("white")));
				return;
			}
			_timerStates.StateMachine.SendEvent(
				new ParamEvent<String>("white"));
		}

		/// <summary>
		/// The four ScrollingRightBtn events (dis, up, click_sound_play, click_sound_default) all
		/// target _scrollingRightBtn. The ScrollingLeftBtn group below sends the same four strings
		/// to _scrollingLeftBtn. Because the two buttons have separate machines, sending "dis" to
		/// one sends nothing to the other.
		/// </summary>
		public void ScrollingRightBtn_dis() {
			Log.Info(
				"Sending event ScrollingRightBtn dis");
			ContextMarshaller.MarshalAsync(
				Game,
				() => _scrollingRightBtn.StateMachine.SendEvent(
					new ParamEvent<String>("dis")));
		}
		public void ScrollingRightBtn_dis_Sync(
			bool marshal = true) {
			if (marshal) {
				Log.Info(
					"Sending event ScrollingRightBtn dis");
				ContextMarshaller.Marshal(
					Game,
					() => _scrollingRightBtn.StateMachine.SendEvent(
						new ParamEvent<String>("dis")));
				return;
			}
			_scrollingRightBtn.StateMachine.SendEvent(
				new ParamEvent<String>("dis"));
		}
		/// <summary>
		/// "up" here reaches only _scrollingRightBtn, even though the same string is sent to three
		/// other buttons by other methods.
		/// </summary>
		public void ScrollingRightBtn_up() {
			Log.Info(
				"Sending event ScrollingRightBtn up");
			ContextMarshaller.MarshalAsync(
				Game,
				() => _scrollingRightBtn.StateMachine.SendEvent(
					new ParamEvent<String>("up")));
		}
		public void ScrollingRightBtn_up_Sync(
			bool marshal = true) {
			if (marshal) {
				Log.Info(
					"Sending event ScrollingRightBtn up");
				ContextMarshaller.Marshal(
					Game,
					() => _scrollingRightBtn.StateMachine.SendEvent(
						new ParamEvent<String>("up")));
				return;
			}
			_scrollingRightBtn.StateMachine.SendEvent(
				new ParamEvent<String>("up"));
		}
		/// <summary>
		/// The sound events are sent to the button's state machine like the visual events. This
		/// class plays nothing itself and only forwards the name.
		/// </summary>
		public void ScrollingRightBtn_click_sound_play() {
			Log.Info(
				"Sending event ScrollingRightBtn click_sound_play");
			ContextMarshaller.MarshalAsync(
				Game,
					() => _scrollingRightBtn.StateMachine.SendEvent(
						new ParamEvent<String>("click_sound_play")));
		}
		public void ScrollingRightBtn_click_sound_play_Sync(
			bool marshal = true) {
			if (marshal) {
				Log.Info(
					"Sending event ScrollingRightBtn click_sound_play");
				ContextMarshaller.Marshal(
					Game,
					() => _scrollingRightBtn.StateMachine.SendEvent(
						new ParamEvent<String>("click_sound_play")));
				return;
			}
			_scrollingRightBtn.StateMachine.SendEvent(
				new ParamEvent<String>("click_sound_play"));
		}
		/// <summary>
		/// Sends "click_sound_default" to _scrollingRightBtn, a separate string from
		/// "click_sound_play" on the same machine.
		/// </summary>
		public void ScrollingRightBtn_click_sound_default() {
			Log.Info(
				"Sending event ScrollingRightBtn click_sound_default");
			ContextMarshaller.MarshalAsync(
				Game,
					() => _scrollingRightBtn.StateMachine.SendEvent(
						new ParamEvent<String>("click_sound_default")));
		}
		public void ScrollingRightBtn_click_sound_default_Sync(
			bool marshal = true) {
			if (marshal) {
				Log.Info(
					"Sending event ScrollingRightBtn click_sound_default");
				ContextMarshaller.Marshal(
					Game,
					() => _scrollingRightBtn.StateMachine.SendEvent(
						new ParamEvent<String>("click_sound_default")));
				return;
			}
			_scrollingRightBtn.StateMachine.SendEvent(
				new ParamEvent<String>("click_sound_default"));
		}

		/// <summary>
		/// Mirrors ScrollingRightBtn_dis, but its lambda reads _scrollingLeftBtn, so the two
		/// scrolling buttons can be driven independently.
		/// </summary>
		public void ScrollingLeftBtn_dis() {
			Log.Info(
				"Sending event ScrollingLeftBtn dis");
			ContextMarshaller.MarshalAsync(
				Game,
				() => _scrollingLeftBtn.StateMachine.SendEvent(
					new ParamEvent<String>("dis")));
		}
		public void ScrollingLeftBtn_dis_Sync(
			bool marshal = true) {
			if (marshal) {
				Log.Info(
					"Sending event ScrollingLeftBtn dis");
				ContextMarshaller.Marshal(
					Game,
					() => _scrollingLeftBtn.StateMachine.SendEvent(
						new ParamEvent<String>("dis")));
				return;
			}
			_scrollingLeftBtn.StateMachine.SendEvent(
				new ParamEvent<String>("dis"));
		}
		/// <summary>
		/// Sends "up" to _scrollingLeftBtn only; the right button and the other buttons are not
		/// affected.
		/// </summary>
		public void ScrollingLeftBtn_up() {
			Log.Info(
				"Sending event ScrollingLeftBtn up");
			ContextMarshaller.MarshalAsync(
				Game,
				() => _scrollingLeftBtn.StateMachine.SendEvent(
					new ParamEvent<String>("up")));
		}
		public void ScrollingLeftBtn_up_Sync(
			bool marshal = true) {
			if (marshal) {
				Log.Info(
					"Sending event ScrollingLeftBtn up");
				ContextMarshaller.Marshal(
					Game,
					() => _scrollingLeftBtn.StateMachine.SendEvent(
						new ParamEvent<String>("up")));
				return;
			}
			_scrollingLeftBtn.StateMachine.SendEvent(
				new ParamEvent<String>("up"));
		}
		/// <summary>
		/// Same as the right button's click_sound_play, except for the target field and the log
		/// text, which names ScrollingLeftBtn.
		/// </summary>
		public void ScrollingLeftBtn_click_sound_play() {
			Log.Info(
				"Sending event ScrollingLeftBtn click_sound_play");
			ContextMarshaller.MarshalAsync(
				Game,
					() => _scrollingLeftBtn.StateMachine.SendEvent(
						new ParamEvent<String>("click_sound_play")));
		}
		public void ScrollingLeftBtn_click_sound_play_Sync(
			bool marshal = true) {
			if (marshal) {
				Log.Info(
					"Sending event ScrollingLeftBtn click_sound_play");
				ContextMarshaller.Marshal(
					Game,
					() => _scrollingLeftBtn.StateMachine.SendEvent(
						new ParamEvent<String>("click_sound_play")));
				return;
			}
			_scrollingLeftBtn.StateMachine.SendEvent(
				new ParamEvent<String>("click_sound_play"));
		}
		public void ScrollingLeftBtn_click_sound_default() {
			Log.Info(
				"Sending event ScrollingLeftBtn click_sound_default");
			ContextMarshaller.MarshalAsync(
				Game,
					() => _scrollingLeftBtn.StateMachine.SendEvent(
						new ParamEvent<String>("click_sound_default")));
		}
		/// <summary>
		/// With marshal false, the event reaches _scrollingLeftBtn on the caller's thread before
		/// the method returns, and no log line is written.
		/// </summary>
		public void ScrollingLeftBtn_click_sound_default_Sync(
			bool marshal = true) {
			if (marshal) {
				Log.Info(
					"Sending event ScrollingLeftBtn click_sound_default");
				ContextMarshaller.Marshal(
					Game,
					() => _scrollingLeftBtn.StateMachine.SendEvent(
						new ParamEvent<String>("click_sound_default")));
				return;
			}
			_scrollingLeftBtn.StateMachine.SendEvent(
				new ParamEvent<String>("click_sound_default"));
		}

		/// <summary>
		/// The method names repeat the prefix because the event strings themselves begin with
		/// "bgController_". Each event string is the method name minus its first "bgController_";
		/// for example, bgController_bgController_to_default sends "bgController_to_default".
		/// </summary>
		public void bgController_bgController_to_favoriteGames() {
			Log.Info(
				"Sending event bgController bgController_to_favoriteGames");
			ContextMarshaller.MarshalAsync(
				Game,
				() => _bgController.StateMachine.SendEvent(
					new ParamEvent<String>("bgController_to_favoriteGames")));
		}
		public void bgController_bgController_to_favoriteGames_Sync(
			bool marshal = true) {
			if (marshal) {
				Log.Info(
					"Sending event bgController bgController_to_favoriteGames");
				ContextMarshaller.Marshal(
					Game,
					() => _bgController.StateMachine.SendEvent(
						new ParamEvent<String>("bgController_to_favoriteGames")));
				return;
			}
			_bgController.StateMachine.SendEvent(
				new ParamEvent<String>("bgController_to_favoriteGames"));
		}
		/// <summary>
		/// "bgController_to_default" and "bgController_default" are distinct strings, each sent by
		/// its own method. This class does not link them or send one after the other.
		/// </summary>
		public void bgController_bgController_to_default() {
			Log.Info(
				"Sending event bgController bgController_to_default");
			ContextMarshaller.MarshalAsync(
				Game,
				() => _bgController.StateMachine.SendEvent(
					new ParamEvent<String>("bgController_to_default")));
		}
		public void bgController_bgController_to_default_Sync(
			bool marshal = true) {
			if (marshal) {
				Log.Info(
					"Sending event bgController bgController_to_default");
				ContextMarshaller.Marshal(
					Game,
					() => _bgController.StateMachine.SendEvent(
						new ParamEvent<String>("bgController_to_default")));
				return;
			}
			_bgController.StateMachine.SendEvent(
				new ParamEvent<String>("bgController_to_default"));
		}
		/// <summary>
		/// Sends "bgController_favoriteGames", which is a different string from
		/// "bgController_to_favoriteGames". Callers pick which of the two reaches _bgController.
		/// </summary>
		public void bgController_bgController_favoriteGames() {
			Log.Info(
				"Sending event bgController bgController_favoriteGames");
			ContextMarshaller.MarshalAsync(
				Game,
				() => _bgController.StateMachine.SendEvent(
					new ParamEvent<String>("bgController_favoriteGames")));
		}
		public void bgController_bgController_favoriteGames_Sync(
			bool marshal = true) {
			if (marshal) {
				Log.Info(
					"Sending event bgController bgController_favoriteGames");
				ContextMarshaller.Marshal(
					Game,
					() => _bgController.StateMachine.SendEvent(
						new ParamEvent<String>("bgController_favoriteGames")));
				return;
			}
			_bgController.StateMachine.SendEvent(
				new ParamEvent<String>("bgController_favoriteGames"));
		}
		/// <summary>
		/// Sends "bgController_default" to _bgController, using the same log and marshal path as
		/// the other background events.
		/// </summary>
		public void bgController_bgController_default() {
			Log.Info(
				"Sending event bgController bgController_default");
			ContextMarshaller.MarshalAsync(
				Game,
				() => _bgController.StateMachine.SendEvent(
					new ParamEvent<String>("bgController_default")));
		}
		public void bgController_bgController_default_Sync(
			bool marshal = true) {
			if (marshal) {
				Log.Info(
					"Sending event bgController bgController_default");
				ContextMarshaller.Marshal(
					Game,
					() => _bgController.StateMachine.SendEvent(
						new ParamEvent<String>("bgController_default")));
				return;
			}
			_bgController.StateMachine.SendEvent(
				new ParamEvent<String>("bgController_default"));
		}

		/// <summary>
		/// The ChallengesBtn group sends nine event strings to the single _challengesBtn machine.
		/// This method sends "uppromomult". Each method is bound to exactly one string.
		/// </summary>
		public void ChallengesBtn_uppromomult() {
			Log.Info(
				"Sending event ChallengesBtn uppromomult");
			ContextMarshaller.MarshalAsync(
				Game,
				() => _challengesBtn.StateMachine.SendEvent(
					new ParamEvent<String>("uppromomult")));
		}
		public void ChallengesBtn_uppromomult_Sync(
			bool marshal = true) {
			if (marshal) {
				Log.Info(
					"Sending event ChallengesBtn uppromomult");
				ContextMarshaller.Marshal(
					Game,
					() => _challengesBtn.StateMachine.SendEvent(
						new ParamEvent<String>("uppromomult")));
				return;
			}
			_challengesBtn.StateMachine.SendEvent(
				new ParamEvent<String>("uppromomult"));
		}
		/// <summary>
		/// "upmult" and "upmilt" (further down) are separate strings, each sent by its own method.
		/// Calling one never sends the other.
		/// </summary>
		public void ChallengesBtn_upmult() {
			Log.Info(
				"Sending event ChallengesBtn upmult");
			ContextMarshaller.MarshalAsync(
				Game,
				() => _challengesBtn.StateMachine.SendEvent(
					new ParamEvent<String>("upmult")));
		}
		public void ChallengesBtn_upmult_Sync(
			bool marshal = true) {
			if (marshal) {
				Log.Info(
					"Sending event ChallengesBtn upmult");
				ContextMarshaller.Marshal(
					Game,
					() => _challengesBtn.StateMachine.SendEvent(
						new ParamEvent<String>("upmult")));
				return;
			}
			_challengesBtn.StateMachine.SendEvent(
				new ParamEvent<String>("upmult"));
		}
		public void ChallengesBtn_uppromo() {
			Log.Info(
				"Sending event ChallengesBtn uppromo");
			ContextMarshaller.MarshalAsync(
				Game,
				() => _challengesBtn.StateMachine.SendEvent(
					new ParamEvent<String>("uppromo")));
		}
		public void ChallengesBtn_uppromo_Sync(
			bool marshal = true) {
			if (marshal) {
				Log.Info(
					"Sending event ChallengesBtn uppromo");
				ContextMarshaller.Marshal(
					Game,
					() => _challengesBtn.StateMachine.SendEvent(
						new ParamEvent<String>("uppromo")));
				return;
			}
			_challengesBtn.StateMachine.SendEvent(
				new ParamEvent<String>("uppromo"));
		}
		/// <summary>
		/// Sends the string "upmilt" exactly as written. Only a machine event with that same
		/// spelling is addressed by this method.
		/// </summary>
		public void ChallengesBtn_upmilt() {
			Log.Info(
				"Sending event ChallengesBtn upmilt");
			ContextMarshaller.MarshalAsync(
				Game,
				() => _challengesBtn.StateMachine.SendEvent(
					new ParamEvent<String>("upmilt")));
		}
		public void ChallengesBtn_upmilt_Sync(
			bool marshal = true) {
			if (marshal) {
				Log.Info(
					"Sending event ChallengesBtn upmilt");
				ContextMarshaller.Marshal(
					Game,
					() => _challengesBtn.StateMachine.SendEvent(
						new ParamEvent<String>("upmilt")));
				return;
			}
			_challengesBtn.StateMachine.SendEvent(
				new ParamEvent<String>("upmilt"));
		}
		/// <summary>
		/// Sends "dis" only to _challengesBtn. The scrolling buttons are sent "dis" by their own
		/// methods, not by this one.
		/// </summary>
		public void ChallengesBtn_dis() {
			Log.Info(
				"Sending event ChallengesBtn dis");
			ContextMarshaller.MarshalAsync(
				Game,
				() => _challengesBtn.StateMachine.SendEvent(
					new ParamEvent<String>("dis")));
		}
		public void ChallengesBtn_dis_Sync(
			bool marshal = true) {
			if (marshal) {
				Log.Info(
					"Sending event ChallengesBtn dis");
				ContextMarshaller.Marshal(
					Game,
					() => _challengesBtn.StateMachine.SendEvent(
						new ParamEvent<String>("dis")));
				return;
			}
			_challengesBtn.StateMachine.SendEvent(
				new ParamEvent<String>("dis"));
		}
		/// <summary>
		/// Sends "up" to _challengesBtn. It is separate from the uppromo, upmult and uppromomult
		/// strings sent by the methods above.
		/// </summary>
		public void ChallengesBtn_up() {
			Log.Info(
				"Sending event ChallengesBtn up");
			ContextMarshaller.MarshalAsync(
				Game,
				() => _challengesBtn.StateMachine.SendEvent(
					new ParamEvent<String>("up")));
		}
		public void ChallengesBtn_up_Sync(
			bool marshal = true) {
			if (marshal) {
				Log.Info(
					"Sending event ChallengesBtn up");
				ContextMarshaller.Marshal(
					Game,
					() => _challengesBtn.StateMachine.SendEvent(
						new ParamEvent<String>("up")));
				return;
			}
			_challengesBtn.StateMachine.SendEvent(
				new ParamEvent<String>("up"));
		}
		/// <summary>
		/// Like the scrolling buttons, the challenges button is sent its sound events through its
		/// state machine rather than by any audio call in this class.
		/// </summary>
		public void ChallengesBtn_click_sound_play() {
			Log.Info(
				"Sending event ChallengesBtn click_sound_play");
			ContextMarshaller.MarshalAsync(
				Game,
					() => _challengesBtn.StateMachine.SendEvent(
						new ParamEvent<String>("click_sound_play")));
		}
		public void ChallengesBtn_click_sound_play_Sync(
			bool marshal = true) {
			if (marshal) {
				Log.Info(
					"Sending event ChallengesBtn click_sound_play");
				ContextMarshaller.Marshal(
					Game,
					() => _challengesBtn.StateMachine.SendEvent(
						new ParamEvent<String>("click_sound_play")));
				return;
			}
			_challengesBtn.StateMachine.SendEvent(
				new ParamEvent<String>("click_sound_play"));
		}
		public void ChallengesBtn_click_sound_default() {
			Log.Info(
				"Sending event ChallengesBtn click_sound_default");
			ContextMarshaller.MarshalAsync(
				Game,
					() => _challengesBtn.StateMachine.SendEvent(
						new ParamEvent<String>("click_sound_default")));
		}
		/// <summary>
		/// With marshal false this skips both the log and ContextMarshaller, and sends
		/// "click_sound_default" straight to _challengesBtn.
		/// </summary>
		public void ChallengesBtn_click_sound_default_Sync(
			bool marshal = true) {
			if (marshal) {
				Log.Info(
					"Sending event ChallengesBtn click_sound_default");
				ContextMarshaller.Marshal(
					Game,
					() => _challengesBtn.StateMachine.SendEvent(
						new ParamEvent<String>("click_sound_default")));
				return;
			}
			_challengesBtn.StateMachine.SendEvent(
				new ParamEvent<String>("click_sound_default"));
		}

		/// <summary>
		/// The challenge tip events go to _challenge_tip. There are two paired strings: show_tip
		/// with hide_tip, and showUnavailable_tip with hideUnavailable_tip. This method only sends
		/// "show_tip" and does not first send any hide event.
		/// </summary>
		public void challenge_tip_show_tip() {
			Log.Info(
				"Sending event challenge_tip show_tip");
			ContextMarshaller.MarshalAsync(
				Game,
				() => _challenge_tip.StateMachine.SendEvent(
					new ParamEvent<String>("show_tip")));
		}
		public void challenge_tip_show_tip_Sync(
			bool marshal = true) {
			if (marshal) {
				Log.Info(
					"Sending event challenge_tip show_tip");
				ContextMarshaller.Marshal(
					Game,
					() => _challenge_tip.StateMachine.SendEvent(
						new ParamEvent<String>("show_tip")));
				return;
			}
			_challenge_tip.StateMachine.SendEvent(
				new ParamEvent<String>("show_tip"));
		}
		/// <summary>
		/// Sends "hideUnavailable_tip" on its own. It does not send "hide_tip" to _challenge_tip,
		/// so the two hide events are separate.
		/// </summary>
		public void challenge_tip_hideUnavailable_tip() {
			Log.Info(
				"Sending event challenge_tip hideUnavailable_tip");
			ContextMarshaller.MarshalAsync(
				Game,
				() => _challenge_tip.StateMachine.SendEvent(
					new ParamEvent<String>("hideUnavailable_tip")));
		}
		public void challenge_tip_hideUnavailable_tip_Sync(
			bool marshal = true) {
			if (marshal) {
				Log.Info(
					"Sending event challenge_tip hideUnavailable_tip");
				ContextMarshaller.Marshal(
					Game,
					() => _challenge_tip.StateMachine.SendEvent(
						new ParamEvent<String>("hideUnavailable_tip")));
				return;
			}
			_challenge_tip.StateMachine.SendEvent(
				new ParamEvent<String>("hideUnavailable_tip"));
		}
		/// <summary>
		/// Sends "showUnavailable_tip", a separate string from "show_tip". Which one reaches
		/// _challenge_tip depends only on which method the caller picks.
		/// </summary>
		public void challenge_tip_showUnavailable_tip() {
			Log.Info(
				"Sending event challenge_tip showUnavailable_tip");
			ContextMarshaller.MarshalAsync(
				Game,
				() => _challenge_tip.StateMachine.SendEvent(
					new ParamEvent<String>("showUnavailable_tip")));
		}
		public void challenge_tip_showUnavailable_tip_Sync(
			bool marshal = true) {
			if (marshal) {
				Log.Info(
					"Sending event challenge_tip showUnavailable_tip");
				ContextMarshaller.Marshal(
					Game,
					() => _challenge_tip.StateMachine.SendEvent(
						new ParamEvent<String>("showUnavailable_tip")));
				return;
			}
			_challenge_tip.StateMachine.SendEvent(
				new ParamEvent<String>("showUnavailable_tip"));
		}
		/// <summary>
		/// Logs and hands "hide_tip" to ContextMarshaller.MarshalAsync, like the other plain
		/// senders. Because the log text names both the element and the event, entries for the four
		/// tip events can be told apart.
		/// </summary>
		public void challenge_tip_hide_tip() {
			Log.Info(
				"Sending event challenge_tip hide_tip");
			ContextMarshaller.MarshalAsync(
				Game,
				() => _challenge_tip.StateMachine.SendEvent(
					new ParamEvent<String>("hide_tip")));
		}
	}
}
