/*
 * Runs a board of 5x5 number cards over four rounds; round index r shows r+1 cards and each draw
 * requests five balls from the manager. OnInitialize pools four card views, wires buttons and may
 * start a timed tutorial; OnInitializeAsync fills the purchase offer; OnStart lays out the active
 * round; OnStop unhooks and stops animations. A draw flies markers from winning balls to cells,
 * then runs card and round completion popups and advances the round or cycle. DrawInprocess gates
 * the buttons, a one-permit semaphore serializes popups, closing and coin bonuses, and
 * anticipation marks are rebuilt around each draw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Facebook.Common;
using Solrivex.FeaturePlugins.Valdaria.BaseViews;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.Payments;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Services;
using MetroLog;
using Solrivex.Common.Operations;
using Solrivex.Common.Payments;
using Solrivex.Common.Settings;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Contests.UI;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.InboxCollectibles.Services;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Features.TopPanel;
using Solrivex.FeaturePlugins.Valdaria.ClientEvents;
using Solrivex.FeaturePlugins.Valdaria.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.ValdaRia.Dto;

using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Input;
using Pulse.Scene;

using Point = Pulse.Point;

namespace Solrivex.FeaturePlugins.Valdaria.UI
{
    /// <summary>
    /// Controller for the board operation. It keeps two round numberings: _currentRound is the
    /// zero-based index of the round on screen, while State.ActiveRound and ServerCurrentRound are
    /// one-based. Mixing them up shifts every holder id such as cardHolder_{round}_{card} by one.
    /// </summary>
    public class ValdariaBoardController : OperationControllerBase<ValdariaBoardOperation, ValdariaBoardView>
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<ValdariaBoardController>();
        
        private readonly IViewFactory _viewFactory;
        private readonly IValdariaManager _valdariaManager;
        private readonly IClientProperties _clientProperties;
        private readonly ISettingsManager _settingsManager;
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly IStoredProperties _storedProperties;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IValdariaClientEvents _valdariaClientEvents;
        private readonly IInboxCollectiblesService _inboxCollectiblesService;
        private readonly IDefaultSceneLoaderConfiguration _defaultSceneLoader;
        private readonly IBundleItemParameterHelper _parameterHelper;
        private readonly IFeatureFactory _featureFactory;
        private readonly IPriceFormatter _priceFormatter;
        private readonly IFbLogger _fbLogger;
        private readonly IPaymentSituationsFacade _paymentSituationsFacade;
        private readonly IPaymentService _paymentService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IValdariaViewManager _valdariaViewManager;
        /// <summary>
        /// Shows the flying coin balance effect when a prize cell pays out coins in
        /// ShowCoinsPresentBonusWon.
        /// </summary>
        private readonly DynamicBalancePanelHelper _dynamicBalancePanelHelper;
        

        /// <summary>
        /// Runs the interval actions that animate balls flying to cells on View.Game. It is created
        /// in OnStart, replaced before every fly sequence in DrawBalls, and stopped and nulled in
        /// OnStop.
        /// </summary>
        private ActionActivator _actionActivator;
        /// <summary>
        /// When true, SetupWonPositions plays the delayed "present_number" animation on prize cells
        /// instead of the static state. It is read from settings at init and set by
        /// AnimationPrizeShowed, which always stores the opposite of its argument.
        /// </summary>
        private bool _needAnimationPrize;
        /// <summary>
        /// Scratch reference used inside ShowAnticipationCard only; it is set to null again after
        /// each marked cell, so it holds nothing between calls.
        /// </summary>
        private Node _anticipationElement;
        
        private List<ActionActivator> _coinsActionActivators = new List<ActionActivator>();

        #region local configs

        /// <summary>
        /// Delay passed to GameTimer.Wait between tutorial steps; 4000 unless client properties
        /// override it.
        /// </summary>
        private int TutorialStepDuration => _clientProperties.Get("features.valdaria.tutorial.tooltipDuration", 4000);
        /// <summary>
        /// Modulus for the close counter in OnCloseBtnClicked: with the default 5, every fifth
        /// close while the player has zero draws opens the personal offer.
        /// </summary>
        private int ShowOfferOnExitEachN => _clientProperties.Get("features.valdaria.showOfferOnExitEachN", 5);

        #endregion
        
        /// <summary>
        /// Index of the round whose cards are on screen. It equals ActiveRound - 1 after OnStart
        /// and changes only in OnRoundClicked, so DrawBalls can compare it with the active round.
        /// </summary>
        private int _currentRound = 0;
        /// <summary>
        /// True for the whole of DrawBalls, including the 2 s ball delay, fly animations and
        /// completion popups. The draw, long-touch, info and rounds handlers return early while it
        /// is set.
        /// </summary>
        public bool DrawInprocess { get; set; }

        /// <summary>
        /// Pool of card views. GetCardView takes from the front and OnRoundClicked returns every
        /// shown card here before laying out a new round, so the pool plus _currendCardViews always
        /// total the four views made in OnInitialize.
        /// </summary>
        private List<ValdariaCardView> _cachedCardViews = new List<ValdariaCardView>();
        /// <summary>
        /// Card views currently attached to holders of _currentRound; the tutorial steps switch
        /// their modes and OnRoundClicked returns them to the pool.
        /// </summary>
        private List<ValdariaCardView> _currendCardViews = new List<ValdariaCardView>();
        /// <summary>
        /// Coin animation nodes queued by the last step of each fly action; DrawBalls disposes them
        /// all on the game context once the whole fly sequence has finished.
        /// </summary>
        private List<Node> _toRemoveNodes = new List<Node>();

        /// <summary>
        /// Cells marked as one-short-of-a-line, split by kind so RemoveAnticipation can put each
        /// back into its own resting state: plain cells to "default_number", prize cells to
        /// "present_static_number".
        /// </summary>
        private List<Node> _anticipationsNumbersNodes = new List<Node>();
        private List<Node> _anticipationsPresentsNodes = new List<Node>();

        /// <summary>
        /// Keeps AutoDrawBalls looping. A draw button tap or the close button clears it, which ends
        /// the loop after the draw in progress finishes.
        /// </summary>
        private bool _autoDrawInProcess = false;
        private bool _needShowInboxTooltip = false;
        /// <summary>
        /// Store, section and key that locate the persisted "PrizeShowed" flag read by
        /// NeedAnimationPrizeShowed and written by AnimationPrizeShowed.
        /// </summary>
        private readonly string _settingsStoreName = "Valdaria";
        private readonly string _settingsPopupSectionName = "Board";
        private readonly string _settingsPrizeShowedKey = "PrizeShowed";
        /// <summary>
        /// Session property key holding, as a decimal string, how many times the board was closed
        /// with zero draws since the last offer.
        /// </summary>
        private readonly string _valdariaClosedCount = "valdariaClosedCount";

        /// <summary>
        /// One-based number of the round on screen, e.g. _currentRound 2 gives 3. It is compared
        /// with State.ActiveRound and passed to the round completion popup.
        /// </summary>
        private int ServerCurrentRound => _currentRound + 1;

        /// <summary>
        /// Single permit shared by OnCloseBtnClicked, CallOperation and ShowCoinsPresentBonusWon.
        /// Closing therefore waits for a running child popup or coin bonus, and a popup queued
        /// after the close sees Operation.IsCompleted and is skipped.
        /// </summary>
        private SemaphoreSlim _semaphoreSlim = new SemaphoreSlim(1);

        /// <summary>
        /// All twelve winning lines of a 5x5 card as (row, column) pairs indexing
        /// Cells[row][column]: five rows, five columns and the two diagonals. ShowAnticipationCard
        /// scans them to find lines missing exactly one cell.
        /// </summary>
        private List<List<Tuple<int, int>>> _anticipationLines = new List<List<Tuple<int, int>>>()
        {
            //horizontals
            new List<Tuple<int, int>>() {
                new Tuple<int, int>(0, 0),
                new Tuple<int, int>(0, 1),
                new Tuple<int, int>(0, 2),
                new Tuple<int, int>(0, 3),
                new Tuple<int, int>(0, 4)
            },
            new List<Tuple<int, int>>() {
                new Tuple<int, int>(1, 0),
                new Tuple<int, int>(1, 1),
                new Tuple<int, int>(1, 2),
                new Tuple<int, int>(1, 3),
                new Tuple<int, int>(1, 4)
            },
            new List<Tuple<int, int>>() {
                new Tuple<int, int>(2, 0),
                new Tuple<int, int>(2, 1),
                new Tuple<int, int>(2, 2),
                new Tuple<int, int>(2, 3),
                new Tuple<int, int>(2, 4)
            },
            new List<Tuple<int, int>>() {
                new Tuple<int, int>(3, 0),
                new Tuple<int, int>(3, 1),
                new Tuple<int, int>(3, 2),
                new Tuple<int, int>(3, 3),
                new Tuple<int, int>(3, 4)
            },
            new List<Tuple<int, int>>()
            {
                new Tuple<int, int>(4, 0),
                new Tuple<int, int>(4, 1),
                new Tuple<int, int>(4, 2),
                new Tuple<int, int>(4, 3),
                new Tuple<int, int>(4, 4)
            },
            //verticals
            new List<Tuple<int, int>>()
            {
                new Tuple<int, int>(0, 0),
                new Tuple<int, int>(1, 0),
                new Tuple<int, int>(2, 0),
                new Tuple<int, int>(3, 0),
                new Tuple<int, int>(4, 0)
            },
            new List<Tuple<int, int>>()
            {
                new Tuple<int, int>(0, 1),
                new Tuple<int, int>(1, 1),
                new Tuple<int, int>(2, 1),
                new Tuple<int, int>(3, 1),
                new Tuple<int, int>(4, 1)
            },
            new List<Tuple<int, int>>()
            {
                new Tuple<int, int>(0, 2),
                new Tuple<int, int>(1, 2),
                new Tuple<int, int>(2, 2),
                new Tuple<int, int>(3, 2),
                new Tuple<int, int>(4, 2)
            },
            new List<Tuple<int, int>>()
            {
                new Tuple<int, int>(0, 3),
                new Tuple<int, int>(1, 3),
                new Tuple<int, int>(2, 3),
                new Tuple<int, int>(3, 3),
                new Tuple<int, int>(4, 3)
            },
            new List<Tuple<int, int>>()
            {
                new Tuple<int, int>(0, 4),
                new Tuple<int, int>(1, 4),
                new Tuple<int, int>(2, 4),
                new Tuple<int, int>(3, 4),
                new Tuple<int, int>(4, 4)
            },
            //diagonals
            new List<Tuple<int, int>>()
            {
                new Tuple<int, int>(0, 0),
                new Tuple<int, int>(1, 1),
                new Tuple<int, int>(2, 2),
                new Tuple<int, int>(3, 3),
                new Tuple<int, int>(4, 4)
            },
            new List<Tuple<int, int>>()
            {
                new Tuple<int, int>(0, 4),
                new Tuple<int, int>(1, 3),
                new Tuple<int, int>(2, 2),
                new Tuple<int, int>(3, 1),
                new Tuple<int, int>(4, 0)
            }
        };


        /// <summary>
        /// Only stores dependencies; all view work starts in the lifecycle overrides below.
        /// </summary>
        public ValdariaBoardController(ValdariaBoardView view, ValdariaBoardOperation operation,
            IViewFactory viewFactory, IValdariaManager valdariaManager, IClientProperties clientProperties, 
            ISettingsManager settingsManager, IBalanceUpdater balanceUpdater, IStoredProperties storedProperties,
            IFlowCoordinator flowCoordinator, IUserInfoHolder userInfoHolder, IValdariaClientEvents valdariaClientEvents,
            IInboxCollectiblesService inboxCollectiblesService, IDefaultSceneLoaderConfiguration defaultSceneLoader,
            IBundleItemParameterHelper parameterHelper, IFeatureFactory featureFactory, IPriceFormatter priceFormatter,
            IFbLogger fbLogger, IPaymentSituationsFacade paymentSituationsFacade, IPaymentService paymentService, 
            IAnalyticsService analyticsService, IValdariaViewManager valdariaViewManager,
            DynamicBalancePanelHelper dynamicBalancePanelHelper)
            : base(view, operation)
        {
            _viewFactory = viewFactory;
            _valdariaManager = valdariaManager;
            _clientProperties = clientProperties;
            _settingsManager = settingsManager;
            _balanceUpdater = balanceUpdater;
            _storedProperties = storedProperties;
            _flowCoordinator = flowCoordinator;
            _userInfoHolder = userInfoHolder;
            _valdariaClientEvents = valdariaClientEvents;
            _inboxCollectiblesService = inboxCollectiblesService;
            _defaultSceneLoader = defaultSceneLoader;
            _parameterHelper = parameterHelper;
            _featureFactory = featureFactory;
            _priceFormatter = priceFormatter;
            _fbLogger = fbLogger;
            _paymentSituationsFacade = paymentSituationsFacade;
            _paymentService = paymentService;
            _analyticsService = analyticsService;
            _valdariaViewManager = valdariaViewManager;
            _dynamicBalancePanelHelper = dynamicBalancePanelHelper;
        }

        /// <summary>
        /// Runs once before the screen is shown: prepares the card pool, connects view events and
        /// the manager's end event, loads the prize animation flag and starts the tutorial when
        /// needed.
        /// </summary>
        protected override void OnInitialize()
        {
            base.OnInitialize();
            // Four views are enough because the largest round (index 3) shows four cards, and
            // GetCardView does not create new ones.
            _cachedCardViews.Add(_viewFactory.CreateView<ValdariaCardView>());
            _cachedCardViews.Add(_viewFactory.CreateView<ValdariaCardView>());
            _cachedCardViews.Add(_viewFactory.CreateView<ValdariaCardView>());
            _cachedCardViews.Add(_viewFactory.CreateView<ValdariaCardView>());
            
            // Each handler is registered with both its subscribe and unsubscribe delegates through
            // the base class; close, buy and rounds take task-returning handlers, info and draw
            // synchronous ones.
            SetupEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, OnCloseBtnClicked);
            SetupActionEventHandler(act => View.infoBtnClicked += act, act => View.infoBtnClicked -= act, OnInfoBtnClicked);
            SetupActionEventHandler(act => View.drawBtnClicked += act, act => View.drawBtnClicked -= act, OnDrawBtnClicked);
            SetupEventHandler(act => View.buyBtnClicked += act, act => View.buyBtnClicked -= act, OnBuyBtnClicked);
            SetupEventHandler(act => View.roundsBtnClicked += act, act => View.roundsBtnClicked -= act, OnRoundsBtnClicked);
            // Subscribed directly rather than through the base helpers, so OnStop removes it
            // explicitly.
            View.DrawBtn.LongTouched += OnDrawLongTouched;

            // Closes the screen when the event ends; removed again in OnStop.
            _valdariaManager.EndValdaria += ChangeState;
            
            // Must run before any card layout, because SetupWonPositions reads _needAnimationPrize
            // while building the first round.
            NeedAnimationPrizeShowed();
            // The tutorial needs the feature switch on and no stored "shown" property;
            // StartTutorial stores that property, so it runs once per user store.
            if (IsTutorialNeeded())
            {
                StartTutorial();
            }
            
            // The label is filled again in OnStart and after every round completion.
            SetupRoundButton();
        }

        /// <summary>
        /// Opens the rounds popup, except while a draw is running so the popup cannot overlap ball
        /// animations or completion popups.
        /// </summary>
        private async Task OnRoundsBtnClicked()
        {
            if (DrawInprocess)
                return;
            await Operation.Context.StartChildOperation<ValdariaRoundsOperation>().ConfigureAwait(false);
        }

        /// <summary>
        /// Buys the offer held in the manager state under a spinner, then refreshes the round
        /// label, draws counter and price. Any exception is logged and swallowed so the board stays
        /// open; the refresh runs whatever PaymentStatus is returned.
        /// </summary>
        private async Task OnBuyBtnClicked()
        {
            _valdariaClientEvents.PaymentPopupEvent(ValdariaEventValue.Click);
            using (Operation.Context.ViewContext.SpinningSection(0))
            {
                try
                {
                    await PurchaseGame(_valdariaManager.State.SourceAwarePaymentOptionWrapper.PaymentOption);
                    await SetupView().ConfigureAwait(false);
                }
                catch (Exception e)
                {
                    Log.Error("Payment failed", e);
                }
            }
        }
        
        /// <summary>
        /// Purchases with three scoped overrides that last only for this call: a failed server
        /// transaction opens the purchase failed popup, success is handled by
        /// ValdariaPurchaseSuccessHandler, and purchase analytics use the "valdaria" labels. The
        /// using blocks dispose them in reverse order after the purchase task completes.
        /// </summary>
        private async Task<PaymentStatus> PurchaseGame(PaymentOptionDTO paymentOption)
        {
            using (_paymentSituationsFacade.OverrideFinishServerTransactionError(DisplayPurchaseFailed))
            using (_paymentSituationsFacade.WithSuccessHandler(typeof(ValdariaPurchaseSuccessHandler)))
            using (new SimplePaymentOptionPaymentAnalytics(
                "valdaria",
                "valdaria_purchase",
                "VALDARIA_",
                paymentOption,
                _paymentService,
                _analyticsService,
                _fbLogger))
            {
                // The option id is passed as the third argument together with the source recorded
                // next to the option in the manager state.
                return await _paymentService
                    .Purchase(
                        paymentOption,
                        _valdariaManager.State.SourceAwarePaymentOptionWrapper.Source,
                        paymentOption.Id
                    )
                    .ConfigureAwait(false);
            }

        }
        
        /// <summary>
        /// Error handler for the purchase; reuses the contest booster purchase failed popup as a
        /// child operation.
        /// </summary>
        private async Task DisplayPurchaseFailed() {
            await Operation.Context.StartChildOperation<ContestBoosterPurchaseFailedOperation>().ConfigureAwait(false);
        }
        
        /// <summary>
        /// Fills the draws widgets with their static states before base initialization, then sets
        /// up the buy button, which needs an awaited price preparation.
        /// </summary>
        protected override async Task OnInitializeAsync()
        {
            UpdateDraws(true);
            await base.OnInitializeAsync().ConfigureAwait(false);
            await SetupBuyBtn().ConfigureAwait(false);
        }
        
        /// <summary>
        /// Fills the offer button from the manager state; with no state or no offer it returns and
        /// leaves the button untouched.
        /// </summary>
        private async Task SetupBuyBtn()
        {
            var state = _valdariaManager.State;
            if (state?.SourceAwarePaymentOptionWrapper == null)
            {
                return;
            }

            // The formatter is prepared with the option before SetupLocalPriceSafe reads the
            // localized price from it.
            await _priceFormatter.Prepare(new List<PaymentOptionBase> {state.SourceAwarePaymentOptionWrapper.PaymentOption});
            View.PriceTxt.SetupLocalPriceSafe(_priceFormatter, state.SourceAwarePaymentOptionWrapper.PaymentOption);
            View.HotDealRollsTxt.Text = state.SourceAwarePaymentOptionWrapper.PaymentOption.EndValue.ToString();
            View.LoyaltyTxt.Text = state.SourceAwarePaymentOptionWrapper.PaymentOption.ContributionPoints.Format(2)
;
            // Layout by number of extra items: none or null picks booster_0, one picks coins, two
            // picks booster_1, and three or more leave the current layout.
            if (state.SourceAwarePaymentOptionWrapper.PaymentOption.ExtraPurchaseItems == null || state.SourceAwarePaymentOptionWrapper.PaymentOption.ExtraPurchaseItems.Count == 0)
            {
                View.hotDealController_hotDealController_booster_0();
            }
            else if (state.SourceAwarePaymentOptionWrapper.PaymentOption.ExtraPurchaseItems.Count == 1)
            {
                View.hotDealController_hotDealController_coins();
            }
            else if (state.SourceAwarePaymentOptionWrapper.PaymentOption.ExtraPurchaseItems.Count == 2)
            {
                View.hotDealController_hotDealController_booster_1();
            }
            // Every extra item is set up against the same prize text, amount text and booster
            // holder nodes, one call per item in list order.
            if(state.SourceAwarePaymentOptionWrapper.PaymentOption.ExtraPurchaseItems!=null)
            {
                foreach(ExtraPurchaseItemDTO extraItem in state.SourceAwarePaymentOptionWrapper.PaymentOption.ExtraPurchaseItems)
                {
                    var countText = new List<BitmapTextNode>(){View.HotDealControlleramount};
                    var boosters = new List<Node>(){View.HotDealControllerboosterHolder};
                    _valdariaViewManager.SetupExtraPurchaseItem(extraItem, View.HotDealPrizeTxt, countText, boosters, true);
                }
            }
        }

        /// <summary>
        /// Completes the operation, closing the board, when the manager has no state or no time is
        /// left; otherwise the end event is ignored.
        /// </summary>
        private void ChangeState()
        {
            if (_valdariaManager.State == null || _valdariaManager.TimeToEnd.TotalSeconds <= 0)
            {
                Operation.Complete(VoidType.Value);
            }
        }

        /// <summary>
        /// Long touch starts auto drawing under the same conditions as a tap. A cancel event is
        /// dispatched for the current touch at a point 10 units right and down from the button's
        /// world position before the loop starts.
        /// </summary>
        private void OnDrawLongTouched()
        {
            if (DrawInprocess || _valdariaManager.State == null || _valdariaManager.TimeToEnd.TotalSeconds == 0)
            {
                return;
            }
            View.DrawBtn.DispatchEvent(new CancelTouchEvent(new Touch(
                new Point((int)View.DrawBtn.TransformModel.WorldPosition.X + 10, (int)View.DrawBtn.TransformModel.WorldPosition.Y + 10),
                DateTime.Now.Ticks)));
            // Not awaited; the loop runs on its own and is stopped through _autoDrawInProcess.
            AutoDrawBalls();
            _valdariaClientEvents.BoardEvent(ValdariaEventValue.AutoDraw);
        }

        /// <summary>
        /// True only when the client property enables the tutorial and no "shown" value has been
        /// stored.
        /// </summary>
        private bool IsTutorialNeeded()
        {
            return _clientProperties.Get("features.valdaria.tutorial.enabled", false) && _storedProperties.GetClientProperty<string>("features.valdaria.tutorial.shown") == null;
        }

        /// <summary>
        /// Lays out the active round each time the screen starts. ActiveRound is one-based, so
        /// ActiveRound 2 gives roundNumber 1 and its cards go into holders cardHolder_1_0 and
        /// cardHolder_1_1.
        /// </summary>
        protected override void OnStart()
        {
            // A fresh activator bound to the game; DrawBalls replaces it before each fly sequence.
            _actionActivator = new ActionActivator(View.Game);
            SetupRoundButton();
            UpdateDraws(true);
            var roundNumber = _valdariaManager.State.ActiveRound.Value - 1;
            _currentRound = roundNumber;

            ContextMarshaller.MarshalAsync(View.Game, () =>
            {
                // Unlike OnRoundClicked, the cards come from the state's card list, and each
                // card's one-based CardNumber picks its holder.
                foreach (var c in _valdariaManager.State.RoundStateMap[roundNumber].ValdaRiaRoundStateDTO.Cards)
                {
                    var card = GetCardView();
                    var holder = View.FindById(string.Format("cardHolder_{0}_{1}", roundNumber, c.CardNumber.Value - 1));
                    holder.AddChild(card);
                    SetupCard(card, roundNumber, c.CardNumber.Value - 1);
                    _currendCardViews.Add(card);
                    SetupWonPositions(card, roundNumber, c.CardNumber.Value - 1);
                }
                
                View.Cards.SendEventIfNeeded($"round_{roundNumber}_appear");
                ShowAnticipationElements(_valdariaManager.State.RoundStateMap[roundNumber]);
                // Runs after SetupWonPositions so the first layout can still animate prize cells,
                // then stores the flag so later layouts use the static prize state.
                AnimationPrizeShowed(true);
            });

            // Set outside the marshalled block, so it does not wait for the cards to be laid out.
            View.RoundPrizeTxt.Text = NumberFormatter.Format(_valdariaManager.State.RoundStateMap[roundNumber].ValdaRiaRoundStateDTO.RoundCompletionBonusInCoins.Value);

            // Compensation items exist only for round index 3; the returned nodes are centred with
            // the prize text inside BgFieldSize.
            var fieldSizeItems = SetupCompensation(_valdariaManager.State.RewardCompensation, roundNumber);
            View.RoundPrizeTxt.AlignNodesByCenter(View.BgFieldSize, fieldSizeItems);
            _valdariaClientEvents.BoardEvent(ValdariaEventValue.Show);
        }

        /// <summary>
        /// Refresh after a purchase: round label, draws widgets with animated transitions, then the
        /// offer button.
        /// </summary>
        private async Task SetupView()
        {
            SetupRoundButton();
            UpdateDraws();
            await SetupBuyBtn().ConfigureAwait(false);

        }

        /// <summary>
        /// Tears down in the reverse direction of OnInitialize and OnStart: stops the fly
        /// animation, forgets anticipation nodes without resetting them, unhooks the long touch and
        /// end event, resumes balance updates and shows the inbox notification.
        /// </summary>
        protected override void OnStop()
        {
            _valdariaClientEvents.BoardEvent(ValdariaEventValue.Close);
            if (_actionActivator != null)
            {
                _actionActivator.Stop();
                _actionActivator = null;
            }

            _anticipationsNumbersNodes.Clear();
            _anticipationsPresentsNodes.Clear();

            View.DrawBtn.LongTouched -= OnDrawLongTouched;

            _valdariaManager.EndValdaria -= ChangeState;
            _balanceUpdater.ResumeUpdate(true);
            // The returned task is not awaited, so closing does not wait for the notification.
            ShowInboxCollectibles();
            base.OnStop();
        }

        /// <summary>
        /// Builds the compensation item shown next to the round prize and returns the nodes to
        /// centre. Only round index 3 with at least one gift gets it, and only the first gift is
        /// used; all other cases, including a failed scene load, switch to the regular win layout
        /// and return an empty list.
        /// </summary>
        private List<Node> SetupCompensation(CompensationDTO compensation, int roundNumber)
        {
            var fieldSizeItems = new List<Node>();
            
            if (compensation?.Gifts == null || compensation.Gifts.Count <= 0 || roundNumber != 3)
            {
                View.winController_regular_Sync(true);
                return fieldSizeItems;
            }
            
            var currencyType = compensation.Gifts[0].CurrencyType;
            // Scene is loaded per currency type of the first gift; a null result means no item
            // view exists for that type.
            var itemView = _defaultSceneLoader.LoadDefaultScene("universal_item", currencyType);
            if (itemView == null)
            {
                View.winController_regular_Sync(true);
                return fieldSizeItems;
            }

            itemView.Initialize();
            _parameterHelper.SetGeneralCollectibleItem(currencyType, itemView, compensation.Gifts[0].CurrencyParams,
                compensation.Gifts[0].Value.GetValueOrDefault());

            // The returned list is filled inside this marshalled block, together with the amount
            // text and the one-booster layout.
            ContextMarshaller.Marshal(View.Game, () =>
            {
                View.ItemFieldSizeamount.Text = _parameterHelper.GetCountText(compensation.Gifts[0]);
                View.ItemFieldSizeboosterHolder.AddChild(itemView);
                View.winController_one_booster_Sync();

                // The amount label is hidden when any feature lists this currency type in
                // DisabledAmountCollectibleType.
                var disableAmountFeature = _featureFactory.GetFeatures().FirstOrDefault(feature =>
                    feature.DisabledAmountCollectibleType != null &&
                    feature.DisabledAmountCollectibleType.Contains(currencyType));
                var fieldSizeItem = View.ItemFieldSize;
                fieldSizeItems.Add(fieldSizeItem);

                if (disableAmountFeature != null)
                {
                    View.ItemFieldSizeamount.Hidden = true;
                }
            });

            return fieldSizeItems;
        }

        /// <summary>
        /// A tap always stops auto drawing first. Because a running auto draw also keeps
        /// DrawInprocess set, a tap during auto draw usually just stops the loop and returns at the
        /// next check.
        /// </summary>
        private void OnDrawBtnClicked()
        {
            if (_autoDrawInProcess)
            {
                _autoDrawInProcess = false;
            }
            
            if (DrawInprocess || _valdariaManager.State == null || _valdariaManager.TimeToEnd.TotalSeconds == 0)
            {
                return;
            }
            
            // With zero draws the tap opens the buy draws flow instead of drawing; a null Draws
            // value is not equal to 0 and goes on to DrawBalls.
            if (_valdariaManager.State?.Draws == 0)
            {
                _valdariaClientEvents.BoardEvent(ValdariaEventValue.BuyDraws);
                // Runs without being awaited; BuyDraws refreshes the draws widgets itself once the
                // flow finishes.
                BuyDraws();
                return;
            }

            _valdariaClientEvents.BoardEvent(ValdariaEventValue.Draw);
            DrawBalls();
        }

        /// <summary>
        /// Shows the offer for the out-of-draws trigger and refreshes the counter afterwards, since
        /// the flow may have added draws.
        /// </summary>
        private async Task BuyDraws()
        {
            await ShowPersonalOffer(TriggerType.ValdariaDraws).ConfigureAwait(false);
            UpdateDraws();
        }

        /// <summary>
        /// Runs the "buy_draws_action" flow with the trigger as its only parameter; used both for
        /// running out of draws and for the close counter.
        /// </summary>
        public async Task ShowPersonalOffer(TriggerType triggerType)
        {
            await _flowCoordinator.ExecuteFlow(new FlowDescription("buy_draws_action",
                new FlowActionDescription("buy_draws_action").WithParams(new Dictionary<string, object>
                {
                    { "TriggerType", triggerType }
                }))).ConfigureAwait(false);
        }

        /// <summary>
        /// Stops auto drawing, waits for any popup or coin bonus holding the semaphore, then
        /// completes the operation. With zero draws it counts closes per session: with N = 5, a
        /// stored "4" becomes 5, 5 % 5 is 0, so the offer opens and "0" is stored; a stored "2" is
        /// simply stored as "3".
        /// </summary>
        public async Task OnCloseBtnClicked()
        {
            _autoDrawInProcess = false;
            try
            {
                await _semaphoreSlim.WaitAsync().ConfigureAwait(false);

                // Completing inside the semaphore means a later CallOperation sees IsCompleted and
                // skips its popup.
                Operation.Complete(VoidType.Value);
                Log.Info($"OnCloseBtnClicked Operation.IsCompleted = {Operation.IsCompleted}");

                if (_valdariaManager.State?.Draws == 0)
                {
                    if (!_userInfoHolder.SessionStoredProperties.ContainsKey(_valdariaClosedCount))
                    {
                        _userInfoHolder.SessionStoredProperties[_valdariaClosedCount] = "0";
                    }

                    int closedCount = Int32.Parse(_userInfoHolder.SessionStoredProperties[_valdariaClosedCount]);
                    closedCount += 1;
                    if (closedCount % ShowOfferOnExitEachN == 0)
                    {
                        // Not awaited, so the semaphore is released without waiting for the offer
                        // flow.
                        ShowPersonalOffer(TriggerType.ValdariaPopupClose);
                        closedCount = 0;
                    }
                    _userInfoHolder.SessionStoredProperties[_valdariaClosedCount] = closedCount.ToString();
                }
            }
            finally
            {
                _semaphoreSlim.Release();
            }
        }

        /// <summary>
        /// Hides any drawn balls and opens the info popup without awaiting it; ignored while a draw
        /// runs.
        /// </summary>
        private void OnInfoBtnClicked()
        {
            if (DrawInprocess)
            {
                return;
            }
            
            HideBalls();
            Operation.Context.StartChildOperation<ValdariaInfoOperation>();
        }
        
        /// <summary>
        /// Switches the board to another round: the draw button is shown only for the active round,
        /// the old round's cards play their hide event, and after 500 ms the cards are returned to
        /// the pool and round roundNumber is laid out. DrawBalls calls it after every round
        /// completion.
        /// </summary>
        private async Task OnRoundClicked(int roundNumber)
        {
            if (roundNumber + 1 == _valdariaManager.State.ActiveRound)
            {
                View.DrawBtn.Active = View.DrawBtn.Visible = true;    
            }
            else
            {
                View.DrawBtn.Active = View.DrawBtn.Visible = false;    
            }
            HideBalls();
            View.Cards.SendEventIfNeeded($"round_{_currentRound}_hide");
            await Task.Delay(500);
            ContextMarshaller.MarshalAsync(View.Game, async () =>
            {
                // Reset to default mode before pooling, so a reused view does not keep the bingo
                // or darked mode of its previous card.
                foreach (var usedCard in _currendCardViews)
                {
                    usedCard.Parent.RemoveChild(usedCard);
                    usedCard.Modes_default();
                    _cachedCardViews.Add(usedCard);
                }

                _currendCardViews.Clear();
                _currentRound = roundNumber;
                // The card count is derived from the round index, e.g. round 2 fills
                // cardHolder_2_0 to cardHolder_2_2 with three pooled views.
                for (int cardNumber = 0; cardNumber <= roundNumber; cardNumber++)
                {
                    var cardHolder = View.FindById(string.Format("cardHolder_{0}_{1}", roundNumber, cardNumber));
                    var card = GetCardView();
                    SetupCard(card, roundNumber, cardNumber);
                    _currendCardViews.Add(card);
                    cardHolder.AddChild(card);
                    SetupWonPositions(card, roundNumber, cardNumber);
                }
                
                View.Cards.SendEventIfNeeded($"round_{roundNumber}_appear");
                View.RoundPrizeTxt.Text = NumberFormatter.Format(_valdariaManager.State.RoundStateMap[roundNumber].ValdaRiaRoundStateDTO.RoundCompletionBonusInCoins.Value);
                // Stores "shown" after the layout, so prize cells of the new round animate only if
                // _needAnimationPrize was true while SetupWonPositions ran.
                AnimationPrizeShowed(true);
                ShowAnticipationElements(_valdariaManager.State.RoundStateMap[roundNumber]);
                // Chooses between the unlock tooltip and no tooltip for the round now stored in
                // _currentRound.
                await LockCurrentRoundIfNeeded();
                var fieldSizeItems = SetupCompensation(_valdariaManager.State.RewardCompensation, roundNumber);
                View.RoundPrizeTxt.AlignNodesByCenter(View.BgFieldSize, fieldSizeItems);
            });
        }

        /// <summary>
        /// Shows the unlock tooltip when the displayed round is ahead of the active one, e.g.
        /// _currentRound 3 gives ServerCurrentRound 4 &gt; ActiveRound 3; otherwise hides the
        /// tooltip.
        /// </summary>
        private async Task LockCurrentRoundIfNeeded()
        {
            if (ServerCurrentRound > _valdariaManager.State.ActiveRound)
            {
                await View.ShowUnlockTooltip();
            }
            else
            {
                await View.HideTooltip();
            }
        }
        
        /// <summary>
        /// Takes the first pooled view. An empty pool throws from the list indexer, so every shown
        /// card must be returned before a round with more cards is laid out.
        /// </summary>
        private ValdariaCardView GetCardView()
        {
            var card = _cachedCardViews[0];
            _cachedCardViews.RemoveAt(0);
            return card;
        }

        /// <summary>
        /// Writes the 25 cell numbers from Cells[i][j] into nodes element_i_j and the card prize. A
        /// rewarded card gets the static bingo mode and label and returns before the darkening
        /// check; cards of rounds after the active one are darked, e.g. roundNumber 2 with
        /// ActiveRound 2 compares 3 &gt; 2.
        /// </summary>
        private void SetupCard(ValdariaCardView card, int roundNumber, int cardNumber)
        {
            for (var i = 0; i < 5; i++)
            {
                for (var j = 0; j < 5; j++)
                {
                    var numberNode = card.FindById(string.Format("element_{0}_{1}", i, j));
                    var numberText = numberNode.FindById<BitmapTextNode>("numberTxt");
                    numberText.Text = _valdariaManager.State.RoundStateMap[roundNumber].ValdaRiaRoundStateDTO.Cards[cardNumber].Cells[i][j].Value.ToString();
                }
            }

            card.PrizeTxt.Text = NumberFormatter.Format(
                _valdariaManager.State.RoundStateMap[roundNumber].ValdaRiaRoundStateDTO.CardCompletionBonusInCoins.Value);
            
            // The label is hidden first so a reused view does not show bingo for an unrewarded
            // card.
            card.bingoLabel_bingo_hide();

            if (_valdariaManager.State.RoundStateMap[roundNumber].ValdaRiaRoundStateDTO.Cards[cardNumber].Rewarded.GetValueOrDefault())
            {
                card.Modes_bingo_static();
                card.bingoLabel_bingo_show();
                return;
            }

            if (roundNumber + 1 > _valdariaManager.State.ActiveRound)
            {
                card.Modes_darked();
            }
        }

        /// <summary>
        /// Sets each cell's visual from the round state: every cell starts at "default_number", a
        /// won cell becomes "hit_number", and an unwon prize cell shows the present, animated after
        /// a delay when _needAnimationPrize is set. A cell that is both won and a prize shows as
        /// hit.
        /// </summary>
        private void SetupWonPositions(ValdariaCardView card, int roundNumber, int cardNumber)
        {
            for (var i = 0; i < 5; i++)
            {
                for (var j = 0; j < 5; j++)
                {
                    var numberNode = card.FindById(string.Format("element_{0}_{1}", i, j));
                    numberNode.SendEventIfNeeded($"default_number");
                    if (_valdariaManager.State.RoundStateMap[roundNumber].ValdaRiaRoundStateDTO.Cards[cardNumber].Cells[i][j]
                            .Won.GetValueOrDefault())
                    {
                        numberNode.SendEventIfNeeded($"hit_number");
                        continue;
                    }
                    if (_valdariaManager.State.RoundStateMap[roundNumber].ValdaRiaRoundStateDTO.Cards[cardNumber].Cells[i][j]
                            .PrizeCell.GetValueOrDefault())
                    {
                        //Show animation present
                        if (_needAnimationPrize)
                        {
                            // Not awaited; every prize cell starts its own 1 s delay, so all of
                            // them animate together.
                            ShowAnimationPresent(numberNode);
                        }
                        else
                        {
                            numberNode.SendEventIfNeeded($"present_static_number");
                        }
                        continue;
                    }
                    numberNode.SendEventIfNeeded($"default_number");
                }
            }


        }

        /// <summary>
        /// Waits 1 s before switching the cell to the animated present; the null check covers a
        /// missing node.
        /// </summary>
        private async Task ShowAnimationPresent(Node element)
        {
            await Task.Delay(1000);
            element?.SendEventIfNeeded("present_number");
        }

        /// <summary>
        /// Repeats full draws, each awaited through its popups, while draws remain and the flag
        /// stays set, then clears the flag and refreshes the widgets so the button text leaves the
        /// auto-roll state.
        /// </summary>
        private async Task AutoDrawBalls()
        {
            _autoDrawInProcess = true;
            View.DrawBtn.SendEventIfNeeded("upStop");
            while (_valdariaManager.State.Draws > 0 && _autoDrawInProcess)
            {
                await DrawBalls().ConfigureAwait(false);
            }

            _autoDrawInProcess = false;
            UpdateDraws();
        }
        
        /// <summary>
        /// Performs one draw: clears anticipation marks, asks the manager for balls, shows the five
        /// balls, flies markers for winning balls, then plays card and round completions in order
        /// and rebuilds anticipation marks. It does nothing unless the round on screen is the
        /// active round, e.g. _currentRound 1 (server round 2) with ActiveRound 3.
        /// </summary>
        private async Task DrawBalls()
        {
            if (ServerCurrentRound != _valdariaManager.State.ActiveRound)
            {
                return;
            }
            // Set before the first await and cleared in finally, so early returns and exceptions
            // also re-enable the buttons.
            DrawInprocess = true;
            try
            {
                // Old marks are reset before the response changes which cells are won.
                RemoveAnticipation();
                if (View.Balls.StateMachine.AnyActiveState("draw_ball"))
                {
                    View.balls_remove_ball();
                }
                
                ValdaRiaDrawBallsResponse drawBalls;
                // Delay handed to the spinner section around the server call; 2000 unless client
                // properties override it.
                var maxRollTimeWithoutSpinner = _clientProperties.Get("features.valdaria.maxRollTimeWithoutSpinner", 2000);
                using (Operation.Context.ViewContext.SpinningSection(maxRollTimeWithoutSpinner))
                {
                    drawBalls = await _valdariaManager.DrawBalls();
                }
                // The counter is refreshed right after the response, before any animation.
                UpdateDraws();
                var needFlyAnimation = false;
                List<WinCard> winCards = new List<WinCard>();
                WinRound winRound = null;
                if (drawBalls != null)
                {
                    // Exactly five ball nodes, ball_0 to ball_4, take their numbers from Balls[0]
                    // to Balls[4]. Only balls with win cells can add win cards or a won round, and
                    // when several carry a WinRound the last one is kept.
                    for (int i = 0; i < 5; i++)
                    {
                        var ball = View.Balls.FindById($"ball_{i}");
                        var ballText = ball.FindById<BitmapTextNode>("ball");
                        ballText.Text = drawBalls.Balls[i].Value.ToString();
                        if (drawBalls.Balls[i].WinCells != null && drawBalls.Balls[i].WinCells.Count > 0)
                        {
                            needFlyAnimation = true;
                            if (drawBalls.Balls[i].WinCards != null && drawBalls.Balls[i].WinCards.Count > 0)
                            {
                                winCards.AddRange(drawBalls.Balls[i].WinCards);
                            }
                            if (drawBalls.Balls[i].WinRound != null)
                            {
                                winRound = drawBalls.Balls[i].WinRound;
                            }
                        }
                    }

                    View.balls_draw_ball();
                }

                var completion = new TaskCompletionSource<bool>();
                // Gives the ball draw animation 2 s before the fly animation; the check after it
                // stops here if the board was closed meanwhile.
                await Task.Delay(2000).ConfigureAwait(false);
            
                if (Operation.IsCompleted)
                {
                    return;
                }

                // Copied so every fly action built below uses the round at draw time for the small
                // or big bonus state.
                var currentRound = _currentRound;

                if (needFlyAnimation)
                {
                    // One action per winning ball, each itself a parallel set of cell flights; all
                    // balls fly at once, and the final step completes the task source so the await
                    // below resumes when the whole sequence ends.
                    var actions = new List<AbstractIntervalAction>();
                    for (int i = 0; i < 5; i++)
                    {
                        if (drawBalls.Balls[i].WinCells != null && drawBalls.Balls[i].WinCells.Count > 0)
                        {
                            var ball = View.Balls.FindById($"ball_{i}");
                            actions.Add(CreateFlyBallAction(ball, drawBalls.Balls[i], currentRound));
                        }
                    }
                
                    _actionActivator?.Stop();
                    _actionActivator = new ActionActivator(View.Game);
                    _actionActivator.Action = new SequenceIntervalAction(
                        new ParallelIntervalAction(actions),
                        new FuncIntervalAction(() => completion.SetResult(true), true));
                    _actionActivator.Start();

                    await completion.Task.ConfigureAwait(false);
                    _actionActivator.Stop();
                
                    if (Operation.IsCompleted)
                    {
                        return;
                    }
                
                    // Coin nodes are disposed on the game context only after every flight has
                    // queued its node.
                    ContextMarshaller.MarshalAsync(View.Game, () =>
                    {
                        foreach (var o in _toRemoveNodes)
                        {
                            o.Parent.RemoveChild(o, ComponentRemoveMode.Dispose);
                        }
                    
                        _toRemoveNodes.Clear();
                    });
                    // Win cards are handled one at a time: highlight the line, wait 1.5 s, switch
                    // to bingo if the response marks the card rewarded, wait 2 s, show the
                    // completion popup, then refresh the won cells. CardNumber is one-based, so
                    // card 2 uses holder cardHolder_{round}_1.
                    if (winCards.Count > 0)
                    {
                        foreach (var winCard in winCards)
                        {
                            var cardHolder = View.FindById(string.Format("cardHolder_{0}_{1}", _currentRound, winCard.CardNumber - 1));
                            ShowWinLine(cardHolder.Children[0] as ValdariaCardView, winCard);
                            await Task.Delay(1500);
                            // Reads the rewarded flag from the response's round state, not from
                            // the manager state.
                            if (drawBalls.RoundStateMap[_currentRound].ValdaRiaRoundStateDTO.Cards[winCard.CardNumber.GetValueOrDefault()-1].Rewarded.GetValueOrDefault())
                            {
                                var modes = cardHolder?.FindById("Modes");
                                modes?.SendEventIfNeeded("bingo");
                                modes.FindById("bingoLabel")?.SendEventIfNeeded("bingo_show");
                            }
                            await Task.Delay(2000);
                            await CallOperation(() => Operation.Context.StartChildOperation<ValdariaCardCompletionOperation>(winCard)).ConfigureAwait(false);
                            SetupWonPositions(cardHolder.Children[0] as ValdariaCardView, _currentRound, winCard.CardNumber.Value - 1);
                        }
                    }
                
                    // On a won round the prize flag is stored as not shown, so OnRoundClicked lays
                    // out the next round with animated prize cells and then stores it as shown
                    // again. After round 4 the next cycle starts, inbox collectibles are processed
                    // and round 0 is shown; otherwise the next round index is shown.
                    if (winRound != null)
                    {
                        AnimationPrizeShowed(false);
                        await CallOperation(() => Operation.Context.StartChildOperation<ValdariaRoundCompletionOperation>(
                            winRound, ServerCurrentRound, _valdariaManager.State.RewardCompensation)).ConfigureAwait(false);
                        if (ServerCurrentRound == 4)
                        {
                            await _valdariaManager.StartNextCycle();
                            await CheckNeedShowInboxCollectibles();
                            await OnRoundClicked(0);
                        }
                        else
                        {
                            await OnRoundClicked(_currentRound + 1);
                        }
                    
                        // The label must be refreshed after the round change, since ActiveRound
                        // has moved on.
                        SetupRoundButton();
                    }
                }
            
                // Anticipation marks are rebuilt after every draw, from the response or, when the
                // draw returned none, from the unchanged state. Once the round changed above,
                // _currentRound already points at the new round's state.
                ContextMarshaller.MarshalAsync(View.Game, () =>
                {
                    ShowAnticipationElements((drawBalls?.RoundStateMap ?? _valdariaManager.State.RoundStateMap)[_currentRound]);
                });

                // Shows the keep spinning tooltip as soon as a draw leaves no draws.
                if (_valdariaManager.State.Draws == 0)
                {
                    View.ShowKeepSpinningTooltip();
                }
            }
            finally
            {
                DrawInprocess = false;
            }
        }

        /// <summary>
        /// Runs a child popup under the semaphore, so popups never overlap each other, a coin bonus
        /// display or the close handler; once the board is completed the popup is skipped.
        /// </summary>
        private async Task CallOperation(Func<Task> method)
        {
            try
            {
                await _semaphoreSlim.WaitAsync().ConfigureAwait(false);
                if (Operation.IsCompleted)
                {
                    return;
                }
                await method.Invoke().ConfigureAwait(false);
            }
            finally
            {
                _semaphoreSlim.Release();
            }
        }
        
        /// <summary>
        /// Shows the active round out of four, e.g. "2/4"; a missing ActiveRound shows "0/4".
        /// </summary>
        private void SetupRoundButton()
        {
            var state = _valdariaManager.State;
            if (state is null) return;

            var currentRound = state.ActiveRound.GetValueOrDefault();
            
            View.RoundTxt.Text = $"{currentRound}/4";
        }

        /// <summary>
        /// Plays the remove event only while the balls are in their drawn state.
        /// </summary>
        private void HideBalls()
        {
            if (View.Balls.StateMachine.AnyActiveState("draw_ball"))
            {
                View.balls_remove_ball();
            }
        }

        /// <summary>
        /// Builds the flights for one ball: per win cell a coin view, drawn above everything and
        /// added to the view's parent, moves linearly in 850 ms from the ball centre to the cell's
        /// "holder" centre. Then it hides, shows the reward or a plain hit, holds 2500 ms only when
        /// there is a reward, waits 750 ms and queues itself for disposal: about 1600 ms per plain
        /// cell and 4100 ms per rewarded cell, not counting the function steps.
        /// </summary>
        private AbstractIntervalAction CreateFlyBallAction(Node startNode, DrawBallDTO drawBall, int currentRound)
        {
            List<AbstractIntervalAction> actions = new List<AbstractIntervalAction>();
            foreach (WinCell winCell in drawBall.WinCells)
            {
                ValdariaballViewBase coinsAnim = _viewFactory.CreateView<ValdariaballViewBase>();
                // Maximum draw order so the coin stays above every card while it flies.
                coinsAnim.DrawOrder = Int32.MaxValue;
                ContextMarshaller.Marshal(View.Game, () => View.Parent.AddChild(coinsAnim));
                var duration = 850;
                // The DTO's round and card numbers are one-based, hence the two subtractions to
                // build the zero-based holder id.
                var cardHolder = View.FindById(string.Format("cardHolder_{0}_{1}", drawBall.RoundNumber - 1, winCell.CardNumber.GetValueOrDefault() - 1));
                var numberNode = cardHolder.FindById(string.Format("element_{0}_{1}", winCell.Position.I, winCell.Position.J));
                var holderNode = numberNode.FindById("holder");
                var flyAnim = new InterpolateIntervalAction<Vector2D>
                {
                    Duration = duration,
                    StartValue = startNode.GetNodeCenter(),
                    EndValue = holderNode.GetNodeCenter(),
                    InterpolateFunction = Vector2D.LinearInterpolation
                };
                flyAnim.ValueChange += pos => coinsAnim.TransformModel.Position = pos;
                // Placed at the start point before the action runs, so the coin begins at the ball
                // rather than at its default position.
                coinsAnim.TransformModel.Position = startNode.GetNodeCenter();
                actions.Add(new SequenceIntervalAction(
                    new FuncIntervalAction(() =>
                    {
                        var modes = coinsAnim.FindById("Modes");
                        modes?.SendEventIfNeeded("show");
                        View.collectSound_collectSound_on();
                    }, true),
                    flyAnim,
                    new FuncIntervalAction(() =>
                    {
                        var modes = coinsAnim.FindById("Modes");
                        modes?.SendEventIfNeeded("hide");
                        if (winCell.RewardAmount != null && winCell.RewardAmount.GetValueOrDefault() > 0)
                        {
                            double rewardValue = (double) winCell.RewardAmount;
                            // Not awaited; the bonus display waits for the semaphore while the
                            // flight's remaining empty intervals run.
                            ShowCoinsPresentBonusWon(numberNode, cardHolder, currentRound, rewardValue);
                        }
                        else
                        {
                            numberNode.SendEventIfNeeded($"hit_number");
                            View.hitSound_hitSound_on();
                        }
                    }, true),
                    new EmptyIntervalAction(winCell.RewardAmount != null && winCell.RewardAmount.GetValueOrDefault() > 0 ? 2500 : 0),
                    new EmptyIntervalAction(750),
                    new FuncIntervalAction(() =>
                    {
                        _toRemoveNodes.Add(coinsAnim);
                    }, true)));
                
            }
            AbstractIntervalAction resultAction = new ParallelIntervalAction(actions);
            return resultAction;
        }

        /// <summary>
        /// Shows a prize cell's coin reward one display at a time under the semaphore: sets the
        /// short coin text, raises the cell to draw order 100 and its holder by 10 so the hit state
        /// overlaps neighbours, plays the small or big state, then after 500 ms awaits the balance
        /// panel effect.
        /// </summary>
        private async Task ShowCoinsPresentBonusWon(Node numberNode, Node cardHolder, int currentRound, double rewardValue)
        {
            int drawOrder = 0;
            try
            {
                await _semaphoreSlim.WaitAsync();
                var presentCoins = numberNode.FindById<BitmapTextNode>("presentHitCoinsTxt");
                presentCoins.Text = NumberFormatter.FormatCoinsShortRoundDown(rewardValue);
            
                drawOrder = numberNode.DrawOrder;
                numberNode.DrawOrder = 100;
                cardHolder.DrawOrder += 10;
                bool isSmallRound = currentRound == 0;
                // Round index 0 uses the small state; every other round uses the big one.
                string stateName = isSmallRound ? "present_hit_number" : "present_hit_number_big";
                numberNode.SendEventIfNeeded(stateName);
                View.cardPresentSound_cardPresentSound_on();
                await Task.Delay(500).ConfigureAwait(false);
                await _dynamicBalancePanelHelper.Show(View.Parent, numberNode.GetNodeCenter(), 
                    rewardValue, 125, CoinType.Spiral).ConfigureAwait(false);
            }
            finally
            {
                // The permit is released before the final 1.5 s wait, so the next display can
                // start while this cell's draw order is still raised.
                _semaphoreSlim.Release();
                await Task.Delay(1500).ConfigureAwait(false);
                numberNode.DrawOrder = drawOrder;
                cardHolder.DrawOrder -= 10;
            }
        }

        /// <summary>
        /// Updates the draws widgets from State.Draws. The auto-roll hint shows only above one
        /// draw, the draw button is "up" with at least one draw and "dis" otherwise. With isStatic
        /// the static variants are sent, and neither event is sent if the machine is already in
        /// either state of its pair, e.g. draws 1 gives autoRoll hide, button up and "more_rolls".
        /// </summary>
        private void UpdateDraws(bool isStatic = false)
        {
            var state = _valdariaManager.State;
            if (state is null) return;
            var drawsAmount = state.Draws.GetValueOrDefault();
            if (drawsAmount > 1)
            {
                var eventName = isStatic ? "autoRoll_static" : "autoRoll_show";
                if (!View.AutoRollStates.StateIn(new string[] { "autoRoll_static", "autoRoll_show" }))
                {
                    View.AutoRollStates.SendEventIfNeeded(eventName);
                }
            }
            else
            {
                var eventName = isStatic ? "autoRoll_empty" : "autoRoll_hide";
                if (!View.AutoRollStates.StateIn(new string[] { "autoRoll_empty", "autoRoll_hide" }))
                {
                    View.AutoRollStates.SendEventIfNeeded(eventName);
                }
            }

            // The title reflects whether the auto draw loop is running, so callers refresh this
            // after changing _autoDrawInProcess.
            string titleEvent = _autoDrawInProcess == true ? "text_autoRoll" : "text_hold";
            View.AutoRollTextStates.SendEventIfNeeded(titleEvent);
            string stateEvent;
            string drawBtnState;
            if (drawsAmount >= 1)
            {
                drawBtnState = "up";
                stateEvent = _autoDrawInProcess == true ? "stop_rolls" : "more_rolls";
            }
            else
            {
                drawBtnState = "dis";
                stateEvent = "regular_roll";
            }
            View.TextRollStates.SendEventIfNeeded(stateEvent);
            View.DrawBtn.SendEventIfNeeded(drawBtnState);

            View.RollsTxt.Text = drawsAmount.ToString();
        }

        /// <summary>
        /// Prefix match on the ids of active Modes states, so "tutorial_1" also matches any state
        /// id that begins with it.
        /// </summary>
        private bool IsTutorialState(string tutorialStep)
        {
            return View.Modes.AnyActiveStateMarshal(st => st.Id != null && st.Id.StartsWith(tutorialStep));
        }
        /// <summary>
        /// Starts the tutorial chain: blocks view input, stores the "shown" property up front,
        /// shows the first number of round 0's first card and moves tutorial_0 onward after one
        /// step duration. Each step returns early if the board is closed or the expected state is
        /// no longer active.
        /// </summary>
        private void StartTutorial()
        {
            if (Operation.IsCompleted)
            {
                return;
            }
            View.BlockEvents = true;
            if (IsTutorialNeeded())
            {
                _storedProperties.SaveProperty("features.valdaria.tutorial.shown", "true");
            }
            
            View.TutorialElementTxt.Text = _valdariaManager.State.RoundStateMap[0].ValdaRiaRoundStateDTO.Cards[0].Cells[0][0].Value.ToString();
            View.Modes_tutorial_0();

            // The continuation runs the next step once the wait finishes; the steps pass control
            // only through these timer continuations.
            GameTimer.Wait(TutorialStepDuration).ContinueWith(t => ProcessToTutorial1());
        }
        /// <summary>
        /// Ends tutorial_0 when it is still active and schedules the step that expects tutorial_1.
        /// </summary>
        private void ProcessToTutorial1()
        {
            if (Operation.IsCompleted || !IsTutorialState("tutorial_0"))
            {
                return;
            }
            View.Modes_tutorial_0_end();

            GameTimer.Wait(TutorialStepDuration).ContinueWith(t => ProcessToTutorial2());
        }
        /// <summary>
        /// Ends tutorial_1, and 500 ms later switches the board to tutorial_2 and every shown card
        /// to its tutorial mode on the game context. The next step's timer starts at the same
        /// moment, so it fires one step duration after this call, not after the switch.
        /// </summary>
        private void ProcessToTutorial2()
        {
            if (Operation.IsCompleted || !IsTutorialState("tutorial_1"))
            {
                return;
            }
            View.Modes_tutorial_1_end();

            GameTimer.Wait(500).ContinueWith(t =>
            {
                ContextMarshaller.MarshalAsync(View.Game, () =>
                {
                    View.Modes_tutorial_2_Sync();
                    foreach (var card in _currendCardViews)
                    {
                        card.Modes_tutorial_Sync();
                    }                    
                });

            });

            GameTimer.Wait(TutorialStepDuration).ContinueWith(t => ProcessToTutorial3());
        }
        /// <summary>
        /// Ends tutorial_2, returns cards from tutorial mode, and 500 ms later enters tutorial_3
        /// with cards in default mode; the next step is timed from this call.
        /// </summary>
        private void ProcessToTutorial3()
        {
            if (Operation.IsCompleted || !IsTutorialState("tutorial_2"))
            {
                return;
            }
            View.Modes_tutorial_2_end();
            foreach (var card in _currendCardViews)
            {
                card.Modes_tutorial_end();
            } 

            GameTimer.Wait(500).ContinueWith(t =>
            {
                ContextMarshaller.MarshalAsync(View.Game, () =>
                {
                    View.Modes_tutorial_3_Sync();
                    foreach (var card in _currendCardViews)
                    {
                        card.Modes_default_Sync();
                    }                    
                });

            });
            
            GameTimer.Wait(TutorialStepDuration).ContinueWith(t => ProcessToTutorial4());
        }
        /// <summary>
        /// Ends tutorial_3 and, after another step duration, finishes the tutorial.
        /// </summary>
        private void ProcessToTutorial4()
        {
            if (Operation.IsCompleted || !IsTutorialState("tutorial_3"))
            {
                return;
            }
            View.Modes_tutorial_3_end();

            GameTimer.Wait(TutorialStepDuration).ContinueWith(t => ProcessToTutorialEnd());
        }
        private void ProcessToTutorial5()
        {
            if (Operation.IsCompleted || !IsTutorialState("tutorial_4"))
            {
                return;
            }
            View.Modes_tutorial_4_end();

            GameTimer.Wait(TutorialStepDuration).ContinueWith(t => ProcessToTutorialEnd());
        }
        /// <summary>
        /// Final step without a state check: shows the board mode, unblocks input and highlights
        /// the draw button.
        /// </summary>
        private void ProcessToTutorialEnd()
        {
            View.Modes_show();
            View.BlockEvents = false;
            View.drawBtnGlow_drawBtnGlow_show();
        }
        
        /// <summary>
        /// Writes "true" or "false" to the prize flag when the settings section exists, and always
        /// sets _needAnimationPrize to the opposite of the argument.
        /// </summary>
        public void AnimationPrizeShowed(bool showed)
        {
            ISettingsSection isection = _settingsManager.GetSettingsStore(_settingsStoreName)?.GetSection(_settingsPopupSectionName);
            if (isection != null)
            {
                isection.Set(_settingsPrizeShowedKey, showed ? "true" : "false");
            }

            _needAnimationPrize = !showed;
        }

        /// <summary>
        /// Requests the prize animation when the stored flag is missing or not exactly "true". If
        /// the store or section is missing, the field keeps its current value.
        /// </summary>
        private void NeedAnimationPrizeShowed()
        {
            ISettingsSection isection = _settingsManager.GetSettingsStore(_settingsStoreName)?.GetSection(_settingsPopupSectionName);
            if (isection != null)
            {
                string val = isection.KeyExists(_settingsPrizeShowedKey) ? isection.Get(_settingsPrizeShowedKey) : null;
                if (val == null || val != "true" )
                {
                    _needAnimationPrize = true;
                }
            }
        }
        
        /// <summary>
        /// Marks anticipation cells for every card of a round; the card index comes from list order
        /// and the round index from the entry's one-based RoundNumber.
        /// </summary>
        private void ShowAnticipationElements(ValdaRiaRoundStateEntryDTO roundState)
        {
            var cardNumber = 0;
            foreach (var card in roundState.ValdaRiaRoundStateDTO.Cards)
            {
                ShowAnticipationCard(card, roundState.RoundNumber.Value - 1, cardNumber);
                cardNumber++;
            }
        }

        /// <summary>
        /// Rewarded cards are skipped. For each line the single unwon cell is found: a second unwon
        /// cell breaks with null, and a full line leaves null too. E.g. row 2 with all cells won
        /// except (2,2) marks element_2_2, with the present variant when it is a prize cell. A cell
        /// completing two lines is added once per line.
        /// </summary>
        private void ShowAnticipationCard(ValdaRiaCardDTO card, int localRoundNumber, int localCardNumber)
        {
            var cardHolder = View.FindById(string.Format("cardHolder_{0}_{1}", localRoundNumber, localCardNumber));

            if (card.Rewarded.GetValueOrDefault())
            {
                return;
            }
            foreach (var lines in _anticipationLines)
            {
                Tuple<int, int> anticipationElement = null;
                foreach (var position in lines)
                {
                    if (!card.Cells[position.Item1][position.Item2].Won.GetValueOrDefault())
                    {
                        if (anticipationElement != null)
                        {
                            anticipationElement = null;
                            break;
                        }
                        anticipationElement = position;
                    }
                }

                if (anticipationElement != null)
                {
                    if (card.Cells[anticipationElement.Item1][anticipationElement.Item2].PrizeCell.GetValueOrDefault())
                    {
                        _anticipationElement = cardHolder.FindById(string.Format("element_{0}_{1}", anticipationElement.Item1, anticipationElement.Item2));
                        _anticipationElement.SendEventIfNeeded("anticipating_number_last_present");
                        _anticipationElement.FindById("elementlColor").SendEventIfNeeded("elementColor_default");
                        _anticipationsPresentsNodes.Add(_anticipationElement);
                        _anticipationElement = null;
                        continue;
                    }
                    _anticipationElement = cardHolder.FindById(string.Format("element_{0}_{1}", anticipationElement.Item1, anticipationElement.Item2));
                    _anticipationElement.SendEventIfNeeded("anticipating_number_last");
                    _anticipationElement.FindById("elementlColor").SendEventIfNeeded("elementColor_default");
                    _anticipationsNumbersNodes.Add(_anticipationElement);
                    _anticipationElement = null;
                }
            }
        }

        /// <summary>
        /// Sends each marked cell back to its resting state and empties both lists; DrawBalls calls
        /// it before each request.
        /// </summary>
        private void RemoveAnticipation()
        {
            foreach (var node in _anticipationsNumbersNodes)
            {
                node.SendEventIfNeeded("default_number");
            }
            _anticipationsNumbersNodes.Clear();
            
            foreach (var node in _anticipationsPresentsNodes)
            {
                node.SendEventIfNeeded("present_static_number");
            }
            _anticipationsPresentsNodes.Clear();
        }

        /// <summary>
        /// Positions holds one list per completed line, and every listed cell gets "hit_bingo".
        /// </summary>
        private void ShowWinLine(ValdariaCardView cardView, WinCard winCard)
        {
            foreach (var positions in winCard.Positions)
            {
                foreach (var position in positions)
                {
                    cardView.FindById(string.Format("element_{0}_{1}", position.I, position.J)).SendEventIfNeeded($"hit_bingo");
                }
            }
        }

        /// <summary>
        /// Processes inbox collectibles for "valdaria"; awaited in DrawBalls after a new cycle
        /// starts.
        /// </summary>
        private Task CheckNeedShowInboxCollectibles()
        {
            return _inboxCollectiblesService.ProcessCollectibles("valdaria");
        }

        /// <summary>
        /// Shows the inbox notification; OnStop calls it without awaiting.
        /// </summary>
        private Task ShowInboxCollectibles()
        {
            return _inboxCollectiblesService.DisplayInboxNotification();            
        }
    }
}
