/*
 * Keeps the endless personal offer's server state on the client: it fetches the state, stores it
 * with the local time of the fetch, and works out how long the offer has left. Two timers drive
 * it. One tick calls Refresh only while the feature is enabled and no state is held. The other
 * ends the promotion once the remaining time reaches zero. Refresh and CollectReward replace State
 * and UpdateTime together under one lock so that TimeToEnd always reads a matching pair, and both
 * raise ProgressUpdate. BuyItem pays for items, and activation is saved in stored properties as a
 * "CampaignId.ConfigId" key.
 */
using System;
using System.Threading.Tasks;
using Facebook.Common;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.Payments;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Flows;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.FeaturePlugins.EndlessOffer.Services;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.EndlessPersonalOffer;
using Solrivex.Network.Api.EndlessPersonalOffer.Dto;
using Solrivex.Network.Api.Payment;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Network.Services;
using MetroLog;

namespace Solrivex.FeaturePlugins.EndlessOffer.Services
{
    public class EndlessOfferManager : IEndlessOfferManager, IRefreshService, IDisposable
    {
        private readonly ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger<EndlessOfferManager>();

        private readonly EndlessPersonalOfferApiService _apiService;
        private readonly ISessionHolder _sessionHolder;
        private readonly IClientProperties _clientProperties;
        private readonly IDownloadableResourceManager _downloadableResourceManager;

        /// <summary>
        /// Its tick handler is OnUpdateTimerElapsed, which polls the server only while no state is
        /// loaded.
        /// </summary>
        private readonly AppPauseResumeAwareTimer _updateTimer;
        
        /// <summary>
        /// Its tick handler is EndPromotionTimerOnElapsedAsync, which watches TimeToEnd and ends
        /// the promotion.
        /// </summary>
        private readonly AppPauseResumeAwareTimer _endPromotionTimer;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IFeaturePatchManager _featurePatchManager;
        private readonly PaymentApiService _paymentApiService;
        private readonly IPaymentSituationsFacade _paymentSituationsFacade;
        private readonly IPaymentService _paymentService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IFbLogger _fbLogger;
        /// <summary>
        /// Local clock time of the last State replacement; TimeToEnd counts the server's remaining
        /// milliseconds from this instant.
        /// </summary>
        public DateTime UpdateTime { get; private set; }

        /// <summary>
        /// Guards the State/UpdateTime pair so a reader never combines a new state with an old
        /// fetch time or the reverse.
        /// </summary>
        private readonly object _updateTimeLocker = new object();
        private readonly IStoredProperties _storedProperties;

        /// <summary>
        /// Reads the client property named for the "EndlessOffer" bundle; it is false when the
        /// property is absent.
        /// </summary>
        public bool ResourceBundleShouldBeDownloaded => _clientProperties.Get(WaitDownloadableResourcesOperation.ShouldDownloadPropertyName("EndlessOffer"), false);

        public bool IsResourceBundleReady => _downloadableResourceManager.IsBundleReady("EndlessOffer");

        /// <summary>
        /// Ready when no patch is registered for the feature, or when the registered patch has
        /// finished preparing.
        /// </summary>
        private bool ResourcePatchReady => !_featurePatchManager.HasPatch("EndlessOffer") ||
                                           _featurePatchManager.IsPatchReady("EndlessOffer");

        /// <summary>
        /// Each event starts with an empty handler, so raising it needs no null check.
        /// </summary>
        public event Action ProgressUpdate = () => { };
        public event Action EndFeature = () => { };
        public event Action EndlessOfferActivated = () => { };

        public EndlessOfferManager(EndlessPersonalOfferApiService apiService, 
            ISessionHolder sessionHolder, 
            IClientProperties clientProperties,
            IDownloadableResourceManager downloadableResourceManager,
            AppPauseResumeAwareTimer updateTimer,
            AppPauseResumeAwareTimer endPromotionTimer, 
            IFlowCoordinator flowCoordinator,
            IFeaturePatchManager featurePatchManager,
            PaymentApiService paymentApiService,
            IPaymentSituationsFacade paymentSituationsFacade,
            IPaymentService paymentService,
            IAnalyticsService analyticsService,
            IFbLogger fbLogger,
            IStoredProperties storedProperties)
        {
            _apiService = apiService;
            _sessionHolder = sessionHolder;
            _clientProperties = clientProperties;
            _downloadableResourceManager = downloadableResourceManager;
            _flowCoordinator = flowCoordinator;
            _featurePatchManager = featurePatchManager;
            _paymentApiService = paymentApiService;
            _paymentSituationsFacade = paymentSituationsFacade;
            _paymentService = paymentService;
            _analyticsService = analyticsService;
            _fbLogger = fbLogger;
            _storedProperties = storedProperties;

            _updateTimer = updateTimer;
            _updateTimer.Setup(60000, 60000, OnUpdateTimerElapsed);
            
            _endPromotionTimer = endPromotionTimer;
            _endPromotionTimer.Setup(1000, 1000, EndPromotionTimerOnElapsedAsync);
        }

        /// <summary>
        /// Once a state is held, the timer stops polling, and later updates come only from explicit
        /// Refresh or CollectReward calls.
        /// </summary>
        private async Task OnUpdateTimerElapsed()
        {
            if (Enabled && State == null)
            {
                await Refresh()
                    .ConfigureAwait(false);
            }
        }

        /// <summary>
        /// The promotion ends when a state exists with a non-null end value and no time remains.
        /// For example, a state whose TimeToEnd is 0 makes the TimeToEnd property return
        /// TimeSpan.Zero, so TotalSeconds is 0 and the promotion ends at once. The timer is stopped
        /// before EndFeature is raised so that later ticks do not signal the end again. Server and
        /// connectivity errors are swallowed, so a failed tick leaves the timer running.
        /// </summary>
        private async Task EndPromotionTimerOnElapsedAsync()
        {
            try
            {
                if (State?.TimeToEnd != null && TimeToEnd.TotalSeconds <= 0)
                {
                    _endPromotionTimer.Stop();
                    
                    if(TimeToEnd.TotalSeconds <= 0)
                    {
                        EndFeature();
                        ShowEndPromotionPopup();
                    }
                }
            }
            catch (ServerException) { }
            catch (NoInternetException) { }
        }

        /// <summary>
        /// Tries to queue the end-of-promotion flow behind the flow that is already running; if the
        /// coordinator does not schedule it, the flow is executed immediately instead.
        /// </summary>
        public async Task ShowEndPromotionPopup()
        {
            var flowDescription = new FlowDescription("endless_offer_end_promotion", new[]
            {
                new FlowActionDescription("endless_offer_end_promotion")
            });

            var scheduled = _flowCoordinator.ScheduleAfterRunningFlow(flowDescription);
            if (!scheduled)
            {
                await _flowCoordinator.ExecuteFlow(flowDescription)
                    .ConfigureAwait(false);
            }
        }

        public bool ShowTimer => _clientProperties.Get("endless_offer.showTimer", true);
        
        /// <summary>
        /// The feature counts as enabled only if the feature flag is on, the resource bundle is
        /// ready or marked for download, and any feature patch is ready.
        /// </summary>
        public bool Enabled => FeatureCheckerEnabled && (IsResourceBundleReady || ResourceBundleShouldBeDownloaded) && ResourcePatchReady;
        public bool FeatureCheckerEnabled => _clientProperties.Get("features.endless_offer.enabled", false);

        public EndlessPersonalOfferDto State { get; private set; }

        /// <summary>
        /// Deadline = UpdateTime + state.TimeToEnd milliseconds, minus the current time. For
        /// example, with a fetch at time T and a TimeToEnd of 90000, the deadline is T + 90 s, so
        /// 60 s after the fetch this returns 30 s. After the deadline it returns a negative span.
        /// It returns Zero when there is no state or the server value is null or not positive.
        /// </summary>
        public TimeSpan TimeToEnd
        {
            get
            {
                lock (_updateTimeLocker)
                {
                    // State is copied once so that the null check and the value read use the same
                    // object.
                    var state = State;
                    if (state?.TimeToEnd > 0)
                    {
                        var ddline = UpdateTime.AddMilliseconds(state.TimeToEnd.Value);
                        return ddline - DateTime.Now;
                    }

                    return TimeSpan.Zero;
                }
            }
        }

        private readonly bool _isFakeApi = false;
        
        /// <summary>
        /// When the feature is disabled, Refresh drops the held state and notifies listeners only
        /// if a state existed. Otherwise it fetches the current state with the session token,
        /// stores it and raises ProgressUpdate. On any failure the previous State and UpdateTime
        /// stay unchanged; connectivity failures are not logged.
        /// </summary>
        public async Task Refresh()
        {
            if (!Enabled)
            {
                if (State != null)
                {
                    State = null;
                    ProgressUpdate();
                }

                return;
            }

            try
            {
                // When _isFakeApi is set, a locally built state replaces the server call.
                var response = _isFakeApi ? EndlessOfferExtensions.CreateFakeState() : await _apiService.GetCurrentState(new BaseRequest
                    {
                        Session = _sessionHolder.SessionToken
                    })
                    .ConfigureAwait(false);

                lock (_updateTimeLocker)
                {
                    State = response;
                    UpdateTime = DateTime.Now;
                }

                // Raised after the lock is released, so handlers run outside the critical section.
                ProgressUpdate();
            }
            catch (NoInternetException) { }
            catch (ServerException e)
            {
                Log.Error("Error on $Refresh EndlessOfferManager", e);
            }
            catch (Exception e)
            {
                Log.Error("Error on Refresh EndlessOfferManager", e);
            }
        }

        /// <summary>
        /// Returns the server's collect result, whose State replaces the held state. It returns
        /// null when the feature is disabled or on any failure. The two offer-specific rejections
        /// (a paid item that has not been bought, or an item out of turn) trigger a Refresh so that
        /// the client resynchronises with the server's view.
        /// </summary>
        public async Task<EndlessPersonalOfferCollectedRewardDto> CollectReward(long itemId)
        {
            if (!Enabled)
            {
                if (State != null)
                {
                    State = null;
                    ProgressUpdate();
                }

                return null;
            }

            try
            {
                var request = new EndlessPersonalOfferCollectRequest
                {
                    Session = _sessionHolder.SessionToken,
                    EndlessPersonalOfferId = itemId
                };

                var response = _isFakeApi ? EndlessOfferExtensions.CreateFakeResult() : await _apiService.CollectReward(request)
                    .ConfigureAwait(false);

                lock (_updateTimeLocker)
                {
                    State = response.State;
                    UpdateTime = DateTime.Now;
                }

                ProgressUpdate();
                return response;
            }
            catch (EndlessPersonalOfferNotCollectedPaidItemException e)
            {
                Log.Error($"Item {itemId} can not be collected because this item has to be purchased" , e);
                await Refresh().ConfigureAwait(false);
            }
            catch (EndlessPersonalOfferNotFoundItemException e)
            {
                // NextRewardedItem is read from the state held before the refresh that follows.
                Log.Error($"Item {itemId} can not be collected. Item {State?.NextRewardedItem} has to be collected", e);
                await Refresh().ConfigureAwait(false);
            }

            catch (NoInternetException) { }
            catch (ServerException e)
            {
                Log.Error("Error on CollectReward EndlessOfferManager", e);
            }
            catch (Exception e)
            {
                Log.Error("Error on CollectReward EndlessOfferManager", e);
            }

            return null;
        }

        /// <summary>
        /// Creates a payment option from the item's price and custom params, then purchases it. The
        /// success handler and the analytics scope are active only for the duration of the
        /// purchase. It returns false when the feature is disabled or on any exception. It does not
        /// refresh State itself.
        /// </summary>
        public async Task<bool> BuyItem(EndlessPersonalOfferItemDto item)
        {
            if (!Enabled)
            {
                return false;
            }

            try
            {
                var createPaymentOptionRequest = new CreatePaymentOptionRequest
                {
                    Session = _sessionHolder.SessionToken,
                    Price = item.Price,
                    CustomParams = item.CustomParams,
                    Title = null,
                    Type = "endless_personal_offer_currency",
                };
                var paymentOption = await _paymentApiService.CreatePaymentOption(createPaymentOptionRequest).ConfigureAwait(false);

                const string offerSku = "ENDLESS_PERSONAL_OFFER_";
                // Both using scopes are disposed when Purchase returns or throws, which removes
                // the success-handler registration after this purchase.
                using (_paymentSituationsFacade.WithSuccessHandler(typeof(EndlessOfferSuccessHandler)))
                using (new SimplePaymentOptionPaymentAnalytics("xmas_magic", "endless_offer_purchase", offerSku, paymentOption, _paymentService, _analyticsService, _fbLogger))
                {
                    var status = await _paymentService.Purchase(paymentOption, "endless_personal_offer_currency", paymentOption.Id).ConfigureAwait(false);
                    // A probable completion is treated as success.
                    return status == PaymentStatus.Completed || status == PaymentStatus.ProbablyCompleted;
                }
            }
            catch (NoInternetException) { }
            catch (ServerException e)
            {
                Log.Error("Error on BuyItem EndlessOfferManager", e);
            }
            catch (Exception e)
            {
                Log.Error("Error on BuyItem EndlessOfferManager", e);
            }

            return false;
        }
        /// <summary>
        /// Saves the offer's key in the form "CampaignId.ConfigId", for example campaign 7 with
        /// config 3 gives "7.3". The save overwrites any earlier activation, and the event is
        /// raised only after the save has completed.
        /// </summary>
        public async Task ActivateEndlessOffer(EndlessPersonalOfferDto endlessPersonalOffer)
        {
            string currentEndlessOffer = $"{endlessPersonalOffer.CampaignId}.{endlessPersonalOffer.ConfigId}";
            await _storedProperties.SaveProperty("endless_offer.endlessOfferActivated", currentEndlessOffer)
                .ConfigureAwait(false);  
            
            EndlessOfferActivated?.Invoke();
        }

        /// <summary>
        /// Returns true only when the saved key equals this offer's "CampaignId.ConfigId"; a new
        /// campaign or config therefore counts as not yet activated.
        /// </summary>
        public bool IsEndlessOfferActivated(EndlessPersonalOfferDto endlessPersonalOffer)
        {
            string activeEndlessOffer = $"{endlessPersonalOffer.CampaignId}.{endlessPersonalOffer.ConfigId}";
            var activatedEndlessOffer = _storedProperties.GetClientProperty<string>("endless_offer.endlessOfferActivated", string.Empty);
            var isDisplayed = activatedEndlessOffer == activeEndlessOffer;
            return isDisplayed;
        }
        
        /// <summary>
        /// Stops both timers so that no further refresh or end-of-promotion ticks run after
        /// disposal.
        /// </summary>
        public void Dispose()
        {
            _updateTimer?.Stop();
            _endPromotionTimer?.Stop();
        }
    }
}
