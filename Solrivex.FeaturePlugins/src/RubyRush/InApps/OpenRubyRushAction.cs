/*
 * Handles in-app messages of type "open_ruby_rush". The configuration maps that type to
 * OpenRubyRushAction and decides whether such a message appears in campaigns and the inbox. The
 * action, when run, records the click and starts the RubyRush popup operation. Both apply the same
 * gate: the manager is enabled, has a non-null State, and reports strictly positive time
 * remaining.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.RubyRush.ClientEvents;
using Solrivex.FeaturePlugins.RubyRush.Services;
using Solrivex.FeaturePlugins.RubyRush.UI;
using Solrivex.Features.Inapps;
using Solrivex.Features.Inapps.Actions;
using Solrivex.Features.Inapps.Services;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.FeaturePlugins.RubyRush.InApps
{
    internal class OpenRubyRushAction : InAppHandlerAction
    {
        private readonly IRubyRushManager _featureManager;
        private readonly IRubyRushClientEvents _featureClientEvents;

        public OpenRubyRushAction(InAppMessageDTO inapp, FlowActionDescription parentActionDescription, IAnalyticsService analytics, IRubyRushManager featureManager, IRubyRushClientEvents featureClientEvents) : base(inapp, parentActionDescription, analytics)
        {
            _featureManager = featureManager;
            _featureClientEvents = featureClientEvents;
        }

        /// <summary>
        /// The click is tracked before the gate is checked, so a click is counted even when no
        /// popup opens. In that case a completed task is returned.
        /// </summary>
        protected override Task InnerExecute(IExecutionEnvironment environment)
        {
            _featureClientEvents.InappClicked();
            // TimeToEnd must be above zero, so a value of exactly zero or a negative value counts
            // as expired.
            if (_featureManager.Enabled && _featureManager.State != null && _featureManager.TimeToEnd.TotalMilliseconds > 0)
            {
                return environment.Context.StartOperation<RubyRushPopupOperation>();
            }

            return Task.FromResult(true);
        }
    }

    public class OpenRubyRushActionConfiguration : IInAppActionConfiguration
    {
        private readonly IRubyRushManager _featureManager;

        public OpenRubyRushActionConfiguration(IRubyRushManager featureManager)
        {
            _featureManager = featureManager;
        }

        public string InAppType => "open_ruby_rush";
        public Type HandlerType => typeof(OpenRubyRushAction);
        public bool OpenOnTopOfInbox => true;

        public bool NeedShowInCampaign(InAppMessageDTO inAppMessage)
        {
            return _featureManager.Enabled && _featureManager.State != null && _featureManager.TimeToEnd.TotalMilliseconds > 0;
        }

        /// <summary>
        /// Inbox visibility uses exactly the campaign rule, so both change together.
        /// </summary>
        public bool NeedShowInInbox(InAppMessageDTO inAppMessage)
        {
            return NeedShowInCampaign(inAppMessage);
        }
    }
}
