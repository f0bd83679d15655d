/*
 * Runs the "notEnoughBalance" flow action: it picks a popup kind, shows it, and records what the
 * player did. A "clientServerDiscrepancy" subtype only refreshes the balance and stops. Otherwise
 * GetNotEnoughPopupVersion settles the kind, falling back to BuyCoins when piggy bank or ads
 * cannot be offered. A personal offer, in-app suggestion or the ShowNotEnoughBalanceOperation
 * popup then runs. Results go two ways: "buttonPressed" in the shared FlowContext, which the
 * handler's popup loop reads to stop, and _nextActionDescription, which the flow gets from
 * GetNextActionDescription to chain shop, piggy bank or in-app actions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Facebook.Common;
using Solrivex.Common;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features.Inapps.Services;
using Solrivex.Features.Login.Initialization;
using Solrivex.Features.NotEnoughBalance.Services;
using Solrivex.Features.NotEnoughBalance.UI;
using Solrivex.Features.PersonalOffers.Actions;
using Solrivex.Features.PersonalOffers.ClientEvents;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Features.PiggyBank.Initialization;
using Solrivex.Features.PiggyBank.Services;
using Solrivex.Features.Toasts;
using Solrivex.Features.VideoAds;
using Solrivex.Shared.Utils;
using MetroLog;

namespace Solrivex.Features.NotEnoughBalance.Actions
{
    [FlowAction("notEnoughBalance")]
    public class NotEnoughBalanceAction : PersonalOfferActionBase, IFlowAction, INextActionDescriptionProvider
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(NotEnoughBalanceAction));

        private readonly FlowActionDescription _actionDescription;
        private readonly IBalanceRefreshService _balanceRefreshService;
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly IPersonalOffersManager _personalOffersManager;
        private readonly IFbLogger _fbLogger;
        private readonly INavigationStack _navigationStack;
        private readonly IVideoAdsService _videoAdsService;
        private readonly IClientProperties _clientProperties;
        private readonly IPiggyBankManager _piggyBankManager;
        private readonly IAdsInAppService _adsInAppService;
        /// <summary>
        /// Stays null unless a branch below assigns it, so GetNextActionDescription returns null
        /// when no follow-up action is wanted.
        /// </summary>
        private FlowActionDescription _nextActionDescription;

        public NotEnoughBalanceAction(
            FlowContext flowContext,
            FlowActionDescription actionDescription,
            IBalanceRefreshService balanceRefreshService,
            IBalanceUpdater balanceUpdater,
            IPersonalOffersManager personalOffersManager,
            IFbLogger fbLogger,
            INavigationStack navigationStack,
            IVideoAdsService videoAdsService,
            ILobbyArenaHolder lobbyArenaHolder,
            IUserInfoHolder userInfoHolder,
            IToastShower toastShower,
            IPersonalOffersClientEvents personalOfferClientEvents,
            IClientProperties clientProperties,
            IPiggyBankManager piggyBankManager,
            IAdsInAppService adsInAppService)
            : base(flowContext, lobbyArenaHolder, userInfoHolder, toastShower, personalOfferClientEvents)
        {
            _actionDescription = actionDescription;
            _balanceRefreshService = balanceRefreshService;
            _balanceUpdater = balanceUpdater;
            _personalOffersManager = personalOffersManager;
            _fbLogger = fbLogger;
            _navigationStack = navigationStack;
            _videoAdsService = videoAdsService;
            _clientProperties = clientProperties;
            _piggyBankManager = piggyBankManager;
            _adsInAppService = adsInAppService;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            OnStartExecution(environment);

            Log.Info("Not enough balance.");

            // Mismatch path: re-read the balance from the server, resume balance updates with
            // false, and return without any popup or "buttonPressed" write.
            if (_actionDescription.SubType == "clientServerDiscrepancy")
            {
                Log.Warn("Client server discrepancy detected.");
                await _balanceRefreshService.RefreshBalance().ConfigureAwait(false);
                _balanceUpdater.ResumeUpdate(false);
                return;
            }

            // The chosen kind can differ from the requested one, e.g. VideoAds becomes AdsInApp or
            // BuyCoins when no video is ready.
            PopupVersion popupVersion = await GetNotEnoughPopupVersion(environment);

            if (popupVersion == PopupVersion.PersonalOffer)
            {
                PoTriggerResult personalOfferResult = await TryShowPersonalOffer(environment).ConfigureAwait(false);

                // "buttonPressed" is written only on a purchase; a shown but declined offer leaves
                // it unset.
                if (personalOfferResult.PurchasedOption != null)
                {
                    SaveResultToFlowContext(true);
                }

                return;
            }

            if (popupVersion == PopupVersion.InApp)
            {
                // Only queues the "inapp_out_of_coins" action for the flow to run next; it writes
                // nothing to "buttonPressed".
                TryToShowInApps();
                return;
            }

            await TrySuggestActionOnPopup(environment, popupVersion).ConfigureAwait(false);
        }

        private void TryToShowInApps()
        {
            _nextActionDescription = new FlowActionDescription("inapp_out_of_coins");
        }

        private async Task<PoTriggerResult> TryShowPersonalOffer(IExecutionEnvironment environment)
        {
            // Offers are refreshed first so the trigger below is checked against current data.
            await environment.Context.StartChildOperation<RefreshPersonalOffersOperation>();

            PoTriggerResult poResult = await _personalOffersManager
                .LogTrigger(TriggerType.OnNotEnoughCoins, environment.Context, showAllOffers: false).ConfigureAwait(false);

            // ProcessResult from the base class runs only when the offer was actually shown;
            // either way the same result goes back to Execute.
            if (poResult.WasDisplayed)
            {
                await ProcessResult(poResult).ConfigureAwait(false);
                return poResult;
            }
            
            return poResult;
        }

        private async Task<PopupVersion> GetNotEnoughPopupVersion(IExecutionEnvironment environment)
        {
            PopupVersion popupVersion = PopupVersion.BuyCoins;
            
            // When the handler started this flow, Params carries a "popupVersion" entry holding a
            // PopupVersion, and the cast requires both to be present.
            if (_actionDescription.Params != null)
            {
                popupVersion = (PopupVersion) _actionDescription.Params["popupVersion"];
            }
            else
            {
                string popupVersionsValue = _clientProperties.Get("notEnoughCoins.popupType", "BuyCoins");
                // The property is a comma list parsed case-insensitively, and only its first entry
                // is used here; "piggybank,VideoAds" gives PiggyBank. A name that is not a
                // PopupVersion makes Enum.Parse throw.
                List<PopupVersion> popupVersions = popupVersionsValue.Split(',').Select(p => Enum.Parse(typeof(PopupVersion), p, true)).Cast<PopupVersion>().ToList();

                popupVersion = popupVersions.FirstOrDefault();
            }

            // Piggy bank needs the feature enabled and its init operation to succeed; either
            // failing falls back to BuyCoins.
            if (popupVersion == PopupVersion.PiggyBank)
            {
                if (!_piggyBankManager.Enabled)
                {
                    return PopupVersion.BuyCoins;
                }
                
                try
                {
                    await environment.Context.StartOperation<InitPiggyBankOperation>().ConfigureAwait(false);
                }
                catch (Exception)
                {
                    return PopupVersion.BuyCoins;
                }
            }

            if (popupVersion == PopupVersion.VideoAds)
            {
                // A video is offered only when collections remain, the NotEnoughCoins trigger
                // supports ads and a video is already prepared.
                if (_videoAdsService.AreCollectionsLeft && _videoAdsService.IsAdsSupported(AdsTrigger.NotEnoughCoins) && _videoAdsService.HavePreparedVideo())
                {
                    return PopupVersion.VideoAds;
                }

                // The second choice uses the same collections limit but an ads in-app reward; if
                // neither qualifies, the kind drops to BuyCoins.
                if (_videoAdsService.AreCollectionsLeft && _adsInAppService.HasAdsInAppReward(AdsTrigger.NotEnoughCoins) && _adsInAppService.FindAvailableAdsInApps().Count > 0)
                {
                    return PopupVersion.AdsInApp;
                }
                
                popupVersion = PopupVersion.BuyCoins;
            }

            return popupVersion;
        }

        private async Task<bool> TrySuggestActionOnPopup(IExecutionEnvironment environment, PopupVersion popupVersion)
        {
            ShowNotEnoughBalanceOperation operation =
                await environment.Context.StartOperation<ShowNotEnoughBalanceOperation>(popupVersion).ConfigureAwait(false);
            // A cancelled task or a Cancel result ends here, so Result is read below only on a
            // task that was not cancelled.
            if (operation.ResultTask.IsCanceled || operation.ResultTask.Result == NotEnoughBalanceResult.Cancel)
            {
                return true;
            }

            NotEnoughBalanceResult res = operation.ResultTask.Result;
            // Logged for every non-cancel choice, before the branches below.
            _fbLogger.LogContent("out_of_coins", "");

            if (res == NotEnoughBalanceResult.BuyCoins)
            {
                SaveResultToFlowContext(true);
                // The shop action is told the NotEnoughCoins initiator through its description
                // text.
                _nextActionDescription = new FlowActionDescription("shop", PaymentPageInitiator.NotEnoughCoins.GetDescription());
                return true;
            }
            if (res == NotEnoughBalanceResult.PiggyBank)
            {
                // Chooses the piggy bank follow-up without writing "buttonPressed".
                _nextActionDescription = new FlowActionDescription("break_piggy_bank");
            }
            else if (res == NotEnoughBalanceResult.VideoAdds && _videoAdsService.HavePreparedVideo())
            {
                await ShowVideoAds(environment).ConfigureAwait(false);
            }
            else if (res == NotEnoughBalanceResult.AdsInApp)
            {
                await ShowAdsInApp(environment).ConfigureAwait(false);
            }
            return false;
        }
        
        private async Task ShowAdsInApp(IExecutionEnvironment environment)
        {
            await _adsInAppService.ShowFirstAvailableAdsInApp().ConfigureAwait(false);
            
            // The reward is collected through the video ads service after the in-app ad is shown.
            var adsReward = await _videoAdsService.CollectAdsInApp(AdsTrigger.NotEnoughCoins).ConfigureAwait(false);
            await TryShowRewardAdsPopup(environment, adsReward).ConfigureAwait(false);
        }

        private async Task<bool> ShowVideoAds(IExecutionEnvironment environment)
        {
            var adsReward = await _videoAdsService.ShowAds(AdsTrigger.NotEnoughCoins).ConfigureAwait(false);
            await TryShowRewardAdsPopup(environment, adsReward).ConfigureAwait(false);
            return true;
        }

        private async Task TryShowRewardAdsPopup(IExecutionEnvironment environment, Network.Api.Inapp.Dto.RewardAdsViewedResponse adsReward)
        {
            // The reward popup shows only for a positive balance delta; a null response or zero
            // delta skips it.
            if (adsReward != null && adsReward.UpdatedUser != null && adsReward.UpdatedUser.BalanceDelta > 0)
            {
                await environment.Context.StartOperation<RewardAddVideoOperation>(adsReward).ConfigureAwait(false);
            }
            
            // Written even when no reward arrived, so watching any ad counts as a pressed button.
            SaveResultToFlowContext(true);
        }

        private void SaveResultToFlowContext(bool buttonPressed)
        {
            // The key must match the one NotEnoughBalanceHandler.IsButtonPressed reads.
            FlowContext.Data["buttonPressed"] = buttonPressed;
        }

        public FlowActionDescription GetNextActionDescription()
        {
            return _nextActionDescription;
        }
    }
}
