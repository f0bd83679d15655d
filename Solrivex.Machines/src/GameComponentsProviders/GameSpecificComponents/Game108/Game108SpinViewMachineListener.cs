/*
 * Reacts to the Stopping state by enabling the stop button, but only when the scatter random
 * animation component has neither of its animation flags set.
 */
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game108
{
    class Game108SpinViewMachineListener : SpinViewMachineListener
    {
        private Game108ScatterRandomAnimationComponent _scatterRandomAnimationComponent;

        public Game108SpinViewMachineListener(ServiceContainer container) : base(container)
        {
            _scatterRandomAnimationComponent = container.GetService<Game108ScatterRandomAnimationComponent>();
        }

        /// <summary>
        /// The base method is not called, so this override is the entire reaction to Stopping.
        /// </summary>
        public override void OnStoppingEntered(ISpinResponse current, ISpinResponse previous)
        {
            if (!_scatterRandomAnimationComponent.AnimationEnabled && !_scatterRandomAnimationComponent.FakeAnimationEnabled)
            {
                ViewController.EnableStopButton();
            }
        }
    }
}
