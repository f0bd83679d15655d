/*
 * Prepends a wait to each of two state-machine entry actions and keeps the earlier action running
 * after it. When a single-group "free" round opens, acceleration first turns off reel fading and
 * waits 2000. Stopping waits until the reel background leaves its "fs" state, using a condition
 * action given a duration of 3000. Every other case gets a zero-length wait.
 */
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using reelengine.pcl;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game182
{
    public class Game182SlotController
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly Node _reelBgNode;
        private readonly IFadeReelsProvider _fadeReelsProvider;

        private const string StateToLeave = "fs";

        public Game182SlotController(ServiceContainer container)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelBgNode = container.GetService<ISlotGame>().GameNode.FindById("reel_bg");
            _fadeReelsProvider = container.GetService<IFadeReelsProvider>();

            CreateSubscriptions();
        }

        private void CreateSubscriptions()
        {
            // The lambda runs each time the state is entered. The condition needs the name "free",
            // exactly one group, and either no spins used or the "started" event.
            _gameStateMachine.Accelerate.EnterAction =
                new SequenceAction(
                    new LazyAction(() => 
                        _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "free" &&
                            (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount == 0 ||
                            _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started") &&
                            _gameStateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinGroups.Count == 1 ?
                                CreateDisableFadeAction() :
                                CreateEmptyIntervalAction()),
                    _gameStateMachine.Accelerate.EnterAction
                );

            _gameStateMachine.Stopping.EnterAction = 
                new SequenceAction(
                        new LazyAction(() => _reelBgNode.AnyActiveState(StateToLeave) ?
                                            new ConditionIntervalAction(()=> !_reelBgNode.AnyActiveState(StateToLeave)).WithDuration(3000) :
                                            CreateEmptyIntervalAction()),
                        _gameStateMachine.Stopping.EnterAction
                    );
        }

        /// <summary>
        /// Fading is disabled when this action is built, inside the lazy lambda, so it happens
        /// before the 2000 wait runs.
        /// </summary>
        AbstractAction CreateDisableFadeAction()
        {
            _fadeReelsProvider.EnableFade(false);
            return new EmptyIntervalAction(2000);
        }

        /// <summary>
        /// A zero-length wait keeps the sequence the same shape when no delay is wanted.
        /// </summary>
        AbstractAction CreateEmptyIntervalAction()
        {
            return new EmptyIntervalAction(0);
        }

    }
}
