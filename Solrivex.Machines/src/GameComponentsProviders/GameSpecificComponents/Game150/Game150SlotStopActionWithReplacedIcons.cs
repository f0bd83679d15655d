/*
 * Builds the whole reel-stop animation for Game150 as a single sequence. Reels stop from left to
 * right, with the spin stop delay between them, and each stop is followed by an anticipation
 * action when a provider is registered. At the reel index the slot controller reports as the
 * stop-zone break, that reel's stop runs in parallel with a wait for the fake hot zone to finish.
 * After the last reel, the sequence waits for the engine's stopped flag, then, if sounds are on,
 * stops every configured anticipator sound.
 */
using System.Collections.Generic;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;
using reelengine.pcl.src.Actions;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game150
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game150SlotStopActionWithReplacedIcons : SlotStopActionWithReplacedIcons
    {
        private readonly AnticipationAnimationProvider _anticipationAnimationProvider;
        private readonly ReelsEngine _reelsEngine;
        private readonly IAnticipationConfig _anticipationConfig;
        private readonly Game150SlotController _slotController;
        
        public Game150SlotStopActionWithReplacedIcons(Pulse.ServiceContainer container, ReelsEngine engine, List<List<int>> winTapes, List<Line> winLines, IList<ReelWinPostion> winPositions, int spinStopDelay, IReelSoundModel reelSounds, bool useSounds, bool stopReelsSoundImmediately, IList<int> uniqueReelsSymbols = null) : base(container, engine, winTapes, winLines, winPositions, spinStopDelay, reelSounds, useSounds, stopReelsSoundImmediately, uniqueReelsSymbols)
        {
            _anticipationAnimationProvider = container.GetService<AnticipationAnimationProvider>();
            // The engine is fetched from the game engine provider and cast through object to this
            // namespace's ReelsEngine alias, so its reel count and stopped flag drive Build.
            _reelsEngine = (ReelsEngine)(object)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;
            _slotController = container.GetService<Game150SlotController>();
        }
        protected override AbstractAction Build()
        {
            List<AbstractAction> actions = new List<AbstractAction>();
            // This list exists only for the break reel. If the break index matches no reel in
            // 0..ReelCount-1, it stays empty and every reel stops normally.
            var waitBeforeReelOpenAllZoneActions = new List<AbstractAction>();
            for (int i = 0; i < _reelsEngine.InternalConfig.ReelCount; i++)
            {
                // The delay goes before every reel except the first, so 5 reels with delay d give
                // 4 delays between stops.
                if (i > 0)
                {
                    actions.Add(new EmptyIntervalAction(_spinStopDelay));
                }

                if(i == _slotController.GetStopZoneReelBreakIndex())
                {
                    waitBeforeReelOpenAllZoneActions.Add(_slotController.WaitTillFakeHotZoneWillBeFinished());
                    waitBeforeReelOpenAllZoneActions.Add(Stop(i, _winTapes[i]));
                    // Because the stop and the hot-zone wait are grouped in parallel, this reel
                    // starts stopping at the same time as the wait, not after it.
                    actions.Add(new ParallelAction(waitBeforeReelOpenAllZoneActions));
                }
                else
                {
                    actions.Add(Stop(i, _winTapes[i]));
                }

                if (_anticipationAnimationProvider != null)
                {
                    actions.Add(_anticipationAnimationProvider.AnticipationAction(i));
                }
            }
            // Holds the sequence until the engine reports the slot stopped, so the anticipation
            // sounds below are cut only after the reels have settled.
            actions.Add(new ConditionAction(() => _reelsEngine.IsSlotStoped));
           
            if (_useSounds)
            {
                actions.Add(new FuncIntervalAction(() =>
                {
                    // AnticipationIcons and AnticipationReels are read as parallel arrays: entry i
                    // of AnticipationReels lists the reels whose sound for icon i is stopped.
                    for (int i = 0; i < _anticipationConfig.AnticipationIcons.Length; i++)
                    {
                        var anticipationIcon = _anticipationConfig.AnticipationIcons[i];
                        foreach (var reel in _anticipationConfig.AnticipationReels[i])
                        {
                            _reelSounds.AnticipatorSound(anticipationIcon, reel).Stop("default");
                        }
                    }
                }, true));
            }

            return new SequenceAction(actions);
        }
    }
}
