/*
 * Indexes the sprite icons in a view's root node and can build new sprite nodes from them.
 */
using System.Collections.Generic;
using Solrivex.BaseViews;
using Pulse.Scene;

namespace Solrivex.Lobby.Services
{
    public class CarouselPrecompiledIcons : LobbyGameIconsLegasyViewBase
    {
        private const string GameNodePrefix = "Game";
        private readonly IDictionary<string, SpriteNode> _dictionary = new Dictionary<string, SpriteNode>();
        public CarouselPrecompiledIcons(Node root) : base(root)
        {
            // Only direct children are checked. A child whose Id is, for example, "GameSlots" and
            // whose first child is a SpriteNode is stored under "Slots".
            foreach (var child in _root.Children)
            {
                if (child.Id != null && child.Id.StartsWith(GameNodePrefix))
                {
                    if (child.Children.Count > 0 && child.Children[0] is SpriteNode)
                    {
                        // Because this is an indexer set, a later child with the same key replaces
                        // an earlier one. A child named exactly "Game" is stored under an empty
                        // key.
                        _dictionary[child.Id?.Remove(0, GameNodePrefix.Length)] = (SpriteNode)child.Children[0];
                    }
                }
            }
        }

        public IDictionary<string, SpriteNode> Icons => _dictionary;

        public Node GetIconCopy(SpriteNode spriteNode)
        {
            // Only the sprite name, bounding rectangle and position are set on the new node.
            var spr = new SpriteNode(spriteNode.Game, spriteNode.ContentManager) {SpriteName = spriteNode.SpriteName, BoundingRect = spriteNode.BoundingRect};
            spr.TransformModel.Position = spriteNode.TransformModel.Position;
            return spr;
        }
    }
}
