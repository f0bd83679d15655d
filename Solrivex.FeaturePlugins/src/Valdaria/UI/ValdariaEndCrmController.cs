/*
 * Closes the Valdaria end popup when its close button is clicked, completing the operation with no
 * result value; that is the controller's only behavior.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Valdaria.BaseViews;

namespace Solrivex.FeaturePlugins.Valdaria.UI
{
    public class ValdariaEndCrmController : OperationControllerBase<ValdariaEndCrmOperation, ValdariaEndCrmView>
    {
        public ValdariaEndCrmController(ValdariaEndCrmView view, ValdariaEndCrmOperation operation) : base(view, operation)
        {
            SetupEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, OnCloseClicked);
        }

        private async Task OnCloseClicked()
        {
            Operation.Complete(VoidType.Value);
        }
    }
}
