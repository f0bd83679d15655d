/*
 * Stops the reels of a respin round one after another at the view sent for the current round. It
 * then clears the static animation flag from fixed-icon entities and refreshes their cache
 * entries. Begin hooks OnSlotStoped onto the engine's SlotStoped event, and that handler ends the
 * spin sound and detaches itself.
 */
using System;
using System.Collections.Generic;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using System.Linq;
using GameStateMachine = ReelEngine.GameStateMachine.GameStateMachine<ReelEngine.NetAPI.ISpinResponse>;

namespace reelengine.pcl.src.Actions
{
    using EntitySystems = reelengine.pcl.EntitySystems;
    public class StopAfterRespinAction : BuildAction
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
        private readonly InternalRespinSpecGroup _respinGroup;
        private readonly bool _useSounds;

        public StopAfterRespinAction(ServiceContainer container, ReelsEngine engine, ISpinResponse currentResponse, int spinStopDelay,
                                     IReelSoundModel reelSounds, bool useSounds, bool stopReelsSoundImmediately)
        {
            _container = container;
            _engine = engine;
            // The direct cast throws InvalidCastException when AdditionalData is not an
            // InternalRespinSpecGroup; the null checks below replace missing win lists with empty
            // ones so OnSlotStoped can call Any on them.
            _respinGroup = (InternalRespinSpecGroup)currentResponse.AdditionalData;
            _winTapes = _respinGroup.CurrentRound.NewViewReels;
            _winLines = _respinGroup.CurrentRound.WinLines ?? new List<Line>();
            _winPositions = _respinGroup.CurrentRound.WinPositions ?? new List<ReelWinPostion>();
            _spinStopDelay = spinStopDelay;
            _reelSounds = reelSounds;
            _useSounds = useSounds;
            _stopReelsSoundImmediately = stopReelsSoundImmediately;
        }

        protected override AbstractAction Build()
        {
            // The marker entities are fetched once per Build, and the same array feeds both the
            // component removal and the cache updates.
            var filter = _engine.EntityEngine.GetFilterByIndex(_engine.EntityEngine.GetComponentIndex(FixedIconMarker));
            var fixedIntities = _engine.EntityEngine.GetEntities(filter).Array;

            var list = new List<AbstractAction>();
            for (var i = 0; i < _engine.InternalConfig.ReelCount; ++i)
            {
                // No delay comes before reel 0, so with 5 reels and a delay of 200, four gaps of
                // 200 separate the stops; _winTapes needs an entry for every reel index.
                if (i > 0)
                {
                    list.Add(new EmptyIntervalAction(_spinStopDelay));
                }

                list.Add(Stop(i, _winTapes[i]));
            }

            // The flag clearing and cache updates wait until IsSlotStoped reports true.
            list.Add(new ConditionAction(() => _engine.IsSlotStoped));
            list.Add(new FuncIntervalAction(() =>
            {
                foreach (var fixedIntity in fixedIntities)
                {
                    if (fixedIntity.HasComponent<bool>(_engine.EntityEngine.GetComponentIndex("ShowStaticAnimation")))
                    {
                        fixedIntity.RemoveComponent("ShowStaticAnimation");
                    }
                }
            }));
            list.AddRange(fixedIntities.Select(e => new UpdateEntityCacheAction(_container, e, EntitySystems.UpdateEntityCacheMode.Replace, EntitySystems.UpdateEntityCacheMode.Replace)));
            return new SequenceAction(list);
        }

        protected void OnSlotStoped()
        {
            if (_useSounds)
            {
                // Any win line or win position, or the immediate flag, cuts the sound with
                // "stop_sound"; a round without wins fades it out.
                if (_stopReelsSoundImmediately || _winLines.Any() || _winPositions != null && _winPositions.Any())
                {
                    _reelSounds.StartSpinSound.Stop("stop_sound");
                }
                else
                {
                    _reelSounds.StartSpinSound.Stop("fade_out");
                }
            }
            // Unsubscribing means the handler acts only on the first SlotStoped after Begin.
            _engine.SlotStoped -= OnSlotStoped;
        }

        public override void Begin()
        {
            _engine.SlotStoped += OnSlotStoped;
            base.Begin();
        }

        protected AbstractIntervalAction Stop(int reel, List<int> winTapes)
        {
            return new FuncIntervalAction(() => _engine.StopReel(reel, winTapes));
        }
    }
}
