/*
 * Attaches icon scene nodes to slot entities and writes text onto them. Nodes come from the
 * resource provider under the key "icon_" plus a drawable index. ReplaceEntityId swaps an entity's
 * node for another index and hands the old node back to the provider. The LoadSingleScene and
 * UnloadSingleScene flags are added next to the node, and AddIconToEntity reads LoadSingleScene to
 * skip entities that already have one. Both entity methods log and swallow any exception.
 */
using MetroLog;
using Pulse.Entities;
using Pulse.Scene;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponents;
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141
{
	using Index = Pulse.Entities.Index;
	public static class Game141HelperComponent
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(typeof(Game141HelperComponent)); 

		public static void SetTextOnEntity(Index _iconNodeIndex, Entity entity, double value, int pos, string state = null, string textNode = "icon_txt")
		{
			// Writes the value to the text nodes as a short coin string from
			// NumberFormatter.FormatLongCoins1K. It then attaches an IconValue description holding
			// the text node id, raw value, position and state, and sets the NeedUpdate flag.
			SetTextOnEntity(_iconNodeIndex, entity, NumberFormatter.FormatLongCoins1K(value), null, "icon_txt");

			var t = new MultiSceneIconValueDescription(textNode, value, pos, state);
			entity.AddComponent("IconValue", t);
			entity.AddComponent("NeedUpdate", true);
		}

		public static void SetTextOnEntity(Index _iconNodeIndex, Entity entity, string valueText, string state = null, string textNode = "icon_txt")
		{
			Node node = entity.Get<Node>(_iconNodeIndex);
			// Every node with the id gets the same text, so an icon can show the value in several
			// places at once.
			List<BitmapTextNode> texts = node.FindAllById<BitmapTextNode>(textNode);
			if (texts != null && texts.Any())
				foreach (var txt in texts)
					txt.Text = valueText;
			if (state != null)
			{
				node.StateMachine.SwitchToState(state);
			}
		}

		public static void AddIconToEntity(Engine engine, IMultiSceneIconResourceProvider resourceProvider, Entity entity)
		{
			try
			{
				if (entity == null) return;

				// Runs only when no scene is flagged as loaded and the entity has a drawable
				// index. For example, DrawableIndex 7 requests "icon_7" and takes the first node.
				// If the provider gives no node, the entity is left unchanged.
				if (!entity.HasComponent<bool>(engine.GetComponentIndex("LoadSingleScene"))
				  && entity.HasComponent<int>(engine.GetComponentIndex("DrawableIndex")))
				{
					var node = resourceProvider.GetIconNodes("icon_" + entity.Get<int>(engine.GetComponentIndex("DrawableIndex")))?.FirstOrDefault();
					if (node == null)
						return;
					entity.AddComponent("IconNode", node);
					entity.AddComponent("LoadSingleScene", true);
					entity.AddComponent("UnloadSingleScene", true);
				}
			}
			catch (Exception ex)
			{
				Log.Error("Error during AddIconToEntity call", ex);
			}
		}

		public static void AddIconToEntity(this ISlotGameEngine reelsEngine, IMultiSceneIconResourceProvider resourceProvider, Entity entity)
		{
			AddIconToEntity(reelsEngine.EntityEngine, resourceProvider, entity);
		}

		public static void ReplaceEntityId(this ISlotGameEngine reelsEngine, IMultiSceneIconResourceProvider resourceProvider, Entity entity, int drawId)
		{
			try
			{
				if (entity == null) return;

				// load node
				Node node = resourceProvider.GetIconNodes("icon_" + drawId)?.FirstOrDefault();
				// Without a loaded scene both flags are added; otherwise, once a new node is taken,
				// the current node is reset and returned to the pool.
				if (!entity.HasComponent<bool>(reelsEngine.EntityEngine.GetComponentIndex("LoadSingleScene")))
				{
					// With no loaded scene there is no old node to return, so the flags are just
					// added.
					entity.AddComponent("UnloadSingleScene", true);
					entity.AddComponent("LoadSingleScene", true);
				}
				else if (node != null && entity.HasComponent<Node>(reelsEngine.EntityEngine.GetComponentIndex("IconNode")))
				{
					// return node into pool
					Node unloadNode = entity.Get<Node>(reelsEngine.EntityEngine.GetComponentIndex("IconNode"));
					// The old node is reset to "default" with its state machine restarted before
					// it goes back to the provider, so the next entity that gets it starts from a
					// clean state.
					if (unloadNode != null)
					{
						unloadNode.StateMachine.SwitchToState("default");
						unloadNode.RestartStateMachine();
						resourceProvider.ReturnIcon(new List<Node> { unloadNode });
					}
				}

				if (node != null)
				{
					entity.AddComponent("IconNode", node);
				}

				// The index is written even when no node was found for it.
				entity.AddComponent("DrawableIndex", drawId);
			}
			catch (Exception ex)
			{
				Log.Error($"Error in ReplaceEntityId. ReplaceTo: {drawId}. Exception: {ex}");
			}
		}
	}
}
