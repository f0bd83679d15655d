/*
 * Decides which handler names, in priority order, should react to each trigger. When a client
 * property exists for a trigger, it replaces the built-in list entirely. Otherwise a table filled
 * once in the constructor is used. UniversalTriggerHandler maps the returned names to registered
 * TriggerAction entries and tries them in this order, so list order is handler priority.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Shared.Utils;
using static Solrivex.Features.Triggers.TriggerConstants.HandlerNames;

namespace Solrivex.Features.Triggers.Services
{
    // Inside the namespace, so the handler names win over the namespaces RateUs and
    // Compensations of Solrivex.Features.
    using static Solrivex.Features.Triggers.TriggerConstants.HandlerNames;

    public class TriggerConfiguration : ITriggerConfiguration
    {
        private readonly IClientProperties _clientProperties;
        /// <summary>
        /// Filled by InitDefaultActions during construction. The lists are shared between triggers
        /// and returned as they are, so callers must treat them as read-only.
        /// </summary>
        private Dictionary<Trigger, List<string>> _defaultActions;

        public TriggerConfiguration(IClientProperties clientProperties)
        {
            _clientProperties = clientProperties;
            InitDefaultActions();
        }

        /// <summary>
        /// Several triggers point at the same list instance; for example, the three purchase
        /// triggers all use inAppActions, so a change to one list shows up for every trigger that
        /// uses it.
        /// </summary>
        private void InitDefaultActions()
        {
            var losePlatformActions = new List<string>{FConnect, RateUs, AdvancedRateUs };
            var winPlatformActions = new List<string>{FConnect, InApp, AdvancedRateUs };

            var coinOnlyPlatformActions = new List<string>{InApp, AdvancedRateUs };
            var socialOnlyPlatformActions = new List<string>{FConnect, AdvancedRateUs };

            var universalActions = new List<string> { Compensations, PersonalOffer, FConnect, RateUs, InApp, AdvancedRateUs };
            var universalEndlessOfferActions = new List<string> { Compensations, "contestsLeaderboard", PersonalOffer, FConnect, RateUs, InApp, AdvancedRateUs, TriggerConstants.HandlerNames.EndlessOffer };

            var offerActions = new List<string> {PersonalOffer, FConnect, RateUs};
            var poActions = new List<string> { PersonalOffer, InApp };
            var inAppActions = new List<string> { PersonalOffer, InApp };
            var coinsActions = new List<string> { Compensations, InApp };
            var crmActions = new List<string> {ProgressionCrm};

            var onClosePoActions = new List<string> { Compensations };
            var compensateActions = new List<string> { Compensations };
            var endlessOfferActions = new List<string> { TriggerConstants.HandlerNames.EndlessOffer, Compensations };
            var onClosePPActions = new List<string> { TriggerConstants.HandlerNames.EndlessOffer };

            // Triggers not listed here get an empty list from GetDefaultAction, which means no
            // handler runs unless a client property names some.
            _defaultActions = new Dictionary<Trigger, List<string>>()
            {
                { Trigger.FinishPurchasePerUser, inAppActions },
                { Trigger.FinishPurchasePerCampaign, inAppActions },
                { Trigger.FinishPurchasePerCampaignCoinsOnly, inAppActions },

                { Trigger.BigWin, universalActions },
                { Trigger.FreeSpinsBigWin, universalActions },
                { Trigger.MegaWin, universalActions },
                { Trigger.FreeSpinsMegaWin, universalActions },
                { Trigger.EpicWin, universalActions },
                { Trigger.FreeSpinsEpicWin, universalActions },

                { Trigger.FreeSpins, losePlatformActions },
                { Trigger.LevelUp, universalEndlessOfferActions },

                { Trigger.ChallengeWin, winPlatformActions },
                { Trigger.ContestWin, socialOnlyPlatformActions },

                { Trigger.MegaHourlyBonus, coinOnlyPlatformActions },

                { Trigger.UnlockMachines, offerActions },
                { Trigger.VipTierUp, coinsActions},
                { Trigger.CrmCampaignGoalsAchieved, crmActions},
                { Trigger.CrmCampaignEnded, crmActions},
                { Trigger.Compensation, compensateActions},
                { Trigger.OnClosePO, onClosePoActions},
                { Trigger.OnClosePiggy, onClosePoActions},
                { Trigger.EnterHighRollerRoom, poActions},
                { Trigger.OnNotEnoughCoins, compensateActions},
                { Trigger.BackToLobby, endlessOfferActions},
                { Trigger.OnClosePP, onClosePPActions},
            };
        }

        public List<string> GetActionsForTrigger(Trigger trigger)
        {
            // The key is triggers.handlersConfig. followed by the trigger's description text.
            var par = TriggerConstants.ClientProperties.HandlersConfig(trigger.GetDescription());
            string policy = _clientProperties.Get<string>(par, null);
            // Only an absent property (null) falls back to the defaults. An empty or all-blank
            // string yields an empty list and so disables every handler for that trigger.
            if (policy == null)
                return GetDefaultAction(trigger);
            
            // Splits on commas, trims each piece and drops blanks: "inapp, rateUs,,fconnect" gives
            // inapp, rateUs, fconnect. Names are not checked here; unknown ones are dropped later
            // by UniversalTriggerHandler.
            var parts =
                (from act in policy.Split(',') let t = act.Trim() where !string.IsNullOrWhiteSpace(t) select t).ToList();
            return parts;
        }

        private List<string> GetDefaultAction(Trigger trigger)
        {
            // Unknown triggers get a fresh empty list rather than null.
            if (_defaultActions.ContainsKey(trigger))
                return _defaultActions[trigger];
            
            return new List<string>();
        }
    }
}
