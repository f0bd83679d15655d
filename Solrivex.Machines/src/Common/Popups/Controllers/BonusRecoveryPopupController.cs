/*
 * Drives the bonus recovery popup. Its listener shows the popup when the state machine enters
 * bonus recovery, and the player then accepts or cancels. Accept resumes the machine and closes
 * the popup only after the created bonus game reports that its scene is shown. Cancel clears the
 * current response's bonus info, resumes the machine and closes at once. The back key acts as
 * Cancel.
 */
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Pulse;

namespace Solrivex.Machines.Slots.Common.Popups.Controllers
{
    internal class BonusRecoveryPopupController : BaseSlotPopupController<BonusRecoveryPopupView>, IStateMachineListenerController
    {
        private IMiniGameProvider _miniGameProvider;

        public IStateMachineListener StateMachineListener { get; private set; }

        public BonusRecoveryPopupController(BonusRecoveryPopupView popupView, ServiceContainer container)
           : base(popupView, container)
        {
            StateMachineListener = new BonusRecoveryPopupMachineListener(container, this);
            _miniGameProvider = Container.GetService<BonusGameProvider>();
        }

        public void Accept()
        {
            // The handler is attached before Resume in case the bonus game is created during the
            // resumed run; it detaches itself, so it fires only once.
            _miniGameProvider.BonusGameCreated += OnBonusGameCreated;

            StateMachineListener.StateMachine.Resume();
        }

        void OnBonusGameCreated(Features.Bonus.Interface.IBonusGame bonusGame)
        {
            _miniGameProvider.BonusGameCreated -= OnBonusGameCreated;

            // The delegate is declared as null first so the lambda can refer to itself and
            // unsubscribe on its first call.
            System.Action action = null;
            action = () =>
            {
                bonusGame.BonusScene.BonusShown -= action;
                View.Close();
            };

            bonusGame.BonusScene.BonusShown += action;
        }

        public void Cancel()
        {
            // BonusInfo is cleared before Resume, so the machine resumes with a response that no
            // longer carries it.
            StateMachineListener.StateMachine.CurrentResponse.BonusInfo = null;
            StateMachineListener.StateMachine.Resume();
            View.Close();
        }

        public void ShowPopup()
        {
            View.Display();
        }

        public override bool HandleBackKey()
        {
            Cancel();
            return true;
        }
    }
}
