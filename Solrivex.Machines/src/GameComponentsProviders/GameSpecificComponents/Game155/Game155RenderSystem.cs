/*
 * Renders slot icon entities through the multi-scene base system and keeps the frame icons of the
 * frame feature controller attached to the icon node. Before each entity is drawn, every frame is
 * removed from and re-added to the icon node. A draw path is then picked from the entity's
 * components: static animation, running animation, top layer, or plain static. The frame
 * controller comes from the service container on first use. The optional icon-values system
 * renders the entity's value afterwards.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Actions;
using Pulse.Components;
using Pulse.Entities;
using reelengine.GameComponents;
using reelengine.pcl.GameComponents;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using ReelEngine.EntitySystems;
using ReelEngine.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game155
{
    internal class Game155RenderSystem : MultiSceneRenderSystem
    {
        /// <summary>
        /// Kept only to resolve the frame controller lazily. It is not used to resolve anything
        /// else.
        /// </summary>
        private readonly ServiceContainer _container;
        /// <summary>
        /// May be null, because the constructor parameter defaults to null. The ProcessEntity call
        /// guards against that with ?.
        /// </summary>
        private IIconValuesSystems _iconValuesSystems;
        private Game155FrameFeatureController _framesProvider;

        public Game155FrameFeatureController FramesProvider
        {
            get
            {
                // The lookup is repeated on each access until the container returns a non-null
                // controller. After that the cached instance is reused.
                if (_framesProvider == null)
                {
                    _framesProvider = _container.GetService<Game155FrameFeatureController>();
                }

                return _framesProvider;
            }
        }

        public Game155RenderSystem(ServiceContainer container,
            Engine engine,
            EntityCacheHolder entityCacheHolder,
            IMultiSceneIconResourceProvider iconResourceProvider,
            IIconModel iconModel,
            IIconsNode iconNode,
            IIconsNode animIconNode,
            IIconDrawOrderCalculator iconDrawOrderCalculator,
            IIconEnumerator iconEnumerator,
            IReelsConfig config,
            IIconValuesSystems iconValuesSystems = null)
            : base(engine, entityCacheHolder, iconResourceProvider, iconModel, iconNode, animIconNode,
                iconDrawOrderCalculator, iconEnumerator, config, iconValuesSystems)
        {
            _container = container;
            _iconValuesSystems = iconValuesSystems;
        }

        protected override void ProcessEntity(Entity entity)
        {
            // This runs for every processed entity, whether or not it is visible. Each frame is
            // detached and re-added to _iconNode.
            foreach (var icon in FramesProvider.Frames)
            {
                _iconNode.Remove(icon);
                _iconNode.Add(icon);
            }

            if (entity.Get<bool>(_visibleIndex))
            {
                // A static animation takes precedence over a running animation and top-layer
                // flags. The early return also skips RenderIconValue for such icons.
                if (entity.HasComponent<bool>(_staticAnimationIndex))
                {
                    DrawStaticAnimationIcon(entity);
                    return;
                }
                else if (entity.HasComponent<AbstractAction>(_animationIndex))
                {
                    DrawAnimIcon(entity);
                }
                else if (entity.HasComponent<bool>(_topLayerIconIndex) && entity.Get<bool>(_topLayerIconIndex))
                {
                    DrawTopIcon(entity);
                }
                else
                {
                    DrawStaticIcon(entity);
                }
            }

            // Icon values are rendered for hidden entities too, because this call sits outside the
            // visibility check.
            _iconValuesSystems?.RenderIconValue(entity);
        }
    }
}
