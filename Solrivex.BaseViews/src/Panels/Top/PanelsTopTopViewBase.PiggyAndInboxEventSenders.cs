/*
 * Sends named string events to the state machines of the top panel's child controls, with one
 * private wrapper method per control and event name. Each wrapper reads a target field, takes its
 * StateMachine and calls SendEvent with a newly allocated ParamEvent<string> that carries a fixed
 * literal. Nothing is returned, and no state of this class is read or changed here. Where a Set
 * and a Send wrapper share a suffix, they send identical events, so callers may use either.
 * Methods are grouped by target field between begin and end marker comments. The order in which
 * callers invoke them is the order in which the events are handed to each machine.
 */
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews.Panels.Top
{
    public partial class PanelsTopTopViewBase : Node
    {
        //#PanelPiggyBankBtn_begin_cs_view#//
        private void SetPiggyBankBtnPiggyPromo() => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("piggy_promo"));
        /// <summary>
        /// "piggy_dis" goes to the same _piggyBankBtn machine as "piggy_promo" above, which has
        /// only a Set wrapper. The Send twin below builds an equal event, so the pair is
        /// interchangeable.
        /// </summary>
        private void SetPiggyBankBtnPiggyDis() => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("piggy_dis"));
        private void SendPiggyBankBtnPiggyDis() => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("piggy_dis"));
        /// <summary>
        /// Each call allocates a new ParamEvent, so firing "piggy_add_coin" twice in a row sends
        /// two separate event objects, one per call, in call order.
        /// </summary>
        private void SetPiggyBankBtnPiggyAddCoin() => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("piggy_add_coin"));
        private void SendPiggyBankBtnPiggyAddCoin() => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("piggy_add_coin"));
        /// <summary>
        /// If _piggyBankBtn is null when a wrapper runs, the StateMachine access throws
        /// NullReferenceException and no event is sent. The field must therefore be assigned before
        /// any piggy bank wrapper is called.
        /// </summary>
        private void SetPiggyBankBtnPiggyDefault() => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("piggy_default"));
        private void SendPiggyBankBtnPiggyDefault() => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("piggy_default"));
        /// <summary>
        /// "full_show" and "full_hide" (below) are separate literals sent to one machine. Showing
        /// and then hiding takes two calls, and their order decides which event reaches the machine
        /// last.
        /// </summary>
        private void SetPiggyBankBtnFullShow() => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("full_show"));
        private void SendPiggyBankBtnFullShow() => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("full_show"));
        private void SetPiggyBankBtnFullHide() => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("full_hide"));
        private void SendPiggyBankBtnFullHide() => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("full_hide"));
        /// <summary>
        /// The event name is the literal alone. Renaming a wrapper leaves the sent string
        /// unchanged, while editing "more" changes what _piggyBankBtn's machine receives.
        /// </summary>
        private void SetPiggyBankBtnMore() => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("more"));
        private void SendPiggyBankBtnMore() => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("more"));
        private void SetPiggyBankBtnPiggyRush() => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("piggy_rush"));
        private void SendPiggyBankBtnPiggyRush() => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("piggy_rush"));
        /// <summary>
        /// "rocket" and "sale" below are plain names without the piggy_ prefix used above, and they
        /// are sent exactly as written to the same piggy bank machine.
        /// </summary>
        private void SetPiggyBankBtnRocket() => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("rocket"));
        private void SendPiggyBankBtnRocket() => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("rocket"));
        private void SetPiggyBankBtnSale() => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("sale"));
        private void SendPiggyBankBtnSale() => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("sale"));
        /// <summary>
        /// The literal "ribon_hide" is written out in both wrappers, so an edit must touch both, or
        /// the pair stops sending the same event.
        /// </summary>
        private void SetPiggyBankBtnRibonHide() => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("ribon_hide"));
        private void SendPiggyBankBtnRibonHide() => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("ribon_hide"));
        //#PanelPiggyBankBtn_end_cs_view#//

        //#PanelTutorialBtn_begin_cs_view#//
        private void SetTutorialBtnClickSoundPlay() => _tutorialBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        /// <summary>
        /// The tutorial button gets "click_sound_play" and "click_sound_default", the same names
        /// several other buttons use. The target field, not the string, decides which state machine
        /// receives the event: here only _tutorialBtn's.
        /// </summary>
        private void SendTutorialBtnClickSoundPlay() => _tutorialBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void SetTutorialBtnClickSoundDefault() => _tutorialBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void SendTutorialBtnClickSoundDefault() => _tutorialBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        //#PanelTutorialBtn_end_cs_view#//

        //#PanelBuyPiggyBtn_begin_cs_view#//
        private void SetBuyPiggyBtnUp2() => _buyPiggyBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"));
        /// <summary>
        /// "up2" and "up" (below) are distinct literals. Sending "up2" does not also send "up",
        /// because each wrapper issues exactly one SendEvent.
        /// </summary>
        private void SendBuyPiggyBtnUp2() => _buyPiggyBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"));
        private void SetBuyPiggyBtnUp() => _buyPiggyBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        private void SendBuyPiggyBtnUp() => _buyPiggyBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        /// <summary>
        /// The buy-piggy button's click sound event carries a "_3" suffix, unlike the bare
        /// "click_sound_play" sent to the tutorial button, so the two wrappers cannot share one
        /// literal.
        /// </summary>
        private void SetBuyPiggyBtnClickSoundPlay3() => _buyPiggyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play_3"));
        private void SendBuyPiggyBtnClickSoundPlay3() => _buyPiggyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play_3"));
        private void SetBuyPiggyBtnClickSoundDefault() => _buyPiggyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void SendBuyPiggyBtnClickSoundDefault() => _buyPiggyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        //#PanelBuyPiggyBtn_end_cs_view#//

        //#PanelCloseBtn_begin_cs_view#//
        private void SetCloseBtnClickSoundPlay1() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play_1"));
        /// <summary>
        /// The close button uses "click_sound_play_1". Its default wrapper below sends the plain
        /// "click_sound_default" shared with other buttons.
        /// </summary>
        private void SendCloseBtnClickSoundPlay1() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play_1"));
        private void SetCloseBtnClickSoundDefault() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void SendCloseBtnClickSoundDefault() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        //#PanelCloseBtn_end_cs_view#//

        //#PanelBackHHRBtn_begin_cs_view#//
        private void SetBackHHRBtnClickSoundPlay() => _backHHRBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        /// <summary>
        /// Only _backHHRBtn's machine receives these events. As with the other targets, a null
        /// field throws before SendEvent is reached.
        /// </summary>
        private void SendBackHHRBtnClickSoundPlay() => _backHHRBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void SetBackHHRBtnClickSoundDefault() => _backHHRBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void SendBackHHRBtnClickSoundDefault() => _backHHRBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        //#PanelBackHHRBtn_end_cs_view#//

        //#PanelXpBoostTimerController_begin_cs_view#//
        private void SetXpBoostTimerControllerShow() => _xpBoostTimerController.StateMachine.SendEvent(new ParamEvent<string>("xpBoostTimerController_show"));
        /// <summary>
        /// The timer controller's event names are prefixed with "xpBoostTimerController_". The
        /// literal is therefore "xpBoostTimerController_show", not the "show" sent to the inbox
        /// tooltip.
        /// </summary>
        private void SendXpBoostTimerControllerShow() => _xpBoostTimerController.StateMachine.SendEvent(new ParamEvent<string>("xpBoostTimerController_show"));
        private void SetXpBoostTimerControllerDefault() => _xpBoostTimerController.StateMachine.SendEvent(new ParamEvent<string>("xpBoostTimerController_default"));
        private void SendXpBoostTimerControllerDefault() => _xpBoostTimerController.StateMachine.SendEvent(new ParamEvent<string>("xpBoostTimerController_default"));
        //#PanelXpBoostTimerController_end_cs_view#//

        //#PanelBtnLeftSwitcher_begin_cs_view#//
        private void SetBtnLeftSwitcherHide() => _btnLeftSwitcher.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        /// <summary>
        /// _btnLeftSwitcher receives "hide" plus two PascalCase names, "FullScreenBtn" and
        /// "InviteBtn". Each literal is passed through exactly as written, with its casing intact.
        /// </summary>
        private void SendBtnLeftSwitcherHide() => _btnLeftSwitcher.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        private void SetBtnLeftSwitcherFullScreenBtn() => _btnLeftSwitcher.StateMachine.SendEvent(new ParamEvent<string>("FullScreenBtn"));
        private void SendBtnLeftSwitcherFullScreenBtn() => _btnLeftSwitcher.StateMachine.SendEvent(new ParamEvent<string>("FullScreenBtn"));
        private void SetBtnLeftSwitcherInviteBtn() => _btnLeftSwitcher.StateMachine.SendEvent(new ParamEvent<string>("InviteBtn"));
        private void SendBtnLeftSwitcherInviteBtn() => _btnLeftSwitcher.StateMachine.SendEvent(new ParamEvent<string>("InviteBtn"));
        //#PanelBtnLeftSwitcher_end_cs_view#//

        //#PanelInviteModeBtn_begin_cs_view#//
        private void SetInviteModeBtnUpUwp() => _inviteModeBtn.StateMachine.SendEvent(new ParamEvent<string>("up_uwp"));
        /// <summary>
        /// The invite mode button has two event pairs, "up_uwp"/"dis_uwp" and "up"/"dis", plus the
        /// click sound pair. Each wrapper sends only the one name it holds.
        /// </summary>
        private void SendInviteModeBtnUpUwp() => _inviteModeBtn.StateMachine.SendEvent(new ParamEvent<string>("up_uwp"));
        private void SetInviteModeBtnDisUwp() => _inviteModeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_uwp"));
        private void SendInviteModeBtnDisUwp() => _inviteModeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_uwp"));
        private void SetInviteModeBtnDis() => _inviteModeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
        private void SendInviteModeBtnDis() => _inviteModeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
        /// <summary>
        /// "up" here reaches _inviteModeBtn only. The identical literal sent by SetBuyPiggyBtnUp or
        /// SetInboxBtnUp goes to those buttons' machines instead.
        /// </summary>
        private void SetInviteModeBtnUp() => _inviteModeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        private void SendInviteModeBtnUp() => _inviteModeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        private void SetInviteModeBtnClickSoundPlay() => _inviteModeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void SendInviteModeBtnClickSoundPlay() => _inviteModeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void SetInviteModeBtnClickSoundDefault() => _inviteModeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void SendInviteModeBtnClickSoundDefault() => _inviteModeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        //#PanelInviteModeBtn_end_cs_view#//

        //#PanelFullScreenModeBtn_begin_cs_view#//
        private void SetFullScreenModeBtnUp2() => _fullScreenModeBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"));
        /// <summary>
        /// "up2" and "up1" go to _fullScreenModeBtn. The buy-piggy button also uses "up2", but each
        /// wrapper addresses only its own field.
        /// </summary>
        private void SendFullScreenModeBtnUp2() => _fullScreenModeBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"));
        private void SetFullScreenModeBtnUp1() => _fullScreenModeBtn.StateMachine.SendEvent(new ParamEvent<string>("up1"));
        private void SendFullScreenModeBtnUp1() => _fullScreenModeBtn.StateMachine.SendEvent(new ParamEvent<string>("up1"));
        private void SetFullScreenModeBtnClickSoundPlay() => _fullScreenModeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void SendFullScreenModeBtnClickSoundPlay() => _fullScreenModeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void SetFullScreenModeBtnClickSoundDefault() => _fullScreenModeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void SendFullScreenModeBtnClickSoundDefault() => _fullScreenModeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        //#PanelFullScreenModeBtn_end_cs_view#//

        //#PanelBalanceBtn_begin_cs_view#//
        private void SetBalanceBtnClickSoundPlay() => _balanceBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        /// <summary>
        /// The balance button exposes just the two shared click sound names. Sending both takes two
        /// calls, made in the order the machine should receive them.
        /// </summary>
        private void SendBalanceBtnClickSoundPlay() => _balanceBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void SetBalanceBtnClickSoundDefault() => _balanceBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void SendBalanceBtnClickSoundDefault() => _balanceBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        //#PanelBalanceBtn_end_cs_view#//

        //#LevelUpPanel_begin_cs_view#//
        private void SetLevelUpPanelShowXpBooster() => _levelUpPanel.StateMachine.SendEvent(new ParamEvent<string>("levelup_panel_show_xpBooster"));
        /// <summary>
        /// "levelup_panel_show_xpBooster" is one literal, distinct from "levelup_panel_show" below.
        /// Calling this wrapper sends only that one event, not the shorter name as well.
        /// </summary>
        private void SendLevelUpPanelShowXpBooster() => _levelUpPanel.StateMachine.SendEvent(new ParamEvent<string>("levelup_panel_show_xpBooster"));
        private void SetLevelUpPanelShow() => _levelUpPanel.StateMachine.SendEvent(new ParamEvent<string>("levelup_panel_show"));
        private void SendLevelUpPanelShow() => _levelUpPanel.StateMachine.SendEvent(new ParamEvent<string>("levelup_panel_show"));
        /// <summary>
        /// Show and hide are independent calls. Nothing here checks the panel's current state, so
        /// hiding a panel that was already sent "levelup_panel_hide" still sends it again.
        /// </summary>
        private void SetLevelUpPanelHide() => _levelUpPanel.StateMachine.SendEvent(new ParamEvent<string>("levelup_panel_hide"));
        private void SendLevelUpPanelHide() => _levelUpPanel.StateMachine.SendEvent(new ParamEvent<string>("levelup_panel_hide"));
        //#LevelUpPanel_end_cs_view#//

        //#PanelInboxBtn_begin_cs_view#//
        private void SetInboxBtnClickSoundPlay() => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void SendInboxBtnClickSoundPlay() => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void SetInboxBtnClickSoundDefault() => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void SendInboxBtnClickSoundDefault() => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        /// <summary>
        /// The "hide" sent here goes to _inboxBtn. _btnLeftSwitcher and _inboxTooltip get the same
        /// literal through their own wrappers.
        /// </summary>
        private void SetInboxBtnHide() => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        private void SendInboxBtnHide() => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        private void SetInboxBtnUpBG() => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("upBG"));
        private void SendInboxBtnUpBG() => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("upBG"));
        private void SetInboxBtnUpFS() => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("upFS"));
        private void SendInboxBtnUpFS() => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("upFS"));
        /// <summary>
        /// "upBGFS" is a literal of its own. Calling this wrapper sends one event, not "upBG"
        /// followed by "upFS".
        /// </summary>
        private void SetInboxBtnUpBGFS() => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("upBGFS"));
        private void SendInboxBtnUpBGFS() => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("upBGFS"));
        /// <summary>
        /// "dis" and "up" below match the invite mode button's names but go only to _inboxBtn's
        /// machine.
        /// </summary>
        private void SetInboxBtnDis() => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
        private void SendInboxBtnDis() => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
        private void SetInboxBtnUp() => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        private void SendInboxBtnUp() => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        //#PanelInboxBtn_end_cs_view#//

        //#PanelInboxTooltip_begin_cs_view#//
        private void SetInboxTooltipShow() => _inboxTooltip.StateMachine.SendEvent(new ParamEvent<string>("show"));
        /// <summary>
        /// The tooltip has only "show" and "hide". Nothing here keeps them paired, so calling the
        /// show wrapper twice sends two "show" events.
        /// </summary>
        private void SendInboxTooltipShow() => _inboxTooltip.StateMachine.SendEvent(new ParamEvent<string>("show"));
        private void SetInboxTooltipHide() => _inboxTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        private void SendInboxTooltipHide() => _inboxTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        //#PanelInboxTooltip_end_cs_view#//

        //#PanelNotification_begin_cs_view#//
        private void SetNotificationShow() => _notification.StateMachine.SendEvent(new ParamEvent<string>("notificationShow"));
        /// <summary>
        /// The notification uses camelCase names, "notificationShow" and "notificationHide", which
        /// are sent exactly as written.
        /// </summary>
        private void SendNotificationShow() => _notification.StateMachine.SendEvent(new ParamEvent<string>("notificationShow"));
        private void SetNotificationHide() => _notification.StateMachine.SendEvent(new ParamEvent<string>("notificationHide"));
        private void SendNotificationHide() => _notification.StateMachine.SendEvent(new ParamEvent<string>("notificationHide"));
        //#PanelNotification_end_cs_view#//

        //#PanelBackBtn_begin_cs_view#//
        private void SetBackBtnClickSoundPlay() => _backBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        /// <summary>
        /// _backBtn carries just the shared click sound names. Its wrappers differ from the back
        /// HHR button's only in the target field.
        /// </summary>
        private void SendBackBtnClickSoundPlay() => _backBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void SetBackBtnClickSoundDefault() => _backBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void SendBackBtnClickSoundDefault() => _backBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        //#PanelBackBtn_end_cs_view#//

        //#PanelBuyBtn_begin_cs_view#//
        private void SetBuyBtnClickSoundPlay() => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void SendBuyBtnClickSoundPlay() => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void SetBuyBtnClickSoundDefault() => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void SendBuyBtnClickSoundDefault() => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        /// <summary>
        /// "show_PPBonus" and "hide_PPBonus" (below) are a separate pair from the "up" family on
        /// the same _buyBtn machine. Sending one does not send any "up" event.
        /// </summary>
        private void SetBuyBtnShowPPBonus() => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("show_PPBonus"));
        private void SendBuyBtnShowPPBonus() => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("show_PPBonus"));
        private void SetBuyBtnHidePPBonus() => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_PPBonus"));
        private void SendBuyBtnHidePPBonus() => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_PPBonus"));
        /// <summary>
        /// "up_sale", "up_MGAP" and "up_sale_MGAP" are three separate literals. The combined name
        /// is its own single event, not "up_sale" plus "up_MGAP", as with "upBGFS" on the inbox
        /// button.
        /// </summary>
        private void SetBuyBtnUpSale() => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up_sale"));
        private void SendBuyBtnUpSale() => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up_sale"));
        private void SetBuyBtnUpMGAP() => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up_MGAP"));
        private void SendBuyBtnUpMGAP() => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up_MGAP"));
        private void SetBuyBtnUpSaleMGAP() => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up_sale_MGAP"));
        private void SendBuyBtnUpSaleMGAP() => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up_sale_MGAP"));
        /// <summary>
        /// Plain "up" ends the buy button group. As with every wrapper here, each call allocates a
        /// new ParamEvent&lt;string&gt; and returns nothing, so callers cannot learn from the call
        /// whether the machine acted on the event.
        /// </summary>
        private void SetBuyBtnUp() => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        private void SendBuyBtnUp() => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        //#PanelBuyBtn_end_cs_view#//

        //#PanelBtnTxtStates_begin_cs_view#//
        private void SetBtnTxtStatesBtnSale() => _btnTxtStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sale"));
        //#PanelBtnTxtStates_end_cs_view#//
    }
}
