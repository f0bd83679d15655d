/*
 * Builds the opening of a multi-spin round as one sequence of actions. When the current response
 * carries a multi-spin group whose counter has not passed its group count, it picks the reels to
 * spin and creates marker entities that copy the drawables at held positions. It then queues
 * single-entity acceleration for respin positions on each non-frozen reel, and waits for the slot
 * to report acceleration followed by a pause. Otherwise it only applies a static fake config. In
 * both cases each entity with the fixed-icon marker is then written into the animation and sound
 * caches in replace mode.
 */
using System;
using System.Collections.Generic;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Index = Pulse.Entities.Index;
using reelengine.pcl.src.Actions;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System.Linq;
using MetroLog;

namespace reelengine.pcl.Actions
{
    using GameStateMachine = ReelEngine.GameStateMachine.GameStateMachine<ReelEngine.NetAPI.ISpinResponse>;
    public class MultiSpinAction : BuildAction
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("RespinAction");
        /// <summary>
        /// Component name set to true on each entity made by CreateEntity, and also the component
        /// whose index Build filters on to find those entities again.
        /// </summary>
        private const string FixedIconMarker = "FixedIcon";
        private readonly ServiceContainer _container;
        private readonly Index _drawableIndex;
        private readonly ReelsEngine _reelsEngine;
        private readonly ISpinConfig _regularSpinConfig;
        private readonly ISpinConfig _freeSpinConfig;
        private readonly ISpinConfig _reSpinConfig;
        private readonly IReelSoundModel _reelSounds;
        private readonly bool _useSounds;
        /// <summary>
        /// When true (the default), Build spins only reels that are not fully held and creates
        /// fixed entities for held positions; when false, it walks every reel index and creates
        /// none.
        /// </summary>
        private readonly bool _useFixedPositionToIconCreation;
        private readonly GameStateMachine _gameStateMachine;
        private IIconEnumerator _iconEnumerator;
        private IGameConfigProvider _gameConfigProvider;

        public MultiSpinAction(ServiceContainer container, ReelsEngine reelsEngine, GameStateMachine gameStateMachine, ISpinConfig regularSpinConfig, ISpinConfig freeSpinConfig, ISpinConfig respinConfig, IReelSoundModel reelSounds, bool useSounds, bool useFixedPositionToIconCreation = true)
        {
            _useFixedPositionToIconCreation = useFixedPositionToIconCreation;
            _container = container;
            _reelsEngine = reelsEngine;
            _gameStateMachine = gameStateMachine;
            _regularSpinConfig = regularSpinConfig;
            _freeSpinConfig = freeSpinConfig;
            _reSpinConfig = respinConfig;
            _reelSounds = reelSounds;
            _useSounds = useSounds;
            _iconEnumerator = container.GetService<IIconsEnumeratorProvider>().IconEnumerator;
            _gameConfigProvider = container.GetService<IGameConfigProvider>();
            _drawableIndex = _reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex");
        }

        /// <summary>
        /// Returns the respin config once it exists and reports Initialized, and falls back to the
        /// regular config otherwise.
        /// </summary>
        protected ISpinConfig SpinConfig => _reSpinConfig != null && _reSpinConfig.Initialized ? _reSpinConfig : _regularSpinConfig;

        protected override AbstractAction Build()
        {
            var list = new List<AbstractAction>();

            if (_useSounds)
            {
                list.Add(new PlaySoundAction(PlaySpinSound));
            }

            // The 'as' cast yields null when AdditionalData is absent or of another type, which
            // sends Build to the static branch below.
            var respinGroup = _gameStateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup;

            // Proceeds while SpinCounter is at most Groups.Count: a counter of 3 with 3 groups
            // still spins, and a counter of 4 does not.
            if (respinGroup != null && respinGroup.SpinCounter <= respinGroup.Groups.Count)
            {
                // When the game config supplies a fake config under this key, it replaces the
                // reels the icon enumerator spins with; a null result leaves the enumerator
                // unchanged.
                var fakeConfig = _gameConfigProvider.GameConfig.GetFakeConfig("multiSpinConfig");
                if(fakeConfig!=null) _iconEnumerator.SetSpinedReels(fakeConfig);

                if (_useFixedPositionToIconCreation)
                {
                    // The fixed entities are created here, while Build runs, so they exist before
                    // any of the queued spin actions execute.
                    var reels = GetRespinnedReels(respinGroup);
                    CreateFixedEntities(respinGroup, reels);

                    foreach (var reel in reels)
                    {
                        if (!_reelsEngine.FrozenReels.Contains(reel))
                        {
                            list.Add(GetSpinReelAction(reel));
                        }
                    }
                }
                else
                {
                    for (var reel = 0; reel < _reelsEngine.InternalConfig.ReelCount; reel++)
                    {
                        if (!_reelsEngine.FrozenReels.Contains(reel))
                        {
                            list.Add(GetSpinReelAction(reel));
                        }
                    }
                }
                // Waits on IsSlotAccelerated with a duration of 500, then adds a 1000 empty
                // interval before the cache steps.
                list.Add(new ConditionIntervalAction(() => _reelsEngine.IsSlotAccelerated).WithDuration(500));
                list.Add(new EmptyIntervalAction(1000));
            }
            else
            {
                var fakeConfig = _gameConfigProvider.GameConfig.GetFakeConfig("staticConfig");
                if(fakeConfig != null) _iconEnumerator.SetSpinedReels(fakeConfig);
            }

            // The filter is read after CreateFixedEntities has run in this Build call, and it
            // matches entities that carry the fixed-icon marker component.
            var filter = _reelsEngine.EntityEngine.GetFilterByIndex(_reelsEngine.EntityEngine.GetComponentIndex(FixedIconMarker));
            var fixedIntities = _reelsEngine.EntityEngine.GetEntities(filter).Array;

            list.AddRange(fixedIntities.Select(e => new UpdateEntityCacheAction(_container, e, EntitySystems.UpdateEntityCacheMode.Replace, EntitySystems.UpdateEntityCacheMode.Replace)));

            var action = new SequenceAction(list);
            return action;
        }

        private void PlaySpinSound()
        {
            _reelSounds.StartSpinSound.Play("sound");
        }

        /// <summary>
        /// Spins one reel by accelerating only the single entities whose respin positions fall on
        /// that reel. The group is read from the current response on each call, and its current
        /// group must hold a "RespinPositions" spec group.
        /// </summary>
        protected virtual AbstractIntervalAction GetSpinReelAction(int reel)
        {
            var list = new List<AbstractIntervalAction>();
            
            var spinedGroup = _gameStateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup;

            var specGroup = spinedGroup.CurrentGroup.DefaultSpecGroups.FirstOrDefault(x => x.Type == "RespinPositions");
            var correctPositions = specGroup.Positions;
            if (correctPositions != null)
            {
                foreach (var pos in correctPositions)
                {
                    var reelIndex = (int)(pos % _reelsEngine.ReelConfig.ReelCount);
                    var lineIndex = (int)(pos / _reelsEngine.ReelConfig.ReelCount);
                    if (reelIndex == reel)
                    {
                        // The lambda reads SpinConfig when the action runs, accelerating from rest
                        // to 0.8 of the single-entity spin speed, signed by the reel's direction,
                        // over AccelerationDuration.
                        list.Add(new FuncIntervalAction(() => _reelsEngine.AccelerateSpinningEntity(reelIndex, lineIndex, new Vector2D(0, 0), 
                            new Vector2D(0, SpinConfig.SingleEntitySpinSpeed*0.8f*SpinConfig.Directions[reel]), SpinConfig.AccelerationDuration)));
                    }
                }
            }
            // A reel with no matching respin position still gets a zero-length interval, so the
            // sequence is never built from an empty list.
            if (list.Count <= 0)
            {
                list.Add(new EmptyIntervalAction(0));
            }
            var action = new SequenceIntervalAction(list);
            return action;
        }
        

        /// <summary>
        /// Counts held positions per reel and treats a reel as fully held when its count equals
        /// LineCount; such reels are dropped from 0..ReelCount-1. With LineCount 3, three holds on
        /// reel 1 remove it, while two holds on reel 2 leave it in. Without a "HoldPositions"
        /// group, every reel is returned.
        /// </summary>
        private List<int> GetRespinnedReels(InternalMultiSpinGroup respinGroup)
        {
            var holds = respinGroup.CurrentGroup.DefaultSpecGroups == null ||
                        !respinGroup.CurrentGroup.DefaultSpecGroups.Any(g => g.Type == "HoldPositions")
                ? null
                : respinGroup.CurrentGroup.DefaultSpecGroups.FirstOrDefault(g => g.Type == "HoldPositions")
                    .Positions.Select(pos => _reelsEngine.GetReelByPosition(pos.Value))
                    .GroupBy(reel => reel)
                    .Select(reel => new KeyValuePair<int, int>(reel.Key, reel.Count()));

            var fixedReels = (holds ?? Enumerable.Empty<KeyValuePair<int, int>>())
                .Where(reel => reel.Value == _reelsEngine.ReelConfig.LineCount)
                .Select(reel => reel.Key);

            var reels = Enumerable.Range(0, (int)_reelsEngine.ReelConfig.ReelCount)
                .Where(reel => !fixedReels.Contains(reel))
                .ToList();

            return reels;
        }

        /// <summary>
        /// For each held position on a reel that will spin, registers a marker entity that shows
        /// the drawable currently stopped there as a static animation at that cell. Holds on fully
        /// held reels are skipped because reels excludes them.
        /// </summary>
        private void CreateFixedEntities(InternalMultiSpinGroup respinGroup, List<int> reels)
        {
            var holds = respinGroup.CurrentGroup.DefaultSpecGroups == null ||
                        !respinGroup.CurrentGroup.DefaultSpecGroups.Any(g => g.Type == "HoldPositions")
                ? null
                : respinGroup.CurrentGroup.DefaultSpecGroups.FirstOrDefault(g => g.Type == "HoldPositions")
                    .Positions.Where(p => reels.Contains(_reelsEngine.GetReelByPosition(p.Value)));

            foreach (var hold in holds ?? Enumerable.Empty<int?>())
            {
                int position = hold.Value;
                int reel = _reelsEngine.GetReelByPosition(position);
                int line = _reelsEngine.GetLineByPosition(position);
                // topLayerOnly takes only the top layer of the stopped entities; the first entity at
                // that spot supplies the drawable to copy.
                int drawableId = _reelsEngine.GetStopedEntities(reel, line, topLayerOnly: true).FirstOrDefault().Get<int>(_drawableIndex);
                var entity = CreateEntity(reel, line, drawableId, FixedIconMarker);

                var positions = _reelsEngine.InternalConfig.ReelsOffset[reel];
                entity.AddComponent("Position",
                    new Vector2D(_reelsEngine.ReelConfig.SymbolSize.X*reel + positions.X, _reelsEngine.ReelConfig.SymbolSize.Y*line + positions.Y));

                entity.AddComponent("ShowStaticAnimation", true);
                entity.Register();
            }
        }

        /// <summary>
        /// Adds the drawable, grid cell, visibility and a true-valued marker component; the entity
        /// is not registered here, so the caller adds Position and then calls Register.
        /// </summary>
        private Entity CreateEntity(int reel, int line, int drawableId, string marker)
        {
            var entity = new Entity(_reelsEngine.EntityEngine);
            entity.AddComponent("DrawableIndex", drawableId);
            entity.AddComponent("ReelIndex", reel);
            entity.AddComponent("LineIndex", line);
            entity.AddComponent("Visible", true);
            entity.AddComponent(marker, true); 
            return entity;
        }

        public override void End()
        {
            Log.Trace("GetSpinReelAction action ended");
            base.End();
        }
    }
}
