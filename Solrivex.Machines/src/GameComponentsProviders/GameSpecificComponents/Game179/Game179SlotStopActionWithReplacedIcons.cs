/*
 * Builds the full reel-stop sequence for game 179, stopping reels left to right. Before a reel
 * stops, the sequence waits for the previous reel and runs that reel's stacked-icon or
 * stacked-wild feature if the slot controller reported one. Each reel's steps become a
 * SequenceAction stored in a dictionary shared with the provider that created this object, and the
 * per-reel sequences then run one after another. After the last reel, the sequence waits for the
 * whole slot to stop and, when sounds are on, stops every anticipation sound.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameComponents;
using System.Linq;
using ReelEngine.NetAPI;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game179
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game179SlotStopActionWithReplacedIcons : SlotStopActionWithReplacedIcons
    {
        private Game179SlotController _slotController;
        private Game179StackedIconsComponent _stackedIconsComponent;
        /// <summary>
        /// The same dictionary object the provider exposes as StopActionsByReel; Build fills it
        /// with one entry per reel index.
        /// </summary>
        private Dictionary<int, AbstractAction> _stopActionsByReel;

        public Game179SlotStopActionWithReplacedIcons(ServiceContainer container, ReelsEngine engine, List<List<int>> winTapes, List<Line> winLines, IList<ReelWinPostion> winPositions, int spinStopDelay, IReelSoundModel reelSounds, bool useSounds, bool stopReelsSoundImmediately, ref Dictionary<int, AbstractAction> stopActionsByReel, IList<int> uniqueReelsSymbols = null)
            : base(container, engine, winTapes, winLines, winPositions, spinStopDelay, reelSounds, useSounds, stopReelsSoundImmediately, uniqueReelsSymbols)
        {
            _slotController = container.GetService<Game179SlotController>();
            _stackedIconsComponent = container.GetService<Game179StackedIconsComponent>();
            _stopActionsByReel = stopActionsByReel;
        }

        protected override AbstractAction Build()
        {
            var actions = new List<AbstractAction>();

            // Both lists are read from the controller once per Build; either may be null, which
            // the checks below allow for.
            var stackedIcons = this._slotController.GetStackedIcons();
            var stackedWilds = this._slotController.GetStackedWilds();

            // Example with stacked icons on reel 1: reel 2's sequence clears AllFeaturesComplete,
            // waits until reel 1 has stopped, runs StackIconsAndSpinWheel for it, waits the stop
            // delay, and only then stops reel 2.
            for (int i = 0; i < _reelsEngine.InternalConfig.ReelCount; i++)
            {
                var specialIconOnReelActions = new List<AbstractAction>();
                // Reel 0 has no predecessor, so it gets no feature step and no stop delay.
                if (i > 0)
                {
                    // Copies the loop variable because C# shares one i across for iterations;
                    // lambdas capturing i directly would see its final value when they run.
                    var curReel = i;
                    // Stacked icons take priority: when the previous reel has both a stacked-icon
                    // and a stacked-wild entry, only StackIconsAndSpinWheel is queued.
                    if(stackedIcons != null && stackedIcons.Any(s => s.Reel == curReel - 1))
                    {
                        var info = stackedIcons.FirstOrDefault(s => s.Reel == curReel - 1);

                        specialIconOnReelActions.Add(new FuncIntervalAction(() => {
                            // Set before the wait, so the flag is false from the moment this
                            // reel's sequence starts.
                            _stackedIconsComponent.AllFeaturesComplete = false;
                        }));
                        specialIconOnReelActions.Add(new ConditionAction(() => _reelsEngine.IsReelStoped(curReel - 1)));
                        specialIconOnReelActions.Add(new LazyAction(() => _stackedIconsComponent.StackIconsAndSpinWheel(info)));
                    }
                    else if (stackedWilds != null && stackedWilds.Any(s => s.Reel == curReel - 1))
                    {
                        var info = stackedWilds.FirstOrDefault(s => s.Reel == curReel - 1);

                        specialIconOnReelActions.Add(new FuncIntervalAction(() => {
                            _stackedIconsComponent.AllFeaturesComplete = false;
                        }));
                        specialIconOnReelActions.Add(new ConditionAction(() => _reelsEngine.IsReelStoped(curReel - 1)));
                        specialIconOnReelActions.Add(new LazyAction(() => _stackedIconsComponent.StackWilds(info)));
                    }
                    
                    specialIconOnReelActions.Add(new EmptyIntervalAction(_spinStopDelay));
                }

                if (_reelStopActionProvider != null)
                {
                    specialIconOnReelActions.Add(_reelStopActionProvider.BeforeReelStopActions[i]);
                }

                // Stops reel i using its column from the win tapes, which the provider takes from
                // the response's ViewReels.
                specialIconOnReelActions.Add(Stop(i, _winTapes[i]));

                if (_reelStopActionProvider != null)
                {
                    specialIconOnReelActions.Add(_reelStopActionProvider.AfterReelStopActions[i]);
                }

                if (_anticipationAnimationProvider != null)
                {
                    specialIconOnReelActions.Add(_anticipationAnimationProvider.AnticipationAction(i));
                }

                // Add throws if the index is already present, so each instance relies on receiving
                // an empty dictionary.
                _stopActionsByReel.Add(i, new SequenceAction(specialIconOnReelActions));
                actions.Add(new SequenceAction(_stopActionsByReel[i]));
            }

            // Waits for every reel to report stopped before the sound cleanup runs.
            actions.Add(new ConditionAction(() => _reelsEngine.IsSlotStoped));

            if (_useSounds)
            {
                actions.Add(new FuncIntervalAction(() =>
                {
                    // Index i pairs each anticipation icon with its list of reels, so
                    // AnticipationReels needs at least as many entries as AnticipationIcons.
                    for (int i = 0; i < _anticipationConfig.AnticipationIcons.Length; i++)
                    {
                        var icon = _anticipationConfig.AnticipationIcons[i];
                        foreach (var reel in _anticipationConfig.AnticipationReels[i])
                        {
                            _reelSounds.AnticipatorSound(icon, reel).Stop();
                        }
                    }
                }));
            }

            return new SequenceAction(actions);
        }
    }
}
