/*
 * Closes the collected-reward popup: the OK and close buttons both complete the operation with no
 * value, and OnStop detaches the handler from both events that OnInitialize attached it to.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;

namespace Solrivex.Features.FbReward
{
    public class FbRewardCollectedController : OperationControllerBase<FbRewardCollectedOperation, FbRewardCollectedPopup>
    {
        public FbRewardCollectedController(FbRewardCollectedPopup view, FbRewardCollectedOperation operation) : base(view, operation)
        {
        }

        protected override void OnInitialize()
        {
            View.OkBtnClicked += Closed;
            View.CloseBtnClicked += Closed;
        }

        /// <summary>
        /// Shared by both buttons, so either click ends the operation the same way.
        /// </summary>
        private void Closed()
        {
            Operation.Complete(VoidType.Value);
        }

        protected override void OnStop()
        {
            View.OkBtnClicked -= Closed;
            View.CloseBtnClicked -= Closed;
        }
    }
}
