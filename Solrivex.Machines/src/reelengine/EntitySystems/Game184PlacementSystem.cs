/*
 * Swaps the icon shown by a reel entity each time it wraps to a new position. The entity's
 * enumeration index moves by one step in the relocation direction, and the enumerator gives the
 * next icon id. On the final stop, that id is replaced by the symbol from the current spin
 * response. An icon node loaded for a single scene is reset and returned to the provider before a
 * new node is chosen and stored as IconNode; optional icon values are placed after that.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Entities;
using ReelEngine.GameComponents;
using Pulse.Actions;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.GameComponentsProviders;
using reelengine.GameComponents;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.GameComponents;
using Index = Pulse.Entities.Index;

namespace ReelEngine.EntitySystems
{
	public class Game184PlacementSystem : PlacementSystem
	{
		Index _iconNodeIndex;
		/// <summary>
		/// Holds the index of the LoadSingleScene component, the flag checked before an old node is
		/// returned.
		/// </summary>
		Index _unloadIconIndex;
		protected readonly IMultiSceneIconResourceProvider _iconResourceProvider;
		protected List<int> _animatedIcons;
		private string _animName;
		private IIconValuesSystems _iconValuesSystems;
		
		private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
		Index _finalEnumerationIndex;
		Index _posInReelIndex;
		Index _afterBrakingIndex;
		
		public Game184PlacementSystem (
			Engine engine, 
			IMultiSceneIconResourceProvider iconResourceProvider,
			EntityCacheHolder entityCacheHolder, 
			IIconEnumerator iconEnumerator, 
			InternalReelsConfig config,
			List<int> animatedIcons, 
			string animName,
			IGameStateMachineProvider gameStateMachineProvider,
			IIconValuesSystems iconValuesSystems = null)
				: base(engine, entityCacheHolder, iconEnumerator, config)
		{
			_iconResourceProvider = iconResourceProvider;
			_animatedIcons = animatedIcons;
			_animName = animName;
			_iconValuesSystems = iconValuesSystems;
			_gameStateMachine = gameStateMachineProvider.GameStateMachine;
		}
		
		protected override Index[] GetIndexesForFilter ()
		{
			_iconNodeIndex = Engine.GetComponentIndex ("IconNode");
			_unloadIconIndex = Engine.GetComponentIndex ("LoadSingleScene");
			_finalEnumerationIndex = Engine.GetComponentIndex ("FinalEnumerationIndex");
			_afterBrakingIndex = Engine.GetComponentIndex ("AfterBraking");
			_posInReelIndex = Engine.GetComponentIndex("PositionInReel");
			return base.GetIndexesForFilter ();
		}

		protected override void ProcessEntity (Entity entity)
		{
			int reelPositionOffset = entity.Get<int> (_relocatedFlagIndex);
			// A relocation offset of 0 means the entity has not wrapped, so nothing changes.
			if (reelPositionOffset == 0)
				return;

			int reel = entity.Get<int> (_reelIndex);
			uint enumPosAfterFilter = entity.Get<uint> (_enumerationIndex);
			
			// Single-spinning entities step by 3 and others by the reel's line count; e.g. index
			// 40 with 5 lines and a positive offset becomes 45.
			uint step = entity.Get<bool> (_singleSpinningIndex) ? 3 : _config.LineCount;
			if (reelPositionOffset > 0)
				enumPosAfterFilter += step;
			else if (reelPositionOffset < 0)
				enumPosAfterFilter -= step;
			
			int iconId = _iconEnumerator.GetNext (reel, enumPosAfterFilter);
			
			// On the step that reaches the final index, the response's ViewReels symbol at
			// PositionInReel overrides the enumerator's id. This does not happen when the response
			// is fake or the position falls outside that reel.
			if (entity.HasComponent<uint>(_finalEnumerationIndex) &&
				enumPosAfterFilter == entity.Get<uint>(_finalEnumerationIndex)) 
			{
				if (entity.HasComponent<int>(_posInReelIndex))
				{
					int pos = entity.Get<int>(_posInReelIndex);
					var response = _gameStateMachine.CurrentResponse;
					int mappedIconId = (!response.IsFakeResponse &&
						pos >= 0 && pos < response.ViewReels[reel].Count)
							? response.ViewReels[reel][pos]
							: -1;
					if (iconId != mappedIconId && mappedIconId != -1)
					{
						iconId = mappedIconId;
					}
				}
			}

			if (_iconEnumerator is ILongIconEnumerator iconEnumeratorWithMapping)
				iconEnumeratorWithMapping.MapSpinedLongIcons (
					reel, (int)enumPosAfterFilter, reelPositionOffset, iconId);
					
			entity.Set<uint>(_enumerationIndex, enumPosAfterFilter);
			entity.Set<int> (_drawableIdIndex, iconId);
			
			
			// An old node flagged LoadSingleScene is reset to its default state and handed back to
			// the provider. Its animation and scene components are then removed so a fresh node
			// can be assigned.
			if (entity.HasComponent<Node> (_iconNodeIndex) 
				&& entity.HasComponent<bool>(_unloadIconIndex) 
				&& entity.Get<bool>(_unloadIconIndex) == true)
			{
				var icon = entity.Get<Node> (_iconNodeIndex);
				icon.StateMachine.SendEvent(new ParamEvent<string>("default"));
				icon.StateMachine.Restart();
				_iconResourceProvider.ReturnIcon (new List<Node> { icon });
				entity.RemoveComponent ("DrawAnimation");
				entity.RemoveComponent ("IconNode");
				entity.RemoveComponent ("UnloadSingleScene");
				entity.RemoveComponent ("LoadSingleScene");
			}
			
			if (_iconEnumerator is ILongIconEnumerator longIconEnumerator)
			{
				if (!longIconEnumerator.IsLong (iconId)) //Если иконка будет статична
				{
					Node icon = null;
					
					// Listed animated icons take a node from GetIconNodes, start the animation
					// named by _animName and get both scene flags. This makes the block above
					// return the node on a later relocation.
					if (_animatedIcons != null && _animatedIcons.Contains (iconId)) {
						icon = _iconResourceProvider.GetIconNodes (string.Format ("icon_{0}", iconId)).FirstOrDefault ();
						icon.StateMachine.SendEvent (new ParamEvent<string> (_animName));
						// Нужно указать, чтобы этот тип иконок выгружался при переключении грида
						entity.AddComponent<bool> ("UnloadSingleScene", true);
						entity.AddComponent<bool> ("LoadSingleScene", true);
					} else {
						icon = _iconResourceProvider.GetStaticIconNodes (string.Format ("icon_{0}", iconId));
					}
					
					entity.AddComponent<Node> ("IconNode", icon);
				} else {
					// Long icons get a node only at ids that are multiples of 100, e.g. 300 but
					// not 301.
					if (iconId % 100 == 0)
					{
						var icon = _iconResourceProvider.GetStaticIconNodes (string.Format ("icon_{0}", iconId));
						if (_animatedIcons != null && _animatedIcons.Contains (iconId)) {
							icon.StateMachine.SendEvent (new ParamEvent<string> (_animName));
						}
						entity.AddComponent<Node> ("IconNode", icon);
					}
				}
			} else { //На случай если нет LongIconEnumerator
				var icon = _iconResourceProvider.GetStaticIconNodes (string.Format ("icon_{0}", iconId));
				if (_animatedIcons != null && _animatedIcons.Contains (iconId) && icon != null) {
					icon.StateMachine.SendEvent (new ParamEvent<string> (_animName));
				}
				entity.AddComponent<Node> ("IconNode", icon);
			}

			// Icon values are placed after the new node is set, and only when a values system was
			// supplied.
			if (_iconValuesSystems != null)
			{
				_iconValuesSystems.PlacementIconValue(entity);
			}
		}
	}
}
