/*
 * Draws reel icon entities into two icon nodes, choosing for each visible entity between the
 * static-animation, animated, top-layer and plain static paths. Both helpers that build draw data
 * resolve a scene node named icon_{id} from the drawable id. They reuse the node stored in the
 * entity's IconNode component while its Id still matches, and otherwise fetch a static node from
 * the multi-scene provider and store it back on the entity. Plain icons go to the static node,
 * while animated and top-layer icons go to the animated node.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Scene;
using Pulse.Entities;
using Pulse.Actions;
using ReelEngine.GameComponents;
using ReelEngine.DefaultGame.GameComponents;
using reelengine.GameComponents;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace ReelEngine.EntitySystems
{
	public class Game120MultiSceneRenderSystem : RenderSystem
	{
		protected Index _iconNodeIndex; //Добавляемая голова иконки
		
		/// <summary>
		/// Supplies static icon nodes by name. An icon_{id} node is fetched from it whenever an
		/// entity's stored node is missing or no longer matches.
		/// </summary>
		protected readonly IMultiSceneIconResourceProvider _iconResourceProvider; //Обязательно этот тип
		protected readonly IIconEnumerator _iconEnumerator;
		protected readonly ServiceContainer _container;
		
		/// <summary>
		/// Read on every animated draw to check CurrentResponse.IsFreeSpins, so a response must be
		/// set before animated icons are drawn.
		/// </summary>
		protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;

		public Game120MultiSceneRenderSystem (ServiceContainer container,
											Engine engine, 
											EntityCacheHolder entityCacheHolder,
											IMultiSceneIconResourceProvider iconResourceProvider,
											IIconModel iconModel,
											IIconsNode iconNode, 
											IIconsNode animIconNode,
											IIconDrawOrderCalculator iconDrawOrderCalculator,
											IIconEnumerator iconEnumerator)
			: base(engine, entityCacheHolder, iconModel, iconNode, animIconNode, iconDrawOrderCalculator)
		{
			_container = container;
			_iconResourceProvider = iconResourceProvider;
			_iconEnumerator = iconEnumerator;
			_gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
		}
		
		/// <summary>
		/// Resolves the IconNode component index as a side effect. Both icon-info builders read
		/// _iconNodeIndex, so this must run before any entity is processed.
		/// </summary>
		protected override Index[] GetIndexesForFilter ()
		{
			_iconNodeIndex = Engine.GetComponentIndex ("IconNode");
			return base.GetIndexesForFilter ();
		}
		
		protected override void ProcessEntity (Entity entity)
		{
			// Invisible entities produce no draw data at all.
			if (!entity.Get<bool> (_visibleIndex))
				return;
			
			// Branch order sets the priority: having the static-animation component wins whatever
			// its value, then an animation action, then a top-layer flag that must also be true,
			// and only then the plain static path.
			if (entity.HasComponent<bool> (_staticAnimationIndex)) 
			{
				DrawStaticAnimationIcon (entity);
			} else if (entity.HasComponent<AbstractAction> (_animationIndex)) {
				DrawAnimIcon (entity);
			} else if (entity.HasComponent<bool> (_topLayerIconIndex) && entity.Get<bool> (_topLayerIconIndex)) {
				DrawTopIcon (entity);
			} else {
				DrawStaticIcon (entity);
			}
			
		}
		
		protected override void DrawStaticIcon (Entity entity)
		{
			foreach (var iconInfo in GetIconInfo (entity)) {
				_iconNode.Add (iconInfo);
			}
		}
		
		protected override void DrawAnimIcon (Entity entity)
		{
			foreach (var iconInfo in GetAnimIconInfo (entity)) {
				_animIconNode.Add (iconInfo);
			}
		}

		/// <summary>
		/// Top-layer icons reuse the static-icon data, whose draw order comes from
		/// GetTopIconDrawOrder, but are added to the animated node so they draw in that layer.
		/// </summary>
		protected override void DrawTopIcon (Entity entity)
		{
			foreach (var iconInfo in GetIconInfo (entity)) {
				_animIconNode.Add (iconInfo);
			}
		}
		
		/// <summary>
		/// While an entity has a Speed component its position is truncated to whole units, e.g.
		/// (10.7, 45.3) becomes (10, 45); resting entities keep their exact position.
		/// </summary>
		Vector2D GetDrawablePos (Entity entity)
		{
			Vector2D drawPos = entity.Get<Vector2D> (_posIndex);
			return entity.HasComponent<Vector2D> (_speedIndex) ? new Vector2D ((int)drawPos.X, (int)drawPos.Y) : drawPos;
		}
		
		/// <summary>
		/// Returns zero or one entry. The list is empty when no node is resolved, which happens for
		/// a long icon whose id is not a multiple of 100.
		/// </summary>
		List<IconsInfo> GetIconInfo (Entity entity)
		{
			int iconId = entity.Get<int> (_drawIndex);
			var info = new List<IconsInfo> ();
			List<Node> icons = null;
			// A stored node is reused only if its Id equals icon_{id} for the current drawable id,
			// e.g. Id icon_7 with id 7. After the id changes, a new node is fetched and stored on
			// the entity.
			if (entity.HasComponent<Node> (_iconNodeIndex) && entity.Get<Node> (_iconNodeIndex) != null) {
				if (string.Format ("icon_{0}", iconId) == entity.Get<Node> (_iconNodeIndex).Id) {
					icons = new List<Node> { entity.Get<Node> (_iconNodeIndex) };
				} else {
					// With a LongIconEnumerator, non-long ids always get a node, but long ids get
					// one only at multiples of 100: id 1200 gets icon_1200, while id 1201 gets
					// none and is not drawn.
					if (_iconEnumerator is LongIconEnumerator longIconEnumerator) {
						if (!longIconEnumerator.IsLong (iconId)) //Если иконка будет статична
						{
							var icon = _iconResourceProvider.GetStaticIconNodes (string.Format ("icon_{0}", iconId));
							entity.AddComponent<Node> ("IconNode", icon);
							icons = new List<Node> { icon };
						} else {
							if (iconId % 100 == 0)
							{
								var icon = _iconResourceProvider.GetStaticIconNodes (string.Format ("icon_{0}", iconId));
								entity.AddComponent<Node> ("IconNode", icon);
								icons = new List<Node> { icon };
							}
						}
					} else { //Если не LongIconEnumerator
						var icon = _iconResourceProvider.GetStaticIconNodes (string.Format ("icon_{0}", iconId));
						entity.AddComponent<Node> ("IconNode", icon);
						icons = new List<Node> { icon };
					}
				}
			} else {
				// With no usable stored node, the same resolution rules as above apply.
				if (_iconEnumerator is LongIconEnumerator longIconEnumerator) {
					if (!longIconEnumerator.IsLong (iconId)) //Если иконка будет статична
					{
						var icon = _iconResourceProvider.GetStaticIconNodes (string.Format ("icon_{0}", iconId));
						entity.AddComponent<Node> ("IconNode", icon);
						icons = new List<Node> { icon };
					} else {
						if (iconId % 100 == 0)
						{
							var icon = _iconResourceProvider.GetStaticIconNodes (string.Format ("icon_{0}", iconId));
							entity.AddComponent<Node> ("IconNode", icon);
							icons = new List<Node> { icon };
						}
					}
				} else { //На случай если НЕ LongIconEnumerator
					var icon = _iconResourceProvider.GetStaticIconNodes (string.Format ("icon_{0}", iconId));
					entity.AddComponent<Node> ("IconNode", icon);
					icons = new List<Node> { icon };
				}
			}

			if (icons != null)
				foreach (var icon in icons) {
					var posInReel = GetDrawablePos (entity);
					var reel = entity.Get<int> (_reelIndex);
					var line = entity.Get<int> (_lineIndex);
					var drawId = entity.Get<int> (_drawIndex);
					var isSingleSpinning = entity.HasComponent<bool> (_singleSpinningIndex) && entity.Get<bool> (_singleSpinningIndex);
					// An icon counts as static when it has no Speed component or its vertical
					// speed is exactly 0.
					var isStatic = !entity.HasComponent<Vector2D>(_speedIndex) || entity.Get<Vector2D>(_speedIndex).Y == 0;
					var iconInfo = new IconsInfo {
						Icon = icon,
						Position = posInReel,
						LineIndex = line,
						ReelIndex = reel,
						IsSingleSpinning = isSingleSpinning,
                        DrawIndex = drawId,
                        IsStaticIcon = isStatic
                    };
					
					// Entries whose Icon is null are still added to the result, but their
					// DrawOrder is left unset.
					if (iconInfo.Icon != null) {
						// The draw-order coefficient is the PositionInReel value when present,
						// otherwise the line index.
						var drawOrderLineOrPosCoef = entity.HasComponent<int>(_positionInReelIndex)
							? entity.Get<int>(_positionInReelIndex) : entity.Get<int>(_lineIndex);
						if (entity.HasComponent<bool> (_topLayerIconIndex) && entity.Get<bool> (_topLayerIconIndex)) {
							iconInfo.DrawOrder = _iconDrawOrderCalculator.GetTopIconDrawOrder (iconInfo.Icon, iconId, entity.Get<int> (_reelIndex), drawOrderLineOrPosCoef);
						} else {
							iconInfo.DrawOrder = _iconDrawOrderCalculator.GetIconDrawOrder (iconInfo.Icon, iconId, entity.Get<int> (_reelIndex), drawOrderLineOrPosCoef);
						}
					}
					
					info.Add (iconInfo);
				}
			return info;
		}
		
		/// <summary>
		/// Builds animated-layer data with the same node resolution and fields as GetIconInfo. Only
		/// the draw-order choice differs, and this path ignores the top-layer flag.
		/// </summary>
		List<IconsInfo> GetAnimIconInfo (Entity entity)
		{
			int iconId = entity.Get<int> (_drawIndex);
			var info = new List<IconsInfo> ();
			List<Node> icons = null;
			if (entity.HasComponent<Node> (_iconNodeIndex) && entity.Get<Node> (_iconNodeIndex) != null) {
				if (string.Format ("icon_{0}", iconId) == entity.Get<Node> (_iconNodeIndex).Id) {
					icons = new List<Node> { entity.Get<Node> (_iconNodeIndex) };
				} else {
					if (_iconEnumerator is LongIconEnumerator longIconEnumerator) {
						if (!longIconEnumerator.IsLong (iconId)) //Если иконка будет статична
						{
							var icon = _iconResourceProvider.GetStaticIconNodes (string.Format ("icon_{0}", iconId));
							entity.AddComponent<Node> ("IconNode", icon);
							icons = new List<Node> { icon };
						} else {
							if (iconId % 100 == 0)
							{
								var icon = _iconResourceProvider.GetStaticIconNodes (string.Format ("icon_{0}", iconId));
								entity.AddComponent<Node> ("IconNode", icon);
								icons = new List<Node> { icon };
							}
						}
					} else { //Если не LongIconEnumerator
						var icon = _iconResourceProvider.GetStaticIconNodes (string.Format ("icon_{0}", iconId));
						entity.AddComponent<Node> ("IconNode", icon);
						icons = new List<Node> { icon };
					}
				}
			} else {
				if (_iconEnumerator is LongIconEnumerator longIconEnumerator) {
					if (!longIconEnumerator.IsLong (iconId)) //Если иконка будет статична
					{
						var icon = _iconResourceProvider.GetStaticIconNodes (string.Format ("icon_{0}", iconId));
						entity.AddComponent<Node> ("IconNode", icon);
						icons = new List<Node> { icon };
					} else {
						if (iconId % 100 == 0)
						{
							var icon = _iconResourceProvider.GetStaticIconNodes (string.Format ("icon_{0}", iconId));
							entity.AddComponent<Node> ("IconNode", icon);
							icons = new List<Node> { icon };
						}
					}
				} else { //На случай если НЕ LongIconEnumerator
					var icon = _iconResourceProvider.GetStaticIconNodes (string.Format ("icon_{0}", iconId));
					entity.AddComponent<Node> ("IconNode", icon);
					icons = new List<Node> { icon };
				}
			}

			if (icons != null)
				foreach (var icon in icons) {
					var posInReel = GetDrawablePos (entity);
					var reel = entity.Get<int> (_reelIndex);
					var line = entity.Get<int> (_lineIndex);
					var drawId = entity.Get<int> (_drawIndex);
					var isSingleSpinning = entity.HasComponent<bool> (_singleSpinningIndex) && entity.Get<bool> (_singleSpinningIndex);
					var isStatic = !entity.HasComponent<Vector2D>(_speedIndex) || entity.Get<Vector2D>(_speedIndex).Y == 0;
					var iconInfo = new IconsInfo {
						Icon = icon,
						Position = posInReel,
						LineIndex = line,
						ReelIndex = reel,
						IsSingleSpinning = isSingleSpinning,
                        DrawIndex = drawId,
                        IsStaticIcon = isStatic
                    };
					
					if (iconInfo.Icon != null) {
						
						var drawOrderLineOrPosCoef = entity.HasComponent<int>(_positionInReelIndex)
							? entity.Get<int>(_positionInReelIndex) : entity.Get<int>(_lineIndex);
						// During free spins animated icons use the regular draw order, and in
						// other spins the top-layer order; CurrentResponse must be non-null here.
						if (_gameStateMachine.CurrentResponse.IsFreeSpins)
							iconInfo.DrawOrder = _iconDrawOrderCalculator.GetIconDrawOrder (iconInfo.Icon, iconId, entity.Get<int> (_reelIndex), drawOrderLineOrPosCoef);
						else
							iconInfo.DrawOrder = _iconDrawOrderCalculator.GetTopIconDrawOrder (iconInfo.Icon, iconId, entity.Get<int> (_reelIndex), drawOrderLineOrPosCoef);
					}
					
					info.Add (iconInfo);
				}
			
			return info;
		}
	}
}
