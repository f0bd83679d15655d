/*
 * Adds one CheatNode per reel to the modular slot game's own icons holder, sizing and placing each
 * node over its reel column from the reels configuration. The constructor does all of this work
 * and stops early when the slot game is not a BaseModularSlotGame or no suitable holder is found.
 * GetCheatNodes returns null.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Cheat;
using Pulse;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    class ModularSlotGameCheatNodeProvider : GameComponentProvider, ICheatNodeProvider
    {
        public ModularSlotGameCheatNodeProvider(ServiceContainer c) : base(c)
        {
            var reelsConfig = c.GetService<IReelsConfigProvider>().ReelsConfig;
            var modularGame = c.GetService<reelengine.pcl.ISlotGame>() as BaseModularSlotGame;
            if (modularGame == null) return;

            var slotParams = modularGame.SlotParams;
            var game = modularGame.Game;

            var gameIconsHolders = modularGame.GameNode.FindAllById<Node>("icons_holder");
            var moduleIconHolders = modularGame.Modules.Select(m => m.GetComponent<IGameResourcesProvider>().SlotIconsHolder);
            // This takes the first icons_holder in the game node that is not a module's slot icons
            // holder, so the nodes go into the base game's holder and not a module's.
            var targetHolder = gameIconsHolders.FirstOrDefault(h => !moduleIconHolders.Contains(h));

            if (targetHolder == null) return;

            for (int i = 0; i < reelsConfig.ReelCount; i++)
            {
                var reelOffset = reelsConfig.ReelsOffset[i];
                var node = new CheatNode(c, game, i);
                node.BoundingRect.Width = (int)reelsConfig.SymbolSize.X;
                // Each node is one symbol wide and LinesCount symbols tall. For example, a symbol
                // size of 150x120 with 3 lines gives 150x360, and reel 2 sits at x 300 plus its
                // reel offset.
                node.BoundingRect.Height = (int)(reelsConfig.SymbolSize.Y * slotParams.LinesCount);
                node.TransformModel.Position = new Vector2D(reelsConfig.SymbolSize.X * i, 0) + reelOffset;
                targetHolder.AddChild(node);
            }
        }

        public List<CheatNode> GetCheatNodes()
        {
            return null;
        }
    }
}
