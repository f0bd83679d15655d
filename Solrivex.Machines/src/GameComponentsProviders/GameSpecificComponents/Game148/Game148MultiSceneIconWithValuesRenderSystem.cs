/*
 * Renders the value text and colour on icons that carry an "IconValue" component. The first time
 * it sees such an entity, it looks up the icon node by draw index and plays the placement
 * animation for listed draw indices. It then marks the entity with load and unload flags, so the
 * lookup is not repeated. Text and colour are rewritten only while the entity's "NeedUpdate" flag
 * is true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.Systems;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game148
{
    internal class Game148MultiSceneIconWithValuesRenderSystem : MultiSceneIconWithValuesRenderSystem
	{
		protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;

		public Game148MultiSceneIconWithValuesRenderSystem(Engine engine, IMultiSceneIconResourceProvider iconResourceProvider,
			EntityCacheHolder entityCacheHolder, MultiSceneIconWithValuesProvider iconPriceComponent,
			IEnumerable<int> animatedIcons = null, string animName = null)
			: base(engine, iconResourceProvider, entityCacheHolder, iconPriceComponent, animatedIcons, animName)
		{
			// Stores the arguments the base constructor also receives into the fields this class
			// reads.
			_animatedIcons = animatedIcons;
			_animName = animName;
			_iconPriceComponent = iconPriceComponent;
			_iconResourceProvider = iconResourceProvider;
		}

		protected override void ProcessEntity(Entity entity)
		{
			if (entity.HasComponent<MultiSceneIconValueDescription>(Engine.GetComponentIndex("IconValue")))
			{
				if (!entity.HasComponent<bool>(Engine.GetComponentIndex("LoadSingleScene")))
				{
					var drawIndex = entity.Get<int>(_drawIndex);
					// The node id is "icon_" plus the draw index, so 11 gives "icon_11"; the first
					// match is used.
					Node iconNode = _iconResourceProvider.GetIconNodes(string.Format("icon_{0}", drawIndex))
						.FirstOrDefault();

					entity.Set(_iconNodeIndex, iconNode);
					if (_animatedIcons != null && _animatedIcons.Contains(drawIndex))
					{
						iconNode.StateMachine.SendEvent(new ParamEvent<string>(_animName));
					}

					entity.AddComponent("LoadSingleScene", true);
					entity.AddComponent("UnloadSingleScene", true);
				}

				var valueDescription = entity.Get<MultiSceneIconValueDescription>(Engine.GetComponentIndex("IconValue"));
				Node node = entity.Get<Node>(Engine.GetComponentIndex("IconNode"));

				var valueTextNode = node.FindAllById<BitmapTextNode>(valueDescription.ValueTextNodeId);
				if (valueTextNode != null && valueTextNode.Any())
				{
					if (entity.HasComponent<bool>(Engine.GetComponentIndex("NeedUpdate"))
						&& entity.Get<bool>(Engine.GetComponentIndex("NeedUpdate")))
					{
						// Clearing the flag first makes later frames skip this block until
						// something sets it true again.
						entity.AddComponent("NeedUpdate", false);
						// Amounts use coin formatting, but a description that has text shows that
						// text instead of the number.
						string formattedValue = valueDescription.NumberValue.GetValueOrDefault().FormatLongCoins1K();
						if (valueDescription is MultiSceneIconValueDescriptionWithText
							&& ((MultiSceneIconValueDescriptionWithText)valueDescription).HasText)
						{
							formattedValue = ((MultiSceneIconValueDescriptionWithText)valueDescription).Text;
						}

						foreach (BitmapTextNode textNode in valueTextNode)
						{
							textNode.Text = formattedValue;
						}

						// The colour state, such as "color_2", is sent to the "color" child only
						// when both the state and the child exist.
						if (!String.IsNullOrWhiteSpace(valueDescription.State) && node.FindById("color") != null)
						{
							node.FindById("color").SendEventIfNeeded(valueDescription.State);
						}
					}
				}
			}
		}
	}
}
