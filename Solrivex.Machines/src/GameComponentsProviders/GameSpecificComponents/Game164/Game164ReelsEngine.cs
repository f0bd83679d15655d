/*
 * Extends the multi-scene reels engine so that it builds the V2 internal config and can take a new
 * reels config while running. UpdateReelsConfigAndPositions moves every entity that has a position
 * onto the new symbol grid, measuring against the old config. It then replaces the stored config,
 * rebuilds the internal config and passes it to three systems.
 */
using Pulse;
using Pulse.Entities;
using Index = Pulse.Entities.Index;
using ReelEngine.GameComponents;
using System.Collections.Generic;
using MetroLog;
using System.Linq;
using System;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game164 {
    public class Game164ReelsEngine : MultiSceneReelsEngineV2 {
        public Game164ReelsEngine(ServiceContainer container, Engine entityEngine, IIconsNode staticIconsNode, IIconsNode animIconsNode, IIconModel iconModel, IReelsConfig reelsConfig, IIconEnumerator iconsEnumerator, bool useSounds, Dictionary<int, int> iconsLimits = null, List<int> animatedIcons=null, string animName = "")
            : base(container, entityEngine, staticIconsNode, animIconsNode, iconModel, reelsConfig, iconsEnumerator, useSounds, iconsLimits, animatedIcons, animName) {

        }

        /// <summary>
        /// The base engine calls this factory to build its internal config, so every config here is
        /// an InternalReelsConfigV2.
        /// </summary>
        protected override InternalReelsConfig CreateInternalReelsConfig(IReelsConfig config) {
            return new InternalReelsConfigV2(config);
        }

        public virtual void UpdateReelsConfigAndPositions(IReelsConfig config) {
            
            Filter _filterByPosition = EntityEngine.GetFilterByIndex(new Index[] { EntityEngine.GetComponentIndex(ReelEngine.EntityComponents.ComponentNames.Position) });
            List<Entity> _hankoController = EntityEngine.GetEntities(_filterByPosition).Array.ToList();

            foreach (var entity in _hankoController) {
                Vector2D pos = entity.Get<Vector2D>(EntityEngine.GetComponentIndex(ReelEngine.EntityComponents.ComponentNames.Position));
                int reel = entity.Get<int>(EntityEngine.GetComponentIndex(ReelEngine.EntityComponents.ComponentNames.ReelIndex));
                // Positions are left unchanged when the new slot height divided by the old symbol
                // height rounds to exactly 10. For example, 1000 / 100 gives 10, so no rescale
                // happens.
                if (Math.Abs(Math.Round(config.SlotSize.Y / _reelsConfig.SymbolSizeByReel[reel].Y) - 10f) != 0) {
                    // Snaps Y to the nearest old row and scales it by the new symbol height. For
                    // example, Y 205 with an old height of 100 is row 2, and a new height of 120
                    // gives Y 240.
                    pos = new Vector2D(pos.X, (float)(Math.Round(pos.Y / _reelsConfig.SymbolSizeByReel[reel].Y) * config.SymbolSizeByReel[reel].Y));
                }
                entity.Set<Vector2D>(EntityEngine.GetComponentIndex(ReelEngine.EntityComponents.ComponentNames.Position), pos);
            }

             // This must come after the loop, because the loop reads the old symbol sizes from
             // _reelsConfig.
             _reelsConfig = config;

            _internalConfig = new InternalReelsConfigV2(_reelsConfig);

            // All three systems receive the same rebuilt internal config instance.
            BeforeBrakingSystem.UpdateConfig(_internalConfig);
            Portal.UpdateConfig(_internalConfig);
            CheckIcon.UpdateConfig(_internalConfig);
        }
    }
}
