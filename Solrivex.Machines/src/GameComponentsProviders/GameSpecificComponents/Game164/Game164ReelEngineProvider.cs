using System.Collections.Generic;
using Pulse;
using Pulse.Components;
using Pulse.Entities;
using reelengine.pcl;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using Game = Pulse.Game;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game164 {
    /// <summary>
    /// One of most important classes in game, it helps reach an <see cref="Game164ReelsEngine"/> from
    /// anywhere in the game and most other game components that are provided by it.
    /// </summary>
    public class Game164ReelEngineProvider : GameComponentProvider, reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider{
        /// <summary>
        /// Entity engine owned by this provider; created in the constructor and disposed in
        /// Deinitialize.
        /// </summary>
        protected Engine _entityEngine;
        
        /// <summary>
        /// Creates new instance of <see cref="Game164ReelsEngine"/>.
        /// </summary>
        public Game164ReelEngineProvider(ServiceContainer c, bool useSounds, List<int> animatedIcons = null, string animName="") : base(c) {
            // All five services must already be registered in the container, since each result is
            // dereferenced or passed on without a null check.
            Game game = c.GetService<ISlotGame>().Game;
            IIconsNodeProvider iconsNodeProvider = c.GetService<IIconsNodeProvider>();
            IIconModel iconModel = c.GetService<IIconModelProvider>().IconModel;
            IReelsConfig reelsConfig = c.GetService<IReelsConfigProvider>().ReelsConfig;
            IIconEnumerator iconsEnumerator = c.GetService<IIconsEnumeratorProvider>().IconEnumerator;

            // Sized one larger than the count of reel engine component names.
            _entityEngine = new Engine(game, ReelEngine.EntityComponents.ComponentNames.Count + 1);
            
            // No icon limits are passed, so the engine gets null for them.
            Engine = new Game164ReelsEngine(c, _entityEngine, 
                iconsNodeProvider.StaticIconsNode, 
                iconsNodeProvider.AnimIconsNode, 
                iconModel,
                reelsConfig,
                iconsEnumerator,
                useSounds, null, animatedIcons, animName);
        }

        /// <summary>
        /// Exposes the same engine through the slot game engine interface.
        /// </summary>
        public reelengine.pcl.src.GameComponents.ISlotGameEngine GameEngine { get => ReelsEngine; }
        /// <summary>
        /// Space for the most important class in the game, use this member to reach basically any other
        /// service in the game.
        /// </summary>
        public ReelEngine.GameComponents.ReelsEngine Engine { get; protected set; }

        public ReelEngine.GameComponents.ReelsEngine ReelsEngine => Engine;

        /// <summary>
        /// Nulling after Dispose makes a second Deinitialize call do nothing.
        /// </summary>
        protected override void Deinitialize() {
            if(_entityEngine != null) {
                _entityEngine.Dispose();
                _entityEngine = null;
            }
        }
    }
}
