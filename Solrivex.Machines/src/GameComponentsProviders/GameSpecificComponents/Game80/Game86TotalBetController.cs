/*
 * Free-spins counters for the footer's total-bet view in another game. Remaining and total are
 * built from the current group's Count and from TotalFreeSpins. In the first argument the
 * TotalFreeSpins terms cancel, leaving Count - 1, or Count when free spins begin. Updates wait
 * while a respin sequence is in progress, and leaving the bonus switches free-spins mode off. The
 * provider creates this controller lazily from the view passed to Initialize.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game80
{
    using Pulse;
    using ReelEngine.NetAPI;
    using Slots.Common.Footer;
    using Slots.Common.Footer.Controllers;
    using Slots.Common.Footer.Views;

    public class Game86TotalBetController : TotalBetController
    {
        public Game86TotalBetController(TotalBetView view, ServiceContainer container) : base(view, container)
        {
            // Subscribes at construction, so every controller instance reacts to the bonus state
            // exiting.
            _gameStateMachine.Bonus.Exited += OnBonusExited;
        }


        public void OnBonusExited()
        {
            View.DisableFreeSpinsMode((long)_slotSession.TotalBet, _slotSession.IsMaxBet, _slotSession.IsXtremeBetNow);
        }

        protected override void OnFreeSpinsEntered()
        {
            if (_gameStateMachine.CurrentResponse.IsFreeSpins
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished")
            {
                var internalRespinSpecGroup = _gameStateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;

                // Because && binds tighter than ||, the view is updated when there is no respin
                // data, or when the respin has started and RespinCounter equals Groups.Count. In
                // any other respin state it is left unchanged.
                if (internalRespinSpecGroup == null ||
                    internalRespinSpecGroup.RespinStarted && internalRespinSpecGroup.RespinCounter == internalRespinSpecGroup.Groups.Count)
                {
                    // Example: Count 4 and TotalFreeSpins 10 give 4 + 10 - 10 - 1 = 3 remaining of
                    // 14.
                    View.SetFreeSpinsMode(
                        _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault() + _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalFreeSpins.GetValueOrDefault() - _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalFreeSpins.GetValueOrDefault() - 1,
                        _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault() + _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalFreeSpins.GetValueOrDefault(),
                        _slotSession.IsMaxBet, _slotSession.IsXtremeBetNow, (long)_slotSession.TotalBet,
                        _slotSession.CurrentBet.CalculationType, "free_spins");
                }
            }
        }

        protected override void OnBeginFreeSpinsEntered()
        {
            // Has no IsFreeSpins or null check, so it relies on FreeSpinsInfo and
            // CurrentFreeSpinsGroup being present when this state is entered.
            View.SetFreeSpinsMode(
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault() + _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalFreeSpins.GetValueOrDefault() - _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalFreeSpins.GetValueOrDefault(), 
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault()+ _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalFreeSpins.GetValueOrDefault(),
                _slotSession.IsMaxBet, _slotSession.IsXtremeBetNow, (long)_slotSession.TotalBet,
                _slotSession.CurrentBet.CalculationType, "free_spins");
        }

        /// <summary>
        /// On recovery the same Count - 1 and Count + TotalFreeSpins values are shown whenever
        /// FreeSpinsInfo exists, without checking the event or respin data.
        /// </summary>
        protected override void OnBonusRecoveryEntered()
        {
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null)
            {
                View.SetFreeSpinsMode(
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault() + _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalFreeSpins.GetValueOrDefault() - _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalFreeSpins.GetValueOrDefault() - 1,
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault() + _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalFreeSpins.GetValueOrDefault(),
                    _slotSession.IsMaxBet, _slotSession.IsXtremeBetNow, (long)_slotSession.TotalBet,
                    _slotSession.CurrentBet.CalculationType, "free_spins");
            }
        }
    }

    /// <summary>
    /// Same lazy, cached pattern as the other provider, so Initialize must come before the first
    /// read of Controller.
    /// </summary>
    internal class Game86TotalBetControllerProvider : ITotalBetControllerProvider
    {
        private TotalBetController _totalBetController;
        private TotalBetView _totalBetView;

        private ServiceContainer _container;

        public Game86TotalBetControllerProvider(ServiceContainer container)
        {
            _container = container;
        }

        public TotalBetView View => _totalBetView;

        public TotalBetController Controller
        {
            get
            {
                if (_totalBetController == null)
                {
                    _totalBetController = new Game86TotalBetController(_totalBetView, _container);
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
