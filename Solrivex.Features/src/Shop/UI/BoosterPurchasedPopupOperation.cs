/*
 * Popup shown after a booster purchase. The operation owns the controller and view, and the popup
 * closes when the operation completes with no result value. The back key, the close button and the
 * OK button all end in that same completion.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Node = Pulse.Scene.Node;

namespace Solrivex.Features.Shop.UI
{
    public class BoosterPurchasedPopupOperation : PopupOperation<BoosterPurchasedPopupController, BoosterPurchasedPopupView, VoidType>
    {
        public BoosterPurchasedPopupOperation(IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
        }

        /// <summary>
        /// Returning true marks the back key as handled once the popup has been closed.
        /// </summary>
        public override bool HandleBackKey()
        {
            Complete(VoidType.Value);
            return true;
        }
    }

    public class BoosterPurchasedPopupController : OperationControllerBase<BoosterPurchasedPopupOperation, BoosterPurchasedPopupView>
    {
        public BoosterPurchasedPopupController(BoosterPurchasedPopupView view, BoosterPurchasedPopupOperation operation) : base(view, operation)
        {
        }

        protected override void OnInitialize()
        {
            // Both buttons lead to CloseClicked; for each one, the subscribe and unsubscribe steps
            // are given to the base helper as a pair of delegates.
            SetupActionEventHandler(
                act => { View.CloseBtnClicked += act; },
                act => { View.CloseBtnClicked -= act; },
                CloseClicked);

            SetupActionEventHandler(
                act => { View.OkBtnClicked += act; },
                act => { View.OkBtnClicked -= act; },
                CloseClicked);
        }

        private void CloseClicked()
        {
            Operation.Complete(VoidType.Value);
        }
    }

    /// <summary>
    /// Adds nothing beyond the base popup view built from the scene node; the close and OK click
    /// events used by the controller come from that base.
    /// </summary>
    public class BoosterPurchasedPopupView : Solrivex.BaseViews.Popups.BoosterPPBuyViewBase
    {
        public BoosterPurchasedPopupView(Node root) : base(root)
        {
        }
    }
}
