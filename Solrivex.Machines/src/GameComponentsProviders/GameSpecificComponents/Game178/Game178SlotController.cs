/*
 * Adds game-specific steps to the shared slot controller's state machine. When acceleration
 * completes with a total win above 0.1, the balance is locked at that win. Multiplier feature
 * actions are chained after the animation state and around the begin-free-spins action.
 */
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Pulse;
using Pulse.Actions;
using ReelEngine.Actions.Infra;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178
{
    public class Game178SlotController : ExtendedSlotGameComponentProvider
    {
        private readonly Game178MultiplierFeatureProvider _multFeatureProvider;
        private readonly IBalanceUpdater _balanceUpdater;

        public Game178SlotController(ServiceContainer container) : base(container)
        {
            // Subscribing before the services are resolved works because the handlers read the
            // fields only when their states are entered.
            CreateSubscriptions();
            _balanceUpdater = container.GetService<IBalanceUpdater>();
            _multFeatureProvider = container.GetService<Game178MultiplierFeatureProvider>();
        }

        private void CreateSubscriptions()
        {
            _gameStateMachine.WaitAccelerationComplete.Entered += ()=>
            {
                if (_gameStateMachine.CurrentResponse.TotalWin > 0.1)
                {
                    _balanceUpdater.LockBalance(_gameStateMachine.CurrentResponse.TotalWin);
                }
            };
            
            // LazyAction asks the feature provider for its action only when the state runs, so it
            // reflects the response current at that time.
            _gameStateMachine.Animation.EnterAction = new SequenceAction(_gameStateMachine.Animation.EnterAction,
                new LazyAction(() => _multFeatureProvider.OnAnimation()));

            // Order: the feature's delay, then the existing begin-free-spins action, then the
            // feature's own begin step.
            _gameStateMachine.BeginFreeSpins.EnterAction = new SequenceAction(
                new LazyAction(()=>_multFeatureProvider.DelayBeforeBeginFreeSpins()),
                _gameStateMachine.BeginFreeSpins.EnterAction,
                new LazyAction(() => _multFeatureProvider.OnBeginFreeSpins()));
        }
    }
}
