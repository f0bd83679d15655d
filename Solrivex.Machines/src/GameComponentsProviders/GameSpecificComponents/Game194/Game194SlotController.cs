/*
 * Hooks the game's feature providers into the state machine by wrapping existing state enter
 * actions with extra steps. The Thor feature is told of each new spin during acceleration, and of
 * each response after the acceleration wait and after init. Stopping waits for the lightning
 * feature. Scatter begin is placed between the multiplier feature's delay call and its start call.
 * Scatter bonus updates that carry free-spins info send two events to the reel background.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Pulse;
using Pulse.Actions;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game194
{
    internal class Game194SlotController : ExtendedSlotGameComponentProvider
    {
        private readonly Game178LightningFeatureProvider _lightningFeatureProvider;
        private readonly Game178MultiplierFeatureProvider _multFeatureProvider;
        private readonly IThorFeatureProvider _thorFeaturePrivder;
        private readonly ScatterGameProvider _scatterGameProvider;
        private readonly Node _root;

        public Game194SlotController(ServiceContainer serviceContainer) : base(serviceContainer)
        {
            _lightningFeatureProvider = serviceContainer.GetService<Game178LightningFeatureProvider>();
            _multFeatureProvider = serviceContainer.GetService<Game178MultiplierFeatureProvider>();
            _thorFeaturePrivder = serviceContainer.GetService<IThorFeatureProvider>();
            _scatterGameProvider = serviceContainer.GetService<ScatterGameProvider>();
            _root = serviceContainer.GetService<ISlotGame>().GameNode;
            // The subscriptions wrap the enter actions present at this point, so any provider that
            // assigns them later can wrap or replace these steps in turn.
            CreateSubscriptions();
        }

        /// <summary>
        /// Sends "fs" and then "reel_bg" to the reel_bg node's state machine, in that order, and
        /// only when the bonus response holds free-spins info.
        /// </summary>
        private void OnScatterUpdated(IBonusRound bonusRound)
        {
            var last = _scatterGameProvider.BonusGame.BonusResponse?.FreeSpinsInfo;
            if (last != null)
            {
                _root.FindById("reel_bg").StateMachine.SendEvent(new ParamEvent<string>("fs"));
                _root.FindById("reel_bg").StateMachine.SendEvent(new ParamEvent<string>("reel_bg"));
            }
        }

        private void CreateSubscriptions()
        {
            // OnNextSpin runs in parallel with the original accelerate action, not before it.
            _gameStateMachine.Accelerate.EnterAction = new ParallelAction(new LazyAction(_thorFeaturePrivder.OnNextSpin),
                _gameStateMachine.Accelerate.EnterAction);
            // OnResponseReceived runs only after the original wait action finishes; init gets the
            // same step so a loaded response is also passed on.
            _gameStateMachine.WaitAccelerationComplete.EnterAction = new SequenceAction(
                _gameStateMachine.WaitAccelerationComplete.EnterAction,
                new LazyAction(_thorFeaturePrivder.OnResponseReceived));
            _gameStateMachine.Init.EnterAction = new SequenceAction(
                _gameStateMachine.Init.EnterAction,
                new LazyAction(_thorFeaturePrivder.OnResponseReceived)
                );

            // Clears the current response's win positions as soon as the scatter end state is
            // entered.
            _gameStateMachine.EndScatter.Entered += () =>
            {
                _gameStateMachine.CurrentResponse.ClearWinPositions();
            };
            // Stop is held until the lightning feature reports AllPlayed, and only then does the
            // original stop action run.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                new ConditionIntervalAction(() => _lightningFeatureProvider.AllPlayed).WithDuration(-1),
                _gameStateMachine.Stop.EnterAction
                );
            // Order: the multiplier delay, then the original begin-scatter action, then
            // OnBeginFreeSpins.
            _gameStateMachine.BeginScatter.EnterAction = new SequenceAction(
                new LazyAction(() => _multFeatureProvider.DelayBeforeBeginFreeSpins()),
                _gameStateMachine.BeginScatter.EnterAction,
                new LazyAction(() => _multFeatureProvider.OnBeginFreeSpins())
            );

            _scatterGameProvider.BonusUpdated += OnScatterUpdated;
        }
    }
}
