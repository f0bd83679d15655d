/*
 * Flow action bound to inapp_out_of_coins that picks the in-app messages to build when the player
 * runs short of coins. It overrides the base's message lookup to take the manager's trigger
 * in-apps at the on_not_enough_coins location. Only messages whose show_inapp parameter is absent
 * or exactly true are kept. The rest of building is left to InAppBuildingActionBase.
 */
using Pulse;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Flows;
using Solrivex.Network.Api.Inapp.Dto;
using Solrivex.Common.Services;
using Solrivex.Features.Inapps.Services;
using Solrivex.Features.Triggers.Services;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Features.Inapps.Actions
{
    using Autofac;

    [FlowAction("inapp_out_of_coins")]
    public class OutOfCoinsInappsAction : InAppBuildingActionBase
    {
        private readonly UniversalTriggerCounter _triggerCounters;

        public OutOfCoinsInappsAction(FlowActionDescription description, FlowContext flowContext, ILifetimeScope scope, IClientProperties clientProperties, IInAppManager inAppManager, UniversalTriggerCounter triggerCounters) : 
            base(description, flowContext, scope, clientProperties, inAppManager)
        {
            _triggerCounters = triggerCounters;
        }

        // Overrided because we want to build out of coins message by trigger settings
        protected override IEnumerable<InAppMessageDTO> GetInAppMessages(FlowActionDescription actionDescription)
        {
            // The actionDescription argument is not consulted. The filtered set is materialised
            // with ToList before it is returned.
            var inAppMessages = Manager.GetTriggerInapps()
                .Where(p => p.AppearanceLocation == "on_not_enough_coins")
                .Where(FilterShowInApps)
                .ToList();
            
            return inAppMessages;
        }

        private bool FilterShowInApps(InAppMessageDTO inApp)
        {
            var keyValueActionParam = inApp.ActionParams.FirstOrDefault(p => p.Key == "show_inapp");

            // The comparison is case-sensitive: show_inapp=false or True excludes the message, and
            // no show_inapp entry includes it. Only the first show_inapp entry is checked.
            return keyValueActionParam == null || keyValueActionParam.Value == "true";
        }
    }
}
