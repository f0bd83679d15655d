/*
 * Replaces the default reel render system for game 102 with one that puts back an icon's earlier
 * draw index once its value description is gone, and that draws fast-moving icons blurred. The
 * provider gets the game, icon nodes, icon model, reels config and icon enumerator from the
 * service container and builds one entity engine. It passes that engine to the reels engine it
 * creates. The reels engine's CreateSystems swaps in the custom render system, and Deinitialize
 * disposes the entity engine.
 */
using Pulse.Entities;
using reelengine.pcl.src.GameComponents;
using Pulse;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using ReelEngine.DefaultGame;
using reelengine;
using ReelEngine.EntityComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game102
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    internal class Game102ReelsEngine : ReelsEngine
    {
        public Game102ReelsEngine(ServiceContainer container, Engine entityEngine, IIconsNode staticIconsNode, IIconsNode animIconsNode, IIconModel iconModel, IReelsConfig reelsConfig, IIconEnumerator iconsEnumerator, bool useSounds)
            : base(container, entityEngine, staticIconsNode, animIconsNode, iconModel, reelsConfig, iconsEnumerator, useSounds)
        {
        }

        /// <summary>
        /// Runs the base setup first so that a Render system exists to replace. The default system
        /// is unregistered before the new one is registered, so only one render system draws the
        /// reel entities.
        /// </summary>
        protected override void CreateSystems()
        {
            base.CreateSystems();
            Render.Unregister();
            Render = new Game102RenderSystem(EntityEngine, EntityCacheHolder, _iconModel, _staticIconsNode, _animIconsNode, _iconDrawOrderCalculator);
            Render.Register();
            
        }
    }

    public class Game102ReelsEngineProvider : ReelEngine.DefaultGame.GameComponentsProviders.GameComponentProvider, reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider
    {
        protected Engine _entityEngine;

        public Game102ReelsEngineProvider(ServiceContainer c, bool useSounds) : base(c)
        {
            var game = c.GetService<reelengine.pcl.ISlotGame>().Game;
            var iconsNodeProvider = c.GetService<IIconsNodeProvider>();
            var iconModel = c.GetService<IIconModelProvider>().IconModel;
            var reelsConfigProvider = c.GetService<IReelsConfigProvider>().ReelsConfig;
            var iconsEnumeratorProvider = c.GetService<IIconsEnumeratorProvider>().IconEnumerator;

            // The engine gets one component slot for each name in ComponentNames plus each in
            // IconStopbehaviorComponentNames, so both sets of components can be attached to reel
            // entities.
            _entityEngine = new Engine(game, ComponentNames.Count + IconStopbehaviorComponentNames.Count);

            Engine = new Game102ReelsEngine(
                c, 
                _entityEngine, 
                iconsNodeProvider.StaticIconsNode, 
                iconsNodeProvider.AnimIconsNode,
                iconModel, 
                reelsConfigProvider, 
                iconsEnumeratorProvider, 
                useSounds);
        }

        /// <summary>
        /// Set once in the constructor. ReelsEngine and GameEngine below return this same instance
        /// under other types.
        /// </summary>
        public ReelsEngine Engine { get; protected set; }
        public ReelsEngine ReelsEngine { get { return Engine; } }
        public ISlotGameEngine GameEngine { get { return this.ReelsEngine; } }

        /// <summary>
        /// The field is nulled after disposal, so a second call does nothing.
        /// </summary>
        protected override void Deinitialize()
        {
            if (_entityEngine != null)
            {
                _entityEngine.Dispose();
                _entityEngine = null;
            }
        }
    }
    public class Game102RenderSystem : ReelEngine.EntitySystems.RenderSystem
    {
        protected Index _iconValueDescriptionIndex;
        protected Index _previousDrawIndex;
        public Game102RenderSystem(Engine engine, reelengine.GameComponents.EntityCacheHolder entityCacheHolder, IIconModel iconModel, IIconsNode iconNode, IIconsNode animIconNode, IIconDrawOrderCalculator iconDrawOrderCalculator)
            : base(engine, entityCacheHolder, iconModel, iconNode, animIconNode, iconDrawOrderCalculator)
        {
           
        }

        /// <summary>
        /// Looks up the two extra component indexes before handing back the base filter, so
        /// ProcessEntity can use them on every entity it is given.
        /// </summary>
        protected override Index[] GetIndexesForFilter()
        {
            _iconValueDescriptionIndex = Engine.GetComponentIndex("IconValueDescription");
            _previousDrawIndex = Engine.GetComponentIndex("PreviousDrawableIndex");
            return base.GetIndexesForFilter();
        }

        protected override void ProcessEntity(Entity entity)
        {
            if (!entity.Get<bool>(_visibleIndex))
                return;

            // An entity that still has a saved PreviousDrawableIndex but no longer has an
            // IconValueDescription gets its draw index restored from the saved value. The saved
            // component is then removed, so the restore happens only once.
            if (entity.HasComponent<int>(_previousDrawIndex) &&
                !entity.HasComponent<Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.IconValueDescription>(_iconValueDescriptionIndex))
            {
                entity.Set<int>(_drawIndex, entity.Get<int>(_previousDrawIndex));
                entity.RemoveComponent("PreviousDrawableIndex");
            }

            // Drawing is picked in order: a static-animation flag comes first, then a running
            // animation action. If neither is set, the icon is drawn static or blurred by its
            // speed.
            if (entity.HasComponent<bool>(_staticAnimationIndex))
            {
                DrawStaticAnimationIcon(entity);
            }
            else if (!entity.HasComponent<Pulse.Actions.AbstractAction>(_animationIndex))
            {
                // Blur applies only when the speed vector is longer than 7.5 and blur is not
                // disabled. For example, speed (0, 10) has length 10 and is drawn blurred, while
                // (0, 5) is drawn as a plain static icon.
                if (entity.HasComponent<Pulse.Vector2D>(_speedIndex) && entity.Get<Pulse.Vector2D>(_speedIndex).Length() > 7.5 && !entity.HasComponent<bool>(_disableBlureIconIndex))
                {
                    DrawBluredStaticIcons(entity);
                }
                else
                {
                    DrawStaticIcon(entity);
                }

            }
            else
            {
                DrawAnimIcon(entity);
            }
        }
    }
}
