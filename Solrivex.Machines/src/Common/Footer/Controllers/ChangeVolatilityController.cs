/*
 * Drives the footer volatility selector from the slot session. The constructor decides once
 * whether the selector is usable. Clicks are wired, the view enabled and the small paytable button
 * shown only when the session offers exactly three volatilities and the view has a button for each
 * one. Otherwise the view is disabled and the big paytable button is shown. Session volatility
 * changes are mirrored into the view, and HUD availability toggles the button of the current
 * volatility.
 */
using System;
using System.Linq;
using Autofac;
using Solrivex.Machines.Slots.Common.Footer.Views;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.Common.Footer.Controllers
{
    class ChangeVolatilityController : BaseSlotController<ChangeVolatilityView>, IDisposable
    {
        /// <summary>
        /// Required count of session volatilities; any other count, such as two or four, sends the
        /// constructor down the disable branch.
        /// </summary>
        private const int VolatilitiesCount = 3;
        private readonly SlotSession _slotSession;

        public ChangeVolatilityController(ChangeVolatilityView view, Pulse.ServiceContainer container, PaytableButtonController paytableButtonController) : base(
            view, container)
        {
            _slotSession = container.GetService<SlotSession>();
            _slotSession.VolatilityChanged += UpdateView;
            if (_slotSession.AvailableVolatilities.Count == VolatilitiesCount &&
                _slotSession.AvailableVolatilities.All(v => View.GetVolatilityButton(v) != null))
            {
                _slotSession.AvailableVolatilities.ForEach(v => View.SubscribeToVolatilityButtonClicked(v));
                View.Enable();
                paytableButtonController.ShowSmallPaytableButton();
                
                var gameStateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
                // Each time the state machine enters Init, the session volatility is reset to the
                // one carried by the current spin response.
                gameStateMachine.Init.Entered += () =>
                {
                    _slotSession.SetVolatility(gameStateMachine.CurrentResponse.Volatility);
                };
            }
            else
            {
                View.Disable();
                paytableButtonController.ShowBigPaytableButton();
            }

            // The HUD subscriptions are made in both branches, so enable and disable calls reach
            // the view even when it was disabled above.
            var hudCoordinator = container.GetService<IHudCoordinator>();
            hudCoordinator.Available += OnHudAvailable;
            hudCoordinator.Unavailable += OnHudUnavailable;
        }

        private void OnHudUnavailable()
        {
            DisableButton();
        }

        private void OnHudAvailable()
        {
            EnableButton();
        }

        public void EnableButton()
        {
            View.EnableButton(_slotSession.CurrentVolatility);
        }

        public void DisableButton()
        {
            View.DisableButton(_slotSession.CurrentVolatility);
        }
        
        public void SetVolatility(int volatility)
        {
            _slotSession.SetVolatility(volatility);
        }

        private void UpdateView(int volatility)
        {
            View.UpdateVolatility(volatility);
        }

        public void Dispose()
        {
            View.Dispose();
        }
    }
}
