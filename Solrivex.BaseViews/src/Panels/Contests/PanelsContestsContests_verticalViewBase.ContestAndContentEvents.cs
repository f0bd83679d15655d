/*
 * Forwards named transitions to the state machines of child objects held in fields of the same
 * partial class, such as _contest, _infoPopups, _playerPosition and _content. Each parameterless
 * method builds a new ParamEvent<string> around one fixed event name and hands it to the matching
 * field's StateMachine.SendEvent, with no other logic and no return value. Most event names come
 * as a pair of methods ending in 1 and 2 whose bodies are identical. Every field used here must
 * hold an object before any method is invoked, because each body dereferences it at once.
 */
using System;
using Pulse.Scene;

namespace Solrivex.BaseViews.Panels.Contests
{
    public partial class PanelsContestsContests_verticalViewBase : Node
    {
        /// <summary>
        /// The methods declare no access modifier, so they are private to the class. Each fits a
        /// parameterless Action delegate and can be passed to callbacks inside this class without a
        /// wrapper. A fresh event object is created on every call, so repeated calls never share an
        /// event instance.
        /// </summary>
        void ContestMultiplierMinimize2() => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("multiplier_minimize"));
        /// <summary>
        /// The 1 and 2 methods for "multiplier_maximize" build identical events for the same field.
        /// Binding either one gives the same call into _contest.StateMachine. Only the second
        /// "multiplier_minimize" method appears for this name.
        /// </summary>
        void ContestMultiplierMaximize1() => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("multiplier_maximize"));
        void ContestMultiplierMaximize2() => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("multiplier_maximize"));
        /// <summary>
        /// "join_minimize" goes to _contest here and also to _content further down. Calling
        /// ContestJoinMinimize1 and then ContentJoinMinimize1 sends the same string to two
        /// different state machines, each holding its own state.
        /// </summary>
        void ContestJoinMinimize1() => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("join_minimize"));
        void ContestJoinMinimize2() => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("join_minimize"));
        /// <summary>
        /// The event name is a plain string literal, so a misspelling still compiles. The mismatch
        /// only shows when the receiving state machine gets the event.
        /// </summary>
        void ContestJoinMaximize1() => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("join_maximize"));
        void ContestJoinMaximize2() => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("join_maximize"));
        /// <summary>
        /// "minimize_static" is sent to _contest here and to _playerPosition below, under the same
        /// literal. Renaming it for one target leaves the other target unchanged.
        /// </summary>
        void ContestMinimizeStatic1() => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("minimize_static"));
        void ContestMinimizeStatic2() => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("minimize_static"));
        /// <summary>
        /// These two methods differ from the Contest multiplier pair only by the "_static" suffix
        /// in the literal. Each name is a separate event as far as this code is concerned.
        /// </summary>
        void ContestMultiplierMinimizeStatic1() => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("multiplier_minimize_static"));
        void ContestMultiplierMinimizeStatic2() => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("multiplier_minimize_static"));
        /// <summary>
        /// "join_minimize_static" is sent from this pair and also from the
        /// ContentJoinMinimizeStatic pair, but to _content there instead of _contest.
        /// </summary>
        void ContestJoinMinimizeStatic1() => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("join_minimize_static"));
        void ContestJoinMinimizeStatic2() => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("join_minimize_static"));
        /// <summary>
        /// "default" is one of the bare names sent to _contest. Other targets use prefixed defaults
        /// instead, such as "player_panel_default" and "default_multiplier".
        /// </summary>
        void ContestDefault1() => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("default"));
        void ContestDefault2() => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("default"));
        /// <summary>
        /// From here on, each event goes to _infoPopups.StateMachine instead of _contest. If
        /// _infoPopups is null, the property access throws NullReferenceException before any event
        /// object reaches SendEvent.
        /// </summary>
        void InfoPopupsBuy1() => _infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("buy"));
        void InfoPopupsBuy2() => _infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("buy"));
        /// <summary>
        /// "buy_cut_no_fade" is one of four buy variants sent to _infoPopups. The others are "buy",
        /// "buy_no_fade" and "buy_cut". Each is a distinct literal with its own pair of methods.
        /// </summary>
        void InfoPopupsBuyCutNoFade1() => _infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("buy_cut_no_fade"));
        void InfoPopupsBuyCutNoFade2() => _infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("buy_cut_no_fade"));
        /// <summary>
        /// "timer" is sent from these two identical methods. Either one can be used as a
        /// parameterless callback with the same outcome at the call site.
        /// </summary>
        void InfoPopupsTimer1() => _infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("timer"));
        void InfoPopupsTimer2() => _infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("timer"));
        /// <summary>
        /// "buy_no_fade" goes to the same target as the other buy events. It differs from
        /// "buy_cut_no_fade" only by the missing "cut" segment, so the two literals must be kept
        /// apart when editing.
        /// </summary>
        void InfoPopupsBuyNoFade1() => _infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("buy_no_fade"));
        void InfoPopupsBuyNoFade2() => _infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("buy_no_fade"));
        /// <summary>
        /// "active" is sent to _infoPopups. Nothing here checks the current state first, so the
        /// call is made on every invocation whatever the popups' state machine is in.
        /// </summary>
        void InfoPopupsActive1() => _infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("active"));
        void InfoPopupsActive2() => _infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("active"));
        /// <summary>
        /// "buy_cut" completes the four buy literals for _infoPopups, alongside "buy",
        /// "buy_no_fade" and "buy_cut_no_fade".
        /// </summary>
        void InfoPopupsBuyCut1() => _infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("buy_cut"));
        void InfoPopupsBuyCut2() => _infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("buy_cut"));
        /// <summary>
        /// "hide" is also sent to _contentTutorialBoosterPlayer and _contentActiveBooster further
        /// down. These two methods reach only _infoPopups.
        /// </summary>
        void InfoPopupsHide1() => _infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("hide"));
        void InfoPopupsHide2() => _infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("hide"));
        /// <summary>
        /// The same two literals, "click_sound_play" and "click_sound_default", are reused for five
        /// button fields, each through its own field. Booster button 2 comes first here.
        /// </summary>
        void BuyBoosterBtn2ClickSoundPlay1() => _buyBoosterBtn_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("click_sound_play"));
        void BuyBoosterBtn2ClickSoundPlay2() => _buyBoosterBtn_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("click_sound_play"));
        /// <summary>
        /// "click_sound_default" for _buyBoosterBtn_2 is kept separate from the play event. A
        /// caller that wants both must invoke two methods, in the order it needs.
        /// </summary>
        void BuyBoosterBtn2ClickSoundDefault1() => _buyBoosterBtn_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("click_sound_default"));
        void BuyBoosterBtn2ClickSoundDefault2() => _buyBoosterBtn_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("click_sound_default"));
        /// <summary>
        /// This block sends the same two literals to _buyBoosterBtn_1. Each booster button has its
        /// own methods because the target field is fixed in each body.
        /// </summary>
        void BuyBoosterBtn1ClickSoundPlay1() => _buyBoosterBtn_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("click_sound_play"));
        void BuyBoosterBtn1ClickSoundPlay2() => _buyBoosterBtn_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("click_sound_play"));
        /// <summary>
        /// These methods reach only _buyBoosterBtn_1.StateMachine. The button 0 and button 2
        /// methods do not affect this field.
        /// </summary>
        void BuyBoosterBtn1ClickSoundDefault1() => _buyBoosterBtn_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("click_sound_default"));
        void BuyBoosterBtn1ClickSoundDefault2() => _buyBoosterBtn_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("click_sound_default"));
        /// <summary>
        /// This block repeats the pattern for _buyBoosterBtn_0, the third of the numbered booster
        /// button fields used here.
        /// </summary>
        void BuyBoosterBtn0ClickSoundPlay1() => _buyBoosterBtn_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("click_sound_play"));
        void BuyBoosterBtn0ClickSoundPlay2() => _buyBoosterBtn_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("click_sound_play"));
        /// <summary>
        /// "click_sound_default" for _buyBoosterBtn_0, again as two identical methods.
        /// </summary>
        void BuyBoosterBtn0ClickSoundDefault1() => _buyBoosterBtn_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("click_sound_default"));
        void BuyBoosterBtn0ClickSoundDefault2() => _buyBoosterBtn_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("click_sound_default"));
        /// <summary>
        /// _cancelBtn gets the same two click sound literals as the booster buttons. The string
        /// alone does not pick the button; the field named in the body does.
        /// </summary>
        void CancelBtnClickSoundPlay1() => _cancelBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("click_sound_play"));
        void CancelBtnClickSoundPlay2() => _cancelBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("click_sound_play"));
        /// <summary>
        /// "click_sound_default" for _cancelBtn.
        /// </summary>
        void CancelBtnClickSoundDefault1() => _cancelBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("click_sound_default"));
        void CancelBtnClickSoundDefault2() => _cancelBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("click_sound_default"));
        /// <summary>
        /// _acceptBtn is the last of the five fields that receive the click sound events in this
        /// class.
        /// </summary>
        void AcceptBtnClickSoundPlay1() => _acceptBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("click_sound_play"));
        void AcceptBtnClickSoundPlay2() => _acceptBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("click_sound_play"));
        /// <summary>
        /// "click_sound_default" for _acceptBtn.
        /// </summary>
        void AcceptBtnClickSoundDefault1() => _acceptBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("click_sound_default"));
        void AcceptBtnClickSoundDefault2() => _acceptBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("click_sound_default"));
        /// <summary>
        /// From here on, events go to _playerPosition. The names pair the ordinals first, second
        /// and third with plain, "_minimize" and "_maximize" suffixes, each as a separate literal.
        /// </summary>
        void PlayerPositionThirdMaximize1() => _playerPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("third_maximize"));
        void PlayerPositionThirdMaximize2() => _playerPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("third_maximize"));
        /// <summary>
        /// "third_minimize" and "third_maximize" are separate methods. This code does not toggle,
        /// so the caller picks the direction.
        /// </summary>
        void PlayerPositionThirdMinimize1() => _playerPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("third_minimize"));
        void PlayerPositionThirdMinimize2() => _playerPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("third_minimize"));
        /// <summary>
        /// "first_minimize" for _playerPosition. The plain "first" and "first_maximize" methods
        /// appear further down.
        /// </summary>
        void PlayerPositionFirstMinimize1() => _playerPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("first_minimize"));
        void PlayerPositionFirstMinimize2() => _playerPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("first_minimize"));
        /// <summary>
        /// "second" carries no suffix. It is a different literal from "second_minimize" and
        /// "second_maximize" and reaches the same state machine.
        /// </summary>
        void PlayerPositionSecond1() => _playerPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("second"));
        void PlayerPositionSecond2() => _playerPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("second"));
        /// <summary>
        /// "second_minimize" for _playerPosition.
        /// </summary>
        void PlayerPositionSecondMinimize1() => _playerPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("second_minimize"));
        void PlayerPositionSecondMinimize2() => _playerPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("second_minimize"));
        /// <summary>
        /// "second_maximize" for _playerPosition.
        /// </summary>
        void PlayerPositionSecondMaximize1() => _playerPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("second_maximize"));
        void PlayerPositionSecondMaximize2() => _playerPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("second_maximize"));
        /// <summary>
        /// "first_maximize" for _playerPosition.
        /// </summary>
        void PlayerPositionFirstMaximize1() => _playerPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("first_maximize"));
        void PlayerPositionFirstMaximize2() => _playerPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("first_maximize"));
        /// <summary>
        /// Same literal as ContestMinimizeStatic1 and ContestMinimizeStatic2, but delivered to
        /// _playerPosition.StateMachine instead of _contest.
        /// </summary>
        void PlayerPositionMinimizeStatic1() => _playerPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("minimize_static"));
        void PlayerPositionMinimizeStatic2() => _playerPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("minimize_static"));
        /// <summary>
        /// "first" and "third" complete the set of plain ordinal events for _playerPosition,
        /// together with "second" above.
        /// </summary>
        void PlayerPositionFirst1() => _playerPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("first"));
        void PlayerPositionFirst2() => _playerPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("first"));
        void PlayerPositionThird1() => _playerPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("third"));
        void PlayerPositionThird2() => _playerPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("third"));
        /// <summary>
        /// The _currentPlayer events all carry a "player_panel_" prefix in the literal itself. The
        /// method names drop only the "Current" part of the field name.
        /// </summary>
        void CurrentPlayerPanelMinimizeStatic1() => _currentPlayer.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("player_panel_minimize_static"));
        void CurrentPlayerPanelMinimizeStatic2() => _currentPlayer.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("player_panel_minimize_static"));
        /// <summary>
        /// "player_panel_maximize" for _currentPlayer.
        /// </summary>
        void CurrentPlayerPanelMaximize1() => _currentPlayer.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("player_panel_maximize"));
        void CurrentPlayerPanelMaximize2() => _currentPlayer.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("player_panel_maximize"));
        /// <summary>
        /// "player_panel_minimize" for _currentPlayer. Unlike the static variant above, it has no
        /// "_static" suffix.
        /// </summary>
        void CurrentPlayerPanelMinimize1() => _currentPlayer.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("player_panel_minimize"));
        void CurrentPlayerPanelMinimize2() => _currentPlayer.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("player_panel_minimize"));
        /// <summary>
        /// "player_panel_default" for _currentPlayer.
        /// </summary>
        void CurrentPlayerPanelDefault1() => _currentPlayer.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("player_panel_default"));
        void CurrentPlayerPanelDefault2() => _currentPlayer.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("player_panel_default"));
        /// <summary>
        /// _changePlaceAnimation receives only two events in this class, "anim" and "empty". The
        /// choice between them is made by which method the caller invokes.
        /// </summary>
        void ChangePlaceAnimationAnim1() => _changePlaceAnimation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("anim"));
        void ChangePlaceAnimationAnim2() => _changePlaceAnimation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("anim"));
        /// <summary>
        /// "empty" for _changePlaceAnimation.
        /// </summary>
        void ChangePlaceAnimationEmpty1() => _changePlaceAnimation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("empty"));
        void ChangePlaceAnimationEmpty2() => _changePlaceAnimation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("empty"));
        /// <summary>
        /// From here on, most methods target _content, which has the largest set of event names in
        /// this class. "join_maximize" is also sent to _contest by ContestJoinMaximize1 and
        /// ContestJoinMaximize2.
        /// </summary>
        void ContentJoinMaximize1() => _content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("join_maximize"));
        void ContentJoinMaximize2() => _content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("join_maximize"));
        /// <summary>
        /// This literal and "multiplier_minimize_no_booster" below differ only by the "_static"
        /// suffix. Both reach _content.
        /// </summary>
        void ContentMultiplierMinimizeNoBoosterStatic1() => _content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("multiplier_minimize_no_booster_static"));
        void ContentMultiplierMinimizeNoBoosterStatic2() => _content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("multiplier_minimize_no_booster_static"));
        /// <summary>
        /// "join" for _content. The team contest variant "team_contest_join" is a separate literal
        /// further down.
        /// </summary>
        void ContentJoin1() => _content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("join"));
        void ContentJoin2() => _content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("join"));
        /// <summary>
        /// "minimize" is sent to _content alone. Other targets use prefixed minimize names instead.
        /// </summary>
        void ContentMinimize1() => _content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("minimize"));
        void ContentMinimize2() => _content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("minimize"));
        /// <summary>
        /// "multiplier_minimize_no_booster" for _content.
        /// </summary>
        void ContentMultiplierMinimizeNoBooster1() => _content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("multiplier_minimize_no_booster"));
        void ContentMultiplierMinimizeNoBooster2() => _content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("multiplier_minimize_no_booster"));
        /// <summary>
        /// "team_contest_minimize" and "team_contest_maximize" are separate methods for _content,
        /// like the other minimize and maximize pairs.
        /// </summary>
        void ContentTeamContestMinimize1() => _content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("team_contest_minimize"));
        void ContentTeamContestMinimize2() => _content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("team_contest_minimize"));
        /// <summary>
        /// The order of words differs between similar literals. This one ends "static_minimize",
        /// while ContentContentMultiplierMinimizeStatic1 ends "minimize_static". Each literal must
        /// be typed exactly as written.
        /// </summary>
        void ContentDefaultContentStaticMinimize1() => _content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("default_content_static_minimize"));
        void ContentDefaultContentStaticMinimize2() => _content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("default_content_static_minimize"));
        /// <summary>
        /// "team_contest_maximize" for _content.
        /// </summary>
        void ContentTeamContestMaximize1() => _content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("team_contest_maximize"));
        void ContentTeamContestMaximize2() => _content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("team_contest_maximize"));
        /// <summary>
        /// Same literal as the ContestJoinMinimizeStatic methods, but delivered to _content.
        /// </summary>
        void ContentJoinMinimizeStatic1() => _content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("join_minimize_static"));
        void ContentJoinMinimizeStatic2() => _content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("join_minimize_static"));
        /// <summary>
        /// "team_contest_static" for _content.
        /// </summary>
        void ContentTeamContestStatic1() => _content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("team_contest_static"));
        void ContentTeamContestStatic2() => _content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("team_contest_static"));
        /// <summary>
        /// "team_contest_static_minimize" for _content.
        /// </summary>
        void ContentTeamContestStaticMinimize1() => _content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("team_contest_static_minimize"));
        void ContentTeamContestStaticMinimize2() => _content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("team_contest_static_minimize"));
        /// <summary>
        /// "team_contest_join_maximize" for _content.
        /// </summary>
        void ContentTeamContestJoinMaximize1() => _content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("team_contest_join_maximize"));
        void ContentTeamContestJoinMaximize2() => _content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("team_contest_join_maximize"));
        /// <summary>
        /// The method name repeats "Content" because the field is _content and the literal itself
        /// starts with "content_".
        /// </summary>
        void ContentContentMultiplierMinimize1() => _content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("content_multiplier_minimize"));
        void ContentContentMultiplierMinimize2() => _content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("content_multiplier_minimize"));
        /// <summary>
        /// "maximize" for _content.
        /// </summary>
        void ContentMaximize1() => _content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("maximize"));
        void ContentMaximize2() => _content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("maximize"));
        /// <summary>
        /// "multiplier" is sent to _content. The "content_multiplier_*" literals are separate names
        /// and are not affected by this one.
        /// </summary>
        void ContentMultiplier1() => _content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("multiplier"));
        void ContentMultiplier2() => _content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("multiplier"));
        /// <summary>
        /// "team_contest_join" for _content.
        /// </summary>
        void ContentTeamContestJoin1() => _content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("team_contest_join"));
        void ContentTeamContestJoin2() => _content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("team_contest_join"));
        /// <summary>
        /// Same literal as ContestJoinMinimize1 and ContestJoinMinimize2, but delivered to
        /// _content.
        /// </summary>
        void ContentJoinMinimize1() => _content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("join_minimize"));
        void ContentJoinMinimize2() => _content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("join_minimize"));
        /// <summary>
        /// "content_multiplier_maximize" for _content.
        /// </summary>
        void ContentContentMultiplierMaximize1() => _content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("content_multiplier_maximize"));
        void ContentContentMultiplierMaximize2() => _content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("content_multiplier_maximize"));
        /// <summary>
        /// "team_contest_join_minimize" for _content.
        /// </summary>
        void ContentTeamContestJoinMinimize1() => _content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("team_contest_join_minimize"));
        void ContentTeamContestJoinMinimize2() => _content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("team_contest_join_minimize"));
        /// <summary>
        /// "content_multiplier_minimize_static" for _content.
        /// </summary>
        void ContentContentMultiplierMinimizeStatic1() => _content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("content_multiplier_minimize_static"));
        void ContentContentMultiplierMinimizeStatic2() => _content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("content_multiplier_minimize_static"));
        /// <summary>
        /// "default_content_static" is the last event for _content. It differs from
        /// "default_content_static_minimize" by the missing suffix.
        /// </summary>
        void ContentDefaultContentStatic1() => _content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("default_content_static"));
        void ContentDefaultContentStatic2() => _content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("default_content_static"));
        /// <summary>
        /// Events here go to _contenttextStates, whose field name has a lowercase "t" while the
        /// method names write "TextStates".
        /// </summary>
        void ContentTextStatesNoTop1() => _contenttextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("no_top"));
        void ContentTextStatesNoTop2() => _contenttextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("no_top"));
        /// <summary>
        /// "no_percent" for _contenttextStates.
        /// </summary>
        void ContentTextStatesNoPercent1() => _contenttextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("no_percent"));
        void ContentTextStatesNoPercent2() => _contenttextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("no_percent"));
        /// <summary>
        /// "default_multiplier" for _contenttextStates.
        /// </summary>
        void ContentTextStatesDefaultMultiplier1() => _contenttextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("default_multiplier"));
        void ContentTextStatesDefaultMultiplier2() => _contenttextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("default_multiplier"));
        /// <summary>
        /// _contentTutorialBoosterPlayer receives the generic "show" and "hide" names. The same
        /// literals go to _contentActiveBooster, each through its own field.
        /// </summary>
        void ContentTutorialBoosterPlayerShow1() => _contentTutorialBoosterPlayer.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("show"));
        void ContentTutorialBoosterPlayerShow2() => _contentTutorialBoosterPlayer.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("show"));
        /// <summary>
        /// "hide" for _contentTutorialBoosterPlayer.
        /// </summary>
        void ContentTutorialBoosterPlayerHide1() => _contentTutorialBoosterPlayer.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("hide"));
        void ContentTutorialBoosterPlayerHide2() => _contentTutorialBoosterPlayer.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("hide"));
        /// <summary>
        /// "show" and "hide" for _contentActiveBooster reach a different state machine from the
        /// tutorial methods above. Calling one pair does not send anything to the other field.
        /// </summary>
        void ContentActiveBoosterShow1() => _contentActiveBooster.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("show"));
        void ContentActiveBoosterShow2() => _contentActiveBooster.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("show"));
        /// <summary>
        /// "hide" for _contentActiveBooster.
        /// </summary>
        void ContentActiveBoosterHide1() => _contentActiveBooster.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("hide"));
        void ContentActiveBoosterHide2() => _contentActiveBooster.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("hide"));
        /// <summary>
        /// The field is _contentPlaceIndicatorStates, and these literals end in "_minimized", not
        /// the "_minimize" used for _playerPosition.
        /// </summary>
        void ContentPlaceIndicatorSecondMinimized1() => _contentPlaceIndicatorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("second_minimized"));
        void ContentPlaceIndicatorSecondMinimized2() => _contentPlaceIndicatorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("second_minimized"));
        /// <summary>
        /// "first_minimized" for _contentPlaceIndicatorStates.
        /// </summary>
        void ContentPlaceIndicatorFirstMinimized1() => _contentPlaceIndicatorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("first_minimized"));
        void ContentPlaceIndicatorFirstMinimized2() => _contentPlaceIndicatorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("first_minimized"));
        /// <summary>
        /// "player_multiplier" is sent to _contentPlaceIndicatorStates. Unlike the other names in
        /// this class, it has only one method, with the 1 suffix.
        /// </summary>
        void ContentPlaceIndicatorPlayerMultiplier1() => _contentPlaceIndicatorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("player_multiplier"));
    }
}
