/*
 * Controls the pay table popup. At construction it writes each symbol's formatted gains into the
 * view. Show hides the view, displays it and returns the result that CloseView stored. The Showed
 * handler makes the view visible after a short delay. Opening disables the spin button and tracks
 * an analytics event, and closing restarts the view's state machine.
 */
using System.Threading.Tasks;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common.Analytics;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Pulse;

namespace Solrivex.Machines.Slots.Common.Popups.Controllers
{
    public class PayTablePopupController : BaseSlotPopupController<IPayTablePopupView>
    {
        private PayTablePopupView.ViewResult _viewResult;
        private SlotAnalytics _analytics;

        public PayTablePopupController(IPayTablePopupView view, ServiceContainer container, bool stopBackgroundSound)
            : base(view, container, stopBackgroundSound)
        {
            _analytics = container.GetService<SlotAnalytics>();
            var session = container.GetService<SlotSession>();
            var symbols = session.MachinesInfo.Symbols;

            foreach (var symbol in symbols)
            {
                if (symbol.Gains != null)
                {
                    // Keys count from one, so symbol 7 with two gains sets "price_7_1" and
                    // "price_7_2"; symbols whose gains are null are skipped.
                    for (var i = 0; i < symbol.Gains.Count; i++)
                        View.TrySetSymbolValue(string.Format("price_{0}_{1}", symbol.Id, i + 1),
                            NumberFormatter.Format(symbol.Gains[i]));
                }
            }

            View.Showing += OnShowing;
            View.Closed += OnClosed;
            View.Showed += OnShowed;
        }

        async void OnShowed()
        {
            var popupViewNode = View as BaseSlotPopupView<PayTablePopupController>;

            // The view stays invisible for 200 ms after it is shown, which pairs with Show hiding
            // it before Display.
            await Task.Delay(200);

            popupViewNode.View.Visible = true;
        }

        protected virtual void OnShowing()
        {
            var footer = Container.GetService<SpinViewController>();
            footer.DisableSpinButton(invisible:false);
            _analytics.Track("PaytablePopupOpen");
        }

        protected virtual void OnClosed()
        {
            View.RestartStateMachine();
        }

        /// <summary>
        /// Once Display completes, returns the last value stored by CloseView, or the default if
        /// none was stored.
        /// </summary>
        public async Task<PayTablePopupView.ViewResult> Show()
        {
            var popupViewNode = View as BaseSlotPopupView<PayTablePopupController>;

            popupViewNode.View.Visible = false;

            await View.Display();

            return _viewResult;
        }

        public bool IsShowing()
        {
            return View.IsShowing();
        }

        public void CloseView(PayTablePopupView.ViewResult viewResult)
        {
            // The result is stored before Close so that Show can return it.
            _viewResult = viewResult;
            View.Close();
        }
    }
}
