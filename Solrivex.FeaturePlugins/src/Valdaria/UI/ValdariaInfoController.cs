/*
 * Controller for the Valdaria info popup. It completes its operation when the view's close button
 * is clicked.
 */
using Solrivex.Common.Controllers;
using System.Threading.Tasks;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.Valdaria.UI
{
    public class ValdariaInfoController : OperationControllerBase<ValdariaInfoOperation,ValdariaInfoView>
    {                
        public ValdariaInfoController(ValdariaInfoView view,ValdariaInfoOperation operation) :base(view,operation)
        {
            // Ties the handler to the view's closeBtnClicked event through add and remove
            // delegates, so the base class can attach and detach it.
            SetupEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act,OnCloseClicked);
        }        

        private async Task OnCloseClicked()
        {            
            Operation.Complete(VoidType.Value);
        }
    }
}
