/*
 * Selects campaign in-apps for the generic "inapp" flow action. SubType narrows them: "no_action"
 * keeps unrecognised actions, "STANDARD_ORDER" sorts them, and any other value keeps exact action
 * matches. A description Id keeps the message whose id string equals it; without one, only
 * "on_login" messages remain. The login-counter and campaign checks come last, and the base class
 * filters further and wraps each message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.Inapps.Services;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.Features.Inapps.Actions
{
    [FlowAction("inapp")]
    public class InAppBuildingAction : InAppBuildingActionBase
    {
        /// <summary>
        /// Position in this array is the sort rank, and it also defines which actions count as
        /// known.
        /// </summary>
        private readonly string[] _standardOrder = new[]
        {
            "open_store",
            "open_browser",
            "open_payment",
            "open_gift",
            "share_video",
            "continuous_purchase", 
            "no_action",
            "open_invites",
            "open_machine",
            "open_profile",
        };

        public InAppBuildingAction(FlowActionDescription description, FlowContext flowContext, ILifetimeScope scope,
            IClientProperties clientProperties, IInAppManager inAppManager) : base(description, flowContext, scope, clientProperties, inAppManager)
        {
        }


        protected override IEnumerable<InAppMessageDTO> GetInAppMessages(FlowActionDescription actionDescription)
        {
            var inappsToShow = Manager.GetCampaignInapps();
            if (actionDescription.SubType != null)
            {
                if (actionDescription.SubType == "no_action") // show unknown messages
                {
                    inappsToShow = inappsToShow.Where(IsUnknownMessage).ToList();
                }
                else if (actionDescription.SubType == "STANDARD_ORDER") // sort by standard order
                {
                    // OrderBy is stable, so messages of equal rank keep the manager's order.
                    inappsToShow = inappsToShow.OrderBy(GetStandardOrderIndex).ToList();
                }
                else // show only certain inapp
                {
                    inappsToShow = inappsToShow.Where(msg => msg.Action == actionDescription.SubType).ToList();
                }
            }
            if (actionDescription.Id != null)
            {
                // The id is compared as text. "42" matches an in-app with id 42, but " 42" does
                // not.
                inappsToShow = inappsToShow.Where(msg => msg.Id.ToString() == actionDescription.Id).ToList();
            }
            else
            {
                // Without an Id, only "on_login" messages are offered, whatever the SubType.
                inappsToShow = inappsToShow.Where(inapp => inapp.AppearanceLocation == "on_login").ToList();                
            }
            inappsToShow = inappsToShow.Where(inapp => Manager.CheckLoginCounter(inapp)).ToList();
            return inappsToShow.Where(inapp => Manager.NeedShowInCampaign(inapp)).ToList();
        }

        private int GetStandardOrderIndex(InAppMessageDTO msg)
        {
            // Unknown actions share the "no_action" rank. For example, "open_gift" ranks 3, while
            // an unrecognised action ranks 6 alongside "no_action", ahead of "open_invites" at 7.
            return IsUnknownMessage(msg) ? Array.IndexOf(_standardOrder, "no_action") : Array.IndexOf(_standardOrder, msg.Action);
        }

        private bool IsUnknownMessage(InAppMessageDTO arg)
        {
            return !_standardOrder.Contains(arg.Action);
        }
    }
}
