/*
 * Adds the Game200 prize and watermark steps to the game state machine. Each state's existing
 * EnterAction is wrapped in a new sequence or parallel action, so the earlier behaviour is kept
 * and the prize steps run before, after or beside it. Recovery into free spins is hooked through
 * an event instead.
 */
using Solrivex.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game200
{
    internal class Game200SlotController: ExtendedSlotGameComponentProvider
    {
        private readonly Game200PrizeComponent _prizeComponentComponent;
        private readonly Game200WatermarksComponent _watermarkController;
        private readonly Game200Constants _constants;
        
        private void CreateSubscriptions()
        {
            // After the usual short win lines the order is: activator transform, wait, prizes
            // appear, wait, credits collected, prizes hidden. LazyAction keeps the component calls
            // from running here in the constructor.
            _gameStateMachine.ShortWinLines.EnterAction =
                new SequenceAction(
                    _gameStateMachine.ShortWinLines.EnterAction,
                    new LazyAction(() => new AddDelayAfterIfNotEmpty(
                        _prizeComponentComponent.ActivateActivator(),  _constants.BetweenActivatorTransformAndPrizeAppear)),
                    new LazyAction(() => new AddDelayAfterIfNotEmpty(
                        _prizeComponentComponent.ShowPrizes(), _constants.BetweenPrizeAppearAndPrizeCollect)),
                    new LazyAction(_prizeComponentComponent.CollectCredits),
                    new LazyAction(_prizeComponentComponent.HidePrizes)
                );
            

            // Free-game prizes are collected before the original free-spins start action runs.
            _gameStateMachine.BeginFreeSpins.EnterAction =
                new SequenceAction
                      (
                        new LazyAction(_prizeComponentComponent.CollectFg),
                        _gameStateMachine.BeginFreeSpins.EnterAction
                      );             

            // Prizes are refreshed after the state's original stop action.
            _gameStateMachine.Stop.EnterAction = new SequenceAction
                                                    (
                                                        _gameStateMachine.Stop.EnterAction,
                                                        new LazyAction(_prizeComponentComponent.UpdatePrizes)
                                                    );
            
            // Runs alongside the end-popup action instead of after it. After a 1500 wait, all
            // watermark holders are reset.
            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new ParallelAction(
                _gameStateMachine.EndFreeSpinsPopup.EnterAction,
                new SequenceAction(
                    new EmptyIntervalAction(1500),
                    new FuncIntervalAction(_watermarkController.Reset)));

            _gameStateMachine.FreeSpinsRecovery.Entered += _watermarkController.Recover;
        }

        public Game200SlotController(ServiceContainer container) : base(container)
        {
            _prizeComponentComponent = container.GetService<Game200PrizeComponent>();
            _watermarkController = container.GetService<Game200WatermarksComponent>();
            _constants = container.GetService<Game200Constants>();
            
            // Runs only after the three services are resolved, because the method groups and
            // lambdas it builds use these fields.
            CreateSubscriptions();
        }
    }
}
