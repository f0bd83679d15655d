using Pulse.Scene;

namespace Solrivex.Features.Bonus
{
    /// <summary>
    /// Class - implementation of thw main bonus game view
    /// </summary>
    public class ExternalMiniGameView: Node
    {

        /// <summary>
        ///  Creates instance of class
        /// </summary>
        /// <param name="root">The root</param>
        public ExternalMiniGameView(Node root) : base (root.Game, root.ContentManager)
        {
            // The view takes the root's bounds so that it covers exactly the area of the wrapped
            // content.
            BoundingRect = root.BoundingRect;
            AddChild(root);
        }
    }
}
