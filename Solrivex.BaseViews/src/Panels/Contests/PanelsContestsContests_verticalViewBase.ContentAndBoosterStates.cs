/*
 * Forwards named string events to the UI state machines behind eight fields of the vertical
 * contests panel: content text, tutorial booster player, active booster, place indicator, win
 * text, booster feature, booster button and top booster tutorial. Most events come in pairs. The
 * plain method logs and hands the send to ContextMarshaller.MarshalAsync with Game. The _Sync
 * method either logs and routes through ContextMarshaller.Marshal, or, with marshal set to false,
 * sends directly without logging. No method keeps state of its own, and every send builds a fresh
 * ParamEvent<string> whose payload is the event name.
 */
using MetroLog;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Utils;
using Pulse;
namespace Solrivex.BaseViews.Panels.Contests {
	#pragma warning disable 109

	public partial class PanelsContestsContests_verticalViewBase : Node {
		/// <summary>
		/// The method returns void and discards whatever MarshalAsync returns. The caller therefore
		/// has nothing to wait on and cannot tell from here when or whether no_top reached the
		/// state machine. Because the lambda captures this, _contenttextStates is read when the
		/// marshalled delegate runs, not when this method is called.
		/// </summary>
		public void contenttextStates_no_top() {
			Log.Info("Sending event contenttextStates no_top");
			ContextMarshaller.MarshalAsync(Game, () => _contenttextStates.StateMachine.SendEvent(new ParamEvent<string>("no_top")));
		}

		/// <summary>
		/// marshal defaults to true, which logs and sends through ContextMarshaller.Marshal with
		/// Game. Passing false skips both the log line and the marshaller and calls SendEvent on
		/// whatever thread calls this method. The event string is the same in both branches, so the
		/// flag changes only the route and the logging.
		/// </summary>
		public void contenttextStates_no_top_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event contenttextStates no_top");
			ContextMarshaller.Marshal(Game, () => _contenttextStates.StateMachine.SendEvent(new ParamEvent<string>("no_top")));
			} else {
			_contenttextStates.StateMachine.SendEvent(new ParamEvent<string>("no_top"));
			}
		}

		/// <summary>
		/// Works like the no_top pair. The string literal is the only thing that tells these
		/// methods apart, and in this form it appears twice: once in the log text and once in the
		/// sent event.
		/// </summary>
		public void contenttextStates_no_percent() {
			Log.Info("Sending event contenttextStates no_percent");
			ContextMarshaller.MarshalAsync(Game, () => _contenttextStates.StateMachine.SendEvent(new ParamEvent<string>("no_percent")));
		}

		/// <summary>
		/// no_percent appears three times here: in the log message, the marshalled send and the
		/// direct send. Renaming the event means changing all three, or the log will disagree with
		/// what is actually sent.
		/// </summary>
		public void contenttextStates_no_percent_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event contenttextStates no_percent");
			ContextMarshaller.Marshal(Game, () => _contenttextStates.StateMachine.SendEvent(new ParamEvent<string>("no_percent")));
			} else {
			_contenttextStates.StateMachine.SendEvent(new ParamEvent<string>("no_percent"));
			}
		}

		/// <summary>
		/// Sends default_multiplier to the same content text state machine as no_top and
		/// no_percent, through the deferred marshalled route. Each call allocates a new
		/// ParamEvent&lt;string&gt;, so repeated calls send separate, equal events.
		/// </summary>
		public void contenttextStates_default_multiplier() {
			Log.Info("Sending event contenttextStates default_multiplier");
			ContextMarshaller.MarshalAsync(Game, () => _contenttextStates.StateMachine.SendEvent(new ParamEvent<string>("default_multiplier")));
		}

		/// <summary>
		/// With marshal false, the send happens immediately on the current thread and leaves no log
		/// entry. A trace of default_multiplier therefore only shows calls that took the marshalled
		/// branch or came through the plain method.
		/// </summary>
		public void contenttextStates_default_multiplier_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event contenttextStates default_multiplier");
			ContextMarshaller.Marshal(Game, () => _contenttextStates.StateMachine.SendEvent(new ParamEvent<string>("default_multiplier")));
			} else {
			_contenttextStates.StateMachine.SendEvent(new ParamEvent<string>("default_multiplier"));
			}
		}

		/// <summary>
		/// Targets a different field, _contentTutorialBoosterPlayer, with the event show. The log
		/// text names the target and the event exactly as the method name does, so each log line
		/// points back to one method.
		/// </summary>
		public void contentTutorialBoosterPlayer_show() {
			Log.Info("Sending event contentTutorialBoosterPlayer show");
			ContextMarshaller.MarshalAsync(Game, () => _contentTutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		/// <summary>
		/// Synchronous counterpart for show on the tutorial booster player. When marshal is true,
		/// Marshal is used instead of MarshalAsync; when false, the event goes straight to the
		/// state machine with no Game involvement.
		/// </summary>
		public void contentTutorialBoosterPlayer_show_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event contentTutorialBoosterPlayer show");
			ContextMarshaller.Marshal(Game, () => _contentTutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string>("show")));
			} else {
			_contentTutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}

		/// <summary>
		/// hide pairs with show on the same tutorial booster player field. Nothing here remembers
		/// which of the two was sent last, so calling hide twice sends two hide events.
		/// </summary>
		public void contentTutorialBoosterPlayer_hide() {
			Log.Info("Sending event contentTutorialBoosterPlayer hide");
			ContextMarshaller.MarshalAsync(Game, () => _contentTutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		/// <summary>
		/// Same branching as the other _Sync methods. Only the marshalled branch logs, so an
		/// unmarshalled hide is invisible in the log.
		/// </summary>
		public void contentTutorialBoosterPlayer_hide_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event contentTutorialBoosterPlayer hide");
			ContextMarshaller.Marshal(Game, () => _contentTutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			} else {
			_contentTutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		/// <summary>
		/// show for _contentActiveBooster reuses the same event string as the tutorial booster
		/// player, but goes to a separate state machine. The field, not the string, decides which
		/// element reacts.
		/// </summary>
		public void contentActiveBooster_show() {
			Log.Info("Sending event contentActiveBooster show");
			ContextMarshaller.MarshalAsync(Game, () => _contentActiveBooster.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		/// <summary>
		/// Synchronous show for the active booster. With the default marshal true, the call goes
		/// through ContextMarshaller.Marshal with Game rather than the async variant.
		/// </summary>
		public void contentActiveBooster_show_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event contentActiveBooster show");
			ContextMarshaller.Marshal(Game, () => _contentActiveBooster.StateMachine.SendEvent(new ParamEvent<string>("show")));
			} else {
			_contentActiveBooster.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}

		/// <summary>
		/// Deferred hide for the active booster, built the same way as its show counterpart.
		/// </summary>
		public void contentActiveBooster_hide() {
			Log.Info("Sending event contentActiveBooster hide");
			ContextMarshaller.MarshalAsync(Game, () => _contentActiveBooster.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		/// <summary>
		/// With marshal false, hide is sent directly and unlogged; the marshalled branch logs first
		/// and then sends.
		/// </summary>
		public void contentActiveBooster_hide_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event contentActiveBooster hide");
			ContextMarshaller.Marshal(Game, () => _contentActiveBooster.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			} else {
			_contentActiveBooster.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		/// <summary>
		/// _contentPlaceIndicatorStates receives the largest set of events in this class. These are
		/// first, second and third, each with minimized and maximized variants, plus player,
		/// player_multiplier, player_minimized and hide. Each method is an independent send, and
		/// none checks the indicator's current state first. Any ordering between these events is
		/// left to the caller.
		/// </summary>
		public void contentPlaceIndicatorStates_second_minimized() {
			Log.Info("Sending event contentPlaceIndicatorStates second_minimized");
			ContextMarshaller.MarshalAsync(Game, () => _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("second_minimized")));
		}

		/// <summary>
		/// Synchronous second_minimized; the flag picks the marshalled and logged route or the
		/// direct, unlogged one.
		/// </summary>
		public void contentPlaceIndicatorStates_second_minimized_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event contentPlaceIndicatorStates second_minimized");
			ContextMarshaller.Marshal(Game, () => _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("second_minimized")));
			} else {
			_contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("second_minimized"));
			}
		}

		/// <summary>
		/// Deferred first_minimized for the place indicator.
		/// </summary>
		public void contentPlaceIndicatorStates_first_minimized() {
			Log.Info("Sending event contentPlaceIndicatorStates first_minimized");
			ContextMarshaller.MarshalAsync(Game, () => _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("first_minimized")));
		}

		/// <summary>
		/// Synchronous first_minimized, with the same two branches as the other _Sync methods.
		/// </summary>
		public void contentPlaceIndicatorStates_first_minimized_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event contentPlaceIndicatorStates first_minimized");
			ContextMarshaller.Marshal(Game, () => _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("first_minimized")));
			} else {
			_contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("first_minimized"));
			}
		}

		/// <summary>
		/// Deferred player_multiplier. This string is distinct from default_multiplier, which goes
		/// to the content text state machine instead.
		/// </summary>
		public void contentPlaceIndicatorStates_player_multiplier() {
			Log.Info("Sending event contentPlaceIndicatorStates player_multiplier");
			ContextMarshaller.MarshalAsync(Game, () => _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player_multiplier")));
		}

		/// <summary>
		/// Synchronous player_multiplier on the place indicator.
		/// </summary>
		public void contentPlaceIndicatorStates_player_multiplier_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event contentPlaceIndicatorStates player_multiplier");
			ContextMarshaller.Marshal(Game, () => _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player_multiplier")));
			} else {
			_contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player_multiplier"));
			}
		}

		/// <summary>
		/// Deferred player event. The string player is also the prefix of player_multiplier and
		/// player_minimized, but each is sent as a whole literal.
		/// </summary>
		public void contentPlaceIndicatorStates_player() {
			Log.Info("Sending event contentPlaceIndicatorStates player");
			ContextMarshaller.MarshalAsync(Game, () => _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player")));
		}

		/// <summary>
		/// Synchronous player event on the place indicator.
		/// </summary>
		public void contentPlaceIndicatorStates_player_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event contentPlaceIndicatorStates player");
			ContextMarshaller.Marshal(Game, () => _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player")));
			} else {
			_contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player"));
			}
		}

		/// <summary>
		/// Deferred first_maximized, the counterpart of first_minimized.
		/// </summary>
		public void contentPlaceIndicatorStates_first_maximized() {
			Log.Info("Sending event contentPlaceIndicatorStates first_maximized");
			ContextMarshaller.MarshalAsync(Game, () => _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("first_maximized")));
		}

		/// <summary>
		/// Synchronous first_maximized.
		/// </summary>
		public void contentPlaceIndicatorStates_first_maximized_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event contentPlaceIndicatorStates first_maximized");
			ContextMarshaller.Marshal(Game, () => _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("first_maximized")));
			} else {
			_contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("first_maximized"));
			}
		}

		/// <summary>
		/// Deferred third_maximized.
		/// </summary>
		public void contentPlaceIndicatorStates_third_maximized() {
			Log.Info("Sending event contentPlaceIndicatorStates third_maximized");
			ContextMarshaller.MarshalAsync(Game, () => _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("third_maximized")));
		}

		/// <summary>
		/// Synchronous third_maximized.
		/// </summary>
		public void contentPlaceIndicatorStates_third_maximized_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event contentPlaceIndicatorStates third_maximized");
			ContextMarshaller.Marshal(Game, () => _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("third_maximized")));
			} else {
			_contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("third_maximized"));
			}
		}

		/// <summary>
		/// Deferred third_minimized.
		/// </summary>
		public void contentPlaceIndicatorStates_third_minimized() {
			Log.Info("Sending event contentPlaceIndicatorStates third_minimized");
			ContextMarshaller.MarshalAsync(Game, () => _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("third_minimized")));
		}

		/// <summary>
		/// Synchronous third_minimized.
		/// </summary>
		public void contentPlaceIndicatorStates_third_minimized_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event contentPlaceIndicatorStates third_minimized");
			ContextMarshaller.Marshal(Game, () => _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("third_minimized")));
			} else {
			_contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("third_minimized"));
			}
		}

		/// <summary>
		/// Deferred player_minimized for the place indicator.
		/// </summary>
		public void contentPlaceIndicatorStates_player_minimized() {
			Log.Info("Sending event contentPlaceIndicatorStates player_minimized");
			ContextMarshaller.MarshalAsync(Game, () => _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player_minimized")));
		}

		/// <summary>
		/// Synchronous player_minimized.
		/// </summary>
		public void contentPlaceIndicatorStates_player_minimized_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event contentPlaceIndicatorStates player_minimized");
			ContextMarshaller.Marshal(Game, () => _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player_minimized")));
			} else {
			_contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player_minimized"));
			}
		}

		/// <summary>
		/// Deferred second_maximized, the counterpart of second_minimized.
		/// </summary>
		public void contentPlaceIndicatorStates_second_maximized() {
			Log.Info("Sending event contentPlaceIndicatorStates second_maximized");
			ContextMarshaller.MarshalAsync(Game, () => _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("second_maximized")));
		}

		/// <summary>
		/// Synchronous second_maximized.
		/// </summary>
		public void contentPlaceIndicatorStates_second_maximized_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event contentPlaceIndicatorStates second_maximized");
			ContextMarshaller.Marshal(Game, () => _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("second_maximized")));
			} else {
			_contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("second_maximized"));
			}
		}

		/// <summary>
		/// Deferred hide for the place indicator, separate from the hide events sent to the two
		/// booster fields above.
		/// </summary>
		public void contentPlaceIndicatorStates_hide() {
			Log.Info("Sending event contentPlaceIndicatorStates hide");
			ContextMarshaller.MarshalAsync(Game, () => _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		/// <summary>
		/// Synchronous hide for the place indicator.
		/// </summary>
		public void contentPlaceIndicatorStates_hide_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event contentPlaceIndicatorStates hide");
			ContextMarshaller.Marshal(Game, () => _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			} else {
			_contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		/// <summary>
		/// _winText uses hide_text and show_text, so its event strings differ from the plain hide
		/// and show used by the booster fields.
		/// </summary>
		public void winText_hide_text() {
			Log.Info("Sending event winText hide_text");
			ContextMarshaller.MarshalAsync(Game, () => _winText.StateMachine.SendEvent(new ParamEvent<string>("hide_text")));
		}

		/// <summary>
		/// Synchronous hide_text; skipping marshalling also skips the log entry.
		/// </summary>
		public void winText_hide_text_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event winText hide_text");
			ContextMarshaller.Marshal(Game, () => _winText.StateMachine.SendEvent(new ParamEvent<string>("hide_text")));
			} else {
			_winText.StateMachine.SendEvent(new ParamEvent<string>("hide_text"));
			}
		}

		/// <summary>
		/// Deferred show_text on the win text state machine.
		/// </summary>
		public void winText_show_text() {
			Log.Info("Sending event winText show_text");
			ContextMarshaller.MarshalAsync(Game, () => _winText.StateMachine.SendEvent(new ParamEvent<string>("show_text")));
		}

		/// <summary>
		/// Synchronous show_text.
		/// </summary>
		public void winText_show_text_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event winText show_text");
			ContextMarshaller.Marshal(Game, () => _winText.StateMachine.SendEvent(new ParamEvent<string>("show_text")));
			} else {
			_winText.StateMachine.SendEvent(new ParamEvent<string>("show_text"));
			}
		}

		/// <summary>
		/// The method prefix BoosterFeatureStates is capitalized while the field is
		/// _boosterFeatureStates. The camel-case event names boosterOff and boosterOn are passed
		/// exactly as written.
		/// </summary>
		public void BoosterFeatureStates_boosterOff() {
			Log.Info("Sending event BoosterFeatureStates boosterOff");
			ContextMarshaller.MarshalAsync(Game, () => _boosterFeatureStates.StateMachine.SendEvent(new ParamEvent<string>("boosterOff")));
		}

		/// <summary>
		/// Synchronous boosterOff, with the same marshal flag behaviour as the rest.
		/// </summary>
		public void BoosterFeatureStates_boosterOff_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event BoosterFeatureStates boosterOff");
			ContextMarshaller.Marshal(Game, () => _boosterFeatureStates.StateMachine.SendEvent(new ParamEvent<string>("boosterOff")));
			} else {
			_boosterFeatureStates.StateMachine.SendEvent(new ParamEvent<string>("boosterOff"));
			}
		}

		/// <summary>
		/// Deferred boosterOn for the booster feature state machine.
		/// </summary>
		public void BoosterFeatureStates_boosterOn() {
			Log.Info("Sending event BoosterFeatureStates boosterOn");
			ContextMarshaller.MarshalAsync(Game, () => _boosterFeatureStates.StateMachine.SendEvent(new ParamEvent<string>("boosterOn")));
		}

		/// <summary>
		/// Synchronous boosterOn.
		/// </summary>
		public void BoosterFeatureStates_boosterOn_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event BoosterFeatureStates boosterOn");
			ContextMarshaller.Marshal(Game, () => _boosterFeatureStates.StateMachine.SendEvent(new ParamEvent<string>("boosterOn")));
			} else {
			_boosterFeatureStates.StateMachine.SendEvent(new ParamEvent<string>("boosterOn"));
			}
		}

		/// <summary>
		/// _boosterBtn takes four events: up, up_noCircle, up_empty and timer. Each is a full
		/// literal rather than up combined with a suffix.
		/// </summary>
		public void BoosterBtn_up_noCircle() {
			Log.Info("Sending event BoosterBtn up_noCircle");
			ContextMarshaller.MarshalAsync(Game, () => _boosterBtn.StateMachine.SendEvent(new ParamEvent<string>("up_noCircle")));
		}

		/// <summary>
		/// Synchronous up_noCircle on the booster button.
		/// </summary>
		public void BoosterBtn_up_noCircle_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event BoosterBtn up_noCircle");
			ContextMarshaller.Marshal(Game, () => _boosterBtn.StateMachine.SendEvent(new ParamEvent<string>("up_noCircle")));
			} else {
			_boosterBtn.StateMachine.SendEvent(new ParamEvent<string>("up_noCircle"));
			}
		}

		/// <summary>
		/// Deferred up_empty.
		/// </summary>
		public void BoosterBtn_up_empty() {
			Log.Info("Sending event BoosterBtn up_empty");
			ContextMarshaller.MarshalAsync(Game, () => _boosterBtn.StateMachine.SendEvent(new ParamEvent<string>("up_empty")));
		}

		/// <summary>
		/// Synchronous up_empty.
		/// </summary>
		public void BoosterBtn_up_empty_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event BoosterBtn up_empty");
			ContextMarshaller.Marshal(Game, () => _boosterBtn.StateMachine.SendEvent(new ParamEvent<string>("up_empty")));
			} else {
			_boosterBtn.StateMachine.SendEvent(new ParamEvent<string>("up_empty"));
			}
		}

		/// <summary>
		/// Deferred timer on the booster button. The string is sent as-is; no time value travels
		/// with it.
		/// </summary>
		public void BoosterBtn_timer() {
			Log.Info("Sending event BoosterBtn timer");
			ContextMarshaller.MarshalAsync(Game, () => _boosterBtn.StateMachine.SendEvent(new ParamEvent<string>("timer")));
		}

		/// <summary>
		/// Synchronous timer.
		/// </summary>
		public void BoosterBtn_timer_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event BoosterBtn timer");
			ContextMarshaller.Marshal(Game, () => _boosterBtn.StateMachine.SendEvent(new ParamEvent<string>("timer")));
			} else {
			_boosterBtn.StateMachine.SendEvent(new ParamEvent<string>("timer"));
			}
		}

		/// <summary>
		/// Deferred plain up on the booster button.
		/// </summary>
		public void BoosterBtn_up() {
			Log.Info("Sending event BoosterBtn up");
			ContextMarshaller.MarshalAsync(Game, () => _boosterBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		/// <summary>
		/// Synchronous plain up.
		/// </summary>
		public void BoosterBtn_up_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event BoosterBtn up");
			ContextMarshaller.Marshal(Game, () => _boosterBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			} else {
			_boosterBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

		/// <summary>
		/// _tutorialBoosterTop takes the toast events toastCloseToTop, toastBoosterEnded,
		/// toastLosingTeam and toastActivateFreeBooster, plus tutorialBooster.
		/// </summary>
		public void TutorialBoosterTop_toastCloseToTop() {
			Log.Info("Sending event TutorialBoosterTop toastCloseToTop");
			ContextMarshaller.MarshalAsync(Game, () => _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastCloseToTop")));
		}

		/// <summary>
		/// Synchronous toastCloseToTop.
		/// </summary>
		public void TutorialBoosterTop_toastCloseToTop_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event TutorialBoosterTop toastCloseToTop");
			ContextMarshaller.Marshal(Game, () => _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastCloseToTop")));
			} else {
			_tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastCloseToTop"));
			}
		}

		/// <summary>
		/// Deferred toastBoosterEnded.
		/// </summary>
		public void TutorialBoosterTop_toastBoosterEnded() {
			Log.Info("Sending event TutorialBoosterTop toastBoosterEnded");
			ContextMarshaller.MarshalAsync(Game, () => _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastBoosterEnded")));
		}

		/// <summary>
		/// Synchronous toastBoosterEnded.
		/// </summary>
		public void TutorialBoosterTop_toastBoosterEnded_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event TutorialBoosterTop toastBoosterEnded");
			ContextMarshaller.Marshal(Game, () => _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastBoosterEnded")));
			} else {
			_tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastBoosterEnded"));
			}
		}

		/// <summary>
		/// Deferred toastLosingTeam.
		/// </summary>
		public void TutorialBoosterTop_toastLosingTeam() {
			Log.Info("Sending event TutorialBoosterTop toastLosingTeam");
			ContextMarshaller.MarshalAsync(Game, () => _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastLosingTeam")));
		}

		/// <summary>
		/// Synchronous toastLosingTeam.
		/// </summary>
		public void TutorialBoosterTop_toastLosingTeam_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event TutorialBoosterTop toastLosingTeam");
			ContextMarshaller.Marshal(Game, () => _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastLosingTeam")));
			} else {
			_tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastLosingTeam"));
			}
		}

		/// <summary>
		/// Deferred toastActivateFreeBooster.
		/// </summary>
		public void TutorialBoosterTop_toastActivateFreeBooster() {
			Log.Info("Sending event TutorialBoosterTop toastActivateFreeBooster");
			ContextMarshaller.MarshalAsync(Game, () => _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastActivateFreeBooster")));
		}

		/// <summary>
		/// Synchronous toastActivateFreeBooster.
		/// </summary>
		public void TutorialBoosterTop_toastActivateFreeBooster_Sync(bool marshal = true) {
			if (marshal) {
			Log.Info("Sending event TutorialBoosterTop toastActivateFreeBooster");
			ContextMarshaller.Marshal(Game, () => _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastActivateFreeBooster")));
			} else {
			_tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastActivateFreeBooster"));
			}
		}

		/// <summary>
		/// Unlike every other event in this class, tutorialBooster has only this deferred
		/// MarshalAsync form and no _Sync method beside it.
		/// </summary>
		public void TutorialBoosterTop_tutorialBooster() {
			Log.Info("Sending event TutorialBoosterTop tutorialBooster");
			ContextMarshaller.MarshalAsync(Game, () => _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("tutorialBooster")));
		}
	}
}
