/*
 * Wires the footer's paytable button to the slot's services. A click opens the paytable popup,
 * which is looked up in the container only on the first click. The HUD coordinator's Available and
 * Unavailable events switch the button's touchability through the view. A state machine listener
 * is built with this controller so it can call back into it.
 */
using System;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Pulse;

namespace Solrivex.Machines.Slots.Common.Footer.Controllers
{
    /// <summary>
    /// Footer button that opens the paytable popup; it follows HUD availability.
    /// </summary>
    public class PaytableButtonController : BaseSlotController<PaytableButtonView>, IStateMachineListenerController, IDisposable
    {
        private PayTablePopupController _payTablePopupController;

        public PaytableButtonController(PaytableButtonView buttonView, ServiceContainer container) : base(buttonView, container)
        {
            // The listener gets this controller before any HUD event can arrive, so its callbacks
            // always have a live target.
            StateMachineListener = new PaytableButtonViewMachineListener(container, this);

            var hudCoordinator = container.GetService<IHudCoordinator>();
            // Available and Unavailable only toggle IsTouchable on the view; they do not change
            // the button's size.
            hudCoordinator.Available += EnableButton;
            hudCoordinator.Unavailable += DisableButton;

            View.Button.Clicked += ButtonClicked;
        }

        public IStateMachineListener StateMachineListener { get; private set; }

        /// <summary>
        /// Fetched on first use, so the provider only has to be registered by the first click.
        /// </summary>
        protected PayTablePopupController PayTablePopupController =>
            _payTablePopupController ?? (_payTablePopupController = Container.GetService<PaytablePopupProvider>().PayTablePopupController);

        /// <summary>
        /// This is async void so it can be attached to Clicked; the click handler returns before
        /// the popup has finished showing.
        /// </summary>
        public async void ButtonClicked()
        {
            await PayTablePopupController.Show();
        }

        public void EnableButton()
        {
            View.EnableButton();
        }

        public void DisableButton()
        {
            View.DisableButton();
        }

        /// <summary>
        /// The view only records the size in IsBigButton, for whoever reads it.
        /// </summary>
        public void ShowSmallPaytableButton()
        {
            View.ShowSmallButton();
        }

        public void ShowBigPaytableButton()
        {
            View.ShowBigButton();
        }

        /// <summary>
        /// Removes the click handler attached in the constructor.
        /// </summary>
        public void Dispose()
        {
            View.Button.Clicked -= ButtonClicked;
        }
    }
}
