/*
 * Connects the game state machine to the bonus recovery popup. Its one overridden hook, entry into
 * bonus recovery, asks the owning controller to show the popup. Resuming is left to the
 * controller's Accept or Cancel.
 */
using ReelEngine.NetAPI;
using Pulse;

namespace Solrivex.Machines.Slots.Common.Popups.Controllers
{
    internal class BonusRecoveryPopupMachineListener : StateMachineListener
    {
        private readonly BonusRecoveryPopupController _bonusRecoveryPopupController;

        public BonusRecoveryPopupMachineListener(ServiceContainer container, BonusRecoveryPopupController bonusRecoveryPopupController)
            : base(container)
        {
            _bonusRecoveryPopupController = bonusRecoveryPopupController;
        }

        public override void OnBonusRecoveryEntered(ISpinResponse current, ISpinResponse previous)
        {
            _bonusRecoveryPopupController.ShowPopup();
        }
    }
}
