/*
 * A reel engine for this game that keeps the multi-scene base engine's setup but replaces its
 * render system with Game155RenderSystem. The base constructor gets null for two collaborators and
 * an empty string. CreateSystems lets the base build its systems first, then swaps the renderer,
 * taking icon value systems and the reels config from the service container.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Entities;

using ReelEngine.GameComponentsProviders;
using ReelEngine.GameComponents;
using reelengine.pcl.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game155
{
    internal class Game155ReelsEngine : MultiSceneReelsEngineV2
    {
        public Game155ReelsEngine(ServiceContainer container, Engine entityEngine, IIconsNode staticIconsNode, IIconsNode animIconsNode, IIconModel iconModel,
            IReelsConfig reelsConfig, IIconEnumerator iconsEnumerator, bool useSounds)
                : base(container, entityEngine, staticIconsNode, animIconsNode, iconModel, reelsConfig, iconsEnumerator, useSounds, null, null, "")
        {
        }

        protected override void CreateSystems()
        {
            base.CreateSystems();

            // The reels config given to the new renderer comes from the provider service, not from
            // the constructor's reelsConfig argument.
            var iconValuesSystems = this._container.GetService<IIconValuesSystems>();
            var reelsConfig = this._container.GetService<IReelsConfigProvider>().ReelsConfig;

            // The base renderer is unregistered before the replacement is registered, so the two
            // are never registered at the same time.
            this.Render.Unregister();
            this.Render = new Game155RenderSystem(this._container, this.EntityEngine, this.EntityCacheHolder, this.IconResourceProvider, this._iconModel, this._staticIconsNode, this._animIconsNode, this._iconDrawOrderCalculator, this.IconsEnumerator, reelsConfig, iconValuesSystems);
            this.Render.Register();
        }
    }
}
