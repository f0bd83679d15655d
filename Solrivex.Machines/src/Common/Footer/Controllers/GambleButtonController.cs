/*
 * Shows and hides the footer gamble button according to HUD availability and the current spin
 * response. A GambleButtonListener created with this controller gives access to the state machine
 * through StateMachineListener. A click starts gamble there and then hides the button.
 * OnGambleStarted sets _isGambleStarted and OnSpinStarted clears it, so the button can't come back
 * for a win already being gambled until the next spin begins.
 */
using System;
using Autofac;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Solrivex.Machines.Slots.Common.Footer.Views;

namespace Solrivex.Machines.Slots.Common.Footer.Controllers
{
    public class GambleButtonController : BaseSlotController<GambleButtonView>, IStateMachineListenerController
    {
        private readonly ReelEngine.GameStateMachine.GameStateMachine<ReelEngine.NetAPI.ISpinResponse> _gameStateMachine;
        private bool _isGambleStarted;

        public GambleButtonController(GambleButtonView view, Pulse.ServiceContainer container) :
            base(view, container)
        {
            StateMachineListener = new GambleButtonListener(container, this);
            _gameStateMachine = container.GetService<ReelEngine.GameComponentsProviders.IGameStateMachineProvider>().GameStateMachine;
            var hudCoordinator = container.GetService<IHudCoordinator>();
            hudCoordinator.Unavailable += OnHudUnavailable;
            hudCoordinator.Available += OnHudAvailable;
        }

        private void OnHudAvailable()
        {
            ShowGambleIfAvailable();
        }

        private void OnHudUnavailable()
        {
            HideGambleButton();
        }

        public IStateMachineListener StateMachineListener { get; set; }

        public void ShowGambleIfAvailable()
        {
            if (IsGambleAvailable())
            {
                View.ShowGamble();
            }
        }

        public void OnGambleButtonClicked()
        {
            StateMachineListener.StateMachine.DoStartGamble();
            HideGambleButton();
        }

        public void HideGambleButton()
        {
            // Hiding is skipped when the view isn't shown, so this can be called from both the HUD
            // and click paths whatever the view's state.
            if (View.IsShown())
            {
                View.HideGamble();
            }
        }

        /// <summary>
        /// Gamble is offered only for a finished, winning, plain spin. A response must exist and
        /// every collapsing or respin group must have been played. The total win must be above zero
        /// and gamble must not have started. The response must be neither free spins nor scatter.
        /// </summary>
        private bool IsGambleAvailable()
        {
            if (_gameStateMachine.CurrentResponse == null)
                return false;

            if (_gameStateMachine.CurrentResponse.AdditionalData is ReelEngine.NetAPI.InternalCollapsingSpecGroup collapsingSpecGroup)
            {
                // Example: a counter of 2 with 3 groups means steps remain, so no gamble is
                // offered yet; at 3 of 3 this check passes.
                if (collapsingSpecGroup.CollapsingCounter < collapsingSpecGroup.Groups.Count)
                    return false;
            }

            if (_gameStateMachine.CurrentResponse.AdditionalData is ReelEngine.NetAPI.InternalRespinSpecGroup respinSpecGroup)
            {
                if (respinSpecGroup.RespinCounter < respinSpecGroup.Groups.Count)
                    return false;
            }

            return _gameStateMachine.CurrentResponse.TotalWin > 0 && !_isGambleStarted && 
                   !_gameStateMachine.CurrentResponse.IsFreeSpins && !_gameStateMachine.CurrentResponse.IsScatter;
        }

        public void OnGambleStarted()
        {
            _isGambleStarted = true;
        }

        public void OnSpinStarted()
        {
            _isGambleStarted = false;
        }
    }
}
