/*
 * Switches the footer's total bet view between normal, free spins and respins displays according
 * to the current response's FreeSpinsInfo. Game139TotalBetController overrides the base
 * controller's hooks for free spins entered, popup exited, begin free spins and bonus recovery.
 * Each hook picks a mode from the group name. Names containing "Free" set free spins mode.
 * "freeRespin" sets respins mode unless it also holds a Free-named group, in which case that group
 * drives free spins mode. EnableFsMode and DisableFsMode make the same view calls available
 * directly. Game139TotalBetControllerProvider stores the view and builds the controller lazily on
 * first use.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;
using ReelEngine.NetAPI;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game139
{
    public class Game139TotalBetController : TotalBetController
    {
        public Game139TotalBetController(TotalBetView view, ServiceContainer container) : base(view, container)
        {

        }

        /// <summary>
        /// Passes the current group's Count minus one and Count plus UsedCount, each cast to long;
        /// Count 5 and UsedCount 3 give 4 and 8.
        /// </summary>
        public void EnableFsMode()
        {
            View.SetFreeSpinsMode(
                            (long)_gameStateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup.Count.GetValueOrDefault() - 1,
                            (long)_gameStateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup.Count.GetValueOrDefault() +
                            (long)_gameStateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup.UsedCount.GetValueOrDefault(),
                            _slotSession.IsMaxBet,
                            _slotSession.IsXtremeBetNow,
                            (long)_slotSession.TotalBet,
                            _slotSession.CurrentBet.CalculationType,
                            "free_spins",
                            true);

        }

        /// <summary>
        /// Returns the view to normal bet display with the current total bet and the IsMaxBet and
        /// IsXtremeBetNow flags.
        /// </summary>
        public void DisableFsMode()
        {
            View.DisableFreeSpinsMode((long)_slotSession.TotalBet,
                _slotSession.IsMaxBet,
                _slotSession.IsXtremeBetNow);
        }

        protected override void OnFreeSpinsEntered()
        {
            // Handles a group whose name contains "Free" and whose event is not "finished";
            // everything else falls through to the freeRespin checks below.
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name.Contains("Free") && _gameStateMachine.CurrentResponse.FreeSpinsInfo?.Event != "finished")
            {
                if (_gameStateMachine.CurrentResponse.FreeSpinsInfo?.Event != "finished")
                {
                    // если попали сюда из рекавери, то запускаем только FS
                    var respinInfo = _gameStateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;
                    // Goes ahead when AdditionalData holds no InternalRespinSpecGroup, or once the
                    // respin has started and RespinCounter equals the number of Groups; with 2 of
                    // 3 groups counted, nothing is shown yet.
                    if ((respinInfo == null) || (respinInfo.RespinStarted && respinInfo.RespinCounter == respinInfo.Groups.Count))
                    {
                        // Subtraction binds tighter than ??, so a null FreeSpinsInfo yields 0 for
                        // both values rather than -1; otherwise Count 4 and UsedCount 2 give 3 and
                        // 6.
                        View.SetFreeSpinsMode(
                                            _gameStateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup.Count.GetValueOrDefault() - 1 ?? 0,
                                            _gameStateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup.Count.GetValueOrDefault() +
                                            _gameStateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup.UsedCount.GetValueOrDefault() ?? 0,
                                            _slotSession.IsMaxBet,
                                            _slotSession.IsXtremeBetNow,
                                            (long)_slotSession.TotalBet,
                                            _slotSession.CurrentBet.CalculationType,
                                            "free_spins",
                                            true);
                    }

                }

            }
            else
            {
                // A freeRespin group that still contains a Free-named group shows free spins mode,
                // not respins mode.
                if (_gameStateMachine.CurrentResponse.IsFreeSpins
                    && _gameStateMachine.CurrentResponse.FreeSpinsInfo != null
                    && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin"
                    && _gameStateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinGroups.Any(x => x.Name.Contains("Free"))
                    && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished")
                {
                    if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null)
                    {
                        // Uses the first Free-named group's Count as is, without the minus one
                        // used above; Count 4 and UsedCount 1 give 4 and 5.
                        var fsInfo = _gameStateMachine.CurrentResponse.FreeSpinsInfo?.FreeSpinGroups.FirstOrDefault(x => x.Name.Contains("Free"));
                        View.SetFreeSpinsMode(
                            fsInfo.Count.GetValueOrDefault(),
                            fsInfo.Count.GetValueOrDefault() + fsInfo.UsedCount.GetValueOrDefault(),
                            _slotSession.IsMaxBet,
                            _slotSession.IsXtremeBetNow,
                            (long)_slotSession.TotalBet,
                            _slotSession.CurrentBet.CalculationType,
                            "free_spins",
                            true);
                    }
                }
                else if (_gameStateMachine.CurrentResponse.IsFreeSpins
                    && _gameStateMachine.CurrentResponse.FreeSpinsInfo != null
                    && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin"
                    && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished")
                {
                    // A freeRespin group with no Free-named group, and not finished, shows respins
                    // mode instead.
                    View.SetRespinsMode(
                        _slotSession.IsMaxBet,
            _slotSession.IsXtremeBetNow,
            (long)_slotSession.TotalBet,
             _slotSession.CurrentBet.CalculationType);
                }
            }
        }

        protected override void OnFreeSpinsPopupExited()
        {
            // Keeps free spins mode when the popup closes on a "groupSwitched" event into a
            // Free-named group; any other event, or a null FreeSpinsInfo, returns the view to
            // normal display.
            if (!(_gameStateMachine.CurrentResponse.FreeSpinsInfo?.Event == "groupSwitched" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name.Contains("Free")))
            {
                View.DisableFreeSpinsMode((long)_slotSession.TotalBet,
                _slotSession.IsMaxBet,
                _slotSession.IsXtremeBetNow);
            }

        }

        protected override void OnBeginFreeSpinsEntered()
        {
            // Unlike the other hooks, this one checks no "finished" event, and the Free-named
            // branch passes Count without subtracting one.
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name.Contains("Free"))
            {
                View.SetFreeSpinsMode(
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup.Count.GetValueOrDefault() ?? 0,
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup.Count.GetValueOrDefault() +
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup.UsedCount.GetValueOrDefault() ?? 0,
                  _slotSession.IsMaxBet,
                  _slotSession.IsXtremeBetNow,
                  (long)_slotSession.TotalBet,
                  _slotSession.CurrentBet.CalculationType,
                  "free_spins",
                  true);
            }
            else
              if (_gameStateMachine.CurrentResponse.IsFreeSpins
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo?.Name == "freeRespin"
                && !_gameStateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinGroups.Any(x => x.Name.Contains("Free")))
            {
                // Respins mode applies only when the freeRespin group holds no Free-named group. A
                // freeRespin group that holds one matches neither branch, because "freeRespin"
                // does not contain the capitalised "Free", so the view is left unchanged.
                View.SetRespinsMode(
                                        _slotSession.IsMaxBet,
                    _slotSession.IsXtremeBetNow,
                    (long)_slotSession.TotalBet,
                     _slotSession.CurrentBet.CalculationType);
            }
        }

        /// <summary>
        /// Вызывается при входе в RecoveryBonus state.
        /// </summary>
        protected override void OnBonusRecoveryEntered()
        {
            // Both free spins branches in recovery pass Count minus one, matching EnableFsMode and
            // OnFreeSpinsEntered rather than OnBeginFreeSpinsEntered.
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name.Contains("Free"))
            {
                if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null)
                {
                    View.SetFreeSpinsMode(
                        _gameStateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup.Count.GetValueOrDefault() - 1 ?? 0,
                        _gameStateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup.Count.GetValueOrDefault() +
                        _gameStateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup.UsedCount.GetValueOrDefault() ?? 0,
                        _slotSession.IsMaxBet,
                      _slotSession.IsXtremeBetNow,
                      (long)_slotSession.TotalBet,
                      _slotSession.CurrentBet.CalculationType,
                      "free_spins",
                      true);
                }
            }
            else
            if (_gameStateMachine.CurrentResponse.IsFreeSpins
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo != null
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin"
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinGroups.Any(x => x.Name.Contains("Free")))
            {
                if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null)
                {
                    // Takes the first Free-named group inside freeRespin; Count 6 and UsedCount 2
                    // give 5 and 8.
                    var fsInfo = _gameStateMachine.CurrentResponse.FreeSpinsInfo?.FreeSpinGroups.FirstOrDefault(x => x.Name.Contains("Free"));
                    View.SetFreeSpinsMode(
                        fsInfo.Count.GetValueOrDefault() - 1,
                        fsInfo.Count.GetValueOrDefault() + fsInfo.UsedCount.GetValueOrDefault(),
                        _slotSession.IsMaxBet,
                          _slotSession.IsXtremeBetNow,
                          (long)_slotSession.TotalBet,
                          _slotSession.CurrentBet.CalculationType,
                          "free_spins",
                          true);
                }
            }
            else
            if (_gameStateMachine.CurrentResponse.IsFreeSpins
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo != null
                 && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin"
                 && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished")
            {
                // Reached only for freeRespin without a Free-named group, because the branch above
                // takes the other case; a "finished" event leaves the view unchanged.
                View.SetRespinsMode(
                                        _slotSession.IsMaxBet,
                    _slotSession.IsXtremeBetNow,
                    (long)_slotSession.TotalBet,
                     _slotSession.CurrentBet.CalculationType);
            }
        }
    }

    /// <summary>
    /// Supplies the footer with the stored view and a single Game139TotalBetController.
    /// </summary>
    class Game139TotalBetControllerProvider : ITotalBetControllerProvider
    {
        private TotalBetController _totalBetController;
        private TotalBetView _totalBetView;
        private ServiceContainer _container;

        public Game139TotalBetControllerProvider(ServiceContainer container)
        {
            _container = container;
        }

        public TotalBetView View => _totalBetView;
        /// <summary>
        /// Built on first read with whatever view is held at that moment and never rebuilt, so
        /// Initialize must run before Controller is first read; otherwise the controller keeps a
        /// null view.
        /// </summary>
        public TotalBetController Controller => _totalBetController ?? (_totalBetController = new Game139TotalBetController(_totalBetView, _container));

        /// <summary>
        /// Only stores the view; the controller is not created or updated here.
        /// </summary>
        public void Initialize(TotalBetView totalBetView)
        {
            _totalBetView = totalBetView;
        }
    }
}
