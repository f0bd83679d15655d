/*
 * Counts a trigger named by the action's subtype and may then show the active personal offer. The
 * count is taken on every run, before any other check. Nothing is shown when no offer is active,
 * or when an earlier action in the same flow already displayed one. Otherwise client properties
 * chosen by the subtype give a minimum, an interval and a list, and TriggerHelper tests the
 * session count against them. Only if that test passes is the offers manager asked to show the
 * active offer.
 */
using System;
using System.Threading.Tasks;
using MetroLog;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using static Solrivex.Common.Services.Properties;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Features.Triggers.Services;

namespace Solrivex.Features.PersonalOffers.Actions
{
    [FlowAction("DisplayActiveOffer")]
    // ReSharper disable once InheritdocConsiderUsage
    public class DisplayActiveOfferAction : IFlowAction
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("DisplayActiveOfferAction");

        private readonly FlowContext _flowContext;
        private readonly FlowActionDescription _flowActionDescription;
        private readonly OfferTriggerCounter _offerTriggerCounter;
        private readonly IClientProperties _clientProperties;
        private readonly IPersonalOffersManager _personalOffersManager;

        public DisplayActiveOfferAction(
            FlowContext flowContext,
            FlowActionDescription flowActionDescription,
            OfferTriggerCounter offerTriggerCounter,
            IClientProperties clientProperties,
            IPersonalOffersManager personalOffersManager)
        {
            _flowContext = flowContext;
            _flowActionDescription = flowActionDescription;
            _offerTriggerCounter = offerTriggerCounter;
            _clientProperties = clientProperties;
            _personalOffersManager = personalOffersManager;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            // The subtype picks both the trigger and the property keys, so without it the action
            // logs an error and does nothing.
            if (_flowActionDescription.SubType == null)
            {
                Log.Error("Need to set subtype for this action");
                return;
            }

            var trigger = Offer.ToTriggerEnum(_flowActionDescription.SubType);

            // The increment comes before the active-offer checks, so the session and user counts
            // grow even on runs that show nothing.
            var counters = _offerTriggerCounter.Increment(trigger);
            if(_personalOffersManager.ActiveOffer == null)
            {
                return;
            }

            // This key is the same string as PersonalOfferAction.OfferWasDisplayedKey, which is
            // set when that action displays an offer in this flow.
            if (_flowContext.Data.ContainsKey("OfferWasDisplayed"))
            {
                return;
            }

            var pars = DisplayActiveOffer.GetParams(_flowActionDescription.SubType);
            // Missing properties become 0, 0 and an empty list. The check uses the session count,
            // not the per-user count.
            var min = _clientProperties.Get(pars.Min, 0);
            var each = _clientProperties.Get(pars.Each, 0);
            var list = _clientProperties.Get(pars.List, "");
            if (TriggerHelper.CheckCondition(counters.PerSession, list, min, each))
            {
                await _personalOffersManager.NotifyActiveOffer(environment.Context).ConfigureAwait(false);
            }
        }
    }
}
