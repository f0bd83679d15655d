/*
 * Fires the free-spins trigger when the end-of-free-spins popup closes, then continues with the
 * base handling.
 */
using Solrivex.Features.Triggers.Services;
using Solrivex.Machines.Slots.Common;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class EndFreeSpinTriggerProvider : StateMachineListener
    {
        private ITriggerHandler _triggerHandler;

        public EndFreeSpinTriggerProvider(ServiceContainer container) : base(container)
        {
            _triggerHandler = container.GetService<ITriggerHandler>();
        }

        /// <summary>
        /// Being async void, the caller does not wait; the base handler runs only after the trigger
        /// task completes.
        /// </summary>
        public async override void OnEndFreeSpinsPopupExited(
            ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            await _triggerHandler.HandleTrigger(Solrivex.Features.Triggers.Services.Trigger.FreeSpins);
            base.OnEndFreeSpinsPopupExited(currentResponse, previousResponse);
        }
    }
}
