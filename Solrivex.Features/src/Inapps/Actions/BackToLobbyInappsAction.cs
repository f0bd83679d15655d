/*
 * Builds popup actions for the return to the lobby. It takes the manager's trigger in-apps placed
 * at "back_to_lobby" and keeps those whose list/min/each/ends_with condition matches the
 * per-session back-to-lobby counter. It then drops any in-app whose "show_inapp" parameter is
 * present and not "true". The base class filters what is left and wraps each message in an
 * InAppAction.
 */
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.Inapps.Services;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Features.Triggers.Services;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.Features.Inapps.Actions
{
    [FlowAction("inapp_back_to_lobby")]
    public class BackToLobbyInappsAction : InAppBuildingActionBase
    {
        private readonly UniversalTriggerCounter _triggerCounters;

        public BackToLobbyInappsAction(FlowActionDescription description, FlowContext flowContext, ILifetimeScope scope,
            IClientProperties clientProperties, IInAppManager inAppManager, UniversalTriggerCounter triggerCounters) : base(description, flowContext, scope, clientProperties, inAppManager)
        {
            _triggerCounters = triggerCounters;
        }

        protected override IEnumerable<InAppMessageDTO> GetInAppMessages(FlowActionDescription actionDescription)
        {
            // The counter is fetched once per call, so every candidate is checked against the same
            // PerSession value.
            var triggerCounter = _triggerCounters.Get(Triggers.Services.Trigger.BackToLobby);
            // When an in-app lacks a parameter, the defaults "", 0, 0 and -1 are passed in its
            // place. ToList runs the whole filter chain here, once.
            var inappsToShow = Manager.GetTriggerInapps()
                    .Where(inapp => inapp.AppearanceLocation == "back_to_lobby")
                    .Where(inapp => InAppTriggerHandler.CheckCondition(triggerCounter.PerSession,
                        list: inapp.TryGetParam("list", ""),
                        min: inapp.TryGetParam("min", 0),
                        each: inapp.TryGetParam("each", 0),
                        endWith: inapp.TryGetParam("ends_with", -1)))
                    .Where(FilterShowInApps)
                    .ToList();
            return inappsToShow;
        }

        /// <summary>
        /// An absent "show_inapp" shows the in-app. The comparison is exact and case-sensitive, so
        /// "True" or "1" hides it.
        /// </summary>
        private bool FilterShowInApps(InAppMessageDTO inApp)
        {
            var showInAppParam = inApp.ActionParams.FirstOrDefault(p => p.Key == "show_inapp");
            return showInAppParam == null || showInAppParam.Value == "true";
        }
    }
}
