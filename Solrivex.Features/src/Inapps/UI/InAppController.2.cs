/*
 * Drives a displayed in-app popup: the view's action button completes the operation with Ok and
 * its close button with Cancel. After initialization it reports the message as seen when its
 * appearance type limits how often it appears.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.Features.Inapps.UI
{
    public class InAppController: OperationControllerBase<ShowInAppOperation,InAppView>
    {
        private readonly IInAppService _inAppService;
        private InAppMessage _inAppMessage;

        public InAppController(InAppView view, ShowInAppOperation operation, IInAppService inAppService) : base(view, operation)
        {
            _inAppService = inAppService;
        }

        protected override void OnInitialize()
        {
            View.ButtonClicked += InApp_Accepted;
            View.CloseBtnClicked += InApp_Closed;
        }

        protected override async Task OnInitializeAsync()
        {
            await base.OnInitializeAsync().ConfigureAwait(false);

            // SetInApp must have been called before this runs. A message without an Id is reported
            // as 0.
            if (_inAppMessage.AppearanceType == "once" || _inAppMessage.AppearanceType == "onceADay")
                await _inAppService.UpdateUserLastSeenInApp(_inAppMessage.Id ?? 0).ConfigureAwait(false);
        }

        private void InApp_Closed()
        {
            Operation.Complete(OkCancelResult.Cancel);
        }

        private void InApp_Accepted()
        {
            Operation.Complete(OkCancelResult.Ok);
        }

        /// <summary>
        /// Detaches the handlers attached in OnInitialize, so the view no longer completes this
        /// operation.
        /// </summary>
        protected override void OnStop()
        {
            View.ButtonClicked -= InApp_Accepted;
            View.CloseBtnClicked -= InApp_Closed;
        }

        public void SetInApp(InAppMessage message)
        {
            _inAppMessage = message;
        }
    }
}
