/*
 * Sends fixed, named string events to the state machines of child scene nodes of the contests
 * view. The targets are the first player's row and its tutorial booster, active booster, place
 * indicator and text nodes, plus the prize pool panel, its timer color node, the minimize button
 * and the bottom panel. Each method is a one-line wrapper that builds a new ParamEvent<string>
 * from a literal and passes it to the target's StateMachine.SendEvent, and no state is read or
 * kept here. Methods come in pairs, and the one ending in "Second" sends the same literal to the
 * same target as its partner. Events go out in whatever order callers invoke these methods.
 */
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.BaseViews.Panels.Contests
{
    public partial class PanelsContestsContestsViewBase : Node
    {
        /// <summary>
        /// Player row events. A new ParamEvent is built on every call, so repeated calls send
        /// separate event objects. If _player_1 is null when this runs, the member access throws
        /// NullReferenceException before anything is sent.
        /// </summary>
        private void PlayerSetRegularMultiplier() => _player_1.StateMachine.SendEvent(new ParamEvent<string>("regular_multiplier"));

        /// <summary>
        /// Same target and literal as PlayerSetTeam1Second, so swapping one call for the other
        /// changes nothing that is sent.
        /// </summary>
        private void PlayerSetTeam1() => _player_1.StateMachine.SendEvent(new ParamEvent<string>("team_1"));

        private void PlayerSetTeam1Second() => _player_1.StateMachine.SendEvent(new ParamEvent<string>("team_1"));

        private void PlayerSetRegular() => _player_1.StateMachine.SendEvent(new ParamEvent<string>("regular"));

        private void PlayerSetRegularSecond() => _player_1.StateMachine.SendEvent(new ParamEvent<string>("regular"));

        /// <summary>
        /// The tutorial booster node takes a show/hide pair of literals, the same two names the
        /// active booster and bottom panel use, but each goes to a different node's StateMachine.
        /// </summary>
        private void TutorialBoosterShow() => _player_1TutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string>("show"));

        private void TutorialBoosterShowSecond() => _player_1TutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string>("show"));

        private void TutorialBoosterHide() => _player_1TutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string>("hide"));

        private void TutorialBoosterHideSecond() => _player_1TutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string>("hide"));

        /// <summary>
        /// The active booster is a separate field from the tutorial booster, so showing one sends
        /// nothing to the other. A caller wanting both visible must call both methods.
        /// </summary>
        private void ActiveBoosterShow() => _player_1ActiveBooster.StateMachine.SendEvent(new ParamEvent<string>("show"));

        private void ActiveBoosterShowSecond() => _player_1ActiveBooster.StateMachine.SendEvent(new ParamEvent<string>("show"));

        private void ActiveBoosterHide() => _player_1ActiveBooster.StateMachine.SendEvent(new ParamEvent<string>("hide"));

        private void ActiveBoosterHideSecond() => _player_1ActiveBooster.StateMachine.SendEvent(new ParamEvent<string>("hide"));

        /// <summary>
        /// The place indicator takes the most literals in this class. They cover first, second,
        /// third and player, each in minimized or maximized form where one exists, plus
        /// player_multiplier and hide. Callers select a state purely by which method they call.
        /// </summary>
        private void PlaceIndicatorSecondMinimized() => _player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("second_minimized"));

        private void PlaceIndicatorSecondMinimizedSecond() => _player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("second_minimized"));

        private void PlaceIndicatorFirstMinimized() => _player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("first_minimized"));

        private void PlaceIndicatorFirstMinimizedSecond() => _player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("first_minimized"));

        private void PlaceIndicatorPlayerMultiplier() => _player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player_multiplier"));

        private void PlaceIndicatorPlayerMultiplierSecond() => _player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player_multiplier"));

        private void PlaceIndicatorPlayer() => _player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player"));

        private void PlaceIndicatorPlayerSecond() => _player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player"));

        private void PlaceIndicatorFirstMaximized() => _player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("first_maximized"));

        private void PlaceIndicatorFirstMaximizedSecond() => _player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("first_maximized"));

        private void PlaceIndicatorThirdMaximized() => _player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("third_maximized"));

        private void PlaceIndicatorThirdMaximizedSecond() => _player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("third_maximized"));

        private void PlaceIndicatorThirdMinimized() => _player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("third_minimized"));

        private void PlaceIndicatorThirdMinimizedSecond() => _player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("third_minimized"));

        /// <summary>
        /// The player entry has both player_minimized and a plain "player" literal sent by
        /// PlaceIndicatorPlayer, but no player_maximized.
        /// </summary>
        private void PlaceIndicatorPlayerMinimized() => _player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player_minimized"));

        private void PlaceIndicatorPlayerMinimizedSecond() => _player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player_minimized"));

        private void PlaceIndicatorSecondMaximized() => _player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("second_maximized"));

        private void PlaceIndicatorSecondMaximizedSecond() => _player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("second_maximized"));

        /// <summary>
        /// Hide here goes only to the place indicator node. The player row and the text states node
        /// get no event from this call.
        /// </summary>
        private void PlaceIndicatorHide() => _player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("hide"));

        private void PlaceIndicatorHideSecond() => _player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("hide"));

        /// <summary>
        /// Text state literals for the player row's text node. These three are the only events in
        /// this class sent to _player_1textStates.
        /// </summary>
        private void TextStatesNoTop() => _player_1textStates.StateMachine.SendEvent(new ParamEvent<string>("no_top"));

        private void TextStatesNoTopSecond() => _player_1textStates.StateMachine.SendEvent(new ParamEvent<string>("no_top"));

        private void TextStatesNoPercent() => _player_1textStates.StateMachine.SendEvent(new ParamEvent<string>("no_percent"));

        private void TextStatesNoPercentSecond() => _player_1textStates.StateMachine.SendEvent(new ParamEvent<string>("no_percent"));

        private void TextStatesDefaultMultiplier() => _player_1textStates.StateMachine.SendEvent(new ParamEvent<string>("default_multiplier"));

        private void TextStatesDefaultMultiplierSecond() => _player_1textStates.StateMachine.SendEvent(new ParamEvent<string>("default_multiplier"));

        /// <summary>
        /// Prize pool panel literals. Both minimized_static and minimized exist as separate names,
        /// so each reaches the state machine as a distinct string.
        /// </summary>
        private void PrizePoolMinimizedStatic() => _prizePoolPanel.StateMachine.SendEvent(new ParamEvent<string>("minimized_static"));

        private void PrizePoolMinimizedStaticSecond() => _prizePoolPanel.StateMachine.SendEvent(new ParamEvent<string>("minimized_static"));

        private void PrizePoolMinimized() => _prizePoolPanel.StateMachine.SendEvent(new ParamEvent<string>("minimized"));

        private void PrizePoolMinimizedSecond() => _prizePoolPanel.StateMachine.SendEvent(new ParamEvent<string>("minimized"));

        private void PrizePoolMaximized() => _prizePoolPanel.StateMachine.SendEvent(new ParamEvent<string>("maximized"));

        private void PrizePoolMaximizedSecond() => _prizePoolPanel.StateMachine.SendEvent(new ParamEvent<string>("maximized"));

        /// <summary>
        /// "regular" is also sent to _player_1 by PlayerSetRegular. The literal is shared, but the
        /// receiving state machine differs.
        /// </summary>
        private void PrizePoolRegular() => _prizePoolPanel.StateMachine.SendEvent(new ParamEvent<string>("regular"));

        private void PrizePoolRegularSecond() => _prizePoolPanel.StateMachine.SendEvent(new ParamEvent<string>("regular"));

        /// <summary>
        /// Timer color events go to _prizePoolPaneltimerColors, not to _prizePoolPanel itself.
        /// Changing the prize pool state sends nothing to the timer colors.
        /// </summary>
        private void TimerSetGreen() => _prizePoolPaneltimerColors.StateMachine.SendEvent(new ParamEvent<string>("green"));

        private void TimerSetGreenSecond() => _prizePoolPaneltimerColors.StateMachine.SendEvent(new ParamEvent<string>("green"));

        private void TimerSetRed() => _prizePoolPaneltimerColors.StateMachine.SendEvent(new ParamEvent<string>("red"));

        private void TimerSetRedSecond() => _prizePoolPaneltimerColors.StateMachine.SendEvent(new ParamEvent<string>("red"));

        private void TimerSetYellow() => _prizePoolPaneltimerColors.StateMachine.SendEvent(new ParamEvent<string>("yellow"));

        private void TimerSetYellowSecond() => _prizePoolPaneltimerColors.StateMachine.SendEvent(new ParamEvent<string>("yellow"));

        /// <summary>
        /// Grey and white complete the five color literals, after green, red and yellow.
        /// </summary>
        private void TimerSetGrey() => _prizePoolPaneltimerColors.StateMachine.SendEvent(new ParamEvent<string>("grey"));

        private void TimerSetGreySecond() => _prizePoolPaneltimerColors.StateMachine.SendEvent(new ParamEvent<string>("grey"));

        private void TimerSetWhite() => _prizePoolPaneltimerColors.StateMachine.SendEvent(new ParamEvent<string>("white"));

        private void TimerSetWhiteSecond() => _prizePoolPaneltimerColors.StateMachine.SendEvent(new ParamEvent<string>("white"));

        /// <summary>
        /// Minimize button events. The literals mix styles: "upMinimize" is camelCase while the
        /// rest of the class uses lowercase or snake_case. Any rename must keep the exact spelling
        /// the receiver matches.
        /// </summary>
        private void MinimizeButtonHide() => _minimizeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));

        private void MinimizeButtonHideSecond() => _minimizeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));

        /// <summary>
        /// Sends upMinimize, a different literal from plain "up" sent by MinimizeButtonUp below.
        /// The two are separate events to the same StateMachine.
        /// </summary>
        private void MinimizeButtonUpMinimize() => _minimizeBtn.StateMachine.SendEvent(new ParamEvent<string>("upMinimize"));

        private void MinimizeButtonUpMinimizeSecond() => _minimizeBtn.StateMachine.SendEvent(new ParamEvent<string>("upMinimize"));

        private void MinimizeButtonUp() => _minimizeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));

        private void MinimizeButtonUpSecond() => _minimizeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));

        /// <summary>
        /// Bottom panel visibility. It uses the same show and hide literals as the boosters, sent
        /// to _panelBottom's StateMachine.
        /// </summary>
        private void PanelBottomShow() => _panelBottom.StateMachine.SendEvent(new ParamEvent<string>("show"));

        private void PanelBottomShowSecond() => _panelBottom.StateMachine.SendEvent(new ParamEvent<string>("show"));

        /// <summary>
        /// Last pair of the file. The hide event goes to _panelBottom alone, and no other node here
        /// receives an event from it.
        /// </summary>
        private void PanelBottomHide() => _panelBottom.StateMachine.SendEvent(new ParamEvent<string>("hide"));

        private void PanelBottomHideSecond() => _panelBottom.StateMachine.SendEvent(new ParamEvent<string>("hide"));
    }
}
