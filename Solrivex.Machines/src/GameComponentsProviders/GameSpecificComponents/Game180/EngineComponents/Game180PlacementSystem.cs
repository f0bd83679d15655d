/*
 * Re-draws a reel entity each time its relocation flag shows it has wrapped past the reel edge.
 * The entity's enumeration index moves by one column's worth of rows and the next icon id is
 * chosen. When that index lands on FinalEnumerationIndex, the server response's view icon is used
 * instead. A long-icon enumerator is told about the move. An old icon node flagged LoadSingleScene
 * is reset and returned to the pool, and a fresh animated or static node is attached. The optional
 * icon values system runs last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse.Entities;
using Index = Pulse.Entities.Index;
using Pulse.Events;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.GameComponents;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponents;
using ReelEngine.EntitySystems;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.EngineComponents
{
	public class Game180PlacementSystem : MultiScenePlacementSystem
	{
		private readonly string _animName;
		private readonly IIconValuesSystems _iconValuesSystems;
		private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
		private Index _finalEnumerationIndex;
		private Index _lineIndex;
		private Index _iconNodeIndex;
		private Index _unloadIconIndex;

		public Game180PlacementSystem(Engine engine, IGameStateMachineProvider stateMachineProvider,
			IMultiSceneIconResourceProvider iconResourceProvider, reelengine.GameComponents.EntityCacheHolder entityCacheHolder,
			IIconEnumerator iconEnumerator, InternalReelsConfig config, 
			List<int> animatedIcons, string animName,
		    IIconValuesSystems iconValuesSystems = null)
			: base(engine, iconResourceProvider, entityCacheHolder, iconEnumerator, config, animatedIcons, animName, iconValuesSystems)
		{
			_animName = animName;
			_iconValuesSystems = iconValuesSystems;
			_gameStateMachine = stateMachineProvider.GameStateMachine;
		}

		#region PROTECTED

		/// <summary>
		/// The extra indexes are cached here, while the filter itself is still the base one.
		/// </summary>
		protected override Index[] GetIndexesForFilter()
		{
			_iconNodeIndex = Engine.GetComponentIndex("IconNode");
			_unloadIconIndex = Engine.GetComponentIndex("LoadSingleScene");
			_finalEnumerationIndex = Engine.GetComponentIndex("FinalEnumerationIndex");
			_lineIndex = Engine.GetComponentIndex("LineIndex");
			return base.GetIndexesForFilter();
		}

		protected override void ProcessEntity(Entity entity)
		{
			var relocatedFlag = entity.Get<int>(_relocatedFlagIndex);

			// A flag of 0 means the entity was not relocated, so nothing changes.
			if (relocatedFlag == 0) return;

			var reel = entity.Get<int>(_reelIndex);
			var enumerationIndex = entity.Get<uint>(_enumerationIndex);

			// Single-spinning entities step by 3 rows instead of LineCount. For example, with
			// LineCount 5 and a flag of +1, index 10 becomes 15, or 13 when single spinning.
			var lineCount = entity.Get<bool>(_singleSpinningIndex) ? 3u : _config.LineCount;

			if (relocatedFlag > 0)
				enumerationIndex += lineCount;
			else if (relocatedFlag < 0)
			{
				enumerationIndex -= lineCount;
			}

			var drawableId = _iconEnumerator.GetNext(reel, enumerationIndex);
			// The server icon overrides the enumerator only when the step lands exactly on the
			// stored final index. As in Game180AfterBrakingSystem, a value of -1 falls back to the
			// enumerator's icon.
			if (entity.HasComponent<uint>(_finalEnumerationIndex) && enumerationIndex == entity.Get<uint>(_finalEnumerationIndex))
			{
				var pos = entity.Get<int>(_lineIndex);
				var response = _gameStateMachine.CurrentResponse;
				var viewIconId = response.IsFakeResponse ? -1 : response.ViewReels[reel][pos];
				if (viewIconId != -1)
				{
					drawableId = viewIconId;
				}
			}

			if (_iconEnumerator is ILongIconEnumerator longEnumerator)
			{
				// The long-icon enumerator receives the index cast to int, the sign of the move
				// and the chosen id.
				longEnumerator.MapSpinedLongIcons(reel, (int)enumerationIndex, relocatedFlag, drawableId);
			}

			entity.Set(_enumerationIndex, enumerationIndex);
			entity.Set(_drawableIdIndex, drawableId);

			// The field named _unloadIconIndex holds the LoadSingleScene index, so the old node is
			// returned only when that component is true. Before pooling, the node's state machine
			// is sent "default" and restarted.
			if (entity.HasComponent<Node>(_iconNodeIndex) && entity.HasComponent<bool>(_unloadIconIndex) && entity.Get<bool>(_unloadIconIndex))
			{
				var oldNode = entity.Get<Node>(_iconNodeIndex);
				oldNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
				oldNode.StateMachine.Restart();
				_iconResourceProvider.ReturnIcon(new List<Node> {oldNode});
				entity.RemoveComponent("DrawAnimation");
				entity.RemoveComponent("IconNode");
				entity.RemoveComponent("UnloadSingleScene");
				entity.RemoveComponent("LoadSingleScene");
			}

			if (_iconEnumerator is ILongIconEnumerator longIconEnum)
			{
				// For icons that are not long, animated ids take a node from GetIconNodes and set
				// both the Load and Unload scene flags, so the next relocation returns that node.
				// Static ids take a static node without those flags.
				if (!longIconEnum.IsLong(drawableId))
				{
					Node node = null;
					if (_animatedIcons != null && _animatedIcons.Contains(drawableId))
					{
						node = _iconResourceProvider.GetIconNodes($"icon_{drawableId}").FirstOrDefault();
						node.StateMachine.SendEvent(new ParamEvent<string>(_animName));
						entity.AddComponent("UnloadSingleScene", true);
						entity.AddComponent("LoadSingleScene", true);
					}
					else
					{
						node = _iconResourceProvider.GetStaticIconNodes($"icon_{drawableId}");
					}

					entity.AddComponent("IconNode", node);
				}
				else
				{
					// For long icons, only ids divisible by 100 get a node. For example, 300 gets
					// one, while 301 gets no IconNode here.
					if (drawableId % 100 == 0)
					{
						var longIconNode = _iconResourceProvider.GetStaticIconNodes($"icon_{drawableId}");
						if (_animatedIcons != null && _animatedIcons.Contains(drawableId))
						{
							longIconNode.StateMachine.SendEvent(new ParamEvent<string>(_animName));
						}

						entity.AddComponent("IconNode", longIconNode);
					}
				}
			}
			else
			{
				var iconNode = _iconResourceProvider.GetStaticIconNodes($"icon_{drawableId}");
				// Without a long-icon enumerator, every id gets a static node, and the animation
				// event is sent only when the node is non-null.
				if (_animatedIcons != null && _animatedIcons.Contains(drawableId) && iconNode != null)
				{
					iconNode.StateMachine.SendEvent(new ParamEvent<string>(_animName));
				}

				entity.AddComponent("IconNode", iconNode);
			}

			if (_iconValuesSystems != null)
			{
				_iconValuesSystems.PlacementIconValue(entity);
			}
		}

		#endregion
	}
}
