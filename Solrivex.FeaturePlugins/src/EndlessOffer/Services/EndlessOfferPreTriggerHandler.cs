/*
 * Decides whether a trigger should activate the endless offer, and activates it at most once per
 * campaign/config key. WillBeTriggered checks several things in turn: the trigger is mapped, the
 * feature is enabled with time remaining, the current campaign has no "endless_offer" element, a
 * state is loaded, and the state has a trigger param whose ActionType matches. HandleTrigger
 * repeats these checks, returns false if the offer's key is already stored as activated, and
 * otherwise saves the activation and returns true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Features.Common;
using Solrivex.Features.Login.Initialization;
using Solrivex.Features.Triggers.Services;
using Solrivex.Network.Api.EndlessPersonalOffer.Dto;
using MetroLog;

namespace Solrivex.FeaturePlugins.EndlessOffer.Services
{
    public class EndlessOfferPreTriggerHandler : IPredictableTriggerHandler
    {
        public const string OnLogin = "on_login";
        public const string EndlessOffer = "endless_offer";
        
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<EndlessOfferPreTriggerHandler>();
        
        private readonly IContextHolder _contextHolder;
        private readonly IEndlessOfferManager _featureManager;
        private readonly ICampaignHolder _campaignHolder;

        /// <summary>
        /// Maps triggers to the ActionType values found in the state's TriggerParams; only Login is
        /// mapped, so every other trigger is rejected.
        /// </summary>
        private readonly Dictionary<Trigger, string> _triggerToAppearanceLocation = new Dictionary<Trigger, string>
        {
            {Trigger.Login, OnLogin},
        };

        public EndlessOfferPreTriggerHandler(IContextHolder contextHolder, IEndlessOfferManager featureManager, ICampaignHolder campaignHolder)
        {
            _contextHolder = contextHolder;
            _featureManager = featureManager;
            _campaignHolder = campaignHolder;
        }

        /// <summary>
        /// Returns true only when this call performed the activation. Any exception is logged and
        /// reported as false.
        /// </summary>
        public async Task<bool> HandleTrigger(Trigger trigger, IDictionary<string, object> triggerParams = null, IExecutionEnvironment environment = null)
        {
            try
            {
                var canBeStarted = await WillBeTriggered(trigger, triggerParams, environment);

                if (!canBeStarted) return false;
                
                var state = _featureManager.State;
                if (state is null) return false;
                
                var isActivatedEndlessOffer = _featureManager.IsEndlessOfferActivated(state);
                // ActivateEndlessOffer stores the key that this check reads, so a second login for
                // the same campaign/config stops here.
                if (isActivatedEndlessOffer) return false;
                
                  await _featureManager.ActivateEndlessOffer(state).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                Log.Error("Error during showing EndlessOfferPreTriggerHandler", e);
                return false;
            }

            return true;
        }

        public async Task<bool> WillBeTriggered(Trigger trigger, IDictionary<string, object> triggerParams = null, IExecutionEnvironment environment = null)
        {
            try
            {
                if (!_triggerToAppearanceLocation.ContainsKey(trigger)) return false;
                // TimeToEnd is Zero when there is no state or no positive end value, so those
                // cases are also rejected here.
                if (!_featureManager.Enabled
                    || _featureManager.TimeToEnd <= TimeSpan.Zero) return false;
                
                // An offer that already appears as an "endless_offer" element of the current
                // campaign is left to that campaign and is not triggered here.
                if (_campaignHolder.Campaign?.CampaignElements != null && _campaignHolder.Campaign.CampaignElements.Count > 0)
                {
                    var campaignElement = _campaignHolder.Campaign.CampaignElements.FirstOrDefault(p => p.Type == EndlessOffer);
                    var endlessOfferIsInCampaign = campaignElement is not null;
                    if (endlessOfferIsInCampaign) return false;
                }

                var state = _featureManager.State;
                if (state is null) return false;

                var offerTrigger = _triggerToAppearanceLocation[trigger];
                // A state without a trigger param for "on_login" does not fire on login.
                var triggerParam = state.TriggerParams.FirstOrDefault(p => p.ActionType == offerTrigger);
                if (triggerParam is null) return false;
            }
            catch (Exception e)
            {
                Log.Error("Error during check EndlessOfferPreTriggerHandler conditions", e);
            }

            return true;
        }
    }
}
