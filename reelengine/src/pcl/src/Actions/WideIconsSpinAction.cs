/*
 * Starts every reel after a cumulative delay, but gives a reel the same delay as its left
 * neighbour when both show a wide icon. Wide icons are those whose description has a Width above
 * 1. All reels are launched inside one ParallelAction, followed by a wait with a 2000 duration for
 * IsSlotAccelerated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Index = Pulse.Entities.Index;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;

namespace reelengine.pcl.src.Actions
{
    using GameStateMachine = ReelEngine.GameStateMachine.GameStateMachine<ReelEngine.NetAPI.ISpinResponse>;
    public class WideIconsSpinAction : SpinAction
    {
        private readonly Index _drawableIndex;
        private readonly int[] _wideIconIds;

        public WideIconsSpinAction(ReelsEngine engine, GameStateMachine gameStateMachine, ISpinConfig regularSpinConfig, ISpinConfig freeSpinConfig, IReelSoundModel reelSounds, bool useSounds, List<IconDescr> longIcons)
            : base(engine, gameStateMachine, regularSpinConfig, freeSpinConfig, reelSounds, useSounds)
        {
            _drawableIndex = _engine.EntityEngine.GetComponentIndex("DrawableIndex");
            _wideIconIds = longIcons.Where(descr => descr.Width > 1).Select(i => i.IconIndex).ToArray();
        }
        
        protected override AbstractAction Build()
        {
            var list = new List<AbstractAction>();

            if (_useSounds)
            {
                list.Add(new PlaySoundAction(playSpinSound));
            }

            var delay = 0;
            for (var reel = 0; reel < _engine.InternalConfig.ReelCount; ++reel)
            {
                // The delay grows only for reels that do not share wide icons with the reel
                // before: with SpinStartDelay 100 and reel 2 sharing, the delays are 0, 100, 100,
                // 200, 300.
                if (reel > 0 && !ContainsWideIcons(reel))
                {
                    delay += SpinConfig.SpinStartDelay;
                }

                // The copy gives each lambda its own reel index instead of the loop variable,
                // which has reached ReelCount by the time the actions run.
                int reelCopy = reel;
                list.Add(new Pulse.Actions.SequenceAction(
                    new EmptyIntervalAction(delay),
                    new FuncIntervalAction(() =>
                    {
                        _engine.AccelerateReel(reelCopy, new Vector2D(0, 0), new Vector2D(0, SpinConfig.SpinSpeed * SpinConfig.Directions[reelCopy]), SpinConfig.AccelerationDuration);
                    })
                    ));
            }

            return new Pulse.Actions.SequenceAction(
                new ParallelAction(list),
                new ConditionIntervalAction(() => _engine.IsSlotAccelerated).WithDuration(2000));
        }

        /// <summary>
        /// Collects the distinct drawable ids shown on every line of this reel and of the reel to
        /// its left, and returns true only when each set contains some wide icon id; the two ids
        /// need not be the same.
        /// </summary>
        private bool ContainsWideIcons(int reel)
        {
            if (reel == 0)
            {
                return false;
            }

            var leftEntities = new List<int>();
            for (var line = 0; line < _engine.ReelConfig.LineCount; ++line)
            {
                // Ids above 100 are integer-divided by 100 before comparison, so 305 becomes 3,
                // while 100 and below stay as they are.
                leftEntities = leftEntities.Union(_engine.IconAnimationHelper.GetEntities(_engine.IconAnimationHelper.GetPosition(reel, line)).Select(e => e.Get<int>(_drawableIndex)))
                    .Select(i => i > 100 ? i / 100 : i)
                    .ToList();
            }

            var rightEntities = new List<int>();
            for (var line = 0; line < _engine.ReelConfig.LineCount; ++line)
            {
                rightEntities = rightEntities.Union(_engine.IconAnimationHelper.GetEntities(_engine.IconAnimationHelper.GetPosition(reel - 1, line)).Select(e => e.Get<int>(_drawableIndex)))
                    .Select(i => i > 100 ? i / 100 : i)
                    .ToList();
            }

            return _wideIconIds.Intersect(leftEntities).Any() && _wideIconIds.Intersect(rightEntities).Any();
        }
    }
}
