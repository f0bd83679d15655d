/*
 * Adds sticky-icon animations to the reel stop state and the end-of-collapse state of the game
 * state machine, for special symbol groups whose type equals the marker. The constructor registers
 * two entity systems for that marker and wraps each state's existing enter action so the sticky
 * animation runs in parallel with it. When the wrapped action runs, BuildAction reads the groups
 * from the current response. StickyIconAction then creates one hidden marker entity for each cell
 * that lacks one and plays its show animation. The previous-position animation (or the one from
 * BeforeStickyActionProvider) and an optional sound start at once, while the current-position
 * animation waits for the action delay.
 */
using Solrivex.Machines.Slots.ReelsEngine;
using Solrivex.Machines.Slots.ReelsEngine.Systems;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl.EntitySystems;
using reelengine.pcl.src.GameComponentsProviders;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WildFeatures
{
    public class StickyIconAnimationProvider : GameComponentProvider
    {
        private readonly ReelEngine.GameComponents.ReelsEngine _reelEngine;
        private readonly IReelSoundModel _reelSoundsModel;
        private readonly IconAnimationHelper _iconAnimationHelper;
        private readonly BeforeStickyActionProvider _beforeStickyActionProvider;
        /// <summary>
        /// Maps a group's symbol id to the symbol used for the sticky entity. An id that is not
        /// found falls back to the value of the first entry, and an empty map yields 0.
        /// </summary>
        private readonly Dictionary<int, int> _symbolMap;
        /// <summary>
        /// Delay before the current-position animations start; the previous-position animations and
        /// the sound start right away.
        /// </summary>
        private readonly int _actionDelay;
        /// <summary>
        /// An empty name means no sound actions are added.
        /// </summary>
        private readonly string _stickyIconSoundName;
        private readonly UpdateEntityCacheMode _updateSoundEntityCacheMode;
        private readonly UpdateEntityCacheMode _updateAnimEntityCacheMode;

        public StickyIconAnimationProvider(
            ServiceContainer container,
            Dictionary<int, int> symbolMap,
            UpdateEntityCacheMode updateAnimEntityCacheMode,
            UpdateEntityCacheMode updateSoundEntityCacheMode,
            string marker = "substituteIconGroup",
            int actionDelay = 0,
            string stickyIconSoundName = "")
            : base(container)
        {
            var stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // When this is null, BuildAction uses StickyIconAction for the previous cells instead
            // of this provider's action.
            _beforeStickyActionProvider = container.GetService<BeforeStickyActionProvider>();
            _reelEngine = (ReelEngine.GameComponents.ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
            _reelSoundsModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _iconAnimationHelper = _reelEngine.IconAnimationHelper;
            _symbolMap = symbolMap;
            _actionDelay = actionDelay;
            _stickyIconSoundName = stickyIconSoundName;
            _updateAnimEntityCacheMode = updateAnimEntityCacheMode;
            _updateSoundEntityCacheMode = updateSoundEntityCacheMode;

            // The systems are created once per provider, with the cache update given a lower order
            // (600) than removal (601).
            CreateSystems(marker);

            // The existing enter action is captured before it is replaced, so it still runs in
            // parallel with the sticky animation. A missing action becomes an empty one.
            var outomeAction = stateMachine.Stop.EnterAction ?? new EmptyIntervalAction(0);
            // The lambda reads CurrentResponse when it runs rather than when the constructor runs,
            // so the groups come from the response that is current at that stop.
            stateMachine.Stop.EnterAction = new LazyAction(() =>
            {
                var symbolGroups = stateMachine.CurrentResponse.SpecialSymbolGroups;
                return new ParallelAction(
                    BuildAction(marker, symbolGroups),
                    outomeAction);
            });

            var endCollapseAction = stateMachine.EndCollapseState.EnterAction ?? new EmptyIntervalAction(0);
            stateMachine.EndCollapseState.EnterAction = new LazyAction(() =>
            {
                var additionalData = stateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup;
                if (additionalData != null)
                {
                    // CollapsingCounter is used as 1-based: with a counter of 2, the groups come
                    // from Groups[1].
                    var symbolGroups = additionalData.Groups[additionalData.CollapsingCounter - 1].SpecialSymbolGroups;
                    return new ParallelAction(
                        BuildAction(marker, symbolGroups),
                        endCollapseAction);
                }
                // Without collapse data, only the original enter action runs.
                return endCollapseAction;
            });
        }

        private AbstractAction BuildAction(string marker, IList<SpecialSymbolGroup> symbols)
        {
            if (symbols != null)
            {
                // Only groups whose Type equals the marker are kept. A null list or no match ends
                // in an empty action.
                var symbolGroups = symbols.Where(p => p.Type == marker).ToList() ?? new List<SpecialSymbolGroup>();
                if (symbolGroups.Any())
                {
                    var symbolGroupActions = new List<AbstractAction>();
                    foreach (var symbolGroup in symbolGroups)
                    {
                        // Groups without previous positions are skipped entirely, even when they
                        // have current positions.
                        if (symbolGroup.PreviousPositions != null)
                        {
                            var animActions = new List<AbstractAction>();
                            animActions.Add(new EmptyIntervalAction(0));
                            // The provider's action replaces the built-in animation for the
                            // previous cells rather than adding to it.
                            animActions.Add(
                                _beforeStickyActionProvider != null ?
                                _beforeStickyActionProvider.GetAction(symbolGroup.PreviousPositions, symbolGroup.SymbolId, symbolGroup.Type) :
                                StickyIconAction(symbolGroup.PreviousPositions, symbolGroup.SymbolId, symbolGroup.Type));
                            if (!String.IsNullOrEmpty(_stickyIconSoundName))
                            {
                                // Both sound actions sit in the same parallel group as the
                                // previous-position animation.
                                animActions.Add(new StopSoundAction(_reelSoundsModel.GetSoundInstance(_stickyIconSoundName)));
                                animActions.Add(new PlaySoundAction(_reelSoundsModel.GetSoundInstance(_stickyIconSoundName)));
                            }
                            // A null Positions gives an empty action, so only the
                            // previous-position part plays.
                            AbstractIntervalAction symbolIconAction = symbolGroup.Positions != null ?
                                StickyIconAction(symbolGroup.Positions, symbolGroup.SymbolId, symbolGroup.Type) :
                                new EmptyIntervalAction(0);

                            // Example: with a delay of 500, the previous-position animation and
                            // the sound start at once, and the current-position animation starts
                            // only after the 500 wait.
                            symbolGroupActions.Add(new ParallelAction(new ParallelAction(animActions), new SequenceAction(new EmptyIntervalAction(_actionDelay), symbolIconAction)));
                        }
                    }
                    if (symbolGroupActions.Any())
                        return new ParallelAction(symbolGroupActions);
                }
            }
            // Reached for null or unmatched groups, and when every matching group was skipped.
            return new EmptyIntervalAction(0);
        }

        private void CreateSystems(string marker)
        {
            // Both systems are tied to the marker component, the removal system by name and the
            // cache system by its component index.
            new EntityRemovalSystem(_reelEngine.EntityEngine, _reelEngine.InternalConfig, marker) { UpdateOrder = 601 }.Register();
            new UpdateEntityCacheSystem(_reelEngine.EntityEngine, _reelEngine.EntityCacheHolder, new[] { _reelEngine.EntityEngine.GetComponentIndex(marker) }, _updateAnimEntityCacheMode, _updateSoundEntityCacheMode)
                { UpdateOrder = 600 }.Register();
        }

        /// <summary>
        /// Builds one show sequence per cell and runs them in parallel. Cells that already hold a
        /// marker entity for the mapped symbol add nothing, so calling this again on the same cells
        /// creates no new entities.
        /// </summary>
        private AbstractIntervalAction StickyIconAction(IList<int?> positions, int? symbolGroupId, string marker)
        {
            if (positions != null)
            {
                var actions = new List<AbstractIntervalAction>();
                int symbol;
                // A null group id is looked up as 0. Example: with the map {5: 12, 6: 14}, id 6
                // gives 14, and id 9 falls back to the value of the first entry the dictionary
                // enumerates.
                if (!_symbolMap.TryGetValue(symbolGroupId ?? 0, out symbol))
                {
                    symbol = _symbolMap.FirstOrDefault().Value;
                }
                foreach (var pos in positions)
                {
                    var symbolActions = new List<AbstractIntervalAction>();
                    // A null position reads cell 0. The first entity there supplies the reel,
                    // line, enumeration index and screen position that are copied to the new
                    // entity.
                    var entity = _iconAnimationHelper.GetEntities(pos ?? 0).FirstOrDefault();
                    var lineIndex = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("LineIndex"));
                    var reelIndex = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("ReelIndex"));
                    var orderIndex = entity.Get<uint>(_reelEngine.EntityEngine.GetComponentIndex("EnumerationIndex"));
                    var posIndex = _reelEngine.EntityEngine.GetComponentIndex("Position");
                    var pos2d = entity.Get<Vector2D>(posIndex);

                    // Creating an entity only when none exists for this reel, line, symbol and
                    // marker keeps one sticky entity per cell.
                    if (_reelEngine.GetEntity(reelIndex, lineIndex, symbol, marker) == null)
                    {
                        var stickyEntity = _reelEngine.CreateEntity(reelIndex, lineIndex, symbol, marker);
                        stickyEntity.AddComponent("Position", new Vector2D(pos2d.X, pos2d.Y));
                        // The entity is registered hidden, so it appears only when the first step
                        // of its sequence sets Visible to true.
                        stickyEntity.AddComponent("Visible", false);
                        stickyEntity.AddComponent("EnumerationIndex", orderIndex);
                        stickyEntity.AddComponent("ToRemoveIndex", true);
                        stickyEntity.Register();

                        symbolActions.Add(new FuncIntervalAction(() => stickyEntity.AddComponent("Visible", true), true));
                        symbolActions.Add(new FuncIntervalAction(() => _reelEngine.StartAnimation(stickyEntity, "show"), false));
                        // The show duration is read now, when the action is built, and this wait
                        // holds the sequence until the animation is stopped.
                        symbolActions.Add(new EmptyIntervalAction(_iconAnimationHelper.GetEntityAnimDuration(stickyEntity, "show")));
                        symbolActions.Add(new FuncIntervalAction(() => _reelEngine.StopAnimation(stickyEntity, "show"), false));

                        actions.Add(new SequenceIntervalAction(symbolActions));
                    }
                }

                return new ParallelIntervalAction(actions);
            }
            return new EmptyIntervalAction(0);
        }
    }
}
