/*
 * Decides whether a trigger should show the endless offer popup, and shows it when it should. Four
 * triggers map to appearance-location names. A trigger passes only if the feature is enabled, time
 * remains, the state exists and the state has parameters for that location. Session counters, when
 * supplied, are then checked against the list, min and each parameters. HandleTrigger runs this
 * check and then starts EndlessOfferPopupOperation in the given environment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Features.Common;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Features.Triggers.Services;
using MetroLog;

namespace Solrivex.FeaturePlugins.EndlessOffer.Services
{
    public class EndlessOfferTriggerHandler : IPredictableTriggerHandler
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<EndlessOfferTriggerHandler>();
        
        public const string OnLogin = "on_login";
        public const string OnLevelUp = "on_level_up";
        public const string BackToLobby = "back_to_lobby";
        public const string OnClosePaymentPage = "on_close_payment_page";
        
        /// <summary>
        /// Keys looked up in a trigger parameter's ActionParams; their values are handed to
        /// TriggerHelper.CheckCondition.
        /// </summary>
        public const string Each = "each";
        public const string List = "list";
        public const string Min = "min";

        private readonly IContextHolder _contextHolder;
        private readonly IEndlessOfferManager _featureManager;
        /// <summary>
        /// Any trigger missing from this map is rejected at once by WillBeTriggered.
        /// </summary>
        private readonly Dictionary<Trigger, string> _triggerToAppearanceLocation = new Dictionary<Trigger, string>()
        {
            {Trigger.BackToLobby, BackToLobby},
            {Trigger.Login, OnLogin},
            { Trigger.LevelUp, OnLevelUp },
            { Trigger.OnClosePP, OnClosePaymentPage }
        };

        public EndlessOfferTriggerHandler(IContextHolder contextHolder, IEndlessOfferManager featureManager)
        {
            _contextHolder = contextHolder;
            _featureManager = featureManager;
        }

        /// <summary>
        /// Any exception from the check or from starting the popup is logged and turns into false.
        /// A true result only means that TryStartInEnvironment completed without throwing.
        /// </summary>
        public async Task<bool> HandleTrigger(Trigger trigger, IDictionary<string, object> triggerParams = null, IExecutionEnvironment environment = null)
        {
            try
            {
                var canBeStarted = await this.WillBeTriggered(trigger, triggerParams, environment);
                if(!canBeStarted)
                    return false;

                await this._contextHolder.RootContext.TryStartInEnvironment<UI.EndlessOfferPopupOperation>(environment)
                    .ConfigureAwait(false);
            }
            catch (Exception e)
            {
                Log.Error("Error during showing EndlessOfferPopupOperation", e);
                return false;
            }

            return true;
        }

        public Task<bool> WillBeTriggered(Trigger trigger, IDictionary<string, object> triggerParams = null, IExecutionEnvironment environment = null)
        {
            try
            {
                if (!_triggerToAppearanceLocation.ContainsKey(trigger))
                    return Task.FromResult(false);
        
                // A TimeToEnd of zero or less counts as expired even while the feature is enabled.
                if (!_featureManager.Enabled || _featureManager.TimeToEnd <= TimeSpan.Zero)
                    return Task.FromResult(false);
                
                var state = _featureManager.State;
                if (state == null)
                    return Task.FromResult(false);

                var offerTrigger = _triggerToAppearanceLocation[trigger];
                // Only the first parameter set whose ActionType equals the mapped location is
                // used.
                var triggerParam = state.TriggerParams.FirstOrDefault(p => p.ActionType == offerTrigger);
                if (triggerParam == null)
                    return Task.FromResult(false);

                // With no "counters" entry, or with no triggerParams at all, the trigger passes
                // without any counter checks.
                var counterKey = triggerParams?.Keys.FirstOrDefault(p => p == "counters");
                if (counterKey == null)
                    return Task.FromResult(true);

                // A "counters" value of another type or null is logged, but the trigger still
                // passes.
                var counter = triggerParams[counterKey] as TriggerCounter;
                if (counter == null)
                {
                    Log.Error("WillBeTriggered: counter can't be null");
                    return Task.FromResult(true);
                }

                var list = triggerParam.ActionParams.FirstOrDefault(p=> p.Key == List)?.Value ?? string.Empty;
                string minStr = triggerParam.ActionParams.FirstOrDefault(p => p.Key == Min)?.Value ?? string.Empty;
                string eachStr = triggerParam.ActionParams.FirstOrDefault(p => p.Key == Each)?.Value ?? string.Empty;

                // A missing or non-numeric value leaves 0. For example, min "3" with each absent
                // gives min 3 and each 0.
                int.TryParse(minStr, out var min);
                int.TryParse(eachStr, out var each);

                return Task.FromResult(TriggerHelper.CheckCondition(counter.PerSession, list, min, each));
            }
            catch (Exception e)
            {
                Log.Error("Error during check EndlessOfferPopupOperation conditions", e);
            }

            // Reached only through the catch, so an error during the check allows the trigger,
            // while the same error in HandleTrigger returns false.
            return Task.FromResult(true);
        }
    }
}
