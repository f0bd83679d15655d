/*
 * Handles running out of coins: it reports the event, tries a compensation, then walks the
 * configured popup kinds until one sets "buttonPressed". Analytics come first: the slot features
 * "OOC" event always, and the install-day OutOfCoinsEvent at most once per user.
 * TryShowCompensation reuses the compensation service's setup when one was requested and stops
 * here if a compensation was handled. Otherwise each entry of "notEnoughCoins.popupType" runs as
 * its own flow in order, piggy bank, shop or the "notEnoughBalance" action, and the loop ends at
 * the first one whose FlowContext reports a pressed button.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.AppsFlyerEvents;
using Solrivex.Common.Analytics.ClientEventsTracking;
using OutOfCoinsEvent = Solrivex.Common.Analytics.AppsFlyerEvents.OutOfCoinsEvent;
using Solrivex.Common.Flows;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.Compensations.Initialization;
using Solrivex.Features.PiggyBank.Services;
using Solrivex.Features.Shop.UI;
using Solrivex.Features.Triggers.Services;
using Solrivex.Shared;
using MetroLog;

namespace Solrivex.Features.NotEnoughBalance.Services
{
    public class NotEnoughBalanceHandler : INotEnoughBalanceHandler
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("NotEnoughbalanceHandler");
        
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IClientProperties _clientProperties;
        private readonly IPiggyBankManager _piggyBankManager;
        private readonly AppStatStore _statStore;
        private readonly IAnalyticsService _analytics;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly ISlotFeaturesApiService _slotFeaturesService;
        private readonly IStoredProperties _storedProperties;
        private readonly ITriggerHandler _universalTriggerHandler;
        private readonly INotEnoughBalanceCompensationService _notEnoughBalanceCompensationService;

        public NotEnoughBalanceHandler(
            IFlowCoordinator flowCoordinator,
            IClientProperties clientProperties,
            IPiggyBankManager piggyBankManager,
            AppStatStore statStore,
            IAnalyticsService analytics,
            IAuthorizationHolder authorizationHolder,
            ISlotFeaturesApiService slotFeaturesService,
            IStoredProperties storedProperties,
            ITriggerHandler universalTriggerHandler,
            INotEnoughBalanceCompensationService notEnoughBalanceCompensationService)
        {
            _flowCoordinator = flowCoordinator;
            _clientProperties = clientProperties;
            _piggyBankManager = piggyBankManager;
            _statStore = statStore;
            _analytics = analytics;
            _authorizationHolder = authorizationHolder;
            _slotFeaturesService = slotFeaturesService;
            _storedProperties = storedProperties;
            _universalTriggerHandler = universalTriggerHandler;
            _notEnoughBalanceCompensationService = notEnoughBalanceCompensationService;
        }

        public async Task HandleNotEnoughBalance(NotEnoughBalanceException exception, IOperationContext operationContext, bool clientServerDiscrepancyDetected)
        {
            Log.Info("Not enough balance.");

            await _slotFeaturesService.TrackEvent("OOC").ConfigureAwait(false);
            if (_statStore.TryGetInstallDate(_authorizationHolder.UserId, out var installTimeStamp))
            {
                // Days counts whole 24-hour spans, so day 0 means under 24 hours since install,
                // e.g. 23 hours gives 0 and 25 hours gives 1.
                int day = (DateTime.Now - DateTimeEx.FromTimeStamp(installTimeStamp)).Days;
                // The stored flag keeps the install-day event to one send per user.
                if (day == 0 && !_statStore.GetOutOfCoinsEventSent(_authorizationHolder.UserId))
                {
                    _statStore.SetOutOfCoinsEventSent(_authorizationHolder.UserId);
                    _analytics.TrackEvent(new OutOfCoinsEvent());
                }
            }

            if (await TryShowCompensation(operationContext).ConfigureAwait(false))
            {
                return;
            }
            
            string popupVersionsValue = _clientProperties.Get("notEnoughCoins.popupType", "BuyCoins");
            Log.Info("notEnoughCoins.popupType: " + popupVersionsValue);

            // Unlike NotEnoughBalanceAction, every listed kind is used here, in order; a name that
            // is not a PopupVersion makes Enum.Parse throw.
            List<PopupVersion> popupVersions = popupVersionsValue.Split(',').Select(p => Enum.Parse(typeof(PopupVersion), p, true)).Cast<PopupVersion>().ToList();

            for (int i = 0; i < popupVersions.Count; i++)
            {
                var popupVersion = popupVersions[i];
                // An enabled piggy bank runs its own flow and skips the rest of this pass; a
                // disabled one is treated as PaymentPage below.
                if (popupVersion == PopupVersion.PiggyBank)
                {
                    if (_piggyBankManager.Enabled)
                    {
                        var piggyBankContext = await _flowCoordinator.ExecuteFlow(
                            new FlowDescription("show_piggy_bank",
                                new FlowActionDescription("show_piggy_bank"))).ConfigureAwait(false);
                        if (IsButtonPressed(piggyBankContext))
                        {
                            break;
                        }
                        continue;
                    }
                    
                    // E.g. "PiggyBank,VideoAds" with piggy bank off shows the shop first, then the
                    // VideoAds popup if the shop reports no press.
                    popupVersion = PopupVersion.PaymentPage;
                }

                if (popupVersion == PopupVersion.PaymentPage)
                {
                    var context = await _flowCoordinator.ShowShop(PaymentPageInitiator.NotEnoughCoins).ConfigureAwait(false);
                    if (IsButtonPressed(context))
                    {
                        break;
                    }        
                }
                else
                {
                    // The requested kind travels in Params, where NotEnoughBalanceAction reads it
                    // instead of the client property.
                    var paramsDictionary = new Dictionary<string, object>
                    {
                        {"popupVersion", popupVersion}
                    };

                    var context = await _flowCoordinator.ExecuteFlow(
                        new FlowDescription("notEnoughBalance", new FlowActionDescription("notEnoughBalance",
                            clientServerDiscrepancyDetected ? "clientServerDiscrepancy" : null, null, paramsDictionary))).ConfigureAwait(false);

                    if (IsButtonPressed(context))
                    {
                        break;
                    }
                }
            }
        }

        private bool IsButtonPressed(FlowContext context)
        {
            // A flow that never set the key counts as not pressed.
            return context.Data.ContainsKey("buttonPressed") ? (bool)context.Data["buttonPressed"] : false;
        }

        private async Task<bool> TryShowCompensation(IOperationContext operationContext)
        {
            // Unless multiple compensations are allowed, one earlier not-enough-balance event
            // stored for the user skips compensations for good.
            if (!_clientProperties.Get("notEnoughBalance.allowMultipleNotEnoughBalanceCompensations", false) && _storedProperties.GetClientProperty("notEnoughBalance.notEnoughBalanceHappened", false))
            {
                return false;
            }
            
            // The spinner stays up only while compensations are set up, not during trigger
            // handling.
            using (operationContext.ViewContext.SpinningSection())
            {
                // When the compensation service already started setup, its task is awaited instead
                // of running init a second time.
                if (_notEnoughBalanceCompensationService.CompensationRequested)
                {
                    await _notEnoughBalanceCompensationService.WaitForCompensationSetUpTask().ConfigureAwait(false);
                }
                else
                {
                    await operationContext.StartOperation<InitCompensationsOperation>().ConfigureAwait(false);
                }
            }
            
            // The flag asks the trigger handler to return true when any compensation was
            // processed, which ends HandleNotEnoughBalance.
            var handled = await _universalTriggerHandler.HandleTrigger(Trigger.OnNotEnoughCoins, new Dictionary<string, object>()
            {
                {"returnTrueIfAnyCompensationProcessed", true}
            }).ConfigureAwait(false);
            
            // Saved after every attempt that got past the gate above, whether or not a
            // compensation was handled.
            await _storedProperties.SaveProperty("notEnoughBalance.notEnoughBalanceHappened", true.ToString(), BelongsTo.User)
                .ConfigureAwait(false);

            return handled;
        }
    }
}
