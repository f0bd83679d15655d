/*
 * Keeps prize symbols stuck to reel cells across spins by laying separate entities tagged with a
 * marker component over the stopped reel icons, tracked in a dictionary keyed by reel position.
 * CreateStickyWild adds an overlay whose draw id is shifted by 20. Each reel stop checks the
 * response's HoldPositions groups to decide which overlays on that reel to release. Releasing one
 * hands its prize id and value text back to the icon beneath and queues the position, which
 * RemoveStickyFromMap later deletes from the dictionary. Three entity systems registered at
 * construction act on the marked overlays, and the returned actions blank, seed or restore the
 * field or tear every overlay down.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Logging;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.Transform;
using Solrivex.Machines.Slots.ReelsEngine;
using Solrivex.Machines.Slots.ReelsEngine.Systems;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Index = Pulse.Entities.Index;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.EntitySystems;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game155
{
    public class Game155StickyPrize: IconTransformProviderBase,  IGame155StickyPrize
    {
        private readonly ServiceContainer _container;
        /// <summary>
        /// Maps a reel position to the overlay stuck there. Entries leave only through
        /// RemoveStickyFromMap or DisableFeature, so an overlay already released by
        /// RemoveStickyWild still counts here until the queue is flushed.
        /// </summary>
        private readonly Dictionary<int, Entity> _currentStickyMovingWilds;
        /// <summary>
        /// Component name that tags overlay entities; the systems, filters and lookups in this
        /// class tell overlays apart from ordinary reel icons only by this component.
        /// </summary>
        private readonly string StickyIconMarker = "StickyMarker";
        private PositionInterpolateSystemWithCache _positionInterpolateSystem;
        private RemoveComponentsSystem _frozenWildSystem;
        private readonly Index _positionIndex;
        private readonly Index _drawIdIndex;
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
        private UpdateEntityCacheSystem _updateEntityCacheSystem;
        private readonly IReelSoundModel _reelsSoundModel;
        private readonly Index _iconNodeIndex;
        private readonly Index _reelIndex;
        private readonly Index _lineIndex;
        private readonly Index _iconValueIndex;
        private readonly List<ActionActivator> _reelActivators;
        private readonly Node _gameNode;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        /// <summary>
        /// Positions released by RemoveStickyWild that are waiting for RemoveStickyFromMap to
        /// delete them from the dictionary.
        /// </summary>
        protected readonly List<int> _prizesToRemove;

        public Game155StickyPrize(ServiceContainer container) : base(container)
        {
            _container = container;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _currentStickyMovingWilds = new Dictionary<int, Entity>();
            _iconResourceProvider = container.GetService<reelengine.pcl.src.DefaultGame.GameComponentsProviders.IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _gameNode = container.GetService<ISlotGame>().GameNode;
            // One activator per reel, sized from the reel config; ReelStopped indexes this list by
            // the stopped reel's number.
            _reelActivators = new List<ActionActivator>(5);
            for (int i = 0; i < reelEngine.ReelConfig.ReelCount; i++)
            {
                _reelActivators.Add(new ActionActivator(_gameNode.Game));
            }

            reelEngine.ReelStoped += ReelStopped;
            _prizesToRemove = new List<int>();
            // Component indices are resolved once here, so the per-entity Get and HasComponent
            // calls below avoid name lookups.
            _positionIndex = reelEngine.EntityEngine.GetComponentIndex("Position");
            _drawIdIndex = reelEngine.EntityEngine.GetComponentIndex("DrawableIndex");
            _iconNodeIndex = reelEngine.EntityEngine.GetComponentIndex("IconNode");
            _reelIndex = reelEngine.EntityEngine.GetComponentIndex("ReelIndex");
            _lineIndex = reelEngine.EntityEngine.GetComponentIndex("LineIndex");
            _iconValueIndex = reelEngine.EntityEngine.GetComponentIndex("IconValue");
            // CreateSystems is virtual and runs from this constructor, so an override executes
            // before a derived constructor's body and cannot rely on fields that body sets.
            CreateSystems();
        }

        protected virtual void CreateSystems()
        {
            _positionInterpolateSystem = new PositionInterpolateSystemWithCache(reelEngine.EntityEngine, reelEngine.InternalConfig, reelEngine.EntityCacheHolder)
            {
                UpdateOrder = 501,
            };
            _positionInterpolateSystem.Register();

            // Strips the AccelerationInterpolate and BrakingCalculationInfo components from every
            // entity carrying the marker.
            _frozenWildSystem = new RemoveComponentsSystem(
                reelEngine.EntityEngine,
                StickyIconMarker,
                new string[]
                {
                    "AccelerationInterpolate",
                    "BrakingCalculationInfo"
                }
            )
            {
                UpdateOrder = 101,
            };
            _frozenWildSystem.Register();
            
            // Keeps the entity cache in step for entities that have the marker component, using
            // AddAsEquitable for both modes.
            _updateEntityCacheSystem = new UpdateEntityCacheSystem(
                reelEngine.EntityEngine,
                reelEngine.EntityCacheHolder,
                new []
                {
                    reelEngine.EntityEngine.GetComponentIndex(StickyIconMarker)
                },
                UpdateEntityCacheMode.AddAsEquitable,
                UpdateEntityCacheMode.AddAsEquitable
            )
            {
                UpdateOrder = 502
            };
            _updateEntityCacheSystem.Register();
        }

        /// <summary>
        /// Runs on each reel stop and releases the overlays on that reel that the current response
        /// no longer holds. It reads the response's special symbol groups by their Type string.
        /// </summary>
        private void ReelStopped(int reel)
        {
            // In free spins, only the response whose free-spins event is "started" is handled; any
            // other free-spins response leaves the overlays untouched.
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                return;
            // Each handled stop puts a fresh activator in this reel's slot.
            _reelActivators[reel] = new ActionActivator(_gameNode.Game);
            IEnumerable<SpecialSymbolGroup> holdPositionsGroups = _gameStateMachine.CurrentResponse != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null
                ? _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "HoldPositions")
                : Enumerable.Empty<SpecialSymbolGroup>();
            var prizeGroups = _gameStateMachine.CurrentResponse != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null
                ? _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "PrizeSymbol")
                : Enumerable.Empty<SpecialSymbolGroup>();
            // Counts the PrizeSymbol groups whose first position lies on the stopped reel.
            var currentReelWithPrize = 0;
            if (prizeGroups.Count() != 0)
            {
                foreach (var prize in prizeGroups)
                {
                    if (reelEngine.GetReelByPosition(prize.FirstPosition) == reel)
                    {
                        currentReelWithPrize += 1;
                    }
                }

                // When four prize groups start on this reel, every overlay on it stays and the
                // hold check is skipped. Given the early return above, reaching here during free
                // spins already means the event is "started".
                if (currentReelWithPrize == 4 && (!_gameStateMachine.CurrentResponse.IsFreeSpins ||
                    (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")))
                    return;
            }
            // With no HoldPositions group, the HoldPositions_restore groups are used instead.
            if (holdPositionsGroups?.FirstOrDefault() == null || _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished")
            {
                holdPositionsGroups = _gameStateMachine.CurrentResponse != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null
                    ? _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "HoldPositions_restore")
                    : Enumerable.Empty<SpecialSymbolGroup>();
                // With neither kind of group present, all four rows of the reel are released.
                if (holdPositionsGroups?.FirstOrDefault() == null)
                {
                    for (int i = 0; i < 4; i++) 
                        RemoveStickyWild(reelEngine.GetPosition(reel, i));
                    return;
                }
            }
            // Only the first group's positions are used, and null entries become -1, which matches
            // no cell. For example, if the list holds only the position of row 2, then rows 0, 1
            // and 3 are released.
            var positionToHold = holdPositionsGroups?.FirstOrDefault()?.Positions?.Select(arg => arg.GetValueOrDefault(-1)).ToList();
            for (int i = 0; i < 4; i++)
                if (!positionToHold.Contains(reelEngine.GetPosition(reel, i)))
                    RemoveStickyWild(reelEngine.GetPosition(reel, i));
        }

        /// <summary>
        /// Returns the row to anticipate on a reel: the single free row when exactly three of its
        /// rows hold an overlay, otherwise -1.
        /// </summary>
        public int IsNeedToAnticipateReel(int reel)
        {
            var holdPositionsCount = 0;
            var blankPosition = -1;
            for (int line = 0; line < reelEngine.ReelConfig.LineCount; line++)
            {
                if(_currentStickyMovingWilds.ContainsKey(reelEngine.GetPosition(reel, line)))
                    holdPositionsCount += 1;
                else
                {
                    // Keeps the last free row seen, which is the only one when the count ends at
                    // 3.
                    blankPosition = line;
                }
            }
            // For example, with four rows and overlays on rows 0, 1 and 3, the count is 3 and the
            // method returns 2.
            return holdPositionsCount == 3 ? blankPosition : -1;
        }

        public void CreateStickyWild(int pos, List<SpecialSymbolGroup> prizes, IList<int> positionsFoHold, bool isRecovery = false)
        {
            // The prize group is the one whose first position equals pos; a null win or symbol id
            // becomes 0.
            var winSum = prizes.Where(x => x.Positions.FirstOrDefault() == pos).FirstOrDefault().TotalJackPotWin ?? 0;
            var prizeValue = prizes.Where(x => x.Positions.FirstOrDefault() == pos).FirstOrDefault().SymbolId ?? 0;
            // A position that already has an overlay is left as it is.
            if (_currentStickyMovingWilds.ContainsKey(pos)) return;
            int reel = reelEngine.GetReelByPosition(pos);
            int line = reelEngine.GetLineByPosition(pos);
            // A prize outside the hold list gets no overlay: the stopped icon itself is repainted
            // with the prize id and win text and is not tracked.
            if (!positionsFoHold.Contains(pos))
            {
                var entity = reelEngine.GetReelStopedEntities(reel, line, true)?.FirstOrDefault();
                Game141HelperComponent.ReplaceEntityId(reelEngine, _iconResourceProvider, entity, prizeValue);
                Game141HelperComponent.AddIconToEntity(reelEngine, _iconResourceProvider, entity);
                Game141HelperComponent.SetTextOnEntity(_iconNodeIndex, entity, NumberFormatter.FormatLongCoins1K(winSum, false, 0), null,
                    "icon_txt");
            }
            else
            {
                // The overlay's draw id is the prize id plus 20. RemoveStickyWild and
                // MoveScenesBetweenEntities subtract 20 to get the prize back, so 14 becomes 34
                // and then 14 again.
                Entity entity = reelEngine.CreateEntity(reel, line, prizeValue + 20, _iconResourceProvider, StickyIconMarker);
                var offset = reelEngine.InternalConfig.ReelsOffset[reel];
                entity.AddComponent("Position", new Vector2D(reelEngine.ReelConfig.SymbolSize.X * reel + offset.X, reelEngine.ReelConfig.SymbolSize.Y * line + offset.Y));
                // Only prize ids 14 and 15 carry value text and an IconValue component, so
                // releasing any other prize restores its id without text.
                if (prizeValue == 14 || prizeValue == 15)
                {
                    Game141HelperComponent.SetTextOnEntity(_iconNodeIndex, entity, NumberFormatter.FormatLongCoins1K(winSum, false, 0), null,
                    "icon_txt");
                    entity.AddComponent("IconValue", new MultiSceneIconValueDescription("icon_txt", winSum, pos, null));
                }
                entity.AddComponent("NeedUpdate", true);
                entity.AddComponent("Visible", false);
                _currentStickyMovingWilds.Add(pos, entity);
                entity.Register();
                entity.AddComponent("Visible", true);
                // On recovery, the icon beneath the new overlay is reset to id 8.
                if (isRecovery)
                {
                    var entityBeforeSticky = reelEngine.GetReelStopedEntities(reel, line, true)?.FirstOrDefault();
                    Game141HelperComponent.ReplaceEntityId(reelEngine, _iconResourceProvider, entityBeforeSticky, 8);
                    Game141HelperComponent.AddIconToEntity(reelEngine, _iconResourceProvider, entityBeforeSticky);
                }
            }
        }

		/// <summary>
		/// Returns an instant action that sets stopped icons to id 12 across the field. Icons whose
		/// draw index is 30 or more keep their ids.
		/// </summary>
		public AbstractAction AllFieldBlank()
		{
			return (new FuncIntervalAction(delegate
			{
				for (var reel = 0; reel < reelEngine.InternalConfig.ReelCount; reel++)
				{
					// The loop runs to LineCount inclusive and then shifts each row up by
					// AdditionalUpLines. With one extra line and four rows, this covers rows -1 to
					// 3.
					for (var line = 0; line <= reelEngine.InternalConfig.LineCount; line++)
					{
						var entities = reelEngine.GetStopedEntities(reel, line - (int)reelEngine.InternalConfig.AdditionalUpLines, false);
						foreach (var entity in entities)
						{
							if (entity.Get<int>(reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) < 30)
								Game141HelperComponent.ReplaceEntityId(reelEngine, _iconResourceProvider, entity, 12);
						}
					}
				}
			}, true
		));
		}

		/// <summary>
		/// Returns an instant action that sets every stopped icon from initialView, indexed by reel
		/// and then row, starting at the rows above the field.
		/// </summary>
		public AbstractAction InitialView(IList<List<int?>> initialView)
		{
			return (new FuncIntervalAction(delegate
			{
				for (var reel = 0; reel < reelEngine.ReelConfig.ReelCount; reel++)
				{
					for (var line = -(int)reelEngine.InternalConfig.AdditionalUpLines; line < reelEngine.ReelConfig.LineCount; line++)
					{
						var entities = reelEngine.GetStopedEntities(reel, line, false);
						foreach (var entity in entities)
						{
							// Row -1 is always set to id 8, and a null entry in the view becomes
							// id 0.
							Game141HelperComponent.ReplaceEntityId(reelEngine, _iconResourceProvider, entity, line == -1 ? 8 : initialView[reel][line].GetValueOrDefault());
						}
					}
				}
			}, true));
		}
		
		/// <summary>
		/// Returns an instant action that sets id-12 icons back to 8, but only on row -1, so blanks
		/// inside the visible rows stay.
		/// </summary>
		public AbstractAction RemoveBlanks()
		{
			return (new FuncIntervalAction(delegate
			{
				for (var reel = 0; reel < reelEngine.ReelConfig.ReelCount; reel++)
				{
					for (var line = -(int)reelEngine.InternalConfig.AdditionalUpLines; line < reelEngine.ReelConfig.LineCount; line++)
					{
						var entities = reelEngine.GetStopedEntities(reel, line, false);
						foreach (var entity in entities)
						{
							if (line == -1 && entity.Get<int>(reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == 12)
								Game141HelperComponent.ReplaceEntityId(reelEngine, _iconResourceProvider, entity, 8);
						}
					}
				}
			}, true
			));
		}

		/// <summary>
		/// Deletes the positions queued by RemoveStickyWild from the dictionary and empties the
		/// queue. A duplicate or an already-missing key is a no-op for Dictionary.Remove.
		/// </summary>
		public void RemoveStickyFromMap()
		{
			foreach (int removeKey in _prizesToRemove)
			{
				_currentStickyMovingWilds.Remove(removeKey);
			}

			_prizesToRemove.Clear();
		}

		/// <summary>
		/// Releases the overlay at pos: its prize id and value text move to the ordinary icon
		/// beneath it, and the overlay is unregistered.
		/// </summary>
		public void RemoveStickyWild(int pos)
        {
            if (!_currentStickyMovingWilds.ContainsKey(pos))
                return;
            var removeEntity = _currentStickyMovingWilds[pos];
            int reel = removeEntity.Get<int>(_reelIndex);
            int line = removeEntity.Get<int>(_lineIndex);
            // The icon beneath is the first stopped entity in that cell that lacks the marker
            // component.
            var newIconEntity = reelEngine.GetReelStopedEntities(reel, line, false).FirstOrDefault(arg => !arg.HasComponent<bool>(reelEngine.EntityEngine.GetComponentIndex(StickyIconMarker)));
            // If there is no such icon, nothing changes and the position is not queued, so the
            // overlay stays tracked.
            if (newIconEntity != null)
            {
                MultiSceneIconValueDescription entityScene = removeEntity.HasComponent<MultiSceneIconValueDescription>(_iconValueIndex) ? removeEntity.Get<MultiSceneIconValueDescription>(_iconValueIndex) : null;
                // Undoes the +20 shift applied in CreateStickyWild.
                int drawId = removeEntity.Get<int>(_drawIdIndex) - 20;
                removeEntity.RemoveComponent("NeedUpdate");
                removeEntity.RemoveComponent("IconValue");
                removeEntity.RemoveComponent("IconNode");

                Game141HelperComponent.ReplaceEntityId(reelEngine, _iconResourceProvider, newIconEntity, drawId);
                Game141HelperComponent.AddIconToEntity(reelEngine, _iconResourceProvider, newIconEntity);
                if (entityScene != null)
                    Game141HelperComponent.SetTextOnEntity(_iconNodeIndex, newIconEntity, NumberFormatter.FormatLongCoins1K(entityScene.NumberValue.GetValueOrDefault(), false, 0), null, "icon_txt");
                removeEntity.Unregister();
                // The cache cell is cleared and then pointed at the icon beneath, so it no longer
                // refers to the unregistered overlay.
                reelEngine.EntityCacheHolder.ClearPosition(reel, line);
                reelEngine.EntityCacheHolder.ReplaceEntity(reel, line, newIconEntity);
                // The dictionary entry is removed later by RemoveStickyFromMap, not here.
                _prizesToRemove.Add(pos);
            }
        }

        /// <summary>
        /// Returns a sequence holding one instant action. It hands every overlay's prize back to
        /// the icon beneath it, removes all marker entities through the reel engine and clears the
        /// dictionary.
        /// </summary>
        public AbstractAction DisableFeature(bool isNeedToCopyIcons)
        {
            var list = new List<AbstractAction>();
            list.Add(
                new FuncIntervalAction(
                    () =>
                    {
                        Index markerIndex = reelEngine.EntityEngine.GetComponentIndex(StickyIconMarker);
                        Filter filter = reelEngine.EntityEngine.GetFilterByIndex(markerIndex);
                        IArrayHolder<Entity> holder = reelEngine.EntityEngine.GetEntities(filter);
                        // If the filter yields no holder or array, the transfer is skipped, but
                        // the removal and clearing still run.
                        List<Entity> entitiesArray = holder?.Array?.ToList();
                        if (entitiesArray != null)
                        {
                            MoveScenesBetweenEntities(entitiesArray);
                        }

                        reelEngine.RemoveEntitiesByFilter(_iconResourceProvider, StickyIconMarker);
                        // The pending removal list is not cleared here; removing those keys from
                        // the now-empty dictionary later does nothing.
                        _currentStickyMovingWilds.Clear();
                    }
                    , true
                ));
                
            return new SequenceAction(list);
        }

        /// <summary>
        /// Performs the same hand-back as RemoveStickyWild for each entity, but it neither
        /// unregisters the overlays nor queues their positions, since DisableFeature removes them
        /// right after.
        /// </summary>
        private void MoveScenesBetweenEntities(List<Entity> entities)
        {
            if(entities == null)
                return;
            foreach (var removeEntity in entities)
            {
                int reel = removeEntity.Get<int>(_reelIndex);
                int line = removeEntity.Get<int>(_lineIndex);
                Node scene = removeEntity.Get<Node>(_iconNodeIndex);
                MultiSceneIconValueDescription entityScene = removeEntity.HasComponent<MultiSceneIconValueDescription>(_iconValueIndex) ? removeEntity.Get<MultiSceneIconValueDescription>(_iconValueIndex) : null;
                int drawId = removeEntity.Get<int>(_drawIdIndex) - 20;
                var newIconEntity = reelEngine.GetReelStopedEntities(reel, line, false).FirstOrDefault(arg => !arg.HasComponent<bool>(reelEngine.EntityEngine.GetComponentIndex(StickyIconMarker)));
                // An overlay with no ordinary icon beneath it is skipped and keeps its components.
                if (newIconEntity == null) continue;
                removeEntity.RemoveComponent("NeedUpdate");
                removeEntity.RemoveComponent("IconValue");
                removeEntity.RemoveComponent("IconNode");
                Game141HelperComponent.ReplaceEntityId(reelEngine, _iconResourceProvider, newIconEntity, drawId);
                Game141HelperComponent.AddIconToEntity(reelEngine, _iconResourceProvider, newIconEntity);
                if (entityScene != null)
                    Game141HelperComponent.SetTextOnEntity(_iconNodeIndex, newIconEntity, NumberFormatter.FormatLongCoins1K(entityScene.NumberValue.GetValueOrDefault(), false, 0), null, "icon_txt");
                reelEngine.EntityCacheHolder.ClearPosition(reel, line);
                reelEngine.EntityCacheHolder.ReplaceEntity(reel, line, newIconEntity);
            }
        }
        /// <summary>
        /// True while any position is tracked, including positions released but not yet flushed by
        /// RemoveStickyFromMap.
        /// </summary>
        public bool IsSymbolExists()
        {
            return _currentStickyMovingWilds.Count != 0; 
        }
    }
}
