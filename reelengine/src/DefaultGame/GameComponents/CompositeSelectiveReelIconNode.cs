/*
 * Presents several selective icon nodes as one icons node. Add routes an icon to each child whose
 * NeedDraw accepts it, so one icon can land in several children or in none. Remove and Clear go to
 * every child, and Draw runs the children in list order.
 */
using System.Collections.Generic;
using System.Linq;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using Pulse;
using Pulse.Graphics.Batching;

namespace ReelEngine.DefaultGame.GameComponents
{
    public class CompositeSelectiveReelIconNode : IconsNode
    {
        private readonly List<SelectiveAnimIconsNode> _selectiveReelIconNodes;


        public CompositeSelectiveReelIconNode(List<SelectiveAnimIconsNode> selectiveReelIconNodes, ServiceContainer c, Game game, IGameResourcesProvider gameResourcesProvider, IReelsConfig reelsConfig)
            : base(c, game, gameResourcesProvider, reelsConfig)
        {
            // The list is kept by reference, so its order is the draw order.
            _selectiveReelIconNodes = selectiveReelIconNodes;
        }

        public override void Add(IconsInfo icon)
        {
            foreach (var node in _selectiveReelIconNodes)
            {
                if (node.NeedDraw(icon))
                {
                    node.Add(icon);
                }
            }
        }

        public override void Draw(GameTime time, Batcher batcher)
        {
            foreach (var node in _selectiveReelIconNodes)
            {
                node.Draw(time, batcher);
            }
        }

        public override void Clear()
        {
            foreach (var node in _selectiveReelIconNodes)
            {
                node.Clear();
            }
        }

        public override void Remove(IconsInfo icon)
        {
            // Sent to every child, including ones whose NeedDraw would have rejected the icon.
            foreach (var node in _selectiveReelIconNodes)
            {
                node.Remove(icon);
            }
        }

        /// <summary>
        /// Sums the children's lengths, so an icon added to two children counts twice.
        /// </summary>
        public override int Length => _selectiveReelIconNodes.Select(node => node.Length).Sum();

    }
}
