/*
 * Decides, for gameplay triggers such as level-ups, big wins and entering the high roller room,
 * whether a personal offer reacts, and records the trigger with the personal offers manager. Both
 * public methods first resolve the Trigger to a TriggerType and return false on Unknown or on a
 * locked trigger. WillBeTriggered then only asks the manager whether any offer for that type
 * passes its conditions, while HandleTrigger logs the trigger and returns whether an offer was
 * displayed. Logging goes straight to the manager when an execution environment is given, and
 * otherwise through a flow run by the flow coordinator.
 */
using Solrivex.Common.Flows;
using Solrivex.Features.Triggers.Services;
using System.Linq;
using System;
using Solrivex.Network.Api.Payment.Dto;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace Solrivex.Features.PersonalOffers.Services
{
    public class PoTriggerHandler : IPredictableTriggerHandler
    {
        private readonly IPersonalOffersManager _personalOfferManager;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IPersonalOfferLockConfiguration _personalOfferLockConfiguration;

        public PoTriggerHandler(
            IPersonalOffersManager personalOfferManager,
            IFlowCoordinator flowCoordinator,
            IPersonalOfferLockConfiguration personalOfferLockConfiguration)
        {
            _personalOfferManager = personalOfferManager;
            _flowCoordinator = flowCoordinator;
            _personalOfferLockConfiguration = personalOfferLockConfiguration;
        }

        public async Task<bool> HandleTrigger(
            Trigger trigger, IDictionary<string, object> triggerParams = null, IExecutionEnvironment environment = null)
        {
            var triggerType = GetTriggerType(trigger, triggerParams);

            if (triggerType == TriggerType.Unknown)
            {
                return false;
            }

            // The lock list is checked with the Trigger as passed in, not the win tier
            // GetTriggerType resolves, because that method reassigns only its own copy; locking
            // BigWin therefore blocks every win reported as BigWin.
            if (_personalOfferLockConfiguration.LockedTriggers.Contains(trigger))
            {
                return false;
            }

            // Optional counter supplied by the caller under the "counters" key; a missing key,
            // null parameters or a value of another type leave it null.
            var externalTriggerCounter =
                triggerParams?.ContainsKey("counters") == true
                && triggerParams["counters"] is TriggerCounter counter
                    ? counter
                    : null;

            return await LogTrigger(environment, externalTriggerCounter, triggerType, triggerParams).ConfigureAwait(false);
        }

        /// <summary>
        /// Same guards as HandleTrigger, but nothing is logged: returns true only if at least one
        /// offer registered for the resolved type passes the manager's condition check.
        /// </summary>
        public async Task<bool> WillBeTriggered(
            Trigger trigger, IDictionary<string, object> triggerParams = null, IExecutionEnvironment environment = null)
        {
            var triggerType = GetTriggerType(trigger, triggerParams);

            if (triggerType == TriggerType.Unknown)
            {
                return false;
            }

            if (_personalOfferLockConfiguration.LockedTriggers.Contains(trigger))
            {
                return false;
            }

            var externalTriggerCounter =
                triggerParams?.ContainsKey("counters") == true
                && triggerParams["counters"] is TriggerCounter counter
                    ? counter
                    : null;

            return _personalOfferManager
                .GetByTriggers(new[] { triggerType })
                .Any(po => _personalOfferManager.CheckTriggerConditions(po, externalTriggerCounter, triggerType, triggerParams));
        }

        private TriggerType GetTriggerType(Trigger trigger, IDictionary<string, object> triggerParams = null)
        {
            // Big wins carry their actual tier in triggerParams["big_win_name"], which must be
            // present and hold a Trigger; for example BigWin with big_win_name set to MegaWin
            // resolves to OnMegaWin.
            if (trigger == Trigger.BigWin || trigger == Trigger.FreeSpinsBigWin)
            {
                trigger = (Trigger) triggerParams["big_win_name"];
            }

            switch (trigger)
            {
                case Trigger.FinishPurchasePerUser:
                    return TriggerType.OnFinishPurchasePerUser;
                case Trigger.FinishPurchasePerCampaign:
                    return TriggerType.OnFinishPurchasePerCampaign;
                case Trigger.BigWin:
                    return TriggerType.OnBigWin;
                case Trigger.FreeSpinsBigWin:
                    return TriggerType.OnFreeSpinsBigWin;
                case Trigger.MegaWin:
                    return TriggerType.OnMegaWin;
                case Trigger.FreeSpinsMegaWin:
                    return TriggerType.OnFreeSpinsMegaWin;
                case Trigger.EpicWin:
                    return TriggerType.OnEpicWin;
                case Trigger.FreeSpinsEpicWin:
                    return TriggerType.OnFreeSpinsEpicWin;
                // Unlocking machines is handled as a level-up.
                case Trigger.LevelUp:
                case Trigger.UnlockMachines:
                    return TriggerType.OnLevelUp;
                case Trigger.EnterHighRollerRoom:
                    return TriggerType.OnEnterHighRollerRoom;
            }

            // Every Trigger without a case lands here, which makes both public methods return
            // false.
            return TriggerType.Unknown;
        }

        private async Task<bool> LogTrigger(
            IExecutionEnvironment environment, TriggerCounter externalTriggerCounter, TriggerType trigger, IDictionary<string, object> triggerParams)
        {
            // With an environment the manager is called directly with that environment's context,
            // and the answer is the result's WasDisplayed.
            if (environment != null)
            {
                var res = await _personalOfferManager
                    .LogTrigger(
                        trigger,
                        environment.Context,
                        true,
                        externalTriggerCounter,
                        triggerParams,
                        false).ConfigureAwait(false);

                return res.WasDisplayed;
            }

            // Without an environment the trigger is sent as a LogPoTrigger action in a
            // personal_offer flow, passing the enum member name (for example "OnMegaWin", not
            // "on_mega_win"); parameters are copied into a new dictionary, and null becomes an
            // empty one.
            var flow = new FlowDescription(
               "personal_offer",
               new FlowActionDescription("LogPoTrigger", trigger.ToString()).WithParams(
                   (triggerParams ?? new Dictionary<string, object>()).ToDictionary(pair => pair.Key, pair => pair.Value)));

            var flowContext = await _flowCoordinator.ExecuteFlow(flow).ConfigureAwait(false);

            // A null flow context is reported as no offer displayed.
            if (flowContext == null)
            {
                return false;
            }

            // The flow is expected to store a PoTriggerResult under "LogTriggerResult"; if the key
            // is absent the result is false.
            return flowContext.Data.ContainsKey("LogTriggerResult")
                   && ((PoTriggerResult) flowContext.Data["LogTriggerResult"]).WasDisplayed;
        }
    }
}
