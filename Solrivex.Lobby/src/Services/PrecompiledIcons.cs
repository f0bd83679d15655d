/*
 * Indexes icon sprites taken from the root node's direct children, and makes fresh sprite nodes
 * from them. The constructor fills a dictionary once, which Icons then exposes directly.
 */
using System.Collections.Generic;
using Solrivex.BaseViews;
using Pulse;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.Lobby.Services
{
    public class PrecompiledIcons : LobbyGameIconsViewBase
    {
        private const string GameNodePrefix = "Game";
        private readonly IDictionary<string, SpriteNode> _dictionary = new Dictionary<string, SpriteNode>();

        public PrecompiledIcons(Node root) : base(root)
        {
            foreach (var child in _root.Children)
            {
                // A child with id "GameRoulette" is stored under the key "Roulette". If two ids
                // give the same key, the later child replaces the earlier one.
                if (child.Id != null && child.Id.StartsWith(GameNodePrefix))
                {
                    // Only the first child is checked, so a child whose sprite is not at index 0
                    // is skipped.
                    if (child.Children.Count > 0 &&
                        child.Children[0] is SpriteNode)
                    {
                        var spriteNode = (SpriteNode)child.Children[0];
                        // The sprite takes over its container's bounds before it is stored.
                        spriteNode.BoundingRect = child.BoundingRect;
                        _dictionary[child.Id.Remove(0, GameNodePrefix.Length)] = spriteNode;
                    }
                }
            }
        }

        public IDictionary<string, SpriteNode> Icons
        {
            get { return _dictionary; }
        }

        /// <summary>
        /// Returns a new node with the same game, content manager, sprite name, bounds and
        /// position.
        /// </summary>
        public Node GetIconCopy(SpriteNode spriteNode)
        {
            var node = new SpriteNode(spriteNode.Game, spriteNode.ContentManager) {SpriteName = spriteNode.SpriteName};
            node.BoundingRect = spriteNode.BoundingRect;
            var spriteNode2 = node;
            spriteNode2.TransformModel.Position = spriteNode.TransformModel.Position;
            return spriteNode2;
        }
    }
}
