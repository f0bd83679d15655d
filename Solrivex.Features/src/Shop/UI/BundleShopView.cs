/*
 * Builds and drives a shop page of coin bundles from a server payment page response. For each
 * payment option it fills the buy button, price, loyalty points and total, and fills bundle item
 * slots; clicking a button raises an event or toggles a tooltip. The constructor creates a
 * treasure place and hooks tooltip touches. OnInitialize and OnDeinitialize register and
 * unregister that place with the treasure box, and Dispose unhooks the touch handler and disposes
 * Helper. DisplayCoinsPage picks a mode state on every call but schedules Setup only once. The
 * gift button's last state is stored so that clicks and SetupShopGift can act on it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Solrivex.Common.Util;
using Solrivex.Features.Challenges.TreasureBox;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Shared.Utils;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Renderers;
using Pulse.Scene;

namespace Solrivex.Features.Shop.UI
{
    #region public enums
    /// <summary>
    /// Button states for the gift button; ShopGiftBtnStateUpdate maps each one to a button
    /// animation and stores it.
    /// </summary>
    public enum GiftShopBtnStates
    {
        Collect,
        DoubledCollect,
        DoubleWithAds,
        Hide
    }
    #endregion
    public class BundleShopView : BaseViews.Popups.PaymentPageBundleViewBase, IPaymentPageView
    {
        #region fileds
        /// <summary>
        /// Last state passed to ShopGiftBtnStateUpdate, and Collect (the enum's zero value) until
        /// then. OnPPBonusBtnClicked and SetupShopGift read it.
        /// </summary>
        private GiftShopBtnStates _currentGiftShopBtnState;

        /// <summary>
        /// Prefixes joined with an option or item index to find scene nodes by name, e.g. option 2
        /// gives "BundleStates_2".
        /// </summary>
        private const string BundleStatesName = "BundleStates_";
        private const string BoosterHolderName = "boosterHolder_";
        private const string BoosterSubscribeHolderName = "boosterSubscribeHolder";

        private readonly ITreasureBox _treasureBox;
        private readonly IPaymentPageResourceLoader _paymentPageResourceLoader;
        /// <summary>
        /// Scales the six total texts as one column; it is updated once, after Setup has written
        /// every total.
        /// </summary>
        private readonly ColumnScaler _totalScaler;

        /// <summary>
        /// Set when Setup is first scheduled, so later DisplayCoinsPage calls only switch the mode
        /// state and ignore their new option data.
        /// </summary>
        private bool _initializedMainPage;

        private readonly TreasurePlace _treasurePlace;
        #endregion
    
        #region events
        /// <summary>
        /// Starts as an empty lambda so Setup can invoke it without a null check; the argument is
        /// the option index.
        /// </summary>
        public event Action<int> BuyCoinsClicked = (b => { });
        public event Action MGAPBtnClicked;
        public event Action<GiftShopBtnStates> ShopGiftBtnClicked;
        #endregion

        #region properties
        public PaymentPageHelper Helper { get; set; }
        #endregion

        #region constructor
        /// <summary>
        /// Only builds collaborators and hooks events here; registration with the treasure box
        /// waits for OnInitialize.
        /// </summary>
        public BundleShopView(Node root, ITreasureBox treasureBox,
            IPaymentPageResourceLoader paymentPageResourceLoader, ILifetimeScope lifetimeScope) : base(root)
        {
            _treasureBox = treasureBox;
            _treasurePlace =
                new TreasurePlace(
                    this,
                    _treasureBoxPlacePopups3,
                    new TreasurePlaceDescription(Places.PaymentPage), false);
            _paymentPageResourceLoader = paymentPageResourceLoader;

            // Autofac supplies this view as the helper's first constructor argument; Dispose
            // disposes the helper.
            Helper = lifetimeScope.Resolve<PaymentPageHelper>(new PositionalParameter(0, this));

            _totalScaler = new ColumnScaler(TotalText0, TotalText1, TotalText2, TotalText3, TotalText4, TotalText5);
            // Unhooked in Dispose.
            TooltipTouch.TouchEvent += OnTooltipTouch;
        }
        #endregion

        #region event handling
        protected override void OnInitialize()
        {
            base.OnInitialize();
            // Paired with UnregisterPlace in OnDeinitialize.
            _treasureBox.RegisterPlace(_treasurePlace);
        }

        protected override void OnDeinitialize()
        {
            base.OnDeinitialize();
            _treasureBox.UnregisterPlace(_treasurePlace);
        }
        #endregion

        #region functions
        /// <summary>
        /// When Modes has a state machine, PaymentOptions needs at least two entries, because the
        /// first two are compared.
        /// </summary>
        public void DisplayCoinsPage(PaymentPageResponse paymentPage, TurboWinsBoosterResponse turboWinInfo)
        {
            Helper.DeactivateSubscriptionsButton();

            if (Modes.StateMachine != null)
            {
                // Example: end values 1000 then 5000 give true and "general_b"; 5000 then 1000, or
                // equal values, give "general".
                bool lowestToHighest = paymentPage.PaymentPage.PaymentOptions[0].EndValue <
                                       paymentPage.PaymentPage.PaymentOptions[1].EndValue;
                ContextMarshaller.Marshal(Game,
                    () =>
                    {
                        Modes.StateMachine.ActivateStateIfNeeded(lowestToHighest
                            ? "general_b"
                            : "general");
                    });
            }

            if (_initializedMainPage) return;
            _initializedMainPage = true;

            // Only this first call's payment page reaches Setup.
            ContextMarshaller.Marshal(Game, () => { Setup(paymentPage.PaymentPage, turboWinInfo); });
        }

        /// <summary>
        /// Each option index n must have matching nodes in the scene, such as BuyCoinsBtn{n},
        /// Turbo_btn_{n}, TotalText{n} and BundleStates_{n}.
        /// </summary>
        private void Setup(PaymentPage paymentPage, TurboWinsBoosterResponse turboWinInfo)
        {
            var paymentOptions = paymentPage.PaymentOptions;
            for (int optionNum = 0; optionNum < paymentOptions.Count; optionNum++)
            {
                var buyBtn = _root.BfSearch<ButtonNode>("BuyCoinsBtn" + optionNum);
                var turboBtn = _root.BfSearch<ButtonNode>("Turbo_btn_" + optionNum);
                var timerText = turboBtn.BfSearch<TextRendererNode>("TurboTimer");

                if (turboWinInfo != null)
                {

                    // A missing duration counts as zero seconds.
                    var duration = TimeSpan.FromSeconds(turboWinInfo.DurationSeconds ?? 0);
                    // Example: a multiplier of 2 gives "100%".
                    var multiplier =
                        string.Format("{0}%", (turboWinInfo.Multiplier.GetValueOrDefault() - 1) * 100);

                    var timerStates = turboBtn.BfSearch<Node>("timerStates");
                    var hoursMinutesText = timerStates.BfSearch<BitmapTextNode>("HoursMinutesTxt");
                    var hoursText = timerStates.BfSearch<BitmapTextNode>("HoursTxt");
                    var minutesText = timerStates.BfSearch<BitmapTextNode>("MinutesTxt");


                    // Examples: 3h00 has TotalHours 3 and Minutes 0, so "hours" is sent; 45
                    // minutes or exactly 1h has TotalHours ≤ 1, so "minutes" is sent; 1h30 matches
                    // neither branch, so no event is sent.
                    if (duration.TotalHours > 1 && duration.Minutes <= 0)
                    {
                        timerStates.SendEventIfNeeded("hours");
                    }
                    else if (duration.TotalHours <= 1 || duration.Minutes <= 0)
                    {
                        timerStates.SendEventIfNeeded("minutes");
                    }

                    // The node's current text serves as the format template ({0} multiplier, {1}
                    // hours, {2} minutes) and is replaced by the result, so a second format would
                    // find no placeholders.
                    hoursMinutesText.Text = string.Format(hoursMinutesText.Text, multiplier, duration.Hours,
                        duration.Minutes);
                    // TotalHours is fractional, e.g. 1.5 for 90 minutes; how it is shown depends
                    // on the template.
                    hoursText.Text = string.Format(hoursText.Text, multiplier, duration.TotalHours);
                    minutesText.Text = string.Format(minutesText.Text, multiplier, duration.TotalMinutes);

                    // Stays untouchable unless a turbo-wins bundle item below turns it back on.
                    turboBtn.IsTouchable = false;
                }

                // A C# for loop shares one variable across iterations, so the closure needs its
                // own copy; otherwise every button would report paymentOptions.Count.
                int optionNum1 = optionNum;
                var btnClicked = new Action(() => BuyCoinsClicked(optionNum1));

                // The unsubscribe is handed to _root's ownership, which ties its lifetime to the
                // root.
                _root.AddOwnerhip(new DisposeAction(() => buyBtn.Clicked -= btnClicked));
                buyBtn.Clicked += btnClicked;

                var turboBtnClicked =
                    new Action(() =>
                    {
                        // Each click toggles the turbo tooltip between shown and hidden.
                        if (turboBtn.StateMachine.AnyActiveState("Turbo_tooltip_show"))
                        {
                            turboBtn.SendEvent("Turbo_tooltip_hide");
                        }
                        else
                        {
                            turboBtn.SendEvent("Turbo_tooltip_show");
                        }
                    });
                _root.AddOwnerhip(new DisposeAction(() => turboBtn.Clicked -= turboBtnClicked));
                turboBtn.Clicked += turboBtnClicked;

                buyBtn.BfSearch<BitmapTextNode>("PriceText").Text =
                    NumberFormatter.FormatMoney(paymentOptions[optionNum].Price);
                // A missing ContributionPoints value shows as 0.
                _root.BfSearch<BitmapTextNode>("LoyaltyPointsText" + optionNum).Text = NumberFormatter.Format(
                    paymentOptions[optionNum].ContributionPoints ?? 0, 2);
                {
                    TextRendererNode totalText = _root.BfSearch<BitmapTextNode>("TotalText" + optionNum);
                    // Long totals shrink to fit, but short ones are not enlarged.
                    totalText.TextLineRenderer.StretchMode = StretchMode.DownscaleOnly;
                    totalText.Text = NumberFormatter.Format(paymentOptions[optionNum].EndValue, 2);
                }

                // Looked up from SceneRoot, not from _root as the other nodes are.
                ButtonNode bundleStates = SceneRoot.BfSearch<ButtonNode>(BundleStatesName + optionNum);
                var bundleItems = paymentOptions[optionNum].ExtraPurchaseItems;

                if (bundleItems != null)
                {
                    // The tooltip gets the whole item list, not only the first three that get
                    // slots here.
                    var handler = new Action(() => ShowTooltip(paymentPage, bundleItems));
                    bundleStates.Clicked += handler;
                    bundleStates.AddOwnerhip(new DisposeAction(() => bundleStates.Clicked -= handler));

                    //Creating booster top items
                    for (int i = 0; i < Math.Min(3, bundleItems.Count); ++i)
                    {
                        // Only the first three items are looked at. A turbo-wins item with turbo
                        // info reveals the turbo button and ends the loop. A subscription item is
                        // used only in first place, where it fills the subscribe holder and ends
                        // the loop. Any other item goes into boosterHolder_{i}, so a skipped item
                        // leaves slot i empty.
                        var item = bundleItems[i];
                        if (IsTurboWin(item) && turboWinInfo != null)
                        {
                            turboBtn.IsTouchable = true;
                            turboBtn.SendEvent("Turbo_show");
                            break;
                        }

                        // A subscription item that is not first is skipped.
                        if (IsSubscribe(item) && i > 0) continue;

                        Node itemView = _paymentPageResourceLoader.CreateBundleItemView(paymentPage, item);
                        // The loader can return null, and then the item gets no view.
                        if (itemView == null) continue;

                        if (IsSubscribe(item))
                        {
                            bundleStates.BfSearch(BoosterSubscribeHolderName).AddChild(itemView);
                            break;
                        }
                        else
                        {
                            bundleStates.BfSearch(BoosterHolderName + i).AddChild(itemView);
                        }
                    }

                    // The state uses the full item count, whatever was skipped above. Examples:
                    // one subscription item gives "bundle_subscribe", none gives "hide", 2 gives
                    // "bundle_2", and 5 gives "bundle_3".
                    if (bundleItems.Count == 1 && IsSubscribe(bundleItems[0]))
                    {
                        bundleStates.SendEvent("bundle_subscribe");
                    }
                    else if (bundleItems.Count == 0)
                    {
                        bundleStates.SendEvent("hide");
                    }
                    else
                    {
                        bundleStates.SendEvent("bundle_" + Math.Min(3, bundleItems.Count));
                    }
                }
                else
                {
                    // With no item list, the bundle slot is hidden.
                    bundleStates.SendEvent("hide");
                }
            }
            // Runs after every total is written so that the scaler measures the final texts.
            _totalScaler.UpdateScale();
        }

        /// <summary>
        /// Toggles the tooltip: if any state other than "hide" is active it closes and returns;
        /// otherwise it builds tooltip views on the Game context.
        /// </summary>
        private void ShowTooltip(PaymentPage paymentPage, List<ExtraPurchaseItem> bundleItems)
        {
            if (!BundleTooltipStates.StateMachine.AnyActiveState("hide"))
            {
                BundleTooltipStates_hide_Sync(true);
                return;
            }

            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // A null list becomes empty; items whose view comes back null are dropped, so the
                // count can be lower than the item count.
                var items = (bundleItems ?? new List<ExtraPurchaseItem>())
                    .Select(item => _paymentPageResourceLoader.CreateTooltipItemView(paymentPage, item))
                    .Where(item => item != null).ToList();

                // Counts: 1 gives bundle_1, above 3 gives bundle_3, 2 or 3 send "bundle_2" or
                // "bundle_3", and 0 sends "bundle_0".
                if (items.Count == 1)
                {
                    BundleTooltipStates_bundle_1_Sync(true);
                }
                else if (items.Count > 3)
                {
                    BundleTooltipStates_bundle_3_Sync(true);
                }
                else
                {
                    BundleTooltipStates.SendEvent("bundle_" + items.Count);
                }

                // Views go into BoosterHolderTooltip_0, _1 and so on; a view whose holder is not
                // found is not added.
                for (int i = 0; i < items.Count; i++)
                {
                    var holder = BundleTooltipStates.FindById("BoosterHolderTooltip_" + i);
                    if (holder != null)
                    {
                        // Earlier views are disposed first, so reopening the tooltip does not
                        // stack copies.
                        holder.RemoveAllChildren(ComponentRemoveMode.Dispose);
                        holder.AddChild(items[i]);
                    }
                }
            });
        }

        /// <summary>
        /// The base handling runs first, then the tooltip is hidden.
        /// </summary>
        protected override void OnCloseTooltipBtnClicked()
        {
            base.OnCloseTooltipBtnClicked();
            BundleTooltipStates_hide_Sync(true);
        }

        private void OnTooltipTouch(Node sender, AbstractTouchEvent e)
        {
            // Touches on a hidden or invisible node, and cancelled touches, are left alone.
            if (sender.Hidden || !sender.Visible) return;
            if (e is CancelTouchEvent) return;

            // Accepting consumes the touch, and the tooltip then closes.
            e.Accept();
            BundleTooltipStates_hide_Sync(true);
        }

        /// <summary>
        /// Returns true only when it closed an open tooltip; res is set inside the marshalled
        /// lambda and read after Marshal returns.
        /// </summary>
        public bool HandleBackKey()
        {
            bool res = false;
            ContextMarshaller.Marshal(Game, () =>
            {
                if (!BundleTooltipStates.StateMachine.AnyActiveState("hide"))
                {
                    BundleTooltipStates_hide_Sync(true);
                    res = true;
                    return;
                }
            });

            return res;
        }

        /// <summary>
        /// Sends the stored state so the listener decides what the click means.
        /// </summary>
        protected override void OnPPBonusBtnClicked()
        {
            if (ShopGiftBtnClicked != null)
            {
                ShopGiftBtnClicked(_currentGiftShopBtnState);
            }
        }

        /// <summary>
        /// Each case plays its button animation and stores the state; a value outside the enum
        /// changes nothing.
        /// </summary>
        public void ShopGiftBtnStateUpdate(GiftShopBtnStates state)
        {
            switch (state)
            {
                case GiftShopBtnStates.Collect:
                    PPBonusBtn_up();
                    _currentGiftShopBtnState = GiftShopBtnStates.Collect;
                    break;
                case GiftShopBtnStates.DoubleWithAds:
                    PPBonusBtn_up_double();
                    _currentGiftShopBtnState = GiftShopBtnStates.DoubleWithAds;
                    break;
                case GiftShopBtnStates.DoubledCollect:
                    PPBonusBtn_up_collect_double();
                    _currentGiftShopBtnState = GiftShopBtnStates.DoubledCollect;
                    break;
                case GiftShopBtnStates.Hide:
                    _currentGiftShopBtnState = GiftShopBtnStates.Hide;
                    PPBonusBtn_hide();
                    break;
            }
        }

        /// <summary>
        /// A null info hides the button without changing the stored state. Otherwise the doubled
        /// amount shows when the stored state is DoubleWithAds or DoubledCollect, so
        /// ShopGiftBtnStateUpdate should run first.
        /// </summary>
        public void SetupShopGift(DailyUserRewardInfo info)
        {
            if (info == null)
            {
                PPBonusBtn_hide();
                return;
            }

            bool isDoubled = _currentGiftShopBtnState == GiftShopBtnStates.DoubleWithAds
                             || _currentGiftShopBtnState == GiftShopBtnStates.DoubledCollect;
            // Missing coins or multiplier count as 0. Example: 5000 coins with multiplier 2 shows
            // 10000 when doubled and 5000 otherwise.
            var coins = info.Coins.HasValue ? info.Coins.GetValueOrDefault() : 0;
            var multiplier = info.RvMultiplier.HasValue ? info.RvMultiplier.GetValueOrDefault() : 0;
            PPBonusText.Text = NumberFormatter.FormatCoinsShortWithOffset((isDoubled) ? coins * multiplier : coins, 100000000L);
        }

        private static bool IsSubscribe(ExtraPurchaseItem extraPurchaseItem)
        {
            // A substring match: any type containing "free_period" counts as a subscription.
            return extraPurchaseItem.Type.Contains("free_period");
        }

        private bool IsTurboWin(ExtraPurchaseItem extraPurchaseItem)
        {
            // An exact match, unlike IsSubscribe.
            return extraPurchaseItem.Type == "turbo_wins_booster_config";
        }

        /// <summary>
        /// Base disposal runs first, then the tooltip touch handler is unhooked and Helper is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (TooltipTouch != null)
            {
                TooltipTouch.TouchEvent -= OnTooltipTouch;
            }

            if (Helper != null)
            {
                Helper.Dispose();
            }
        }

        public void HideLCBButton()
        {
            LCBtn_hide();
        }
        #endregion

        #region IPaymentPageView implementation
        /// <summary>
        /// These explicit implementations forward to base members and are reachable only through an
        /// IPaymentPageView reference.
        /// </summary>
        Node IPaymentPageView.SceneRoot => SceneRoot;
        event Action IPaymentPageView.RestoreBtnClicked
        {
            add { RestoreBtnClicked += value; }
            remove { RestoreBtnClicked -= value; }
        }
        event Action IPaymentPageView.StandardInfoBtnClicked
        {
            add { StandardInfoBtnClicked += value; }
            remove { StandardInfoBtnClicked -= value; }
        }
        event Action IPaymentPageView.PremiumInfoBtnClicked
        {
            add { PremiumInfoBtnClicked += value; }
            remove { PremiumInfoBtnClicked -= value; }
        }
        event Action IPaymentPageView.PolicyBtnClicked
        {
            add { PolicyBtnClicked += value; }
            remove { PolicyBtnClicked -= value; }
        }
        event Action IPaymentPageView.TermsBtnClicked
        {
            add { TermsBtnClicked += value; }
            remove { TermsBtnClicked -= value; }
        }
        event Action IPaymentPageView.PremiumBuyBtnClicked
        {
            add { PremiumBuyBtnClicked += value; }
            remove { PremiumBuyBtnClicked -= value; }
        }
        event Action IPaymentPageView.StandardBuyBtnClicked
        {
            add { StandardBuyBtnClicked += value; }
            remove { StandardBuyBtnClicked -= value; }
        }
        event Action IPaymentPageView.CoinsBtnClicked
        {
            add { CoinsBtnClicked += value; }
            remove { CoinsBtnClicked -= value; }
        }
        event Action IPaymentPageView.CloseBtnClicked
        {
            add { CloseBtnClicked += value; }
            remove { CloseBtnClicked -= value; }
        }
        event Action IPaymentPageView.LCBtnClicked
        {
            add { LCBtnClicked += value; }
            remove { LCBtnClicked -= value; }
        }
        event Action IPaymentPageView.BoostersBtnClicked
        {
            add { BoostersBtnClicked += value; }
            remove { BoostersBtnClicked -= value; }
        }
        event Action IPaymentPageView.SubscriptionBtnClicked
        {
            add { SubscriptionBtnClicked += value; }
            remove { SubscriptionBtnClicked -= value; }
        }
        event Action IPaymentPageView.ExtraSpinsInfoBtnClicked
        {
            add { ExtraSpinsInfoBtnClicked += value; }
            remove { ExtraSpinsInfoBtnClicked -= value; }
        }
        event Action IPaymentPageView.ContestBoosterInfoBtnClicked
        {
            add { ContestBoosterInfoBtnClicked += value; }
            remove { ContestBoosterInfoBtnClicked -= value; }
        }
        event Action IPaymentPageView.XPBlastInfoBtnClicked
        {
            add { XPBlastInfoBtnClicked += value; }
            remove { XPBlastInfoBtnClicked -= value; }
        }
        event Action IPaymentPageView.NoBtnClicked
        {
            add { NoBtnClicked += value; }
            remove { NoBtnClicked -= value; }
        }
        #endregion
        #region IPaymentPageView implementation
        /// <summary>
        /// Exposes base scene nodes under the interface's names.
        /// </summary>
        ButtonNode IPaymentPageView.TermsBtn => TermsBtn;
        ButtonNode IPaymentPageView.PolicyBtn => PolicyBtn;
        Node IPaymentPageView.TierStates => TierStates;
        Node IPaymentPageView.ContestBoosters_0 => ContestBoosters_0;
        BitmapTextNode IPaymentPageView.CountAndMultiplierXPBlast_0 => CountAndMultiplierXPBlast_0;
        Node IPaymentPageView.XPBlast_0 => XPBlast_0;
        Node IPaymentPageView.ExtraSpins_0 => ExtraSpins_0;
        BitmapTextNode IPaymentPageView.CountAndMultiplierXPBlast_1 => CountAndMultiplierXPBlast_1;
        BitmapTextNode IPaymentPageView.MultiplierXPBlast => MultiplierXPBlast;
        BitmapTextNode IPaymentPageView.StandartPlanChallengeRewardMultiplier => StandartPlanChallengeRewardMultiplier;
        BitmapTextNode IPaymentPageView.StandartPlanMegaBonusWheelMultiplier => StandartPlanMegaBonusWheelMultiplier;
        BitmapTextNode IPaymentPageView.StandartPlanXpMultiplier => StandartPlanXpMultiplier;
        BitmapTextNode IPaymentPageView.StandartPlanTreasureVaultSpeedMultiplier =>
            StandartPlanTreasureVaultSpeedMultiplier;
        BitmapTextNode IPaymentPageView.StandartPlanLoyaltyPointsText => StandartPlanLoyaltyPointsText;
        BitmapTextNode IPaymentPageView.StandartPlanGoldGCardRewardMultiplier => StandartPlanGoldGCardRewardMultiplier;
        ButtonNode IPaymentPageView.StandardBuyBtn => StandardBuyBtn;
        ButtonNode IPaymentPageView.PremiumBuyBtn => PremiumBuyBtn;
        BitmapTextNode IPaymentPageView.PremiumPlanChallengeRewardMultiplier => PremiumPlanChallengeRewardMultiplier;
        BitmapTextNode IPaymentPageView.PremiumPlanGoldGCardRewardMultiplier => PremiumPlanGoldGCardRewardMultiplier;
        BitmapTextNode IPaymentPageView.PremiumPlanLoyaltyPointsText => PremiumPlanLoyaltyPointsText;
        BitmapTextNode IPaymentPageView.PremiumPlanTreasureVaultSpeedMultiplier =>
            PremiumPlanTreasureVaultSpeedMultiplier;
        BitmapTextNode IPaymentPageView.PremiumPlanMegaBonusWheelMultiplier => PremiumPlanMegaBonusWheelMultiplier;
        BitmapTextNode IPaymentPageView.PremiumPlanXpMultiplier => PremiumPlanXpMultiplier;
        Node IPaymentPageView.SubscriptionBtnStates => SubscriptionBtnStates;
        CheckBoxNode IPaymentPageView.ExtraSpinsInfoBtn => ExtraSpinsInfoBtn;
        CheckBoxNode IPaymentPageView.ContestBoosterInfoBtn => ContestBoosterInfoBtn;
        CheckBoxNode IPaymentPageView.XPBlastInfoBtn => XPBlastInfoBtn;
        BitmapTextNode IPaymentPageView.PPBonusText => PPBonusText;
        ButtonNode IPaymentPageView.PPBonusBtn => PPBonusBtn;
        /// <summary>
        /// Each Sync method passes the marshal flag straight to the base method of the same name.
        /// </summary>
        void IPaymentPageView.Modes_boosters_Sync(bool marshal) => base.Modes_boosters_Sync(marshal);
        void IPaymentPageView.Modes_subscription_tab_Sync(bool marshal) => base.Modes_subscription_tab_Sync(marshal);
        void IPaymentPageView.SubscriptionBtnStates_SubscriptionBtnActive_Sync(bool marshal) =>
            base.SubscriptionBtnStates_SubscriptionBtnActive_Sync(marshal);
        void IPaymentPageView.ExtraSpinsInfoBtn_ExtraSpinsInfo_Sync(bool marshal) =>
            base.ExtraSpinsInfoBtn_ExtraSpinsInfo_Sync(marshal);
        void IPaymentPageView.ExtraSpinsInfoBtn_ExtraSpinsDefault_Sync(bool marshal) =>
            base.ExtraSpinsInfoBtn_ExtraSpinsDefault_Sync(marshal);
        void IPaymentPageView.XPBlastInfoBtn_XPBlastInfo_Sync(bool marshal) =>
            base.XPBlastInfoBtn_XPBlastInfo_Sync(marshal);
        void IPaymentPageView.XPBlastInfoBtn_XPBlastDefault_Sync(bool marshal) =>
            base.XPBlastInfoBtn_XPBlastDefault_Sync(marshal);
        /// <summary>
        /// Passes the object to the base AddOwnerhip and returns its result.
        /// </summary>
        T IPaymentPageView.AddOwnerhip<T>(T obj) => base.AddOwnerhip(obj);
        void IPaymentPageView.ContestBoosterInfoBtn_ContestBoosterInfo_Sync(bool marshal) =>
            base.ContestBoosterInfoBtn_ContestBoosterInfo_Sync(marshal);
        void IPaymentPageView.ContestBoosterInfoBtn_ContestBoosterDefault_Sync(bool marshal) =>
            base.ContestBoosterInfoBtn_ContestBoosterDefault_Sync(marshal);
        void IPaymentPageView.RestoreBtnStates_showRestoreBtn_Sync(bool marshal) =>
            base.RestoreBtnStates_showRestoreBtn_Sync(marshal);
        void IPaymentPageView.InfoBtnStates_showInfoBtn_Sync(bool marshal) =>
            base.InfoBtnStates_showInfoBtn_Sync(marshal);
        void IPaymentPageView.SubscriptionBtnStates_SubscriptionBtnHide_Sync(bool marshal) =>
            base.SubscriptionBtnStates_SubscriptionBtnHide_Sync(marshal);
        #endregion
    }
}
