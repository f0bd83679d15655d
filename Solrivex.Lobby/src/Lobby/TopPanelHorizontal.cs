/*
 * Builds the horizontal lobby top panel on a scene root and joins it to a TopPanelViewHelper,
 * which Autofac resolves in the constructor with this panel as both its view and its panel. The
 * helper hooks the info touch, piggy bank touch and three button events when it is built.
 * OnInitialize adds its progress-bar touch handler and OnDeinitialize removes it. Dispose unhooks
 * the rest. A click the helper reports on the XP bar is raised again as this panel's
 * XpProgressClicked, and each Update passes the frame's elapsed time to Updated. Back-key, invite
 * and booster calls pass through to the helper, badge text and inbox events are set here, and the
 * rest maps interface members one-to-one onto generated nodes, events and state methods.
 */
namespace Solrivex.Lobby.Lobby
{
    using System;
    using Autofac;
    using Solrivex.BaseViews;
    using Solrivex.BaseViews.Panels.Top;
    using Solrivex.Common.Services;
    using Solrivex.Common.Util;
    using Solrivex.Common.View;
    using Solrivex.Shared;
    using MetroLog;
    using Pulse;
    using Pulse.Scene;

    /// <summary>
    /// Horizontal lobby top panel. Forwards its generated nodes, events and state methods to three
    /// interfaces and hands touch, popup and button logic to TopPanelViewHelper.
    /// </summary>
    public class TopPanelHorizontal : PanelsTopTopViewBase, ITopPanel, IBackHandler, ILevelUpNotificationView, ITopPanelView
    {
        /// <summary>
        /// Set once in the constructor and used by the lifecycle, back-key, invite and booster
        /// methods below. The helper keeps this panel as its view and its panel, so the two objects
        /// refer to each other until Dispose unhooks them.
        /// </summary>
        private TopPanelViewHelper _viewHelper;
        
        /// <summary>
        /// The helper's constructor at once reads Info and PiggyBankTouch from this panel and
        /// subscribes to its CloseBtnClicked, PiggyBankBtnClicked and TutorialBtnClicked events.
        /// Those generated members must therefore be usable as soon as the base constructor
        /// returns, before OnInitialize has run.
        /// </summary>
        public TopPanelHorizontal(
            Node sceneRoot,
            ILifetimeScope lifetimeScope)
            : base(sceneRoot)
        {
            // An empty handler lets Update raise Updated without a null check when nobody has
            // subscribed.
            this.Updated = delegate { };
            // The same string names the logger used by both this class and the helper.
            this.Id = "TopPanel";

            // Autofac positional parameters 0 and 1 put this object in as both the ITopPanelView
            // and the ITopPanel the helper constructor expects; the remaining dependencies come
            // from the lifetime scope.
            this._viewHelper = lifetimeScope.Resolve<TopPanelViewHelper>(
                new PositionalParameter(0, this),
                new PositionalParameter(1, this));
            // Forwards through a method so handlers added to XpProgressClicked later are raised
            // by the helper too.
            this._viewHelper.XpProgressClicked += this.OnXpProgressClicked;
        }

        /// <summary>
        /// The helper raises its XpProgressClicked only when a release on the progress bar opens
        /// the XP info popup while the feature property is on. This relays that moment to the
        /// panel's own subscribers.
        /// </summary>
        private void OnXpProgressClicked()
        {
            // The null-conditional call is needed because, unlike Updated, this event starts with
            // no handler.
            this.XpProgressClicked?.Invoke();
        }

        /// <summary>
        /// Read only by the timing meter in OnInitialize.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("TopPanel");

        /// <summary>
        /// Raised once per Update call with time.ElapsedTime, after the base update.
        /// </summary>
        public event Action<TimeSpan> Updated;

        public event Action XpProgressLongTouch;

        public event Action XpProgressClicked;

        /// <summary>
        /// Base initialization finishes before the helper attaches its progress-bar handler, so the
        /// touch handler is added only after the panel itself is initialized.
        /// </summary>
        protected override void OnInitialize()
        {
            // Logs how long base initialization takes in milliseconds; the helper's setup below is
            // outside the measurement.
            using (new TimeMeter(t => Log.Info(">> init timing TopPanel " + t.TotalMilliseconds)))
            {
                base.OnInitialize();
            }

            // Enables the XP bar touch handler; OnDeinitialize passes the same true so the handler
            // is removed again.
            this._viewHelper.Initialize(true);
        }

        /// <summary>
        /// The order is not mirrored from OnInitialize. The base deinitializes first and the
        /// helper's progress-bar handler is removed after it.
        /// </summary>
        protected override void OnDeinitialize()
        {
            base.OnDeinitialize();
            this._viewHelper.Deinitialize(true);
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);

            // Forwards the frame's elapsed time to Updated after the base update has run.
            this.Updated(time.ElapsedTime);
        }

        /// <summary>
        /// The base is disposed before the helper detaches its handlers from this panel's nodes and
        /// events.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check covers disposal while the helper is not set.
            base.Dispose(disposing);

            if (this._viewHelper != null)
            {
                // Removes the same forwarding handler that was added in the constructor.
                this._viewHelper.XpProgressClicked -= this.OnXpProgressClicked;
                // Detaches the info, piggy bank touch and three button handlers. The progress-bar
                // handler is left to OnDeinitialize, so disposing without deinitializing keeps
                // that one attached.
                this._viewHelper.Dispose(disposing);
            }
        }

        /// <summary>
        /// The helper closes the XP info popup if it is showing and hides the piggy tutorial
        /// tooltip if that is active. Each check runs through ContextMarshaller on the game.
        /// </summary>
        public bool HandleBackKey()
        {
            // The helper always returns true as well; the panel always claims the back key.
            this._viewHelper.HandleBackKey();
            return true;
        }

        public void DisableInviteBtn()
        {
            // Inside the game's context the helper sends "dis" to InviteModeBtn when the share
            // sheet is supported, and "dis_uwp" when it is not.
            this._viewHelper.DisableInviteBtn();
        }

        public void EnableInviteBtn()
        {
            // Sends "up" or "up_uwp" in the same way, so a later enable undoes whichever disable
            // variant was used.
            this._viewHelper.EnableInviteBtn();
        }

        public void SetExperienceBoosterAnim(bool active)
        {
            // true switches XPBoostBtn to its uppromo state and false to its up state. No other
            // state is chosen.
            this._viewHelper.SetExperienceBoosterAnim(active);
        }

        /// <summary>
        /// The boundary is inclusive: count 99 with maxCount 99 takes the first branch and shows no
        /// "+". Any count at or below maxCount, negatives included, is formatted as it is.
        /// </summary>
        public void SetNumberNotifications(int count, int maxCount)
        {
            // Counts above maxCount show maxCount followed by "+", for example count 120 with
            // maxCount 99 shows the formatted 99 and "+". The second argument to
            // NumberFormatter.Format is 2 in both branches.
            this.NumberNotifications.Text = count <= maxCount ? NumberFormatter.Format(count, 2) : NumberFormatter.Format(maxCount, 2) + "+";
        }

        public void ShowInboxNotification(int count)
        {
            // Zero or negative counts hide the badge; any positive count shows it.
            this.Notification.SendEvent(count > 0 ? "notificationShow" : "notificationHide");
        }

        // ----- PANEL METHODS -----
        Node ITopPanel.Modes => this.Modes;
        /// <summary>
        /// Each getter reads the generated property on every access and caches nothing, so
        /// ITopPanel callers and the panel always see the same node.
        /// </summary>
        ButtonNode ITopPanel.BuyBtn => this.BuyBtn;
        BitmapTextNode ITopPanel.PiggyBankBalance => this.PiggyBankBalance;
        ButtonNode ITopPanel.CloseBtn => this.CloseBtn;
        ButtonNode ITopPanel.PiggyBankBtn => this.PiggyBankBtn;
        ButtonNode ITopPanel.BuyPiggyBtn => this.BuyPiggyBtn;
        Node ITopPanel.PiggyHolder => this.PiggyHolder;
        Node ITopPanel.InboxContentHolder => this.InboxContentHolder;
        ButtonNode ITopPanel.InviteModeBtn => this.InviteModeBtn;
        BitmapTextNode ITopPanel.PiggyTooltipMultiplierTxt => this.PiggyTooltipMultiplierTxt;
        Node ITopPanel.XpTooltipHolder => this.XpTooltipHolder;

        /// <summary>
        /// Explicit interface events route subscriptions straight to the generated button events,
        /// so adding or removing through ITopPanel behaves like doing it on the panel.
        /// </summary>
        event Action ITopPanel.PiggyBankBtnClicked
        {
            add => this.PiggyBankBtnClicked += value;
            remove => this.PiggyBankBtnClicked -= value;
        }

        event Action ITopPanel.BuyPiggyBtnClicked
        {
            add => this.BuyPiggyBtnClicked += value;
            remove => this.BuyPiggyBtnClicked -= value;
        }

        event Action ITopPanel.TutorialBtnClicked
        {
            add => this.TutorialBtnClicked += value;
            remove => this.TutorialBtnClicked -= value;
        }

        event Action ITopPanel.InboxBtnClicked
        {
            add => this.InboxBtnClicked += value;
            remove => this.InboxBtnClicked -= value;
        }

        event Action ITopPanel.MenuBtnClicked
        {
            add => this.MenuBtnClicked += value;
            remove => this.MenuBtnClicked -= value;
        }

        event Action ITopPanel.BuyBtnClicked
        {
            add => this.BuyBtnClicked += value;
            remove => this.BuyBtnClicked -= value;
        }

        event Action ITopPanel.balanceBtnClicked
        {
            add => this.balanceBtnClicked += value;
            remove => this.balanceBtnClicked -= value;
        }

        event Action ITopPanel.OfferBtnClicked
        {
            add => this.OfferBtnClicked += value;
            remove => this.OfferBtnClicked -= value;
        }

        event Action ITopPanel.XPBoostBtnClicked
        {
            add => this.XPBoostBtnClicked += value;
            remove => this.XPBoostBtnClicked -= value;
        }

        event Action ITopPanel.backHHRBtnClicked
        {
            add => this.backHHRBtnClicked += value;
            remove => this.backHHRBtnClicked -= value;
        }

        event Action ITopPanel.BackBtnClicked
        {
            add => this.BackBtnClicked += value;
            remove => this.BackBtnClicked -= value;
        }

        event Action ITopPanel.InviteModeBtnClicked
        {
            add => this.InviteModeBtnClicked += value;
            remove => this.InviteModeBtnClicked -= value;
        }

        /// <summary>
        /// Explicit members expose the generated state methods through ITopPanel without making
        /// them part of the panel's public surface.
        /// </summary>
        void ITopPanel.star_defaultXPOff() => this.star_defaultXPOff();
        /// <summary>
        /// Each call runs the panel's generated method of the same name with no added logic, so any
        /// timing or threading rules are those of the generated method.
        /// </summary>
        void ITopPanel.btnTxtStates_btn_sale() => this.btnTxtStates_btn_sale();
        void ITopPanel.btnTxtStates_btn_buy() => this.btnTxtStates_btn_buy();
        void ITopPanel.InboxTooltip_show() => this.InboxTooltip_show();
        void ITopPanel.Modes_disabled() => this.Modes_disabled();
        void ITopPanel.Modes_default() => this.Modes_default();
        void ITopPanel.PiggyBankBtn_piggy_dis() => this.PiggyBankBtn_piggy_dis();
        void ITopPanel.star_anim() => this.star_anim();
        void ITopPanel.star_animXPOff() => this.star_animXPOff();
        void ITopPanel.PiggyBankBtn_tooltip_0() => this.PiggyBankBtn_tooltip_0();
        void ITopPanel.PiggyBankBtn_tooltip_1() => this.PiggyBankBtn_tooltip_1();
        void ITopPanel.PiggyBankBtn_tooltip_2() => this.PiggyBankBtn_tooltip_2();
        /// <summary>
        /// ITopPanelView maps this same method again further down. The helper hides the piggy
        /// tooltip through that route, and the call ends in this one method.
        /// </summary>
        void ITopPanel.PiggyBankBtn_tooltip_hide() => this.PiggyBankBtn_tooltip_hide();
        void ITopPanel.PiggyBankBtn_tooltip_break_now_hide() => this.PiggyBankBtn_tooltip_break_now_hide();
        void ITopPanel.PiggyBankBtn_tooltip_break_now_show() => this.PiggyBankBtn_tooltip_break_now_show();
        void ITopPanel.levelStructure_levelStructure_skill_progress() => this.levelStructure_levelStructure_skill_progress();
        void ITopPanel.levelStructure_levelStructure_skill() => this.levelStructure_levelStructure_skill();
        void ITopPanel.Info_show_info() => this.Info_show_info();
        void ITopPanel.Info_hide_info() => this.Info_hide_info();

        // ----- LEVELUP METHODS -----
        bool ILevelUpNotificationView.IsInitialized => this.IsInitialized;
        /// <summary>
        /// These members give the level-up notification access to this panel's generated level-up
        /// nodes, with no copies made.
        /// </summary>
        Node ILevelUpNotificationView.LevelUpInfoStates => this.LevelUpInfoStates;
        Node ILevelUpNotificationView.TooltipBtnStates => this.TooltipBtnStates;
        BitmapTextNode ILevelUpNotificationView.WinCoinsText => this.WinCoinsText;
        BitmapTextNode ILevelUpNotificationView.LevelInfoText => this.LevelInfoText;
        ButtonNode ILevelUpNotificationView.ShareBtn => this.ShareBtn;
        BitmapTextNode ILevelUpNotificationView.LoyaltyPointsText => this.LoyaltyPointsText;
        Node ILevelUpNotificationView.CoinsHolder => this.CoinsHolder;

        /// <summary>
        /// Each of the three level-up states has a plain form and a _Sync form, and each form
        /// reaches the generated method with the matching name.
        /// </summary>
        void ILevelUpNotificationView.LevelUpInfoStates_LevelUpInfo_show_coins() => this.LevelUpInfoStates_LevelUpInfo_show_coins();
        /// <summary>
        /// The marshal flag is passed straight through; the interface default is true.
        /// </summary>
        void ILevelUpNotificationView.LevelUpInfoStates_LevelUpInfo_show_coins_Sync(bool marshal = true) => this.LevelUpInfoStates_LevelUpInfo_show_coins_Sync(marshal);
        void ILevelUpNotificationView.LevelUpInfoStates_LevelUpInfo_hide_coins() => this.LevelUpInfoStates_LevelUpInfo_hide_coins();
        void ILevelUpNotificationView.LevelUpInfoStates_LevelUpInfo_hide_coins_Sync(bool marshal = true) => this.LevelUpInfoStates_LevelUpInfo_hide_coins_Sync(marshal);
        void ILevelUpNotificationView.LevelUpInfoStates_LevelUpInfo_default() => this.LevelUpInfoStates_LevelUpInfo_default();
        void ILevelUpNotificationView.LevelUpInfoStates_LevelUpInfo_default_Sync(bool marshal = true) => this.LevelUpInfoStates_LevelUpInfo_default_Sync(marshal);

        // ----- VIEW HELPER METHODS -----
        Game ITopPanelView.Game => this.Game;
        /// <summary>
        /// Of the view members below, the helper reads Game for every ContextMarshaller call and
        /// uses Info, PiggyBankTouch, ProgressBarBtn, ProgressBar, InviteModeBtn and PiggyBankBtn.
        /// The other members are passed through for ITopPanelView callers.
        /// </summary>
        Node ITopPanelView.Info => this.Info;
        Node ITopPanelView.PiggyBankTouch => this.PiggyBankTouch;
        ButtonNode ITopPanelView.ProgressBarBtn => this.ProgressBarBtn;
        bool ITopPanelView.IsDisposed => this.IsDisposed;
        BitmapTextNode ITopPanelView.NumberXpBoosters => this.NumberXpBoosters;
        Node ITopPanelView.XpBadge => this.XpBadge;
        ProgressBarNode ITopPanelView.ProgressBar => this.ProgressBar;
        BitmapTextNode ITopPanelView.LevelPercent => this.LevelPercent;
        ProgressBarNode ITopPanelView.ProgressBarBooster => this.ProgressBarBooster;
        BitmapTextNode ITopPanelView.Coins => this.Coins;
        BitmapTextNode ITopPanelView.Skill => this.Skill;
        BitmapTextNode ITopPanelView.TimerText => this.TimerText;
        /// <summary>
        /// The same button is also exposed through ITopPanel. Invite enable and disable events
        /// reach it through this member.
        /// </summary>
        ButtonNode ITopPanelView.InviteModeBtn => this.InviteModeBtn;
        bool ITopPanelView.IsInitialized => this.IsInitialized;
        Node ITopPanelView.ProgressBarlight => this.ProgressBarlight;
        Node ITopPanelView.ProgressBarBoosterlight => this.ProgressBarBoosterlight;
        BitmapTextNode ITopPanelView.XpToLevelText => this.XpToLevelText;
        BitmapTextNode ITopPanelView.LevelupBonus => this.LevelupBonus;
        BitmapTextNode ITopPanelView.LoyaltyPoints => this.LoyaltyPoints;
        Node ITopPanelView.Cointop => this.Cointop;
        Node ITopPanelView.TopPanelMode => this.TopPanelMode;
        BitmapTextNode ITopPanelView.MoreCoinsText => this.MoreCoinsText;
        /// <summary>
        /// The helper reads this button's state machine to check for an active "tooltip_tutorial"
        /// state when the back key is pressed.
        /// </summary>
        ButtonNode ITopPanelView.PiggyBankBtn => this.PiggyBankBtn;
        BitmapTextNode ITopPanelView.LevelLockText => this.LevelLockText;
        BitmapTextNode ITopPanelView.XpBoosterTimerTxt => this.XpBoosterTimerTxt;
        Node ITopPanelView.LevelStructureController => this.LevelStructureController;
        Node ITopPanelView.DealTextStates => this.DealTextStates;
        /// <summary>
        /// The helper subscribes to these three events in its constructor and removes them in
        /// Dispose.
        /// </summary>
        event Action ITopPanelView.CloseBtnClicked
        {
            add => this.CloseBtnClicked += value;
            remove => this.CloseBtnClicked -= value;
        }

        event Action ITopPanelView.PiggyBankBtnClicked
        {
            // This is the same underlying event as ITopPanel.PiggyBankBtnClicked, so one click
            // raises both the helper's tooltip-hiding handler and any subscriber added through
            // ITopPanel.
            add => this.PiggyBankBtnClicked += value;
            remove => this.PiggyBankBtnClicked -= value;
        }

        /// <summary>
        /// Adding through this accessor reaches the same generated event as
        /// ITopPanel.TutorialBtnClicked, so the helper's handler and ITopPanel subscribers share
        /// one invocation list.
        /// </summary>
        event Action ITopPanelView.TutorialBtnClicked
        {
            add => this.TutorialBtnClicked += value;
            remove => this.TutorialBtnClicked -= value;
        }

        void ITopPanelView.XpBlastTooltip_show() => this.XpBlastTooltip_show();
        void ITopPanelView.XpBlastTooltip_hide_anim() => this.XpBlastTooltip_hide_anim();
        void ITopPanelView.ProgressColor_booster_color_Sync(bool marshal = true) => this.ProgressColor_booster_color_Sync(marshal);
        void ITopPanelView.ProgressColor_default_color_Sync(bool marshal = true) => this.ProgressColor_default_color_Sync(marshal);
        void ITopPanelView.xpBoostTimerController_xpBoostTimerController_show_Sync(bool marshal = true) => this.xpBoostTimerController_xpBoostTimerController_show_Sync(marshal);
        void ITopPanelView.xpBoostTimerController_xpBoostTimerController_default_Sync(bool marshal = true) => this.xpBoostTimerController_xpBoostTimerController_default_Sync(marshal);
        /// <summary>
        /// These are the calls the helper makes to open and close the XP info popup; it always
        /// passes true.
        /// </summary>
        void ITopPanelView.Info_show_info_Sync(bool marshal = true) => this.Info_show_info_Sync(marshal);
        void ITopPanelView.Info_hide_info_Sync(bool marshal = true) => this.Info_hide_info_Sync(marshal);
        /// <summary>
        /// The helper calls this from HandleBackKey and from all three of its button handlers.
        /// </summary>
        void ITopPanelView.PiggyBankBtn_tooltip_hide() => this.PiggyBankBtn_tooltip_hide();
        void ITopPanelView.BuyBtn_hide_PPBonus() => this.BuyBtn_hide_PPBonus();
        void ITopPanelView.BuyBtn_up_sale_MGAP() => this.BuyBtn_up_sale_MGAP();
        void ITopPanelView.BuyBtn_up_sale() => this.BuyBtn_up_sale();
        void ITopPanelView.BuyBtn_show_PPBonus() => this.BuyBtn_show_PPBonus();
        void ITopPanelView.BuyBtn_up_MGAP() => this.BuyBtn_up_MGAP();
        void ITopPanelView.BuyBtn_up() => this.BuyBtn_up();
        /// <summary>
        /// XPBoostBtn_uppromo and XPBoostBtn_up are the two states that SetExperienceBoosterAnim
        /// switches between.
        /// </summary>
        void ITopPanelView.XPBoostBtn_uppromo() => this.XPBoostBtn_uppromo();
        void ITopPanelView.XPBoostBtn_up() => this.XPBoostBtn_up();
        void ITopPanelView.PiggyBankBtn_ribon_hide_Sync(bool marshal = true) => this.PiggyBankBtn_ribon_hide_Sync(marshal);
        void ITopPanelView.PiggyBankBtn_full_show_Sync(bool marshal = true) => this.PiggyBankBtn_full_show_Sync(marshal);
        void ITopPanelView.PiggyBankBtn_full_hide_Sync(bool marshal = true) => this.PiggyBankBtn_full_hide_Sync(marshal);
        void ITopPanelView.PiggyBankBtn_more_Sync(bool marshal = true) => this.PiggyBankBtn_more_Sync(marshal);
        void ITopPanelView.PiggyBankBtn_sale_Sync(bool marshal = true) => this.PiggyBankBtn_sale_Sync(marshal);
        void ITopPanelView.PiggyBankBtn_piggy_rush_Sync(bool marshal = true) => this.PiggyBankBtn_piggy_rush_Sync(marshal);
        void ITopPanelView.PiggyBankBtn_rocket_Sync(bool marshal = true) => this.PiggyBankBtn_rocket_Sync(marshal);
        void ITopPanelView.PiggyBankBtn_piggy_add_coin_Sync(bool marshal = true) => this.PiggyBankBtn_piggy_add_coin_Sync(marshal);
        void ITopPanelView.PiggyBankBtn_tooltip_tutorial() => this.PiggyBankBtn_tooltip_tutorial();
        void ITopPanelView.PiggyBankBtn_lock_show_Sync(bool marshal = true) => this.PiggyBankBtn_lock_show_Sync(marshal);
        void ITopPanelView.PiggyBankBtn_lock_hide_Sync(bool marshal = true) => this.PiggyBankBtn_lock_hide_Sync(marshal);
        void ITopPanelView.PiggyBankBtn_piggy_dis_Sync(bool marshal = true) => this.PiggyBankBtn_piggy_dis_Sync(marshal);
        void ITopPanelView.PiggyBankBtn_piggy_default_Sync(bool marshal = true) => this.PiggyBankBtn_piggy_default_Sync(marshal);
        /// <summary>
        /// These four InboxBtn states are separate from the inbox badge. ShowInboxNotification
        /// changes the badge through the Notification node, not through these methods.
        /// </summary>
        void ITopPanelView.InboxBtn_upBGFS() => this.InboxBtn_upBGFS();
        void ITopPanelView.InboxBtn_upFS() => this.InboxBtn_upFS();
        void ITopPanelView.InboxBtn_upBG() => this.InboxBtn_upBG();
        void ITopPanelView.InboxBtn_up() => this.InboxBtn_up();
    }
}
