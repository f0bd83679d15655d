/*
 * Hooks the end-of-free-spins popup's gamble button so that clicking it starts a gamble, closes
 * the popup and clears the response's free-spins data.
 */
using Solrivex.Machines.Slots.Common;
using Pulse;
using ReelEngine.NetAPI;
using Solrivex.Common.Logging;

namespace Solrivex.Machines.Slots.GameComponentsProviders.MiniGame
{
    public class EndFreeSpinGambleProvider : StateMachineListener
    {
        private readonly EndFreeSpinsPopupProvider _freeSpinsPOpupProvider;

        public EndFreeSpinGambleProvider(ServiceContainer container) : base(container)
        {
            _freeSpinsPOpupProvider = container.GetService<EndFreeSpinsPopupProvider>();
            // Without a popup holder no button is wired and this provider does nothing.
            if (_freeSpinsPOpupProvider.Holder != null)
            {
                var gambleButton = _freeSpinsPOpupProvider.Holder.FindById<Pulse.Scene.ButtonNode>("gambleBtn");
                gambleButton.Clicked += ButtonOnClicked;
            }
        }
        private void ButtonOnClicked()
        {
            StateMachine.DoStartGamble();

            _freeSpinsPOpupProvider.View.Close();
            StateMachine.CurrentResponse.FreeSpinsInfo = null;          
        }
    }
}
