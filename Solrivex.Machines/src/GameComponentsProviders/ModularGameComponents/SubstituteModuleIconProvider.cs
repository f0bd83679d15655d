/*
 * Replaces symbols in special symbol groups on some slot-game modules with substitute icons once
 * the reels stop, and optionally plays a reveal animation and sound. The constructor registers
 * entity systems on each affected module and extends the Stop state's enter action, so that the
 * result action runs after all those modules' reels have stopped. The result action is built only
 * when the stop sequence reaches it, from the reels state of that spin. For each marked group, a
 * new entity is created and placed over each position, the old entity is hidden, and long icons
 * cut by the visible edge are patched with random short icons. Subclasses can add steps before and
 * after each group's substitution.
 */
using Solrivex.Machines.Slots.GameComponents;
using Solrivex.Machines.Slots.ReelsEngine.Systems;
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse.Actions;
using Pulse.Entities;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl;
using reelengine.pcl.EntitySystems;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using System;
using System.Linq;
using System.Collections.Generic;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ModularGameComponents
{
    /// <summary>
    /// Game component that swaps symbols in groups whose type equals the marker, on the modules
    /// listed at construction.
    /// </summary>
    public class SubstituteModuleIconProvider : GameComponentProvider
    {
        protected readonly BaseModularSlotGame _modularSlotGame;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly IReelsStateProvider _reelsStateProvider;
        /// <summary>
        /// Candidate substitutes; the search rule picks one for each group.
        /// </summary>
        private readonly List<SubstituteIconItem> _substituteSymbols;
        /// <summary>
        /// Called with a candidate, the group's symbol id and the group's position count; the first
        /// candidate that returns true is used.
        /// </summary>
        private readonly Func<SubstituteIconItem, int?, int, bool> _searchIconRule;
        /// <summary>
        /// Group type that selects which special symbol groups are substituted; it is also the
        /// component name the registered systems are built around.
        /// </summary>
        private readonly string _marker;
        /// <summary>
        /// Animation state played on the new entity when its icon nodes define it.
        /// </summary>
        protected readonly string _substituteStateName;
        /// <summary>
        /// When true and no candidate matches, the first substitute in the list is used instead.
        /// </summary>
        private readonly bool _takeFirstSubstituteIconIfNull;
        /// <summary>
        /// When true, the entity under the position is always taken from the stopped reel grid,
        /// even if the substitute is at least as long as the icon it covers.
        /// </summary>
        private readonly bool _allowPartialSubstitution;

        /// <summary>
        /// Used only to pick filler icons from the spun reel strips.
        /// </summary>
        private readonly System.Random _random = new System.Random();

        public SubstituteModuleIconProvider(ServiceContainer container,
            List<SubstituteIconItem> substituteSymbols,
            List<string> affectedModuleIds,
            bool allowPartialSubstitution = false,
            string marker = "substituteIconGroup",
            string substituteStateName = "anim",
            Func<SubstituteIconItem, int?, int, bool> searchIconRule = null,
            bool takeFirstSubstituteIconIfNull = true) : base(container)
        {
            _modularSlotGame = Container.GetService<ISlotGame>() as BaseModularSlotGame;
            _gameStateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelsStateProvider = Container.GetService<IReelsStateProvider>();
            _substituteSymbols = substituteSymbols;
            // Default rule matches on symbol id alone and ignores the count argument.
            _searchIconRule = searchIconRule ?? new Func<SubstituteIconItem, int?, int, bool>((item, symbolId, lineIndex) => item.SymbolId == symbolId);
            _marker = marker;
            _substituteStateName = substituteStateName;
            _takeFirstSubstituteIconIfNull = takeFirstSubstituteIconIfNull;
            _allowPartialSubstitution = allowPartialSubstitution;


            // Modules are chosen by their GameId; ids with no matching module are ignored.
            var modules = _modularSlotGame.Modules.Where(m => affectedModuleIds.Contains(m.ModuleParams.GameId));

            modules.ForEach(CreateSystems);

            // The original enter action runs first, then the wait for every affected module's
            // reels, then the substitution. Because the last step is lazy, BuildResultAction reads
            // the reels state of the current spin, not the state at construction.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                _gameStateMachine.Stop.EnterAction,
                new ParallelAction(modules.Select<ISlotGameModule, AbstractAction>(module =>
                {
                    var moduleReelsEngine = module.GetComponent<ISlotGameEngineProvider>().GameEngine as ReelEngine.GameComponents.ReelsEngine;
                    // Completes once this module's reels engine reports that the slot has stopped.
                    return new LazyAction(() => new ConditionAction(() => moduleReelsEngine.IsSlotStoped));
                }).ToList()),
                new LazyAction(BuildResultAction));
        }

        private AbstractAction BuildResultAction()
        {
            // Null when there is no reels state or no special groups; this case and an empty
            // filter result both fall through to a zero-length action.
            var specialSymbolGroups = _reelsStateProvider.ReelsState != null && _reelsStateProvider.ReelsState.SpecialSymbolGroups != null 
                ? _reelsStateProvider.ReelsState.SpecialSymbolGroups.Where(s => s.Type == _marker) 
                : null;
            if (specialSymbolGroups == null || !specialSymbolGroups.Any())
            {
                return new Pulse.Actions.Interval.EmptyIntervalAction(0);
            }

            // Groups are substituted in parallel; inside each group, the before, substitute and
            // after steps run in order.
            return new ParallelAction(
                specialSymbolGroups.Select<SpecialSymbolGroup, AbstractAction>(s =>
                    new SequenceAction(
                        BuildBeforeSubstituteAction(s),
                        BuildSubstituteAction(s),
                        BuildAfterSubstituteAction(s)
                    )
                ).ToList());
        }

        /// <summary>
        /// Extension point for subclasses; by default it is a zero-length action.
        /// </summary>
        protected virtual AbstractAction BuildBeforeSubstituteAction(SpecialSymbolGroup symbol)
        {
            return new Pulse.Actions.Interval.EmptyIntervalAction(0);
        }

        /// <summary>
        /// Extension point for subclasses; by default it is a zero-length action.
        /// </summary>
        protected virtual AbstractAction BuildAfterSubstituteAction(SpecialSymbolGroup symbol)
        {
            return new Pulse.Actions.Interval.EmptyIntervalAction(0);
        }

        protected virtual AbstractAction BuildSubstituteAction(SpecialSymbolGroup symbolGroup)
        {
            // Only the group's first affected module is used, even if the group lists more than
            // one.
            var module = _modularSlotGame.Modules.FirstOrDefault(m => m.ModuleParams.GameId == symbolGroup.AffectedModules.FirstOrDefault());
            var moduleReelsEngine = module.GetComponent<ISlotGameEngineProvider>().GameEngine as ReelEngine.GameComponents.ReelsEngine;
            var moduleConfigProvider = module.GetComponent<IGameConfigProvider>().GameConfig;
            var moduleIconModel = module.GetComponent<IIconModelProvider>().IconModel;
            var moduleSoundModel = module.GetComponent<IIconsSoundModelProvider>().IconsSoundModel;
            var moduleReelParams = module.ModuleParams as ReelsSlotGameParams;
            var iconAnimationHelper = moduleReelsEngine.IconAnimationHelper;


            // Component index of the draw id; HideEntities uses it to read and overwrite draw ids.
            var drawableIndex = moduleReelsEngine.EntityEngine.GetComponentIndex("DrawableIndex");
            var animActions = new List<AbstractAction>();

            for (var groupLineIndex = 0; groupLineIndex < symbolGroup.Positions.Count; groupLineIndex++)
            {
                var groupIndex = symbolGroup.Positions[groupLineIndex];
                var reelIndex = (int)(groupIndex % moduleReelsEngine.ReelConfig.ReelCount);
                var lineIndex = (int)(groupIndex / moduleReelsEngine.ReelConfig.ReelCount);

                // Draw ids of long icons encode the long icon's index times 100 plus the segment
                // offset, so 703 is segment 3 of long icon 7.
                var drawId = iconAnimationHelper.GetDrawIndexes(groupIndex.Value).FirstOrDefault();
                // Nothing in the choice depends on the loop, so every position in the group gets
                // the same substitute.
                var replacedIcon = _substituteSymbols.FirstOrDefault(x => _searchIconRule(x, symbolGroup.SymbolId, symbolGroup.Positions.Count));
                replacedIcon = _takeFirstSubstituteIconIfNull ? (replacedIcon ?? _substituteSymbols.First()) : replacedIcon;
                if (replacedIcon != null)
                {
                    var originalIconDescr = replacedIcon.IconDescr;
                    var replaceLongIconDescr = moduleReelParams.LongIcons.FirstOrDefault(p => p.IconIndex == drawId / 100);
                    var longIconLength = replaceLongIconDescr != null
                        ? replaceLongIconDescr.Length : 1;
                    var iconLength = originalIconDescr.Length;
                    // The entity comes from the stopped reel grid when the covered icon is longer
                    // than the substitute or partial substitution is allowed. Otherwise it comes
                    // from the animation helper for that position.
                    var replacedIconEntities = !(longIconLength <= iconLength && !_allowPartialSubstitution)
                        ? moduleReelsEngine.GetStopedEntities(reelIndex, lineIndex, true).FirstOrDefault()
                        : iconAnimationHelper.GetEntities(groupIndex.Value).FirstOrDefault();
                    var entityPosition = replacedIconEntities.Get<Pulse.Vector2D>(moduleReelsEngine.EntityEngine.GetComponentIndex("Position"));
                    // A substitute shorter than the covered icon uses its base index on every
                    // line. Otherwise each line takes the next segment, for example base 500 gives
                    // 500, 501 and 502 for a three-position group.
                    drawId = longIconLength > iconLength ? originalIconDescr.IconIndex : originalIconDescr.IconIndex + groupLineIndex;
                    var actions = new List<AbstractAction>();
                    // The new entity is tagged with the group type, which after the filter in
                    // BuildResultAction always equals the marker.
                    var createdEntity = moduleReelsEngine.CreateEntity(reelIndex,
                            lineIndex,
                            drawId,
                            new [] {symbolGroup.Type});
                    // The new entity takes the old entity's position and stays invisible until the
                    // old one is hidden, so the cell is never empty and never doubled.
                    actions.Add(new Pulse.Actions.Interval.FuncIntervalAction(() => createdEntity.AddComponent("Position", entityPosition)));
                    actions.Add(new Pulse.Actions.Interval.FuncIntervalAction(() => createdEntity.AddComponent("Visible", false)));
                    actions.Add(new Pulse.Actions.Interval.FuncIntervalAction(() => createdEntity.Register()));
                    // Hiding the old entity and repairing any long icon it belonged to run in one
                    // step, before the new icon is shown.
                    actions.Add(new Pulse.Actions.Interval.FuncIntervalAction(() =>
                    {
                        replacedIconEntities.AddComponent("Visible", false);
                        HideEntities(replacedIconEntities, reelIndex, lineIndex, drawableIndex, moduleReelsEngine, moduleReelParams, moduleConfigProvider);
                    }));

                    var iconNodes = moduleIconModel.GetAnimIcon(drawId);
                    // Animation is used only if some icon node's state machine contains the
                    // substitute state; otherwise the new icon simply becomes visible.
                    if (iconNodes != null && iconNodes.Any(icon => icon.StateMachine != null && icon.StateMachine.FindStateById(_substituteStateName) != null))
                    {
                        actions.Add(new Pulse.Actions.Interval.FuncIntervalAction(() => moduleReelsEngine.StartAnimation(createdEntity, _substituteStateName), false));
                        actions.Add(new Pulse.Actions.Interval.FuncIntervalAction(() => createdEntity.AddComponent("Visible", true)));
                        // Holds this sequence for the animation's length, so the parallel result
                        // finishes when the last reveal does.
                        actions.Add(new Pulse.Actions.Interval.EmptyIntervalAction(iconAnimationHelper.GetEntityAnimDuration(createdEntity, _substituteStateName)));
                        // The sounds are added beside the sequence, not inside it, so they start
                        // with the reveal rather than after it. Stopping first restarts the sound
                        // when several positions share it.
                        animActions.Add(new StopSoundAction(moduleSoundModel.GetIconSound(drawId)));
                        animActions.Add(new PlaySoundAction(moduleSoundModel.GetIconSound(drawId)));
                    }
                    else
                    {
                        actions.Add(new Pulse.Actions.Interval.FuncIntervalAction(() => createdEntity.AddComponent("Visible", true)));
                    }

                    animActions.Add(new SequenceAction(actions));
                }
            }

            return new ParallelAction(animActions);
        }

        /// <summary>
        /// Handles only a hidden long-icon segment that sits on the top or bottom visible line and
        /// is not that icon's head (top) or tail (bottom) segment. The segments that continue off
        /// screen are replaced with short icons.
        /// </summary>
        private void HideEntities(Entity hiddedEntity, int reelIndex, int lineIndex, Pulse.Entities.Index drawableIndex,
            ReelEngine.GameComponents.ReelsEngine moduleReelsEngine, ReelsSlotGameParams moduleReelParams, IGameConfig moduleConfigProvider)
        {
            var hidedEntityDrawId = hiddedEntity.Get<int>(drawableIndex);
            if (IsLongIcon(hidedEntityDrawId, moduleReelParams))
            {
                if ((lineIndex == 0 && !IsLongIconHeadId(hidedEntityDrawId, moduleReelParams)) ||
                    (lineIndex == moduleReelsEngine.ReelConfig.LineCount - 1 && !IsLongIconTailId(hidedEntityDrawId, moduleReelParams)))
                {
                    // At the top line, the number of segments above is the segment offset. At the
                    // bottom line, it is the length minus the offset minus one. For example, a
                    // length-4 icon with offset 1 on the last line leaves 2 segments below.
                    var length = lineIndex == 0
                        ? hidedEntityDrawId % 100
                        : moduleReelParams.LongIcons.FirstOrDefault(p => p.IconIndex == hidedEntityDrawId / 100).Length - hidedEntityDrawId % 100 - 1;
                    if (lineIndex == 0)
                    {
                        // Covers the off-screen lines from minus length up to minus one, for
                        // example lines -2 and -1 when length is 2.
                        for (var i = -length; i < 0; ++i)
                        {
                            var entity = moduleReelsEngine.GetStopedEntities(reelIndex, i, true).FirstOrDefault();
                            if (entity != null)
                            {
                                entity.Set(drawableIndex, GetRandomShortIcon(reelIndex, moduleReelParams, moduleConfigProvider));
                            }
                        }
                    }
                    else
                    {
                        // Covers the lines below the last visible line, from the farthest one back
                        // to the line just under it.
                        for (var i = lineIndex + length; i > lineIndex; --i)
                        {
                            var entity = moduleReelsEngine.GetStopedEntities(reelIndex, i, true).FirstOrDefault();
                            if (entity != null)
                            {
                                entity.Set(drawableIndex, GetRandomShortIcon(reelIndex, moduleReelParams, moduleConfigProvider));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// An id is long when its hundreds part, drawId / 100, matches a long icon index.
        /// </summary>
        private bool IsLongIcon(int drawId, ReelsSlotGameParams moduleReelParams)
        {
            return moduleReelParams.LongIcons.Any(p => p.IconIndex == drawId / 100);
        }

        private bool IsLongIconHeadId(int drawId, ReelsSlotGameParams moduleReelParams)
        {
            var iconDescr = moduleReelParams.LongIcons.FirstOrDefault(p => p.IconIndex == drawId / 100);
            // True for non-long ids as well, so only a non-head segment of a long icon counts as
            // cut at the top.
            return iconDescr == null || drawId % 100 == 0;
        }

        private bool IsLongIconTailId(int drawId, ReelsSlotGameParams moduleReelParams)
        {
            var iconDescr = moduleReelParams.LongIcons.FirstOrDefault(p => p.IconIndex == drawId / 100);
            // True when the segment offset is the last one, Length - 1, or when the id is not a
            // long icon.
            return iconDescr == null || drawId % 100 == iconDescr.Length - 1;
        }

        /// <summary>
        /// Draws random entries from this reel's spun strip and retries until one is not a long
        /// icon, so each filler covers one cell.
        /// </summary>
        private int GetRandomShortIcon(int reel, ReelsSlotGameParams moduleReelParams, IGameConfig gameConfig)
        {
            int icon;
            do
            {
                var iconIndex = _random.Next(gameConfig.StaticConfig.SpinedReels[reel].Count());
                icon = gameConfig.StaticConfig.SpinedReels[reel][iconIndex];
            }
            while (IsLongIcon(icon, moduleReelParams));
            return icon;
        }

        /// <summary>
        /// Adds four systems to the module's entity engine with update orders 100, 501, 601 and
        /// 601. The cache system and the removal system are both built around the marker component.
        /// </summary>
        private void CreateSystems(ISlotGameModule module)
        {
            var moduleReelsEngine = module.GetComponent<ISlotGameEngineProvider>().GameEngine as ReelEngine.GameComponents.ReelsEngine;
            var substituteIconSystem = new SubstituteIconSystem(moduleReelsEngine.EntityEngine)
            { UpdateOrder = 100 };
            substituteIconSystem.Register();

            var entityCacheWithMarkerSystem = new UpdateEntityCacheSystem(
                moduleReelsEngine.EntityEngine,
                moduleReelsEngine.EntityCacheHolder,
                new[] { moduleReelsEngine.EntityEngine.GetComponentIndex(_marker) },
                UpdateEntityCacheMode.AddAsEquitable,
                UpdateEntityCacheMode.AddAsEquitable)
            { UpdateOrder = 501 };
            entityCacheWithMarkerSystem.Register();

            var entityRemovalSystem = new EntityRemovalSystem(moduleReelsEngine.EntityEngine,
                moduleReelsEngine.InternalConfig, _marker)
            { UpdateOrder = 601 };
            entityRemovalSystem.Register();

            var visibilityRestoreSystem = new VisibilityRestoreSystem(moduleReelsEngine.EntityEngine, moduleReelsEngine.EntityCacheHolder, moduleReelsEngine.InternalConfig)
            { UpdateOrder = 601 };
            visibilityRestoreSystem.Register();
        }
    }
}
