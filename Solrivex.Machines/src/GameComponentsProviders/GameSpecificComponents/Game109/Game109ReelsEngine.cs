/*
 * Reels engine for this game that keeps the base setup but replaces two of its systems.
 * CreateSystems lets the base create everything, then unregisters the base render system and
 * registers a Game109RenderSystem in its place. It does the same for the command system with a new
 * CommandSystem. Each old system is unregistered before its field is overwritten, so the replaced
 * one is not left registered.
 */
using ReelEngine.GameComponents;
using Pulse.Entities;
using Pulse;
using ReelEngine.EntitySystems;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game109
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    internal class Game109ReelsEngine : ReelsEngine
    {
        public Game109ReelsEngine(ServiceContainer container, Engine entityEngine, IIconsNode staticIconsNode, IIconsNode animIconsNode,
                    IIconModel iconModel, IReelsConfig reelsConfig, IIconEnumerator iconsEnumerator, bool useSounds)
            : base(container, entityEngine, staticIconsNode, animIconsNode, iconModel, reelsConfig, iconsEnumerator, useSounds)
        { }


        protected override void CreateSystems()
        {
            base.CreateSystems();
            Render.Unregister();
            Render = new Game109RenderSystem(EntityEngine, EntityCacheHolder, _iconModel, _staticIconsNode, _animIconsNode, _iconDrawOrderCalculator, _container);
            Render.Register();

            CommandSystem.Unregister();
            CommandSystem = new CommandSystem(EntityEngine, InternalConfig, _slotGame);
            CommandSystem.Register();
        }
    }
}
