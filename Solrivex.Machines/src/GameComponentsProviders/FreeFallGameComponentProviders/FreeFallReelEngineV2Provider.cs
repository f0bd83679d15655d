/*
 * Creates and owns the free-fall reel engine. The constructor takes the game, icon nodes, icon
 * model, reel config and icon enumerator from the container. It builds a Pulse entity engine with
 * ComponentNames.Count component slots and hands all of them to a FreeFallReelsEngineV2.
 * ReelsEngine, Engine and GameEngine all return that same instance.
 */
using System;
using System.Collections.Generic;
using Solrivex.Machines.Slots.Common.CollapseReelEngine;
using Solrivex.Machines.Slots.FreeFallReelsEngine;
using Pulse;
using reelengine.pcl;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.EntityComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.FreeFallGameComponentProviders
{
    public class FreeFallReelEngineV2Provider : GameComponentProvider, ISlotGameEngineProvider
    {
        public ReelEngine.GameComponents.ReelsEngine ReelsEngine => Engine;
        public ReelEngine.GameComponents.ReelsEngine Engine { get; private set; }
        public ISlotGameEngine GameEngine => ReelsEngine;
        private Pulse.Entities.Engine _entityEngine;

        public FreeFallReelEngineV2Provider(ServiceContainer c, bool useSounds = true, List<int> animatedIcons = null,
            string animName = "") : base(c)
        {
            var game = c.GetService<ISlotGame>().Game;
            var iconsNodeProvider = c.GetService<IIconsNodeProvider>();
            var iconModel = c.GetService<IIconModelProvider>().IconModel;
            var reelConfig = c.GetService<IReelsConfigProvider>().ReelsConfig;
            var iconEnumerator = c.GetService<IIconsEnumeratorProvider>().IconEnumerator;
            // This provider owns the entity engine and disposes of it in Deinitialize.
            _entityEngine = new Pulse.Entities.Engine(game, ComponentNames.Count);

            Engine = new FreeFallReelsEngine.FreeFallReelsEngineV2(c, _entityEngine, iconsNodeProvider.StaticIconsNode,
                iconsNodeProvider.AnimIconsNode, iconModel, reelConfig, iconEnumerator, useSounds,
                null, animatedIcons, animName);
        }

        /// <summary>
        /// Setting the field to null after disposal makes a repeated call do nothing.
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
}
