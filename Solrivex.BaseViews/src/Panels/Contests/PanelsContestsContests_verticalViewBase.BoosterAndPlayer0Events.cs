/*
 * Forwards named events to the state machines of scene nodes held in fields of this Node-derived
 * view, with one private method per target and event name. Each method builds a fresh
 * ParamEvent<string> carrying a literal event name and passes it to SendEvent on that field's
 * StateMachine. None of them take arguments, return a value or check anything first. Most methods
 * come in pairs, a plain name and an Event-suffixed name, and both members of a pair send the same
 * literal to the same field. ContentPlaceIndicatorStatesPlayerMultiplierEvent at the start and
 * Player1Hide at the end have no partner in this file. The fields are shared with the rest of the
 * partial class, and each must be assigned before any method that reads it runs, since a null
 * field throws NullReferenceException.
 */
using Pulse;
using Pulse.Scene;
using MetroLog;
using Solrivex.Common;
using Pulse.Events;

namespace Solrivex.BaseViews.Panels.Contests
{
	public partial class PanelsContestsContests_verticalViewBase : Node
	{
		/// <summary>
		/// This is the only method in the file that sends player_multiplier to
		/// _contentPlaceIndicatorStates, so it has no plain-named twin to keep in step with.
		/// </summary>
		private void ContentPlaceIndicatorStatesPlayerMultiplierEvent()
		{
			// A new ParamEvent is allocated on every call, so repeated calls send separate event
			// objects. The string literal is the whole payload, and its exact spelling decides
			// which event the state machine receives.
			_contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player_multiplier"));
		}

		/// <summary>
		/// The content place indicator also gets player, first_maximized, third_maximized,
		/// third_minimized, player_minimized, second_maximized and hide here. Each of those has two
		/// methods that differ only in name.
		/// </summary>
		private void ContentPlaceIndicatorStatesPlayer()
		{
			_contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player"));
		}

		/// <summary>
		/// Same body as ContentPlaceIndicatorStatesPlayer. If the literal is edited in one and not
		/// the other, the two names would send different events.
		/// </summary>
		private void ContentPlaceIndicatorStatesPlayerEvent()
		{
			_contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player"));
		}

		private void ContentPlaceIndicatorStatesFirstMaximized()
		{
			// Place-indicator literals use snake_case, while the booster and tutorial targets
			// further down use camelCase, so each target's spelling has to be copied exactly.
			_contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("first_maximized"));
		}

		private void ContentPlaceIndicatorStatesFirstMaximizedEvent()
		{
			_contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("first_maximized"));
		}

		private void ContentPlaceIndicatorStatesThirdMaximized()
		{
			// third_maximized and third_minimized are separate literals. Sending one does not send
			// the other, and nothing here reads the current state before sending.
			_contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("third_maximized"));
		}

		private void ContentPlaceIndicatorStatesThirdMaximizedEvent()
		{
			_contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("third_maximized"));
		}

		private void ContentPlaceIndicatorStatesThirdMinimized()
		{
			_contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("third_minimized"));
		}

		private void ContentPlaceIndicatorStatesThirdMinimizedEvent()
		{
			_contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("third_minimized"));
		}

		private void ContentPlaceIndicatorStatesPlayerMinimized()
		{
			// player_minimized is a different literal from player. Whether re-sending the state
			// the machine is already in has any effect is left entirely to StateMachine.
			_contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player_minimized"));
		}

		private void ContentPlaceIndicatorStatesPlayerMinimizedEvent()
		{
			_contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player_minimized"));
		}

		private void ContentPlaceIndicatorStatesSecondMaximized()
		{
			_contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("second_maximized"));
		}

		private void ContentPlaceIndicatorStatesSecondMaximizedEvent()
		{
			_contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("second_maximized"));
		}

		private void ContentPlaceIndicatorStatesHide()
		{
			// The literal "hide" is also sent by Player0Hide, Player0TutorialBoosterPlayerHide,
			// Player0ActiveBoosterHide, Player0PlaceIndicatorStatesHide and Player1Hide. Each of
			// those targets a different field, so the same string reaches a different state
			// machine.
			_contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("hide"));
		}

		private void ContentPlaceIndicatorStatesHideEvent()
		{
			_contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("hide"));
		}

		private void WinTextHideText()
		{
			// _winText receives only hide_text and show_text from this file. Nothing here stops
			// either one from being sent twice in a row.
			_winText.StateMachine.SendEvent(new ParamEvent<string>("hide_text"));
		}

		private void WinTextHideTextEvent()
		{
			_winText.StateMachine.SendEvent(new ParamEvent<string>("hide_text"));
		}

		private void WinTextShowText()
		{
			// Counterpart of WinTextHideText. The order in which the two are called is decided
			// entirely by the caller.
			_winText.StateMachine.SendEvent(new ParamEvent<string>("show_text"));
		}

		private void WinTextShowTextEvent()
		{
			_winText.StateMachine.SendEvent(new ParamEvent<string>("show_text"));
		}

		private void BoosterFeatureStatesBoosterOff()
		{
			// _boosterFeatureStates gets exactly two literals in this file, boosterOff and
			// boosterOn, both camelCase.
			_boosterFeatureStates.StateMachine.SendEvent(new ParamEvent<string>("boosterOff"));
		}

		private void BoosterFeatureStatesBoosterOffEvent()
		{
			_boosterFeatureStates.StateMachine.SendEvent(new ParamEvent<string>("boosterOff"));
		}

		private void BoosterFeatureStatesBoosterOn()
		{
			// Same literal as BoosterFeatureStatesBoosterOnEvent. Both names can be used
			// interchangeably.
			_boosterFeatureStates.StateMachine.SendEvent(new ParamEvent<string>("boosterOn"));
		}

		private void BoosterFeatureStatesBoosterOnEvent()
		{
			_boosterFeatureStates.StateMachine.SendEvent(new ParamEvent<string>("boosterOn"));
		}

		private void BoosterBtnUpNoCircle()
		{
			// _boosterBtn receives four literals here: up_noCircle, up_empty, timer and up. Some
			// of them mix an underscore with camelCase in one string, so they must be matched
			// character for character.
			_boosterBtn.StateMachine.SendEvent(new ParamEvent<string>("up_noCircle"));
		}

		private void BoosterBtnUpNoCircleEvent()
		{
			_boosterBtn.StateMachine.SendEvent(new ParamEvent<string>("up_noCircle"));
		}

		private void BoosterBtnUpEmpty()
		{
			_boosterBtn.StateMachine.SendEvent(new ParamEvent<string>("up_empty"));
		}

		private void BoosterBtnUpEmptyEvent()
		{
			_boosterBtn.StateMachine.SendEvent(new ParamEvent<string>("up_empty"));
		}

		private void BoosterBtnTimer()
		{
			// The timer event goes to _boosterBtn, while the colours red, yellow, grey and white
			// go to the separate _boosterBtntimerColors field. Sending timer does not by itself
			// send a colour.
			_boosterBtn.StateMachine.SendEvent(new ParamEvent<string>("timer"));
		}

		private void BoosterBtnTimerEvent()
		{
			_boosterBtn.StateMachine.SendEvent(new ParamEvent<string>("timer"));
		}

		private void BoosterBtnUp()
		{
			_boosterBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
		}

		private void BoosterBtnUpEvent()
		{
			_boosterBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
		}

		private void TutorialBoosterTopToastCloseToTop()
		{
			// _tutorialBoosterTop receives eight literals in this file: toastCloseToTop,
			// toastBoosterEnded, toastLosingTeam, toastActivateFreeBooster, tutorialBooster,
			// toastActivateBooster, toastWinningTeam and tutorialHide.
			_tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastCloseToTop"));
		}

		private void TutorialBoosterTopToastCloseToTopEvent()
		{
			_tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastCloseToTop"));
		}

		private void TutorialBoosterTopToastBoosterEnded()
		{
			_tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastBoosterEnded"));
		}

		private void TutorialBoosterTopToastBoosterEndedEvent()
		{
			_tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastBoosterEnded"));
		}

		private void TutorialBoosterTopToastLosingTeam()
		{
			_tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastLosingTeam"));
		}

		private void TutorialBoosterTopToastLosingTeamEvent()
		{
			_tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastLosingTeam"));
		}

		private void TutorialBoosterTopToastActivateFreeBooster()
		{
			// toastActivateFreeBooster and toastActivateBooster are different literals sent by
			// different methods. Calling the wrong pair sends a different event to the same
			// machine.
			_tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastActivateFreeBooster"));
		}

		private void TutorialBoosterTopToastActivateFreeBoosterEvent()
		{
			_tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastActivateFreeBooster"));
		}

		private void TutorialBoosterTopTutorialBooster()
		{
			_tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("tutorialBooster"));
		}

		private void TutorialBoosterTopTutorialBoosterEvent()
		{
			_tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("tutorialBooster"));
		}

		private void TutorialBoosterTopToastActivateBooster()
		{
			_tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastActivateBooster"));
		}

		private void TutorialBoosterTopToastActivateBoosterEvent()
		{
			_tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastActivateBooster"));
		}

		private void TutorialBoosterTopToastWinningTeam()
		{
			// toastWinningTeam and toastLosingTeam are independent events. This file does not
			// switch from one to the other automatically.
			_tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastWinningTeam"));
		}

		private void TutorialBoosterTopToastWinningTeamEvent()
		{
			_tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastWinningTeam"));
		}

		private void TutorialBoosterTopTutorialHide()
		{
			// tutorialHide is the only hiding literal sent to _tutorialBoosterTop here. It differs
			// from the plain "hide" that other targets receive.
			_tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("tutorialHide"));
		}

		private void TutorialBoosterTopTutorialHideEvent()
		{
			_tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("tutorialHide"));
		}

		private void TutorialBoosterTopCloseBtnClickSoundPlay()
		{
			// Both _tutorialBoosterTopCloseBtn and _contestFeatureTutorialCloseBtn receive
			// click_sound_play and click_sound_default. The methods are split per field, so each
			// button's state machine is driven on its own.
			_tutorialBoosterTopCloseBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
		}

		private void TutorialBoosterTopCloseBtnClickSoundPlayEvent()
		{
			_tutorialBoosterTopCloseBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
		}

		private void TutorialBoosterTopCloseBtnClickSoundDefault()
		{
			// Same literal name as ContestFeatureTutorialCloseBtnClickSoundDefault but a different
			// field. Swapping the two methods would change the wrong button.
			_tutorialBoosterTopCloseBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
		}

		private void TutorialBoosterTopCloseBtnClickSoundDefaultEvent()
		{
			_tutorialBoosterTopCloseBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
		}

		private void BoosterBtnTimerColorsRed()
		{
			// _boosterBtntimerColors takes four colour literals, red, yellow, grey and white. None
			// of these methods choose a colour from data; the caller picks which method to run.
			_boosterBtntimerColors.StateMachine.SendEvent(new ParamEvent<string>("red"));
		}

		private void BoosterBtnTimerColorsRedEvent()
		{
			_boosterBtntimerColors.StateMachine.SendEvent(new ParamEvent<string>("red"));
		}

		private void BoosterBtnTimerColorsYellow()
		{
			_boosterBtntimerColors.StateMachine.SendEvent(new ParamEvent<string>("yellow"));
		}

		private void BoosterBtnTimerColorsYellowEvent()
		{
			_boosterBtntimerColors.StateMachine.SendEvent(new ParamEvent<string>("yellow"));
		}

		private void BoosterBtnTimerColorsGrey()
		{
			_boosterBtntimerColors.StateMachine.SendEvent(new ParamEvent<string>("grey"));
		}

		private void BoosterBtnTimerColorsGreyEvent()
		{
			_boosterBtntimerColors.StateMachine.SendEvent(new ParamEvent<string>("grey"));
		}

		private void BoosterBtnTimerColorsWhite()
		{
			// white is the last colour literal in this file. Adding another colour means adding
			// another method pair with its own literal.
			_boosterBtntimerColors.StateMachine.SendEvent(new ParamEvent<string>("white"));
		}

		private void BoosterBtnTimerColorsWhiteEvent()
		{
			_boosterBtntimerColors.StateMachine.SendEvent(new ParamEvent<string>("white"));
		}

		private void PanelMinimizeMultiplier()
		{
			// _panel_minimize receives eight literals, all prefixed panel_minimize_: multiplier,
			// multiplier_no_booster, team_1_no_booster, team_0_no_booster, team_1, team_0,
			// no_booster and default. Each non-default variant except no_booster itself also has a
			// _no_booster form.
			_panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_multiplier"));
		}

		private void PanelMinimizeMultiplierEvent()
		{
			_panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_multiplier"));
		}

		private void PanelMinimizeMultiplierNoBooster()
		{
			_panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_multiplier_no_booster"));
		}

		private void PanelMinimizeMultiplierNoBoosterEvent()
		{
			_panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_multiplier_no_booster"));
		}

		private void PanelMinimizeTeam1NoBooster()
		{
			// The team number is part of the literal, team_1 here and team_0 below. It is not
			// passed as a parameter, so each team needs its own method pair.
			_panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_team_1_no_booster"));
		}

		private void PanelMinimizeTeam1NoBoosterEvent()
		{
			_panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_team_1_no_booster"));
		}

		private void PanelMinimizeTeam0NoBooster()
		{
			_panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_team_0_no_booster"));
		}

		private void PanelMinimizeTeam0NoBoosterEvent()
		{
			_panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_team_0_no_booster"));
		}

		private void PanelMinimizeTeam1()
		{
			_panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_team_1"));
		}

		private void PanelMinimizeTeam1Event()
		{
			_panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_team_1"));
		}

		private void PanelMinimizeTeam0()
		{
			_panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_team_0"));
		}

		private void PanelMinimizeTeam0Event()
		{
			_panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_team_0"));
		}

		private void PanelMinimizeNoBooster()
		{
			_panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_no_booster"));
		}

		private void PanelMinimizeNoBoosterEvent()
		{
			_panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_no_booster"));
		}

		private void PanelMinimizeDefault()
		{
			// panel_minimize_default is the only literal for _panel_minimize without a team,
			// multiplier or no_booster suffix.
			_panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_default"));
		}

		private void PanelMinimizeDefaultEvent()
		{
			_panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_default"));
		}

		private void PanelPlayerMultiplier()
		{
			// _panel_player gets panel_multiplier, panel_team_1, panel_team_0 and panel_default.
			// These are the same variants as _panel_minimize, without the no_booster forms and
			// with a shorter prefix.
			_panel_player.StateMachine.SendEvent(new ParamEvent<string>("panel_multiplier"));
		}

		private void PanelPlayerMultiplierEvent()
		{
			_panel_player.StateMachine.SendEvent(new ParamEvent<string>("panel_multiplier"));
		}

		private void PanelPlayerTeam1()
		{
			_panel_player.StateMachine.SendEvent(new ParamEvent<string>("panel_team_1"));
		}

		private void PanelPlayerTeam1Event()
		{
			_panel_player.StateMachine.SendEvent(new ParamEvent<string>("panel_team_1"));
		}

		private void PanelPlayerTeam0()
		{
			_panel_player.StateMachine.SendEvent(new ParamEvent<string>("panel_team_0"));
		}

		private void PanelPlayerTeam0Event()
		{
			_panel_player.StateMachine.SendEvent(new ParamEvent<string>("panel_team_0"));
		}

		private void PanelPlayerDefault()
		{
			// Like every method here, this sends without checking the panel's current state.
			_panel_player.StateMachine.SendEvent(new ParamEvent<string>("panel_default"));
		}

		private void PanelPlayerDefaultEvent()
		{
			_panel_player.StateMachine.SendEvent(new ParamEvent<string>("panel_default"));
		}

		private void ContestFeatureTutorialShow()
		{
			// This literal is PascalCase and matches the method name exactly. The two
			// ContestFeatureTutorial literals are the only PascalCase event names in the file.
			_contestFeatureTutorial.StateMachine.SendEvent(new ParamEvent<string>("ContestFeatureTutorialShow"));
		}

		private void ContestFeatureTutorialShowEvent()
		{
			_contestFeatureTutorial.StateMachine.SendEvent(new ParamEvent<string>("ContestFeatureTutorialShow"));
		}

		private void ContestFeatureTutorialHide()
		{
			_contestFeatureTutorial.StateMachine.SendEvent(new ParamEvent<string>("ContestFeatureTutorialHide"));
		}

		private void ContestFeatureTutorialHideEvent()
		{
			_contestFeatureTutorial.StateMachine.SendEvent(new ParamEvent<string>("ContestFeatureTutorialHide"));
		}

		private void ContestFeatureTutorialCloseBtnClickSoundPlay()
		{
			// Same two click-sound literals as the tutorial booster close button, sent to
			// _contestFeatureTutorialCloseBtn instead.
			_contestFeatureTutorialCloseBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
		}

		private void ContestFeatureTutorialCloseBtnClickSoundPlayEvent()
		{
			_contestFeatureTutorialCloseBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
		}

		private void ContestFeatureTutorialCloseBtnClickSoundDefault()
		{
			_contestFeatureTutorialCloseBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
		}

		private void ContestFeatureTutorialCloseBtnClickSoundDefaultEvent()
		{
			_contestFeatureTutorialCloseBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
		}

		private void Player0Hide()
		{
			// _player_0 receives hide, team_0, regular_multiplier, team_1 and regular in this
			// file.
			_player_0.StateMachine.SendEvent(new ParamEvent<string>("hide"));
		}

		private void Player0HideEvent()
		{
			_player_0.StateMachine.SendEvent(new ParamEvent<string>("hide"));
		}

		private void Player0Team0()
		{
			_player_0.StateMachine.SendEvent(new ParamEvent<string>("team_0"));
		}

		private void Player0Team0Event()
		{
			_player_0.StateMachine.SendEvent(new ParamEvent<string>("team_0"));
		}

		private void Player0RegularMultiplier()
		{
			// regular_multiplier and regular are distinct literals, and neither method sends the
			// other.
			_player_0.StateMachine.SendEvent(new ParamEvent<string>("regular_multiplier"));
		}

		private void Player0RegularMultiplierEvent()
		{
			_player_0.StateMachine.SendEvent(new ParamEvent<string>("regular_multiplier"));
		}

		private void Player0Team1()
		{
			_player_0.StateMachine.SendEvent(new ParamEvent<string>("team_1"));
		}

		private void Player0Team1Event()
		{
			_player_0.StateMachine.SendEvent(new ParamEvent<string>("team_1"));
		}

		private void Player0Regular()
		{
			_player_0.StateMachine.SendEvent(new ParamEvent<string>("regular"));
		}

		private void Player0RegularEvent()
		{
			_player_0.StateMachine.SendEvent(new ParamEvent<string>("regular"));
		}

		private void Player0TutorialBoosterPlayerShow()
		{
			// _player_0TutorialBoosterPlayer and _player_0ActiveBooster each take only show and
			// hide from this file.
			_player_0TutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string>("show"));
		}

		private void Player0TutorialBoosterPlayerShowEvent()
		{
			_player_0TutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string>("show"));
		}

		private void Player0TutorialBoosterPlayerHide()
		{
			_player_0TutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string>("hide"));
		}

		private void Player0TutorialBoosterPlayerHideEvent()
		{
			_player_0TutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string>("hide"));
		}

		private void Player0ActiveBoosterShow()
		{
			// Same show literal as Player0TutorialBoosterPlayerShow, but sent to
			// _player_0ActiveBooster, so the two never affect the same state machine through these
			// calls.
			_player_0ActiveBooster.StateMachine.SendEvent(new ParamEvent<string>("show"));
		}

		private void Player0ActiveBoosterShowEvent()
		{
			_player_0ActiveBooster.StateMachine.SendEvent(new ParamEvent<string>("show"));
		}

		private void Player0ActiveBoosterHide()
		{
			_player_0ActiveBooster.StateMachine.SendEvent(new ParamEvent<string>("hide"));
		}

		private void Player0ActiveBoosterHideEvent()
		{
			_player_0ActiveBooster.StateMachine.SendEvent(new ParamEvent<string>("hide"));
		}

		private void Player0PlaceIndicatorStatesSecondMinimized()
		{
			// _player_0PlaceIndicatorStates receives second_minimized and first_minimized, plus
			// the same eight literals sent to _contentPlaceIndicatorStates. That makes ten
			// literals in all for this field.
			_player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("second_minimized"));
		}

		private void Player0PlaceIndicatorStatesSecondMinimizedEvent()
		{
			_player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("second_minimized"));
		}

		private void Player0PlaceIndicatorStatesFirstMinimized()
		{
			_player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("first_minimized"));
		}

		private void Player0PlaceIndicatorStatesFirstMinimizedEvent()
		{
			_player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("first_minimized"));
		}

		private void Player0PlaceIndicatorStatesPlayerMultiplier()
		{
			// player_multiplier is sent here to _player_0PlaceIndicatorStates, which is a separate
			// state machine from _contentPlaceIndicatorStates.
			_player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player_multiplier"));
		}

		private void Player0PlaceIndicatorStatesPlayerMultiplierEvent()
		{
			_player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player_multiplier"));
		}

		private void Player0PlaceIndicatorStatesPlayer()
		{
			_player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player"));
		}

		private void Player0PlaceIndicatorStatesPlayerEvent()
		{
			_player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player"));
		}

		private void Player0PlaceIndicatorStatesFirstMaximized()
		{
			_player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("first_maximized"));
		}

		private void Player0PlaceIndicatorStatesFirstMaximizedEvent()
		{
			_player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("first_maximized"));
		}

		private void Player0PlaceIndicatorStatesThirdMaximized()
		{
			_player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("third_maximized"));
		}

		private void Player0PlaceIndicatorStatesThirdMaximizedEvent()
		{
			_player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("third_maximized"));
		}

		private void Player0PlaceIndicatorStatesThirdMinimized()
		{
			_player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("third_minimized"));
		}

		private void Player0PlaceIndicatorStatesThirdMinimizedEvent()
		{
			_player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("third_minimized"));
		}

		private void Player0PlaceIndicatorStatesPlayerMinimized()
		{
			_player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player_minimized"));
		}

		private void Player0PlaceIndicatorStatesPlayerMinimizedEvent()
		{
			_player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player_minimized"));
		}

		private void Player0PlaceIndicatorStatesSecondMaximized()
		{
			_player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("second_maximized"));
		}

		private void Player0PlaceIndicatorStatesSecondMaximizedEvent()
		{
			_player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("second_maximized"));
		}

		private void Player0PlaceIndicatorStatesHide()
		{
			// Sends the shared "hide" literal to the player 0 place indicator only. It leaves
			// _player_0 and the content indicator as they are.
			_player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("hide"));
		}

		private void Player0PlaceIndicatorStatesHideEvent()
		{
			_player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("hide"));
		}

		private void Player0TextStatesNoTop()
		{
			// _player_0textStates receives no_top, no_percent and default_multiplier from this
			// file.
			_player_0textStates.StateMachine.SendEvent(new ParamEvent<string>("no_top"));
		}

		private void Player0TextStatesNoTopEvent()
		{
			_player_0textStates.StateMachine.SendEvent(new ParamEvent<string>("no_top"));
		}

		private void Player0TextStatesNoPercent()
		{
			_player_0textStates.StateMachine.SendEvent(new ParamEvent<string>("no_percent"));
		}

		private void Player0TextStatesNoPercentEvent()
		{
			_player_0textStates.StateMachine.SendEvent(new ParamEvent<string>("no_percent"));
		}

		private void Player0TextStatesDefaultMultiplier()
		{
			// default_multiplier is the only _player_0textStates literal without a no_ prefix.
			_player_0textStates.StateMachine.SendEvent(new ParamEvent<string>("default_multiplier"));
		}

		private void Player0TextStatesDefaultMultiplierEvent()
		{
			_player_0textStates.StateMachine.SendEvent(new ParamEvent<string>("default_multiplier"));
		}

		/// <summary>
		/// Sends hide to _player_1, a field separate from _player_0. In this file, no other method
		/// sends an event to _player_1, and this one has no Event-suffixed twin.
		/// </summary>
		private void Player1Hide()
		{
			// As with the other fields, a null _player_1 makes this line throw
			// NullReferenceException before any event is sent.
			_player_1.StateMachine.SendEvent(new ParamEvent<string>("hide"));
		}
	}
}
