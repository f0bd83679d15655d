/*
 * Resets where each reel's symbol enumeration restarts by stamping an EnumerationIndex on the
 * stopped entities and, optionally, on follow-icon entities in each cell. ResetIndexes is appended
 * after the existing enter action of the free-spin states and, when resetOnRegularSpin is set, of
 * RegularSpins. It picks one random offset within the shortest reel strip for the current
 * free-spin name and clears the mapped win indexes and mapped icons. It then gives every cell a
 * descending index from that offset, skipping held positions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Index = Pulse.Entities.Index;
using Pulse;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class RespinResetIndexesProviderWithFollowEntitiesSupport : ResponseDependentGameComponentProvider
    {
        
        protected readonly IIconEnumerator _iconEnumerator;
        protected readonly ReelsEngine _reelEngine;
        protected readonly GameConfigController _config;
        private readonly Index _reelIndex;
        private readonly Index _lineIndex;
        /// <summary>
        /// Entities with the follow-icon component; their Array is read each time a reset runs.
        /// </summary>
        private readonly IArrayHolder<Entity> _followEntities;
        protected readonly Random _random = new Random();
        private readonly bool _includeFollowIcons;
        private readonly bool _resetOnRegularSpin;

        public RespinResetIndexesProviderWithFollowEntitiesSupport(ServiceContainer container, bool includeFollowIcons = true, bool resetOnRegularSpin = true)
            : base(container)
        {
            _includeFollowIcons = includeFollowIcons;
            _resetOnRegularSpin = resetOnRegularSpin;
            _config = container.GetService<GameConfigController>();
            _iconEnumerator = container.GetService<IIconsEnumeratorProvider>().IconEnumerator;
            _reelEngine = (ReelsEngine)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;

            Index followIconIndex = _reelEngine.EntityEngine.GetComponentIndex("FollowIcon");
            _reelIndex = _reelEngine.EntityEngine.GetComponentIndex("ReelIndex");
            _lineIndex = _reelEngine.EntityEngine.GetComponentIndex("LineIndex");
            Filter followEntitiesFilter = _reelEngine.EntityEngine.GetFilterByIndex(_lineIndex, _lineIndex, followIconIndex);
            _followEntities = _reelEngine.EntityEngine.GetEntities(followEntitiesFilter);

            CreateSubscriptions();
        }

        private void CreateSubscriptions()
        {
            // Each reset is appended after any existing enter action, and a null enter action is
            // replaced by an empty one.
            if (_resetOnRegularSpin)
                _gameStateMachine.RegularSpins.EnterAction = new SequenceAction(
                        _gameStateMachine.RegularSpins.EnterAction ?? new EmptyIntervalAction(), new LazyAction(ResetIndexes)
                );

            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
                _gameStateMachine.FreeSpinsRecovery.EnterAction ?? new EmptyIntervalAction(), new LazyAction(ResetIndexes)
            );

            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(
                _gameStateMachine.EndFreeSpinsPopup.EnterAction ?? new EmptyIntervalAction(), new LazyAction(ResetIndexes)
            );

            _gameStateMachine.FreeSpins.EnterAction = new SequenceAction(
                _gameStateMachine.FreeSpins.EnterAction ?? new EmptyIntervalAction(), new LazyAction(ResetIndexes));

            _gameStateMachine.BeginFreeSpinsPopup.EnterAction = new SequenceAction(
                _gameStateMachine.BeginFreeSpinsPopup.EnterAction ?? new EmptyIntervalAction(), new LazyAction(ResetIndexes)
            );
        }

        private AbstractAction ResetIndexes()
        {
            // When there is no free-spin name the empty string is used; a null result means no
            // strips are configured, so nothing is reset.
            var reels = _config.GetReelsByFreeSpinsName(_gameStateMachine.CurrentResponse.FreeSpinsInfo?.Name ?? string.Empty);
            if (reels == null)
            {
                return new EmptyIntervalAction();
            }

            // The upper bound is the shortest strip length minus one, or ReelCount * LineCount
            // when the list is empty.
            var maxTest = reels.Any() ? reels.Min(arg => arg.Length) - 1 : (int)(_reelEngine.InternalConfig.ReelCount * _reelEngine.InternalConfig.LineCount);
            // Random.Next excludes the upper bound, and Math.Max keeps that bound from dropping
            // below LineCount, in which case LineCount itself is returned. E.g. 3 lines and a
            // shortest strip of 20 give an offset from 3 to 18.
            var randomPosition = _random.Next((int)_reelEngine.InternalConfig.LineCount, Math.Max(maxTest, (int)_reelEngine.InternalConfig.LineCount));
            return new FuncIntervalAction(() =>
            {
                var longStoppingIconEnumerator = _iconEnumerator as LongStoppingIconEnumerator;
                var reelEngine = _reelEngine;
                for (int i = 0; i < reelEngine.InternalConfig.ReelCount; i++)
                {
                    // Only the visible lines are cleared, that is LineCount minus AdditionalLines.
                    for (int j = 0; j < reelEngine.InternalConfig.LineCount - reelEngine.InternalConfig.AdditionalLines; j++)
                        _iconEnumerator.SetMappedWinIndex(i, j, 0);

                    longStoppingIconEnumerator?.CleareMapedIcons(i);
                }

                var followEntities = _includeFollowIcons ? _followEntities.Array : Array.Empty<Entity>();

                // All reels share the same randomPosition.
                for (var reel = 0U; reel < reelEngine.InternalConfig.ReelCount; reel++)
                {
                    for (var line = 0; line <= reelEngine.InternalConfig.LineCount; line++)
                    {
                        var winIndex = (uint)(randomPosition - line - 1);
                        var lineIndexPos = line - (int)reelEngine.InternalConfig.AdditionalUpLines;
                        var entities = reelEngine.GetStopedEntities((int)reel, lineIndexPos, false) ?? new List<Entity>();
                        var reelCopy = reel;
                        // Follow entities are matched by the reel and line components of this
                        // cell; reelCopy is a per-iteration copy of reel used in the filter.
                        var followingEntitiesInCell = followEntities.Where(entity =>
                            entity.Get<int>(_reelIndex) == reelCopy && entity.Get<int>(_lineIndex) == lineIndexPos);
                        foreach (var entity in entities.Concat(followingEntitiesInCell))
                        {
                            // On the finished free-spin response, the top-layer flag is removed
                            // from these entities.
                            if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished" &&
                                entity.HasComponent<bool>(_reelEngine.EntityEngine.GetComponentIndex("TopLayerIcon")))
                            {
                                entity.RemoveComponent("TopLayerIcon");
                            }
                            // Held positions keep their current enumeration index.
                            if (entity == default || entity.HasComponent<bool>(_reelEngine.EntityEngine.GetComponentIndex("HoldedPositions")))
                                continue;

                            entity.AddComponent("EnumerationIndex", winIndex);
                        }
                    }
                }
            }, true);
        }
    }
}
