using Solrivex.Common.Intercom;

namespace Solrivex.Features.Inbox.UI.Controllers.Intercom
{
    /// <summary>
    /// Child of the inbox popup that shows the support chat's own launcher button when the chat
    /// asks for a custom launcher in the inbox.
    /// </summary>
    public class CustomLauncherInboxIntercomController : CustomLauncherIntercomControllerBase<CompositeInboxPopupOperation, CustomLauncherInboxView>
    {
        public CustomLauncherInboxIntercomController(CustomLauncherInboxView view, CompositeInboxPopupOperation operation, IIntercom intercom)
            : base(view, operation, intercom)
        {
        }

        protected override IntercomPlace Place => IntercomPlace.Inbox;
    }
}
