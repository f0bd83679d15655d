/*
 * Flow action registered as "open_invite_friends" that gets the lobby controller from the
 * execution environment and awaits its invite screen opening.
 */
namespace Solrivex.Features.Inapps.Actions
{
    using System.Threading.Tasks;
    using Common;
    using Solrivex.Common.Flows;

    /// <summary>
    /// Opens the lobby invite screen; the description is stored but not used.
    /// </summary>
    [FlowAction("open_invite_friends")]
    public class OpenInviteFriendsAction : IFlowAction
    {
        private readonly FlowActionDescription _actionDescription;

        public OpenInviteFriendsAction(FlowActionDescription actionDescription)
        {
            _actionDescription = actionDescription;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            // The lobby controller is resolved from the environment on each run rather than
            // injected through the constructor.
            ILobbyController lobbyController = environment.Provide<ILobbyController>();
            await lobbyController.OpenInvites().ConfigureAwait(false);
        }
    }
}
