/*
 * Builds one CheatNode per reel on the slot icons holder, each sized to cover a whole reel column
 * and positioned by reel index, and exposes them through GetCheatNodes. Deinitialize detaches and
 * disposes them, then empties the list.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.Cheat;
using Pulse;
using ReelEngine.DefaultGame;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameComponents;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class CheatNodeProvider : GameComponentProvider, ICheatNodeProvider
    {
        private List<CheatNode> _cheatNodes = new List<CheatNode>();

        public CheatNodeProvider(ServiceContainer c) : base(c)
        {
            var resourceProvider = c.GetService<IGameResourcesProvider>();
            var reelParams = c.GetService<IReelsConfigProvider>().ReelsConfig;

            // This as-cast requires the registered ISlotGame to be a BaseReelsSlotGame, which
            // supplies SlotParams and Game.
            var reelGame = c.GetService<ISlotGame>() as BaseReelsSlotGame;
            var slotParams = reelGame.SlotParams;
            var game = reelGame.Game;
            var slotIconsNode = resourceProvider.SlotIconsHolder;

            for (int i = 0; i < reelParams.ReelCount; i++)
            {
                //creating cheat nodes
                var reelOffset = reelParams.ReelsOffset[i];
                var cheatNode = new CheatNode(c, game, i);
                // A per-reel size is used only when SymbolSizeByReel has an entry for this reel;
                // otherwise SymbolSize is used. Height is symbol height times LinesCount, so a
                // 200×180 symbol with 3 lines gives 200×540.
                cheatNode.BoundingRect.Width = reelParams.SymbolSizeByReel != null && reelParams.SymbolSizeByReel.Count> i ? (int)reelParams.SymbolSizeByReel[i].X : (int)reelParams.SymbolSize.X;
                cheatNode.BoundingRect.Height = reelParams.SymbolSizeByReel != null && reelParams.SymbolSizeByReel.Count > i ? (int)(reelParams.SymbolSizeByReel[i].Y * slotParams.LinesCount) : (int)(reelParams.SymbolSize.Y * slotParams.LinesCount);
                // X is this reel's own symbol width times its index, plus the reel's offset: with
                // 200-wide symbols, reel 2 starts at 400 plus ReelsOffset[2].
                cheatNode.TransformModel.Position = reelParams.SymbolSizeByReel != null && reelParams.SymbolSizeByReel.Count > i ? new Vector2D(reelParams.SymbolSizeByReel[i].X * i, 0) + reelOffset :
                    new Vector2D(reelParams.SymbolSize.X * i, 0) + reelOffset;

                slotIconsNode.AddChild(cheatNode);
                _cheatNodes.Add(cheatNode);
            }
        }

        public List<CheatNode> GetCheatNodes()
        {
            // Returns the live list, so callers see the same nodes, and the clear done on
            // Deinitialize.
            return _cheatNodes;
        }

        protected override void Deinitialize()
        {
            foreach (var cheatNode in _cheatNodes)
            {
                // Each node is detached from its parent before it is disposed.
                cheatNode.Parent.RemoveChild(cheatNode);
                cheatNode.Dispose();
            }

            _cheatNodes.Clear();
        }
    }
}
