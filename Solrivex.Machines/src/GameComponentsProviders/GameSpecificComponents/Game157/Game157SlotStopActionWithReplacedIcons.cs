/*
 * Builds this game's reel stop animation: one sequence per reel, played reel after reel, then a
 * condition on the engine's stopped flag, then, when sounds are on, a step that stops each
 * anticipation sound. Each reel's sequence is a stop delay, the provider's before actions, the
 * reel stop on its win tape, the after actions and the anticipation animation. Reel 3 gets no
 * delay and no anticipation unless the slot API reports a three of a kind win. The per-reel
 * sequences are also kept by reel index so the provider can hand them out.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game157.API;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.ReelsActions;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game157
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game157SlotStopActionWithReplacedIcons : SlotStopActionWithReplacedIcons
    {
        private readonly AnticipationAnimationProvider _anticipationAnimationProvider;
        private readonly ReelsEngine _reelsEngine;
        private readonly ReelEngine.GameConfig.IAnticipationConfig _anticipationConfig;
        private readonly IReelStopActionProvider _reelStopActionProvider;
        private readonly IGame157SlotAPI _slotApi;

        /// <summary>
        /// Filled by Build and keyed by reel index.
        /// </summary>
        public IDictionary<int, AbstractAction> GetCurrentStopActions { get; }

        public Game157SlotStopActionWithReplacedIcons(ServiceContainer container, ReelsEngine engine, List<List<int>> winTapes, 
            List<Line> winLines, IList<ReelWinPostion> winPositions, int spinStopDelay, IReelSoundModel reelSounds, 
            bool useSounds, bool stopReelsSoundImmediately, IList<int> uniqueReelsSymbols = null) : 
            base(container, engine, winTapes, winLines, winPositions, spinStopDelay, reelSounds, useSounds, stopReelsSoundImmediately, uniqueReelsSymbols)
        {
            GetCurrentStopActions = new Dictionary<int, AbstractAction>();
            _reelStopActionProvider = container.GetService<IReelStopActionProvider>();
            _anticipationAnimationProvider = container.GetService<AnticipationAnimationProvider>();
            _reelsEngine = (ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
            _anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;
            _slotApi = container.GetService<IGame157SlotAPI>();
        }

        protected override AbstractAction Build()
        {
            for (var i = 0; i < _reelsEngine.InternalConfig.ReelCount; i++)
            {
                var actionList = new List<AbstractAction>();
                // Reel 0 starts at once. Later reels wait _spinStopDelay after the previous reel's
                // whole sequence, because the reel sequences run one after another.
                if (i > 0)
                {
                    // Reel 3 without ThreeOfAKindWin gets a zero interval in place of the delay,
                    // so it follows reel 2 right away.
                    if (i == 3 && !_slotApi.ThreeOfAKindWin)
                    {
                        actionList.Add(new EmptyIntervalAction(0));
                    }
                    else
                    {
                        actionList.Add(new EmptyIntervalAction(_spinStopDelay));
                    }
                }
                // The provider's lists are indexed by reel, so they need an entry for every reel.
                actionList.Add(_reelStopActionProvider.BeforeReelStopActions[i]);
                actionList.Add(Stop(i, _winTapes[i]));
                actionList.Add(_reelStopActionProvider.AfterReelStopActions[i]);
                if (_anticipationAnimationProvider != null)
                {
                    if (i == 3 && !_slotApi.ThreeOfAKindWin)
                    {
                        actionList.Add(new EmptyIntervalAction(0));
                    }
                    else
                    {
                        actionList.Add(_anticipationAnimationProvider.AnticipationAction(i));
                    }
                }

                // Add throws on a key that is already present, so Build can run only once per
                // instance without throwing.
                GetCurrentStopActions.Add(i, new SequenceAction(actionList));
            }

            var reelsActions = new List<AbstractAction>();
            reelsActions.Add(new SequenceAction(GetCurrentStopActions.Select(arg => arg.Value).ToArray()));
            // Condition on the engine's IsSlotStoped flag, placed after all the reel sequences.
            reelsActions.Add(new ConditionAction(() => _reelsEngine.IsSlotStoped));
            if (_useSounds)
            {
                reelsActions.Add(new FuncIntervalAction(() =>
                {
                    // AnticipationReels is read at the same index as AnticipationIcons, so it
                    // needs at least as many entries.
                    for (int i = 0; i < _anticipationConfig.AnticipationIcons.Length; i++)
                    {
                        var iconId = _anticipationConfig.AnticipationIcons[i];
                        foreach (var reel in _anticipationConfig.AnticipationReels[i])
                        {
                            _reelSounds.AnticipatorSound(iconId, reel).Stop("default");
                        }
                    }
                }, true));
            }

            return new SequenceAction(reelsActions);
        }
    }
}
