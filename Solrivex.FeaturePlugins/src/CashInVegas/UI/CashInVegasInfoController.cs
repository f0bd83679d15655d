/*
 * Controller for the info popup. During initialization it subscribes to the view's close, back and
 * next events, and a close completes the owning CashInVegasInfoOperation with VoidType.Value.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.CashInVegas.UI
{
    public class CashInVegasInfoController : OperationControllerBase<CashInVegasInfoOperation, CashInVegasInfoView>
    {
        public CashInVegasInfoController(CashInVegasInfoView view, CashInVegasInfoOperation operation) : base(view, operation)
        {
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // Each add and remove lambda pair is passed along, so the base class can unsubscribe
            // these handlers later.
            SetupActionEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, CloseClicked);
            SetupActionEventHandler(act => View.backClicked += act, act => View.backClicked -= act, BackClicked);
            SetupActionEventHandler(act => View.nextClicked += act, act => View.nextClicked -= act, NextClicked);
        }
        private void BackClicked()
        {
        }

        private void NextClicked()
        {
        }

        private void CloseClicked()
        {
            Operation.Complete(VoidType.Value);
        }
    }
}
