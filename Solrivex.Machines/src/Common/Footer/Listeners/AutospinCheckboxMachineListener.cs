/*
 * Keeps the auto-spin checkbox in step with the spin cycle. It is enabled at accelerate when
 * auto-spin is on, and disabled for feature responses or after a stop without auto-spin. The
 * checkbox itself is turned back on once stopping begins.
 */
using Pulse;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl.src.GameComponents;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.Common.Footer.Controllers;

namespace Solrivex.Machines.Slots.Common.Footer.Listeners
{
    internal class AutospinCheckboxMachineListener: StateMachineListener
    {
        private ISpinParams _spinParams;
        /// <summary>
        /// Must be set before any callback runs, since every handler uses it without a null check.
        /// </summary>
        public AutoSpinCheckboxController ViewController { get; set; }
        
        public AutospinCheckboxMachineListener(ServiceContainer container) : base(container)
        {
            _spinParams = container.GetService<ISpinParams>();
        }
        
        public override void OnAccelerateEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            base.OnAccelerateEntered(currentResponse, previousResponse);
            // With auto-spin off, the negated test reads as: FreeSpinsInfo present, or IsBonus, or
            // IsScatter. A plain regular spin, or a null response, leaves the controller
            // unchanged.
            if (_spinParams.AutoSpin)
            {
                ViewController.Enable();
            }
            else if (currentResponse != null &&
                     (!(currentResponse.FreeSpinsInfo == null && !currentResponse.IsBonus) || currentResponse.IsScatter))
            {
                ViewController.Disable();
            }
        }
        
        public override void OnStopExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            base.OnStopExited(currentResponse, previousResponse);
            base.OnStopEntered(currentResponse, previousResponse);
            // After any stop with auto-spin off, the checkbox is disabled.
            if (!_spinParams.AutoSpin)
            {
                ViewController.Disable();
            }
        }
        
        public override void OnStoppingEntered(ISpinResponse current, ISpinResponse previous)
        {
            // A null response skips enabling the checkbox.
            if(current != null)
                ViewController.EnableCheckbox();
        }
    }
}
