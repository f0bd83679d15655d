/*
 * Builds the action sequence that lands the reels at the end of a multi-spin round and then cleans
 * up fixed-icon entities. The constructor reads the current group's target reel strips, win lines
 * and win positions from the spin response. Build stops the reels one at a time with a pause
 * between them, waits until the slot reports it has stopped, removes the static-animation flag
 * from fixed icons and refreshes their cache entries. Begin subscribes OnSlotStoped, which chooses
 * how the spin sound ends and then unsubscribes itself.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using System.Linq;

namespace reelengine.pcl.src.Actions
{
    using EntitySystems = reelengine.pcl.EntitySystems;
    public class StopAfterMultiSpinAction : BuildAction
    {
        private const string FixedIconMarker = "FixedIcon";

        private readonly ServiceContainer _container;

        private readonly ReelsEngine _engine;
        private readonly List<List<int>> _winTapes;
        private readonly List<Line> _winLines;
        private readonly int _spinStopDelay;
        private readonly bool _stopReelsSoundImmediately;
        private readonly IReelSoundModel _reelSounds;
        private readonly IList<ReelWinPostion> _winPositions;
        private readonly InternalMultiSpinGroup _respinGroup;
        private readonly bool _useSounds;

        public StopAfterMultiSpinAction(
            ServiceContainer container,
            ReelsEngine engine,
            ISpinResponse currentResponse,
            int spinStopDelay,
            IReelSoundModel reelSounds,
            bool useSounds,
            bool stopReelsSoundImmediately)
        {
            _container = container;
            _engine = engine;
            // AdditionalData must be an InternalMultiSpinGroup: any other type throws
            // InvalidCastException here, and null makes the next line throw on CurrentGroup.
            _respinGroup = (InternalMultiSpinGroup)currentResponse.AdditionalData;
            _winTapes = _respinGroup.CurrentGroup.NewViewReels;
            // Null win lines or positions are replaced with empty lists, so OnSlotStoped can call
            // Any on them directly.
            _winLines = _respinGroup.CurrentGroup.WinLines ?? new List<Line>();
            _winPositions = _respinGroup.CurrentGroup.WinPositions ?? new List<ReelWinPostion>();
            _spinStopDelay = spinStopDelay;
            _reelSounds = reelSounds;
            _useSounds = useSounds;
            _stopReelsSoundImmediately = stopReelsSoundImmediately;
        }

        protected override AbstractAction Build()
        {
            var filter = _engine.EntityEngine.GetFilterByIndex(_engine.EntityEngine.GetComponentIndex(FixedIconMarker));
            // The fixed-icon entities are captured once, when the sequence is built and before any
            // reel stops, so icons marked later are not cleaned up by this sequence.
            var fixedIntities = _engine.EntityEngine.GetEntities(filter).Array;

            var list = new List<AbstractAction>();
            for (int i = 0; i < _engine.InternalConfig.ReelCount; i++)
            {
                // Every reel after the first waits four times the stop delay. For example, 3 reels
                // with a delay of 50 give: stop 0, wait 200, stop 1, wait 200, stop 2.
                if (i > 0)
                {
                    list.Add(new EmptyIntervalAction(_spinStopDelay * 4));
                }

                // _winTapes needs an entry for every reel index below ReelCount; otherwise this
                // indexer throws.
                list.Add(Stop(i, _winTapes[i]));
            }

            // Gates the rest of the sequence on IsSlotStoped, so the cleanup below follows the
            // reels landing.
            list.Add(new ConditionAction(() => _engine.IsSlotStoped));
            list.Add(new FuncIntervalAction(() =>
            {
                foreach (var e in fixedIntities)
                {
                    if (e.HasComponent<bool>(_engine.EntityEngine.GetComponentIndex("ShowStaticAnimation")))
                    {
                        e.RemoveComponent("ShowStaticAnimation");
                    }
                }
            }, true));
            // One cache update per fixed entity, added after the flag removal so each cache entry
            // is replaced with the entity's state without ShowStaticAnimation.
            list.AddRange(fixedIntities.Select(e => new UpdateEntityCacheAction(_container, e, EntitySystems.UpdateEntityCacheMode.Replace, EntitySystems.UpdateEntityCacheMode.Replace)));

            return new SequenceAction(list);
        }

        protected void OnSlotStoped()
        {
            // The sound ends abruptly when the immediate flag is set or the round has any win
            // lines or positions; a losing round fades out instead.
            if (_useSounds)
            {
                if (_stopReelsSoundImmediately
                    || _winLines.Any()
                    || (_winPositions != null && _winPositions.Any()))
                {
                     _reelSounds.StartSpinSound.Stop("stop_sound");
                }
                else
                {
                    _reelSounds.StartSpinSound.Stop("fade_out");
                }
            }

            // Unsubscribing here makes the handler fire once per Begin, so handlers do not pile up
            // when the action is begun again.
            _engine.SlotStoped -= OnSlotStoped;
        }

        public override void Begin()
        {
            // The handler is attached before base.Begin, so it is already in place when the
            // sequence starts stopping reels.
            _engine.SlotStoped += OnSlotStoped;
            base.Begin();
        }

        protected AbstractIntervalAction Stop(int reel, List<int> winTapes)
        {
            return new FuncIntervalAction(() => _engine.StopReel(reel, winTapes), true);
        }
    }
}
