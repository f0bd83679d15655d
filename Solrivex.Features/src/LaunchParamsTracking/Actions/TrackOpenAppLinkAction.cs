/*
 * Flow action that sends the launch details gathered by DeepLinkProcessor to analytics, one event
 * per value that is set. Afterwards it resets most of those values, so a later run does not report
 * the same launch again. It also sends a diagnostics event when the open link carries a click id
 * but no Branch params arrived.
 */
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.LaunchParamsTracking.ClientEvents;
using System.Threading.Tasks;

namespace Solrivex.Features.LaunchParamsTracking.Actions
{
    [FlowAction("LaunchParamsTrackingConstants.actions.track_open_app_link")]
    public class TrackOpenAppLinkAction : IFlowAction
    {
        private readonly IEventsTrackingClientEvents _clientEvents;
        private readonly DeepLinkProcessor _deepLinkProcessor;

        public TrackOpenAppLinkAction(
            IEventsTrackingClientEvents clientEvents,
            DeepLinkProcessor deepLinkProcessor)
        {
            _clientEvents = clientEvents;
            _deepLinkProcessor = deepLinkProcessor;
        }


        public async Task Execute(IExecutionEnvironment environment)
        {
            // OpenAppLink, BranchParams and UniqueDeviceId are skipped only when null or empty, so
            // whitespace-only values are still sent. The other three values are skipped when they
            // are whitespace as well.
            if (!string.IsNullOrEmpty(_deepLinkProcessor.OpenAppLink))
            {
                _clientEvents.TrackOpenAppUrl(_deepLinkProcessor.OpenAppLink);
            }
            if (!string.IsNullOrWhiteSpace(_deepLinkProcessor.LaunchArguments))
            {
                _clientEvents.TrackLaunchArguments(_deepLinkProcessor.LaunchArguments);
            }
            if (!string.IsNullOrWhiteSpace(_deepLinkProcessor.ActivationKind))
            {
                _clientEvents.TrackLaunchKind(_deepLinkProcessor.ActivationKind);
            }
            if (!string.IsNullOrWhiteSpace(_deepLinkProcessor.InternalTrackableUrl))
            {
                _clientEvents.TrackInternalMarketingUrlOpen(_deepLinkProcessor.InternalTrackableUrl);
            }
            if (!string.IsNullOrEmpty(_deepLinkProcessor.BranchParams))
            {
                _clientEvents.TrackBranchParams(_deepLinkProcessor.BranchParams);
            }
            if (!string.IsNullOrEmpty(_deepLinkProcessor.UniqueDeviceId))
            {
                _clientEvents.TrackUniqueDeviceId(_deepLinkProcessor.UniqueDeviceId);
            }
            // Example: a link containing link_click_id while BranchParams is empty is reported as
            // missing params. This check runs before the reset below, which empties both values.
            if (!string.IsNullOrEmpty(_deepLinkProcessor.OpenAppLink) &&
                _deepLinkProcessor.OpenAppLink.Contains("link_click_id") &&
                string.IsNullOrEmpty(_deepLinkProcessor.BranchParams))
            {
                _clientEvents.TrackBranchParamsMissing(_deepLinkProcessor.OpenAppLink);
            }

            // UniqueDeviceId is not reset here, so it is reported again on every run for as long
            // as it stays set.
            _deepLinkProcessor.InternalTrackableUrl = string.Empty;
            _deepLinkProcessor.ActivationKind = string.Empty;
            _deepLinkProcessor.LaunchArguments = string.Empty;
            _deepLinkProcessor.OpenAppLink = string.Empty;
            _deepLinkProcessor.BranchParams = string.Empty;
        }
    }
}
