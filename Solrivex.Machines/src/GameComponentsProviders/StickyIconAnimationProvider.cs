/*
 * Wraps the game state machine's Stop and EndCollapseState enter actions so that, alongside
 * whatever action they already had, icons for the special symbol groups of one marker type are
 * created and animated. The constructor gathers services, registers two entity systems keyed by
 * the marker, and installs LazyActions that read the current response only when the state is
 * entered. BuildAction keeps the groups of that marker type that have previous positions. For
 * each, it runs the before-sticky action (or the default icon action) and an optional sound. In
 * parallel with those, it runs a delayed icon action on the group's current positions.
 * StickyIconAction adds hidden entities that copy an existing icon's slot, position and
 * enumeration index, then reveals them and waits out their show animation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.ReelsEngine;
using Solrivex.Machines.Slots.ReelsEngine.Systems;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using reelengine.pcl.EntitySystems;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using ReelEngine.Utils;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    using ReelsEngine = ReelEngine.GameComponents.ReelsEngine;

    /// <summary>
    /// game component provider - стикc иконок которые не отрабатывают после полного отката, например, на скаттере
    /// </summary>
    public class StickyIconAnimationProvider : GameComponentProvider
    {
        private readonly ReelsEngine _reelEngine;
        private readonly IReelSoundModel _reelSoundsModel;
        private readonly IconAnimationHelper _iconAnimationHelper;
        private readonly BeforeStickyActionProvider _beforeStickyActionProvider;
        /// <summary>
        /// Maps a group's symbol id to the symbol id used for the created icon; ids not in the map
        /// fall back to the value of the map's first entry.
        /// </summary>
        private readonly Dictionary<int, int> _symbolMap;
        /// <summary>
        /// Delay placed before the current-position icon action, measured from when the group's
        /// actions start.
        /// </summary>
        private readonly int _actionDelay;
        private readonly string _stickyIconSoundName;
        private readonly UpdateEntityCacheMode _updateSoundEntityCacheMode;
        private readonly UpdateEntityCacheMode _updateAnimEntityCacheMode;

        public StickyIconAnimationProvider(ServiceContainer container, Dictionary<int, int> symbolMap,
            UpdateEntityCacheMode updateAnimEntityCacheMode, UpdateEntityCacheMode updateSoundEntityCacheMode,
            string marker = "substituteIconGroup", int actionDelay = 0, string stickyIconSoundName = "")
            : base(container)
        {
            var gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _beforeStickyActionProvider = container.GetService<BeforeStickyActionProvider>();

            _reelEngine = (ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
            _reelSoundsModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _iconAnimationHelper = _reelEngine.IconAnimationHelper;
            _symbolMap = symbolMap;
            _actionDelay = actionDelay;
            _stickyIconSoundName = stickyIconSoundName;

            _updateAnimEntityCacheMode = updateAnimEntityCacheMode;
            _updateSoundEntityCacheMode = updateSoundEntityCacheMode;

            CreateSystems(marker);

            // The previous enter action is captured before being replaced so it still runs, in
            // parallel with the new work; a missing one becomes an empty action.
            var stopAction = gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction();
            // Built lazily so the symbol groups come from the response current at state entry, not
            // at construction.
            gameStateMachine.Stop.EnterAction = new LazyAction(() =>
            {
                var symbols = gameStateMachine.CurrentResponse.SpecialSymbolGroups;

                return new ParallelAction(BuildAction(marker, symbols), stopAction);
            });

            var endCollapseAction = gameStateMachine.EndCollapseState.EnterAction ?? new EmptyIntervalAction();
            gameStateMachine.EndCollapseState.EnterAction = new LazyAction(() =>
            {
                var groups = gameStateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup;
                if (groups != null)
                {
                    // CollapsingCounter is used one-based, so a counter of 2 selects Groups[1].
                    var symbols = groups.Groups[groups.CollapsingCounter - 1].SpecialSymbolGroups;

                    return new ParallelAction(BuildAction(marker, symbols), endCollapseAction);
                }
                // When the response carries no collapsing data, the state keeps only its original
                // action.
                return endCollapseAction;
            });
        }

        private AbstractAction BuildAction(string marker, IList<SpecialSymbolGroup> symbols)
        {
            // A null group list is treated as empty, which ends in an empty action.
            var groups = symbols?.Where(p => p.Type == marker).ToList() ?? new List<SpecialSymbolGroup>();
            if (groups.Any())
            {
                var actions = new List<AbstractAction>();
                foreach (var group in groups)
                {
                    // Groups without previous positions are skipped entirely, even if they have
                    // current positions.
                    if (group.PreviousPositions != null)
                    {
                        // A registered BeforeStickyActionProvider replaces the default icon action
                        // at the previous positions.
                        var previousActions = new List<AbstractAction>
                        {
                            new EmptyIntervalAction(0),
                            _beforeStickyActionProvider != null
                            ? _beforeStickyActionProvider.GetAction(group.PreviousPositions, group.SymbolId, group.Type)
                            : StickyIconAction(group.PreviousPositions, group.SymbolId, group.Type)
                        };

                        // Sound actions are added only when a sound name was configured.
                        if (!string.IsNullOrEmpty(_stickyIconSoundName))
                        {
                            previousActions.Add(new StopSoundAction(_reelSoundsModel.GetSoundInstance(_stickyIconSoundName)));
                            previousActions.Add(new PlaySoundAction(_reelSoundsModel.GetSoundInstance(_stickyIconSoundName)));
                        }

                        // A group with no current positions contributes only its previous-position
                        // work.
                        var stickyAction = group.Positions != null ? StickyIconAction(group.Positions, group.SymbolId, group.Type) : new EmptyIntervalAction();

                        // Previous-position work starts at once; current-position icons start
                        // after _actionDelay, both inside the same parallel group.
                        actions.Add(new ParallelAction(new ParallelAction(previousActions), 
                            new SequenceAction(new EmptyIntervalAction(_actionDelay), stickyAction)));
                    }
                }
                // If every matching group was skipped, the result falls through to an empty
                // action.
                if (actions.Any())
                {
                    return new ParallelAction(actions);
                }
            }

            return new EmptyIntervalAction();
        }

        private void CreateSystems(string marker)
        {
            // Both systems work on entities carrying the marker component; they get adjacent
            // update orders, 600 for the cache system and 601 for removal.
            var entitySystem = new EntityRemovalSystem(_reelEngine.EntityEngine, _reelEngine.InternalConfig, marker) { UpdateOrder = 601 };
            entitySystem.Register();

            var updateIconCacheSystem = new UpdateEntityCacheSystem(_reelEngine.EntityEngine, _reelEngine.EntityCacheHolder,
                new[] { _reelEngine.EntityEngine.GetComponentIndex(marker) }, _updateAnimEntityCacheMode, _updateSoundEntityCacheMode) { UpdateOrder = 600 };
            updateIconCacheSystem.Register();
        }

        /// <summary>
        /// Builds one show sequence per position and runs them all at the same time; a null
        /// position list gives an empty action.
        /// </summary>
        private AbstractIntervalAction StickyIconAction(IList<int?> positions, int? symbolGroupId, string marker)
        {
            var actions = new List<AbstractIntervalAction>();
            if (positions != null)
            {
                int symbolId;
                // A null group id is looked up as 0; with an empty map the fallback yields symbol
                // id 0.
                if (!_symbolMap.TryGetValue(symbolGroupId.GetValueOrDefault(), out symbolId))
                {
                    symbolId = _symbolMap.FirstOrDefault().Value;
                }

                foreach (var lineIndex in positions)
                {
                    var seqActions = new List<AbstractIntervalAction>();
                    // The position value is passed to the helper as an entity index (null becomes
                    // 0), and the first entity found there supplies the slot data.
                    var icon = _iconAnimationHelper.GetEntities(lineIndex.GetValueOrDefault()).FirstOrDefault();

                    // Reel and line are read from the existing icon's components rather than
                    // derived from the position value.
                    var lineIndexForIcon = icon.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("LineIndex"));
                    var reelIndex = icon.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("ReelIndex"));
                    var enumerationIndex = icon.Get<uint>(_reelEngine.EntityEngine.GetComponentIndex("EnumerationIndex"));
                    var positionCmpIndex = _reelEngine.EntityEngine.GetComponentIndex("Position");
                    var position = icon.Get<Vector2D>(positionCmpIndex);

                    // A slot that already holds an entity with this symbol and marker is left
                    // alone, so repeated runs do not stack duplicates.
                    if (_reelEngine.GetEntity(reelIndex, lineIndexForIcon, symbolId, marker) == null)
                    {
                        var newIcon = _reelEngine.CreateEntity(reelIndex, lineIndexForIcon, symbolId, marker);
                        newIcon.AddComponent("Position", new Vector2D(position.X, position.Y));
                        // The icon is registered hidden and only becomes visible when its sequence
                        // starts.
                        newIcon.AddComponent("Visible", false);
                        newIcon.AddComponent("EnumerationIndex", enumerationIndex);
                        newIcon.AddComponent("ToRemoveIndex", true);
                        newIcon.Register();

                        seqActions.Add(new FuncIntervalAction(() => { newIcon.AddComponent("Visible", true); }));

                        seqActions.Add(new FuncIntervalAction(() => _reelEngine.StartAnimation(newIcon, @"show"), @doActionOnEnd: false));

                        // This wait gives the sequence the length of the show animation.
                        seqActions.Add(new EmptyIntervalAction(_iconAnimationHelper.GetEntityAnimDuration(newIcon, @"show")));

                        actions.Add(new SequenceIntervalAction(seqActions));
                    }
                }
                return new ParallelIntervalAction(actions);
            }

            return new EmptyIntervalAction();
        }
    }
}
