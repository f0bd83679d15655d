/*
 * Turns named calls into string events for the state machines of the contest panel's child
 * components: place indicators, win text, booster feature and button, timer colours, tutorials and
 * their close buttons, the minimize and player panels, and the player 0 and player 1 slots. Every
 * method reads one component field shared with the rest of the partial class, builds a new
 * ParamEvent<string> with a fixed name, and passes it to that field's StateMachine.SendEvent. Most
 * names come in pairs, one with a Send prefix, and both members of a pair send the identical
 * literal. No method returns a value, keeps state of its own, or needs a particular call order.
 */
using Pulse.Scene;

using MetroLog;

using Pulse;
using Pulse.Events;
using Pulse.Input;
using Pulse.Scene;
using Pulse.Particles;
using Solrivex.Common.Flows;
using Solrivex.Common;


namespace Solrivex.BaseViews.Panels.Contests
{
    public partial class PanelsContestsContestsViewBase : Node
    {
        /// <summary>
        /// The event name is only a string literal, so the compiler cannot check it against the
        /// states of the content place indicator's machine. Renaming an event there means editing
        /// every matching literal here. SendContentPlaceIndicatorFirstMaximized has no unprefixed
        /// twin, while each of the following indicator events can be sent through either of two
        /// methods. If _contentPlaceIndicatorStates is still null when a method runs, reading
        /// StateMachine throws NullReferenceException before any event is built.
        /// </summary>
        private void SendContentPlaceIndicatorFirstMaximized() => _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("first_maximized"));
        /// <summary>
        /// For example, ContentPlaceIndicatorThirdMaximized and
        /// SendContentPlaceIndicatorThirdMaximized both construct
        /// ParamEvent&lt;string&gt;("third_maximized") and hand it to _contentPlaceIndicatorStates.
        /// Swapping a call to one for a call to the other makes no difference that this code can
        /// observe.
        /// </summary>
        private void ContentPlaceIndicatorThirdMaximized() => _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("third_maximized"));
        private void SendContentPlaceIndicatorThirdMaximized() => _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("third_maximized"));
        private void ContentPlaceIndicatorThirdMinimized() => _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("third_minimized"));
        private void SendContentPlaceIndicatorThirdMinimized() => _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("third_minimized"));
        private void ContentPlaceIndicatorPlayerMinimized() => _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player_minimized"));
        private void SendContentPlaceIndicatorPlayerMinimized() => _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player_minimized"));
        private void ContentPlaceIndicatorSecondMaximized() => _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("second_maximized"));
        private void SendContentPlaceIndicatorSecondMaximized() => _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("second_maximized"));
        /// <summary>
        /// "hide" is also sent to _player_0, _player_0TutorialBoosterPlayer,
        /// _player_0ActiveBooster, _player_0PlaceIndicatorStates and _player_1. Each method targets
        /// only its own field, so one call delivers the name to one machine, and hiding several
        /// components takes one call per component.
        /// </summary>
        private void ContentPlaceIndicatorHide() => _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        private void SendContentPlaceIndicatorHide() => _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        /// <summary>
        /// _winText receives only these two text-visibility events. Each call allocates a new event
        /// object rather than reusing a cached one, so every show or hide call creates one small
        /// allocation.
        /// </summary>
        private void WinTextHideText() => _winText.StateMachine.SendEvent(new ParamEvent<string>("hide_text"));
        private void SendWinTextHideText() => _winText.StateMachine.SendEvent(new ParamEvent<string>("hide_text"));
        private void WinTextShowText() => _winText.StateMachine.SendEvent(new ParamEvent<string>("show_text"));
        private void SendWinTextShowText() => _winText.StateMachine.SendEvent(new ParamEvent<string>("show_text"));
        /// <summary>
        /// These literals are camelCase, unlike the snake_case names sent to the booster button
        /// below. Each literal is passed through unchanged, so it must be kept exactly as written,
        /// casing included, to keep matching the name the target machine uses.
        /// </summary>
        private void BoosterFeatureBoosterOff() => _boosterFeatureStates.StateMachine.SendEvent(new ParamEvent<string>("boosterOff"));
        private void SendBoosterFeatureBoosterOff() => _boosterFeatureStates.StateMachine.SendEvent(new ParamEvent<string>("boosterOff"));
        private void BoosterFeatureBoosterOn() => _boosterFeatureStates.StateMachine.SendEvent(new ParamEvent<string>("boosterOn"));
        private void SendBoosterFeatureBoosterOn() => _boosterFeatureStates.StateMachine.SendEvent(new ParamEvent<string>("boosterOn"));
        /// <summary>
        /// _boosterBtn accepts four names here: "up", "up_empty", "up_noCircle" and "timer". One of
        /// them mixes snake_case and camelCase inside the literal. The timer's colour is driven
        /// separately through _boosterBtntimerColors further down, so sending "timer" to the button
        /// does not by itself pick a colour in this code.
        /// </summary>
        private void BoosterBtnUpNoCircle() => _boosterBtn.StateMachine.SendEvent(new ParamEvent<string>("up_noCircle"));
        private void SendBoosterBtnUpNoCircle() => _boosterBtn.StateMachine.SendEvent(new ParamEvent<string>("up_noCircle"));
        private void BoosterBtnUpEmpty() => _boosterBtn.StateMachine.SendEvent(new ParamEvent<string>("up_empty"));
        private void SendBoosterBtnUpEmpty() => _boosterBtn.StateMachine.SendEvent(new ParamEvent<string>("up_empty"));
        private void BoosterBtnTimer() => _boosterBtn.StateMachine.SendEvent(new ParamEvent<string>("timer"));
        private void SendBoosterBtnTimer() => _boosterBtn.StateMachine.SendEvent(new ParamEvent<string>("timer"));
        private void BoosterBtnUp() => _boosterBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        private void SendBoosterBtnUp() => _boosterBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        /// <summary>
        /// Seven toast and tutorial events go to _tutorialBoosterTop, including the dismissal event
        /// "tutorialHide" sent by the last pair of this group. Nothing here sequences the toasts or
        /// checks what is on screen, so any ordering between showing a toast and hiding the
        /// tutorial rests with the callers.
        /// </summary>
        private void TutorialBoosterTopToastCloseToTop() => _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastCloseToTop"));
        private void SendTutorialBoosterTopToastCloseToTop() => _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastCloseToTop"));
        private void TutorialBoosterTopToastBoosterEnded() => _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastBoosterEnded"));
        private void SendTutorialBoosterTopToastBoosterEnded() => _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastBoosterEnded"));
        private void TutorialBoosterTopToastLosingTeam() => _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastLosingTeam"));
        private void SendTutorialBoosterTopToastLosingTeam() => _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastLosingTeam"));
        private void TutorialBoosterTopToastActivateFreeBooster() => _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastActivateFreeBooster"));
        private void SendTutorialBoosterTopToastActivateFreeBooster() => _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastActivateFreeBooster"));
        private void TutorialBoosterTopTutorialBooster() => _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("tutorialBooster"));
        private void SendTutorialBoosterTopTutorialBooster() => _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("tutorialBooster"));
        private void TutorialBoosterTopToastActivateBooster() => _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastActivateBooster"));
        private void SendTutorialBoosterTopToastActivateBooster() => _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastActivateBooster"));
        private void TutorialBoosterTopToastWinningTeam() => _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastWinningTeam"));
        private void SendTutorialBoosterTopToastWinningTeam() => _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastWinningTeam"));
        private void TutorialBoosterTopTutorialHide() => _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("tutorialHide"));
        private void SendTutorialBoosterTopTutorialHide() => _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("tutorialHide"));
        /// <summary>
        /// The close button of the top booster tutorial has its own machine,
        /// _tutorialBoosterTopCloseBtn, separate from _tutorialBoosterTop. It receives
        /// "click_sound_play" and "click_sound_default". The contest feature tutorial's close
        /// button receives the same two literals through a different field, so the two buttons'
        /// sound states are driven independently.
        /// </summary>
        private void TutorialBoosterTopCloseBtnClickSoundPlay() => _tutorialBoosterTopCloseBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void SendTutorialBoosterTopCloseBtnClickSoundPlay() => _tutorialBoosterTopCloseBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void TutorialBoosterTopCloseBtnClickSoundDefault() => _tutorialBoosterTopCloseBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void SendTutorialBoosterTopCloseBtnClickSoundDefault() => _tutorialBoosterTopCloseBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        /// <summary>
        /// SendBoosterBtnTimerColorsRed, for example, passes ParamEvent&lt;string&gt;("red") to
        /// _boosterBtntimerColors. Four colours are available: red, yellow, grey and white. The
        /// field name keeps its lowercase "timer" and must be used as spelled.
        /// </summary>
        private void BoosterBtnTimerColorsRed() => _boosterBtntimerColors.StateMachine.SendEvent(new ParamEvent<string>("red"));
        private void SendBoosterBtnTimerColorsRed() => _boosterBtntimerColors.StateMachine.SendEvent(new ParamEvent<string>("red"));
        private void BoosterBtnTimerColorsYellow() => _boosterBtntimerColors.StateMachine.SendEvent(new ParamEvent<string>("yellow"));
        private void SendBoosterBtnTimerColorsYellow() => _boosterBtntimerColors.StateMachine.SendEvent(new ParamEvent<string>("yellow"));
        private void BoosterBtnTimerColorsGrey() => _boosterBtntimerColors.StateMachine.SendEvent(new ParamEvent<string>("grey"));
        private void SendBoosterBtnTimerColorsGrey() => _boosterBtntimerColors.StateMachine.SendEvent(new ParamEvent<string>("grey"));
        private void BoosterBtnTimerColorsWhite() => _boosterBtntimerColors.StateMachine.SendEvent(new ParamEvent<string>("white"));
        private void SendBoosterBtnTimerColorsWhite() => _boosterBtntimerColors.StateMachine.SendEvent(new ParamEvent<string>("white"));
        /// <summary>
        /// All eight literals for _panel_minimize start with "panel_minimize_" and vary by team (0
        /// or 1), multiplier, a "_no_booster" suffix, or "default".
        /// "panel_minimize_multiplier_no_booster" and "panel_minimize_no_booster" are distinct
        /// names, so each combination needs its own method pair rather than being built from parts
        /// at run time.
        /// </summary>
        private void PanelMinimizeMultiplier() => _panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_multiplier"));
        private void SendPanelMinimizeMultiplier() => _panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_multiplier"));
        private void PanelMinimizeMultiplierNoBooster() => _panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_multiplier_no_booster"));
        private void SendPanelMinimizeMultiplierNoBooster() => _panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_multiplier_no_booster"));
        private void PanelMinimizeTeam1NoBooster() => _panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_team_1_no_booster"));
        private void SendPanelMinimizeTeam1NoBooster() => _panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_team_1_no_booster"));
        private void PanelMinimizeTeam0NoBooster() => _panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_team_0_no_booster"));
        private void SendPanelMinimizeTeam0NoBooster() => _panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_team_0_no_booster"));
        private void PanelMinimizeTeam1() => _panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_team_1"));
        private void SendPanelMinimizeTeam1() => _panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_team_1"));
        private void PanelMinimizeTeam0() => _panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_team_0"));
        private void SendPanelMinimizeTeam0() => _panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_team_0"));
        private void PanelMinimizeNoBooster() => _panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_no_booster"));
        private void SendPanelMinimizeNoBooster() => _panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_no_booster"));
        private void PanelMinimizeDefault() => _panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_default"));
        private void SendPanelMinimizeDefault() => _panel_minimize.StateMachine.SendEvent(new ParamEvent<string>("panel_minimize_default"));
        /// <summary>
        /// _panel_player gets four variants that use the "panel_" prefix without "minimize" and
        /// have no booster-free forms: "panel_multiplier", "panel_team_1", "panel_team_0" and
        /// "panel_default". The minimize and player panels are separate fields, so changing one
        /// panel's state takes a separate call for the other.
        /// </summary>
        private void PanelPlayerMultiplier() => _panel_player.StateMachine.SendEvent(new ParamEvent<string>("panel_multiplier"));
        private void SendPanelPlayerMultiplier() => _panel_player.StateMachine.SendEvent(new ParamEvent<string>("panel_multiplier"));
        private void PanelPlayerTeam1() => _panel_player.StateMachine.SendEvent(new ParamEvent<string>("panel_team_1"));
        private void SendPanelPlayerTeam1() => _panel_player.StateMachine.SendEvent(new ParamEvent<string>("panel_team_1"));
        private void PanelPlayerTeam0() => _panel_player.StateMachine.SendEvent(new ParamEvent<string>("panel_team_0"));
        private void SendPanelPlayerTeam0() => _panel_player.StateMachine.SendEvent(new ParamEvent<string>("panel_team_0"));
        private void PanelPlayerDefault() => _panel_player.StateMachine.SendEvent(new ParamEvent<string>("panel_default"));
        private void SendPanelPlayerDefault() => _panel_player.StateMachine.SendEvent(new ParamEvent<string>("panel_default"));
        /// <summary>
        /// Here the literal equals the method name without the Send prefix, for example
        /// "ContestFeatureTutorialShow". If these methods are renamed, the strings must stay as
        /// they are, or the machine receives a different name.
        /// </summary>
        private void ContestFeatureTutorialShow() => _contestFeatureTutorial.StateMachine.SendEvent(new ParamEvent<string>("ContestFeatureTutorialShow"));
        private void SendContestFeatureTutorialShow() => _contestFeatureTutorial.StateMachine.SendEvent(new ParamEvent<string>("ContestFeatureTutorialShow"));
        private void ContestFeatureTutorialHide() => _contestFeatureTutorial.StateMachine.SendEvent(new ParamEvent<string>("ContestFeatureTutorialHide"));
        private void SendContestFeatureTutorialHide() => _contestFeatureTutorial.StateMachine.SendEvent(new ParamEvent<string>("ContestFeatureTutorialHide"));
        /// <summary>
        /// _contestFeatureTutorialCloseBtn gets the same "click_sound_play" and
        /// "click_sound_default" literals as the top tutorial's close button, but only through its
        /// own field.
        /// </summary>
        private void ContestFeatureTutorialCloseBtnClickSoundPlay() => _contestFeatureTutorialCloseBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void SendContestFeatureTutorialCloseBtnClickSoundPlay() => _contestFeatureTutorialCloseBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void ContestFeatureTutorialCloseBtnClickSoundDefault() => _contestFeatureTutorialCloseBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void SendContestFeatureTutorialCloseBtnClickSoundDefault() => _contestFeatureTutorialCloseBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        /// <summary>
        /// _player_0 receives visibility, team and regular or multiplier names. "team_0" and
        /// "team_1" are separate events, so moving the slot to the other team is one call with the
        /// other name. No method here toggles between the two teams.
        /// </summary>
        private void Player0Hide() => _player_0.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        private void SendPlayer0Hide() => _player_0.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        private void Player0Team0() => _player_0.StateMachine.SendEvent(new ParamEvent<string>("team_0"));
        private void SendPlayer0Team0() => _player_0.StateMachine.SendEvent(new ParamEvent<string>("team_0"));
        private void Player0RegularMultiplier() => _player_0.StateMachine.SendEvent(new ParamEvent<string>("regular_multiplier"));
        private void SendPlayer0RegularMultiplier() => _player_0.StateMachine.SendEvent(new ParamEvent<string>("regular_multiplier"));
        private void Player0Team1() => _player_0.StateMachine.SendEvent(new ParamEvent<string>("team_1"));
        private void SendPlayer0Team1() => _player_0.StateMachine.SendEvent(new ParamEvent<string>("team_1"));
        private void Player0Regular() => _player_0.StateMachine.SendEvent(new ParamEvent<string>("regular"));
        private void SendPlayer0Regular() => _player_0.StateMachine.SendEvent(new ParamEvent<string>("regular"));
        /// <summary>
        /// _player_0TutorialBoosterPlayer and, in the next group, _player_0ActiveBooster each take
        /// only the plain "show" and "hide" literals. Each overlay of the player 0 slot therefore
        /// has its own visibility, set by calling the methods for that overlay.
        /// </summary>
        private void Player0TutorialBoosterPlayerShow() => _player_0TutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string>("show"));
        private void SendPlayer0TutorialBoosterPlayerShow() => _player_0TutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string>("show"));
        private void Player0TutorialBoosterPlayerHide() => _player_0TutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        private void SendPlayer0TutorialBoosterPlayerHide() => _player_0TutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        private void Player0ActiveBoosterShow() => _player_0ActiveBooster.StateMachine.SendEvent(new ParamEvent<string>("show"));
        private void SendPlayer0ActiveBoosterShow() => _player_0ActiveBooster.StateMachine.SendEvent(new ParamEvent<string>("show"));
        private void Player0ActiveBoosterHide() => _player_0ActiveBooster.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        private void SendPlayer0ActiveBoosterHide() => _player_0ActiveBooster.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        /// <summary>
        /// Every name sent to _contentPlaceIndicatorStates above is also sent here, plus
        /// "second_minimized", "first_minimized", "player_multiplier" and "player". The two
        /// indicators are separate fields, and each call reaches only the field it names, so
        /// updating both takes two calls.
        /// </summary>
        private void Player0PlaceIndicatorSecondMinimized() => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("second_minimized"));
        private void SendPlayer0PlaceIndicatorSecondMinimized() => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("second_minimized"));
        private void Player0PlaceIndicatorFirstMinimized() => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("first_minimized"));
        private void SendPlayer0PlaceIndicatorFirstMinimized() => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("first_minimized"));
        private void Player0PlaceIndicatorPlayerMultiplier() => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player_multiplier"));
        private void SendPlayer0PlaceIndicatorPlayerMultiplier() => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player_multiplier"));
        private void Player0PlaceIndicatorPlayer() => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player"));
        private void SendPlayer0PlaceIndicatorPlayer() => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player"));
        private void Player0PlaceIndicatorFirstMaximized() => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("first_maximized"));
        private void SendPlayer0PlaceIndicatorFirstMaximized() => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("first_maximized"));
        private void Player0PlaceIndicatorThirdMaximized() => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("third_maximized"));
        private void SendPlayer0PlaceIndicatorThirdMaximized() => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("third_maximized"));
        private void Player0PlaceIndicatorThirdMinimized() => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("third_minimized"));
        private void SendPlayer0PlaceIndicatorThirdMinimized() => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("third_minimized"));
        private void Player0PlaceIndicatorPlayerMinimized() => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player_minimized"));
        private void SendPlayer0PlaceIndicatorPlayerMinimized() => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player_minimized"));
        private void Player0PlaceIndicatorSecondMaximized() => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("second_maximized"));
        private void SendPlayer0PlaceIndicatorSecondMaximized() => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("second_maximized"));
        private void Player0PlaceIndicatorHide() => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        private void SendPlayer0PlaceIndicatorHide() => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        /// <summary>
        /// _player_0textStates takes three names: "no_top", "no_percent" and "default_multiplier".
        /// Like every other method in this file, each one sends a single event and has no condition
        /// or branch.
        /// </summary>
        private void Player0TextNoTop() => _player_0textStates.StateMachine.SendEvent(new ParamEvent<string>("no_top"));
        private void SendPlayer0TextNoTop() => _player_0textStates.StateMachine.SendEvent(new ParamEvent<string>("no_top"));
        private void Player0TextNoPercent() => _player_0textStates.StateMachine.SendEvent(new ParamEvent<string>("no_percent"));
        private void SendPlayer0TextNoPercent() => _player_0textStates.StateMachine.SendEvent(new ParamEvent<string>("no_percent"));
        private void Player0TextDefaultMultiplier() => _player_0textStates.StateMachine.SendEvent(new ParamEvent<string>("default_multiplier"));
        private void SendPlayer0TextDefaultMultiplier() => _player_0textStates.StateMachine.SendEvent(new ParamEvent<string>("default_multiplier"));
        /// <summary>
        /// These methods send to _player_1 the same "hide", "team_0" and "regular_multiplier"
        /// literals that the player 0 methods send to _player_0. The two slots' machines are
        /// therefore driven with identical names, each through its own field.
        /// </summary>
        private void Player1Hide() => _player_1.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        private void SendPlayer1Hide() => _player_1.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        private void Player1Team0() => _player_1.StateMachine.SendEvent(new ParamEvent<string>("team_0"));
        private void SendPlayer1Team0() => _player_1.StateMachine.SendEvent(new ParamEvent<string>("team_0"));
        private void Player1RegularMultiplier() => _player_1.StateMachine.SendEvent(new ParamEvent<string>("regular_multiplier"));
    }
}
