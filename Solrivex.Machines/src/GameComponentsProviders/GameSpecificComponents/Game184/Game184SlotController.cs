/*
 * Keeps the displayed balance in step with connected-symbol wins and free spins, and routes three
 * spin states' entry through the win animation provider. The constructor resolves its services and
 * then subscribes once to the shared game state machine. A connected-symbol activation locks the
 * balance when reel acceleration ends, and a later Animation exit releases it. Each replaced enter
 * action keeps the state's prior action and hands it to the provider.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184
{
    using System;
    using System.Linq;
    using BaseViews;
    using ExtendedComponents;
    using Pulse;
    using Pulse.Actions;
    using ReelEngine.Actions.Infra;
    using Slots.Common.Footer.Controllers;
    using Solrivex.Common.Services;
    
    public class Game184SlotController : ExtendedSlotGameComponentProvider
    {

        private readonly Game184WinAnimationProvider _winAnimationProvider;
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly Lazy<FastSpinsController> _fastSpinsController;
        
        public Game184SlotController(ServiceContainer container) : base(container)
        {
            _winAnimationProvider = container.GetService<Game184WinAnimationProvider>();
            _balanceUpdater = container.GetService<IBalanceUpdater>();
            // Resolution of the fast-spins controller waits until the Animation exit handler first
            // reads it.
            _fastSpinsController = new Lazy<FastSpinsController>(container.GetService<FastSpinsController>);

            CreateSubscriptions();
        }

        private void CreateSubscriptions()
        {
            _gameStateMachine.WaitAccelerationComplete.Entered += () => {
                // A response without special symbol groups leaves the balance unlocked here.
                if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null) return;
                if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any( group => group.Type == "ConnectedSymbolActivated"))
                {
                    // The balance is locked at this spin's total win.
                    _balanceUpdater.LockBalance(_gameStateMachine.CurrentResponse.TotalWin);
                }
            };
            
            _gameStateMachine.Animation.Exited += () => {
                // Unlocks only when no group is a connected-symbol activation and the spin is
                // either outside free spins or reports the "started" event; any other free-spin
                // event keeps the lock.
                if (
                    (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ||
                     _gameStateMachine.CurrentResponse.SpecialSymbolGroups.All( group => group.Type != "ConnectedSymbolActivated"))
                    && (!_gameStateMachine.CurrentResponse.IsFreeSpins ||
                        _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
                )
                {
                    _balanceUpdater.UnlockBalance();
                    // The flag passed in is the inverse of the fast-spins setting.
                    _balanceUpdater.ResumeUpdate(!_fastSpinsController.Value.IsFastSpinsEnable);
                }
            };
            
            // The original action is captured before the replacement, so the provider receives the
            // state's prior action rather than its own wrapper.
            var shortWinLinesBaseAction = _gameStateMachine.ShortWinLines.EnterAction;
            _gameStateMachine.ShortWinLines.EnterAction = 
                new LazyAction(() => _winAnimationProvider.OnShortWinLines(shortWinLinesBaseAction));
            
            var animationBaseAction = _gameStateMachine.Animation.EnterAction; 
            _gameStateMachine.Animation.EnterAction = 
                new LazyAction(() => _winAnimationProvider.OnAnimation(animationBaseAction));
            
            var regularSpinsBaseAction = _gameStateMachine.RegularSpins.EnterAction;
            _gameStateMachine.RegularSpins.EnterAction = 
                new LazyAction(() => _winAnimationProvider.OnRegularSpins(regularSpinsBaseAction));
        }
    }
}
