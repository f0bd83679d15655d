/*
 * Lobby operation built on a composite controller. It reports the Lobby top panel container,
 * manages its own spinner, and hands back-key handling to the child LobbyController.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Common.UI;

namespace Solrivex.Lobby.Lobby
{
    public class ShowLobbyOperation : CompositeControllerOperation<LobbyCompositeController, VoidType>, ITopPanelContainerOperation, IBackHandler
    {


        public ShowLobbyOperation(IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {

        }
        public TopPanelContainerType ContainerType => TopPanelContainerType.Lobby;
        public override bool ManualSpinner
        {
            get { return true; }
        }

        /// <summary>
        /// Returns false before the controller exists or when the lobby controller cannot go back.
        /// Otherwise it performs GoBack and reports the key as handled.
        /// </summary>
        public bool HandleBackKey()
        {
            if (Controller == null)
            {
                return false;
            }

            if (Controller.GetChild<LobbyController>().CanHandleBack())
            {
                Controller.GetChild<LobbyController>().GoBack();
                return true;
            }

            return false;
        }
    }
}
