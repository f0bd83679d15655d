/*
 * Opens the paytable popup when the button is clicked, fetching the popup controller on first use.
 * It also registers a state-machine listener and routes HUD availability events to EnableButton
 * and DisableButton.
 */
using System;
using Solrivex.Common;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Pulse;
using Pulse.Fsm;

namespace Solrivex.Machines.Slots.Common.Footer.Controllers
{
	internal class PaytableTopButtonController : BaseSlotController<PaytableTopButtonView>, IStateMachineListenerController, IDisposable
	{
		private PayTablePopupController _payTablePopupController;
		/// <summary>
		/// The popup controller is fetched from PaytablePopupProvider on first access and then
		/// cached. If the provider returns null, the fetch is tried again on the next access.
		/// </summary>
		protected PayTablePopupController PayTablePopupController
		{
			get
			{
				if (_payTablePopupController == null)
				{
					_payTablePopupController = Container.GetService<PaytablePopupProvider>().PayTablePopupController;
				}

				return _payTablePopupController;
			}
		}

		public IStateMachineListener StateMachineListener { get; private set; }
        public PaytableTopButtonController(PaytableTopButtonView buttonView, ServiceContainer container) : base(buttonView, container)
		{
			StateMachineListener = new PaytableTopButtonViewMachineListener(container, this);

			var hudCoordinator = container.GetService<IHudCoordinator>();
			hudCoordinator.Available += OnHudAvailable;
			hudCoordinator.Unavailable += OnHudUnavailable;

			View.Button.Clicked += ButtonClicked;
		}

		private void OnHudUnavailable()
		{
			DisableButton();
		}

		private void OnHudAvailable()
		{
			EnableButton();
		}

		/// <summary>
		/// This is async void so it can serve directly as the click handler while awaiting the
		/// popup's Show.
		/// </summary>
		public async void ButtonClicked()
		{
			await PayTablePopupController.Show();
		}

		public void EnableButton()
		{
		}

		public void DisableButton()
		{
		}

		public void ShowSmallPaytableButton()
		{
		}

		public void ShowBigPaytableButton()
		{
		}

		/// <summary>
		/// Only the click handler is removed here.
		/// </summary>
		public void Dispose()
		{
			View.Button.Clicked -= ButtonClicked;
		}
	}
}
