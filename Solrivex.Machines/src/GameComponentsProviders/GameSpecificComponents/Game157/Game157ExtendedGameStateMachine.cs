/*
 * Replaces the default stop handling of the extended slot state machine with a staged stop. On a
 * stop request it builds one sequence that ends each reel's pending stop action in turn, waits for
 * the reel engine to report the slot stopped, posts a StopEvent and then tears the sequence down.
 * The services it needs are resolved lazily on the first stop, so they only have to be registered
 * by then. DoStop and DoSpin share the stop activator: DoStop ignores a new request while a
 * sequence has started, and DoSpin clears the activator for the next round.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using ReelEngine.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.NetAPI;
using System;
using ReelEngine.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game157.API;
using reelengine.pcl.src.ReelNetApi;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game157
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game157ExtendedGameStateMachine<TResponse> : ExtendedGameStateMachine<TResponse>
        where TResponse : ISpinResponse
    {
        private readonly Lazy<Game157SlotStopActionWithReplacedIconsProvider> _game157SlotStopActionWithReplaced;
        private readonly Lazy<IGameConfig> _config;
        /// <summary>
        /// Holds the stop sequence in flight for this spin. It is null before the first DoStop of a
        /// spin and after the sequence has finished.
        /// </summary>
        private ActionActivator _stopActivator;
        private readonly Lazy<IGame157SlotAPI> _gameApi;
        private readonly Lazy<ReelsEngine> _reelsEngine;

        public Game157ExtendedGameStateMachine(ServiceContainer container, Game game, IFramePulse pulse,
                                     IResponseProvider<TResponse> responseProvider,
                                     IConnectionMonitor connectionMonitor,
                                     List<string> specialGroupNames = null)
            : base(container, game, pulse, responseProvider, connectionMonitor, specialGroupNames)
        {
             // The registered IStopSlotActionProvider must be this Game157 type. With any other
             // type the `as` cast yields null and DoStop cannot get the per-reel actions.
             _game157SlotStopActionWithReplaced = new Lazy<Game157SlotStopActionWithReplacedIconsProvider>(() => container.GetService<IStopSlotActionProvider>() as Game157SlotStopActionWithReplacedIconsProvider);
            _config = new Lazy<IGameConfig>(() => container.GetService<IGameConfigProvider>().GameConfig);
            _gameApi = new Lazy<IGame157SlotAPI>(() => container.GetService<IGame157SlotAPI>());

            _reelsEngine = new Lazy<ReelsEngine>(() => (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine);
        }

        public override void DoSpin()
        {
            base.DoSpin();
            // Cleared after the base spin so the next DoStop builds a fresh sequence instead of
            // returning early.
            _stopActivator = null;
        }

        public override void DoStop()
        {
            // A repeated stop request while the sequence runs is ignored, so no reel's stop action
            // is ended twice.
            if (_stopActivator != null && _stopActivator.Started)
                return;

            _stopActivator = new ActionActivator(_game);

            var sequence = new List<AbstractAction>();

            var prov = _game157SlotStopActionWithReplaced.Value;
            var config = _config.Value;
            var res = _gameApi.Value;
            var exactReelEngine = _reelsEngine.Value;
            // Each reel gets a pause of 15 and then has its stop action ended. Reels therefore
            // stop one after another in the provider's order rather than all at once.
            foreach (KeyValuePair<int, AbstractAction> actionPerReel in prov.GetPerReelStopAction())
            {
                // When the game API reports a three-of-a-kind win, reel key 3 gets neither the
                // pause nor the forced End here. The ConditionAction below still waits for the
                // whole slot to stop.
                if (actionPerReel.Key == 3 && res.ThreeOfAKindWin)
                {
                    continue;
                }

                sequence.Add(new EmptyIntervalAction(15));
                sequence.Add(new FuncIntervalAction(() =>
                {
                    actionPerReel.Value.End();
                }, true));
            }

            // Blocks the sequence until the engine reports the slot stopped, so StopEvent is never
            // posted while a reel still moves.
            sequence.Add(new ConditionAction(() => exactReelEngine.IsSlotStoped));
            sequence.Add(new FuncIntervalAction(() =>
            {
                PostEvent(new StopEvent());
            }, true));

            // The last step stops and clears the activator. This lets a later DoStop build a new
            // sequence instead of being ignored.
            sequence.Add(new FuncIntervalAction(() =>
            {
                if (_stopActivator != null)
                {
                    _stopActivator.Stop();
                    _stopActivator = null;
                }
            }, true));

            _stopActivator.Action = new SequenceAction(sequence);
            _stopActivator.Start();
        }
    }
}
