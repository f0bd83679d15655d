/*
 * Decides at login whether to start the BeSocial connect operation, through a chain of
 * early-return gates: stand-alone authorization with no pending lobby tutorial steps, Login among
 * the configured triggers, the user's level, and a trigger count condition. The count comes from
 * the per-user Login trigger counter, and the thresholds come from client properties keyed for
 * Login and for defaults.
 */
using System.Linq;
using System.Threading.Tasks;

using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.BeSocial;
using Solrivex.Features.BeSocial.UI;
using Solrivex.Features.Triggers;
using Solrivex.Features.Triggers.Services;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Features.Login.Initialization;
using Solrivex.Shared.Utils;
using Solrivex.FeaturePlugins.GabyTutorial;

namespace Solrivex.Lobby.Flow.Actions
{
    [FlowAction("fb_connect")]
    public class FbConnectAction : IFlowAction
    {
        private readonly UniversalTriggerCounter _triggerCounter;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IClientProperties _clientProperties;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IGabyTutorialManager _gabyTutorialManager;

        public FbConnectAction(UniversalTriggerCounter triggerCounter, 
            IAuthorizationHolder authorizationHolder, 
            IClientProperties clientProperties,
            IUserInfoHolder userInfoHolder, 
            IGabyTutorialManager gabyTutorialManager)
        {
            _triggerCounter = triggerCounter;
            _authorizationHolder = authorizationHolder;
            _clientProperties = clientProperties;
            _userInfoHolder = userInfoHolder;
            _gabyTutorialManager = gabyTutorialManager;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            // && binds tighter than ||, so this returns when the app is not stand-alone, or when
            // the tutorial should show and still has uncompleted lobby steps.
            if (!_authorizationHolder.IsStandAlone|| _gabyTutorialManager.ShouldShowTutorial() && _gabyTutorialManager.GetUncompletedStepsForLocations(new [] { "lobby" }).Any())
            {
                return;
            }
                
            var triggerCounter = _triggerCounter.Get(Trigger.Login);
            var count = triggerCounter.PerUser;

            // With no configured list, the default triggers are Login, BackToLobby and OnNotEnoughCoins,
            // joined with commas.
            var defaultTriggers = string.Join(",",
                (new[]
                {
                    Trigger.Login,
                    Trigger.BackToLobby,
                    Trigger.OnNotEnoughCoins
                }).Select(t => t.ToString()));

            var triggers = _clientProperties.Get("fconnect.triggers", defaultTriggers);
            // This is a substring check on the comma-joined setting, not a split of it; with the
            // default list, Login is present and the check passes.
            if (!triggers.Contains(Trigger.Login.ToString()))
            {
                return;
            }

            var conditionKeys = BeSocialConstants.ClientProperties.Conditions(Trigger.Login.ToString());
            var defaultKeys = BeSocialConstants.ClientProperties.DefaultConditions();

            // Each threshold is read with a fallback value plus the Login-specific and default
            // condition keys; minLevel falls back to 3.
            var minLevel = _clientProperties.GetBackTracking(
                3,
                conditionKeys.MinLevel,
                defaultKeys.MinLevel);

            // Example: with minLevel 3, a level 2 user gets no prompt, while a level 3 user goes
            // on to the count check.
            if (minLevel > _userInfoHolder.User.Level)
            {
                return;
            }

            var list = _clientProperties.GetBackTracking(
                "",
                conditionKeys.List,
                defaultKeys.List);
            var min = _clientProperties.GetBackTracking(
                1,
                conditionKeys.Min,
                defaultKeys.Min);
            var each = _clientProperties.GetBackTracking(
                1,
                conditionKeys.Each,
                defaultKeys.Each);

            // The per-user Login count is tested against the list, min and each values, whose
            // fallbacks are empty, 1 and 1.
            if (!TriggerHelper.CheckCondition(count, list, min, each))
            {
                return;
            }

            await environment.Context.StartOperation<BeSocialOperation>(Trigger.Login.GetDescription()).ConfigureAwait(false);
        }
    }
}
