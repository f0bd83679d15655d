/*
 * Builds popup actions for an explicit, comma-separated list of in-app ids given as the
 * description Id. It keeps the manager's in-apps whose id is listed and whose "show_inapp" is
 * absent or "true". Output order follows Manager.InApps, not the order of the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.Inapps;
using Solrivex.Features.Inapps.Services;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.Features.Inapps.Actions
{
    [FlowAction("inapp_list")]
    public class InAppListAction : InAppBuildingActionBase
    {
        public InAppListAction(FlowActionDescription description, FlowContext flowContext, ILifetimeScope scope,
            IClientProperties clientProperties, IInAppManager inAppManager) : base(description, flowContext, scope, clientProperties, inAppManager)
        {
        }

        protected override IEnumerable<InAppMessageDTO> GetInAppMessages(FlowActionDescription actionDescription)
        {
            var ids = GetIds(actionDescription);
            var inappsToShow = Manager.InApps
                .Where(inapp => ids.Contains(inapp.Id.GetValueOrDefault()))
                .Where(FilterShowInApps);
            return inappsToShow;
        }

        private bool FilterShowInApps(InAppMessageDTO inApp)
        {
            var showInAppParam = inApp.ActionParams.FirstOrDefault(p => p.Key == "show_inapp");
            return showInAppParam == null || showInAppParam.Value == "true";
        }

        private List<int> GetIds(FlowActionDescription flowActionDescription)
        {
            var idsString = flowActionDescription.Id;
            var ids = new List<int>();
            if (idsString != null)
            {
                // Parsing is all or nothing. "12,15" gives [12, 15], but "12,x" throws inside the
                // try and leaves the list empty, so nothing is shown.
                try
                {
                    ids = idsString.Split(',').Select(s => Convert.ToInt32(s)).ToList();
                }
                catch {}
            }
            return ids;
        }
    }
}
