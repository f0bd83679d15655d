/*
 * Drives the total-bet footer view through free spins. On free-spins entry it switches the view
 * into free-spins mode, but only while free spins have not finished and any internal respin groups
 * are complete. On begin-free-spins it shows the free-spins bet state only for the "started"
 * event. On bonus recovery it restores free-spins mode whenever free-spins info exists.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game152
{
    public class Game152TotalBetController : TotalBetController
    {
        public Game152TotalBetController(TotalBetView view, ServiceContainer container) : base(view, container)
        {
        }

        protected override void OnFreeSpinsEntered()
        {
            // A "finished" free-spins event leaves the view as it is.
            if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished")
            {
                // The update runs when no respin group data is attached, or when the respin has
                // started and its counter has reached the number of groups.
                if (!(_gameStateMachine.CurrentResponse.AdditionalData is InternalRespinSpecGroup internalRespinSpecGroup) ||
                    internalRespinSpecGroup.RespinStarted &&
                    internalRespinSpecGroup.RespinCounter == internalRespinSpecGroup.Groups.Count)
                {
                    // With Count 5 and UsedCount 3, the first argument is 4 and the second is 8;
                    // missing counts default to 0.
                    View.SetFreeSpinsMode(_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault() - 1,
                        _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault() +
                        _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount.GetValueOrDefault(),
                        _slotSession.IsMaxBet, _slotSession.IsXtremeBetNow, (long)_slotSession.TotalBet,
                        _slotSession.CurrentBet.CalculationType, "free_spins", false);
                }
            }
        }

        protected override void OnBeginFreeSpinsEntered()
        {
            // Only the response that starts free spins switches the footer into the free-spins bet
            // state.
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
                View.SetTotalBetFreeSpinsState(_slotSession.IsMaxBet, _slotSession.IsXtremeBetNow, (long)_slotSession.TotalBet,
                    _slotSession.CurrentBet.CalculationType, "free_spins");
        }

        protected override void OnBonusRecoveryEntered()
        {
            // A recovered session without free-spins info leaves the footer untouched, and the
            // counts use the same arithmetic as on free-spins entry.
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null)
            {
                View.SetFreeSpinsMode(_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault() - 1,
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault() +
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount.GetValueOrDefault(),
                    _slotSession.IsMaxBet, _slotSession.IsXtremeBetNow, (long)_slotSession.TotalBet, _slotSession.CurrentBet.CalculationType,
                    "free_spins", false);
            }
        }
    }
}
