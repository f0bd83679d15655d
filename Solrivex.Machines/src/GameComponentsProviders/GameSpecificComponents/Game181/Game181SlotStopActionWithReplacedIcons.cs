/*
 * Builds the reel-stop sequence for game 181 as one flat SequenceAction. Reels stop left to right
 * with a stop delay between them. In the base game, a further pause comes before reels 1 to 3
 * whenever the sticky component holds sticky icons. Optional provider hooks run before and after
 * each reel stops, followed by the anticipation action for that reel. The sequence ends by waiting
 * for the whole slot to stop and, if sounds are on, stopping every anticipation sound.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameComponents;
using System.Linq;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game181
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game181SlotStopActionWithReplacedIcons : SlotStopActionWithReplacedIcons
    {
        private Game181StickyComponent _stickyComponent;
        private readonly Node _gameNode;
        private readonly int _duration;
        
        public Game181SlotStopActionWithReplacedIcons(ServiceContainer container, ReelsEngine engine, List<List<int>> winTapes, List<Line> winLines, IList<ReelWinPostion> winPositions, int spinStopDelay, IReelSoundModel reelSounds, bool useSounds, bool stopReelsSoundImmediately, IList<int> uniqueReelsSymbols = null)
            : base(container, engine, winTapes, winLines, winPositions, spinStopDelay, reelSounds, useSounds, stopReelsSoundImmediately, uniqueReelsSymbols)
        {
            _stickyComponent = container.GetService<Game181StickyComponent>();
            _gameNode = container.GetService<reelengine.pcl.ISlotGame>().GameNode;
            // The extra pause length is read once, from the text of the 'duration' bitmap text
            // node in the game node; int.Parse throws if that text is not an integer, so
            // construction fails.
            _duration = int.Parse(_gameNode.FindById<BitmapTextNode>("duration").Text);
        }

        protected override AbstractAction Build()
        {
            var actions = new List<AbstractAction>();
            
            for (int i = 0; i < _reelsEngine.InternalConfig.ReelCount; i++)
            {
                if (i > 0)
                {
                    var curReel = i;
                    // Example with five reels, sticky icons present and no free spins: reel 0
                    // stops at once, reels 1 to 3 each wait _duration and then _spinStopDelay, and
                    // reel 4 waits only _spinStopDelay.
                    if(_stickyComponent.StickyIcons != null && _stickyComponent.StickyIcons.Any() && i > 0 && i < 4 && !_gameStateMachine.CurrentResponse.IsFreeSpins)
                    {
                        actions.Add(new EmptyIntervalAction(_duration));
                    }
                    actions.Add(new EmptyIntervalAction(_spinStopDelay));
                }

                if (_reelStopActionProvider != null)
                {
                    actions.Add(_reelStopActionProvider.BeforeReelStopActions[i]);
                }

                // Stops reel i with its column of the win tapes passed in by the caller.
                actions.Add(Stop(i, _winTapes[i]));

                if (_reelStopActionProvider != null)
                {
                    actions.Add(_reelStopActionProvider.AfterReelStopActions[i]);
                }

                if (_anticipationAnimationProvider != null)
                {
                    actions.Add(_anticipationAnimationProvider.AnticipationAction(i));
                }
            }

            // Waits for all reels to report stopped before the sound cleanup runs.
            actions.Add(new ConditionAction(() => _reelsEngine.IsSlotStoped));

            if (_useSounds)
            {
                actions.Add(new FuncIntervalAction(() =>
                {
                    // Each anticipation icon's sound is stopped on every reel listed for it at the
                    // same index in AnticipationReels.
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
