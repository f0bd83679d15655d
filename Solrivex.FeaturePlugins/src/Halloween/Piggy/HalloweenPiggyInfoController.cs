/*
 * Controller for the piggy info popup. On initialization it shows the view and wires the close
 * button, which completes the operation with no result.
 */
using Solrivex.Common;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.CashInVegas.Services;
using MetroLog;
using System.Threading.Tasks;
using Pulse;
using Pulse.Scene;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Operations;
namespace Solrivex.FeaturePlugins.Halloween.Piggy
{
    public class HalloweenPiggyInfoController : OperationControllerBase<HalloweenPiggyInfoOperation, HalloweenPiggyInfoView>
    {
        public HalloweenPiggyInfoController(HalloweenPiggyInfoView view, HalloweenPiggyInfoOperation operation) : base(view, operation)
        {
        }

        /// <summary>
        /// Shows the view before wiring the close button, and returns a completed task because
        /// nothing here is awaited.
        /// </summary>
        protected override Task OnInitializeAsync()
        {
            View.Show();

            SetupEventHandler(
                act => View.closeBtnClicked += act,
                act => View.closeBtnClicked -= act,
                BackClicked);

            return Task.CompletedTask;
        }

        /// <summary>
        /// Completes with VoidType.Value, the same result the operation uses for the back key.
        /// </summary>
        private Task BackClicked()
        {
            Operation.Complete(VoidType.Value);
            return Task.CompletedTask;
        }
    }
}
