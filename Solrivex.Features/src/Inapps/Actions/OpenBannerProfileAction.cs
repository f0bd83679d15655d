/*
 * Flow action bound to open_profile. When the profile feature is enabled, it shows the profile
 * popup, refreshes the lobby icon afterwards and starts any flow the popup returns. A missing
 * network connection ends it quietly.
 */
namespace Solrivex.Features.Inapps.Actions
{
    using System.Threading.Tasks;
    using Common;
    using Solrivex.Common.Flows;
    using Solrivex.Common.Network.Exceptions;
    using Solrivex.Common.Services;
    using Profile.UI;

    [FlowAction("open_profile")]
    public class OpenBannerProfileAction : IFlowAction
    {
        private readonly FlowActionDescription _actionDescription;
        private readonly IClientProperties _clientProperties;
        private readonly IFlowCoordinator _flowCoordinator;

        public OpenBannerProfileAction(FlowActionDescription actionDescription, IClientProperties clientProperties, IFlowCoordinator flowCoordinator)
        {
            _actionDescription = actionDescription;
            _clientProperties = clientProperties;
            _flowCoordinator = flowCoordinator;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            // profile.enabled defaults to false, so the popup opens only when the property is set
            // to true.
            if (!_clientProperties.Get("profile.enabled", false))
            {
                return;
            }
            
            try
            {
                // UpdateIcon runs after the popup operation completes, whatever it returned. If
                // the operation or its result is null, no flow is started.
                ProfilePopupOperation result = await environment.Context.StartOperation<ProfilePopupOperation>(ProfileViewMode.Profile).ConfigureAwait(false);
                ILobbyController lobbyController = environment.Provide<ILobbyController>();
                lobbyController.UpdateIcon();
                // Reading ResultTask.Result blocks until that task has completed if it has not
                // already.
                if (result?.ResultTask.Result != null)
                {
                    _flowCoordinator.StartFlow(result.ResultTask.Result);
                }
            }
            catch (NoInternetException)
            {
                // Do nothing; need to silently ignore it
            }
        }
    }
}
