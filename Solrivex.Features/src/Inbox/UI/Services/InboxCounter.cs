/*
 * Computes the inbox badge number by adding counts from separate sources: unseen inbox in-apps,
 * displayable compensations, unfinished bonuses, personal offers, a piggy bank entry, an ads
 * reward and per-feature counters resolved from the container. GetItemCount is synchronous, so it
 * blocks on the asynchronous piggy bank and closed in-app queries before it returns. When the
 * inbox flag is off, it returns zero without touching any source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.Features.Compensations.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Inapps.Services;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Features.VideoAds;
using Solrivex.Network;
using Solrivex.Network.Api;
using Autofac;
using Solrivex.Features.PiggyBank.Services;
using Solrivex.Features.HourlyBonus.Services;

namespace Solrivex.Features.Inbox.UI.Services
{
    public class InboxCounter : IInboxCounter
    {
        private readonly IClientProperties _clientProperties;
        private readonly IInAppManager _inAppManager;
        private readonly ICompensationHolder _compensationHolder;
        private readonly IUnplayedFeaturesHolder _unplayedFeaturesHolder;
        private readonly IAppState _appState;
        private readonly IPersonalOffersManager _personalOffersManager;
        private readonly IFeatureFactory _featureFactory;
        private readonly ILifetimeScope _lifetimeScope;
        private readonly IBonusService _bonusService;
        private readonly IPiggyBankManager _piggyBankManager;
        private readonly IInAppService _inappService;
        private readonly IAdsInAppService _adsInAppService;

        public InboxCounter(IClientProperties clientProperties, IInAppManager inAppManager, ICompensationHolder compensationHolder,
            IUnplayedFeaturesHolder unplayedFeaturesHolder, IAppState appState, IPersonalOffersManager personalOffersManager,
            IFeatureFactory featureFactory, ILifetimeScope lifetimeScope, IBonusService bonusService, IPiggyBankManager piggyBankManager,
            IInAppService inappService, IAdsInAppService adsInAppService)
        {
            _clientProperties = clientProperties;
            _inAppManager = inAppManager;
            _compensationHolder = compensationHolder;
            _unplayedFeaturesHolder = unplayedFeaturesHolder;
            _appState = appState;
            _personalOffersManager = personalOffersManager;
            _featureFactory = featureFactory;
            _lifetimeScope = lifetimeScope;
            _bonusService = bonusService;
            _piggyBankManager = piggyBankManager;
            _inappService = inappService;
            _adsInAppService = adsInAppService;
        }

        public int GetItemCount()
        {
            // If the property is missing, the default of true keeps the inbox counting.
            if (!_clientProperties.Get<bool>("features.inbox.enabled", true)) return 0;

            int count = 0;

            if (_inAppManager.InApps != null)
            {
                count += _inAppManager.GetUnseenInboxInApps().Count();
            }

            var compensations = _compensationHolder.GetAvailableCompensationsForDisplay();

            if (compensations != null)
            {
                // These are the purchase currencies of features that are switched off. A
                // compensation is kept only if at least one gift uses a currency outside this
                // list. For example, gifts in A and B with B disabled still count, gifts only in B
                // are dropped, and a compensation with no gifts is dropped because Any is false.
                var disabledCurrencies =
                    _featureFactory.GetFeatures()
                        .Where(f => f.IsEnabled(_clientProperties) == false && !string.IsNullOrEmpty(f.PurchaseCurrency))
                        .Select(f => f.PurchaseCurrency).ToList();

                compensations =
                    compensations.Where(c => c.Gifts.Any(g => !disabledCurrencies.Contains(g.CurrencyType))).ToList();

                count += compensations.Count;
            }

            var unfinishedFeatures = _unplayedFeaturesHolder.UnfinishedFsBonuses;
            // A bonus on the machine that is open now is skipped. Any other bonus counts if it has
            // a bonus type or a positive free spin count, and a null count is read as 0. A null
            // list adds nothing.
            count += unfinishedFeatures?.Count(feature =>
                         _appState.ActiveMachine != null && _appState.ActiveMachine.Id == feature.MachineId?.ToString()
                             ? false
                             : feature.BonusType != null || (feature.FreeSpinCount ?? 0) > 0) ?? 0;

            // Activation is checked against local time.
            if (_personalOffersManager.IsActiveOfferActivated(DateTime.Now))
            {
                if (_personalOffersManager.ActiveOffer.PersonalOffer.ShowInIndox == true)
                    count++;
            }

            bool canShowInboxItem = false;
            // The piggy bank query runs on a pool task and is awaited with Wait, so the caller
            // blocks until it finishes. Network, server and parse errors leave the flag false, so
            // that one item is omitted instead of the whole count failing. Any other exception
            // comes out of Wait as an AggregateException.
            var task = Task.Run(async () =>
            {
                try
                {
                    canShowInboxItem = await _piggyBankManager.CanShowInboxItem();
                }
                catch(NoInternetException)
                {
                }
                catch(ServerException)
                {
                }
                catch(ParseException)
                {
                }
            });
            task.Wait();
            if (canShowInboxItem)
            {
                count++;
            }

            List<Offer> offers = _personalOffersManager.GetActiveInboxOfferCollectionByTrigger(TriggerType.OnInbox);
            // The returned list is used without a null check.
            count += offers.Count;

            if (HasAdsInApp())
            {
                count++;
            }

            // Every feature that names a configuration type is included here, whatever its enabled
            // state.
            var enabledFeaturesInboxConfigurations = _featureFactory.GetFeatures().Where(e => e.InboxCountConfiguration != null);

            foreach (var feature in enabledFeaturesInboxConfigurations)
            {
                // If the type is not registered, or the instance does not implement
                // IFeatureInboxCountConfiguration, the feature adds nothing.
                _lifetimeScope.TryResolve(feature.InboxCountConfiguration, out var instance);

                if (instance is IFeatureInboxCountConfiguration config)
                {
                    count += config.Count;
                }
            }

            return count;
        }

        /// <summary>
        /// Adds at most one item. That needs an ads reward for the Inbox trigger and at least one
        /// available ads in-app whose id is not closed; a null id is compared as 0. The closed list
        /// is read with Result, which blocks the caller.
        /// </summary>
        private bool HasAdsInApp()
        {
            var closedInapps = _inappService.GetClosedInapps(false).Result;
            var availableAdsInapps = _adsInAppService.FindAvailableAdsInApps().Where(p => closedInapps.Contains(p.Id ?? 0) == false).ToList();
            return _adsInAppService.HasAdsInAppReward(AdsTrigger.Inbox) && availableAdsInapps.Count > 0;
        }
    }
}
