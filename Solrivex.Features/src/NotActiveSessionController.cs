/*
 * Drives the popup shown when the session is no longer active. It fills in fixed English text and
 * routes the close, top and bottom buttons to one handler that completes the owning operation.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.Common;

namespace Solrivex.Features
{
    public class NotActiveSessionController : OperationControllerBase<NotActiveSessionOperation, NotActiveSessionView>
    {
        public NotActiveSessionController(NotActiveSessionView view, NotActiveSessionOperation operation) : base(view,
            operation)
        {
        }

        protected override void OnInitialize()
        {
            View.TitleText.Text = "Spinning around?";
            View.Line1.Text = "You are playing on multiple tabs or platforms.";
            View.Line2.Text = "Please, close one to continue without conflicts.";


            // All three buttons share one handler, so any of them dismisses the popup in the same
            // way.
            SetupEventHandler(act => View.CloseBtnClicked += act, act => View.CloseBtnClicked -= act,
                OnCloseBtnClicked);
            SetupEventHandler(act => View.topBtnClicked += act, act => View.topBtnClicked -= act,
                OnCloseBtnClicked);
            SetupEventHandler(act => View.bottomBtnClicked += act, act => View.bottomBtnClicked -= act,
                OnCloseBtnClicked);

            base.OnInitialize();
        }

        private async Task OnCloseBtnClicked()
        {
            // Completes only while the operation still has a controller attached; otherwise the
            // click is ignored.
            if (Operation.Controller != null)
            {
                Operation.Complete(VoidType.Value);
            }
        }
    }
}
