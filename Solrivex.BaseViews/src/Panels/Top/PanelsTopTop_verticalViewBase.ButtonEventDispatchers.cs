/*
 * Maps named dispatch calls onto string events for the child nodes' state machines. Each method
 * reads one node field, takes its StateMachine and sends a new ParamEvent<string> carrying a fixed
 * event name; nothing is returned and no state is kept here. Methods come in pairs, DispatchEventX
 * and DispatchEventShowX, whose bodies are identical, so either name has the same effect. Numeric
 * suffixes in method names only keep names unique when the same event string goes to different
 * nodes, and they do not have to match the string sent. Because the methods are private, only code
 * in this partial class can call them.
 */
using Pulse.Scene;
using Pulse;
using Pulse.Events;
namespace Solrivex.BaseViews.Panels.Top
{
    public partial class PanelsTopTop_verticalViewBase : Node
    {
        /// <summary>
        /// The target node is read from the field at call time. If that field or its StateMachine
        /// is null at that moment, the call throws NullReferenceException. Each call builds a new
        /// ParamEvent instance, so repeated calls send separate events.
        /// </summary>
        private void DispatchEventpiggyBankBtn() => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("piggy_rush"));
        private void DispatchEventShowpiggyBankBtn() => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("piggy_rush"));
        /// <summary>
        /// The method names here do not name a target, but "rocket", like "piggy_rush" and "sale"
        /// below, is sent to _piggyBankBtn. Check the body, not the name, to see which node
        /// receives an event.
        /// </summary>
        private void DispatchEventrocket() => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("rocket"));
        private void DispatchEventShowrocket() => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("rocket"));
        private void DispatchEventsale() => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("sale"));
        private void DispatchEventShowsale() => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("sale"));
        /// <summary>
        /// The event string must match the receiving state machine's event name exactly, spelling
        /// included, so "ribon_hide" is kept as written.
        /// </summary>
        private void DispatchEventribon_hide() => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("ribon_hide"));
        private void DispatchEventShowribon_hide() => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("ribon_hide"));
        /// <summary>
        /// _tutorialBtn receives only the two click-sound events, "click_sound_play" and
        /// "click_sound_default".
        /// </summary>
        private void DispatchEventClick_sound_play() => _tutorialBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void DispatchEventShowClick_sound_play() => _tutorialBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void DispatchEventClick_sound_default() => _tutorialBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void DispatchEventShowClick_sound_default() => _tutorialBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        /// <summary>
        /// "up2" and "up" are different strings sent to the same _buyPiggyBtn state machine.
        /// Renaming either one affects only the method pair that sends it.
        /// </summary>
        private void DispatchEventup2() => _buyPiggyBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"));
        private void DispatchEventShowup2() => _buyPiggyBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"));
        private void DispatchEventup() => _buyPiggyBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        private void DispatchEventShowup() => _buyPiggyBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        /// <summary>
        /// Here the "_3" is part of the event string itself. This differs from the numeric suffixes
        /// on most other methods, where the number appears only in the method name.
        /// </summary>
        private void DispatchEventClick_sound_play_3() => _buyPiggyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play_3"));
        private void DispatchEventShowClick_sound_play_3() => _buyPiggyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play_3"));
        /// <summary>
        /// The suffix 2 only separates this name from the _tutorialBtn methods above. The string
        /// sent, "click_sound_default", is the same as theirs, but it goes to _buyPiggyBtn instead.
        /// </summary>
        private void DispatchEventClick_sound_default2() => _buyPiggyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void DispatchEventShowClick_sound_default2() => _buyPiggyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        /// <summary>
        /// _closeBtn receives "click_sound_play_1", with the digit inside the string, while its
        /// default event is plain "click_sound_default".
        /// </summary>
        private void DispatchEventClick_sound_play_1() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play_1"));
        private void DispatchEventShowClick_sound_play_1() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play_1"));
        private void DispatchEventClick_sound_default3() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void DispatchEventShowClick_sound_default3() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        /// <summary>
        /// The method name ends in "00", but the string sent is "anim0". A search by event string
        /// will find this pair, while a search by method name will not match the string.
        /// </summary>
        private void DispatchEventanim00() => _star.StateMachine.SendEvent(new ParamEvent<string>("anim0"));
        private void DispatchEventShowanim00() => _star.StateMachine.SendEvent(new ParamEvent<string>("anim0"));
        private void DispatchEventanim() => _star.StateMachine.SendEvent(new ParamEvent<string>("anim"));
        private void DispatchEventShowanim() => _star.StateMachine.SendEvent(new ParamEvent<string>("anim"));
        /// <summary>
        /// The three XPOff events for _star are separate strings from "anim", "anim0" and
        /// "default". Nothing here maps one to another, so each state the star should enter needs
        /// its own call.
        /// </summary>
        private void DispatchEventanimXPOff() => _star.StateMachine.SendEvent(new ParamEvent<string>("animXPOff"));
        private void DispatchEventShowanimXPOff() => _star.StateMachine.SendEvent(new ParamEvent<string>("animXPOff"));
        private void DispatchEventdefaultXPOff() => _star.StateMachine.SendEvent(new ParamEvent<string>("defaultXPOff"));
        private void DispatchEventShowdefaultXPOff() => _star.StateMachine.SendEvent(new ParamEvent<string>("defaultXPOff"));
        private void DispatchEventanim0XPOff() => _star.StateMachine.SendEvent(new ParamEvent<string>("anim0XPOff"));
        private void DispatchEventShowanim0XPOff() => _star.StateMachine.SendEvent(new ParamEvent<string>("anim0XPOff"));
        /// <summary>
        /// This pair sends "default" to _star. It is a different target from the
        /// "click_sound_default" events that go to the buttons.
        /// </summary>
        private void DispatchEventdefault() => _star.StateMachine.SendEvent(new ParamEvent<string>("default"));
        private void DispatchEventShowdefault() => _star.StateMachine.SendEvent(new ParamEvent<string>("default"));
        /// <summary>
        /// _xpBlastTooltip takes three events: "hide_anim", "show" and "hide".
        /// </summary>
        private void DispatchEventhide_anim() => _xpBlastTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_anim"));
        private void DispatchEventShowhide_anim() => _xpBlastTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_anim"));
        private void DispatchEventshow() => _xpBlastTooltip.StateMachine.SendEvent(new ParamEvent<string>("show"));
        private void DispatchEventShowshow() => _xpBlastTooltip.StateMachine.SendEvent(new ParamEvent<string>("show"));
        private void DispatchEventhide() => _xpBlastTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        private void DispatchEventShowhide() => _xpBlastTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        /// <summary>
        /// The suffix 2 is needed because "show" is also sent to _xpBlastTooltip above and to
        /// _inboxTooltip below. This pair targets _xpBadge.
        /// </summary>
        private void DispatchEventshow2() => _xpBadge.StateMachine.SendEvent(new ParamEvent<string>("show"));
        private void DispatchEventShowshow2() => _xpBadge.StateMachine.SendEvent(new ParamEvent<string>("show"));
        private void DispatchEventhide2() => _xpBadge.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        private void DispatchEventShowhide2() => _xpBadge.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        /// <summary>
        /// _xPBoostBtn is a separate field from _buyPiggyBtn and _panelBtn, even though the same
        /// "up" string goes to each of them.
        /// </summary>
        private void DispatchEventuppromo() => _xPBoostBtn.StateMachine.SendEvent(new ParamEvent<string>("uppromo"));
        private void DispatchEventShowuppromo() => _xPBoostBtn.StateMachine.SendEvent(new ParamEvent<string>("uppromo"));
        /// <summary>
        /// DispatchEventup3 sends plain "up". For example, DispatchEventup sends "up" to
        /// _buyPiggyBtn, while this method sends the same string to _xPBoostBtn.
        /// </summary>
        private void DispatchEventup3() => _xPBoostBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        private void DispatchEventShowup3() => _xPBoostBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        /// <summary>
        /// The click-sound pair for _xPBoostBtn. Its suffixes, 2 and 4, come from the order of
        /// names in this class, not from anything in the string.
        /// </summary>
        private void DispatchEventClick_sound_play2() => _xPBoostBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void DispatchEventShowClick_sound_play2() => _xPBoostBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void DispatchEventClick_sound_default4() => _xPBoostBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void DispatchEventShowClick_sound_default4() => _xPBoostBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        /// <summary>
        /// _panelBtn receives "up_close" and "up". Its notification badge is a separate node,
        /// _panelBtnNotification, so changing the button's state does not send anything to the
        /// badge.
        /// </summary>
        private void DispatchEventup_close() => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up_close"));
        private void DispatchEventShowup_close() => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up_close"));
        private void DispatchEventup4() => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        private void DispatchEventShowup4() => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        /// <summary>
        /// "notificationShow" and "notificationHide" go to _panelBtnNotification. The same strings
        /// go to _inboxBtnNotification through the methods with suffix 2.
        /// </summary>
        private void DispatchEventnotificationShow() => _panelBtnNotification.StateMachine.SendEvent(new ParamEvent<string>("notificationShow"));
        private void DispatchEventShownotificationShow() => _panelBtnNotification.StateMachine.SendEvent(new ParamEvent<string>("notificationShow"));
        private void DispatchEventnotificationHide() => _panelBtnNotification.StateMachine.SendEvent(new ParamEvent<string>("notificationHide"));
        private void DispatchEventShownotificationHide() => _panelBtnNotification.StateMachine.SendEvent(new ParamEvent<string>("notificationHide"));
        /// <summary>
        /// The level-up panel's show and hide events embed the node's role in the string. Note that
        /// "levelup_panel_show" is not the same as "show".
        /// </summary>
        private void DispatchEventlevelup_panel_show() => _levelUpPanel.StateMachine.SendEvent(new ParamEvent<string>("levelup_panel_show"));
        private void DispatchEventShowlevelup_panel_show() => _levelUpPanel.StateMachine.SendEvent(new ParamEvent<string>("levelup_panel_show"));
        private void DispatchEventlevelup_panel_hide() => _levelUpPanel.StateMachine.SendEvent(new ParamEvent<string>("levelup_panel_hide"));
        private void DispatchEventShowlevelup_panel_hide() => _levelUpPanel.StateMachine.SendEvent(new ParamEvent<string>("levelup_panel_hide"));
        /// <summary>
        /// _menuPanel has three events: "hide_menu", "show_menu" and "default_menu". _menuBtn
        /// further down only receives click-sound events.
        /// </summary>
        private void DispatchEventhide_menu() => _menuPanel.StateMachine.SendEvent(new ParamEvent<string>("hide_menu"));
        private void DispatchEventShowhide_menu() => _menuPanel.StateMachine.SendEvent(new ParamEvent<string>("hide_menu"));
        private void DispatchEventshow_menu() => _menuPanel.StateMachine.SendEvent(new ParamEvent<string>("show_menu"));
        private void DispatchEventShowshow_menu() => _menuPanel.StateMachine.SendEvent(new ParamEvent<string>("show_menu"));
        private void DispatchEventdefault_menu() => _menuPanel.StateMachine.SendEvent(new ParamEvent<string>("default_menu"));
        private void DispatchEventShowdefault_menu() => _menuPanel.StateMachine.SendEvent(new ParamEvent<string>("default_menu"));
        /// <summary>
        /// Suffix 3 keeps these names apart from the _xpBlastTooltip and _xpBadge show/hide
        /// methods. The strings are the same, but the target is _inboxTooltip.
        /// </summary>
        private void DispatchEventshow3() => _inboxTooltip.StateMachine.SendEvent(new ParamEvent<string>("show"));
        private void DispatchEventShowshow3() => _inboxTooltip.StateMachine.SendEvent(new ParamEvent<string>("show"));
        private void DispatchEventhide3() => _inboxTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        private void DispatchEventShowhide3() => _inboxTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        /// <summary>
        /// The click-sound pairs for _paytableBtn, _menuBtn, _inboxBtn, _backHHRBtn, _buyBtn and
        /// _backBtn all send the same two strings. Only the field differs, and the suffixes count
        /// up in that order.
        /// </summary>
        private void DispatchEventClick_sound_play3() => _paytableBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void DispatchEventShowClick_sound_play3() => _paytableBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void DispatchEventClick_sound_default5() => _paytableBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void DispatchEventShowClick_sound_default5() => _paytableBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void DispatchEventClick_sound_play4() => _menuBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void DispatchEventShowClick_sound_play4() => _menuBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void DispatchEventClick_sound_default6() => _menuBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void DispatchEventShowClick_sound_default6() => _menuBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        /// <summary>
        /// _inboxBtn and _buyBtn each receive eight distinct event strings, which is more than any
        /// other node in this class.
        /// </summary>
        private void DispatchEventClick_sound_play5() => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void DispatchEventShowClick_sound_play5() => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void DispatchEventClick_sound_default7() => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void DispatchEventShowClick_sound_default7() => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        /// <summary>
        /// "hide" goes to _inboxBtn itself, while DispatchEventhide3 sends "hide" to _inboxTooltip.
        /// The two nodes need separate calls.
        /// </summary>
        private void DispatchEventhide4() => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        private void DispatchEventShowhide4() => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        /// <summary>
        /// "upBG", "upFS" and "upBGFS" are three separate strings. Sending "upBG" and then "upFS"
        /// delivers two events, not "upBGFS".
        /// </summary>
        private void DispatchEventupBG() => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("upBG"));
        private void DispatchEventShowupBG() => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("upBG"));
        private void DispatchEventupFS() => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("upFS"));
        private void DispatchEventShowupFS() => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("upFS"));
        private void DispatchEventupBGFS() => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("upBGFS"));
        private void DispatchEventShowupBGFS() => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("upBGFS"));
        /// <summary>
        /// "dis" and "up" complete the _inboxBtn set. DispatchEventup5 sends plain "up", like the
        /// other numbered up methods.
        /// </summary>
        private void DispatchEventdis() => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
        private void DispatchEventShowdis() => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
        private void DispatchEventup5() => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        private void DispatchEventShowup5() => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        /// <summary>
        /// The notification events for the inbox badge use the same strings as those for
        /// _panelBtnNotification, with suffix 2 on the method name.
        /// </summary>
        private void DispatchEventnotificationShow2() => _inboxBtnNotification.StateMachine.SendEvent(new ParamEvent<string>("notificationShow"));
        private void DispatchEventShownotificationShow2() => _inboxBtnNotification.StateMachine.SendEvent(new ParamEvent<string>("notificationShow"));
        private void DispatchEventnotificationHide2() => _inboxBtnNotification.StateMachine.SendEvent(new ParamEvent<string>("notificationHide"));
        private void DispatchEventShownotificationHide2() => _inboxBtnNotification.StateMachine.SendEvent(new ParamEvent<string>("notificationHide"));
        /// <summary>
        /// _backHHRBtn and _backBtn are different fields, each with its own click-sound pair.
        /// </summary>
        private void DispatchEventClick_sound_play6() => _backHHRBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void DispatchEventShowClick_sound_play6() => _backHHRBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void DispatchEventClick_sound_default8() => _backHHRBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void DispatchEventShowClick_sound_default8() => _backHHRBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void DispatchEventClick_sound_play7() => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void DispatchEventShowClick_sound_play7() => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void DispatchEventClick_sound_default9() => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void DispatchEventShowClick_sound_default9() => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        /// <summary>
        /// "up_sale", "up_MGAP" and "up_sale_MGAP" are distinct strings for _buyBtn, in the same
        /// way as the upBG variants on _inboxBtn.
        /// </summary>
        private void DispatchEventup_sale() => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up_sale"));
        private void DispatchEventShowup_sale() => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up_sale"));
        private void DispatchEventup_MGAP() => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up_MGAP"));
        private void DispatchEventShowup_MGAP() => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up_MGAP"));
        private void DispatchEventup_sale_MGAP() => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up_sale_MGAP"));
        private void DispatchEventShowup_sale_MGAP() => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up_sale_MGAP"));
        /// <summary>
        /// DispatchEventup6 sends plain "up" to _buyBtn. This is the last numbered "up" method.
        /// </summary>
        private void DispatchEventup6() => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        private void DispatchEventShowup6() => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        /// <summary>
        /// "show_PPBonus" and "hide_PPBonus" are sent to _buyBtn itself, not to a separate child
        /// field.
        /// </summary>
        private void DispatchEventshow_PPBonus() => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("show_PPBonus"));
        private void DispatchEventShowshow_PPBonus() => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("show_PPBonus"));
        private void DispatchEventhide_PPBonus() => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_PPBonus"));
        private void DispatchEventShowhide_PPBonus() => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_PPBonus"));
        /// <summary>
        /// _btnTxtStates is a separate node from _buyBtn. Sending "up_sale" to _buyBtn does not
        /// send "btn_sale" here, so callers that want both must call both methods.
        /// </summary>
        private void DispatchEventbtn_sale() => _btnTxtStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sale"));
        private void DispatchEventShowbtn_sale() => _btnTxtStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sale"));
        private void DispatchEventbtn_buy() => _btnTxtStates.StateMachine.SendEvent(new ParamEvent<string>("btn_buy"));
        private void DispatchEventShowbtn_buy() => _btnTxtStates.StateMachine.SendEvent(new ParamEvent<string>("btn_buy"));
        /// <summary>
        /// _backBtn's click-sound pair uses suffixes 8 and 10. A new dispatcher needs a name not
        /// already used in this partial class, or the build fails with a duplicate member.
        /// </summary>
        private void DispatchEventClick_sound_play8() => _backBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void DispatchEventShowClick_sound_play8() => _backBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void DispatchEventClick_sound_default10() => _backBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void DispatchEventShowClick_sound_default10() => _backBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
    }
}
