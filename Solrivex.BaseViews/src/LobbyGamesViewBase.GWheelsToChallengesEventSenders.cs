/*
 * Drives the lobby view's child widgets by pushing fixed string events into their state machines.
 * Each method takes no arguments and returns nothing. It reads one widget field of this partial
 * class and calls SendEvent on that widget's StateMachine with a new ParamEvent<string> carrying a
 * literal event name. No method here reads or changes other state or calls another method, so they
 * can be called in any order; any sequencing lives with the callers and the receiving state
 * machines. A method ending in Alt sends exactly the same string as its unsuffixed partner
 * wherever both appear.
 */
using Solrivex.Common;
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Actions;
namespace Solrivex.BaseViews
{
    public partial class LobbyGamesViewBase: Node
    {
		/// <summary>
		/// Sends "click_sound_play" to _gWheelsBtn. A new ParamEvent is built on every call, so
		/// repeated calls deliver repeated events rather than reusing one object. If _gWheelsBtn or
		/// its StateMachine is null when this runs, the member access throws a
		/// NullReferenceException before anything is sent.
		/// </summary>
		void GWheelsBtnClickSoundPlayAlt()        {   this._gWheelsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); }
		/// <summary>
		/// Both methods of this pair send "click_sound_default". When an event name is edited,
		/// change both lines, or the two methods will stop sending the same event.
		/// </summary>
		void GWheelsBtnClickSoundDefault()        {   this._gWheelsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); }
		void GWheelsBtnClickSoundDefaultAlt()        {   this._gWheelsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); }
		/// <summary>
		/// Only the string tells these events apart, so a change of spelling, case or underscore in
		/// "dis_text" produces a different event name for the receiving state machine.
		/// </summary>
		void GWheelsBtnDisText()        {   this._gWheelsBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_text")); }
		void GWheelsBtnDisTextAlt()        {   this._gWheelsBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_text")); }
		/// <summary>
		/// Sends "regular" to _gWheelsBtn. As with every method in this file, the call carries no
		/// argument beyond the fixed string.
		/// </summary>
		void GWheelsBtnRegular()        {   this._gWheelsBtn.StateMachine.SendEvent(new ParamEvent<string>("regular")); }
		void GWheelsBtnRegularAlt()        {   this._gWheelsBtn.StateMachine.SendEvent(new ParamEvent<string>("regular")); }
		/// <summary>
		/// "lock_show" and its counterpart "lock_hide" below are separate events with no shared
		/// flag here. Nothing in this file stops both from being sent in a row; the resulting state
		/// depends on _gWheelsBtn's state machine alone.
		/// </summary>
		void GWheelsBtnLockShow()        {   this._gWheelsBtn.StateMachine.SendEvent(new ParamEvent<string>("lock_show")); }
		void GWheelsBtnLockShowAlt()        {   this._gWheelsBtn.StateMachine.SendEvent(new ParamEvent<string>("lock_show")); }
		/// <summary>
		/// Sends "lock_hide", the counterpart of the "lock_show" pair above.
		/// </summary>
		void GWheelsBtnLockHide()        {   this._gWheelsBtn.StateMachine.SendEvent(new ParamEvent<string>("lock_hide")); }
		void GWheelsBtnLockHideAlt()        {   this._gWheelsBtn.StateMachine.SendEvent(new ParamEvent<string>("lock_hide")); }
		/// <summary>
		/// "uppromo" is written as one word with no underscore, unlike "up_play" used by the time
		/// bonus button; keep each spelling exactly as it stands.
		/// </summary>
		void GWheelsBtnUpPromo()        {   this._gWheelsBtn.StateMachine.SendEvent(new ParamEvent<string>("uppromo")); }
		void GWheelsBtnUpPromoAlt()        {   this._gWheelsBtn.StateMachine.SendEvent(new ParamEvent<string>("uppromo")); }
		/// <summary>
		/// Sending "dis" here reaches only _gWheelsBtn. The same string sent by the profile, time
		/// bonus and scrolling button methods goes to their own state machines.
		/// </summary>
		void GWheelsBtnDis()        {   this._gWheelsBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")); }
		void GWheelsBtnDisAlt()        {   this._gWheelsBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")); }
		/// <summary>
		/// "up" is likewise shared as a literal by several buttons, but each call targets only the
		/// field named in its method.
		/// </summary>
		void GWheelsBtnUp()        {   this._gWheelsBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); }
		void GWheelsBtnUpAlt()        {   this._gWheelsBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); }
		/// <summary>
		/// Tooltip events carry the controller's name as a prefix, as in
		/// "gwheelsTooltipController_tutorialHide", while button events use short shared words. The
		/// prefix is part of the literal; it is not derived from the field name and does not follow
		/// a rename of the field.
		/// </summary>
		void GwheelsTooltipTutorialHide()        {   this._gwheelsTooltipController.StateMachine.SendEvent(new ParamEvent<string>("gwheelsTooltipController_tutorialHide")); }
		void GwheelsTooltipTutorialHideAlt()        {   this._gwheelsTooltipController.StateMachine.SendEvent(new ParamEvent<string>("gwheelsTooltipController_tutorialHide")); }
		/// <summary>
		/// Sends "gwheelsTooltipController_tutorialShow", the show counterpart of the hide pair
		/// above.
		/// </summary>
		void GwheelsTooltipTutorialShow()        {   this._gwheelsTooltipController.StateMachine.SendEvent(new ParamEvent<string>("gwheelsTooltipController_tutorialShow")); }
		void GwheelsTooltipTutorialShowAlt()        {   this._gwheelsTooltipController.StateMachine.SendEvent(new ParamEvent<string>("gwheelsTooltipController_tutorialShow")); }
		/// <summary>
		/// "gwheelsTooltipController_empty" is a different literal from the bare "empty" sent to
		/// _profileVipStates and from "empty_tip" sent to _timeBonusBtn.
		/// </summary>
		void GwheelsTooltipEmpty()        {   this._gwheelsTooltipController.StateMachine.SendEvent(new ParamEvent<string>("gwheelsTooltipController_empty")); }
		void GwheelsTooltipEmptyAlt()        {   this._gwheelsTooltipController.StateMachine.SendEvent(new ParamEvent<string>("gwheelsTooltipController_empty")); }
		/// <summary>
		/// Notification event names use camelCase with no separator, "notificationShow" and
		/// "notificationHide", unlike the underscore style of most other events here.
		/// </summary>
		void NotificationShow()        {   this._notification.StateMachine.SendEvent(new ParamEvent<string>("notificationShow")); }
		void NotificationShowAlt()        {   this._notification.StateMachine.SendEvent(new ParamEvent<string>("notificationShow")); }
		/// <summary>
		/// Sends "notificationHide" to _notification.
		/// </summary>
		void NotificationHide()        {   this._notification.StateMachine.SendEvent(new ParamEvent<string>("notificationHide")); }
		void NotificationHideAlt()        {   this._notification.StateMachine.SendEvent(new ParamEvent<string>("notificationHide")); }
		/// <summary>
		/// _profileVipStates receives five distinct events: "vip_icon", "no_icon", "vip", "empty"
		/// and "profile". Each method sends exactly one, so any combination takes separate calls,
		/// made in whatever order the caller chooses.
		/// </summary>
		void ProfileVipStatesVipIcon()        {   this._profileVipStates.StateMachine.SendEvent(new ParamEvent<string>("vip_icon")); }
		void ProfileVipStatesVipIconAlt()        {   this._profileVipStates.StateMachine.SendEvent(new ParamEvent<string>("vip_icon")); }
		void ProfileVipStatesNoIcon()        {   this._profileVipStates.StateMachine.SendEvent(new ParamEvent<string>("no_icon")); }
		void ProfileVipStatesNoIconAlt()        {   this._profileVipStates.StateMachine.SendEvent(new ParamEvent<string>("no_icon")); }
		/// <summary>
		/// Sends "vip", which is a different string from "vip_icon" above.
		/// </summary>
		void ProfileVipStatesVip()        {   this._profileVipStates.StateMachine.SendEvent(new ParamEvent<string>("vip")); }
		void ProfileVipStatesVipAlt()        {   this._profileVipStates.StateMachine.SendEvent(new ParamEvent<string>("vip")); }
		/// <summary>
		/// Sends the bare "empty" to _profileVipStates only.
		/// </summary>
		void ProfileVipStatesEmpty()        {   this._profileVipStates.StateMachine.SendEvent(new ParamEvent<string>("empty")); }
		void ProfileVipStatesEmptyAlt()        {   this._profileVipStates.StateMachine.SendEvent(new ParamEvent<string>("empty")); }
		/// <summary>
		/// Sends "profile" to _profileVipStates.
		/// </summary>
		void ProfileVipStatesProfile()        {   this._profileVipStates.StateMachine.SendEvent(new ParamEvent<string>("profile")); }
		void ProfileVipStatesProfileAlt()        {   this._profileVipStates.StateMachine.SendEvent(new ParamEvent<string>("profile")); }
		/// <summary>
		/// The profile button uses the same "click_sound_play" and "click_sound_default" literals
		/// as the wheels, time bonus and scrolling buttons, but only _profileBtn receives these.
		/// </summary>
		void ProfileBtnClickSoundPlay()        {   this._profileBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); }
		void ProfileBtnClickSoundPlayAlt()        {   this._profileBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); }
		void ProfileBtnClickSoundDefault()        {   this._profileBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); }
		void ProfileBtnClickSoundDefaultAlt()        {   this._profileBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); }
		/// <summary>
		/// Same "uppromo" spelling as on _gWheelsBtn, sent here to _profileBtn.
		/// </summary>
		void ProfileBtnUpPromo()        {   this._profileBtn.StateMachine.SendEvent(new ParamEvent<string>("uppromo")); }
		void ProfileBtnUpPromoAlt()        {   this._profileBtn.StateMachine.SendEvent(new ParamEvent<string>("uppromo")); }
		/// <summary>
		/// Sends "dis" and, below, "up" to _profileBtn.
		/// </summary>
		void ProfileBtnDis()        {   this._profileBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")); }
		void ProfileBtnDisAlt()        {   this._profileBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")); }
		void ProfileBtnUp()        {   this._profileBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); }
		void ProfileBtnUpAlt()        {   this._profileBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); }
		/// <summary>
		/// Avatar tooltip events follow the same prefix pattern as the wheels tooltip, here
		/// "avatarTooltipController_".
		/// </summary>
		void AvatarTooltipTutorialHide()        {   this._avatarTooltipController.StateMachine.SendEvent(new ParamEvent<string>("avatarTooltipController_tutorialHide")); }
		void AvatarTooltipTutorialHideAlt()        {   this._avatarTooltipController.StateMachine.SendEvent(new ParamEvent<string>("avatarTooltipController_tutorialHide")); }
		void AvatarTooltipTutorialShow()        {   this._avatarTooltipController.StateMachine.SendEvent(new ParamEvent<string>("avatarTooltipController_tutorialShow")); }
		void AvatarTooltipTutorialShowAlt()        {   this._avatarTooltipController.StateMachine.SendEvent(new ParamEvent<string>("avatarTooltipController_tutorialShow")); }
		/// <summary>
		/// Sends "avatarTooltipController_empty" to _avatarTooltipController.
		/// </summary>
		void AvatarTooltipEmpty()        {   this._avatarTooltipController.StateMachine.SendEvent(new ParamEvent<string>("avatarTooltipController_empty")); }
		void AvatarTooltipEmptyAlt()        {   this._avatarTooltipController.StateMachine.SendEvent(new ParamEvent<string>("avatarTooltipController_empty")); }
		/// <summary>
		/// Tier events get one method per tier from "tier_0" to "tier_8". No method here takes a
		/// tier number: a value such as 3 reaches the state machine only through TierStatesTier3 or
		/// TierStatesTier3Alt, which send "tier_3".
		/// </summary>
		void TierStatesTier7()        {   this._tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_7")); }
		void TierStatesTier7Alt()        {   this._tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_7")); }
		void TierStatesTier6()        {   this._tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_6")); }
		void TierStatesTier6Alt()        {   this._tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_6")); }
		void TierStatesTier5()        {   this._tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_5")); }
		void TierStatesTier5Alt()        {   this._tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_5")); }
		void TierStatesTier4()        {   this._tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_4")); }
		void TierStatesTier4Alt()        {   this._tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_4")); }
		void TierStatesTier3()        {   this._tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_3")); }
		void TierStatesTier3Alt()        {   this._tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_3")); }
		void TierStatesTier2()        {   this._tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_2")); }
		void TierStatesTier2Alt()        {   this._tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_2")); }
		/// <summary>
		/// Sends "tier_1". The methods are listed from 7 down to 1, then 8, then 0; their order in
		/// the file has no effect at run time.
		/// </summary>
		void TierStatesTier1()        {   this._tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_1")); }
		void TierStatesTier1Alt()        {   this._tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_1")); }
		/// <summary>
		/// Sends "tier_8" even though it sits after "tier_1"; nothing depends on the position of a
		/// method in this list.
		/// </summary>
		void TierStatesTier8()        {   this._tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_8")); }
		void TierStatesTier8Alt()        {   this._tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_8")); }
		/// <summary>
		/// Sends "tier_0", the lowest of the nine tier literals.
		/// </summary>
		void TierStatesTier0()        {   this._tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_0")); }
		void TierStatesTier0Alt()        {   this._tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_0")); }
		/// <summary>
		/// _avatarModes receives three events: "icon_custom", "icon_fb" and "icon_default". Each is
		/// sent on its own, with no check of the current mode.
		/// </summary>
		void AvatarModesIconCustom()        {   this._avatarModes.StateMachine.SendEvent(new ParamEvent<string>("icon_custom")); }
		void AvatarModesIconCustomAlt()        {   this._avatarModes.StateMachine.SendEvent(new ParamEvent<string>("icon_custom")); }
		void AvatarModesIconFb()        {   this._avatarModes.StateMachine.SendEvent(new ParamEvent<string>("icon_fb")); }
		void AvatarModesIconFbAlt()        {   this._avatarModes.StateMachine.SendEvent(new ParamEvent<string>("icon_fb")); }
		void AvatarModesIconDefault()        {   this._avatarModes.StateMachine.SendEvent(new ParamEvent<string>("icon_default")); }
		void AvatarModesIconDefaultAlt()        {   this._avatarModes.StateMachine.SendEvent(new ParamEvent<string>("icon_default")); }
		/// <summary>
		/// The time bonus tip events "show_tip", "hide_tip" and "empty_tip" go to _timeBonusBtn's
		/// own state machine, not to a separate tooltip controller as the wheels and avatar tooltip
		/// events do.
		/// </summary>
		void TimeBonusBtnShowTip()        {   this._timeBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("show_tip")); }
		void TimeBonusBtnShowTipAlt()        {   this._timeBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("show_tip")); }
		void TimeBonusBtnHideTip()        {   this._timeBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_tip")); }
		void TimeBonusBtnHideTipAlt()        {   this._timeBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_tip")); }
		void TimeBonusBtnEmptyTip()        {   this._timeBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("empty_tip")); }
		void TimeBonusBtnEmptyTipAlt()        {   this._timeBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("empty_tip")); }
		/// <summary>
		/// Sends the same click sound literals as the other buttons, delivered to _timeBonusBtn
		/// only.
		/// </summary>
		void TimeBonusBtnClickSoundPlay()        {   this._timeBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); }
		void TimeBonusBtnClickSoundPlayAlt()        {   this._timeBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); }
		void TimeBonusBtnClickSoundDefault()        {   this._timeBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); }
		void TimeBonusBtnClickSoundDefaultAlt()        {   this._timeBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); }
		/// <summary>
		/// "up_play" differs from "up" by its suffix and underscore. Both go to _timeBonusBtn as
		/// separate events.
		/// </summary>
		void TimeBonusBtnUpPlay()        {   this._timeBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("up_play")); }
		void TimeBonusBtnUpPlayAlt()        {   this._timeBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("up_play")); }
		void TimeBonusBtnDis()        {   this._timeBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")); }
		void TimeBonusBtnDisAlt()        {   this._timeBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")); }
		/// <summary>
		/// "dis_last" and "dis" are distinct strings, so each reaches the state machine as its own
		/// event.
		/// </summary>
		void TimeBonusBtnDisLast()        {   this._timeBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_last")); }
		void TimeBonusBtnDisLastAlt()        {   this._timeBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_last")); }
		void TimeBonusBtnUp()        {   this._timeBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); }
		void TimeBonusBtnUpAlt()        {   this._timeBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); }
		/// <summary>
		/// Label events mix case: "label_Xtra" and "label_Xpress" have a capital X, while
		/// "label_default" and "label_hide" are all lower case. The literals must keep this case,
		/// because strings that differ only in case are different strings.
		/// </summary>
		void LabelStatesXtra()        {   this._labelStates.StateMachine.SendEvent(new ParamEvent<string>("label_Xtra")); }
		void LabelStatesXtraAlt()        {   this._labelStates.StateMachine.SendEvent(new ParamEvent<string>("label_Xtra")); }
		void LabelStatesDefault()        {   this._labelStates.StateMachine.SendEvent(new ParamEvent<string>("label_default")); }
		void LabelStatesDefaultAlt()        {   this._labelStates.StateMachine.SendEvent(new ParamEvent<string>("label_default")); }
		void LabelStatesXpress()        {   this._labelStates.StateMachine.SendEvent(new ParamEvent<string>("label_Xpress")); }
		void LabelStatesXpressAlt()        {   this._labelStates.StateMachine.SendEvent(new ParamEvent<string>("label_Xpress")); }
		/// <summary>
		/// Sends "label_hide" to _labelStates.
		/// </summary>
		void LabelStatesHide()        {   this._labelStates.StateMachine.SendEvent(new ParamEvent<string>("label_hide")); }
		void LabelStatesHideAlt()        {   this._labelStates.StateMachine.SendEvent(new ParamEvent<string>("label_hide")); }
		/// <summary>
		/// _timerStates receives two events, "green" and "white", one per method pair.
		/// </summary>
		void TimerStatesGreen()        {   this._timerStates.StateMachine.SendEvent(new ParamEvent<string>("green")); }
		void TimerStatesGreenAlt()        {   this._timerStates.StateMachine.SendEvent(new ParamEvent<string>("green")); }
		void TimerStatesWhite()        {   this._timerStates.StateMachine.SendEvent(new ParamEvent<string>("white")); }
		void TimerStatesWhiteAlt()        {   this._timerStates.StateMachine.SendEvent(new ParamEvent<string>("white")); }
		/// <summary>
		/// The right scrolling button receives four events: "dis", "up", "click_sound_play" and
		/// "click_sound_default". The left button's methods send the identical strings to
		/// _scrollingLeftBtn, so the two buttons are driven independently.
		/// </summary>
		void ScrollingRightBtnDis()        {   this._scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")); }
		void ScrollingRightBtnDisAlt()        {   this._scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")); }
		void ScrollingRightBtnUp()        {   this._scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); }
		void ScrollingRightBtnUpAlt()        {   this._scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); }
		/// <summary>
		/// Click sound events for the right scrolling button.
		/// </summary>
		void ScrollingRightBtnClickSoundPlay()        {   this._scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); }
		void ScrollingRightBtnClickSoundPlayAlt()        {   this._scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); }
		void ScrollingRightBtnClickSoundDefault()        {   this._scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); }
		void ScrollingRightBtnClickSoundDefaultAlt()        {   this._scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); }
		/// <summary>
		/// Mirrors the right button group, targeting _scrollingLeftBtn.
		/// </summary>
		void ScrollingLeftBtnDis()        {   this._scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")); }
		void ScrollingLeftBtnDisAlt()        {   this._scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")); }
		void ScrollingLeftBtnUp()        {   this._scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); }
		void ScrollingLeftBtnUpAlt()        {   this._scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); }
		/// <summary>
		/// Sends "click_sound_play" to _scrollingLeftBtn.
		/// </summary>
		void ScrollingLeftBtnClickSoundPlay()        {   this._scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); }
		void ScrollingLeftBtnClickSoundPlayAlt()        {   this._scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); }
		void ScrollingLeftBtnClickSoundDefault()        {   this._scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); }
		void ScrollingLeftBtnClickSoundDefaultAlt()        {   this._scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); }
		/// <summary>
		/// _bgController receives four events: two with "to_" in the name and two without, such as
		/// "bgController_to_favoriteGames" and "bgController_favoriteGames". These are distinct
		/// strings and therefore distinct events.
		/// </summary>
		void BgControllerToFavoriteGames()        {   this._bgController.StateMachine.SendEvent(new ParamEvent<string>("bgController_to_favoriteGames")); }
		void BgControllerToFavoriteGamesAlt()        {   this._bgController.StateMachine.SendEvent(new ParamEvent<string>("bgController_to_favoriteGames")); }
		void BgControllerToDefault()        {   this._bgController.StateMachine.SendEvent(new ParamEvent<string>("bgController_to_default")); }
		void BgControllerToDefaultAlt()        {   this._bgController.StateMachine.SendEvent(new ParamEvent<string>("bgController_to_default")); }
		/// <summary>
		/// Sends "bgController_favoriteGames", the form without "to_".
		/// </summary>
		void BgControllerFavoriteGames()        {   this._bgController.StateMachine.SendEvent(new ParamEvent<string>("bgController_favoriteGames")); }
		void BgControllerFavoriteGamesAlt()        {   this._bgController.StateMachine.SendEvent(new ParamEvent<string>("bgController_favoriteGames")); }
		/// <summary>
		/// Sends "bgController_default", the form without "to_" of the default pair.
		/// </summary>
		void BgControllerDefault()        {   this._bgController.StateMachine.SendEvent(new ParamEvent<string>("bgController_default")); }
		void BgControllerDefaultAlt()        {   this._bgController.StateMachine.SendEvent(new ParamEvent<string>("bgController_default")); }
		/// <summary>
		/// The challenges button literals run their words together in lower case, "uppromomult" and
		/// "upmult", with no underscores.
		/// </summary>
		void ChallengesBtnUpPromoMult()        {   this._challengesBtn.StateMachine.SendEvent(new ParamEvent<string>("uppromomult")); }
		void ChallengesBtnUpPromoMultAlt()        {   this._challengesBtn.StateMachine.SendEvent(new ParamEvent<string>("uppromomult")); }
		/// <summary>
		/// Sends "upmult" to _challengesBtn. Like every method in this file it returns void, so the
		/// caller gets no sign of whether the event changed the button's state.
		/// </summary>
		void ChallengesBtnUpMult()        {   this._challengesBtn.StateMachine.SendEvent(new ParamEvent<string>("upmult")); }
    
    }
}
