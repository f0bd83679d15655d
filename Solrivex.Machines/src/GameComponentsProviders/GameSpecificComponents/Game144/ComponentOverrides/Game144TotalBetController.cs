/*
 * Keeps the footer's total-bet view in step with free spins and respins. Each overridden state
 * hook reads the free spins info of the current spin response. When its name is one of the
 * configured free spins names, the view enters free spins mode with counts from the current group.
 * When it is the respin name and one of its groups has a free spins name, the counts come from
 * that group. Otherwise a plain respin switches the view to respins mode. The provider supplies
 * the respin and free spins names, and they stay fixed for the controller's life.
 */
using System;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using MetroLog;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144.ComponentOverrides
{
    public class Game144TotalBetController : TotalBetController
    {
        private readonly string _respinName;
        private readonly string[] _freeSpinsNames;
        
        public Game144TotalBetController(TotalBetView view, ServiceContainer container, string respinName, string[] freeSpinsNames) : base(view, container)
        {
            _respinName = respinName;
            _freeSpinsNames = freeSpinsNames;
        }

        /// <summary>
        /// Runs on entering free spins. Nothing changes once the event is "finished", and a
        /// response that matches none of the three branches leaves the view as it was.
        /// </summary>
        protected override void OnFreeSpinsEntered()
        {
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _freeSpinsNames.Contains(_gameStateMachine.CurrentResponse.FreeSpinsInfo?.Name) && _gameStateMachine.CurrentResponse.FreeSpinsInfo?.Event != "finished")
            {
                if (_gameStateMachine.CurrentResponse.FreeSpinsInfo?.Event != "finished")
                {
                    // While an internal respin sequence is attached to the response, the free
                    // spins counter waits until that respin has started and its counter has
                    // reached the number of its groups, for example counter 3 of 3 groups. With no
                    // such data the update happens at once.
                    var internalRespinGroup = _gameStateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;

                    if (internalRespinGroup == null || (internalRespinGroup.RespinStarted && internalRespinGroup.RespinCounter == internalRespinGroup.Groups.Count))
                    {
                        // The first argument is the group's Count minus one and the second is
                        // Count plus UsedCount, so Count 5 and UsedCount 3 give 4 and 8. The ??
                        // operator makes the second argument 0 when FreeSpinsInfo is null.
                        View.SetFreeSpinsMode((long)(_gameStateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup.Count.GetValueOrDefault() - 1), _gameStateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup.Count.GetValueOrDefault() + _gameStateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup.UsedCount.GetValueOrDefault() ?? 0, _slotSession.IsMaxBet, _slotSession.IsXtremeBetNow, (long)_slotSession.TotalBet, _slotSession.CurrentBet.CalculationType, "free_spins", true);
                    }
                }
            }
            else if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == _respinName && _gameStateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinGroups.Any(x => _freeSpinsNames.Contains(x.Name)) && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished")
            {
                if(_gameStateMachine.CurrentResponse.FreeSpinsInfo != null)
                {
                    // A respin that holds a free spins group takes its counts from the first such
                    // group, without subtracting one.
                    var groupForJustStarted = _gameStateMachine.CurrentResponse.FreeSpinsInfo?.FreeSpinGroups.FirstOrDefault(x => _freeSpinsNames.Contains(x.Name));
                    View.SetFreeSpinsMode(groupForJustStarted.Count.GetValueOrDefault(), groupForJustStarted.Count.GetValueOrDefault() + groupForJustStarted.UsedCount.GetValueOrDefault(), _slotSession.IsMaxBet, _slotSession.IsXtremeBetNow, (long)_slotSession.TotalBet, _slotSession.CurrentBet.CalculationType, "free_spins", true);
                }
            }
            else if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == _respinName && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished")
            {
                // Reached only when the respin has no group with a free spins name, because the
                // branch above catches that case first.
                View.SetRespinsMode(_slotSession.IsMaxBet, _slotSession.IsXtremeBetNow, (long)_slotSession.TotalBet, _slotSession.CurrentBet.CalculationType);
            }
        }

        /// <summary>
        /// After the free spins popup closes, the view leaves free spins mode unless the event is
        /// "groupSwitched" to a group whose name is a free spins name; in that case free spins mode
        /// stays on.
        /// </summary>
        protected override void OnFreeSpinsPopupExited()
        {
            if(!(_gameStateMachine.CurrentResponse.FreeSpinsInfo?.Event == "groupSwitched" && _freeSpinsNames.Contains(_gameStateMachine.CurrentResponse.FreeSpinsInfo?.Name)))
                View.DisableFreeSpinsMode((long)_slotSession.TotalBet, _slotSession.IsMaxBet, _slotSession.IsXtremeBetNow);
        }

        /// <summary>
        /// At the start of free spins the count is passed without subtracting one, unlike the
        /// entered and recovery hooks, so Count 5 and UsedCount 3 give 5 and 8. A respin switches
        /// to respins mode only when none of its groups has a free spins name.
        /// </summary>
        protected override void OnBeginFreeSpinsEntered()
        {            
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _freeSpinsNames.Contains(_gameStateMachine.CurrentResponse.FreeSpinsInfo?.Name))
            {
                View.SetFreeSpinsMode((long)_gameStateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup.Count.GetValueOrDefault() , _gameStateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup.Count.GetValueOrDefault() + _gameStateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup.UsedCount.GetValueOrDefault() ?? 0, _slotSession.IsMaxBet, _slotSession.IsXtremeBetNow, (long)_slotSession.TotalBet, _slotSession.CurrentBet.CalculationType, "free_spins", true);
            }
            else if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo?.Name == _respinName && !_gameStateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinGroups.Any(x => _freeSpinsNames.Contains(x.Name)))
            {
                View.SetRespinsMode(_slotSession.IsMaxBet, _slotSession.IsXtremeBetNow, (long)_slotSession.TotalBet, _slotSession.CurrentBet.CalculationType);
            }
        }

        /// <summary>
        /// Restores the footer after bonus recovery using the same three cases as
        /// OnFreeSpinsEntered. Here, though, the free spins case and the respin-with-free-spins
        /// case apply even when the event is "finished".
        /// </summary>
        protected override void OnBonusRecoveryEntered()
        {
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _freeSpinsNames.Contains(_gameStateMachine.CurrentResponse.FreeSpinsInfo?.Name))
            {
                if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null)
                {
                    View.SetFreeSpinsMode((long)(_gameStateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup.Count.GetValueOrDefault() - 1), _gameStateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup.Count.GetValueOrDefault() + _gameStateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup.UsedCount.GetValueOrDefault() ?? 0, _slotSession.IsMaxBet, _slotSession.IsXtremeBetNow, (long)_slotSession.TotalBet, _slotSession.CurrentBet.CalculationType, "free_spins", true);
                }
            }
            else if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == _respinName  && _gameStateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinGroups.Any(x => _freeSpinsNames.Contains(x.Name)))
            {
                if(_gameStateMachine.CurrentResponse.FreeSpinsInfo != null)
                {
                    var groupForJustStarted = _gameStateMachine.CurrentResponse.FreeSpinsInfo?.FreeSpinGroups.FirstOrDefault(x => _freeSpinsNames.Contains(x.Name));
                    View.SetFreeSpinsMode(groupForJustStarted.Count.GetValueOrDefault(), groupForJustStarted.Count.GetValueOrDefault() + groupForJustStarted.UsedCount.GetValueOrDefault(), _slotSession.IsMaxBet, _slotSession.IsXtremeBetNow, (long)_slotSession.TotalBet, _slotSession.CurrentBet.CalculationType, "free_spins", true);
                }
            }
            else if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == _respinName && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished")
            {
                View.SetRespinsMode(_slotSession.IsMaxBet, _slotSession.IsXtremeBetNow, (long)_slotSession.TotalBet, _slotSession.CurrentBet.CalculationType);
            }
        }
    }
}
