/*
 * Puts the footer's total-bet view into free-spins mode for one game. The "superGame" group gets
 * the "super_spins" mode and every other group gets "free_spins", and nothing is shown once the
 * free spins event is "finished". The provider builds the controller lazily, using the view passed
 * to Initialize.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game80
{
    using Pulse;
    using Slots.Common.Footer;
    using Slots.Common.Footer.Controllers;
    using Slots.Common.Footer.Views;

    public class Game80TotalBetController : TotalBetController
    {
        public Game80TotalBetController(TotalBetView view, ServiceContainer container) : base(view, container)
        {
        }

        /// <summary>
        /// Passes Count - 1 as remaining and Count + UsedCount as total. Example: Count 5 and
        /// UsedCount 3 show 4 of 8.
        /// </summary>
        protected override void OnFreeSpinsEntered()
        {
            if (_gameStateMachine.CurrentResponse.IsFreeSpins
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished")
            {
                if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "superGame")
                {
                    View.SetFreeSpinsMode(
                        _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault() - 1L,
                        _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault() + _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount.GetValueOrDefault(),
                        _slotSession.IsMaxBet, _slotSession.IsXtremeBetNow, (long)_slotSession.TotalBet,
                        _slotSession.CurrentBet.CalculationType, "super_spins");                    
                }
                else
                {
                    View.SetFreeSpinsMode(
                        _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault() - 1L,
                        _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault() + _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount.GetValueOrDefault(),
                        _slotSession.IsMaxBet, _slotSession.IsXtremeBetNow, (long)_slotSession.TotalBet,
                        _slotSession.CurrentBet.CalculationType, "free_spins");
                }
            }
        }

        /// <summary>
        /// Unlike OnFreeSpinsEntered, Count is not decremented here. The "superGame" group is
        /// skipped, so this override does not change the view when a super game begins.
        /// </summary>
        protected override void OnBeginFreeSpinsEntered()
        {
            if (_gameStateMachine.CurrentResponse.IsFreeSpins
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished")
            {
                if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name != "superGame")
                {
                    View.SetFreeSpinsMode(
                        _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault(),
                        _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault() + _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount.GetValueOrDefault(),
                        _slotSession.IsMaxBet, _slotSession.IsXtremeBetNow, (long)_slotSession.TotalBet,
                        _slotSession.CurrentBet.CalculationType, "free_spins");
                }
            }
        }
    }

    /// <summary>
    /// Supplies the footer with the view and a single cached Game80TotalBetController.
    /// </summary>
    internal class Game80TotalBetControllerProvider : ITotalBetControllerProvider
    {
        private TotalBetController _totalBetController;
        private TotalBetView _totalBetView;

        private ServiceContainer _container;

        public Game80TotalBetControllerProvider(ServiceContainer container)
        {
            _container = container;
        }

        public TotalBetView View => _totalBetView;

        /// <summary>
        /// Initialize must run before the first read: the controller is created once with whatever
        /// view is stored then, and a later Initialize does not reach it.
        /// </summary>
        public TotalBetController Controller
        {
            get
            {
                if (_totalBetController == null)
                {
                    _totalBetController = new Game80TotalBetController(_totalBetView, _container);
                }
                return _totalBetController;
            }
        }

        public void Initialize(TotalBetView totalBetView)
        {
            _totalBetView = totalBetView;
        }
    }
}
