/*
 * Re-enables spins when a bonus or the end-of-free-spins popup exits. The exception is leaving a
 * bonus on a response whose free spins have just finished, where spins are not enabled.
 */
using Pulse;

// ReSharper disable RedundantOverridenMember

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game147.ComponentOverrides
{
    using ReelEngine.NetAPI;
    using Solrivex.Machines.Slots.Common.Footer.Listeners;

    internal class Game147SpinViewMachineListener : SpinViewMachineListener
    {
        public Game147SpinViewMachineListener(ServiceContainer container) : base(container)
        {
        }

        public override void OnBonusExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // FreeSpinsInfo is read only when IsFreeSpins is true. In the skipped case,
            // OnEndFreeSpinsPopupExited is the only handler in this class that enables spins.
            if (currentResponse.IsFreeSpins && currentResponse.FreeSpinsInfo.Event == "finished")
                return;

            ViewController.EnableSpins();
        }

        public override void OnEndFreeSpinsPopupExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            ViewController.EnableSpins();
        }
    }
}
