/*
 * Shows the shop's payment page as a popup and fills its coin offer columns from the server's
 * payment page data. DisplayCoinsPage picks the coins page and a layout mode, then runs Setup once
 * per view on the game thread. Setup walks the payment options and creates the bundle, continues
 * purchase, sale, minigame and turbo win sub views on first need. The bundle tooltip is a state
 * machine that ShowTooltip, the tooltip touch, the close button and the back key open or hide. The
 * gift button state set by ShopGiftBtnStateUpdate is read later by SetupShopGift and the bonus
 * button click.
 */
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Payments;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Util;
using Solrivex.Features.Challenges.TreasureBox;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Vip.Services;
using Solrivex.Features.Vip.UI;
using Solrivex.Network;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Renderers;
using Pulse.Scene;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Shop.UI
{
    public class ShopView : PopupsPaymentPagePaymentPageViewBase, IPaymentPageView
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<ShopView>();

        /// <summary>
        /// Raised when the minigame sub view reports its button click; ConfigureMgap forwards that
        /// click here.
        /// </summary>
        public event System.Action MGAPBtnClicked;
        public event System.Action<GiftShopBtnStates> ShopGiftBtnClicked;
        /// <summary>
        /// Starts with an empty handler so Setup's buy buttons can invoke it with no null check
        /// even when nobody has subscribed.
        /// </summary>
        public event System.Action<int> BuyCoinsClicked = _ => { };

        /// <summary>
        /// Set before Setup is marshalled, so later DisplayCoinsPage calls only reshow the page and
        /// pick the mode, and never build the columns twice.
        /// </summary>
        private bool _initializedMainPage = false;
        
        /// <summary>
        /// Last state passed to ShopGiftBtnStateUpdate; the bonus button click and SetupShopGift
        /// both read it.
        /// </summary>
        private GiftShopBtnStates _currentGiftShopBtnState;
        
        private readonly ITreasureBox _treasureBox;
        private readonly IPaymentPageResourceLoader _paymentPageResourceLoader;
        private readonly IPriceFormatter _priceFormatter;
        private readonly IBundleItemParameterHelper _parameterHelper;
        private readonly IDefaultSceneLoaderConfiguration _defaultSceneLoaderConfiguration;
        /// <summary>
        /// Rescales the six TotalText columns together after Setup has written every total.
        /// </summary>
        private readonly ColumnScaler _totalScaler;
        private readonly TreasurePlace _treasurePlace;
        private readonly IVipManager _vipManager;

        /// <summary>
        /// Each sub view stays null until an option needs it, is then created once through the
        /// resource loader and added under _sceneHolder, and is reused for the later options.
        /// </summary>
        private ShopBundleItemsView _shopBundleItemsView;
        private ShopContinuesPurchaseView _shopContinuesPurchaseView;
        private ShopMgapView _shopMgapView;
        private ShopSaleView _shopSaleView;
        private ShopTurboWinView _shopTurboWinView;

        public PaymentPageHelper Helper 
        { get; set; }
        
        public ShopView(
            Node root,
            ITreasureBox treasureBox,
            IPaymentPageResourceLoader paymentPageResourceLoader,
            ILifetimeScope lifetimeScope,
            IPriceFormatter priceFormatter,
            IBundleItemParameterHelper parameterHelper,
            IDefaultSceneLoaderConfiguration defaultSceneLoaderConfiguration,
            IVipManager vipManager
            ) : base(root)
        {
            _treasureBox = treasureBox;
            _treasurePlace = new TreasurePlace(this, _treasureBoxPlacePopups3,
            
                new TreasurePlaceDescription(Places.PaymentPage), false);
            _paymentPageResourceLoader = paymentPageResourceLoader;
            _priceFormatter = priceFormatter;
            _parameterHelper = parameterHelper;

            _defaultSceneLoaderConfiguration = defaultSceneLoaderConfiguration;
            _vipManager = vipManager;

            // Autofac's PositionalParameter fills the helper's first constructor argument with
            // this view; Dispose disposes the helper again.
            Helper = lifetimeScope.Resolve<PaymentPageHelper>(new PositionalParameter(0, this));

            _totalScaler = new ColumnScaler(new[]
            {
                TotalText0,
                TotalText1,
                TotalText2,
                TotalText3,
                TotalText4,
                TotalText5
            });

            // Dispose removes this handler again when TooltipTouch is still set.
            TooltipTouch.TouchEvent += OnTooltipTouch;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // The treasure place is registered only while the view is initialized and is
            // unregistered in OnDeinitialize.
            _treasureBox.RegisterPlace(_treasurePlace);
        }
        
        protected override void OnDeinitialize()
        {
            base.OnDeinitialize();
            _treasureBox.UnregisterPlace(_treasurePlace);
        }
        
        public void DisplayCoinsPage(PaymentPageResponse paymentPage, TurboWinsBoosterResponse turboWinInfo)
        {
            // The coins page is the entry whose Type is null; the other entries are not used here.
            var coinsPage = paymentPage
                .PaymentPages
                .FirstOrDefault(p => p.Type == null);
            
            sceneHolderStates_show();

            // Uses the first two options, so the coins page must hold at least two. For example,
            // end values 1000 then 5000 rise and select "general_b"; 5000 then 1000 select
            // "general".
            if (Modes.StateMachine != null)
            {
                var lowestToHighest = coinsPage.PaymentOptions[0].EndValue < coinsPage.PaymentOptions[1].EndValue;
                var modeName = lowestToHighest ? "general_b" : "general";

                Game.Marshal(() => Modes.StateMachine.ActivateStateIfNeeded(modeName));
            }

            if (!_initializedMainPage)
            {
                _initializedMainPage = true;

                Game.Marshal(() => Setup(paymentPage, coinsPage));
            }
        }

        public void HideBundleTooltips()
        {
            BundleTooltipStates_hide_Sync();
        }

        public void HideTurboWinTooltips()
        {
            _shopTurboWinView?.HideTooltips();
        }

        public void HideMgapTooltips()
        {
            _shopMgapView?.HideTooltips();
        }

        private bool IsCoins(PaymentPageResponse paymentPage)
        {
            // Reads the single PaymentPage rather than the PaymentPages list. All is true for an
            // empty option list, so an empty page counts as coins and gets no bundle items.
            return paymentPage
                .PaymentPage
                .PaymentOptions
                .All(p => p.Type == "coins");
        }

        private bool IsSale(PaymentPageDTO coinsPage)
        {
            // A missing discount counts as 0. Any option above 0.1 percent turns the whole page
            // into a sale page.
            return coinsPage
                .PaymentOptions
                .Any(o => o.DiscountInPercent.GetValueOrDefault() > 0.1);
        }

        private bool IsTurboWin(ExtraPurchaseItemDTO extraPurchaseItem)
        {
            return extraPurchaseItem.Type == "turbo_wins_booster_config";
        }

        private bool IsMgap(ExtraPurchaseItemDTO extraPurchaseItem)
        {
            return extraPurchaseItem.Type == "minigame";
        }

        private bool IsContinuesPurchase(PaymentOptionDTO paymentOption)
        {
            // An option counts as continues purchase when it has a non-empty salesMap extra
            // parameter; SetTooltipContinuesPurchaseSales reads the same parameter.
            var salesMap = paymentOption.TryGetExtraParam("salesMap", string.Empty);

            return !string.IsNullOrEmpty(salesMap);
        }
        
        private void Setup(PaymentPageResponse paymentPageResponse, PaymentPageDTO paymentPage)
        {
            // The flags below are computed over all options before the loop, so one option can
            // change how every other column is set up.
            var isCoins = IsCoins(paymentPageResponse);

            var paymentOptions = paymentPage.PaymentOptions;            
            var isContinuesPurchase = paymentOptions.Any(IsContinuesPurchase);
            
            var isSale = IsSale(paymentPage);
            // One option with a minigame item makes every column get the minigame view, and then
            // no column gets a turbo win view.
            var isMgap = paymentOptions.Any(o => o.ExtraPurchaseItems?.FirstOrDefault(IsMgap) != null);
            
            // optionIndex is a fresh copy in each pass, so each buy button's closure reports its
            // own column and not the last value of i.
            for (int i = 0; i < paymentOptions.Count; i++)
            {
                var optionIndex = i;
                var paymentOption = paymentOptions[optionIndex];

                if (!isCoins)
                {
                    ConfigureBundleItems(optionIndex, paymentPage, paymentOption);
                }

                // A continues purchase option gets its own view. A plain option gets the sale view
                // only when no option on the page is continues purchase and some option has a
                // discount.
                if (IsContinuesPurchase(paymentOption))
                {
                    ConfigureContinuesPurchase(optionIndex, paymentPage ,paymentOption);
                }
                else
                {
                    if (!isContinuesPurchase && isSale)
                    {
                        ConfigureSale(optionIndex, paymentPage, paymentOption);
                    }
                }

                if (isMgap)
                {
                    ConfigureMgap(optionIndex, paymentPage, paymentOption);
                }
                else if (!isMgap && paymentOption.ExtraPurchaseItems?.FirstOrDefault(IsTurboWin) != null)
                {
                    ConfigureTurboWins(optionIndex, paymentPage, paymentOption);
                }

                // Looks up BuyCoinsBtn0, BuyCoinsBtn1 and so on by index. The DisposeAction given
                // to _root removes the click handler again, tying the subscription to the root's
                // ownership.
                var buyBtn = _root.BfSearch<ButtonNode>("BuyCoinsBtn" + optionIndex);
                void btnClicked() => BuyCoinsClicked(optionIndex);
                _root.AddOwnerhip(new DisposeAction(() => buyBtn.Clicked -= btnClicked));
                buyBtn.Clicked += btnClicked;

                buyBtn.BfSearch<BitmapTextNode>("PriceText")
                    .SetupLocalPriceSafe(_priceFormatter, paymentPage.PaymentOptions[i]);

                _root.BfSearch<BitmapTextNode>("LoyaltyPointsText" + i).Text = NumberFormatter.Format(paymentOptions[i].ContributionPoints.GetValueOrDefault());

                // Stretching is turned off on each total so that _totalScaler can size all the
                // columns as one group afterwards.
                var totalText = _root.BfSearch<BitmapTextNode>("TotalText" + i);
                totalText.TextLineRenderer.StretchMode = StretchMode.None;
                totalText.Text = NumberFormatter.Format(paymentOptions[i].EndValue);
            }

            // The bundle items sit on the right with a right tooltip when a sale or continues
            // purchase view was created, otherwise on the left.
            if (_shopBundleItemsView is not null)
            {
                if (_shopSaleView is not null || _shopContinuesPurchaseView is not null)
                {
                    _shopBundleItemsView.Modes_right_side();
                    tooltipPosition_tooltip_right();
                }
                else
                {
                    _shopBundleItemsView.Modes_left_side();
                    tooltipPosition_tooltip_left();
                }
            }

            _totalScaler.UpdateScale();

            var isVip = _vipManager.IsVipTier;
            VipBadgeHelper.SetVipBadgeState(this, isVip);
        }

        private void ConfigureBundleItems(
            int optionIndex,
            PaymentPageDTO popupInfo,
            PaymentOptionDTO paymentOption)
        {
            // The view is created from the first option's popupInfo and then filled once per
            // option through SetupBundleItems.
            if (_shopBundleItemsView is null)
            {
                _shopBundleItemsView = _paymentPageResourceLoader.CreateBundleItemsView(popupInfo);
                _shopBundleItemsView.PaymentPageView = this;

                _sceneHolder.AddChild(_shopBundleItemsView);
            }

            _shopBundleItemsView.SetupBundleItems(optionIndex, popupInfo, paymentOption);
        }

        private void ConfigureContinuesPurchase(int optionIndex, PaymentPageDTO popupInfo, PaymentOptionDTO paymentOption)
        {
            if (_shopContinuesPurchaseView is null)
            {
                _shopContinuesPurchaseView = _paymentPageResourceLoader.CreateContinuesPurchaseView(popupInfo);
                _shopContinuesPurchaseView.PaymentPageView = this;

                _sceneHolder.AddChild(_shopContinuesPurchaseView);
            }

            _shopContinuesPurchaseView.SetupContinuesPurchaseSales(optionIndex, popupInfo, paymentOption);
        }

        private void ConfigureMgap(int optionIndex, PaymentPageDTO popupInfo, PaymentOptionDTO paymentOption)
        {
            if (_shopMgapView is null)
            {
                _shopMgapView = _paymentPageResourceLoader.CreateMgapView(popupInfo);
                _shopMgapView.PaymentPageView = this;

                _sceneHolder.AddChild(_shopMgapView);

                // The local handler is kept so the DisposeAction can remove exactly the delegate
                // that was added. The pair is made only once, when the view is created.
                void mgapClickedHandler() => MGAPBtnClicked?.Invoke();

                _shopMgapView.MGAPBtnClicked += mgapClickedHandler;
                _root.AddOwnerhip(new DisposeAction(() => _shopMgapView.MGAPBtnClicked -= mgapClickedHandler));
            }

            _shopMgapView.SetupMgapItem(optionIndex, paymentOption);
        }

        private void ConfigureSale(int optionIndex, PaymentPageDTO popupInfo, PaymentOptionDTO paymentOption)
        {
            if (_shopSaleView is null)
            {
                _shopSaleView = _paymentPageResourceLoader.CreateSaleView(popupInfo);
                _sceneHolder.AddChild(_shopSaleView);
            }

            _shopSaleView.SetupSales(optionIndex, paymentOption);

            // Sets the VIP badge on the sale view as well; Setup later sets it on the page itself.
            var isVip = _vipManager.IsVipTier;
            VipBadgeHelper.SetVipBadgeState(_shopSaleView, isVip);
        }

        private void ConfigureTurboWins(int optionIndex, PaymentPageDTO popupInfo, PaymentOptionDTO paymentOption)
        {
            if (_shopTurboWinView is null)
            {
                _shopTurboWinView = _paymentPageResourceLoader.CreateTurboWinView(popupInfo);
                _shopTurboWinView.PaymentPageView = this;

                _sceneHolder.AddChild(_shopTurboWinView);
            }

            _shopTurboWinView.SetupTurboWin(optionIndex, paymentOption);
        }
        
        public void ShowTooltip(
            PaymentPageDTO paymentPage,
            List<ExtraPurchaseItemDTO> bundleItems,
            int bundleIndex)
        {
            // Works as a toggle: when the tooltip is hidden it builds and shows it, and when it is
            // showing any state other than hide it hides it.
            if (BundleTooltipStates.StateMachine.AnyActiveState("hide"))
            {
                Game.MarshalAsync(() =>
                {
                    // A null list counts as empty. Item types for which the loader returns no view
                    // are dropped, so the count can be lower than the number of bundle items.
                    var extraPurchaseItems = (bundleItems ?? new List<ExtraPurchaseItemDTO>())
                        .Select((item) =>
                        {
                            var itemView = CreateTooltipItemView(paymentPage, item.Type);
                            itemView?.Initialize();
                            if (itemView != null)
                            {
                                _parameterHelper.SetupExtraPurchaseItem(item.Type, itemView, item, true);
                            }
                            return itemView;
                        })
                        .Where(item => item != null)
                        .ToList();
                    // The single item layout applies only when the bundle has exactly one item and
                    // that item is of type "xmas_hl_tokens"; otherwise singleItem stays empty.
                    var singleItem = (bundleItems is not null && bundleItems.Count == 1 ? bundleItems : new List<ExtraPurchaseItemDTO>())
                        .Select((item) =>
                        {
                            if (item.Type == "xmas_hl_tokens")
                            {
                                var itemView = CreateSingleTooltipItemView(paymentPage, item.Type);
                                itemView?.Initialize();
                                if (itemView != null)
                                {
                                    _parameterHelper.SetupExtraPurchaseItem(item.Type, itemView, item, true);
                                }
                                return itemView;
                            }
                            return null;
                        })
                        .Where(item => item != null)
                        .ToList();

                    // Besides choosing the event prefix, this call writes the percent texts for a
                    // continues purchase option into the tooltip.
                    var purchaseTypeStr = SetTooltipContinuesPurchaseSales(paymentPage.PaymentOptions[bundleIndex]) ? "purchase" : "bundle";

                    // Single item case: the event always ends in _1, for example "bundle_2_1" for
                    // column 2, and only holder 0 is filled.
                    if (singleItem.Count > 0)
                    {
                        var node = BundleTooltipStates.FindById("BoosterHolderTooltip_0");
                        if (node != null)
                        {
                            node.RemoveAllChildren();
                            node.AddChild(singleItem[0]);
                            BundleTooltipStates.SendEvent($"{purchaseTypeStr}_{bundleIndex}_1");
                        }
                    }
                    else
                    {
                        // With more than three items the event drops the column index. For
                        // example, 5 items give "bundle_5", while 2 items in column 1 give
                        // "bundle_1_2". The event is sent before the holders are filled, and
                        // holders that are missing are skipped.
                        var eventName = extraPurchaseItems.Count > 3 ? $"{purchaseTypeStr}_{extraPurchaseItems.Count}" : $"{purchaseTypeStr}_{bundleIndex}_{extraPurchaseItems.Count}";
                        BundleTooltipStates.SendEvent(eventName);

                        for (int index = 0; index < extraPurchaseItems.Count; index++)
                        {
                            var node = BundleTooltipStates.FindById("BoosterHolderTooltip_" + index);
                            if (node != null)
                            {
                                node.RemoveAllChildren();
                                node.AddChild(extraPurchaseItems[index]);
                            }
                        }
                    }

                });
            }
            else
            {
                BundleTooltipStates_hide_Sync();
            }
        }

        private bool SetTooltipContinuesPurchaseSales(PaymentOptionDTO paymentOption)
        {
            // Returns true only when salesMap is non-empty and parses into a dictionary; a parse
            // error is logged and returns false.
            var salesMapExtraParam = paymentOption.TryGetExtraParam("salesMap", string.Empty);

            if (!string.IsNullOrEmpty(salesMapExtraParam))
            {
                Dictionary<string, double> salesMap = null;

                try
                {
                    salesMap = new JsonSerializer().Deserialize<Dictionary<string, double>>(salesMapExtraParam);
                }
                catch (System.Exception exception)
                {
                    Log.Error("Error on deserializing payment option sales", exception);
                }

                if(salesMap == null)
                {
                    return false;
                }

                foreach (var s in salesMap)
                {
                    if (int.TryParse(s.Key, out int keyInt))
                    {
                        // Keys count from 1, so key "1" writes every purchaseText_0 node; keys
                        // that are not integers are skipped.
                        var purchaseTextStr = $"purchaseText_{keyInt - 1}";
                        var purchaseTexts = BundleTooltipStates.FindAllById<BitmapTextNode>(purchaseTextStr);
                        foreach (var p in purchaseTexts)
                        {
                            // The value is a fraction truncated to a whole percent, for example
                            // 0.255 gives "25%".
                            p.Text = ((int)(s.Value * 100)).ToString() + "%";
                        }
                    }
                }

                return true;
            }

            return false;
        }

        private Node CreateTooltipItemView(PaymentPageDTO popupInfo, string extraPurchaseItemName)
        {
            var itemView = _paymentPageResourceLoader.CreateTooltipItemView(popupInfo, extraPurchaseItemName);

            return itemView;
        }
        
        private Node CreateSingleTooltipItemView(PaymentPageDTO popupInfo, string extraPurchaseItemName)
        {
            var itemView = _paymentPageResourceLoader.CreateSingleTooltipItemView(popupInfo, extraPurchaseItemName);

            return itemView;
        }

        protected override void OnCloseTooltipBtnClicked()
        {
            base.OnCloseTooltipBtnClicked();
            BundleTooltipStates_hide_Sync();
        }

        private void OnTooltipTouch(Node sender, AbstractTouchEvent e)
        {
            // Acts only on a touch of a visible, shown tooltip that was not cancelled. It accepts
            // the event and hides both the bundle tooltip and the minigame tooltip.
            if (!sender.Hidden && sender.Visible &&
                !(e is CancelTouchEvent))
            {
                e.Accept();

                BundleTooltipStates_hide_Sync();
                _shopMgapView?.MGAP_tooltips.SendEventIfNeeded("MGAP_tooltip_off");
            }
        }

        public bool HandleBackKey()
        {
            // res is read right after Game.Marshal returns, so this returns true only when the
            // marshalled check has run by then and found the tooltip open and hid it.
            var res = false;
            
            Game.Marshal(() =>
            {
                if (!BundleTooltipStates.StateMachine.AnyActiveState("hide"))
                {
                    BundleTooltipStates_hide_Sync();
                    res = true;
                }
                
            });
            
            return res;
        }
        
        #region Shop gift button

        protected override void OnPPBonusBtnClicked()
        {
            // Passes the stored state so the listener can tell a plain collect from the doubling
            // variants.
            ShopGiftBtnClicked?.Invoke(_currentGiftShopBtnState);
        }

        /// <summary>
        /// Must run before SetupShopGift, which reads the stored state to decide whether to show
        /// the doubled amount. Unlisted states change neither the button nor the stored state.
        /// </summary>
        public void ShopGiftBtnStateUpdate(GiftShopBtnStates state)
        {
            switch (state)
            {
                case GiftShopBtnStates.Collect:
                {
                    PPBonusBtn_up();
                    _currentGiftShopBtnState = GiftShopBtnStates.Collect;
                    break;
                }
                case GiftShopBtnStates.DoubleWithAds:
                case GiftShopBtnStates.DoubleWithAdsInApp:
                {
                    PPBonusBtn_up_double();
                    _currentGiftShopBtnState = state;
                    break;
                }
                case GiftShopBtnStates.DoubledCollect:
                {
                    PPBonusBtn_up_collect_double();
                    _currentGiftShopBtnState = GiftShopBtnStates.DoubledCollect;
                    break;   
                }
                case GiftShopBtnStates.Hide:
                {
                    _currentGiftShopBtnState = GiftShopBtnStates.Hide;
                    PPBonusBtn_hide();
                    break;   
                }
            }
        }

        public void SetupShopGift(DailyUserRewardInfoDTO info)
        {
            if (info != null)
            {
                // DoubleWithAdsInApp is left out here, so in that state the plain amount is shown.
                // For example, 1000 coins with multiplier 3 show 3000 only in DoubleWithAds or
                // DoubledCollect.
                var isDoubled = _currentGiftShopBtnState == GiftShopBtnStates.DoubleWithAds
                                || _currentGiftShopBtnState == GiftShopBtnStates.DoubledCollect;

                var coins = info.Coins.GetValueOrDefault();
                var multiplier = info.RvMultiplier.GetValueOrDefault();
                
                PPBonusText.Text = NumberFormatter.FormatCoinsShortWithOffset(isDoubled
                    ? coins * multiplier
                    : coins);
            }
            else
            {
                // A null info hides the bonus button but leaves the stored state unchanged.
                PPBonusBtn_hide();
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // Removes the handler added in the constructor; Helper is disposed after the base
            // dispose.
            if (TooltipTouch != null)
            {
                TooltipTouch.TouchEvent -= OnTooltipTouch;
            }

            Helper?.Dispose();
        }

        public void HideLCBButton()
        {
            LCBtn_hide();
        }
        #endregion

        #region Interfaces Implementations

        /// <summary>
        /// The explicit interface members below pass the interface straight through to the base
        /// view's generated nodes, events and state methods.
        /// </summary>
        Node IPaymentPageView.SceneRoot => SceneRoot;
        event System.Action IPaymentPageView.CoinsBtnClicked
        {
            add => CoinsBtnClicked += value;
            remove => CoinsBtnClicked -= value;
        }

        event System.Action IPaymentPageView.CloseBtnClicked
        {
            add => CloseBtnClicked += value;
            remove => CloseBtnClicked -= value;
        }

        event System.Action IPaymentPageView.LCBtnClicked
        {
            add => LCBtnClicked += value;
            remove => LCBtnClicked -= value;
        }

        event System.Action IPaymentPageView.BoostersBtnClicked
        {
            add => BoostersBtnClicked += value;
            remove => BoostersBtnClicked -= value;
        }

        event System.Action IPaymentPageView.ExtraSpinsInfoBtnClicked
        {
            add => ExtraSpinsInfoBtnClicked += value;
            remove => ExtraSpinsInfoBtnClicked -= value;
        }

        event System.Action IPaymentPageView.ContestBoosterInfoBtnClicked
        {
            add => ContestBoosterInfoBtnClicked += value;
            remove => ContestBoosterInfoBtnClicked -= value;
        }

        event System.Action IPaymentPageView.XPBlastInfoBtnClicked
        {
            add => XPBlastInfoBtnClicked += value;
            remove => XPBlastInfoBtnClicked -= value;
        }

        event System.Action IPaymentPageView.NoBtnClicked
        {
            add => NoBtnClicked += value;
            remove => NoBtnClicked -= value;
        }

        Node IPaymentPageView.TierStates => TierStates;
        Node IPaymentPageView.ContestBoosters_0 => ContestBoosters_0;
        BitmapTextNode IPaymentPageView.CountAndMultiplierXPBlast_0 => CountAndMultiplierXPBlast_0;
        Node IPaymentPageView.XPBlast_0 => XPBlast_0;
        Node IPaymentPageView.ExtraSpins_0 => ExtraSpins_0;
        BitmapTextNode IPaymentPageView.CountAndMultiplierXPBlast_1 => CountAndMultiplierXPBlast_1;
        BitmapTextNode IPaymentPageView.MultiplierXPBlast => MultiplierXPBlast;
        CheckBoxNode IPaymentPageView.ExtraSpinsInfoBtn => ExtraSpinsInfoBtn;
        CheckBoxNode IPaymentPageView.ContestBoosterInfoBtn => ContestBoosterInfoBtn;
        CheckBoxNode IPaymentPageView.XPBlastInfoBtn => XPBlastInfoBtn;
        BitmapTextNode IPaymentPageView.PPBonusText => PPBonusText;
        ButtonNode IPaymentPageView.PPBonusBtn => PPBonusBtn;
        void IPaymentPageView.sceneHolderStates_show_Sync(bool marshal) => sceneHolderStates_show_Sync(marshal);
        void IPaymentPageView.sceneHolderStates_hide_Sync(bool marshal) => sceneHolderStates_hide_Sync(marshal);
        void IPaymentPageView.Modes_boosters_Sync(bool marshal) => Modes_boosters_Sync(marshal);
        void IPaymentPageView.ExtraSpinsInfoBtn_ExtraSpinsInfo_Sync(bool marshal) => ExtraSpinsInfoBtn_ExtraSpinsInfo_Sync(marshal);
        void IPaymentPageView.ExtraSpinsInfoBtn_ExtraSpinsDefault_Sync(bool marshal) => ExtraSpinsInfoBtn_ExtraSpinsDefault_Sync(marshal);
        void IPaymentPageView.XPBlastInfoBtn_XPBlastInfo_Sync(bool marshal) => XPBlastInfoBtn_XPBlastInfo_Sync(marshal);
        void IPaymentPageView.XPBlastInfoBtn_XPBlastDefault_Sync(bool marshal) =>XPBlastInfoBtn_XPBlastDefault_Sync(marshal);
        T IPaymentPageView.AddOwnerhip<T>(T obj) => AddOwnerhip(obj);
        void IPaymentPageView.ContestBoosterInfoBtn_ContestBoosterInfo_Sync(bool marshal) => ContestBoosterInfoBtn_ContestBoosterInfo_Sync(marshal);
        void IPaymentPageView.ContestBoosterInfoBtn_ContestBoosterDefault_Sync(bool marshal) => ContestBoosterInfoBtn_ContestBoosterDefault_Sync(marshal);
        Node IPaymentPageView.LcTooltip => LcTooltip;
        void IPaymentPageView.lcTooltip_show() => lcTooltip_show();
        void IPaymentPageView.lcTooltip_hide() => lcTooltip_hide();
        
        #endregion
    }
}
