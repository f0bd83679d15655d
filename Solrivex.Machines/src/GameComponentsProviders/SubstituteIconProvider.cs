/*
 * Swaps reported symbols for substitute icons when the reels stop. The constructor resolves
 * engine, icon and sound services, registers three entity systems and hooks substitution into the
 * Stop state, either chained onto its enter action or handed to the win-line strategy on entry.
 * SubstituteAction reads marker-tagged symbol groups from the response or the current respin
 * round. For each position it creates an entity at the replaced icon's position, optionally plays
 * a substitution animation and sound, and swaps visibility between the new and old entities.
 * Groups run in parallel; subclasses can hook PreSubstituteAction and the sound step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponents;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using Solrivex.Machines.Slots.ReelsEngine;
using Solrivex.Machines.Slots.ReelsEngine.Systems;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.WinLineStrategyProviders;
using ReelEngine.DefaultGame;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using reelengine.pcl;
using reelengine.pcl.EntitySystems;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl.src.Actions;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Index = Pulse.Entities.Index;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class SubstituteIconProvider : ResponseDependentGameComponentProvider
    {
        protected readonly IIconModel _iconModel;
        protected readonly List<SubstituteIconItem> _substituteSymbols;
        protected readonly global::ReelEngine.GameComponents.ReelsEngine ReelEngine;
        protected readonly ReelsSlotGameParams ReelsSlotGameParams;
        protected readonly IconAnimationHelper IconAnimationHelper;
        protected readonly IIconsSoundModel wwz;
        protected readonly IReelSoundModel _reelsSoundModel;
        protected readonly bool _allowPartialSubstitution;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly Index substituteIndex;
        /// <summary>
        /// Called with a substitute item, the group's SymbolId and the group's position count; the
        /// default rule matches on SymbolId alone.
        /// </summary>
        protected readonly Func<SubstituteIconItem, int?, int, bool> _searchIconRule;
        protected readonly bool _takeFirstSubstituteIconIfNull;
        protected readonly ServiceContainer _container;
        protected readonly bool _hideBeforeAnimation;
        protected readonly string _soundName;
        protected readonly bool _playSubstituteSound;
        protected readonly bool _substituteOnRespin;

        public SubstituteIconProvider(ServiceContainer container, List<SubstituteIconItem> substituteSymbols, bool allowPartialSubstitution = false,
            string marker = "substituteIconGroup", string substituteStateName = "anim", Func<SubstituteIconItem, int?, int, bool> searchIconRule = null,
            bool takeFirstSubstituteIconIfNull = true, bool useInStrategy = false, bool hideBeforeAnimation = true, string soundName = null,
            bool playSubstituteSound = true, bool substituteOnRespin = false) :
            base(container)
        {
            _container = container;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            var game = container.GetService<ISlotGame>();
            ReelsSlotGameParams = game.GameParams as ReelsSlotGameParams;
            ReelEngine = (global::ReelEngine.GameComponents.ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _iconModel = container.GetService<IIconModelProvider>().IconModel;
            wwz = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            IconAnimationHelper = ReelEngine.IconAnimationHelper;
            _substituteSymbols = substituteSymbols;
            _allowPartialSubstitution = allowPartialSubstitution;
            _hideBeforeAnimation = hideBeforeAnimation;
            _soundName = soundName;
            _playSubstituteSound = playSubstituteSound;
            _substituteOnRespin = substituteOnRespin;
            CreateSystems(marker);
            _searchIconRule = searchIconRule ?? ((item, symbolId, positionsCount) => item.SymbolId == symbolId);
            _takeFirstSubstituteIconIfNull = takeFirstSubstituteIconIfNull;
            SubscribeActions(marker, substituteStateName, useInStrategy);
        }

        protected virtual void SubscribeActions(string marker, string substituteStateName, bool useInStrategy)
        {
            if (useInStrategy)
            {
                // Strategy mode: each Stop entry builds the action and stores it on the strategy
                // instead of running it here.
                _gameStateMachine.Stop.Entered += () => StopOnEntered(marker, substituteStateName);
            }
            else
            {
                // Default mode: substitution is appended after any existing Stop enter action, or
                // after a zero-length one when there is none. The lambda leaves building the
                // action to LazyAction, so it is not built at subscription time.
                _gameStateMachine.Stop.EnterAction = new SequenceAction(_gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction(0), new
                    LazyAction(() => SubstituteAction(marker, substituteStateName)));
            }
        }

        private void StopOnEntered(string marker, string substituteStateName)
        {
            // This path needs the registered win-line strategy provider to be a
            // RegularWinLineWithSubstituteStrategyProvider.
            var strategy = _container.GetService<IWinLineStrategyProvider>() as RegularWinLineWithSubstituteStrategyProvider;
            var substituteAction = SubstituteAction(marker, substituteStateName);
            // An EmptyIntervalAction result, meaning there is nothing to substitute, is stored as
            // null.
            strategy.SubstituteAnimationAction = substituteAction is EmptyIntervalAction ? null : substituteAction;
        }
        
        private void CreateSystems(string marker)
        {
            // Given a lower UpdateOrder (100) than the removal and visibility-restore systems,
            // which both use 601.
            var substituteIconSystem = new SubstituteIconSystem(ReelEngine.EntityEngine)
            {
                UpdateOrder = 100
            };
            substituteIconSystem.Register();
            
            // The removal system receives the same marker that selects symbol groups from the
            // response.
            var entityRemovalSystem = new EntityRemovalSystem(ReelEngine.EntityEngine, ReelEngine.InternalConfig, marker)
            {
                UpdateOrder = 601
            };
            entityRemovalSystem.Register();
            
            var visibilityRestoreSystem = new VisibilityRestoreSystem(ReelEngine.EntityEngine, ReelEngine.EntityCacheHolder, ReelEngine.InternalConfig)
            {
                UpdateOrder = 601
            };
            visibilityRestoreSystem.Register();
        }

        protected virtual AbstractAction PreSubstituteAction(SpecialSymbolGroup symbol)
        {
            // Hook run before each group's substitutions; the base version adds only a zero-length
            // action.
            return new EmptyIntervalAction(0);
        }

        protected virtual AbstractAction SubstituteAction(string marker, string substituteStateName)
        {
            var respinSpecGroup = CurrentResponse.AdditionalData as InternalRespinSpecGroup;
            // During a started respin, substitution is skipped unless substituteOnRespin is set.
            if (respinSpecGroup != null && respinSpecGroup.RespinStarted && !_substituteOnRespin)
            {
                return new EmptyIntervalAction(0);
            }

            // During a respin, groups come from the current round rather than from the whole
            // response.
            var specialSymbols = respinSpecGroup != null && respinSpecGroup.RespinStarted ? GetSpecialSymbolsByMarker(respinSpecGroup.CurrentRound, marker).ToArray() : 
                GetSpecialSymbolsByMarker(CurrentResponse, marker).ToArray();

            var symbolActions = new List<AbstractAction>();

            if (specialSymbols != null && specialSymbols.Any())
            {
                foreach (var symbolGroup in specialSymbols)
                {
                    var actions = new List<AbstractAction>();
                    var substitutedEntities = new List<Entity>();

                    for (var i = 0; i < symbolGroup.Positions.Count; i++)
                    {
                        var reelPosition = symbolGroup.Positions[i];
                        // Positions run row by row across reels: with 5 reels, position 12 gives
                        // reel index 2 (12 % 5) and row 2 (12 / 5).
                        var symbolPos = (int) (reelPosition % ReelEngine.ReelConfig.ReelCount);
                        var linePosition = (int) (reelPosition / ReelEngine.ReelConfig.ReelCount);

                        // First draw index of the icon currently at that position; a null position
                        // is read as 0.
                        var drawId = IconAnimationHelper.GetDrawIndexes(reelPosition ?? 0).FirstOrDefault();

                        // The lookup depends only on the group, so every position of a group gets
                        // the same substitute item.
                        var symbol = _substituteSymbols.FirstOrDefault(x => _searchIconRule(x, symbolGroup.SymbolId, symbolGroup.Positions.Count));
                        if (_takeFirstSubstituteIconIfNull)
                        {
                            // When enabled, an unmatched group falls back to the first configured
                            // item, so the list must not be empty.
                            symbol = symbol ?? _substituteSymbols.First();
                        }
                        if (symbol != null)
                        {
                            var descr = symbol.IconDescr;
                            // The current draw index divided by 100 is matched against long-icon
                            // IconIndex values, so 1203 matches 12. An icon that is not long
                            // counts as length 1.
                            var longDescr = ReelsSlotGameParams.LongIcons.FirstOrDefault(p => p.IconIndex == drawId / 100);
                            var longIconLength = longDescr != null ? longDescr.Length : 1;
                            var realIconLength = descr.Length;
                            // The entity from IconAnimationHelper is used only when the current
                            // icon is no longer than the substitute, partial substitution is off
                            // and hiding before animation is on. Otherwise the stopped entity at
                            // that reel and row is used.
                            var substitudeIcon = longIconLength <= realIconLength && !_allowPartialSubstitution && _hideBeforeAnimation
                                ? IconAnimationHelper.GetEntities(reelPosition ?? 0).FirstOrDefault()
                                : ReelEngine.GetStopedEntities(symbolPos, linePosition, true).FirstOrDefault();

                            var hiddedEntity = IconAnimationHelper.GetEntities(reelPosition ?? 0).FirstOrDefault();

                            substitutedEntities.Add(substitudeIcon);

                            var substitudeIconPosition = substitudeIcon.Get<Vector2D>(ReelEngine.EntityEngine.GetComponentIndex("Position"));
                            // When the current long icon is longer than the substitute, IconIndex
                            // is used as is. Otherwise it is offset by the position's order in the
                            // group, so IconIndex 40 at the third position gives 42.
                            drawId = longIconLength > realIconLength ? descr.IconIndex : descr.IconIndex + i;

                            var subActions = new List<AbstractAction>();
                            // Created with the substitute draw id; it is registered only when its
                            // action sequence runs.
                            var entity = ReelEngine.CreateEntity(symbolPos, linePosition, drawId, symbolGroup.Type);

                            var iconAnimation = _iconModel.GetAnimIcon(drawId);
                            // Position is copied from the replaced icon, and the entity starts
                            // hidden until the animation or visibility step.
                            subActions.Add(new FuncIntervalAction(() => entity.AddComponent("Position", substitudeIconPosition)));
                            subActions.Add(new FuncIntervalAction(() => entity.AddComponent("Visible", false)));
                            subActions.Add(new FuncIntervalAction(() => entity.Register()));

                            // The animation plays only if some animated icon for this draw id has
                            // a state machine containing substituteStateName.
                            if ((iconAnimation != null &&
                                 iconAnimation.Any(icon => icon.StateMachine != null && icon.StateMachine.FindStateById(substituteStateName) != null)))
                            {
                                subActions.Add(new FuncIntervalAction(() => ReelEngine.StartAnimation(entity, substituteStateName), false));
                                subActions.Add(new FuncIntervalAction(() => entity.AddComponent("Visible", true)));
                                if (_hideBeforeAnimation)
                                {
                                    subActions.Add(new FuncIntervalAction(() => hiddedEntity.AddComponent("Visible", false)));
                                }

                                // Waits for the animation's own duration before stopping it, so
                                // the position's sequence ends with the animation.
                                subActions.Add(new EmptyIntervalAction(IconAnimationHelper.GetEntityAnimDuration(entity, substituteStateName)));
                                subActions.Add(new FuncIntervalAction(() => ReelEngine.StopAnimation(entity, substituteStateName)));

                                // Sounds go into the group's parallel list, so they start
                                // alongside the position sequences rather than after the
                                // animation.
                                ProcessSubstitudeSymbolSounds(actions, drawId);
                            }
                            else
                            {
                                subActions.Add(new FuncIntervalAction(() => entity.AddComponent("Visible", true)));
                                if (_hideBeforeAnimation)
                                {
                                    subActions.Add(new FuncIntervalAction(() => hiddedEntity.AddComponent("Visible", false)));
                                }
                            }

                            // Adding the new entity to the entity cache is the last step of each
                            // position's sequence.
                            subActions.Add(new UpdateEntityCacheAction(Container, entity, UpdateEntityCacheMode.AddAsEquitable, UpdateEntityCacheMode.AddAsEquitable));

                            actions.Add(new SequenceAction(subActions));
                        }
                    }
                    // For each group: the pre-hook runs, then all positions run in parallel. Last,
                    // when nothing was hidden earlier, the replaced entities are hidden.
                    symbolActions.Add(new SequenceAction(PreSubstituteAction(symbolGroup), new ParallelAction(actions),
                        new FuncIntervalAction(() =>
                        {
                            if (!_hideBeforeAnimation)
                            {
                                substitutedEntities.ForEach(e => e.AddComponent("Visible", false));
                            }
                        })));
                }
                // All groups run in parallel; when there are no groups, a zero-length action is
                // returned.
                return new ParallelAction(symbolActions);
            }
            return new EmptyIntervalAction(0);
        }

        protected virtual void ProcessSubstitudeSymbolSounds(List<AbstractAction> symbolActions, int drawId)
        {
            // A configured sound name takes priority and is taken from the reel sound model;
            // otherwise the icon's own sound for drawId is used. In both cases a stop action is
            // added before the play action.
            if (_playSubstituteSound)
            {
                if (!string.IsNullOrEmpty(_soundName))
                {
                    var sound = _reelsSoundModel.GetSoundInstance(_soundName);
                    symbolActions.Add(new StopSoundAction(sound));
                    symbolActions.Add(new PlaySoundAction(sound));
                }
                else
                {
                    symbolActions.Add(new StopSoundAction(wwz.GetIconSound(drawId)));
                    symbolActions.Add(new PlaySoundAction(wwz.GetIconSound(drawId)));
                }
            }
        }
    }
}
