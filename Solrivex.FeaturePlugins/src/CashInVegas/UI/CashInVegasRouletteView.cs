/*
 * Spins the mini wheel and the spinner using wheel-spin actions driven by game-time activators.
 * SetPlayResult then waits one second, slows both onto the same 30-degree sector for the winning
 * multiplier after two more full turns, stops the activators and pauses half a second.
 * SpinMiniWheel and SpinSpinner must run first, because SetPlayResult uses the actions they
 * create.
 */
using System.Threading.Tasks;
using Solrivex.FeaturePlugins.CashInVegas.BaseViews;
using Solrivex.Features.MegaBonus.UI.Actions;
using Pulse;
using Pulse.Actions;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CashInVegas.UI
{
    public class CashInVegasRouletteView : CIVRouletteViewBase
    {
        /// <summary>
        /// Twelve sectors of 30 degrees make one full turn, so winning multiplier index 5 stops at
        /// 150 degrees.
        /// </summary>
        private const float SectorAngle = 30;
        private const int AcceleratingTime = 1000;
        private const double MaxWheelSpeed = 0.24;
        private const int DelayBeforeSlowingDown = 1000;
        private const int WinDelay = 500;
        private const int FullSpinsBeforeStop = 2;
        private bool _winAnimationFinished;

        private WheelSpinAction _actionMiniWheel;
        private ActionActivator _activatorMiniWheel;

        private WheelSpinAction _actionSpinner;
        private ActionActivator _activatorSpinner;

        public CashInVegasRouletteView(Node root) : base(root)
        {
            
        }

        public void SpinMiniWheel()
        {
            _winAnimationFinished = false;
            // Each spin creates a new action and activator, replacing those from any earlier spin.
            _actionMiniWheel = new WheelSpinAction(WheelMini, 0, SectorAngle, null, AcceleratingTime, MaxWheelSpeed, true);
            _activatorMiniWheel = new ActionActivator(Game) { Action = _actionMiniWheel };
            _activatorMiniWheel.Start();
        }

        public void SpinSpinner()
        {
            _winAnimationFinished = false;
            _actionSpinner = new WheelSpinAction(Spinner, 0, SectorAngle, null, AcceleratingTime, MaxWheelSpeed, true);
            _activatorSpinner = new ActionActivator(Game) { Action = _actionSpinner };
            _activatorSpinner.Start();
        }

        public async Task SetPlayResult(int winMultiplierIndex)
        {
            await GameTimer.Wait(DelayBeforeSlowingDown).ConfigureAwait(false);
            
            // Both wheels target the same angle and start stopping together, so they settle on
            // matching sectors.
            var spinnerTask = _actionSpinner.StopWheel(winMultiplierIndex * SectorAngle, FullSpinsBeforeStop);
            var miniWheelTask = _actionMiniWheel.StopWheel(winMultiplierIndex * SectorAngle, FullSpinsBeforeStop);
            await Task.WhenAll(spinnerTask, miniWheelTask).ConfigureAwait(false);
            // The activators stop only after both wheels have reached their stop angle.
            _activatorMiniWheel.Stop();
            _activatorSpinner.Stop();
            await GameTimer.Wait(WinDelay).ConfigureAwait(false);
        }
    }
}
