/*
 * Declares how show, hide and replace animations are created for child nodes under a parent.
 */
using Pulse.Scene;

namespace Solrivex.Common.View.Animations
{
    public interface IAnimationFactory
    {
        IAnimation CreateShowAnimation(Node parent, Node child);

        IAnimation CreateHideAnimation(Node parent, Node child);

        /// <summary>
        /// Replace takes both the outgoing and the incoming child.
        /// </summary>
        IAnimation CreateReplaceAnimation(Node parent, Node oldChild, Node newChild);
    }
}
