/*
 * Customizes the shared spin-view listener so that entering the short win-lines state passes false
 * to the view controller's DisableSpinButton.
 */
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using MetroLog;
using Pulse;
using ReelEngine.DefaultGame;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.States;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using Pulse.Actions.Interval;
using reelengine.pcl;
using Pulse.Events;
using Solrivex.Machines.Slots.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine.Transitions;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game84
{
    class Game84SpinViewMachineListener : SpinViewMachineListener
    {
        public Game84SpinViewMachineListener(ServiceContainer container) : base(container) { }

        /// <summary>
        /// Base is not called, so this call replaces whatever the base listener does when
        /// ShortWinLines is entered.
        /// </summary>
        public override void OnShortWinLinesEntered(ISpinResponse current, ISpinResponse previous)
        {
            ViewController.DisableSpinButton(false);
        }
    }
}
