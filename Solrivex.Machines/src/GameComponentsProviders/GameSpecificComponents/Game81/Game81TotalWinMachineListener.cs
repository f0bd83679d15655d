/*
 * Decides in each state-machine state whether the total-win display shows a value, resets, hides
 * or stops its actions. When the current free-spins group is "baseGiftSpin" or "freeGiftSpin", the
 * shown amount is that group's own Win instead of the response's TotalWin. Each handler checks
 * this again from StateMachine.CurrentResponse rather than from the current argument.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game81
{
    using Common;
    using Pulse;
    using ReelEngine.NetAPI;

    internal class Game81TotalWinMachineListener : StateMachineListener
    {
        private readonly ITotalWinController _totalWinController;

        public Game81TotalWinMachineListener(ServiceContainer container, 
            ITotalWinController totalWinController) : base(container)
        {
            _totalWinController = totalWinController;
        }

        public override void OnEndOfFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            _totalWinController.ShowTotalWin(current.TotalWin, 600);
        }

        public override void OnRegularSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            // A null FreeSpinsInfo makes both comparisons false, so bonusGroup is null. A null
            // CurrentFreeSpinsGroup would throw, because only FreeSpinsInfo is null-conditional.
            var bonusGroup = StateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup.Name == "baseGiftSpin" || StateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup.Name == "freeGiftSpin" ?
                StateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup : null;

            if (bonusGroup == null)
            {
                _totalWinController.ShowTotalWin(current.TotalWin, 600);
            }            
        }

        /// <summary>
        /// On init only a gift group's accumulated win is restored; in any other case the display
        /// is left untouched.
        /// </summary>
        public override void OnInitEntered(ISpinResponse current, ISpinResponse previous)
        {
            var bonusGroup = StateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup.Name == "baseGiftSpin" || StateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup.Name == "freeGiftSpin" ?
                 StateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup : null;

            if (bonusGroup != null)
            {
                _totalWinController.ShowTotalWin(bonusGroup.Win.GetValueOrDefault(), 600);
            }
        }

        public override void OnShortWinLinesEntered(ISpinResponse current, ISpinResponse previous)
        {
            var bonusGroup = StateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup.Name == "baseGiftSpin" || StateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup.Name == "freeGiftSpin" ?
                StateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup : null;
            
            if (bonusGroup != null)
            {
                _totalWinController.ShowTotalWin(bonusGroup.Win.GetValueOrDefault(), 600);
            }
            else
            {
                _totalWinController.ShowTotalWin(current.TotalWin, 600);
            }
        }

        public override void OnAccelerateEntered(ISpinResponse current, ISpinResponse previous)
        {
            // A finished free-spins sequence hides the view, and an ongoing one resets the win
            // state. Outside free spins neither happens, but pending actions are always stopped.
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event == "finished")
            {
                _totalWinController.HideView();
            }
            else if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "finished")
            {
                _totalWinController.ResetWinState();
            }

            _totalWinController.StopActionsOnAccelerate();
        }

        public override void OnBeginFreeSpinsPopupExited(ISpinResponse current, ISpinResponse previous)
        {
            _totalWinController.ResetWinState();
        }

        public override void OnWaitAccelerationCompleteExited(ISpinResponse current, ISpinResponse previous)
        {
            // Adds a check that the event is not "finished", so a gift group that has just ended
            // also hides the view.
            var bonusGroup = StateMachine.CurrentResponse.FreeSpinsInfo?.Event != "finished" &&
                (StateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup.Name == "baseGiftSpin" || StateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup.Name == "freeGiftSpin") ?
                StateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup : null;

            if (bonusGroup == null)
            {
                _totalWinController.HideView();
            }
        }

        public override void OnBeginFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            _totalWinController.ShowTotalWin(current.TotalWin, 600);
        }
    }
}
