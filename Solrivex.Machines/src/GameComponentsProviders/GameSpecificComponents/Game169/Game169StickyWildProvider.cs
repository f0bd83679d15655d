/*
 * Runs a sticky-wild slot feature on top of the reel engine. The constructor registers three
 * entity systems, then wraps state-machine enter actions. On Stop, the response's Sticky/Attach
 * groups create wild entities over stopped symbols. On WaitAccelerationComplete, Sticky/Place
 * groups glide wilds from their previous positions to new ones. On FreeSpinsRecovery, Place groups
 * rebuild the wilds, and before the end-of-free-spins popup every marked wild is torn down. All of
 * these steps share _currentStickyMovingWilds, keyed by board position, so a wild must be created
 * before it can be moved or removed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.ReelsEngine;
using Solrivex.Machines.Slots.ReelsEngine.Systems;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine.States;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.EntitySystems;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Index = Pulse.Entities.Index;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.GameStateMachine;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game169
{

    /// <summary>
    /// Build one instance per state machine: the constructor wraps the existing enter actions, so a
    /// second instance would wrap them again and run every step twice.
    /// </summary>
    public class Game169StickyWildProvider : FlyActionHelper
    {
        private readonly ServiceContainer _container;

        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        /// <summary>
        /// Board position to the wild standing there. CreateStickyWild adds entries, MoveStickyWild
        /// re-keys them, and RemoveStickyWild and DisableFeature drop them.
        /// </summary>
        private Dictionary<int, Entity> _currentStickyMovingWilds;
        
        private PositionInterpolateSystemWithCache _positionInterpolateSystem;
		private RemoveComponentsSystem _frozenWildSystem;
        
        /// <summary>
        /// Turns a response group's SymbolId into the wild id used to create or move the wild, e.g.
        /// group symbol 16 gives wild 27. An id that is not a key throws KeyNotFoundException, and
        /// a null SymbolId looks up 0, which is not a key.
        /// </summary>
        private Dictionary<int, int> _stickyMap = new Dictionary<int, int>()
        {
            {2,  13},
            {16, 27},
            {30, 41},
            {44, 55},
            {58, 69},
            {72, 83}
        };
        
        /// <summary>
        /// Keyed by the values of _stickyMap. It gives the drawable index written onto the stopped
        /// entity a new wild covers, e.g. wild 27 sets 22.
        /// </summary>
        private Dictionary<int, int> _lowMap = new Dictionary<int, int>()
        {
            {13, 8},
            {27, 22},
            {41, 36},
            {55, 50},
            {69, 64},
            {83, 78},
        };

        private readonly Index _positionIndex;
        private readonly Index _drawIdIndex;
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
        private UpdateEntityCacheSystem _updateEntityCacheSystem;
		/// <summary>
		/// Component put on every wild created here; the systems and DisableFeature select wilds
		/// through it.
		/// </summary>
		private readonly string MarkerForWilds = "StikyMovingWildMarker";
		
		private readonly IReelSoundModel _reelsSoundModel;

		protected MultiSceneReelsEngine reelEngine;
		private ITotalBetControllerProvider _totalBetControllerProvider;
		protected readonly SlotSession _slotSession;
		/// <summary>
		/// The duration of its "speed" state sets how long a wild's move takes.
		/// </summary>
		protected readonly Pulse.Scene.Node _sticky_move_speed;
		
		/// <summary>
		/// Needs the game engine to be a MultiSceneReelsEngine; otherwise the as-cast leaves
		/// reelEngine null and the index lookups below throw. CreateSystems and the state hooks run
		/// last because they use the services resolved above.
		/// </summary>
		public Game169StickyWildProvider(ServiceContainer container) : base(container)
		{
			_container = container;
			_gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
			reelEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngine;
			_slotSession = container.GetService<SlotSession>();
			_reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
			
			_currentStickyMovingWilds = new Dictionary<int, Entity>();
			
			_positionIndex = reelEngine.EntityEngine.GetComponentIndex("Position");
			_drawIdIndex = reelEngine.EntityEngine.GetComponentIndex("DrawableIndex");
			_iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
			_totalBetControllerProvider = container.GetService<ITotalBetControllerProvider>();
            
			_sticky_move_speed = container.GetService<ISlotGame>().GameNode.FindById("sticky_move_speed");
            
			CreateSystems();
			AttachActionsToGameStateMachine();
		}
		
		/// <summary>
		/// Registers the systems that act on marked wilds. Interpolation (501) and cache
		/// replacement (502) are ordered back to back, while component stripping sits at 101.
		/// </summary>
		protected virtual void CreateSystems()
		{
			_positionInterpolateSystem = new PositionInterpolateSystemWithCache(reelEngine.EntityEngine, reelEngine.InternalConfig, reelEngine.EntityCacheHolder);
			_positionInterpolateSystem.UpdateOrder = 501;
			_positionInterpolateSystem.Register();

			// Strips AccelerationInterpolate and BrakingCalculationInfo from entities carrying the
			// wild marker.
			_frozenWildSystem = new RemoveComponentsSystem(reelEngine.EntityEngine, MarkerForWilds, new string[] {"AccelerationInterpolate", "BrakingCalculationInfo"});
			_frozenWildSystem.UpdateOrder = 101;
			_frozenWildSystem.Register();

			// Replaces the entity cache entries of marker-carrying entities in both modes.
			_updateEntityCacheSystem = new UpdateEntityCacheSystem
				(reelEngine.EntityEngine, reelEngine.EntityCacheHolder, new[] {reelEngine.EntityEngine.GetComponentIndex(MarkerForWilds)},
					UpdateEntityCacheMode.Replace, UpdateEntityCacheMode.Replace) {UpdateOrder = 502};
			_updateEntityCacheSystem.Register();
		}
		
		
		#region GeneralStickyWildProvider
      
		/// <summary>
		/// Builds wilds for Sticky/Attach groups. The leading zero-length action keeps the
		/// ParallelAction non-empty when no group matches, and a null group list yields an empty
		/// action.
		/// </summary>
		private AbstractAction StickyWildFeatureCreation()
		{
			var featureSpecialSymbols = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(s => !string.IsNullOrEmpty(s.Type) 
				&& s.Type == "Sticky" && s.SubType == "Attach");

			if (featureSpecialSymbols == null)
				return new EmptyIntervalAction(0);
        
			List<AbstractAction> createActions = new List<AbstractAction> {new EmptyIntervalAction(0)};
        
			foreach (var symbol in featureSpecialSymbols)
			{
				List<int> positions = symbol.Positions.Select(arg => arg ?? -1)?.ToList();
				
				createActions.Add(CreateStickyWild(positions, _stickyMap[symbol.SymbolId ?? 0]));
			}
        
			return new ParallelAction(createActions);
		}
		
		/// <summary>
		/// Same as creation but over Sticky/Place groups, rebuilding wilds at their current
		/// positions when free spins are recovered.
		/// </summary>
		private AbstractAction StickyWildFeatureRecovery()
		{
			var featureSpecialSymbols = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(s => !string.IsNullOrEmpty(s.Type) 
				&& s.Type == "Sticky" && s.SubType == "Place");

			if (featureSpecialSymbols == null)
				return new EmptyIntervalAction(0);
        
			List<AbstractAction> hideActions = new List<AbstractAction> {new EmptyIntervalAction(0)};
        
			foreach (var symbol in featureSpecialSymbols)
			{
				List<int> positions = symbol.Positions.Select(arg => arg ?? -1)?.ToList();
				
				hideActions.Add(CreateStickyWild(positions, _stickyMap[symbol.SymbolId ?? 0]));
			}
        
			return new ParallelAction(hideActions);
		}
		
		/// <summary>
		/// Pairs each group's PreviousPositions with its Positions index by index; MoveStickyWild
		/// skips previous positions it does not hold.
		/// </summary>
		private AbstractAction StickyWildFeatureMoving()
		{
			var featureSpecialSymbols = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(s => !string.IsNullOrEmpty(s.Type) 
				&& s.Type == "Sticky" && s.SubType == "Place");

			if (featureSpecialSymbols == null)
				return new EmptyIntervalAction(0);
        
			List<AbstractAction> moveActions = new List<AbstractAction> {new EmptyIntervalAction(0)};
        
			foreach (var symbol in featureSpecialSymbols)
			{
				List<int>initialPos = symbol.PreviousPositions.Select(arg => arg ?? -1)?.ToList();
				List<int> newPossition = symbol.Positions.Select(arg => arg ?? 1).ToList();
				
				moveActions.Add(MoveStickyWild(initialPos, newPossition, _stickyMap[symbol.SymbolId ?? 0]));
			}
        
			return new ParallelAction(moveActions);
		}

		/// <summary>
		/// LazyAction defers building each action list until the state is entered, so it reads that
		/// spin's CurrentResponse. Teardown, recovery and creation run before a state's existing
		/// action; moving runs after it.
		/// </summary>
		protected virtual void AttachActionsToGameStateMachine()
		{
			_gameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(new LazyAction(DisableFeature), 
				_gameStateMachine.EndFreeSpinsPopup.EnterAction ?? new EmptyIntervalAction(0));
			
			_gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(new LazyAction(StickyWildFeatureRecovery), 
				_gameStateMachine.FreeSpinsRecovery.EnterAction ?? new EmptyIntervalAction(0));
			
			_gameStateMachine.Stop.EnterAction = 
				new SequenceAction(new LazyAction(StickyWildFeatureCreation), _gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction(0));

			_gameStateMachine.WaitAccelerationComplete.EnterAction =  new SequenceAction(
				_gameStateMachine.WaitAccelerationComplete.EnterAction ?? new EmptyIntervalAction(0) ,
				new LazyAction(StickyWildFeatureMoving));
		}
		
		/// <summary>
		/// newPossition must have at least as many items as initialPos. Each wild gets a three-step
		/// sequence (start move, wait, settle) and all sequences run in parallel.
		/// </summary>
		public AbstractAction MoveStickyWild(IList<int> initialPos, IList<int> newPossition, int symbolId) 
		{
			if (initialPos == null || newPossition == null || _currentStickyMovingWilds == null)
				return new EmptyIntervalAction(0);

			var interpolationIntervalList = new List<AbstractAction>();
			
			for (int i = 0; i < initialPos.Count; i++)
			{
				var actions = new List<AbstractAction>();
				
				var initialPosition = initialPos[i];
				var newPosition = newPossition[i];

				if (!_currentStickyMovingWilds.ContainsKey(initialPosition))
					continue;

				var entity = _currentStickyMovingWilds[initialPosition];
				if (entity == null)
					continue;
            
				// The entry is dropped now, while the re-add under the new position happens only
				// when the action runs, so the wild is unlisted in between.
				_currentStickyMovingWilds.Remove(initialPosition);
				
				
				var toLine = reelEngine.GetLineByPosition(newPosition);
				var toReel = reelEngine.GetReelByPosition(newPosition);
				var offsetNewPos = reelEngine.InternalConfig.ReelsOffset[toReel];

				// Example: a state duration of 200 gives a move of 2.
				var stateDuration = _sticky_move_speed.StateMachine.GetStateDuration("speed");
				var duration = stateDuration / 100;
				// Read before ReplaceEntityId so the animation name pairs the old and new ids,
				// e.g. "from_13_to_27".
				var prevId = entity.Get<int>(reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
				actions.Add(new FuncIntervalAction(() =>
				{
					// Drops any wild already keyed at the destination so Add cannot throw on a
					// duplicate key; the displaced entity is not unregistered.
					if (_currentStickyMovingWilds.ContainsKey(newPosition)) 
					{
						_currentStickyMovingWilds.Remove(newPosition);
					}
                
					_currentStickyMovingWilds.Add(newPosition, entity);
                
					var initPos = entity.Get<Vector2D>(_positionIndex);
					var newPos = new Vector2D((float) Math.Ceiling(reelEngine.ReelConfig.SymbolSizeByReel[toReel].X * toReel + offsetNewPos.X),
						reelEngine.ReelConfig.SymbolSizeByReel[toReel].Y * toLine + offsetNewPos.Y);
                    
					// The time curve t²/(2(t²−t)+1) eases in and out: t 0 maps to 0, 0.25 to 0.1,
					// 0.5 to 0.5, and 1 to 1.
					var moveAction = new InterpolateIntervalAction<Vector2D>
					{
						Duration = duration,
						StartValue = initPos,
						EndValue = newPos,
						InterpolateFunction = Vector2D.LinearInterpolation,
						TimeFunction = v => v * v / (2.0f * (v*v - v) + 1.0f)
					};
					moveAction.Begin();
                
					Game141HelperComponent.ReplaceEntityId(reelEngine, _iconResourceProvider, entity, symbolId);
					Game141HelperComponent.AddIconToEntity(reelEngine, _iconResourceProvider, entity);
					entity.AddComponent("TopLayerIcon", true);
					entity.AddComponent("NeedUpdate", true);
					entity.AddComponent("PositionInterpolate", moveAction);
					reelEngine.StartAnimation(entity, "from_" + prevId.ToString() + "_to_" + symbolId.ToString());
				}, true));

				//add delay so that the next set of functions happen after sticky moving animation end 
				actions.Add(new ConditionAction(()=> !_positionInterpolateSystem.IsActive()));
				actions.Add(new FuncIntervalAction(() =>
				{
					//Update the entities
					reelEngine.StopAnimation(entity, "from_" + prevId.ToString() + "_to_" + symbolId.ToString());
					
					entity.RemoveComponent("TopLayerIcon");
					// Reel and line are updated only after the move so DisableFeature later finds
					// the cell the wild ended in.
					entity.AddComponent("ReelIndex", toReel);
					entity.AddComponent("LineIndex", toLine);
					entity.AddComponent("PositionInReel", toLine);
				}, true));
                
				interpolationIntervalList.Add(new SequenceAction(actions));
			}
			if (interpolationIntervalList.Count == 0)
				return new EmptyIntervalAction(0);

			var sequenceAction = new SequenceAction( new ParallelAction(interpolationIntervalList));
			return sequenceAction;
		}
		
		/// <summary>
		/// Skips positions that already hold a wild, so repeated groups never stack wilds. Entities
		/// are created and listed at once but stay hidden until the returned sequence runs.
		/// </summary>
		public AbstractAction CreateStickyWild(IList<int> position, int wildId)
		{
			if (position == null)
				return new EmptyIntervalAction(0);
			
			var intervalActions = new List<AbstractAction>();
			
			for(int i = 0; i < position.Count; i++)
			{
				var pos = position[i];
				if (_currentStickyMovingWilds.ContainsKey(pos))
					continue;
				
				int reel = reelEngine.GetReelByPosition(pos);
				int line = reelEngine.GetLineByPosition(pos);

				var entities = reelEngine.GetReelStopedEntities(reel, line, true);
				var originalEntity = entities?.FirstOrDefault();

				var newEntity = reelEngine.CreateEntity(reel, line, wildId, _iconResourceProvider, MarkerForWilds);
				var offset = reelEngine.InternalConfig.ReelsOffset[reel];
				
				newEntity.AddComponent("Position", originalEntity.Get<Vector2D>(reelEngine.EntityEngine.GetComponentIndex("Position")));

				// Carries a value symbol's amount over: the text is formatted by FormatLongCoins1K
				// into the wild's icon_txt, and the IconValue component is shared.
				if (originalEntity.HasComponent<MultiSceneIconValueDescription>(reelEngine.EntityEngine.GetComponentIndex("IconValue")))
				{
					MultiSceneIconValueDescription iconValue =
						originalEntity.Get<MultiSceneIconValueDescription>(reelEngine.EntityEngine.GetComponentIndex("IconValue"));

					Game141HelperComponent.SetTextOnEntity( reelEngine.EntityEngine.GetComponentIndex("IconNode"), newEntity,
						NumberFormatter.FormatLongCoins1K(iconValue.NumberValue.Value), null, "icon_txt");
					
					newEntity.AddComponent("IconValue", iconValue);
				}
				
				newEntity.AddComponent("NeedUpdate", true);
				newEntity.AddComponent("Visible", false);
				
				_currentStickyMovingWilds.Add(pos, newEntity);
				
				intervalActions.Add(new FuncIntervalAction(() =>
				{
					// _lowMap lookup throws when wildId is not one of _stickyMap's values.
					if (originalEntity != null)
						originalEntity.Set(_drawIdIndex, _lowMap[wildId]);
					
					newEntity.Register();
					newEntity.AddComponent("Visible", true);
				}, true));
			}
			
			if (intervalActions.Count == 0)
				return new EmptyIntervalAction(0);
			
			return new SequenceAction(intervalActions);
		}
		
		/// <summary>
		/// Deferred: the entry is looked up when the action runs, and a position with no wild does
		/// nothing.
		/// </summary>
		public AbstractAction RemoveStickyWild(int pos)
		{
			return new FuncIntervalAction(() =>
			{
				if (_currentStickyMovingWilds.ContainsKey(pos))
				{
					var stickyWild = _currentStickyMovingWilds[pos];
					stickyWild.Unregister();
					_currentStickyMovingWilds.Remove(pos);
				}
			}, true);
		}
		
		/// <summary>
		/// Everything happens inside one action when it runs. Each marked wild hands its icon node
		/// and drawable index back to the stopped entity beneath it, then all marked entities are
		/// removed and the position map is cleared.
		/// </summary>
		public AbstractAction DisableFeature()
		{
			List<AbstractAction> disableActions = new List<AbstractAction>();
			
			disableActions.Add(new FuncIntervalAction(() =>
			{
				var filter = reelEngine.EntityEngine.GetComponentIndex(MarkerForWilds);
				var wilds = reelEngine.EntityEngine.GetEntities(reelEngine.EntityEngine.GetFilterByIndex(filter))?.Array?.ToList();
				if (wilds != null)
				{
					foreach (var wild in wilds)
					{
						//Find wild original position
						int reel = wild.Get<int>(reelEngine.EntityEngine.GetComponentIndex("ReelIndex"));
						int line = wild.Get<int>(reelEngine.EntityEngine.GetComponentIndex("LineIndex"));
						Pulse.Scene.Node iconNode = wild.Get<Pulse.Scene.Node>(reelEngine.EntityEngine.GetComponentIndex("IconNode"));
						int drawId = wild.Get<int>(reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
						
						// Picks the first stopped entity at the wild's cell whose drawable index
						// differs from the wild's, so the wild does not match itself.
						Entity original = reelEngine.GetReelStopedEntities(reel, line, false)
							.FirstOrDefault(arg => arg.Get<int>(reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) != drawId);

						if (original != null)
						{
							wild.RemoveComponent("IconNode");
							wild.RemoveComponent("NeedUpdate");
							wild.RemoveComponent("IconValue");
							original?.AddComponent("IconNode", iconNode);
							original?.AddComponent("DrawableIndex", drawId);
							original?.AddComponent("NeedUpdate", false);
						}
					}
				}
				
				reelEngine.RemoveEntitiesByFilter(_iconResourceProvider, new[] {MarkerForWilds});
				_currentStickyMovingWilds.Clear();
			}, true));
			
			if (disableActions.Count == 0)
				return new EmptyIntervalAction(0);
			
			return new ParallelAction(disableActions);
		}
		
		/// <summary>
		/// Lazily filters by exact Type match; a null response or null group list yields an empty
		/// sequence rather than null.
		/// </summary>
		public IEnumerable<SpecialSymbolGroup> GetSpecialSymbolsByMarker(ISpinResponse response, string marker)
		{
			return response == null || response.SpecialSymbolGroups == null
				? Enumerable.Empty<SpecialSymbolGroup>()
				: response.SpecialSymbolGroups.Where(
					s => !string.IsNullOrEmpty(s.Type) && s.Type == marker);
		}
		#endregion
	}
}
