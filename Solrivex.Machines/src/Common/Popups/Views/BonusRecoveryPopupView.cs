/*
 * Connects the recovery popup's two buttons to its controller. The node with id CloseBtn calls
 * Controller.Cancel and the node with id PlayBtn calls Controller.Accept. The view holds no state
 * of its own, and the handlers are attached once, in the constructor.
 */
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.Common.Popups.Views
{
    internal class BonusRecoveryPopupView : BaseSlotPopupView<BonusRecoveryPopupController>
    {
        public override string PopupId => SlotPopups.BonusRecovery;

        public BonusRecoveryPopupView(Node parent, Node view) : base(parent, view)
        {
            var closeButton = view.FindById<AbstractButtonNode>("CloseBtn");
            closeButton.Clicked += CloseButtonOnClicked;
            var okButton = view.FindById<AbstractButtonNode>("PlayBtn");
            okButton.Clicked += OkButtonOnClicked;
        }

        private void CloseButtonOnClicked()
        {
            Controller.Cancel();
        }

        private void OkButtonOnClicked()
        {
            Controller.Accept();
        }
    }
}
