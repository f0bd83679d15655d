/*
 * Runs a two-stage lotto popup: a free draw, then an optional paid draw. SetupBonusInfo stores the
 * bonus data that OnInitialize uses to fill the free board and wire the buttons. PlayClicked gets
 * a result from the manager, stops the orbs on the slot holding the returned multiplier, shows the
 * win popup as a child operation, then switches the view to the paid board and clears IsFreeBonus.
 * After that, buying runs PurchaseGame directly. Closing runs SuggestPurchase, which either leads
 * to PurchaseGame or deletes the saved state and completes.
 */
using Autofac;
using Facebook.Common;
using Solrivex.BaseViews.Popups;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.Payments;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Bonus.Wrappers;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.LevelUpChallenge.ClientEvents;
using Solrivex.Features.LevelUpChallenge.Services;
using Solrivex.Features.PaymentSituations.Services;
using Solrivex.Features.Vip.UI;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Levelup.Dto;
using MinigameEngine.Resources;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Solrivex.Features.LevelUpChallenge.UI
{
    public class LevelUpChallengeLottoController : OperationControllerBase<LevelUpChallengeLottoOperation, LevelUpChallengeLottoView>
    {
        private readonly ILevelUpChallengeManager _levelUpChallengeManager;
        private readonly IPaymentSituationsFacade _paymentSituationsFacade;
        private readonly ILevelUpChallengeClientEvents _levelUpChallengeClientEvents;
        private readonly IPaymentService _paymentService;
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly IPriceFormatter _priceFormatter;
        private readonly Solrivex.Features.HighRollerRoom.Services.IHighRollerManager _highRollerManager;
        private readonly IDefaultSceneLoaderConfiguration _defaultSceneLoader;
        private readonly IBundleItemParameterHelper _parameterHelper;
        private readonly IAnalyticsService _analyticsService;
        private readonly IFbLogger _fbLogger;
        private readonly IFeatureFactory _featureFactory;
        private readonly ILifetimeScope _lifetimeScope;

        /// <summary>
        /// Free and paid multiplier lists plus the payment option, read by every draw and purchase
        /// step.
        /// </summary>
        private LevelUpBonusInfoDTO _bonusInfo;
        /// <summary>
        /// True until the free draw finishes. The operation's back key and SuggestPurchase choose
        /// their path from this flag.
        /// </summary>
        public bool IsFreeBonus { get; private set; }

        public LevelUpChallengeLottoController(LevelUpChallengeLottoView view
            , LevelUpChallengeLottoOperation operation
            , ILevelUpChallengeManager levelUpChallengeManager
            , IPaymentSituationsFacade paymentSituationsFacade
            , IPaymentService paymentService
            , IBalanceUpdater balanceUpdater
            , IPriceFormatter priceFormatter
            , ILevelUpChallengeClientEvents levelUpChallengeClientEvents
            , Solrivex.Features.HighRollerRoom.Services.IHighRollerManager highRollerManager
            , IDefaultSceneLoaderConfiguration defaultSceneLoader
            , IBundleItemParameterHelper parameterHelper
            , IAnalyticsService analyticsService
            , IFbLogger fbLogger
            , IFeatureFactory featureFactory
            , ILifetimeScope lifetimeScope)
          : base(view, operation)
        {
            _levelUpChallengeManager = levelUpChallengeManager;
            _paymentSituationsFacade = paymentSituationsFacade;
            _paymentService = paymentService;
            _balanceUpdater = balanceUpdater;
            _priceFormatter = priceFormatter;
            _levelUpChallengeClientEvents = levelUpChallengeClientEvents;
            _highRollerManager = highRollerManager;
            _defaultSceneLoader = defaultSceneLoader;
            _parameterHelper = parameterHelper;
            _analyticsService = analyticsService;
            _fbLogger = fbLogger;
            _featureFactory = featureFactory;
            _lifetimeScope = lifetimeScope;
        }

        /// <summary>
        /// The field is assigned before the first await, so it is set even when the caller does not
        /// wait. The price formatter prepares the payment option so the paid board can later show
        /// its price.
        /// </summary>
        public async Task SetupBonusInfo(LevelUpBonusInfoDTO bonusInfo)
        {
            _bonusInfo = bonusInfo;
            if (_bonusInfo.PaymentOptionWrapper != null)
            {
                await _priceFormatter.Prepare(new List<PaymentOptionBase>() { _bonusInfo.PaymentOptionWrapper.PaymentOption }, false)
                    .ConfigureAwait(false);
            }
        }

        protected override void OnInitialize()
        {
            View.SetupBoard(_bonusInfo);
            View.soundBg_play();

            IsFreeBonus = true;
            SetupEventHandler(act => View.playBtnClicked += act, act => View.playBtnClicked -= act, () => PlayClicked(), false);
            SetupEventHandler(act => View.playBtn_paidClicked += act, act => View.playBtn_paidClicked -= act, () => BuyClicked(), false);

            // The free close button ends the popup at once. The other close button goes through
            // SuggestPurchase, which does nothing while IsFreeBonus is still true.
            SetupActionEventHandler(act => View.closeBtn_freeClicked += act, act => View.closeBtn_freeClicked -= act, CloseFreeClicked);
            SetupActionEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, () => CloseClicked());

            base.OnInitialize();

            _levelUpChallengeClientEvents.LottoPopupEvent(LevelUpChallengeEventValue.Show, true);
        }

        protected override async Task OnStopAsync()
        {
            await base.OnStopAsync()
                .ConfigureAwait(false);

            _balanceUpdater.ResumeUpdate(true);

            _levelUpChallengeClientEvents.LottoPopupEvent(LevelUpChallengeEventValue.Close, false);
        }

        /// <summary>
        /// Acts only after the free draw. It runs a confirmation child operation with the bonus
        /// info. A completed confirmation with a true result leads to the paid purchase. Any other
        /// outcome deletes the saved challenge state and completes this operation without a paid
        /// draw.
        /// </summary>
        public async Task SuggestPurchase()
        {
            if (!IsFreeBonus)
            {
                var buyLotto = await Operation.Context
                    .StartChildOperation<LevelUpChallengeClosePaidOperation>(_bonusInfo)
                    .ConfigureAwait(false);

                if (buyLotto.IsCompleted && buyLotto.ResultTask.Result)
                {
                    await PurchaseGame();
                }
                else
                {
                    await _levelUpChallengeManager.DeleteState();
                    Operation.Complete(VoidType.Value);
                }
            }
        }

        private async Task BuyClicked()
        {
            _levelUpChallengeClientEvents.LottoPopupEvent(LevelUpChallengeEventValue.Click, false);

            await PurchaseGame();
        }

        private async Task PlayClicked()
        {
            _levelUpChallengeClientEvents.LottoPopupEvent(LevelUpChallengeEventValue.Click, true);

            View.BlockEvents = true;
            View.StartOrbs();

            // The 3-second delay runs alongside the server call, so the spin lasts at least 3
            // seconds. A 1-second response still waits 3 seconds; a 5-second response waits about
            // 5.
            var waitTask = Task.Delay(3000);
            var result = await _levelUpChallengeManager.PlayBonus();
            await waitTask;

            // The stop slot is the position of the won multiplier in Free. With Free =
            // [2,3,5,10,20] and a result of 5, the orbs stop on slot 2.
            var winIndex = _bonusInfo.Free.IndexOf(result.Multiplier.Value);
            View.StopOrbs(winIndex);
            // Gives the stop animation 4 seconds to play out before the sound stops and the win
            // popup opens.
            await Task.Delay(4000);
            View.soundBg_stop();

            // A null payment option marks a free win. The win popup's back key completes only when
            // a payment option is present.
            await Operation.Context.StartChildOperation<LevelUpChallengeLottoWinOperation>(result, null).ConfigureAwait(false);

            View.soundBg_play();
            _levelUpChallengeClientEvents.LottoPopupEvent(LevelUpChallengeEventValue.Close, true);

            View.ShowPaidBoard(_bonusInfo);
            // Two count-text and holder pairs. SetupExtraPurchaseItem takes one pair from the
            // front for each item whose scene loads.
            var amountTxts = new List<BitmapTextNode>() { View.BoosterCount, View.BoosterCount_1 };
            var holders = new List<Node>() { View.BoosterHolder, View.BoosterHolder_1 };

            // A layout variant is picked only for one or two items. Other counts keep the current
            // layout but still run the loop.
            if (_bonusInfo.PaymentOptionWrapper.PaymentOption.ExtraPurchaseItems != null)
            {
                if (_bonusInfo.PaymentOptionWrapper.PaymentOption.ExtraPurchaseItems.Count == 1)
                {
                    View.winController_one_booster();
                }
                else if (_bonusInfo.PaymentOptionWrapper.PaymentOption.ExtraPurchaseItems.Count == 2)
                {
                    View.winController_two_booster();
                }

                foreach (var extraItem in _bonusInfo.PaymentOptionWrapper.PaymentOption.ExtraPurchaseItems)
                {
                    SetupExtraPurchaseItem(extraItem, amountTxts, holders);
                }
            }
            _levelUpChallengeClientEvents.LottoPopupEvent(LevelUpChallengeEventValue.Show, false);
            
            IsFreeBonus = false;
            View.BlockEvents = false;
        }

        /// <summary>
        /// Loads and configures a universal item scene for the item type. On the game context it
        /// sets the count text and attaches the item to the next holder. It hides the count when
        /// any feature lists the type in DisabledAmountCollectibleType. A null item, or a scene
        /// that is not a Node, uses up no slot.
        /// </summary>
        private void SetupExtraPurchaseItem(ExtraPurchaseItemDTO extraItem, List<BitmapTextNode> amountTxts, List<Node> holders)
        {
            if (extraItem != null)
            {
                if (_defaultSceneLoader.LoadDefaultScene("universal_item", extraItem.Type) is Node itemView)
                {
                    itemView.Initialize();

                    _parameterHelper.SetupExtraPurchaseItem(extraItem.Type, itemView, extraItem, true);

                    ContextMarshaller.Marshal(View.Game, () =>
                    {
                        // Reading the first entry and then removing index 0 moves the next item to
                        // the next slot. The first item gets BoosterCount and BoosterHolder; the
                        // second gets BoosterCount_1 and BoosterHolder_1.
                        var amountTxt = amountTxts.FirstOrDefault();
                        amountTxts.RemoveAt(0);
                        var holder = holders.FirstOrDefault();
                        holders.RemoveAt(0);

                        amountTxt.Text = _parameterHelper.GetCountText(extraItem);
                        holder.AddChild(itemView);

                        var features = _featureFactory.GetFeatures();
                        var matchedFeature = features.FirstOrDefault(feature => feature.DisabledAmountCollectibleType != null && feature.DisabledAmountCollectibleType.Contains(extraItem.Type));
                        if (matchedFeature != null)
                        {
                            amountTxt.Hidden = true;
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Paid flow. It blocks input and takes payment inside a feature-handled payment section,
        /// with a spinner shown during the payment call. On Completed or ProbablyCompleted it runs
        /// the paid draw, shows the win popup with the payment option, deletes the saved state and
        /// completes. Any other status leaves the popup open and unblocks input. An exception from
        /// the purchase keeps the status at Failed.
        /// </summary>
        private async Task PurchaseGame()
        {
            View.BlockEvents = true;

            using (var handler = PurchaseSectionCreator.CreateFeatureHandledPaymentSection(_lifetimeScope, Operation))
            {
                var paymentOption = _bonusInfo.PaymentOptionWrapper.PaymentOption;

                var res = PaymentStatus.Failed;

                // The spinner covers only the payment call and closes before the draw animation
                // starts.
                using (Operation.Context.ViewContext.SpinningSection())
                {
                    try
                    {
                        res = await PurchaseGame(paymentOption)
                            .ConfigureAwait(false);
                    }
                    catch
                    {

                    }
                }

                if (res == PaymentStatus.Completed || res == PaymentStatus.ProbablyCompleted)
                {
                    handler.PaymentOption = paymentOption;

                    View.StartPaidOrbs();

                    // Same minimum 3-second spin and 4-second stop wait as the free draw, but it
                    // uses the Paid list and the paid orbs.
                    var waitTask = Task.Delay(3000);
                    var result = await _levelUpChallengeManager.PlayBonus();
                    await waitTask;

                    var winIndex = _bonusInfo.Paid.IndexOf(result.Multiplier.Value);
                    View.StopPaidOrbs(winIndex);
                    await Task.Delay(4000);
                    View.soundBg_stop();

                    await Operation.Context.StartChildOperation<LevelUpChallengeLottoWinOperation>(result, paymentOption).ConfigureAwait(false);
                    _levelUpChallengeManager.DeleteState();

                    View.soundBg_play();
                    Operation.Complete(VoidType.Value);
                }
            }

            View.BlockEvents = false;
        }

        /// <summary>
        /// Wraps the purchase in three scopes, disposed in reverse order once it returns. They are
        /// a server-error override that opens the VIP purchase-failed popup, the challenge success
        /// handler, and analytics tagged for the level-up challenge.
        /// </summary>
        private async Task<PaymentStatus> PurchaseGame(PaymentOptionBase paymentOption)
        {
            using (_paymentSituationsFacade.OverrideFinishServerTransactionError(DisplayPurchaseFailed))
            {
                using (_paymentSituationsFacade.WithSuccessHandler(typeof(LevelUpChallengePurchaseSuccessHandler)))
                {
                    using (new SimplePaymentOptionPaymentAnalytics( "level_up_challenge"
                                                                  , "level_up_challenge_purchase"
                                                                  , "LEVELUPCHALLENGE_"
                                                                  , paymentOption
                                                                  , _paymentService
                                                                  , _analyticsService
                                                                  , _fbLogger))
                    {
                        return await _paymentService.Purchase(paymentOption, _bonusInfo.PaymentOptionWrapper.Source, paymentOption.Id, false).ConfigureAwait(false);
                    }
                }
            }
        }

        private Task DisplayPurchaseFailed()
        {
            return Operation.Context.StartChildOperation<VipPurchaseFailedOperation>();
        }

        private void BackClicked()
        {
        }

        private void NextClicked()
        {

        }

        private void CloseFreeClicked()
        {
            // Used only in the free stage; it closes the popup without any purchase offer.
            Operation.Complete(VoidType.Value);
        }

        private void CloseClicked()
        {
            SuggestPurchase();
        }
    }
}
