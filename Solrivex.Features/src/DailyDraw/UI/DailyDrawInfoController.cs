/*
 * Drives the daily draw info popup. It wires the close button to complete the popup operation and,
 * when a live draw exists, shows that draw's ticket price.
 */
namespace Solrivex.Features.DailyDraw.UI
{
    using Solrivex.Common.Controllers;
    using Solrivex.Common.Util;
    using Solrivex.Features.DailyDraw.Services;

    public class DailyDrawInfoController : OperationControllerBase<DailyDrawInfoOperation, DailyDrawInfoView>
    {
        private readonly IDailyDrawService _dailyDrawService;

        public DailyDrawInfoController(DailyDrawInfoView view, DailyDrawInfoOperation operation, IDailyDrawService dailyDrawService)
            : base(view, operation)
        {
            _dailyDrawService = dailyDrawService;
        }

        protected override void OnInitialize()
        {
            // Both the subscribe and the unsubscribe delegates are passed, so the helper can
            // detach CloseClicked as well as attach it.
            this.SetupActionEventHandler(act => View.CloseBtnClicked += act, act => View.CloseBtnClicked -= act, CloseClicked);

            // Without a live draw the price text is left as the view had it, and a null price is
            // shown as 0.
            if (_dailyDrawService.Config != null) View.ValueTxt.Text = NumberFormatter.Format(_dailyDrawService.Config.TicketPrice ?? 0, 2);
        }

        private void CloseClicked()
        {
            this.Operation.Complete(VoidType.Value);
        }
    }
}
