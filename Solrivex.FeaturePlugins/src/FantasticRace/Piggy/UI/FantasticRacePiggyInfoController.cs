/*
 * Backs the piggy info popup. On start it wires the close button and calls Modes_show on the view.
 * Closing completes the operation only if it is not already complete, so a close after a back-key
 * completion does nothing.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.FantasticRace.Piggy.UI
{
    public class FantasticRacePiggyInfoController : OperationControllerBase<FantasticRacePiggyInfoOperation, FantasticRacePiggyInfoView>
    {
        public FantasticRacePiggyInfoController(
            FantasticRacePiggyInfoView view,
            FantasticRacePiggyInfoOperation operation) : base(view, operation)
        {
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            SetupEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, CloseClicked);
            View.Modes_show();
        }

        private async Task CloseClicked()
        {
            if (!Operation.IsCompleted)
            {
                Operation.Complete(VoidType.Value);
            }
        }
    }
}
