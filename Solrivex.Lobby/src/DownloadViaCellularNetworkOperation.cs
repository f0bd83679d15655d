/*
 * Asks the user to confirm a download over a cellular network with an OK/Cancel popup. The
 * operation pairs the controller with the dialog, and the controller turns the dialog's three
 * buttons into the operation's result. OK completes it with Ok, while both close and later
 * complete it with Cancel.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;

namespace Solrivex.Lobby
{
    public class DownloadViaCellularNetworkOperation : OkCancelPopupOperation<DownloadViaCellularNetworkController, DownloadViaCellularNetworkDialog>
    {
        public DownloadViaCellularNetworkOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
        }
    }

    public class DownloadViaCellularNetworkDialog : PopupsPopupsNetworkDownloadViewBase
    {
        public DownloadViaCellularNetworkDialog(Pulse.Scene.Node root) : base(root)
        {
        }
    }

    public class DownloadViaCellularNetworkController : OperationControllerBase<DownloadViaCellularNetworkOperation, DownloadViaCellularNetworkDialog>
    {
        public DownloadViaCellularNetworkController(DownloadViaCellularNetworkDialog view, DownloadViaCellularNetworkOperation operation) : base(view, operation)
        {
        }

        /// <summary>
        /// Handlers attached here must match the ones detached in OnStop, or the dialog would keep
        /// calling into a controller that has stopped.
        /// </summary>
        protected override void OnInitialize()
        {
            View.CloseBtnClicked += Close_Clicked;
            // Later is treated the same as closing, so dismissing the dialog either way reports
            // Cancel.
            View.LaterBtnClicked += Close_Clicked;
            View.OkBtnClicked += Download_Clicked;
        }

        private void Download_Clicked()
        {
            Operation.Complete(OkCancelResult.Ok);
        }
        private void Close_Clicked()
        {
            Operation.Complete(OkCancelResult.Cancel);
        }

        protected override void OnStop()
        {
            View.CloseBtnClicked -= Close_Clicked;
            View.LaterBtnClicked -= Close_Clicked;
            View.OkBtnClicked -= Download_Clicked;
        }
    }
}
