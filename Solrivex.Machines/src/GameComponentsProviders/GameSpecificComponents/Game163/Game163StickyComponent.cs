/*
 * Builds the animations for sticky icons on the reels. Each public method turns a list of icon
 * positions into an action tree for the caller to run: a ParallelAction holding one SequenceAction
 * per icon or entity, with a zero-length EmptyIntervalAction first so the parallel is never empty.
 * Sticky icons are extra entities tagged "MovingStickyIcon". CreateNewStickyIcon creates them,
 * MoveStickyIcon shifts them down, and HideStickyIcon or HideStickyIconInFg2 removes them after
 * copying their icon id and value onto the stopped symbol at the same position. The methods find
 * each other's entities only through the ReelIndex and LineIndex components, so those values must
 * match the row an entity is meant to occupy.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game150.Utils;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.ReelsEngine;
using Solrivex.Machines.Slots.ReelsEngine.Systems;
using ReelEngine.GameComponentsProviders;
using Pulse;
using Pulse.Entities;
using reelengine.pcl;
using reelengine.pcl.src.Actions;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using Pulse.Actions;
using Pulse.Actions.Interval;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game163
{
    /// <summary>
    /// Entities are created and queried at the moment a method is called, but registration, state
    /// switches and unregistration happen inside lambdas that run only when the returned action is
    /// played.
    /// </summary>
    public class Game163StickyComponent
    {
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        private readonly IReelSoundModel _reelsSoundModel;
        private readonly Game150ConstantsConfig _slotFeatureConfig;
        private readonly Lazy<FastSpinsController> _fastSpinsController;
        private readonly MultiSceneReelsEngineV2 _reelEngine;
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
        private readonly Random _random = new Random();
        /// <summary>
        /// Interpolation system registered with the reel engine's entity engine at UpdateOrder 501.
        /// It is kept so the instance stays referenced after registration.
        /// </summary>
        private PositionInterpolateSystemWithCache _positionInterpolateSystem;
        
        private ServiceContainer _container;
        private ReelEngine.GameStateMachine.GameStateMachine<ReelEngine.NetAPI.ISpinResponse> _gameStateMachine;
        /// <summary>
        /// Chooses the creation path. It starts true, so the first CreateNewStickyIcon call takes
        /// the recovery path and clears it, and later calls animate. Because the field is public, a
        /// caller can set it back to true to force another instant restore.
        /// </summary>
        public bool IsRecovery = true;
        
        public Game163StickyComponent(ServiceContainer container)
        {
            _container = container;
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _slotFeatureConfig = container.GetService<Game150ConstantsConfig>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            var gameNode = container.GetService<reelengine.pcl.ISlotGame>().GameNode;

            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            // The as cast yields null when the registered provider does not implement the
            // multi-scene interface. The value is passed on unchanged to CreateEntity and
            // AddIconToEntity.
            _iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            // Resolved on first use, which happens inside the move lambda at playback, not during
            // construction.
            _fastSpinsController = new Lazy<FastSpinsController>(container.GetService<FastSpinsController>);
            // A direct cast, so construction throws InvalidCastException if the engine is not a
            // MultiSceneReelsEngineV2.
            _reelEngine = (MultiSceneReelsEngineV2)container.GetService<ISlotGameEngineProvider>().GameEngine;

            CreateSystems();
        }

        /// <summary>
        /// Called from the constructor, so an override runs before the body of a derived class's
        /// constructor and cannot rely on that class's fields being set.
        /// </summary>
        protected virtual void CreateSystems()
        {
            _positionInterpolateSystem =
                new PositionInterpolateSystemWithCache(_reelEngine.EntityEngine,
                    _reelEngine.InternalConfig, _reelEngine.EntityCacheHolder)
                {
                    UpdateOrder = 501
                };

            _positionInterpolateSystem.Register();
        }

        /// <summary>
        /// Sends the first call to RecoverStickyIcon and every later call to BuildNewStickyIcon,
        /// unless IsRecovery is set back to true from outside.
        /// </summary>
        public AbstractAction CreateNewStickyIcon(List<Game163NewStickyInfo> newIconInfos)
        {
            if (!IsRecovery)
            {
                return BuildNewStickyIcon(newIconInfos);
            }
            return RecoverStickyIcon(newIconInfos);
        }
        
        /// <summary>
        /// Creates sticky icons with the full reveal. Each icon's sequence registers and shows the
        /// new entity, waits 100, hides the covered symbols if a transform plays, waits out the
        /// "show" animation, then moves the covered symbols to DrawableIndex 23 and refreshes the
        /// entity cache.
        /// </summary>
        public AbstractAction BuildNewStickyIcon(List<Game163NewStickyInfo> newIconInfos)
        {
           var parallelAction = new List<AbstractAction>();
            parallelAction.Add(new EmptyIntervalAction(0));
            foreach (var iconInfo in newIconInfos)
            {
                List<AbstractAction> sequenceAction = new List<AbstractAction>();

                var reel = _reelEngine.GetReelByPosition(iconInfo.Position);
                var line = _reelEngine.GetLineByPosition(iconInfo.Position);
                // Icons on lines above 3 are skipped entirely: no entity and no sequence are made
                // for them.
                if (line > 3)
                {
                    continue;
                }
                // The stopped symbols at this cell are captured now, when the method is called.
                // The lambdas below change these entities, not whatever occupies the cell at
                // playback.
                var oldEntity = _reelEngine.GetReelStopedEntities(reel, line, true);
                var value = iconInfo.Value;
                var newEntity = _reelEngine.CreateEntity(reel, line, iconInfo.Id,_iconResourceProvider, "MovingStickyIcon");
                var offset = _reelEngine.InternalConfig.ReelsOffset[reel];
                newEntity.AddComponent("Position", new Pulse.Vector2D(
                    _reelEngine.ReelConfig.SymbolSizeByReel[reel].X * reel + offset.X,
                    _reelEngine.ReelConfig.SymbolSizeByReel[reel].Y * line + offset.Y));
                // Created hidden and unregistered. It only appears when the first lambda registers
                // it and sets Visible, so nothing shows before the sequence starts.
                newEntity.AddComponent("Visible", false);
                newEntity.AddComponent("StickyIcon", true);
                // A null value leaves out both IconValue and NeedUpdate, so the icon is drawn
                // without a value.
                if (value != null)
                {
                    newEntity.AddComponent("IconValue", value);
                    newEntity.AddComponent("NeedUpdate", true);
                }
                
                sequenceAction.Add(new FuncIntervalAction(() =>
                {
                    newEntity.Register();
                    if (iconInfo.NeedTransform)
                    {
                        // The sound is stopped before Play so that it restarts when several icons
                        // transform close together.
                        _reelsSoundModel.GetSoundInstance("transform").Stop();
                        _reelsSoundModel.GetSoundInstance("transform").Play();
                        _reelEngine.SwitchIconToState(newEntity, "show");
                    }
                    newEntity.AddComponent("Visible", true);
                }, true));
                
                // This short gap lets the new icon's "show" begin before the covered symbols
                // receive "hide".
                sequenceAction.Add(new EmptyIntervalAction(100));
                sequenceAction.Add(new FuncIntervalAction(() =>
                {
                    if (iconInfo.NeedTransform)
                    {
                        foreach (var entity in oldEntity)
                        {
                            _reelEngine.SwitchIconToState(entity, "hide");
                        }
                    }
                }, true));

                // Without a transform there is no wait here, and the sound stop and DrawableIndex
                // change follow straight after the 100 gap.
                if (iconInfo.NeedTransform)
                {
                    sequenceAction.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(newEntity, "show")));
                }
                
                sequenceAction.Add(new FuncIntervalAction(() =>
                {
                    _reelsSoundModel.GetSoundInstance("transform").Stop();
                    foreach (var entity in oldEntity)
                    {
                        // Runs whether or not a transform played, so the covered symbols always
                        // end with DrawableIndex 23.
                        entity.AddComponent<int>("DrawableIndex",23);
                    }
                }, true));
                
                // Replace mode in both arguments swaps the new entity into the cache slot for its
                // cell, so later lookups by position can find it.
                sequenceAction.Add(new UpdateEntityCacheAction(_container, newEntity,
                    reelengine.pcl.EntitySystems.UpdateEntityCacheMode.Replace,
                    reelengine.pcl.EntitySystems.UpdateEntityCacheMode.Replace));
                parallelAction.Add(new SequenceAction(sequenceAction));
            }
            return new ParallelAction(parallelAction);
        }
        
        /// <summary>
        /// Rebuilds sticky icons without the reveal. The shared steps match BuildNewStickyIcon, but
        /// there is no 100 gap, the covered symbols are neither hidden nor reindexed, and
        /// IsRecovery is cleared as soon as the call is made, before any action plays.
        /// </summary>
        public AbstractAction RecoverStickyIcon(List<Game163NewStickyInfo> newIconInfos)
        {
            IsRecovery = false;
            var parallelAction = new List<AbstractAction>();
            parallelAction.Add(new EmptyIntervalAction(0));
            foreach (var iconInfo in newIconInfos)
            {
                List<AbstractAction> sequenceAction = new List<AbstractAction>();

                var reel = _reelEngine.GetReelByPosition(iconInfo.Position);
                var line = _reelEngine.GetLineByPosition(iconInfo.Position);
                if (line > 3)
                {
                    continue;
                }
                var oldEntity = _reelEngine.GetReelStopedEntities(reel, line, true);
                var value = iconInfo.Value;
                var newEntity = _reelEngine.CreateEntity(reel, line, iconInfo.Id, _iconResourceProvider,"MovingStickyIcon");
                var offset = _reelEngine.InternalConfig.ReelsOffset[reel];
                newEntity.AddComponent("Position", new Pulse.Vector2D(
                    _reelEngine.ReelConfig.SymbolSizeByReel[reel].X * reel + offset.X,
                    _reelEngine.ReelConfig.SymbolSizeByReel[reel].Y * line + offset.Y));
                newEntity.AddComponent("Visible", false);
                newEntity.AddComponent("StickyIcon", true);
                if (value != null)
                {
                    newEntity.AddComponent("IconValue", value);
                    newEntity.AddComponent("NeedUpdate", true);
                }
                
                sequenceAction.Add(new FuncIntervalAction(() =>
                {
                    newEntity.Register();
                    if (iconInfo.NeedTransform)
                    {
                        _reelsSoundModel.GetSoundInstance("transform").Stop();
                        _reelsSoundModel.GetSoundInstance("transform").Play();
                        _reelEngine.SwitchIconToState(newEntity, "show");
                    }
                    newEntity.AddComponent("Visible", true);
                }, true));
                
                // The "show" wait stays for transforming icons, so a transform still finishes
                // before the entity cache is updated.
                if (iconInfo.NeedTransform)
                {
                    sequenceAction.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(newEntity, "show")));
                }
                
                sequenceAction.Add(new FuncIntervalAction(() =>
                {
                    _reelsSoundModel.GetSoundInstance("transform").Stop();
                }, true));
                
                sequenceAction.Add(new UpdateEntityCacheAction(_container, newEntity,
                    reelengine.pcl.EntitySystems.UpdateEntityCacheMode.Replace,
                    reelengine.pcl.EntitySystems.UpdateEntityCacheMode.Replace));
                parallelAction.Add(new SequenceAction(sequenceAction));
            }
            return new ParallelAction(parallelAction);
        }

        /// <summary>
        /// Shifts sticky icons down from PrevPosition to Position. The source cell is looked up by
        /// reel and line, and only the target line is read from Position, so the reel stays the
        /// same.
        /// </summary>
        public AbstractAction MoveStickyIcon(List<Game163MoveStickyInfo> moveIconInfos)
        {
            var parallelAction = new List<AbstractAction>();
            parallelAction.Add(new EmptyIntervalAction(0));
            foreach (var iconInfo in moveIconInfos)
            {
                List<AbstractAction> sequenceAction = new List<AbstractAction>();

                var reel = _reelEngine.GetReelByPosition(iconInfo.PrevPosition);
                var line = _reelEngine.GetLineByPosition(iconInfo.PrevPosition);
                var toLine = _reelEngine.GetLineByPosition(iconInfo.Position);
                // The Where is lazy, but the foreach below enumerates it while the method runs.
                // The entities are therefore chosen before any LineIndex change made at playback.
                var stickyEntities = _reelEngine.EntityEngine.GetEntities(_reelEngine.EntityEngine.GetFilterByName("MovingStickyIcon")).Array
                    .Where(e =>
                        e.Get<int>(_reelEngine.EntityEngine
                            .GetComponentIndex("ReelIndex")) == reel &&
                        e.Get<int>(_reelEngine.EntityEngine
                            .GetComponentIndex("LineIndex")) == line);
                foreach (var stickyEntity in stickyEntities)
                {
                    if (stickyEntity == null)
                    {
                        continue;
                    }

                    sequenceAction.Add(new FuncIntervalAction(() =>
                    {
                        stickyEntity.AddComponent("Visible", true);
                    }, true));
                    sequenceAction.Add(new FuncIntervalAction(() =>
                    {
                        // The base duration is 10 with fast spins on and 20 otherwise. It is read
                        // at playback, so toggling fast spins after the action is built still
                        // takes effect.
                        var time = _fastSpinsController.Value.IsFastSpinsEnable ? 10 : 20;
                        // A target line above 3 doubles both the distance and the time. For
                        // example, toLine 4 with fast spins off passes (0, 2 × SymbolSize.Y) over
                        // 40, and toLine 2 passes one symbol height over 20.
                        _reelEngine.MoveSingleEntityTo(stickyEntity,
                            new Vector2D(0, toLine > 3 ? _reelEngine.ReelConfig.SymbolSize.Y * 2 : _reelEngine.ReelConfig.SymbolSize.Y),
                            toLine > 3 ? time*2: time);
                        // The stored LineIndex also skips one row past 3, so toLine 4 is recorded
                        // as 5. Later lookups by line must use that value to find the entity.
                        stickyEntity.AddComponent<int>("LineIndex",toLine > 3 ? toLine + 1: toLine);
                    }, true));
                    sequenceAction.Add(new EmptyIntervalAction(250));
                    sequenceAction.Add(new UpdateEntityCacheAction(_container, stickyEntity,
                        reelengine.pcl.EntitySystems.UpdateEntityCacheMode.Replace,
                        reelengine.pcl.EntitySystems.UpdateEntityCacheMode.Replace));
                    // The list is replaced after each entity, so every sticky entity gets its own
                    // sequence and they all move in parallel.
                    parallelAction.Add(new SequenceAction(sequenceAction));
                    sequenceAction = new List<AbstractAction>();
                }
            }
            return new ParallelAction(parallelAction);
        }

        /// <summary>
        /// Removes sticky icons outside the "FG2" free-spin round and returns an empty action
        /// during it. Each removal copies the icon id into DrawableIndex of the stopped symbol
        /// beneath and refreshes its drawable, copies the value if there is one, then hides the
        /// sticky entity, resets it to "default" and unregisters it.
        /// </summary>
        public AbstractAction HideStickyIcon(List<Game163MoveStickyInfo> moveIconInfos)
        {
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name.Contains("FG2"))
            {
                return new EmptyIntervalAction(0);
            }
            
            List<AbstractAction> parallelAction;
            parallelAction = new List<AbstractAction>();    
            parallelAction.Add(new EmptyIntervalAction(0));
            foreach (var iconInfo in moveIconInfos)
            {
                var id = iconInfo.Id;
                List<AbstractAction> sequenceAction = new List<AbstractAction>();
                sequenceAction.Add(new EmptyIntervalAction(0));

                var reel = _reelEngine.GetReelByPosition(iconInfo.Position);
                var line = _reelEngine.GetLineByPosition(iconInfo.Position);
                var stickyEntities = _reelEngine.EntityEngine.GetEntities(_reelEngine.EntityEngine.GetFilterByName("MovingStickyIcon")).Array
                    .Where(e =>
                        e.Get<int>(_reelEngine.EntityEngine
                            .GetComponentIndex("ReelIndex")) == reel &&
                        e.Get<int>(_reelEngine.EntityEngine
                            .GetComponentIndex("LineIndex")) == line);

                // Picks the first stopped entity at the position that is not one of the sticky
                // entities found here. It is chosen when the method is called, not when the action
                // plays.
                var usualEntity = _reelEngine.GetReelStopedEntities(iconInfo.Position, true).Where(e => !stickyEntities.Contains(e)).FirstOrDefault();
                foreach (var stickyEntity in stickyEntities)
                {
                    if (stickyEntity == null)
                    {
                        continue;
                    }

                    sequenceAction.Add(new FuncIntervalAction(() =>
                    {
                        // The round is checked again at playback, because the current response can
                        // change between building and running the action. If it has switched to
                        // "FG2", the icon swap is skipped and only the value moves across.
                        if (!_gameStateMachine.CurrentResponse.IsFreeSpins || !_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name.Contains("FG2"))
                        {
                            usualEntity.AddComponent("DrawableIndex", id);
                            Game141HelperComponent.AddIconToEntity(_reelEngine, _iconResourceProvider, usualEntity);
                        }
                        
                        if (iconInfo.Value != null)
                        {
                            usualEntity.AddComponent("IconValue", iconInfo.Value);
                            usualEntity.AddComponent("NeedUpdate", true);
                        }
                        stickyEntity.AddComponent("Visible",false);
                        _reelEngine.SwitchIconToState(stickyEntity, "default");
                        _reelEngine.EntityEngine.UnregisterEntity(stickyEntity);
                    }, true));
                }
                // Unlike in MoveStickyIcon, all sticky entities at one position share a single
                // sequence and are removed one after another.
                parallelAction.Add(new SequenceAction(sequenceAction));
            }
            return new ParallelAction(parallelAction);
        }
        
        /// <summary>
        /// The counterpart of HideStickyIcon, and it acts only during "FG2" free spins.
        /// </summary>
        public AbstractAction HideStickyIconInFg2(List<Game163MoveStickyInfo> moveIconInfos)
        {
            if (!_gameStateMachine.CurrentResponse.IsFreeSpins || !_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name.Contains("FG2"))
            {
                return new EmptyIntervalAction(0);
            }
            
            List<AbstractAction> parallelAction;
            parallelAction = new List<AbstractAction>();    
            parallelAction.Add(new EmptyIntervalAction(0));
            foreach (var iconInfo in moveIconInfos)
            {
                var id = iconInfo.Id;
                List<AbstractAction> sequenceAction = new List<AbstractAction>();
                sequenceAction.Add(new EmptyIntervalAction(0));

                var reel = _reelEngine.GetReelByPosition(iconInfo.Position);
                var line = _reelEngine.GetLineByPosition(iconInfo.Position);
                var stickyEntities = _reelEngine.EntityEngine.GetEntities(_reelEngine.EntityEngine.GetFilterByName("MovingStickyIcon")).Array
                    .Where(e =>
                        e.Get<int>(_reelEngine.EntityEngine
                            .GetComponentIndex("ReelIndex")) == reel &&
                        e.Get<int>(_reelEngine.EntityEngine
                            .GetComponentIndex("LineIndex")) == line);

                var usualEntity = _reelEngine.GetReelStopedEntities(iconInfo.Position, true).Where(e => !stickyEntities.Contains(e)).FirstOrDefault();
                foreach (var stickyEntity in stickyEntities)
                {
                    if (stickyEntity == null)
                    {
                        continue;
                    }

                    sequenceAction.Add(new FuncIntervalAction(() =>
                    {
                        // Because this path runs only in "FG2", the check is normally false. The
                        // DrawableIndex and icon swap is then skipped, and the stopped symbol
                        // keeps its own icon and gains only the value.
                        if (!_gameStateMachine.CurrentResponse.IsFreeSpins || !_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name.Contains("FG2"))
                        {
                            usualEntity.AddComponent("DrawableIndex", id);
                            Game141HelperComponent.AddIconToEntity(_reelEngine, _iconResourceProvider, usualEntity);
                        }
                        
                        if (iconInfo.Value != null)
                        {
                            usualEntity.AddComponent("IconValue", iconInfo.Value);
                            usualEntity.AddComponent("NeedUpdate", true);
                        }
                        stickyEntity.AddComponent("Visible",false);
                        _reelEngine.SwitchIconToState(stickyEntity, "default");
                        // Once unregistered, the entity no longer appears in "MovingStickyIcon"
                        // queries, so MoveStickyIcon and the hide methods cannot find it again.
                        _reelEngine.EntityEngine.UnregisterEntity(stickyEntity);
                    }, true));
                }
                parallelAction.Add(new SequenceAction(sequenceAction));
            }
            return new ParallelAction(parallelAction);
        }
    }
}
