/*
 * Turns fixed state names into events for this panel's child nodes. Each private method builds a
 * new ParamEvent<string> around one string literal and passes it to the StateMachine of one child
 * field, such as _contest, _infoPopups, the booster, cancel and accept buttons, _playerPosition,
 * _currentPlayer or _content. No method reads a result, branches or keeps state of its own, so a
 * call's effect depends only on which machine it reaches and how that machine treats the string.
 * Most methods come in pairs, a plain name and a name ending in 2, and both members of a pair send
 * the same string to the same field.
 */
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.BaseViews.Panels.Contests
{
	public partial class PanelsContestsContestsViewBase : Node
	{
		/// <summary>
		/// Sends "join_maximize" to the _contest machine. ContentJoinMaximize sends the same text
		/// to _content, but an event reaches only the machine it is sent to, so the two children
		/// are driven independently.
		/// </summary>
		private void ContestJoinMaximize() => _contest.StateMachine.SendEvent(new ParamEvent<string>("join_maximize")); 
		/// <summary>
		/// Twin of ContestJoinMaximize. The literal is written out separately in each method, so
		/// editing one string and not the other would make the pair send different events.
		/// </summary>
		private void ContestJoinMaximize2() => _contest.StateMachine.SendEvent(new ParamEvent<string>("join_maximize")); 
		/// <summary>
		/// The "minimize_static" text is also sent to _playerPosition by
		/// PlayerPositionMinimizeStatic. A call here changes only _contest's machine.
		/// </summary>
		private void ContestMinimizeStatic() => _contest.StateMachine.SendEvent(new ParamEvent<string>("minimize_static")); 
		private void ContestMinimizeStatic2() => _contest.StateMachine.SendEvent(new ParamEvent<string>("minimize_static")); 
		/// <summary>
		/// The _contest machine gets "multiplier_minimize_static", while the similar method for
		/// _content sends "content_multiplier_minimize_static". The event strings differ between
		/// the two targets even though the method names line up.
		/// </summary>
		private void ContestMultiplierMinimizeStatic() => _contest.StateMachine.SendEvent(new ParamEvent<string>("multiplier_minimize_static")); 
		private void ContestMultiplierMinimizeStatic2() => _contest.StateMachine.SendEvent(new ParamEvent<string>("multiplier_minimize_static")); 
		private void ContestJoinMinimizeStatic() => _contest.StateMachine.SendEvent(new ParamEvent<string>("join_minimize_static")); 
		private void ContestJoinMinimizeStatic2() => _contest.StateMachine.SendEvent(new ParamEvent<string>("join_minimize_static")); 
		/// <summary>
		/// Sends plain "default" to _contest. The current-player panel uses "player_panel_default"
		/// instead, so the same word does not carry over between targets.
		/// </summary>
		private void ContestDefault() => _contest.StateMachine.SendEvent(new ParamEvent<string>("default")); 
		private void ContestDefault2() => _contest.StateMachine.SendEvent(new ParamEvent<string>("default")); 
		/// <summary>
		/// The _infoPopups group starts here. The event text is a bare literal, so a misspelt
		/// string still compiles, because the compiler never checks it against the states the
		/// machine knows.
		/// </summary>
		private void InfoPopupsBuy() => _infoPopups.StateMachine.SendEvent(new ParamEvent<string>("buy")); 
		private void InfoPopupsBuy2() => _infoPopups.StateMachine.SendEvent(new ParamEvent<string>("buy")); 
		/// <summary>
		/// "buy_cut_no_fade" is a single string. One call sends one event, not "buy_cut" followed
		/// by "buy_no_fade".
		/// </summary>
		private void InfoPopupsBuyCutNoFade() => _infoPopups.StateMachine.SendEvent(new ParamEvent<string>("buy_cut_no_fade")); 
		private void InfoPopupsBuyCutNoFade2() => _infoPopups.StateMachine.SendEvent(new ParamEvent<string>("buy_cut_no_fade")); 
		private void InfoPopupsTimer() => _infoPopups.StateMachine.SendEvent(new ParamEvent<string>("timer")); 
		private void InfoPopupsTimer2() => _infoPopups.StateMachine.SendEvent(new ParamEvent<string>("timer")); 
		/// <summary>
		/// "buy_no_fade" and "buy" are separate events. Calling one does not also send the other.
		/// </summary>
		private void InfoPopupsBuyNoFade() => _infoPopups.StateMachine.SendEvent(new ParamEvent<string>("buy_no_fade")); 
		private void InfoPopupsBuyNoFade2() => _infoPopups.StateMachine.SendEvent(new ParamEvent<string>("buy_no_fade")); 
		private void InfoPopupsActive() => _infoPopups.StateMachine.SendEvent(new ParamEvent<string>("active")); 
		private void InfoPopupsActive2() => _infoPopups.StateMachine.SendEvent(new ParamEvent<string>("active")); 
		private void InfoPopupsBuyCut() => _infoPopups.StateMachine.SendEvent(new ParamEvent<string>("buy_cut")); 
		private void InfoPopupsBuyCut2() => _infoPopups.StateMachine.SendEvent(new ParamEvent<string>("buy_cut")); 
		/// <summary>
		/// "hide" also goes to _contentTutorialBoosterPlayer and _contentActiveBooster through
		/// their own methods. This one affects only the info popups machine.
		/// </summary>
		private void InfoPopupsHide() => _infoPopups.StateMachine.SendEvent(new ParamEvent<string>("hide")); 
		private void InfoPopupsHide2() => _infoPopups.StateMachine.SendEvent(new ParamEvent<string>("hide")); 
		/// <summary>
		/// The button methods start here. The three buy-booster buttons, the cancel button and the
		/// accept button each get the same two strings, "click_sound_play" and
		/// "click_sound_default"; only the target field changes.
		/// </summary>
		private void BuyBoosterBtn2ClickSoundPlay() => _buyBoosterBtn_2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); 
		private void BuyBoosterBtn2ClickSoundPlay2() => _buyBoosterBtn_2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); 
		private void BuyBoosterBtn2ClickSoundDefault() => _buyBoosterBtn_2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); 
		private void BuyBoosterBtn2ClickSoundDefault2() => _buyBoosterBtn_2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); 
		/// <summary>
		/// Same two strings as for _buyBoosterBtn_2, sent to _buyBoosterBtn_1. Mixing up the field
		/// name in a copied line would sound or reset the wrong button.
		/// </summary>
		private void BuyBoosterBtn1ClickSoundPlay() => _buyBoosterBtn_1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); 
		private void BuyBoosterBtn1ClickSoundPlay2() => _buyBoosterBtn_1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); 
		private void BuyBoosterBtn1ClickSoundDefault() => _buyBoosterBtn_1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); 
		private void BuyBoosterBtn1ClickSoundDefault2() => _buyBoosterBtn_1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); 
		/// <summary>
		/// Targets _buyBoosterBtn_0, the last of the three booster buttons, which appear in the
		/// order 2, 1, 0.
		/// </summary>
		private void BuyBoosterBtn0ClickSoundPlay() => _buyBoosterBtn_0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); 
		private void BuyBoosterBtn0ClickSoundPlay2() => _buyBoosterBtn_0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); 
		private void BuyBoosterBtn0ClickSoundDefault() => _buyBoosterBtn_0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); 
		private void BuyBoosterBtn0ClickSoundDefault2() => _buyBoosterBtn_0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); 
		/// <summary>
		/// Targets _cancelBtn with the shared click-sound strings.
		/// </summary>
		private void CancelBtnClickSoundPlay() => _cancelBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); 
		private void CancelBtnClickSoundPlay2() => _cancelBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); 
		private void CancelBtnClickSoundDefault() => _cancelBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); 
		private void CancelBtnClickSoundDefault2() => _cancelBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); 
		/// <summary>
		/// Targets _acceptBtn. This pair and the next work the same way as the cancel button's.
		/// </summary>
		private void AcceptBtnClickSoundPlay() => _acceptBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); 
		private void AcceptBtnClickSoundPlay2() => _acceptBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); 
		private void AcceptBtnClickSoundDefault() => _acceptBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); 
		private void AcceptBtnClickSoundDefault2() => _acceptBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); 
		/// <summary>
		/// The _playerPosition group covers "first", "second" and "third", each in plain,
		/// "_minimize" and "_maximize" forms, plus "minimize_static". Each method sends exactly one
		/// of these strings.
		/// </summary>
		private void PlayerPositionThirdMaximize() => _playerPosition.StateMachine.SendEvent(new ParamEvent<string>("third_maximize")); 
		private void PlayerPositionThirdMaximize2() => _playerPosition.StateMachine.SendEvent(new ParamEvent<string>("third_maximize")); 
		private void PlayerPositionThirdMinimize() => _playerPosition.StateMachine.SendEvent(new ParamEvent<string>("third_minimize")); 
		private void PlayerPositionThirdMinimize2() => _playerPosition.StateMachine.SendEvent(new ParamEvent<string>("third_minimize")); 
		private void PlayerPositionFirstMinimize() => _playerPosition.StateMachine.SendEvent(new ParamEvent<string>("first_minimize")); 
		private void PlayerPositionFirstMinimize2() => _playerPosition.StateMachine.SendEvent(new ParamEvent<string>("first_minimize")); 
		/// <summary>
		/// Sends the plain "second" with no size suffix. It is a different event from
		/// "second_minimize" and "second_maximize" below.
		/// </summary>
		private void PlayerPositionSecond() => _playerPosition.StateMachine.SendEvent(new ParamEvent<string>("second")); 
		private void PlayerPositionSecond2() => _playerPosition.StateMachine.SendEvent(new ParamEvent<string>("second")); 
		private void PlayerPositionSecondMinimize() => _playerPosition.StateMachine.SendEvent(new ParamEvent<string>("second_minimize")); 
		private void PlayerPositionSecondMinimize2() => _playerPosition.StateMachine.SendEvent(new ParamEvent<string>("second_minimize")); 
		private void PlayerPositionSecondMaximize() => _playerPosition.StateMachine.SendEvent(new ParamEvent<string>("second_maximize")); 
		private void PlayerPositionSecondMaximize2() => _playerPosition.StateMachine.SendEvent(new ParamEvent<string>("second_maximize")); 
		private void PlayerPositionFirstMaximize() => _playerPosition.StateMachine.SendEvent(new ParamEvent<string>("first_maximize")); 
		private void PlayerPositionFirstMaximize2() => _playerPosition.StateMachine.SendEvent(new ParamEvent<string>("first_maximize")); 
		/// <summary>
		/// The "minimize_static" text is also used for _contest. Here it reaches only
		/// _playerPosition.
		/// </summary>
		private void PlayerPositionMinimizeStatic() => _playerPosition.StateMachine.SendEvent(new ParamEvent<string>("minimize_static")); 
		private void PlayerPositionMinimizeStatic2() => _playerPosition.StateMachine.SendEvent(new ParamEvent<string>("minimize_static")); 
		/// <summary>
		/// The plain "first" and "third" come after their size variants in this list. The order of
		/// methods has no effect on behaviour.
		/// </summary>
		private void PlayerPositionFirst() => _playerPosition.StateMachine.SendEvent(new ParamEvent<string>("first")); 
		private void PlayerPositionFirst2() => _playerPosition.StateMachine.SendEvent(new ParamEvent<string>("first")); 
		private void PlayerPositionThird() => _playerPosition.StateMachine.SendEvent(new ParamEvent<string>("third")); 
		private void PlayerPositionThird2() => _playerPosition.StateMachine.SendEvent(new ParamEvent<string>("third")); 
		/// <summary>
		/// The _currentPlayer strings all begin with "player_panel_", which the method names
		/// shorten to "Panel". For example, CurrentPlayerPanelMinimizeStatic sends
		/// "player_panel_minimize_static", so search by the string, not by the method name.
		/// </summary>
		private void CurrentPlayerPanelMinimizeStatic() => _currentPlayer.StateMachine.SendEvent(new ParamEvent<string>("player_panel_minimize_static")); 
		private void CurrentPlayerPanelMinimizeStatic2() => _currentPlayer.StateMachine.SendEvent(new ParamEvent<string>("player_panel_minimize_static")); 
		private void CurrentPlayerPanelMaximize() => _currentPlayer.StateMachine.SendEvent(new ParamEvent<string>("player_panel_maximize")); 
		private void CurrentPlayerPanelMaximize2() => _currentPlayer.StateMachine.SendEvent(new ParamEvent<string>("player_panel_maximize")); 
		/// <summary>
		/// "player_panel_minimize" and "player_panel_minimize_static" are separate events on the
		/// same machine.
		/// </summary>
		private void CurrentPlayerPanelMinimize() => _currentPlayer.StateMachine.SendEvent(new ParamEvent<string>("player_panel_minimize")); 
		private void CurrentPlayerPanelMinimize2() => _currentPlayer.StateMachine.SendEvent(new ParamEvent<string>("player_panel_minimize")); 
		private void CurrentPlayerPanelDefault() => _currentPlayer.StateMachine.SendEvent(new ParamEvent<string>("player_panel_default")); 
		private void CurrentPlayerPanelDefault2() => _currentPlayer.StateMachine.SendEvent(new ParamEvent<string>("player_panel_default")); 
		/// <summary>
		/// _changePlaceAnimation takes only two strings here, "anim" and "empty".
		/// </summary>
		private void ChangePlaceAnimationAnim() => _changePlaceAnimation.StateMachine.SendEvent(new ParamEvent<string>("anim")); 
		private void ChangePlaceAnimationAnim2() => _changePlaceAnimation.StateMachine.SendEvent(new ParamEvent<string>("anim")); 
		/// <summary>
		/// Sends "empty" to the same machine that "anim" drives.
		/// </summary>
		private void ChangePlaceAnimationEmpty() => _changePlaceAnimation.StateMachine.SendEvent(new ParamEvent<string>("empty")); 
		private void ChangePlaceAnimationEmpty2() => _changePlaceAnimation.StateMachine.SendEvent(new ParamEvent<string>("empty")); 
		/// <summary>
		/// _content gets the largest set of strings in this class. Some of its strings start with
		/// "content_", such as "content_multiplier_minimize", and others do not, such as
		/// "multiplier". The prefix must be kept exactly as written.
		/// </summary>
		private void ContentJoinMaximize() => _content.StateMachine.SendEvent(new ParamEvent<string>("join_maximize")); 
		private void ContentJoinMaximize2() => _content.StateMachine.SendEvent(new ParamEvent<string>("join_maximize")); 
		/// <summary>
		/// "multiplier_minimize_no_booster_static" differs from the
		/// ContentMultiplierMinimizeNoBooster string only by its "_static" ending. Those are two
		/// distinct events.
		/// </summary>
		private void ContentMultiplierMinimizeNoBoosterStatic() => _content.StateMachine.SendEvent(new ParamEvent<string>("multiplier_minimize_no_booster_static")); 
		private void ContentMultiplierMinimizeNoBoosterStatic2() => _content.StateMachine.SendEvent(new ParamEvent<string>("multiplier_minimize_no_booster_static")); 
		/// <summary>
		/// Plain "join" on _content. "join_maximize", "join_minimize" and "join_minimize_static"
		/// are sent by their own methods.
		/// </summary>
		private void ContentJoin() => _content.StateMachine.SendEvent(new ParamEvent<string>("join")); 
		private void ContentJoin2() => _content.StateMachine.SendEvent(new ParamEvent<string>("join")); 
		private void ContentMinimize() => _content.StateMachine.SendEvent(new ParamEvent<string>("minimize")); 
		private void ContentMinimize2() => _content.StateMachine.SendEvent(new ParamEvent<string>("minimize")); 
		private void ContentMultiplierMinimizeNoBooster() => _content.StateMachine.SendEvent(new ParamEvent<string>("multiplier_minimize_no_booster")); 
		private void ContentMultiplierMinimizeNoBooster2() => _content.StateMachine.SendEvent(new ParamEvent<string>("multiplier_minimize_no_booster")); 
		/// <summary>
		/// The team contest strings all start with "team_contest". They come in "minimize",
		/// "maximize", "static", "static_minimize", "join", "join_maximize" and "join_minimize"
		/// forms.
		/// </summary>
		private void ContentTeamContestMinimize() => _content.StateMachine.SendEvent(new ParamEvent<string>("team_contest_minimize")); 
		private void ContentTeamContestMinimize2() => _content.StateMachine.SendEvent(new ParamEvent<string>("team_contest_minimize")); 
		/// <summary>
		/// "default_content_static_minimize" pairs with "default_content_static", sent by
		/// ContentDefaultContentStatic further down.
		/// </summary>
		private void ContentDefaultContentStaticMinimize() => _content.StateMachine.SendEvent(new ParamEvent<string>("default_content_static_minimize")); 
		private void ContentDefaultContentStaticMinimize2() => _content.StateMachine.SendEvent(new ParamEvent<string>("default_content_static_minimize")); 
		private void ContentTeamContestMaximize() => _content.StateMachine.SendEvent(new ParamEvent<string>("team_contest_maximize")); 
		private void ContentTeamContestMaximize2() => _content.StateMachine.SendEvent(new ParamEvent<string>("team_contest_maximize")); 
		private void ContentJoinMinimizeStatic() => _content.StateMachine.SendEvent(new ParamEvent<string>("join_minimize_static")); 
		private void ContentJoinMinimizeStatic2() => _content.StateMachine.SendEvent(new ParamEvent<string>("join_minimize_static")); 
		private void ContentTeamContestStatic() => _content.StateMachine.SendEvent(new ParamEvent<string>("team_contest_static")); 
		private void ContentTeamContestStatic2() => _content.StateMachine.SendEvent(new ParamEvent<string>("team_contest_static")); 
		private void ContentTeamContestStaticMinimize() => _content.StateMachine.SendEvent(new ParamEvent<string>("team_contest_static_minimize")); 
		private void ContentTeamContestStaticMinimize2() => _content.StateMachine.SendEvent(new ParamEvent<string>("team_contest_static_minimize")); 
		private void ContentTeamContestJoinMaximize() => _content.StateMachine.SendEvent(new ParamEvent<string>("team_contest_join_maximize")); 
		private void ContentTeamContestJoinMaximize2() => _content.StateMachine.SendEvent(new ParamEvent<string>("team_contest_join_maximize")); 
		/// <summary>
		/// The method name drops a prefix here: ContentMultiplierMinimize sends
		/// "content_multiplier_minimize", not "multiplier_minimize".
		/// </summary>
		private void ContentMultiplierMinimize() => _content.StateMachine.SendEvent(new ParamEvent<string>("content_multiplier_minimize")); 
		private void ContentMultiplierMinimize2() => _content.StateMachine.SendEvent(new ParamEvent<string>("content_multiplier_minimize")); 
		private void ContentMaximize() => _content.StateMachine.SendEvent(new ParamEvent<string>("maximize")); 
		private void ContentMaximize2() => _content.StateMachine.SendEvent(new ParamEvent<string>("maximize")); 
		/// <summary>
		/// Unlike its minimize and maximize variants, this string has no "content_" prefix. It is
		/// just "multiplier".
		/// </summary>
		private void ContentMultiplier() => _content.StateMachine.SendEvent(new ParamEvent<string>("multiplier")); 
		private void ContentMultiplier2() => _content.StateMachine.SendEvent(new ParamEvent<string>("multiplier")); 
		private void ContentTeamContestJoin() => _content.StateMachine.SendEvent(new ParamEvent<string>("team_contest_join")); 
		private void ContentTeamContestJoin2() => _content.StateMachine.SendEvent(new ParamEvent<string>("team_contest_join")); 
		private void ContentJoinMinimize() => _content.StateMachine.SendEvent(new ParamEvent<string>("join_minimize")); 
		private void ContentJoinMinimize2() => _content.StateMachine.SendEvent(new ParamEvent<string>("join_minimize")); 
		/// <summary>
		/// Sends "content_multiplier_maximize". It mirrors ContentMultiplierMinimize on the same
		/// _content machine.
		/// </summary>
		private void ContentMultiplierMaximize() => _content.StateMachine.SendEvent(new ParamEvent<string>("content_multiplier_maximize")); 
		private void ContentMultiplierMaximize2() => _content.StateMachine.SendEvent(new ParamEvent<string>("content_multiplier_maximize")); 
		private void ContentTeamContestJoinMinimize() => _content.StateMachine.SendEvent(new ParamEvent<string>("team_contest_join_minimize")); 
		private void ContentTeamContestJoinMinimize2() => _content.StateMachine.SendEvent(new ParamEvent<string>("team_contest_join_minimize")); 
		private void ContentMultiplierMinimizeStatic() => _content.StateMachine.SendEvent(new ParamEvent<string>("content_multiplier_minimize_static")); 
		private void ContentMultiplierMinimizeStatic2() => _content.StateMachine.SendEvent(new ParamEvent<string>("content_multiplier_minimize_static")); 
		private void ContentDefaultContentStatic() => _content.StateMachine.SendEvent(new ParamEvent<string>("default_content_static")); 
		private void ContentDefaultContentStatic2() => _content.StateMachine.SendEvent(new ParamEvent<string>("default_content_static")); 
		/// <summary>
		/// The target field is _contenttextStates, with a lowercase t. Its strings "no_top",
		/// "no_percent" and "default_multiplier" are sent only to that machine.
		/// </summary>
		private void ContentTextStatesNoTop() => _contenttextStates.StateMachine.SendEvent(new ParamEvent<string>("no_top")); 
		private void ContentTextStatesNoTop2() => _contenttextStates.StateMachine.SendEvent(new ParamEvent<string>("no_top")); 
		private void ContentTextStatesNoPercent() => _contenttextStates.StateMachine.SendEvent(new ParamEvent<string>("no_percent")); 
		private void ContentTextStatesNoPercent2() => _contenttextStates.StateMachine.SendEvent(new ParamEvent<string>("no_percent")); 
		private void ContentTextStatesDefaultMultiplier() => _contenttextStates.StateMachine.SendEvent(new ParamEvent<string>("default_multiplier")); 
		private void ContentTextStatesDefaultMultiplier2() => _contenttextStates.StateMachine.SendEvent(new ParamEvent<string>("default_multiplier")); 
		/// <summary>
		/// _contentTutorialBoosterPlayer and _contentActiveBooster each take "show" and "hide".
		/// Sending "show" to one leaves the other unchanged.
		/// </summary>
		private void ContentTutorialBoosterPlayerShow() => _contentTutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string>("show")); 
		private void ContentTutorialBoosterPlayerShow2() => _contentTutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string>("show")); 
		private void ContentTutorialBoosterPlayerHide() => _contentTutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string>("hide")); 
		private void ContentTutorialBoosterPlayerHide2() => _contentTutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string>("hide")); 
		private void ContentActiveBoosterShow() => _contentActiveBooster.StateMachine.SendEvent(new ParamEvent<string>("show")); 
		private void ContentActiveBoosterShow2() => _contentActiveBooster.StateMachine.SendEvent(new ParamEvent<string>("show")); 
		private void ContentActiveBoosterHide() => _contentActiveBooster.StateMachine.SendEvent(new ParamEvent<string>("hide")); 
		private void ContentActiveBoosterHide2() => _contentActiveBooster.StateMachine.SendEvent(new ParamEvent<string>("hide")); 
		/// <summary>
		/// _contentPlaceIndicatorStates uses the endings "_minimized" and "_maximized", while
		/// _playerPosition uses "_minimize" and "_maximize". Copying a string from one group to the
		/// other would send text that does not match.
		/// </summary>
		private void ContentPlaceIndicatorSecondMinimized() => _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("second_minimized")); 
		private void ContentPlaceIndicatorSecondMinimized2() => _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("second_minimized")); 
		private void ContentPlaceIndicatorFirstMinimized() => _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("first_minimized")); 
		private void ContentPlaceIndicatorFirstMinimized2() => _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("first_minimized")); 
		/// <summary>
		/// "player_multiplier" and "player" are separate events for the place indicator. They are
		/// not one event with an added flag.
		/// </summary>
		private void ContentPlaceIndicatorPlayerMultiplier() => _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player_multiplier")); 
		private void ContentPlaceIndicatorPlayerMultiplier2() => _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player_multiplier")); 
		private void ContentPlaceIndicatorPlayer() => _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player")); 
		private void ContentPlaceIndicatorPlayer2() => _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player")); 
		/// <summary>
		/// Sends "first_maximized" to the place indicator machine. Like every method here, it
		/// builds a new event object on each call.
		/// </summary>
		private void ContentPlaceIndicatorFirstMaximized() => _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("first_maximized")); 
	}
	
}
