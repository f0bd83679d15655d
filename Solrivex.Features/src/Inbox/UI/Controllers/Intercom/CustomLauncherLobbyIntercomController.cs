using Solrivex.Common.Intercom;
using Solrivex.Common.Operations;

namespace Solrivex.Features.Inbox.UI.Controllers.Intercom
{
    /// <summary>
    /// Child of the lobby that shows the support chat's own launcher button when the chat asks for
    /// a custom launcher in the lobby.
    /// </summary>
    public class CustomLauncherLobbyIntercomController : CustomLauncherIntercomControllerBase<IOperation, CustomLauncherLobbyView>
    {
        public CustomLauncherLobbyIntercomController(CustomLauncherLobbyView view, IOperation operation, IIntercom intercom)
            : base(view, operation, intercom)
        {
        }

        protected override IntercomPlace Place => IntercomPlace.Lobby;
    }
}
