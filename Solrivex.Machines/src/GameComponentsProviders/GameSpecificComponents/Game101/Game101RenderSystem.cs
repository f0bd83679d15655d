/*
 * Render system that draws reel icons like the base one. When a long-animation renderer is
 * enabled, its icons are added to the icon node before the first static long icon of each update.
 */
using Pulse;
using Pulse.Entities;
using reelengine.GameComponents;
using ReelEngine.EntitySystems;
using ReelEngine.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game101
{
    internal class Game101RenderSystem : RenderSystem
    {
        private ServiceContainer _container;
        /// <summary>
        /// Resolved from the container on first read and cached afterwards.
        /// </summary>
        public Game101LongAnimIconRenderer Renderer
        {
            get
            {
                if (_renderer == null)
                {
                    _renderer = _container.GetService<Game101LongAnimIconRenderer>();
                }

                return _renderer;
            }
        }

        /// <summary>
        /// Reset at the start of every Update and set once renderer icons have been added, so they
        /// are added at most once per update. If the renderer has no icons it stays false.
        /// </summary>
        private bool _isUpdated;
        private Game101LongAnimIconRenderer _renderer;

        public Game101RenderSystem(Engine engine, EntityCacheHolder entityCacheHolder, IIconModel iconModel, IIconsNode iconNode, 
            IIconsNode animIconNode, IIconDrawOrderCalculator iconDrawOrderCalculator, ServiceContainer container) 
            : base(engine, entityCacheHolder, iconModel, iconNode, animIconNode, iconDrawOrderCalculator)
        {
            _container = container;
        }

        public override void Update(GameTime time)
        {
            _isUpdated = false;

            base.Update(time);
        }

        protected override void ProcessEntity(Entity entity)
        {
            // Invisible entities draw nothing. Static animations take precedence over every other
            // case. Blurred drawing needs a speed above 7.5 and no disable-blur flag. Entities
            // with an animation action are drawn as animated icons.
            if (!entity.Get<bool>(_visibleIndex))
                return;
            if (entity.HasComponent<bool>(_staticAnimationIndex))
            {
                DrawStaticAnimationIcon(entity);
            }
            else if (!entity.HasComponent<Pulse.Actions.AbstractAction>(_animationIndex))
            {
                if (entity.HasComponent<Vector2D>(_speedIndex) &&
                    entity.Get<Vector2D>(_speedIndex).Length() > 7.5 &&
                    !entity.HasComponent<bool>(_disableBlureIconIndex))
                {
                    DrawBluredStaticIcons(entity);
                }
                else
                {
                    DrawStaticLongIcon(entity);
                }
            }
            else
            {
                DrawAnimIcon(entity);
            }
        }
        
        protected virtual void DrawStaticLongIcon(Entity entity)
        {
            if (Renderer.IsEnabled)
            {
                if (!_isUpdated)
                {
                    foreach (var icon in Renderer.Icons)
                    {
                        _iconNode.Add(icon);
                        _isUpdated = true;
                    }
                }
            }
            // The entity's own static icon is drawn whether or not the renderer is enabled.
            DrawStaticIcon(entity);
        }
    }
}
